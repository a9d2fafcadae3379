/*
 * Shows the shareholders' mood as a face and a number, together with their goal and mission texts,
 * and books a shareholder meeting in the player's calendar. It follows the same flow as the PR
 * screen: the constructor builds the controls, points the picker at the next work day and loads
 * the data. After a booking, LoadShareholders runs again so the meeting dates are current.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Company
{
    /// <summary>
    /// The shareholders' mood and what they want; a shareholder meeting to book in the player's calendar.
    /// </summary>
    public class ShareholdersForm : Form
    {
        private PictureBox imgMood;
        private Label lblMood;
        private Label lblGoal;
        private Label lblMeetings;
        private DateTimePicker dtpDate;
        private Button btnBook;

        public ShareholdersForm()
        {
            InitializeComponent();
            dtpDate.Value = Game.NextWorkDay;
            LoadShareholders();
        }

        private void InitializeComponent()
        {
            imgMood = new PictureBox();
            imgMood.Location = new Point(12, 12);
            imgMood.Size = new Size(16, 16);

            lblMood = new Label();
            lblMood.Location = new Point(34, 12);
            lblMood.Size = new Size(400, 20);

            lblGoal = new Label();
            lblGoal.Location = new Point(12, 40);
            lblGoal.Size = new Size(500, 30);

            Label lblDate = new Label();
            lblDate.Location = new Point(12, 81);
            lblDate.Size = new Size(80, 20);
            lblDate.Text = "Meeting on";

            dtpDate = new DateTimePicker();
            dtpDate.Format = DateTimePickerFormat.Short;
            dtpDate.Location = new Point(95, 78);
            dtpDate.Size = new Size(110, 20);

            btnBook = new Button();
            btnBook.Location = new Point(215, 77);
            btnBook.Size = new Size(160, 23);
            btnBook.Text = "Book shareholder meeting";
            btnBook.Click += new EventHandler(btnBook_Click);

            lblMeetings = new Label();
            lblMeetings.Location = new Point(12, 110);
            lblMeetings.Size = new Size(500, 40);

            this.Controls.AddRange(new Control[] { imgMood, lblMood, lblGoal, lblDate, dtpDate, btnBook, lblMeetings });
            this.ClientSize = new Size(800, 500);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Shareholders";
        }

        private void LoadShareholders()
        {
            ShareholdersClass owners = Game.Player.Shareholders;
            // A null Shareholders object means the player owns the firm. Only the mood label gets
            // text, the goal and meeting labels stay empty, and booking is switched off.
            if (owners == null)
            {
                lblMood.Text = "You own the company.";
                btnBook.Enabled = false;
                return;
            }

            // The face is chosen by the mood cast to int, which truncates. A mood of 6.8, for
            // example, picks face 6, while the label still shows 6.8.
            imgMood.Image = ImageHelper.GetFace((int)owners.Mood);
            lblMood.Text = string.Format("Mood of the shareholders: {0:0.0}", owners.Mood);
            lblGoal.Text = "They want: " + owners.GetGoalText() + Environment.NewLine + owners.GetMissionText();

            string txt = "";
            CalendarTask last = Game.Player.Calendar.FindLastTask(ActivityCode.ShareholderMeeting, null);
            if (last != null)
                txt += "Last meeting: " + last.StartTime.ToShortDateString() + Environment.NewLine;
            CalendarTask next = Game.Player.Calendar.FindTask(ActivityCode.ShareholderMeeting);
            if (next != null)
                txt += "Next meeting: " + next.StartTime.ToShortDateString();
            lblMeetings.Text = txt;
        }

        private void btnBook_Click(object sender, EventArgs e)
        {
            // Days before Game.NextWorkDay are rejected in the meetings label. Otherwise the
            // meeting goes into the first slot that RecommendAvailableTime offers from the start
            // hour of the chosen day.
            if (dtpDate.Value.Date < Game.NextWorkDay) { lblMeetings.Text = "That day is over."; return; }
            byte length = CalendarTask.GetLength(ActivityCode.ShareholderMeeting);
            DateTime time = Game.Player.Calendar.RecommendAvailableTime(dtpDate.Value.Date.AddHours(Config.START_HOUR), length);
            Game.Player.Calendar.CreateTask(time, ActivityCode.ShareholderMeeting, length);
            LoadShareholders();
        }
    }
}
