using System;
using System.Collections.Generic;

namespace Entrepreneur.World
{
    /// <summary>
    /// A rival software house run by the game: it bids for tenders, delivers the projects it wins,
    /// hires while it is rich, lays off when money runs low and leaves the market when it is broke.
    /// </summary>
    [Serializable()]
    public class Competition : SoftwareHouse
    {
        public Industry[] PreferredIndustry;

        public Competition(MarketPlaceEnum size)
        {
            Size = size;

            Array industries = Enum.GetValues(typeof(Industry));
            PreferredIndustry = new Industry[Rnd.Next(1, 2)];
            for (int i = 0; i < PreferredIndustry.Length; i++)
                PreferredIndustry[i] = (Industry)industries.GetValue(Rnd.Next(1, industries.Length - 1)); //not None
        }

        public override List<Industry> Industry
        {
            get
            {
                List<Industry> result = new List<Industry>();
                // Duplicate preferred industries are listed once.
                foreach (Industry i in PreferredIndustry)
                    if (!result.Contains(i))
                        result.Add(i);
                return result;
            }
        }

        /// <summary>
        /// Yearly salary of all employees.
        /// </summary>
        public Currency GetTotalSalary()
        {
            Currency total = 0;
            foreach (Employee e in Employees)
                total += e.Salary;
            return total;
        }

        /// <summary>
        /// Wages and office rent of a month.
        /// </summary>
        public Currency GetMonthlyCost()
        {
            // Yearly salaries of 120,000 and an office price of 1,000 with 5 employees give 10,000
            // + 6,000 = 16,000. The +1 adds one office place beyond the staff.
            return GetTotalSalary() / 12 + Currency.GetPrice(Size, "office") * (Employees.Count + 1);
        }

        /// <summary>
        /// A customer invites the firm to a tender: if it fits, the firm applies with a complete application.
        /// </summary>
        public void InviteForTender(SalesProject project)
        {
            // Skips tenders it may not enter or already answered, and customers outside its
            // preferred industries.
            if (!project.CanApply(this) || project.GetApplication(this) != null)
                return;
            if (Array.IndexOf(PreferredIndustry, project.Customer.Industry) < 0)
                return;

            //enough people beside the current projects and bids
            int team = Math.Max(1, (int)project.OptimumTeamSize);
            int busy = 0;
            foreach (Project p in Projects)
                busy += Math.Max(1, (int)p.OptimumTeamSize);
            if (busy + team > Employees.Count)
                return;

            List<string> usable = new List<string>();
            foreach (string name in Methodology.ListMethodology())
                if (new Methodology(name).CanApply(project) == "")
                    usable.Add(name);
            if (usable.Count == 0)
                return;

            // Apply creates the application that is filled in below.
            project.Apply(this);
            ProjectApplication app = project.GetApplication(this);

            app.Methodology = usable[Rnd.Next(usable.Count - 1)];
            if (!app.IsAllLayerSet())
                app.Architecture = TechnicalArchitecture.GenerateRandomArchitecture(project.Layers);

            // The team is capped by the methodology's maximum.
            team = Math.Min(team, new Methodology(app.Methodology).GetMaxTeam());
            app.Plan = new ProjectPlan(project.ProposedStartDate, app.Methodology, project.CodingWorkAmount,
                                       project.DocumentationRequired, project.TrainingRequired);
            foreach (ProjectTask task in app.Plan.GetTasks())
                for (int i = 0; i < team; i++)
                    task.Assign(null);
            app.Plan.UpdateFutureTaskDates();

            // Dividing by 100f keeps the fraction. Integer division would bid 0.
            app.AskingPrice = project.Budget * (Rnd.Next(70, 100) / 100f);
            app.LicenseFee = 0;

            //the best presenter writes the offer and presents it
            Employee expert = (Employee)Employees.GetBest(SkillLibrary.PRESENTATION);
            float presentation = expert.GetSkillLevel(SkillLibrary.PRESENTATION, project.ChallangeRate);
            // Content adds expertise, presentation skill and the architecture modifier. The
            // presentation score reuses the same skill level.
            app.Content = app.Architecture.GetExpertise(expert, project.ChallangeRate) + presentation
                          + app.Architecture.ContentModifier();
            app.Presentation = presentation + app.Architecture.PresentationModifier();

            app.WorkStarted = true;
            app.Applied = true;
        }

