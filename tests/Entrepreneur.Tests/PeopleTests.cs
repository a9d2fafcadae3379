/*
 * These tests cover the people side of the world directly on model objects, without forms. They
 * check character differences and team cohesion, job ads and offers on the job market, motivation
 * entries, and the shareholders' mood. Each test begins with NewWorld, which rebuilds the static
 * Game state it reads. Time is advanced by hand, either by moving Game.Today and calling GoOneDay
 * or by calling WeekEnd, MonthEnd or YearEnd. Each test therefore fixes its own order of days and
 * period ends.
 */
using System;
using Entrepreneur.World;
using Xunit;

namespace Entrepreneur.Tests
{
    public class PeopleTests
    {
        /// <summary>
        /// An empty world on a Monday: the player's firm, an economy, the job market's salaries.
        /// </summary>
        static void NewWorld(bool ownCompany)
        {
            Game.Today = new DateTime(2027, 3, 1);
            Game.MyFirm = new PlayerCompany(MarketPlaceEnum.Local);
            Game.MyFirm.Name = "Player Soft";
            Game.Economy = EconomyClass.ListEconomies()[1];
            Game.People.Clear();
            Game.Projects.Clear();
            Game.Competitions.Clear();
            Game.JobMarket = new JobMarketClass();
            Game.JobMarket.Initialize();
            MailBox.Clear();
            Game.Player = new PlayerClass("Peter Player", ownCompany);
        }

        /// <summary>
        /// Builds a character from the four characteristics in the order Differences and ToString
        /// list them.
        /// </summary>
        static Characteristic Profile(byte creativity, byte teamplayer, byte imaginary, byte careful)
        {
            Characteristic c = new Characteristic();
            c[Characteristics.Creativity] = creativity;
            c[Characteristics.Teamplayer] = teamplayer;
            c[Characteristics.Imaginary] = imaginary;
            c[Characteristics.Careful] = careful;
            return c;
        }

        /// <summary>
        /// The generated person's character is replaced before hiring. HirePerson on the player's
        /// firm is expected to return a PlayerEmployee.
        /// </summary>
        static PlayerEmployee Hire(Characteristic character)
        {
            Person p = Person.GeneratePerson(true);
            p.Character = character;
            PlayerEmployee e = (PlayerEmployee)Game.MyFirm.HirePerson(p, new Role(Role.TRAINEE), 1000);
            return e;
        }

        /// <summary>
        /// Counts the inbox mails whose subject or content contains the text.
        /// </summary>
        static int InboxCount(string text)
        {
            int n = 0;
            foreach (World.Mail m in MailBox.Inbox.Mails)
                if (m.Subject.Contains(text) || m.Content.Contains(text)) n++;
            return n;
        }

        [Fact]
        public void CharacterDifferencesMakeTheTeamCohesionAndAcquaintanceMendsIt()
        {
            NewWorld(true);
            Characteristic a = Profile(4, 0, 2, 1);
            Characteristic b = Profile(0, 0, 3, 3);
            // The per-characteristic gaps are |4-0|, |0-0|, |2-3| and |1-3|, which give 4, 0, 1
            // and 2.
            Assert.Equal(new byte[] { 4, 0, 1, 2 }, a.Differences(b));
            Assert.Equal(2, a.Difference(b));          // 7 / 4 rounded
            Assert.Equal(0, a.Difference(a));
            // All four characteristics differ by 4, so the sum is 16, and 16 / 4 gives 4, the
            // largest difference.
            Assert.Equal(4, Profile(0, 0, 0, 0).Difference(Profile(4, 4, 4, 4)));
            Assert.Equal("Creativity 4, Teamplayer 0, Imaginary 2, Careful 1", a.ToString());

            PlayerEmployee ann = Hire(a), bob = Hire(b);
            Team team = new Team(null);
            team.Members.Add(ann);
            team.Members.Add(bob);
            team.ComputeCoheseion();
            Assert.Equal(3f, team.TeamCohesion);        // 5 - difference
            Assert.Equal("Average team", team.GetTeamCohesionText());

            // colleagues who know each other long enough get along whatever their characters
            ann.ImproveRelation(bob, 8f);
            bob.ImproveRelation(ann, 8f);
            team.ComputeCoheseion();
            // After both relations improve by 8, cohesion reaches 5, the top value, despite the
            // difference of 2.
            Assert.Equal(5f, team.TeamCohesion);
            Assert.Equal("Perfect mood, excellent team", team.GetTeamCohesionText());

            // ten work fully, each member beyond ten half
            for (int i = 0; i < 8; i++)
                team.Members.Add(ann);
            // Eight more entries make ten members, and all of them work fully.
            Assert.Equal(1f, team.GetTeamWorkFactor());
            team.Members.Add(bob);
            // The eleventh member adds half, so the work is 10.5 over 11 members, about 0.9545.
            Assert.Equal(10.5f / 11, team.GetTeamWorkFactor(), 5);

            // the HR view compares a candidate with the company culture
            Game.MyFirm.CompanyCulture = a;
            // The company culture is the first employee's own character, so the difference is 0
            // and the view reports a perfect match.
            Assert.Contains("perfect match", Game.MyFirm.GetHRViewOnCandidate(ann));
        }

