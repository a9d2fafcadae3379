/*
 * Shows a small always-on-top window with the current game day and Pause and Stop buttons, and no
 * close box. The buttons only flip the paused and stopped flags, which other code reads through
 * Paused and Stopped. UpdateForm writes Game.Today into the label. Stop is one-way: after it, both
 * buttons are disabled and the flags stay as Stop left them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI
{
    /// <summary>
    /// Shown while GameForm.Go runs the days: the current day, pause and stop.
    /// </summary>
    public class InProgressForm : Form
    {
        private Label lblDay;
        private Button btnPause;
        private Button btnStop;
        private bool paused;
        private bool stopped;

        public InProgressForm()
        {
            lblDay = new Label();
            btnPause = new Button();
            btnStop = new Button();

            lblDay.Font = new Font("Tahoma", 12F);
            lblDay.Location = new Point(12, 12);
            lblDay.Size = new Size(276, 25);
            lblDay.TextAlign = ContentAlignment.MiddleCenter;

            btnPause.Location = new Point(62, 45);
            btnPause.Size = new Size(80, 25);
            btnPause.Text = "Pause";
            btnPause.Click += new EventHandler(btnPause_Click);

            btnStop.Location = new Point(158, 45);
            btnStop.Size = new Size(80, 25);
            btnStop.Text = "Stop";
            btnStop.Click += new EventHandler(btnStop_Click);

            this.ClientSize = new Size(300, 82);
            this.Controls.Add(lblDay);
            this.Controls.Add(btnPause);
            this.Controls.Add(btnStop);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Time is passing...";
        }

        /// <summary>
        /// True while the player holds the time.
        /// </summary>
        public bool Paused
        {
            get { return paused; }
        }

        /// <summary>
        /// True once the player asked to stop after the current day.
        /// </summary>
        public bool Stopped
        {
            get { return stopped; }
        }

        /// <summary>
        /// Show the day being played.
        /// </summary>
        public void UpdateForm()
        {
            lblDay.Text = Game.Today.ToLongDateString();
            // Refresh repaints the label at once, so the new date shows even before the message
            // loop next runs.
            lblDay.Refresh();
        }

        void btnPause_Click(object sender, EventArgs e)
        {
            // Each click flips the state: the first click sets paused and shows Continue, and the
            // second clears it and shows Pause again.
            paused = !paused;
            btnPause.Text = paused ? "Continue" : "Pause";
        }

        void btnStop_Click(object sender, EventArgs e)
        {
            stopped = true;
            // Stop clears paused as well as setting stopped, so once stopped, Paused reads false
            // and the disabled Pause button cannot set it again.
            paused = false;
            btnStop.Enabled = false;
            btnPause.Enabled = false;
        }
    }
}
