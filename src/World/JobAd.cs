using System;

namespace Entrepreneur.World
{
    /// <summary>
    /// A job advertisement of a firm (or an anonymous one of the market when Firm is null) for a role
    /// and a salary range, open until it expires. Interested people apply; the firm interviews the
    /// candidates, makes offers or rejects them.
    /// </summary>
    [Serializable()]
    public class JobAd
    {
        public SoftwareHouse Firm;
        public Role Position;
        public Currency SalaryFrom;
        public Currency SalaryTo;
        public bool StartImmediately;
        public bool Open = true;
        public DateTime ExpiresOn;
        public PersonList Candidates = new PersonList();
        public PersonList HasSeen = new PersonList();
        public PersonList Interviewed = new PersonList();

        public JobAd(SoftwareHouse firm, Role position, Currency salaryFrom, Currency salaryTo, bool startImmediately)
        {
            Firm = firm;
            Position = position;
            SalaryFrom = salaryFrom;
            SalaryTo = salaryTo;
            StartImmediately = startImmediately;
            // Open for 30 days. JobMarketClass then closes it and removes it 45 days after expiry,
            // or as soon as no candidates remain.
            ExpiresOn = Game.Today.AddDays(30);
        }

        public string FirmName
        {
            get { return Firm == null ? "Confidential" : Firm.Name; }
        }

        /// <summary>
        /// The skill the position requires, readable.
        /// </summary>
        public string Requirements()
        {
            string s = Position.GetRoleSkillRequirement();
            // Turns "=" into " level … or more" and ">" into " above level ". Text with both only
            // gets the first form.
            if (s.Contains("="))
                s = s.Replace("=", " level ") + " or more";
            else
                s = s.Replace(">", " above level ");
            return s;
        }

        public void CloseAd()
        {
            Open = false;
        }

        /// <summary>
        /// A person is interested when the position is the role he fits, the salary can reach what he
        /// expects and he has not worked for the firm yet.
        /// </summary>
        public bool IsInterested(Person p)
        {
            // Unemployed people compare the ad with the role they are looking for. Everyone else
            // compares it with the role they best match.
            Role role = p is UnemployedPerson ? ((UnemployedPerson)p).PositionLookingFor : Role.BestMatchingRole(p);
            return Position.GetClassName() == role.GetClassName()
                && SalaryTo >= p.SalaryExpectation
                && !p.IsWorkedThere(Firm);
        }

        /// <summary>
        /// The person applies; to the player's ad the application comes as a mail to answer.
        /// </summary>
        public void Apply(Person p)
        {
            Candidates.Add(p);
            // Only the player's firm is told by mail. Other firms just see the candidate in
            // Candidates.
            if (Firm == Game.MyFirm)
                MailBox.ReceiveEventMail("CandidateAppliedJob", ReplyType.CandidateAppliedJob, p,
                    p.Name, Position.ToString(), p.Skills.ToString(), p.SalaryExpectation.ToString());
        }

        /// <summary>
        /// Offers the job for the salary the candidate expects, kept within the ad's range.
        /// </summary>
        public void MakeOffer(SoftwareHouse firm, Person candidate)
        {
            foreach (JobOffer offer in Game.JobMarket.JobOffers)
                if (offer.Firm == firm && offer.Candidate == candidate) return; // one offer a firm
            Currency salary = candidate.SalaryExpectation;
            // Clamps the expectation into the range. An expectation of 500 with a range of 600 to
            // 800 gives 600, and 900 gives 800.
            if (salary < SalaryFrom) salary = SalaryFrom;
            if (salary > SalaryTo) salary = SalaryTo;
            Game.JobMarket.JobOffers.Add(new JobOffer(firm, candidate, salary, Position, StartImmediately));
        }

        public void RejectCandidate(Person candidate)
        {
            // HasSeen keeps the person, so LookForJob never lets them apply to this ad again.
            Candidates.Remove(candidate);
        }
    }
}
