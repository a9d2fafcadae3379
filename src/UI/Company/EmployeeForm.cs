/*
 * Read-only modal dialog for one PlayerEmployee. It shows a bold name heading, a scrolling text
 * box with a plain-text summary built by GetDetails, and a CharacteristicControl filled from the
 * employee's Character. The constructor is private, so the form is opened only through the static
 * Show, which creates it, shows it and disposes of it in one call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Company
{
    /// <summary>
    /// One employee's details: position, salary, skills, character, motivation and history.
    /// </summary>
    public class EmployeeForm : Form
    {
        private Label lblName;
        private TextBox txtDetails;
        private CharacteristicControl ctrCharacter;
        private Button btnClose;

        /// <summary>
        /// Name, details and character are read once here, so the form does not refresh if the
        /// employee changes while it is open.
        /// </summary>
        private EmployeeForm(PlayerEmployee employee)
        {
            lblName = new Label();
            lblName.Location = new Point(12, 9);
            lblName.Size = new Size(400, 24);
            // The heading keeps the form's font family at 12 point bold.
            lblName.Font = new Font(this.Font.FontFamily, 12, FontStyle.Bold);
            lblName.Text = employee.Name;

            txtDetails = new TextBox();
            txtDetails.Location = new Point(12, 36);
            txtDetails.Size = new Size(300, 300);
            txtDetails.Multiline = true;
            txtDetails.ReadOnly = true;
            // With TabStop false, tabbing skips the read-only text box.
            txtDetails.TabStop = false;
            txtDetails.ScrollBars = ScrollBars.Vertical;
            txtDetails.Text = GetDetails(employee);

            ctrCharacter = new CharacteristicControl();
            ctrCharacter.Location = new Point(318, 36);
            ctrCharacter.LoadCharacteristic(employee.Character);

            btnClose = new Button();
            btnClose.Location = new Point(516, 313);
            btnClose.Size = new Size(75, 23);
            btnClose.Text = "Close";
            // Close is also the form's CancelButton, so Escape closes the dialog as well.
            btnClose.DialogResult = DialogResult.Cancel;

            this.Controls.Add(lblName);
            this.Controls.Add(txtDetails);
            this.Controls.Add(ctrCharacter);
            this.Controls.Add(btnClose);
            this.CancelButton = btnClose;
            this.ClientSize = new Size(603, 348);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = employee.Name;
        }

        /// <summary>
        /// Builds the summary as lines joined by Environment.NewLine: the fixed fields first, then
        /// a skills section, then an employment history section.
        /// </summary>
        private static string GetDetails(PlayerEmployee emp)
        {
            string nl = Environment.NewLine;
            string txt = "Position: " + emp.Position.ToString() + nl
                + "Salary: " + emp.Salary.ToString() + " (" + emp.HourlyRate.ToString() + "/hour)" + nl
                + "Joined: " + emp.JoinedOn.ToShortDateString() + nl
                + "Age: " + ((int)emp.Age).ToString() + nl
                + "Assignment: " + emp.GetEmployeeAssignmentText() + nl
                + "Motivation: " + emp.GetMotivationText() + nl
                + "Character: " + emp.Character.ToString() + nl
                + nl + "Skills:" + nl;

            foreach (SkillEntry se in emp.Skills)
            {
                // Entries whose ID or Level is not above zero are skipped. Levels show with one
                // decimal, so 1.26 appears as "1.3".
                if (se.ID > 0 && se.Level > 0)
                    txt += "  " + SkillLibrary.GetSkill(se.ID).Name + " " + se.Level.ToString("0.0") + nl;
            }

            txt += nl + "History:" + nl;
            foreach (EmploymentHistoryEntry h in emp.History)
            {
                // An End equal to DateTime.MaxValue is left blank, so that entry shows only its
                // start date followed by a dash.
                txt += "  " + h.Firm + " " + h.Start.ToShortDateString() + " - "
                    + (h.End == DateTime.MaxValue ? "" : h.End.ToShortDateString()) + nl;
            }
            return txt;
        }

        /// <summary>
        /// Shows the details of one employee.
        /// </summary>
        public static void Show(PlayerEmployee employee)
        {
            // The using block disposes of the form once ShowDialog returns.
            using (EmployeeForm form = new EmployeeForm(employee))
            {
                form.ShowDialog();
            }
        }
    }
}