        public override void GoOneDay()
        {
            base.GoOneDay();

            //the projects won are carried out without the player: each place on a task works a day a work day
            foreach (SoftwareProject p in SoftwareProjects)
            {
                // Delivery starts once the plan's start date is reached.
                if (p.Status == ProjectStatus.Initiation && p.Plan.StartDate <= Game.Today)
                    p.Status = ProjectStatus.Delivery;

                // No work is done on weekends. The project goes live as soon as all work is
                // completed.
                if (p.Status == ProjectStatus.Delivery && !Game.Today.IsOnWeekend())
                {
                    foreach (ProjectTask t in p.Plan.GetCurrentTasks())
                        t.WorkOnTask(t.Responsibles.Count);
                    if (p.IsAllWorkCompleted())
                        p.GoLive();
                }
            }
        }

        public override void MonthEnd()
        {
            base.MonthEnd();

            // Negative cash at month end ends the firm, and LeaveMarket removes it from
            // Game.Competitions.
            if (Cash < 0)
            {
                LeaveMarket();
                return;
            }

            Currency monthly = GetMonthlyCost();
            PersonList unemployed = Game.Unemployed();
            // Below three months of costs, a quarter of the staff is laid off, at least one, while
            // more than one remains. For example, 10 employees lose 2.
            if (Cash < monthly * 3 && Employees.Count > 1)
            {
                int n = Math.Max(1, Employees.Count / 4);
                for (int i = 0; i < n; i++)
                    RemovePerson((Employee)Employees[Rnd.Next(Employees.Count - 1)]);
                Game.NewsCenter.CreateBusinessNews(this, NewsType.CompetitionDownsizing, Name, n.ToString());
            }
            //rich, and more people look for a job than the economy's unemployment rate
            else if (Cash > monthly * 12 && unemployed.Count > Game.People.Count * Game.Economy.UnemploymentRate)
            {
                // A tenth of the staff, at least one, is sought through job offers, not direct
                // hiring. People who already hold an offer are passed over.
                int n = Math.Max(1, Employees.Count / 10);
                int offers = 0;
                while (offers < n && unemployed.Count > 0)
                {
                    Person p = unemployed[Rnd.Next(unemployed.Count - 1)];
                    // Taking the drawn person out of the list keeps them from being drawn again.
                    unemployed.Remove(p);
                    if (p.HasJobOffer())
                        continue;
                    Role role = ((UnemployedPerson)p).PositionLookingFor;
                    Game.JobMarket.JobOffers.Add(new JobOffer(this, p, role.MarketPrice(), role, false));
                    offers++;
                }
                if (offers > 0)
                    Game.NewsCenter.CreateBusinessNews(this, NewsType.CompetitionUpsizing, Name, offers.ToString());
            }
        }

        /// <summary>
        /// Bankruptcy: the projects end, the staff is dismissed and the firm leaves the market.
        /// </summary>
        public void LeaveMarket()
        {
            Game.NewsCenter.CreateBusinessNews(this, NewsType.Bankcrupt, Name);

            // Software projects are terminated. For tenders, only this firm's application is
            // withdrawn.
            foreach (Project p in Projects)
            {
                if (p is SoftwareProject)
                    ((SoftwareProject)p).Terminate();
                else
                    ((SalesProject)p).Applications.Remove(((SalesProject)p).GetApplication(this));
            }

            // Iterates a copy so RemovePerson can change Employees during the loop.
            foreach (Person p in Employees.ToArray())
                RemovePerson((Employee)p);

            foreach (JobOffer offer in Game.JobMarket.ListMyOffers(this))
                Game.JobMarket.JobOffers.Remove(offer);

            // Removal from the market comes last, after projects, staff and offers are cleared.
            Game.Competitions.Remove(this);
        }
    }
}
