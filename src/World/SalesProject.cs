/*
 * Runs a customer's tender through its phases. Firms apply while the status is New, staff work on
 * each application's estimation, offer and presentation, and three closing methods narrow the
 * field until the winner's contract is signed. Each close advances Status, drops applications that
 * fail that phase's rules, re-scores the rest with EvaluateApplications and mails results when the
 * player's firm took part. Scoring gives each entry a value per EvaluationCategory, marks the top
 * three per category and ranks entries by Score. A tender left without applicants reopens with a
 * doubled budget and no deadline.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Entrepreneur.World
{
    [Serializable()]
    public class SalesProject : Project
    {
        public float EstimationWorkAmount = 0;
        public float OfferWorkAmount = 0;

        public ProjectApplicationList Applications = new ProjectApplicationList();

        /// <summary>
        /// The phases chain: applications close APPLICATION_PHASE_LENGTH months after CreateDate,
        /// presentations one month later, negotiation a further month later, and work is proposed
        /// to start a week after that.
        /// </summary>
        public DateTime ApplicationDeadline
        {
            get
            {
                return CreateDate.AddMonths(Config.APPLICATION_PHASE_LENGTH);
            }
        }

        public DateTime PresentationDeadline
        {
            get
            {
                return ApplicationDeadline.AddMonths(1);
            }
        }

        public DateTime NegotioationDeadline
        {
            get
            {
                return PresentationDeadline.AddMonths(1);
            }
        }

        public DateTime ProposedStartDate
        {
            get
            {
                return NegotioationDeadline.AddDays(7);
            }
        }

        public SalesProject(Customer cust)
        {
            Customer = cust;

            // Estimation work grows with the customer's market: 1 unit for Local, 3 for National,
            // 9 otherwise; offer work is set to 5.
            if (Customer.Size == MarketPlaceEnum.Local)
                EstimationWorkAmount = 1;
            else if (Customer.Size == MarketPlaceEnum.National)
                EstimationWorkAmount = 3f;
            else
                EstimationWorkAmount = 9;

            OfferWorkAmount = 5;
        }

        public override bool IsCurrentlyAssigned(Employee employee)
        {
            return GetCurrentActivities(employee).Length > 0;
        }

        /// <summary>
        /// Collects each unfinished estimation, offer or presentation the employee is assigned to,
        /// on started applications of the employee's own firm; one employee can appear for several
        /// activities.
        /// </summary>
        public override ActivityCode[] GetCurrentActivities(Employee employee)
        {
            List<ActivityCode> list = new List<ActivityCode>();

            foreach (ProjectApplication ea in Applications)
            {
                if (ea.WorkStarted && ea.Firm == employee.Workplace)
                {
                    if (!ea.EstimationWork.IsReady() && ea.EstimationWork.IsAssigned(employee))
                        list.Add(ActivityCode.Estimation);

                    if (!ea.OfferWork.IsReady() && ea.OfferWork.IsAssigned(employee))
                        list.Add(ActivityCode.Offer);

                    if (!ea.PresentationWork.IsReady() && ea.PresentationWork.IsAssigned(employee))
                        list.Add(ActivityCode.Presentation);
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Other activities are ignored. Every started application where the employee holds the
        /// matching unfinished piece receives the full amount; this loop does not compare the
        /// application's firm with the employee's workplace.
        /// </summary>
        public override void WorkOnTask(Employee employee, ActivityCode activity, float amount)
        {
            if (activity!=ActivityCode.Offer && activity!=ActivityCode.Estimation && activity!=ActivityCode.Presentation)
                return;

            foreach (ProjectApplication ea in Applications)
            {
                if (ea.WorkStarted)
                {
                    if (!ea.EstimationWork.IsReady() && ea.EstimationWork.IsAssigned(employee) && activity == ActivityCode.Estimation)
                        ea.WorkOnEstimation(amount);

                    else if (!ea.OfferWork.IsReady() && ea.OfferWork.IsAssigned(employee) && activity == ActivityCode.Offer)
                        ea.WorkOnOffer(amount);

                    else if (!ea.PresentationWork.IsReady() && ea.PresentationWork.IsAssigned(employee) && activity == ActivityCode.Presentation)
                        ea.WorkOnPresentation(amount);
                    
                }
            }
        }

        /// <summary>
        /// Only new tenders accept applicants. A Local firm cannot bid for a Global tender, nor a
        /// Global firm for a Local one; National firms and tenders mix with either.
        /// </summary>
        public bool CanApply(SoftwareHouse sw)
        {
            if (Status != ProjectStatus.New)
                return false;

            if (sw.Size == MarketPlaceEnum.Local && Size == MarketPlaceEnum.Global)
                return false;

            if (sw.Size == MarketPlaceEnum.Global && Size == MarketPlaceEnum.Local)
                return false;

            return true;
        }

        public ProjectApplication GetApplication(SoftwareHouse firm)
        {
            foreach (ProjectApplication ea in Applications)
            {
                if (ea.Firm == firm)
                    return ea;
            }
            return null;
        }

        public override void RemovePerson(Employee person)
        {
            foreach (ProjectApplication ea in Applications)
            {
                ea.EstimationWork.Remove(person);
                ea.PresentationWork.Remove(person);
                ea.OfferWork.Remove(person);
            }
        }

        /// <summary>
        /// Relies on CloseNegotiationPhase having kept only the rank-1 entry at index 0.
        /// </summary>
        public SoftwareHouse Winner()
        {
            if (Status != ProjectStatus.Initiation)
                return null;

            return Applications[0].Firm;
        }

        /// <summary>
        /// Adding an entry is not the same as having applied: IsApplied reads the entry's Applied
        /// flag, and GetApplication returns the first entry found for a firm.
        /// </summary>
        public void Apply(SoftwareHouse firm)
        {
            if (Status != ProjectStatus.New)
                throw new Exception("Cannot apply to the project in this phase");

            ProjectApplication entry = new ProjectApplication(firm, this);
            Applications.Add(entry);
        }

        public bool IsApplied(SoftwareHouse firm)
        {
            ProjectApplication entry = GetApplication(firm);
            if (entry == null)
                return false;
            return entry.Applied;
        }

        private string GetApplicantsName()
        {
            string result = "";
            foreach (ProjectApplication ea in Applications)
            {
                if (ea.Applied)
                {
                    result += (result != "" ? ", " : "") + ea.Firm.Name;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds HTML-style text with one block per category, listing up to three firms in order.
        /// The presentation category is skipped while the status is Presentation, which is the
        /// status CloseApplicationPhase sets before mailing.
        /// </summary>
        private string GetScores()
        {
            string result = "";
            foreach (EvaluationCategory cat in Enum.GetValues(typeof(EvaluationCategory)))
            {
                if (cat == EvaluationCategory.Presentation && Status == ProjectStatus.Presentation)
                    continue;

                EvaluationEntry[] ranking = GetRanking(cat);
                result += cat.ToString() + "<br/>";

                for (int i = 0; i < ranking.Length; i++)
                {
                    if (ranking[i] != null)
                    {
                        // References and Relationship print only the firm name, while TCO and Time
                        // show the asking price and plan end date instead of the computed score.
                        string value = "";
                        if (cat == EvaluationCategory.Content)
                            value = ranking[i].Values[(int)cat].ToString("0.0");
                        else if (cat == EvaluationCategory.Presentation)
                            value = ranking[i].Values[(int)cat].ToString("0.0");
                        else if (cat == EvaluationCategory.TCO)
                            value = ((ProjectApplication)ranking[i]).AskingPrice.ToString();
                        else if (cat == EvaluationCategory.Time)
                            value = ((ProjectApplication)ranking[i]).Plan.EndDate().ToShortDateString();

                        if (value != "") value = "(" + value + ")";

                        result += string.Format(" {0}. {1} {2}<br/>", i + 1, ranking[i].Firm.Name, value);
                    }
                }
                result += "<br/>";
            }
            return result;
        }

        /// <summary>
        /// Each applied entry goes into the slot for its Rank, so the text reads in rank order and
        /// empty slots are skipped. Ranks must lie in 1..Applications.Count, as EvaluateScores
        /// assigns them.
        /// </summary>
        private string GetRanking()
        {
            string[] ranking = new string[Applications.Count];
            foreach (ProjectApplication ea in Applications)
            {
                if (ea.Applied)
                {
                    string value = string.Format("{0}. {1}<br>", ea.Rank, ea.Firm.Name);
                    ranking[ea.Rank - 1] = value;
                }
            }

            string res = "";

            foreach (string str in ranking)
            {
                if (str != null)
                    res += str;
            }

            return res;
        }

        /// <summary>
        /// Moves to Presentation and drops entries that never applied, mailing the player when one
        /// was theirs. It also drops entries whose plan ends after a set customer deadline or whose
        /// asking price exceeds the budget.
        /// </summary>
        public void CloseApplicationPhase()
        {
            Status = ProjectStatus.Presentation;

            // Iterating a ToArray copy lets entries be removed from the live list during the loop.
            foreach (ProjectApplication app in Applications.ToArray())
            {
                if (!app.Applied)
                {
                    if (app.Firm == Game.MyFirm)
                        MailBox.ReceiveMail("ApplicationDeadlineMissed", Name);
                    Applications.Remove(app);
                }
                else if (( HasDeadline && app.Plan.EndDate() > CustomerDeadline) || app.AskingPrice > this.Budget)
                {
                    if (app.Firm == Game.MyFirm)
                        MailBox.ReceiveMail("Project//ApplicationRejected", Customer.Name, Name);

                    Applications.Remove(app);
                }
            }

            // Scoring follows the filtering so ranks cover only surviving entries, and the player
            // gets applicants and scores before an empty field reopens the tender.
            this.EvaluateApplications();

            {
                if (IsApplied(Game.MyFirm))
                {
                    string applicantName = GetApplicantsName();
                    string scores = GetScores();
                    MailBox.ReceiveMail("SalesApplicationPhaseClosed", Customer.Name, Name, applicantName, scores);
                }

                if (Applications.Count == 0)
                    CloseProjectWithNoApplicants();
            }
        }

        /// <summary>
        /// Moves to Negotiation, re-scores and mails the full ranking, then keeps only ranks 1 to
        /// 3.
        /// </summary>
        public void ClosePresentationPhase()
        {
            Status = ProjectStatus.Negotiation;
            this.EvaluateApplications();

            {
                if (IsApplied(Game.MyFirm))
                {
                    string ranking = GetRanking();
                    string scores = GetScores();
                    MailBox.ReceiveMail("SalesPresentationClosed", Customer.Name, Name, ranking, scores);
                }
            }

            foreach (ProjectApplication app in Applications.ToArray())
            {
                if (app.Rank > 3)
                    Applications.Remove(app);
            }
        }

        /// <summary>
        /// Moves to Initiation and mails won or lost according to the player's rank. It then keeps
        /// only the rank-1 entry and signs its contract; with nothing left, the tender reopens
        /// instead.
        /// </summary>
        public void CloseNegotiationPhase()
        {
            Status = ProjectStatus.Initiation;
            this.EvaluateApplications();

            {
                if (IsApplied(Game.MyFirm))
                {
                    string ranking = GetRanking();
                    string scores = GetScores();

                    if (GetApplication(Game.MyFirm).Rank == 1)
                        MailBox.ReceiveMail("SalesFinalWon", Customer.Name, Name, scores, ranking);
                    else
                        MailBox.ReceiveMail("SalesFinalLost", Customer.Name, Name, scores, ranking);
                }
            }

            foreach (ProjectApplication app in Applications.ToArray())
            {
                if (app.Rank > 1)
                    Applications.Remove(app);
            }

            if (Applications.Count == 0)
                CloseProjectWithNoApplicants();
            else
                Game.SignContract(this, Applications[0]);
        }

        /// <summary>
        /// Publishes news and, when Rnd.Chance(10) passes, adds a local competitor in the
        /// customer's industry. That competitor hires three generated people at market price and
        /// starts with cash equal to its total salary. The tender then reopens with the budget
        /// doubled and the deadline dropped. CreateDate is reset to today so all phase deadlines
        /// restart, and the status goes back to New.
        /// </summary>
        private void CloseProjectWithNoApplicants()
        {
            Game.NewsCenter.CreateBusinessNews(Customer, NewsType.TenderWithoutWinner, Name, Customer.Name);

            Console.WriteLine("No applicant for project " + Name);
            if (Rnd.Chance(10))
            {
                Competition comp = new Competition(MarketPlaceEnum.Local);
                comp.PreferredIndustry[0] = Customer.Industry;

                Game.Competitions.Add(comp);

                for (int i = 0; i < 3; i++)
                {
                    Person person = Person.GeneratePerson(false);
                    Role role = ((UnemployedPerson)person).PositionLookingFor;
                    comp.HirePerson(person, role, role.MarketPrice());
                }
                comp.Cash = comp.GetTotalSalary();

                Game.NewsCenter.CreateBusinessNews(comp, NewsType.NewSoftwareHouse, comp.Name);
            }

            this.Budget *= 2;
            HasDeadline = false;
            CreateDate = Game.Today;
            this.Status = ProjectStatus.New;
            Customer.StartNewProject(this);
        }

        /// <summary>
        /// Clears old results, then for each category fills Values for applied entries and sets
        /// Ranking 1 to 3 for that category's top three before EvaluateScores orders the overall
        /// Score.
        /// </summary>
        private void EvaluateApplications()
        {
            if (Applications.Count == 0) return;

            foreach (EvaluationEntry app in Applications)
            {
                app.ClearEvaluation();
            }

            foreach (EvaluationCategory cat in Enum.GetValues(typeof(EvaluationCategory)))
            {
                foreach (ProjectApplication app in Applications)
                {
                    if (!app.Applied)
                        continue;

                    double value = this.EvaluateApplication(cat, app);
                    app.Values[(int)cat] = value;
                }

                EvaluationEntry[] arr = GetRanking(cat);
                arr[0].Ranking[(int)cat] = 1;

                if (arr[1] != null)
                    arr[1].Ranking[(int)cat] = 2;

                if (arr[2] != null)
                    arr[2].Ranking[(int)cat] = 3;
            }

            EvaluateScores();
        }

        /// <summary>
        /// Sorts scores ascending with positions as parallel keys, then gives the highest rank 1.
        /// For example, scores 5, 9, 7 sort to 5, 7, 9 with positions 0, 2, 1, so entry 1 gets rank
        /// 1, entry 2 rank 2 and entry 0 rank 3. Ties still receive distinct ranks.
        /// </summary>
        private void EvaluateScores()
        {
            int[] sort = new int[this.Applications.Count];
            int[] pos = new int[this.Applications.Count];

            for (int i = 0; i < this.Applications.Count; i++)
            {
                sort[i] = Applications[i].Score;
                pos[i] = i;
            }

            Array.Sort(sort, pos);

            for (int i = 0; i < this.Applications.Count; i++)
                Applications[pos[i]].Rank = this.Applications.Count - i;
        }

        /// <summary>
        /// Keeps the three highest values in one pass by shifting lower slots down. A value must be
        /// strictly greater to move up, so among ties the earlier entry stays ahead; slots stay
        /// null when fewer entries exist.
        /// </summary>
        private EvaluationEntry[] GetRanking(EvaluationCategory cat)
        {
            EvaluationEntry[] list = new EvaluationEntry[3];
            double[] score = new double[] { Double.MinValue, Double.MinValue, Double.MinValue };

            foreach (EvaluationEntry ea in this.Applications)
            {
                double value = ea.Values[(int)cat];

                if (value > score[0])
                {
                    score[2] = score[1];
                    score[1] = score[0];
                    score[0] = value;

                    list[2] = list[1];
                    list[1] = list[0];
                    list[0] = ea;
                }
                else if (value > score[1])
                {
                    score[2] = score[1];
                    score[1] = value;

                    list[2] = list[1];
                    list[1] = ea;
                }
                else if (value > score[2])
                {
                    score[2] = value;
                    list[2] = ea;
                }
            }

            return list;
        }

        /// <summary>
        /// Higher is better in every category. Size match and a Global firm each add one, while a
        /// relationship of at most 1 or negative references each subtract five. Only Content,
        /// Presentation and Relationship use these modifiers. Price and duration are negated so
        /// cheaper and shorter rank higher; an asking price of 50000 scores −50.
        /// </summary>
        private double EvaluateApplication(EvaluationCategory cat, ProjectApplication app)
        {
            double mods = 0;

            if (app.Firm.Size == Customer.Size)
                mods++;

            if (app.Firm.Size == MarketPlaceEnum.Global)
                mods++;

            if (app.Firm.GetRelationship(Customer) <= 1)
                mods -= 5;

            if (app.Firm.GetReferences(Customer) < 0)
                mods -= 5;

            switch (cat)
            {
                case EvaluationCategory.Content:
                    return app.Content + mods;
                case EvaluationCategory.Presentation:
                    return app.Presentation + mods;
                case EvaluationCategory.References:
                    return app.Firm.GetReferences(this.Customer);
                case EvaluationCategory.Relationship:
                    return app.Firm.GetRelationship(Customer) + app.Firm.PR + mods;
                case EvaluationCategory.TCO:
                    return -(double)app.AskingPrice / 1000;
                case EvaluationCategory.Time:
                    return -DateTimeHelper.DateDiff(app.Plan.StartDate, app.Plan.EndDate());
            }
            return 0;
        }
        /// <summary>
        /// Retries generated names until no existing project has one, then draws deadline, size,
        /// layers, restrictions, work, budget and constraints.
        /// </summary>
        public static SalesProject GeneratetNewProject(Customer customer)
        {
            SalesProject project = new SalesProject(customer);

            do { project.Name = Namegen.GenerateProject(); }
            while (Game.Projects.GetProjectByName(project.Name) != null);

            project.CreateDate = Game.Today;
            project.Status = ProjectStatus.New;

            if (Rnd.Chance(30))
                project.HasDeadline = false;
            else
                project.HasDeadline = true;

            // Duration, team size and the budget modifier (0.8, 1 or 2) depend on whether the
            // customer is Local, National or otherwise.
            float modifier;
            float duration;
            byte maxTeamSize;
            if (customer.Size == MarketPlaceEnum.Local)
            {
                duration = Rnd.Next(1, 3);
                maxTeamSize = (byte)Rnd.Next(1, 3);
                modifier = 0.8f;
            }
            else if (customer.Size == MarketPlaceEnum.National)
            {
                duration = Rnd.Next(3, 6);
                maxTeamSize = (byte)Rnd.Next(1, 10);
                modifier = 1;
            }
            else
            {
                duration = Rnd.Next(6, 24);
                maxTeamSize = (byte)Rnd.Next(1, 30);
                modifier = 2;
            }
            project.OptimumTeamSize = maxTeamSize;

            // The deadline lies five months plus 36 days per duration unit after today; duration 2
            // gives five months and 72 days.
            if (project.HasDeadline)
                project.CustomerDeadline = Game.Today.AddMonths(5).AddDays(duration * 36);

            // Draws Rnd.Next(2) + 1 distinct layers as single bits from powers of two. A draw is
            // rejected when it repeats a layer or pairs Client with Web or Server with Service.
            int layerCount = Rnd.Next(2) + 1;
            project.Layers = Layers.None;
            while (layerCount > 0)
            {
                Layers proposedLayer = (Layers)(int)(Math.Pow(2, Rnd.Next(4)));
                if ((proposedLayer & project.Layers) != 0) continue;

                Layers totalLayers = (project.Layers | proposedLayer);
                if ((totalLayers & (Layers.Client | Layers.Web)) == (Layers.Client | Layers.Web))
                    continue;
                if ((totalLayers & (Layers.Server | Layers.Service)) == (Layers.Server | Layers.Service))
                    continue;

                project.Layers = totalLayers;
                layerCount--;
            }

            // Sometimes seeds technical restrictions from one of the customer's existing software
            // architectures; otherwise there are none.
            if (Rnd.Chance(75) && customer.Softwares.Count > 0)
            {
                Software software = customer.Softwares[Rnd.Next(customer.Softwares.Count - 1)];
                project.TechnicalRestrictions = new TechnicalArchitecture(project.Layers);
                project.TechnicalRestrictions.Recommend(software.Architecture);
            }
            else
                project.TechnicalRestrictions = null;

            // Coding work is duration × 20 × team size / 2, truncated: duration 4 and team 5 give
            // 200.
            project.CodingWorkAmount = (int)(duration * 20 * maxTeamSize / 2);


            // Documentation and training, when required, each raise the budget modifier by 10%,
            // compounding to 1.21 when both apply.
            if (Rnd.Chance(50))
            {
                project.DocumentationRequired = true;
                modifier *= 1.1f;
            }
            else
                project.DocumentationRequired = false;

            if (Rnd.Chance(50))
            {
                project.TrainingRequired = true;
                modifier *= 1.1f;
            }
            else
                project.TrainingRequired = false;


            // Taking the smaller of two draws makes low challenge rates more common.
            project.ChallangeRate = (byte)Math.Min(Rnd.Next(3), Rnd.Next(3));

            // The budget is coding work × 6 × modifier engineering days; 200 work with modifier
            // 1.1 gives 1320 days' worth.
            project.Budget = (Currency)(project.CodingWorkAmount * 6 * modifier) * Game.Economy.EngineeringDay;

            // Industry adjustments follow the base budget. Banking adds 50%, and Government and
            // Education cut 20%. The flags Retail and Manufacturing force come too late to raise
            // the modifier.
            if (project.Customer.Industry == Industry.Banking)
            {
                project.Budget *= 1.5;
                if (Rnd.Chance(50))
                    project.HighAvailability = true;
            }
            else if (project.Customer.Industry == Industry.Retail)
            {
                project.IndustrySpecific = true;
                project.TrainingRequired = true;
            }
            else if (project.Customer.Industry == Industry.HealthCare)
            {
                if (Rnd.Chance(50))
                    project.MissionCritical = true;
            }
            else if (project.Customer.Industry == Industry.Government)
            {
                project.Budget *= 0.8f;
            }
            else if (project.Customer.Industry == Industry.Military)
            {
                if (Rnd.Chance(50))
                    project.TechnicallyChallanging = true;
            }
            else if (project.Customer.Industry == Industry.Telecom)
            {
                if (Rnd.Chance(50))
                    project.DifficultCustomer = true;
            }
            else if (project.Customer.Industry == Industry.Manufacturing)
            {
                project.IndustrySpecific = true;
                project.DocumentationRequired = true;
            }
            else if (project.Customer.Industry == Industry.Education)
            {
                project.Budget *= 0.8f;
                if (Rnd.Chance(50))
                    project.OpenSource = true;
            }

            // Adds distinct constraint names from this list while a chance check keeps passing and
            // fewer than five are held; each one multiplies the budget by 1.2.
            string s = "FixedDeadline,TechnicallyChallanging,NoProjectSponsor,UnsureTarget,DifficultCustomer,IndustrySpecific,MissionCritical,HighAvailability,OpenSource,PublicProject";
            string[] arr = s.Split(',');

            while (Rnd.Chance(50) && project.Constrains.Count < 5)
            {
                string str;
                do { str = arr[Rnd.Next(arr.Length - 1)]; }
                while (project.Constrains.Contains(str));

                project.Constrains.Add(str);
                project.Budget *= 1.2f;
            }

            // Industry-specific projects always limit bidders to the customer's industry; others
            // do so only on a chance.
            if (project.IndustrySpecific || Rnd.Chance(30))
                project.IndustryRestriction = customer.Industry;
            else
                project.IndustryRestriction = Industry.None;

            return project;
        }
    }
}
