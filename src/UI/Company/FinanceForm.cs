/*
 * Builds a year-end finance view for the player's firm from its accounting journal, where each
 * entry is a pipe-separated string of date, account, reason and amount. On load, LoadFinance fills
 * the upper grid with one row per GL account: actual spending summed from the journal, a forecast
 * for the remaining months, the business plan and last year's figure, plus a bold Total row. The
 * lower grid then lists every journal entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;
using Entrepreneur.UI;
namespace Entrepreneur.UI.Company
{
    public partial class FinanceForm : Form
    {
        public FinanceForm()
        {
            InitializeComponent();
        }
        private void AccountingForm_Load(object sender, EventArgs e)
        {
            gridJournal.Rows.Clear();
            LoadFinance();
            // Fields 0–3 map straight onto the Date, Account, Reason and Amount columns; only the
            // amount is parsed so that it is shown as Currency text.
            foreach (string s in Game.MyFirm.AccountingJournal)
            {
                string[] str = s.Split('|');
                Currency amt = new Currency(Convert.ToDouble(str[3]));
                gridJournal.Rows.Add(new object[] { str[0], str[1], str[2], amt.ToString() });
            }
            // The Date column holds the raw strings, so this descending sort compares text.
            gridJournal.Sort(gridJournal.Columns[0],ListSortDirection.Descending);
        }

        private void LoadFinance()
        {
            gridFinance.Rows.Clear();
            // Months left in the year after the current one: in month 9 this is 3.
            int m = (12 - Game.Today.Month);
            foreach (GL acct in Enum.GetValues(typeof(GL)))
            {
                Currency cur = GetCurrentSpending(acct);
                Currency f = GetForecast(acct, m);
                Currency ly = 0;
                // Last year's figures are indexed by account only when the dictionary holds any
                // entries.
                if (Game.MyFirm.LastYear.Count > 0)
                {
                    ly = Game.MyFirm.LastYear[acct];
                }
                Currency plan = 0;
                if (Game.MyFirm.BusinessPlan.ContainsKey(acct)){
                    plan = Game.MyFirm.BusinessPlan[acct];
                }
                DataGridViewRow r = gridFinance.Rows[gridFinance.Rows.Add()];
                r.Cells[0].Value = acct.ToString();
                r.Cells["colPlan"].Value = plan;
                r.Cells["colActual"].Value = cur;
                r.Cells["colForecast"].Value = f;
                r.Cells["colAF"].Value = cur + f;
                // A ratio is shown only against a non-zero plan; for example, A+F of 1100 against
                // a plan of 1000 gives 1100/1000 - 1 = 0.1, which "0.0%" renders as 10.0%.
                if (plan != 0)
                {
                    double vp = (double)((cur+f) / plan - 1.0);
                    r.Cells["colVsPlan"].Value = vp.ToString("0.0%");
                }
                r.Cells["colLastYear"].Value = ly;
                if (ly != 0)
                {
                     double vp = (double)((cur + f) / ly - 1.0);
                     r.Cells["colChange"].Value = vp.ToString("0.0%");
                    
                }
               
            }
            {
                // The total row is appended after all account rows and sums the columns through
                // SumOfCells.
                DataGridViewRow total = gridFinance.Rows[gridFinance.Rows.Add()];
                total.DefaultCellStyle.Font = new Font(gridFinance.Font,FontStyle.Bold);
                total.Cells[0].Value = "Total";
                total.Cells["colPlan"].Value = SumOfCells(colPlan.Index);
                total.Cells["colActual"].Value = SumOfCells(colActual.Index);
                total.Cells["colForecast"].Value = SumOfCells(colForecast.Index);
                total.Cells["colAF"].Value = SumOfCells(colAF.Index);
                if (Game.MyFirm.BusinessPlan.Count > 0)
                {
                    double vp = (double)(SumOfCells(colAF.Index) / SumOfCells(colPlan.Index) - 1.0);
                    total.Cells["colVsPlan"].Value = vp.ToString("0.0%");
                }
                total.Cells["colLastYear"].Value = SumOfCells(colLastYear.Index);
                if (Game.MyFirm.LastYear.Count > 0)
                {
                    double vp = (double)(SumOfCells(colAF.Index) / SumOfCells(colLastYear.Index) - 1.0);
                    total.Cells["colChange"].Value = vp.ToString("0.0%");

                }
            
            }
          

        }

        /// <summary>
        /// Adds up one column across every grid row, skipping rows whose cell is still null; any
        /// filled cell must hold a Currency, since it is cast directly.
        /// </summary>
        private Currency SumOfCells(int col)
        {
            Currency sum = 0;
            foreach (DataGridViewRow r in gridFinance.Rows)
            {
                if (r.Cells[col].Value != null)
                {
                    Currency v = (Currency)r.Cells[col].Value;
                    sum += v;
                }
            }
            return sum;
        }
        private Currency GetCurrentSpending(GL acct)
        {
            Currency cur = 0;
            foreach (string s in Game.MyFirm.AccountingJournal)
            {
                string[] str = s.Split('|');
                // An entry counts when its account field equals the enum name, and its amount
                // field is added as a double.
                if (str[1] == acct.ToString()){
                    cur += Convert.ToDouble(str[3]);
                }
            }
            return cur;
        }
        private Currency GetForecast(GL acct, double months)
        {
            // Bank and Other accounts, and a year with no months left, get no forecast.
            if (months == 0 || acct == GL.Bank || acct == GL.Other)
            {
                return 0;
            }
            else if (acct == GL.Office)
            {
                return new Currency(-Currency.GetPrice("office")*(Game.MyFirm.Employees.Count + 1)*months); // rent is per person, as SoftwareHouse.cs pays it
            }
            else if (acct == GL.Salary)
            {
                // Each employee's annual salary is turned into a monthly cost; two employees on
                // 60000 give 10000 a month, so 3 months forecast -30000.
                Currency cur = 0;
                foreach (Employee e in Game.MyFirm.Employees)
                {
                    cur += e.Salary/12.0;
                }
                return new Currency(-cur * months);
            }
            else if (acct == GL.SoftwareDelivery)
            {
                // Every project whose plan ends in the current year adds its full price once,
                // whatever the number of months left.
                Currency cur = 0;
                foreach (SoftwareProject p in Game.MyFirm.SoftwareProjects)
                {
                    if (p.Plan.EndDate().Year == Game.Today.Year)
                    {
                        cur += p.Price;
                    }
                }
                return cur;
            }
            else
            {
                return 0;
            }
        }
    }
}
