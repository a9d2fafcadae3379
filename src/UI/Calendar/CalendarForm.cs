using System;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Calendar
{
    /// <summary>
    /// The player's calendar by day, week and month: book, move and remove his tasks.
    /// </summary>
    public class CalendarForm : System.Windows.Forms.Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton btnPrevious;
        private ToolStripButton btnToday;
        private ToolStripButton btnNext;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnDay;
        private ToolStripButton btnWeek;
        private ToolStripButton btnMonth;
        private ToolStripLabel lblPeriod;
        private Panel pnlBooking;
        private Label lblActivity;
        private ComboBox cmbActivity;
        private Label lblParameter;
        private ComboBox cmbParameter;
        private Label lblLength;
        private Button btnBook;
        private Label lblTask;
        private Button btnMove;
        private Button btnRemove;
        private CalendarDayControl ctrCalendar;

        /// <summary>
        /// Evaluated once when the form is built, so the calendar opens on the game day current at
        /// that moment.
        /// </summary>
        private DateTime CurrentDate = Game.Today;
        private string View = "Week";
        private CalendarTask MovingTask;

        private World.Calendar MyCalendar
        {
            get { return Game.Player.Calendar; }
        }

        public CalendarForm()
        {
            InitializeComponent();
            foreach (ActivityCode code in Enum.GetValues(typeof(ActivityCode)))
            {
                if (!CalendarTask.IsPlayerCalendarActivity(code))
                    continue;
                // Shareholder meetings are offered only when the player has shareholders.
                if (code == ActivityCode.ShareholderMeeting && Game.Player.Shareholders == null)
                    continue;
                cmbActivity.Items.Add(new ActivityItem(code));
            }
            // Setting the index raises SelectedIndexChanged, already wired in InitializeComponent,
            // which fills the parameter list and the length label.
            if (cmbActivity.Items.Count > 0)
                cmbActivity.SelectedIndex = 0;
            ShowCalendar();
        }

        private class ActivityItem
        {
            public ActivityCode Code;

            public ActivityItem(ActivityCode code)
            {
                Code = code;
            }

            public override string ToString()
            {
                // Titles are format templates, so the ": {0}" parameter placeholder is dropped for
                // the list.
                return CalendarTask.GetTitle(Code).Replace(": {0}", string.Empty);
            }
        }

        private void ShowCalendar()
        {
            if (View == "Day")
            {
                ctrCalendar.ShowDay(MyCalendar, CurrentDate);
                lblPeriod.Text = CurrentDate.ToLongDateString();
            }
            else if (View == "Week")
            {
                // DayOfWeek counts Sunday as 0, so (d + 6) % 7 gives the days since Monday. Sunday
                // goes back 6 days and Wednesday back 2.
                DateTime monday = CurrentDate.AddDays(-(((int)CurrentDate.DayOfWeek + 6) % 7));
                ctrCalendar.ShowWeek(MyCalendar, monday, 7);
                lblPeriod.Text = monday.ToShortDateString() + " - " + monday.AddDays(6).ToShortDateString();
            }
            else
            {
                ctrCalendar.ShowMonth(MyCalendar, CurrentDate);
                lblPeriod.Text = CurrentDate.ToString("MMMM yyyy");
            }
            btnDay.Checked = View == "Day";
            btnWeek.Checked = View == "Week";
            btnMonth.Checked = View == "Month";
            ctrCalendar.ClearSelection();
            ShowSelection(null);
        }

        private void ShowSelection(CalendarTask task)
        {
            // Booking needs an hour slot and no selected task. While a task is being moved, Book
            // and Remove stay off and Move confirms the move.
            btnBook.Enabled = View != "Month" && task == null && MovingTask == null;
            btnRemove.Enabled = task != null && !task.IsReadonly && MovingTask == null;
            btnMove.Enabled = MovingTask != null || (task != null && !task.IsReadonly);
            if (MovingTask != null)
                lblTask.Text = "Choose the new time of " + MovingTask.Title + " and press Move here.";
            else if (task != null)
                lblTask.Text = string.Format("{0}\r\n{1} {2}-{3}\r\n{4}{5}", task.Title, task.StartTime.ToShortDateString(),
                    task.StartTime.ToShortTimeString(), task.EndTime.ToShortTimeString(), CalendarTask.GetDescription(task.Activity),
                    task.IsReadonly ? "\r\n(read-only)" : string.Empty);
            else
                lblTask.Text = string.Empty;
        }

        /// <summary>
        /// The selected slot when the task fits into the day and is not in the past; otherwise DateTime.MinValue.
        /// </summary>
        private DateTime GetSlot(byte length)
        {
            DateTime time = ctrCalendar.GetSelectedDateTime();
            if (time == DateTime.MinValue || View == "Month")
            {
                lblTask.Text = "Choose a free hour in the day or week view.";
                return DateTime.MinValue;
            }
            // Only dates are compared, so earlier hours of today are still accepted.
            if (DateTimeHelper.CompareDate(time, Game.Today) < 0)
            {
                lblTask.Text = "That day is over.";
                return DateTime.MinValue;
            }
            // The task must end by the end of the working day. Starting at Config.START_HOUR +
            // Config.WORK_HOUR_PER_DAY - 2 allows at most two hours.
            if (time.Hour + length > Config.START_HOUR + Config.WORK_HOUR_PER_DAY)
            {
                lblTask.Text = "The task does not fit into the day.";
                return DateTime.MinValue;
            }
            return time;
        }

        #region Event Handlers
        private void cmbActivity_SelectedIndexChanged(object sender, EventArgs e)
        {
            ActivityCode code = ((ActivityItem)cmbActivity.SelectedItem).Code;
            string parameter = CalendarTask.GetParameter(code);
            cmbParameter.Items.Clear();
            if (parameter == "project")
            {
                foreach (SoftwareProject project in Game.MyFirm.SoftwareProjects)
                    cmbParameter.Items.Add(project.Name);
            }
            else if (parameter == "candidate")
            {
                foreach (JobAd ad in Game.MyFirm.JobAds)
                {
                    foreach (Person candidate in ad.Candidates)
                    {
                        // Candidates already interviewed are left out, and a name listed under
                        // several ads appears only once.
                        if (!ad.Interviewed.Contains(candidate) && !cmbParameter.Items.Contains(candidate.Name))
                            cmbParameter.Items.Add(candidate.Name);
                    }
                }
            }
            lblParameter.Text = parameter == string.Empty ? string.Empty : "For " + parameter + ":";
            cmbParameter.Enabled = parameter != string.Empty;
            if (cmbParameter.Items.Count > 0)
                cmbParameter.SelectedIndex = 0;
            lblLength.Text = string.Format("Length: {0} hours", CalendarTask.GetLength(code));
        }

        private void btnBook_Click(object sender, EventArgs e)
        {
            if (cmbActivity.SelectedItem == null)
                return;
            ActivityCode code = ((ActivityItem)cmbActivity.SelectedItem).Code;
            byte length = CalendarTask.GetLength(code);
            DateTime time = GetSlot(length);
            if (time == DateTime.MinValue)
                return;
            string[] parameters = new string[] { };
            if (CalendarTask.GetParameter(code) != string.Empty)
            {
                if (cmbParameter.SelectedItem == null)
                {
                    lblTask.Text = "Choose the " + CalendarTask.GetParameter(code) + " first.";
                    return;
                }
                parameters = new string[] { (string)cmbParameter.SelectedItem };
            }
            try
            {
                MyCalendar.CreateTask(time, code, length, parameters);
            }
            catch (ArgumentException ex)
            {
                // An ArgumentException from CreateTask is shown to the player and nothing is
                // booked.
                lblTask.Text = ex.Message;
                return;
            }
            // Jumps to the booked day so the new task is in view.
            CurrentDate = time.Date;
            ShowCalendar();
        }

        private void btnMove_Click(object sender, EventArgs e)
        {
            // Moving takes two clicks: the first picks the selected task, and the second places it
            // at the slot selected then.
            if (MovingTask == null)
            {
                MovingTask = ctrCalendar.GetSelectedTask();
                btnMove.Text = "Move here";
                ShowSelection(null);
                return;
            }
            DateTime time = GetSlot(MovingTask.Length);
            if (time == DateTime.MinValue)
                return;
            if (!MyCalendar.IsAvailable(time, MovingTask.Length, MovingTask))
            {
                lblTask.Text = "The task is overlapping";
                return;
            }
            MovingTask.ChangeStartTime(MyCalendar, time);
            MovingTask = null;
            btnMove.Text = "Move";
            ShowCalendar();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            CalendarTask task = ctrCalendar.GetSelectedTask();
            if (task == null || task.IsReadonly)
                return;
            MyCalendar.RemoveTask(task);
            ShowCalendar();
        }

        private void ctrCalendar_CalendarEntrySelected(DateTime time, CalendarTask task)
        {
            ShowSelection(task);
        }

        private void ctrCalendar_CalendarEntryDoubleClick(DateTime time, CalendarTask task)
        {
            // A double-click only drills down, from month view to the day clicked.
            if (View == "Month" && time != DateTime.MinValue)
            {
                CurrentDate = time;
                View = "Day";
                ShowCalendar();
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            // The button caption is used as the view name, so the captions must stay "Day", "Week"
            // and "Month".
            View = ((ToolStripButton)sender).Text;
            ShowCalendar();
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            MoveDate(-1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            MoveDate(1);
        }

        private void btnToday_Click(object sender, EventArgs e)
        {
            CurrentDate = Game.Today;
            ShowCalendar();
        }

        private void MoveDate(int direction)
        {
            if (View == "Day")
                CurrentDate = CurrentDate.AddDays(direction);
            else if (View == "Week")
                CurrentDate = CurrentDate.AddDays(7 * direction);
            else
                CurrentDate = CurrentDate.AddMonths(direction);
            ShowCalendar();
        }
        #endregion

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnPrevious = new System.Windows.Forms.ToolStripButton();
            this.btnToday = new System.Windows.Forms.ToolStripButton();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDay = new System.Windows.Forms.ToolStripButton();
            this.btnWeek = new System.Windows.Forms.ToolStripButton();
            this.btnMonth = new System.Windows.Forms.ToolStripButton();
            this.lblPeriod = new System.Windows.Forms.ToolStripLabel();
            this.pnlBooking = new System.Windows.Forms.Panel();
            this.lblActivity = new System.Windows.Forms.Label();
            this.cmbActivity = new System.Windows.Forms.ComboBox();
            this.lblParameter = new System.Windows.Forms.Label();
            this.cmbParameter = new System.Windows.Forms.ComboBox();
            this.lblLength = new System.Windows.Forms.Label();
            this.btnBook = new System.Windows.Forms.Button();
            this.lblTask = new System.Windows.Forms.Label();
            this.btnMove = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.ctrCalendar = new Entrepreneur.UI.Calendar.CalendarDayControl();
            this.toolStrip1.SuspendLayout();
            this.pnlBooking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrCalendar)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrevious,
            this.btnToday,
            this.btnNext,
            this.toolStripSeparator1,
            this.btnDay,
            this.btnWeek,
            this.btnMonth,
            this.lblPeriod});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Text = "toolStrip1";
            this.btnPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Text = "<";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            this.btnToday.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnToday.Name = "btnToday";
            this.btnToday.Text = "Today";
            this.btnToday.Click += new System.EventHandler(this.btnToday_Click);
            this.btnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnNext.Name = "btnNext";
            this.btnNext.Text = ">";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.btnDay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDay.Name = "btnDay";
            this.btnDay.Text = "Day";
            this.btnDay.Click += new System.EventHandler(this.btnView_Click);
            this.btnWeek.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnWeek.Name = "btnWeek";
            this.btnWeek.Text = "Week";
            this.btnWeek.Click += new System.EventHandler(this.btnView_Click);
            this.btnMonth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnMonth.Name = "btnMonth";
            this.btnMonth.Text = "Month";
            this.btnMonth.Click += new System.EventHandler(this.btnView_Click);
            this.lblPeriod.Name = "lblPeriod";
            // 
            // pnlBooking
            // 
            this.pnlBooking.Controls.Add(this.lblActivity);
            this.pnlBooking.Controls.Add(this.cmbActivity);
            this.pnlBooking.Controls.Add(this.lblParameter);
            this.pnlBooking.Controls.Add(this.cmbParameter);
            this.pnlBooking.Controls.Add(this.lblLength);
            this.pnlBooking.Controls.Add(this.btnBook);
            this.pnlBooking.Controls.Add(this.lblTask);
            this.pnlBooking.Controls.Add(this.btnMove);
            this.pnlBooking.Controls.Add(this.btnRemove);
            this.pnlBooking.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBooking.Name = "pnlBooking";
            this.pnlBooking.Size = new System.Drawing.Size(200, 450);
            this.lblActivity.Location = new System.Drawing.Point(8, 8);
            this.lblActivity.Name = "lblActivity";
            this.lblActivity.Size = new System.Drawing.Size(184, 16);
            this.lblActivity.Text = "Activity:";
            this.cmbActivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActivity.Location = new System.Drawing.Point(8, 26);
            this.cmbActivity.Name = "cmbActivity";
            this.cmbActivity.Size = new System.Drawing.Size(184, 21);
            this.cmbActivity.SelectedIndexChanged += new System.EventHandler(this.cmbActivity_SelectedIndexChanged);
            this.lblParameter.Location = new System.Drawing.Point(8, 54);
            this.lblParameter.Name = "lblParameter";
            this.lblParameter.Size = new System.Drawing.Size(184, 16);
            this.cmbParameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParameter.Location = new System.Drawing.Point(8, 72);
            this.cmbParameter.Name = "cmbParameter";
            this.cmbParameter.Size = new System.Drawing.Size(184, 21);
            this.lblLength.Location = new System.Drawing.Point(8, 100);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(184, 16);
            this.btnBook.Location = new System.Drawing.Point(8, 122);
            this.btnBook.Name = "btnBook";
            this.btnBook.Size = new System.Drawing.Size(90, 25);
            this.btnBook.Text = "Book";
            this.btnBook.Click += new System.EventHandler(this.btnBook_Click);
            this.lblTask.Location = new System.Drawing.Point(8, 160);
            this.lblTask.Name = "lblTask";
            this.lblTask.Size = new System.Drawing.Size(184, 110);
            this.btnMove.Location = new System.Drawing.Point(8, 275);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new System.Drawing.Size(90, 25);
            this.btnMove.Text = "Move";
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            this.btnRemove.Location = new System.Drawing.Point(102, 275);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(90, 25);
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // ctrCalendar
            // 
            this.ctrCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrCalendar.Name = "ctrCalendar";
            this.ctrCalendar.CalendarEntrySelected += new Entrepreneur.UI.Calendar.CalendarEntrySelectedEvent(this.ctrCalendar_CalendarEntrySelected);
            this.ctrCalendar.CalendarEntryDoubleClick += new Entrepreneur.UI.Calendar.CalendarEntrySelectedEvent(this.ctrCalendar_CalendarEntryDoubleClick);
            // 
            // CalendarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(734, 513);
            this.Controls.Add(this.ctrCalendar);
            this.Controls.Add(this.pnlBooking);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CalendarForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Calendar";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlBooking.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrCalendar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