        [Fact]
        public void APersonIsInterestedInAnAdOfHisRoleThatPaysEnoughAtAFirmHeHasNotWorkedFor()
        {
            NewWorld(true);
            UnemployedPerson p = Person.GeneratePerson(true);   // a graduate looks for a trainee job
            Role trainee = new Role(Role.TRAINEE);
            Assert.Equal(trainee, p.PositionLookingFor);
            // The trainee market price is the base for each ad's salary range below.
            Currency price = trainee.MarketPrice();

            // An ad for the trainee role paying 90% to 100% of the market price draws interest.
            Assert.True(new JobAd(Game.MyFirm, trainee, price * 0.9, price, true).IsInterested(p));
            // An ad for a different role draws no interest, even up to three times the price.
            Assert.False(new JobAd(Game.MyFirm, new Role(10), price, price * 3, true).IsInterested(p));
            // An ad that tops out at 80% of the market price pays too little.
            Assert.False(new JobAd(Game.MyFirm, trainee, price * 0.5, price * 0.8, true).IsInterested(p));

            p.History = new EmploymentHistoryEntry[] { new EmploymentHistoryEntry(Game.MyFirm, price, trainee) };
            // A past job at the player's firm makes an otherwise good ad uninteresting.
            Assert.False(new JobAd(Game.MyFirm, trainee, price, price * 2, true).IsInterested(p));

            JobAd ad = new JobAd(null, new Role(10), price, price * 2, false);
            Assert.Equal("any level 0 or more", new JobAd(null, trainee, price, price, false).Requirements());
            Assert.Equal("Tools above level 0", ad.Requirements());
        }

        [Fact]
        public void ACandidateTakesTheBestOfferAndJoinsOnTheStartDay()
        {
            NewWorld(true);
            // The rival is added to Competitions so its ad and offer take part in the job market's
            // days.
            Competition rival = new Competition(MarketPlaceEnum.Local);
            Game.Competitions.Add(rival);
            UnemployedPerson p = Person.GeneratePerson(true);
            // A money goal makes the candidate expected to take the higher offer, 25000 over
            // 20000.
            p.Goal = GoalType.Money;
            Role trainee = new Role(Role.TRAINEE);
            JobAd mine = new JobAd(Game.MyFirm, trainee, 20000, 20000, true);
            JobAd theirs = new JobAd(rival, trainee, 25000, 25000, false);
            mine.MakeOffer(Game.MyFirm, p);
            theirs.MakeOffer(rival, p);
            Assert.Equal(20000.0, (double)Game.JobMarket.GetOffer(Game.MyFirm, p).Salary, 3);

            // After three days, the player's offer must be gone with one rejection mail naming the
            // candidate. The rival's offer must be accepted with work starting fourteen days
            // later.
            for (int i = 0; i < 3; i++)
            {
                Game.Today = Game.Today.AddDays(1);
                Game.JobMarket.GoOneDay();
            }
            Assert.Null(Game.JobMarket.GetOffer(Game.MyFirm, p));
            Assert.Equal(1, InboxCount(p.Name));        // CandidateRejectsOffer
            JobOffer best = Game.JobMarket.GetOffer(rival, p);
            Assert.True(best.Accepted);
            Assert.Equal(Game.Today.AddDays(14), best.WorkStartsOn);

            // Days are stepped up to the start day. By then the candidate must work for the rival
            // at 25000, and no offers may remain.
            while (Game.Today < best.WorkStartsOn)
            {
                Game.Today = Game.Today.AddDays(1);
                Game.JobMarket.GoOneDay();
            }
            Employee e = (Employee)Game.People.GetPersonByName(p.Name);
            Assert.Same(rival, e.Workplace);
            Assert.Equal(25000.0, (double)e.Salary, 3);
            Assert.Empty(Game.JobMarket.JobOffers);
        }

