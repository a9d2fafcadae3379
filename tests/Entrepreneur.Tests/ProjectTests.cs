/*
 * Exercises a project's whole life against the static game world: tenders and bids, estimation,
 * signing, plan scheduling, risks, delivery and termination. Because Game is static, the tests
 * that need a world start with NewWorld. They then hire staff with HireStaff and advance the days
 * with GoUntil or Game.GoOneDay until a status is reached. SignProject skips the bidding and
 * returns a signed SoftwareProject directly. The plan tests set only Game.Today and build
 * ProjectPlan objects on their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entrepreneur.UI.MainForms;
using Entrepreneur.World;
using Xunit;

namespace Entrepreneur.Tests
{
    public class ProjectTests
    {
        /// <summary>
        /// Shared start day; the plan tests compare dates derived from it, such as the task after a
        /// one-day estimation starting on the next day.
        /// </summary>
        static readonly DateTime Start = new DateTime(2010, 1, 4); // Monday

        static void NewWorld()
        {
            // Zero months of pre-play, so the game begins on Start with no simulated history; the
            // field is static and stays set for any later test.
            Config.WORLD_PREPROCESSING_MONTHS = 0;
            // NewGame is given a splash form, and the using block disposes of it once NewGame
            // returns.
            using (SplashForm splash = new SplashForm())
                Game.NewGame("Tester", Start, EconomyClass.ListEconomies()[0], true, splash);
        }

        /// <summary>Hires people who know every skill at level 4.</summary>
        static Employee[] HireStaff(int n)
        {
            Employee[] staff = new Employee[n];
            for (int i = 0; i < n; i++)
            {
                // Takes the first unemployed person each round, so the loop relies on the hire
                // removing that person from Game.Unemployed(); otherwise the same person would be
                // hired twice.
                Person p = Game.Unemployed()[0];
                // The role is chosen to fit the person and the wage is that role's market price,
                // so the hire goes through as a normal one would.
                Role role = Role.BestMatchingRole(p);
                staff[i] = Game.MyFirm.HirePerson(p, role, role.MarketPrice());
                // Replacing the skills gives every test a known level: each library skill at 4,
                // which the estimation test reads back as an accuracy of 60.
                staff[i].Skills.Clear();
                foreach (SkillLibraryEntry s in SkillLibrary.Skills)
                    staff[i].Skills.Add(new SkillEntry(s.ID, 4));
            }
            return staff;
        }

        static void GoUntil(Func<bool> done, int maxDays)
        {
            // Checks done before each day and stops after maxDays days, then fails the test if
            // done still does not hold; with maxDays 0 it only asserts.
            for (int i = 0; i < maxDays && !done(); i++)
                Game.GoOneDay();
            Assert.True(done());
        }

        /// <summary>A local tender signed with the player at once, as the cheat does.</summary>
        static SoftwareProject SignProject(int codingWork)
        {
            // Generates a tender for the first local customer directly, rather than through the
            // customer's own day loop.
            SalesProject tender = SalesProject.GeneratetNewProject(Game.Customers.First(c => c.Size == MarketPlaceEnum.Local));
            // A fixed work amount and a zero challenge rate keep the plan's length predictable;
            // documentation on and training off match the flags given to the ProjectPlan below.
            tender.CodingWorkAmount = codingWork;
            tender.ChallangeRate = 0;
            tender.DocumentationRequired = true;
            tender.TrainingRequired = false;
            // The tender is added to Game.Projects before applying, and the signed project is
            // later looked up in that same list by the tender's name.
            Game.Projects.Add(tender);
            tender.Apply(Game.MyFirm);
            ProjectApplication app = tender.GetApplication(Game.MyFirm);
            app.Methodology = "Waterfall";
            app.Architecture = TechnicalArchitecture.GenerateRandomArchitecture(tender.Layers);
            // The plan starts on the tender's proposed start date with codingWork days of coding;
            // the flags true and false give a documentation task and no training task, as the plan
            // test checks.
            app.Plan = new ProjectPlan(tender.ProposedStartDate, app.Methodology, codingWork, true, false);
            // Asking exactly the budget, with no license fee, gives the project a known price.
            app.AskingPrice = tender.Budget;
            app.LicenseFee = 0;
            Game.SignContract(tender, app);
            // Single fails if signing produced no project, or more than one, with the tender's
            // name.
            return Game.Projects.OfType<SoftwareProject>().Single(p => p.Name == tender.Name);
        }

        // The player bids, the customer ranks the bids in its day loop and signs with the winner.
        [Fact]
        public void ThePlayersBidWinsTheTenderAndBecomesASignedProject()
        {
            NewWorld();
            Employee[] staff = HireStaff(3);
            // The customer is taken from the rival's first preferred industry in the local market,
            // so the rival bids on the new tender; the test asserts that its bid is applied.
            Competition rival = Game.Competitions.First(c => c.Size == MarketPlaceEnum.Local);
            Customer customer = Game.Customers.First(c => c.Industry == rival.PreferredIndustry[0] && c.Size == MarketPlaceEnum.Local);
            // StartNewProject posts a new tender, which is read back as the last entry of
            // BusinessOpportunities.
            customer.StartNewProject(null);
            SalesProject tender = customer.BusinessOpportunities.Last();
            // With no deadline, the tripled rival plans below are not measured against one; the
            // estimation test shows that a late plan is dropped when there is a deadline.
            tender.HasDeadline = false;

            // the rivals' bids: dearer, slower and weaker than the player's
            ProjectApplication rivalBid = tender.GetApplication(rival);
            Assert.True(rivalBid.Applied);
            // Every existing bid is made worse: the full budget as price, content and presentation
            // at -100, and a plan three times as long, so the player's bid should rank first.
            foreach (ProjectApplication bid in tender.Applications)
            {
                bid.AskingPrice = tender.Budget;
                bid.Content = bid.Presentation = -100;
                bid.Plan = bid.Plan.ScaleTimePlan(3f, true);
            }
            // A PR of 10 for the player adds a further edge in the ranking.
            Game.MyFirm.PR = 10;

            Assert.True(tender.CanApply(Game.MyFirm));
            tender.Apply(Game.MyFirm);
            ProjectApplication app = tender.GetApplication(Game.MyFirm);
            Assert.Equal(ProjectApplicationStatus.New, app.Status);

            app.Methodology = "Waterfall";
            // Sets a technology for each layer the tender uses; the Layers flags are tested bit by
            // bit, and None is skipped because it has no bit. The database gets a different last
            // value from the other layers.
            foreach (Layers layer in Enum.GetValues(typeof(Layers)))
                if (layer != Layers.None && (tender.Layers & layer) != 0)
                    app.SetTechnology(layer, 5, layer == Layers.Database ? (byte)2 : (byte)7);
            // Assigning the estimator and setting WorkStarted moves the status to StartWork; the
            // daily ticks then carry out the estimation.
            app.EstimationWork.Assign(staff[0]);
            app.WorkStarted = true;
            Assert.Equal(ProjectApplicationStatus.StartWork, app.Status);

            // The estimation gets up to 10 days; the estimation at index 1 must end no later than
            // the one at index 2.
            GoUntil(() => app.Status == ProjectApplicationStatus.EstimationReady, 10);
            Assert.True(app.Estimations[1].EndDate() <= app.Estimations[2].EndDate());

            // Choosing estimation 0 with a contingency of 10 and generating the plan from them
            // moves the status to EstimationSelected; all staff go on every task and the price is
            // half the budget.
            app.SelectedEstimation = 0;
            app.Contingency = 10;
            app.Plan = app.GenerateProjectPlan();
            foreach (Employee e in staff)
                app.Plan.AssignToAllTasks(e);
            app.AskingPrice = tender.Budget * 0.5f;
            Assert.Equal(ProjectApplicationStatus.EstimationSelected, app.Status);

            // The offer is written over several days by staff[1]; once it is ready the bid must
            // have positive content, and only then is it marked as applied.
            app.OfferWork.Assign(staff[1]);
            GoUntil(() => app.Status == ProjectApplicationStatus.OfferReady, 30);
            Assert.True(app.Content > 0);
            app.Applied = true;
            Assert.Equal(ProjectApplicationStatus.Applied, app.Status);

            // The presentation work runs while the tender is still open and must give a positive
            // presentation score.
            app.PresentationWork.Assign(staff[2]);
            GoUntil(() => app.PresentationWork.IsReady(), 30);
            Assert.True(app.Presentation > 0);

            // Within 120 days the customer moves the tender to the presentation phase, with the
            // rival's bid still present; it then closes the tender and removes it from
            // Game.Projects within 80 more days.
            GoUntil(() => tender.Status == ProjectStatus.Presentation, 120);
            Assert.Contains(rivalBid, tender.Applications);
            GoUntil(() => !Game.Projects.Contains(tender), 80);

            // After ranking, the player's bid is first, and the signed project carries the
            // player's firm, the Initiation status, the asking price and the estimator's name.
            Assert.Equal(1, app.Rank);
            Assert.Equal(Game.MyFirm, tender.Winner());
            SoftwareProject project = Game.Projects.OfType<SoftwareProject>().Single(p => p.Name == tender.Name);
            Assert.Equal(Game.MyFirm, project.Firm);
            Assert.Equal(ProjectStatus.Initiation, project.Status);
            Assert.Equal(app.AskingPrice, project.Price);
            Assert.Equal(staff[0].Name, project.EstimationResponsible);
        }

        // Staff, kick-off, work, a status meeting and go-live via the calendar.
        [Fact]
        public void ThePlayerDeliversASignedProject()
        {
            NewWorld();
            Employee[] staff = HireStaff(2);
            // A signed project with 6 days of coding; both hires are put on every task.
            SoftwareProject project = SignProject(6);
            foreach (Employee e in staff)
                project.Plan.AssignToAllTasks(e);

            // Calendar entries for today and for two days later; the kick-off must take effect on
            // the first day, putting the project into Delivery with its plan starting on Start.
            Game.Player.Calendar.CreateTask(Game.Today, 10, ActivityCode.Kickoff, 1, project.Name);
            Game.Player.Calendar.CreateTask(Game.Today.AddDays(2), 11, ActivityCode.Statusmeeting, 1, project.Name);
            Game.GoOneDay();
            Assert.Equal(ProjectStatus.Delivery, project.Status);
            Assert.Equal(Start, project.Plan.StartDate);

            // against a baseline of today's plan, the tasks that keep their dates do not hide a late one
            ProjectPlan original = project.OriginalPlan;
            // A copy made with ScaleTimePlan(1, true) serves as a baseline. Lengthening only the
            // last task by 10 must move the time indicator off Green, even though the other tasks
            // keep their dates. The amount and the baseline are then restored.
            project.OriginalPlan = project.Plan.ScaleTimePlan(1f, true);
            ProjectTask last = project.Plan.GetTasks().Last();
            last.Amount += 10;
            Assert.NotEqual(MetricsStatus.Green, new Metrics(project).TimeIndicator);
            last.Amount -= 10;
            project.OriginalPlan = original;

            // one who is not motivated does three quarters of a motivated colleague's day (here: the same day twice)
            PlayerEmployee worker = (PlayerEmployee)staff[0];
            List<ProjectTask> current = project.Plan.GetCurrentTasks();
            // Adding 100 to each current task keeps work available on both days, so running out of
            // work cannot limit the worker; the extra is taken off again afterwards.
            current.ForEach(t => t.Amount += 100);
            // Motivation 3 counts as motivated and 2 as not. The second day's spending must be
            // 0.75 of the first: for example, 400 on the first day and then 300 passes.
            worker.Motivation = 3;
            // PlanTheDay is called only once, so both worker days follow the same plan.
            worker.PlanTheDay();
            double spent = (double)project.MoneySpent;
            worker.GoOneDay();
            double motivated = (double)project.MoneySpent - spent;
            worker.Motivation = 2;
            worker.GoOneDay();
            // The second day's spending is the total growth minus the first day's, compared to 3
            // decimal places.
            Assert.Equal(motivated * 0.75, (double)project.MoneySpent - spent - motivated, 3);
            current.ForEach(t => t.Amount -= 100);

            // All work must end within 120 days; by then the booked status meeting must have left
            // a status report and an artifact whose name starts with Status report.
            GoUntil(() => project.IsAllWorkCompleted(), 120);
            Assert.NotNull(Game.MyFirm.GetStatusReport(project));
            Assert.Contains(project.Artifacts, a => a.Name.StartsWith("Status report"));

            // Revenue before the go-live is kept, so the check below can confirm that go-live adds
            // exactly the project price.
            Currency revenue = Game.MyFirm.CurrentRevenue;
            Game.Player.Calendar.CreateTask(Game.Today, 16, ActivityCode.Golive, 1, project.Name);
            Game.GoOneDay();

            // Go-live completes the project, takes it out of the active projects and records a
            // single successful software reference under the project's name.
            Assert.Equal(ProjectStatus.Completed, project.Status);
            Assert.DoesNotContain(project, Game.Projects);
            Software reference = Assert.Single(Game.MyFirm.Softwares, s => s.Name == project.Name);
            Assert.True(reference.Success);
            Assert.Equal(revenue + project.Price, Game.MyFirm.CurrentRevenue);
        }

        [Fact]
        public void PlanDatesFollowDependenciesSupportedTasksAndPeople()
        {
            // Only Game.Today is set; the ProjectPlan is built without a world, and its dates are
            // counted from today.
            Game.Today = Start;
            // A Waterfall plan with 20 coding days, a documentation task and no training task;
            // task 1 is the estimation.
            ProjectPlan plan = new ProjectPlan(Start, "Waterfall", 20, true, false);

            Assert.Equal(ProjectTaskType.Estimation, plan.GetTaskByTaskID(1).Type);
            Assert.NotNull(plan.GetTaskByActivity(ActivityCode.Documentation));
            Assert.Null(plan.GetTaskByActivity(ActivityCode.Training));
            ProjectTask coding = plan.GetTaskByActivity(ActivityCode.Coding);
            ProjectTask testing = plan.GetTaskByActivity(ActivityCode.Testing);
            ProjectTask bugfix = plan.GetTasks().Single(t => t.Type == ProjectTaskType.Bugfix);

            Assert.Equal(new DateTime(2010, 1, 5), plan.GetTaskByTaskID(2).StartDate);   // after the 1-day estimation
            // Each task must start no earlier than the end of every task it depends on.
            foreach (ProjectTask t in plan.GetTasks())
                foreach (ProjectTask d in plan.GetDependencies(t))
                    Assert.True(t.StartDate >= d.EndDate());
            // 20 working days of coding span 28 calendar days, because the weekends are included.
            Assert.Equal(20, coding.RemainingWorkDays());
            Assert.Equal(coding.StartDate.AddDays(28), coding.EndDate());

            // two people halve the coding, the tasks after it move earlier
            DateTime end = plan.EndDate();
            // Assign(null) twice adds two assignees and halves the coding's duration;
            // UpdateFutureTaskDates then starts the testing where the coding now ends and brings
            // the plan's end earlier.
            coding.Assign(null);
            coding.Assign(null);
            plan.UpdateFutureTaskDates();
            Assert.Equal(coding.EndDate(), testing.StartDate);
            Assert.True(plan.EndDate() < end);

            // only the first task can be worked on; the bug fixing waits for the testing it supports
            Assert.Equal(new[] { ActivityCode.Estimation }, plan.GetCurrentActivities(null));
            // Tasks 1 to 4 are completed. The bug fix stays out of the current tasks until the
            // testing it supports has half its work done. Even with its full amount done, the bug
            // fix is not ready and cannot end before the testing.
            foreach (ProjectTask t in plan.GetTasks().Where(t => t.TaskID <= 4))
                t.WorkOnTask(t.Amount);
            Assert.DoesNotContain(bugfix, plan.GetCurrentTasks());
            testing.WorkOnTask(testing.Amount / 2);
            Assert.Contains(bugfix, plan.GetCurrentTasks());
            bugfix.WorkOnTask(bugfix.Amount);
            Assert.False(bugfix.IsReady());
            Assert.True(bugfix.EndDate() >= testing.EndDate());

            // Removing the null person clears both assignments made above.
            plan.RemovePerson(null);
            Assert.False(coding.AnybodyAssigned());

            // a machine whose numbers have a decimal comma reads the template's shares the same
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under a decimal-comma culture the template's shares must still parse, giving the
            // estimation an amount of 1; the finally block restores the culture so the other tests
            // are not affected.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.Equal(1f, new ProjectPlan(Start, "Waterfall", 20, true, false).GetTaskByTaskID(1).Amount, 3);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ScaleTimePlanCopiesAndStretchesTheRemainingWork()
        {
            Game.Today = Start;
            // No documentation this time; task 1 is finished and task 2 has one unit done.
            ProjectPlan plan = new ProjectPlan(Start, "Waterfall", 20, false, false);
            ProjectTask first = plan.GetTaskByTaskID(1);
            first.WorkOnTask(first.Amount);
            ProjectTask analysis = plan.GetTaskByTaskID(2);
            analysis.WorkOnTask(1);

            // Scaling by 1.5 stretches only the remaining work; for example, an analysis of 5 with
            // 1 done becomes 1 + 4 × 1.5 = 7, while the finished task keeps its amount.
            ProjectPlan longer = plan.ScaleTimePlan(1.5f, false);
            ProjectTask copy = longer.GetTaskByTaskID(2);
            Assert.Equal(1 + (analysis.Amount - 1) * 1.5f, copy.Amount, 3);
            Assert.Equal(first.Amount, longer.GetTaskByTaskID(1).Amount);
            Assert.True(longer.EndDate() > plan.EndDate());
            // The copy's tasks are separate objects, so assigning on the copy, or on a task built
            // by the copy constructor, leaves the original unassigned.
            copy.Assign(null);
            Assert.False(analysis.AnybodyAssigned());
            new ProjectTask(analysis).Assign(null);
            Assert.False(analysis.AnybodyAssigned());

            // a baseline keeps its dates while the working plan slips day by day
            ProjectPlan baseline = plan.ScaleTimePlan(1f, true);
            // With the second argument true, the copy is a baseline. Two weeks later,
            // UpdateFutureTaskDates leaves the baseline's end date unchanged, while the working
            // plan, whose work was not done, slips later.
            DateTime planned = baseline.EndDate(), forecast = plan.EndDate();
            Game.Today = Start.AddDays(14);
            baseline.UpdateFutureTaskDates();
            plan.UpdateFutureTaskDates();
            Assert.Equal(planned, baseline.EndDate());
            Assert.True(plan.EndDate() > forecast);
        }

        [Fact]
        public void EstimatesAreAsAccurateAsTheEstimatorAndRankingFavoursTheBestBids()
        {
            NewWorld();
            Employee expert = HireStaff(1)[0];
            expert.Character[Characteristics.Imaginary] = 2;
            SalesProject tender = SalesProject.GeneratetNewProject(Game.Customers.First(c => c.Size == MarketPlaceEnum.Local));
            tender.ChallangeRate = 0;
            tender.HasDeadline = true;
            // A deadline five years after the proposed start leaves room for every plan except the
            // deliberately oversized one.
            tender.CustomerDeadline = tender.ProposedStartDate.AddYears(5);
            Game.Projects.Add(tender);
            tender.Apply(Game.MyFirm);
            ProjectApplication mine = tender.GetApplication(Game.MyFirm);
            mine.Architecture = TechnicalArchitecture.GenerateRandomArchitecture(tender.Layers);

            // Accuracy is -1 with nobody on the estimation. The assigned expert with all skills at
            // 4 gives 60, and the argument -1 gives 50. With no skills left, it drops to 5.
            Assert.Equal(-1, mine.GetEstimationAccuracy(0));
            mine.EstimationWork.Assign(expert);
            Assert.Equal(60, mine.GetEstimationAccuracy(0));     // expertise 4
            Assert.Equal(50, mine.GetEstimationAccuracy(-1));
            expert.Skills.Clear();
            Assert.Equal(5, mine.GetEstimationAccuracy(0));      // no expertise

            // five bids: one too dear, one too late; the best of the rest is signed
            Competition[] rivals = Game.Competitions.Where(c => c.Size != MarketPlaceEnum.Global).Take(5).ToArray();
            for (int i = 0; i < rivals.Length; i++)
            {
                tender.Apply(rivals[i]);
                ProjectApplication bid = tender.GetApplication(rivals[i]);
                bid.Plan = new ProjectPlan(tender.ProposedStartDate, "Waterfall", tender.CodingWorkAmount * (i + 1), false, false);
                bid.Architecture = TechnicalArchitecture.GenerateRandomArchitecture(tender.Layers);
                bid.AskingPrice = tender.Budget * (0.5f + i / 10f);
                bid.Content = bid.Presentation = 10 - i;
                bid.Applied = true;
            }
            // Rival 0 gets extra PR and a better relationship. Rival 1 asks twice the budget, and
            // rival 2 plans 20000 coding days, which cannot meet the deadline.
            rivals[0].PR = 10;
            rivals[0].ChangeRelationship(tender.Customer, 5);
            tender.GetApplication(rivals[1]).AskingPrice = tender.Budget * 2;
            tender.GetApplication(rivals[2]).Plan = new ProjectPlan(tender.ProposedStartDate, "Waterfall", 20000, false, false);

            // Closing the application phase drops those two bids, keeps the rest in order and
            // moves the tender to Presentation; the next two closes decide on rival 0 and sign
            // with it.
            tender.CloseApplicationPhase();
            Assert.Equal(ProjectStatus.Presentation, tender.Status);
            Assert.Equal(new[] { rivals[0], rivals[3], rivals[4] }, tender.Applications.Select(a => a.Firm).ToArray());
            tender.ClosePresentationPhase();
            tender.CloseNegotiationPhase();
            Assert.Equal(rivals[0], tender.Winner());
            Assert.Equal(rivals[0], Game.Projects.OfType<SoftwareProject>().Single(p => p.Name == tender.Name).Firm);

            // a tender nobody bid for is posted again
            SalesProject lonely = SalesProject.GeneratetNewProject(tender.Customer);
            Currency budget = lonely.Budget;
            // With no bids, closing the applications sets the tender back to New without a
            // deadline and doubles its budget.
            lonely.CloseApplicationPhase();
            Assert.Equal(ProjectStatus.New, lonely.Status);
            Assert.False(lonely.HasDeadline);
            Assert.Equal(budget * 2, lonely.Budget);

            // by chance tenders come with constraints that nothing else gives them
            SalesProject[] tenders = Enumerable.Range(0, 100).Select(i => SalesProject.GeneratetNewProject(tender.Customer)).ToArray();
            // Among 100 generated tenders, at least one must carry one of the four constraint
            // flags.
            Assert.Contains(tenders, t => t.FixedDeadline || t.NoProjectSponsor || t.UnsureTarget || t.PublicProject);
        }

        [Fact]
        public void RisksAreRolledWhenTasksAreCompleted()
        {
            NewWorld();
            Employee analyst = HireStaff(1)[0];
            analyst.Character[Characteristics.Teamplayer] = 2;
            SoftwareProject project = SignProject(10);
            project.IndustryRestriction = Industry.None;
            project.Plan.AssignToAllTasks(analyst);
            // The kick-off is held directly rather than through the calendar.
            project.HoldKickoffMeeting();

            // a risk marked to fail (the cheat) strikes when its task ends
            project.EstimationRisk.WillFail();
            // Working 10 on the estimation finishes task 1. This leaves the analyst's detailed
            // estimation artifact and, because the risk was marked to fail, an EstimationFailed
            // mail pointing at the project.
            project.WorkOnTask(analyst, ActivityCode.Estimation, 10);
            Assert.True(project.Plan.GetTaskByTaskID(1).IsReady());
            Assert.Contains(project.Artifacts, a => a.Name == "Detailed estimation" && a.Author == analyst.Name);
            Assert.Contains(MailBox.Inbox.Mails, m => m.Reply == ReplyType.EstimationFailed && m.ReplyObject == project);

            // the analysis sets the scope gap risk from the analyst's skill (4 → 20%)
            project.WorkOnTask(analyst, ActivityCode.Analysis, 100);
            Assert.Equal(20, project.ScopeGapRisk.Chance);
            Assert.Equal(ActivityCode.Design, project.GetCurrentActivities(analyst).Single());

            // a dependency change strikes at the UAT; "extramoney" adds its extra work to the task and the price,
            // also after the UAT's next work has rolled the risk again (here it cannot strike twice)
            project.DependencyChangeRisk.WillFail();
            // Each round works half of every current task, for at most 50 rounds, until the
            // dependency change mail arrives; that mail's ReplyObject is the UAT task.
            for (int i = 0; i < 50 && !MailBox.Inbox.Mails.Any(m => m.Reply == ReplyType.DependencyChange); i++)
                foreach (ProjectTask t in project.Plan.GetCurrentTasks().ToArray())
                    project.WorkOnTask(analyst, t.Activity, t.Amount / 2);
            Mail mail = MailBox.Inbox.Mails.First(m => m.Reply == ReplyType.DependencyChange);
            ProjectTask uat = (ProjectTask)mail.ReplyObject;
            // The raise factor is 1 + Difference × 4 / 100; for example, a difference of 5 gives
            // 1.2, so a UAT amount of 10 becomes 12 and the price grows by the same factor.
            float raise = 1f + project.DependencyChangeRisk.Difference * 4f / 100f;
            // A modifier of -1000 keeps the next roll from striking while more UAT work is done
            // before the answer.
            project.DependencyChangeRisk.Modifiers = -1000;
            project.WorkOnTask(analyst, ActivityCode.UAT, uat.Amount / 4);
            float amount = uat.Amount;
            double price = (double)project.Price;
            ReplyManager.PerformOption(mail, "extramoney");
            Assert.Equal(amount * raise, uat.Amount, 3);
            Assert.Equal(price * raise, (double)project.Price, 2);

            // a scope gap answered with workarounds raises the quality risk by twice the gap
            project.ScopeGapRisk.Modifiers = 0;
            project.ScopeGapRisk.WillFail();
            project.ScopeGapRisk.Roll();
            // The quality modifiers are read before the answer; a gap difference of 3 would have
            // to raise them by 6.
            int quality = project.SwQualityRisk.Modifiers;
            MailBox.ReceiveEventMail("ScopeGapFailed", ReplyType.ScopeGap, uat, analyst.Name, project.Name, "1");
            ReplyManager.PerformOption(MailBox.Inbox.Mails[0], "workaround");
            Assert.Equal(quality + project.ScopeGapRisk.Difference * 2, project.SwQualityRisk.Modifiers);
        }

        // A project that ends (here: terminated) while the player's calendar, his staff's calendars and his
        // inbox still refer to it (by name, which a new tender may reuse): the week ends, the booked go-live
        // comes, and its open risk mail stops asking.
        [Fact]
        public void AProjectThatEndsLeavesNoCrashAndNoMailThatCannotBeAnswered()
        {
            NewWorld();
            // One person is hired and a project generated for the player; the first employee is
            // cast to PlayerEmployee to reach its calendar.
            Cheater.HirePeople(1);
            Cheater.GenerateProject();
            SoftwareProject project = Game.MyFirm.SoftwareProjects[0];
            PlayerEmployee coder = (PlayerEmployee)Game.MyFirm.Employees[0];

            // Runs to Saturday, so the five days before it form the working week filled in below.
            while (Game.Today.DayOfWeek != DayOfWeek.Saturday)
                Game.GoOneDay();
            // the coder coded this project all week; the go-live is booked; a risk mail about a task waits
            coder.Calendar.SetAllDays(Game.Today.AddDays(-5), 5, ActivityCode.Coding, project.Name);
            Game.Player.Calendar.AutoCreateTask(ActivityCode.Golive, project.Name);
            // The mail refers to the plan's first task and can be answered while the project
            // lives.
            MailBox.ReceiveEventMail("ScopeGapFailed", ReplyType.ScopeGap, project.Plan.GetTasks()[0], "Coder", project.Name, "3");
            Mail mail = MailBox.Inbox.Mails[0];
            Assert.True(mail.CanReply);

            // Terminating the project must make that mail unanswerable.
            project.Terminate();

            Assert.False(mail.CanReply); // nothing left to decide: the game can go on
            // a new tender may take the ended project's name, which the calendars still hold
            Game.Customers[0].StartNewProject(null);
            // The newest tender is given the ended project's name, so a lookup by name from the
            // calendars could find the tender instead.
            Game.Customers[0].BusinessOpportunities[Game.Customers[0].BusinessOpportunities.Count - 1].Name = project.Name;
            // Eight days cover the Sunday and the booked go-live; the loop must finish without
            // throwing, and the project must stay out of the firm's list.
            DateTime end = Game.Today.AddDays(8);
            while (Game.Today < end)
                Game.GoOneDay(); // the week's experience (Sunday) and the go-live day pass without the project
            Assert.DoesNotContain(project, Game.MyFirm.SoftwareProjects);
        }
    }
}
