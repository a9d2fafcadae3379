using System;
using System.Reflection;
using System.Windows.Forms;
using Entrepreneur.UI.Company;
using Entrepreneur.World;
using Xunit;
using static Entrepreneur.Tests.Hidden;

namespace Entrepreneur.Tests
{
    public class ScreenFixesTests
    {
        static void NewFirm()
        {
            Game.Today = new DateTime(2010, 1, 4);
            Game.Economy = EconomyClass.ListEconomies()[0];
            Game.People.Clear();
            MailBox.Clear();
            Game.MyFirm = new PlayerCompany(MarketPlaceEnum.Local);
            Game.MyFirm.Active = true;
            Game.Player = new PlayerClass("Tester", true);
        }

        // Job 9: the office rent is paid per person (staff and player), so its forecast counts them too.
        [Fact]
        public void TheOfficeForecastCountsTheStaff()
        {
            NewFirm();
            for (int i = 0; i < 2; i++)
            {
                Person p = Person.GeneratePerson(true);
                Role role = Role.BestMatchingRole(p);
                Game.MyFirm.HirePerson(p, role, role.MarketPrice());
            }
            using (FinanceForm form = new FinanceForm())
            {
                form.Show();
                DataGridView grid = Get<DataGridView>(form, "gridFinance");
                Currency forecast = (Currency)grid.Rows[(int)GL.Office].Cells["colForecast"].Value;
                Assert.Equal(-(double)Currency.GetPrice("office") * 3 * 11, (double)forecast, 2);
            }
        }

        // Job 8: after an edit the plan's total is the sum of the accounts, without the old total.
        [Fact]
        public void ThePlanTotalFollowsTheEditedAccounts()
        {
            NewFirm();
            using (ProfileForm form = new ProfileForm())
            {
                form.Show();
                DataGridView grid = Get<DataGridView>(form, "gridFinance");
                MethodInfo endEdit = typeof(ProfileForm).GetMethod("gridFinance_CellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance);
                grid.Rows[0].Cells["colPlan"].Value = "1000";
                endEdit.Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(grid.Columns["colPlan"].Index, 0) });
                grid.Rows[1].Cells["colPlan"].Value = "200";
                endEdit.Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(grid.Columns["colPlan"].Index, 1) });
                Assert.Equal(1200.0, (double)(Currency)grid.Rows[grid.Rows.Count - 1].Cells["colPlan"].Value, 2);
            }
        }
    }
}