        [Fact]
        public void AnAdOfThePlayerDrawsApplicantsByMailAndAnAcceptedOfferHiresOnTheStartDay()
        {
            NewWorld(true);
            // Sixty generated job seekers give the ad people to draw applicants from.
            for (int i = 0; i < 60; i++)
                Person.GeneratePerson(true);
            Role trainee = new Role(Role.TRAINEE);
            JobAd ad = new JobAd(Game.MyFirm, trainee, trainee.MarketPrice(), trainee.MarketPrice() * 1.2, true);
            Game.JobMarket.PlaceAd(ad);
            Assert.Same(ad, Game.MyFirm.JobAds[0]);

            // Days run until someone applies or the ad closes. Here GoOneDay runs before the date
            // moves on.
            while (ad.Candidates.Count == 0 && ad.Open)
            {
                Game.JobMarket.GoOneDay();
                Game.Today = Game.Today.AddDays(1);
            }
            // The newest mail is first and must be the application, with the candidate as its
            // reply object.
            World.Mail mail = MailBox.Inbox.Mails[0];
            Assert.Equal(ReplyType.CandidateAppliedJob, mail.Reply);
            Person candidate = (Person)mail.ReplyObject;
            Assert.True(ad.Candidates.Contains(candidate));

            // The "hire" option must make an offer at the ad's lower bound, the market price, out
            // of a range of 1.0 to 1.2 times that price.
            ReplyManager.PerformOption(mail, "hire");
            JobOffer offer = Game.JobMarket.GetOffer(Game.MyFirm, candidate);
            Assert.Equal((double)trainee.MarketPrice(), (double)offer.Salary, 3);

            // The loop is capped at five days past the offer's expiry, so an offer that is never
            // accepted ends the loop and fails the asserts.
            while (Game.MyFirm.Employees.Count == 0 && Game.Today < offer.ExpiresOn.AddDays(5))
            {
                Game.Today = Game.Today.AddDays(1);
                Game.JobMarket.GoOneDay();
            }
            Assert.Equal(offer.ExpiresOn.AddDays(1), Game.Today);   // starts the day after accepting
            PlayerEmployee e = (PlayerEmployee)Game.People.GetPersonByName(candidate.Name);
            Assert.True(Game.MyFirm.Employees.Contains(e));
            // A new hire must carry the PersonJustHired motivation.
            Assert.True(Game.MyFirm.Motivation.HasMotivation(MotivationType.PersonJustHired, e));

            // rejected candidates leave the ad; a closed ad without candidates is taken down
            foreach (Person c in ad.Candidates.ToArray())
                ad.RejectCandidate(c);
            ad.CloseAd();
            Game.JobMarket.GoOneDay();
            // After every candidate is rejected and the ad closed, one day's step must remove the
            // ad from the firm.
            Assert.Empty(Game.MyFirm.JobAds);
        }

