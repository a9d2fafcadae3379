/*
 * A borderless screen that shows the player's firm's PR next to last year's value, the price of a
 * media event, and the dates of the last and next PR events in the player's calendar. It also
 * books a new PR event. The constructor builds the controls, sets the date picker to the next work
 * day and then fills the labels through LoadPR. The book button adds a calendar task and calls
 * LoadPR again, so the new event appears straight away.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Company
{
    /// <summary>
    /// Public relations: the firm's PR and a PR event to book in the player's calendar.
    /// </summary>
    public class PublicRelationsForm : Form
    {
        private Label lblPR;
        private Label lblPrice;
        private Label lblEvents;
        private DateTimePicker dtpDate;
        private Button btnBook;

        public PublicRelationsForm()
        {
            InitializeComponent();
            dtpDate.Value = Game.NextWorkDay;
            LoadPR();
        }

        private void InitializeComponent()
        {
            lblPR = new Label();
            lblPR.Location = new Point(12, 12);
            lblPR.Size = new Size(500, 20);

            lblPrice = new Label();
            lblPrice.Location = new Point(12, 40);
            lblPrice.Size = new Size(500, 20);

            Label lblDate = new Label();
            lblDate.Location = new Point(12, 71);
            lblDate.Size = new Size(80, 20);
            lblDate.Text = "PR event on";

            dtpDate = new DateTimePicker();
            dtpDate.Format = DateTimePickerFormat.Short;
            dtpDate.Location = new Point(95, 68);
            dtpDate.Size = new Size(110, 20);

            btnBook = new Button();
            btnBook.Location = new Point(215, 67);
            btnBook.Size = new Size(120, 23);
            btnBook.Text = "Book PR event";
            btnBook.Click += new EventHandler(btnBook_Click);

            lblEvents = new Label();
            lblEvents.Location = new Point(12, 100);
            lblEvents.Size = new Size(500, 40);

            this.Controls.AddRange(new Control[] { lblPR, lblPrice, lblDate, dtpDate, btnBook, lblEvents });
            this.ClientSize = new Size(800, 500);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Public relations";
        }

        private void LoadPR()
        {
            lblPR.Text = string.Format("PR of {0}: {1:0.0} (last year {2:0.0})", Game.MyFirm.Name, Game.MyFirm.PR, Game.MyFirm.LastYearPR);
            lblPrice.Text = "A media event costs " + Currency.GetPrice("mediaevent").ToString();

            string txt = "";
            // The null second argument is passed through to FindLastTask unchanged, and a null
            // result simply leaves the "Last PR event" line out.
            CalendarTask last = Game.Player.Calendar.FindLastTask(ActivityCode.PREvent, null);
            if (last != null)
                txt += "Last PR event: " + last.StartTime.ToShortDateString() + Environment.NewLine;
            CalendarTask next = Game.Player.Calendar.FindTask(ActivityCode.PREvent);
            if (next != null)
                txt += "Next PR event: " + next.StartTime.ToShortDateString();
            lblEvents.Text = txt;
        }

        private void btnBook_Click(object sender, EventArgs e)
        {
            // Any day before Game.NextWorkDay is refused with a message in the events label, and
            // nothing is booked.
            if (dtpDate.Value.Date < Game.NextWorkDay) { lblEvents.Text = "That day is over."; return; }
            byte length = CalendarTask.GetLength(ActivityCode.PREvent);
            // The search starts at Config.START_HOUR on the chosen day. The task is created at
            // whatever time RecommendAvailableTime returns for the task's length, not at the start
            // hour itself.
            DateTime time = Game.Player.Calendar.RecommendAvailableTime(dtpDate.Value.Date.AddHours(Config.START_HOUR), length);
            Game.Player.Calendar.CreateTask(time, ActivityCode.PREvent, length);
            LoadPR();
        }
    }
}
