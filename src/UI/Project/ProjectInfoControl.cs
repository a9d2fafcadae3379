/*
 * Shows a software project's main data as several lines of text in one label that fills the
 * control. ShowProjectInfo builds the text from the project, its plan and customer, and the size
 * of the player's firm's team on it, then replaces the label's whole text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Project
{
    /// <summary>
    /// Main data of a software project: customer, status, dates and money
    /// </summary>
    public class ProjectInfoControl : UserControl
    {
        private Label lblInfo;

        public ProjectInfoControl()
        {
            lblInfo = new Label();
            lblInfo.Dock = DockStyle.Fill;
            lblInfo.Padding = new Padding(4);
            this.Controls.Add(lblInfo);
        }

        /// <summary>
        /// Shows the project's main data
        /// </summary>
        public void ShowProjectInfo(SoftwareProject p)
        {
            // The team size stays 0 when the firm has no team for this project, so an unstaffed
            // project shows "Team: 0".
            int teamSize = 0;
            Team t = Game.MyFirm.Teams.GetProjectTeam(p);
            if (t != null) teamSize = t.Members.Count;

            string text = string.Format("{0} ({1})\r\n", p.Name, p.StatusFull);
            text += string.Format("Customer: {0}, {1}\r\n", p.Customer.Name, p.Customer.Industry);
            text += string.Format("Methodology: {0}    Difficulty: {1}\r\n", p.Methodology, p.ChallangeRateText);
            text += string.Format("Modules: {0}\r\n", p.ModuleNames);
            text += string.Format("Start: {0}    Planned end: {1}\r\n", p.Plan.StartDate.ToShortDateString(), p.Deadline.ToShortDateString());
            // The forecast end comes from the plan's computed end date, which can differ from the
            // planned end shown above.
            text += string.Format("Forecast end: {0}", p.Plan.EndDate().ToShortDateString());
            if (p.HasDeadline) text += string.Format("    Customer deadline: {0}", p.CustomerDeadline.ToShortDateString());
            text += "\r\n";
            text += string.Format("Price: {0}    Spent: {1}\r\n", p.Price, p.MoneySpent);
            text += string.Format("Team: {0} (optimum {1})\r\n", teamSize, p.OptimumTeamSize);
            // Both notes go on the last line with no newline after it, so when neither is required
            // that line stays empty.
            if (p.DocumentationRequired) text += "Documentation required. ";
            if (p.TrainingRequired) text += "Training required.";
            lblInfo.Text = text;
        }
    }
}