        [Fact]
        public void MotivationEntriesAddUpAndExpireWeekByWeek()
        {
            NewWorld(true);
            PlayerEmployee ann = Hire(new Characteristic());   // hired: PersonJustHired for 2 weeks
            PlayerEmployee bob = Hire(new Characteristic());
            Motivations m = Game.MyFirm.Motivation;
            // Cumulative entries add up to 1.0 + 0.5, and Set replaces the hire entry with 1.0.
            // That gives the first employee 2.5, while the second has only the hire entry at 1.
            m.AddPersonMotivation(MotivationType.PersonalComulativeMotivation, 1, 1.0f, ann);
            m.AddPersonMotivation(MotivationType.PersonalComulativeMotivation, 1, 0.5f, ann);
            m.SetPersonMotivation(MotivationType.PersonJustHired, 2, 1.0f, ann);   // replaces, not adds
            Assert.Equal(2.5f, m.GetMotivation(ann));
            Assert.Equal(1f, m.GetMotivation(bob));

            // One week end removes the one-week entries, leaving 1 from the two-week hire entry.
            m.WeekEnd();
            Assert.Equal(1f, m.GetMotivation(ann));
            Assert.False(m.HasMotivation(MotivationType.PersonalComulativeMotivation, ann));
            // The second week end ends the two-week entries, so the first employee drops to 0 and
            // the second loses the hire entry.
            m.WeekEnd();
            Assert.Equal(0f, m.GetMotivation(ann));
            Assert.False(m.HasMotivation(MotivationType.PersonJustHired, bob));

            // paid the market price of his role, one who works for money is about averagely motivated, give or take a little
            ann.Goal = GoalType.Money;
            ann.Salary = Role.BestMatchingRole(ann).MarketPrice();
            Game.MyFirm.PR = 5;
            // Motivation is computed ten times because it varies a little per call, and every
            // result must lie between 1 and 2.
            for (int i = 0; i < 10; i++)
            {
                ann.ComputeMotivation();
                Assert.InRange(ann.Motivation, 1, 2);
            }
            ann.Salary = ann.Salary * 1.2;   // paid a fifth above it, he is more motivated, not less
            ann.ComputeMotivation();
            Assert.InRange(ann.Motivation, 3, 4);
        }

        [Fact]
        public void ShareholdersMoodFollowsResultsGoalsAndMissions()
        {
            NewWorld(false);
            ShareholdersClass sh = Game.Player.Shareholders;
            // A new shareholder board starts at a mood of 3, with some goal set.
            Assert.Equal(3f, sh.Mood);
            Assert.NotEqual(ShareholderGoal.None, sh.Goal);
            Assert.NotEqual("", sh.GetGoalText());

            // A month ending with 5000 more cash raises the mood to 3.2. The next month, with cash
            // 10000 lower, brings it back to 3.
            Game.MyFirm.Cash += 5000;
            sh.MonthEnd();
            Assert.Equal(3.2f, sh.Mood, 3);
            Game.MyFirm.Cash -= 10000;
            sh.MonthEnd();
            Assert.Equal(3f, sh.Mood, 3);

            // nothing changed in the year: the goal is missed
            sh.YearEnd();
            Assert.Equal(2f, sh.Mood, 3);

            // a meeting gives a mission; left undone it costs mood at its deadline
            sh.HoldShareHolderMeeting();
            Assert.NotEqual((ShareholderMissionType)0, sh.Mission);
            // The mission is announced in one mail containing the mission text.
            Assert.Equal(1, InboxCount(sh.GetMissionText()));
            // A week end before the deadline leaves the mood alone. The first week end after the
            // deadline costs 1 and clears the mission to 0.
            sh.WeekEnd();
            Assert.Equal(2f, sh.Mood, 3);
            Game.Today = sh.MissionDeadline.AddDays(1);
            sh.WeekEnd();
            Assert.Equal(1f, sh.Mood, 3);
            Assert.Equal((ShareholderMissionType)0, sh.Mission);

            // a mission done pleases them
            while (sh.Mission != ShareholderMissionType.HireEmployee)
            {
                // The mission is cleared before each meeting, and meetings repeat until hiring
                // comes up.
                sh.Mission = 0;
                sh.HoldShareHolderMeeting();
            }
            // The hire completes the mission, so the week end raises the mood by 1, back to 2.
            Hire(new Characteristic());
            sh.WeekEnd();
            Assert.Equal(2f, sh.Mood, 3);

            // they are never happier than 5
            sh.Mood = 4.9f;
            // This month's rise would take 4.9 past 5, and the mood must be capped at 5.
            Game.MyFirm.Cash += 1000;
            sh.MonthEnd();
            Assert.Equal(5f, sh.Mood, 3);
        }
    }
}
