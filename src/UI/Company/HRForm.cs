/*
 * Books training for firm employees and lists every booked training. The items of the type combo
 * box are in the same order as TrainingTypes, so a selected index, or Array.IndexOf on
 * TrainingTypes, maps between the shown text and the ActivityCode. Booking writes calendar tasks
 * with two string parameters, the skill ID and the trainer level, and LoadTrainings reads the
 * first one back to show the skill name. The list is rebuilt after each booking.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Company
{
    /// <summary>
    /// Training: books an employee on self-learning, internal training or a training course for a skill.
    /// The calendar task's parameters are the skill ID and the trainer's level (PlayerEmployee.GoOneDay).
    /// </summary>
    public class HRForm : Form
    {
        private Panel pnlBooking;
        private ComboBox cmbEmployee;
        private ComboBox cmbType;
        private ComboBox cmbSkill;
        private ComboBox cmbTrainer;
        private DateTimePicker dtpStart;
        private NumericUpDown numDays;
        private Button btnBook;
        private Label lblMessage;
        private ListView lstTrainings;

        /// <summary>
        /// This order must match the texts added to cmbType in the constructor, because both are
        /// looked up by the same index.
        /// </summary>
        private static readonly ActivityCode[] TrainingTypes = new ActivityCode[] {
            ActivityCode.SelfLearning, ActivityCode.InternalTraining, ActivityCode.TrainingCourse };

        public HRForm()
        {
            InitializeComponent();
            foreach (PlayerEmployee emp in Game.MyFirm.Employees)
            {
                cmbEmployee.Items.Add(emp);
                // Every employee can be picked as a trainer; btnBook_Click rejects picking the
                // trainee as their own trainer.
                cmbTrainer.Items.Add(emp);
            }
            foreach (SkillLibraryEntry skill in SkillLibrary.Skills)
                cmbSkill.Items.Add(skill);
            cmbType.Items.AddRange(new object[] { "Self-learning", "Internal training", "Training course" });
            // Selecting index 0 fires cmbType_SelectedIndexChanged, which is already attached by
            // InitializeComponent, so the trainer box starts out disabled.
            cmbType.SelectedIndex = 0;
            if (cmbEmployee.Items.Count > 0) cmbEmployee.SelectedIndex = 0;
            if (cmbSkill.Items.Count > 0) cmbSkill.SelectedIndex = 0;
            // The default start is the next work day, the earliest date btnBook_Click accepts.
            dtpStart.Value = Game.NextWorkDay;
            LoadTrainings();
        }

        private void InitializeComponent()
        {
            pnlBooking = new Panel();
            pnlBooking.Dock = DockStyle.Top;
            pnlBooking.Height = 64;

            cmbEmployee = new ComboBox();
            cmbEmployee.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEmployee.Location = new Point(6, 8);
            cmbEmployee.Size = new Size(160, 21);

            cmbType = new ComboBox();
            cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbType.Location = new Point(172, 8);
            cmbType.Size = new Size(120, 21);
            cmbType.SelectedIndexChanged += new EventHandler(cmbType_SelectedIndexChanged);

            cmbSkill = new ComboBox();
            cmbSkill.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSkill.Location = new Point(298, 8);
            cmbSkill.Size = new Size(140, 21);

            cmbTrainer = new ComboBox();
            cmbTrainer.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTrainer.Location = new Point(444, 8);
            cmbTrainer.Size = new Size(160, 21);

            Label lblStart = new Label();
            lblStart.Location = new Point(6, 38);
            lblStart.Size = new Size(40, 20);
            lblStart.Text = "Start";

            dtpStart = new DateTimePicker();
            dtpStart.Format = DateTimePickerFormat.Short;
            dtpStart.Location = new Point(48, 35);
            dtpStart.Size = new Size(110, 20);

            Label lblDays = new Label();
            lblDays.Location = new Point(172, 38);
            lblDays.Size = new Size(35, 20);
            lblDays.Text = "Days";

            numDays = new NumericUpDown();
            numDays.Location = new Point(210, 35);
            numDays.Size = new Size(50, 20);
            numDays.Minimum = 1;
            numDays.Maximum = 20;
            numDays.Value = 5;

            btnBook = new Button();
            btnBook.Location = new Point(298, 34);
            btnBook.Size = new Size(100, 23);
            btnBook.Text = "Book";
            btnBook.Click += new EventHandler(btnBook_Click);

            lblMessage = new Label();
            lblMessage.Location = new Point(404, 38);
            lblMessage.Size = new Size(200, 20);

            pnlBooking.Controls.AddRange(new Control[] { cmbEmployee, cmbType, cmbSkill, cmbTrainer, lblStart, dtpStart, lblDays, numDays, btnBook, lblMessage });

            lstTrainings = new ListView();
            lstTrainings.Dock = DockStyle.Fill;
            lstTrainings.View = View.Details;
            lstTrainings.FullRowSelect = true;
            lstTrainings.Columns.Add("Employee", 160);
            lstTrainings.Columns.Add("Day", 90);
            lstTrainings.Columns.Add("Training", 120);
            lstTrainings.Columns.Add("Skill", 140);
            lstTrainings.Columns.Add("Level", 60);

            this.Controls.Add(lstTrainings);
            this.Controls.Add(pnlBooking);
            this.ClientSize = new Size(800, 500);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Training";
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The trainer matters only for internal training; for the other types the selection is
            // ignored when booking.
            cmbTrainer.Enabled = TrainingTypes[cmbType.SelectedIndex] == ActivityCode.InternalTraining;
        }

        private void btnBook_Click(object sender, EventArgs e)
        {
            PlayerEmployee emp = (PlayerEmployee)cmbEmployee.SelectedItem;
            SkillLibraryEntry skill = (SkillLibraryEntry)cmbSkill.SelectedItem;
            ActivityCode code = TrainingTypes[cmbType.SelectedIndex];
            if (emp == null || skill == null) return;
            // Only the date part is compared, so a start on Game.NextWorkDay itself passes. An
            // earlier day sets the message and stops the booking, while a valid day clears any old
            // message.
            lblMessage.Text = dtpStart.Value.Date < Game.NextWorkDay ? "That day is over." : string.Empty;
            if (lblMessage.Text != string.Empty) return;

            // The level stays 0 for self-learning and courses, so their tasks carry "0" as the
            // second parameter.
            float trainerLevel = 0;
            if (code == ActivityCode.InternalTraining)
            {
                PlayerEmployee trainer = (PlayerEmployee)cmbTrainer.SelectedItem;
                if (trainer == null || trainer == emp) return;
                trainerLevel = trainer.Skills.GetSkillLevel(skill.ID);
                // The trainer gets the same task, days and parameters as the trainee, so both
                // calendars show the same training days. The numDays maximum of 20 fits in the
                // byte cast.
                trainer.Calendar.SetAllDays(dtpStart.Value.Date, (byte)numDays.Value, code, skill.ID.ToString(), trainerLevel.ToString());
            }
            emp.Calendar.SetAllDays(dtpStart.Value.Date, (byte)numDays.Value, code, skill.ID.ToString(), trainerLevel.ToString());
            LoadTrainings();
        }

        private void LoadTrainings()
        {
            lstTrainings.Items.Clear();
            foreach (PlayerEmployee emp in Game.MyFirm.Employees)
            {
                List<CalendarTask> tasks = new List<CalendarTask>();
                foreach (ActivityCode code in TrainingTypes)
                    tasks.AddRange(emp.Calendar.FindTasks(code));
                // The tasks from the three searches are merged and sorted by start time, so each
                // employee's rows come in date order, while the employees stay in firm order.
                tasks.Sort(delegate(CalendarTask a, CalendarTask b) { return a.StartTime.CompareTo(b.StartTime); });

                foreach (CalendarTask task in tasks)
                {
                    ListViewItem item = new ListViewItem(emp.Name);
                    item.SubItems.Add(task.StartTime.ToShortDateString());
                    // Array.IndexOf turns the task's activity back into the index of its text in
                    // cmbType.
                    item.SubItems.Add(cmbType.Items[Array.IndexOf(TrainingTypes, task.Activity)].ToString());
                    byte skillID = Convert.ToByte(task.Parameters[0]);
                    item.SubItems.Add(SkillLibrary.GetSkill(skillID).Name);
                    // The Level column shows the employee's current level in the skill with two
                    // decimals, not the trainer level stored in the task.
                    item.SubItems.Add(emp.Skills.GetSkillLevel(skillID).ToString("0.00"));
                    lstTrainings.Items.Add(item);
                }
            }
        }
    }
}
