/*
 * This test builds a new game, takes one local tender to a ready estimate, and checks how
 * ProjectForm.MakePlan turns the chosen estimate into a plan and a price. The steps follow an
 * order: set the methodology and technologies, assign and finish the estimation work, then set
 * selection, contingency and margin before MakePlan. The expected plan work is the estimate plus
 * contingency, with each task staffed by the given team size. The asking price is cost times one
 * plus the margin, plus a license fee from the technologies' summed cost percent. The plan is then
 * shown in the chart control and its private handlers are driven by reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Entrepreneur.UI.MainForms;
using Entrepreneur.UI.Project;
using Entrepreneur.World;
using Xunit;

namespace Entrepreneur.Tests
{
    public class ProjectScreenTests
    {
        static void NewWorld()
        {
            Config.WORLD_PREPROCESSING_MONTHS = 0;
            using (SplashForm splash = new SplashForm())
                Game.NewGame("Tester", new DateTime(2010, 1, 4), EconomyClass.ListEconomies()[0], true, splash);
        }

        /// <summary>
        /// Hires the first unemployed person in their best matching role at its market price. An
        /// empty list throws.
        /// </summary>
        static Employee Hire()
        {
            Person p = Game.Unemployed()[0];
            Role role = Role.BestMatchingRole(p);
            return Game.MyFirm.HirePerson(p, role, role.MarketPrice());
        }

        // The chosen estimate with contingency, team size and margin gives the bid's plan and price.
        [Fact]
        public void TheChosenEstimateGivesThePlanAndThePriceWithMarginAndLicenseFee()
        {
            NewWorld();
            // A local customer's tender with two layers and no technical restrictions lets both
            // layers take the same two technologies.
            SalesProject tender = SalesProject.GeneratetNewProject(Game.Customers.First(c => c.Size == MarketPlaceEnum.Local));
            tender.Layers = Layers.Client | Layers.Server;
            tender.TechnicalRestrictions = null;
            Game.Projects.Add(tender);
            tender.Apply(Game.MyFirm);
            ProjectApplication app = tender.GetApplication(Game.MyFirm);
            byte windex = SkillLibrary.SkillNameToID("Windex"), javelin = SkillLibrary.SkillNameToID("Javelin");
            app.Methodology = "Waterfall";
            app.SetTechnology(Layers.Client, windex, javelin);
            app.SetTechnology(Layers.Server, windex, javelin);
            app.EstimationWork.Assign(Hire());
            app.WorkStarted = true;
            // Working the whole estimation amount in one call must take the bid to
            // EstimationReady.
            app.WorkOnEstimation(app.EstimationWork.Amount);
            Assert.Equal(ProjectApplicationStatus.EstimationReady, app.Status);

            app.SelectedEstimation = 2;
            app.Contingency = 20;
            app.ProfitMargin = 50;
            // The 3 is the team size, and each planned task must get three responsibles.
            ProjectForm.MakePlan(app, 3);

            Assert.Equal(ProjectApplicationStatus.EstimationSelected, app.Status);
            float estimated = app.Estimations[2].GetTasks().Sum(t => t.Amount);
            float planned = app.Plan.GetTasks().Sum(t => t.Amount);
            // A contingency of 20 scales the work by 1.2, so an estimate of 100 days plans 120.
            Assert.Equal(estimated * 1.2f, planned, 2);
            Assert.All(app.Plan.GetTasks(), t => Assert.Equal(3, t.Responsibles.Count));

            double cost = planned * (double)Game.Economy.EngineeringDay;
            int licensePercent = SkillLibrary.GetSkill(windex).Cost + SkillLibrary.GetSkill(javelin).Cost; // each product once
            // The fee is cost times the summed percent over 100. For example, a cost of 10000 with
            // a sum of 15 gives 1500.
            Assert.Equal(cost * licensePercent / 100, (double)app.LicenseFee, 1);
            // A margin of 50 makes the price cost times 1.5, plus the license fee.
            Assert.Equal(cost * 1.5 + (double)app.LicenseFee, (double)app.AskingPrice, 1);

            using (Form host = new Form())
            using (ProjectChartControl chart = new ProjectChartControl())
            {
                host.Controls.Add(chart);
                host.Show();
                chart.ShowProjectPlan(app.Plan);
                Chart(chart, "mnuZoomWeeks_Click");
                DataGridView tasks = Hidden.Get<DataGridView>(chart, "gridTasks");
                tasks.ClearSelection();
                tasks.Rows[tasks.Rows.Count - 1].Selected = true;
                Chart(chart, "gridTasks_DoubleClick");   // the chart scrolls to the task's start
                Chart(chart, "mnuZoomDays_Click");   // the zoom is kept for the next chart
                // The private CurrentDate must still be the last task's start after the zoom is
                // switched to days.
                Assert.Equal(app.Plan.GetTasks().Last().StartDate.Date, Hidden.Get<DateTime>(chart, "CurrentDate").Date);
            }
        }

        /// <summary>
        /// Invokes a private chart handler with a null sender and empty arguments, as the handlers
        /// used here run without a sender.
        /// </summary>
        static void Chart(ProjectChartControl chart, string handler)
        {
            typeof(ProjectChartControl).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chart, new object[] { null, EventArgs.Empty });
        }
    }
}
