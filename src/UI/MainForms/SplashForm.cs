/*
 * Shows a fixed dialog with a title and a 0-100 progress bar while other code does long work on
 * the same thread. That code reports through SetProgress, which also pumps pending window messages
 * so that a Cancel click can run. The click only clears the active flag, which the caller reads
 * through Active and which never turns true again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Entrepreneur.UI.MainForms
{
    /// <summary>
    /// Shown while a new world is generated (Game.NewGame). The player can cancel it.
    /// </summary>
    public class SplashForm : Form
    {
        private Label lblTitle;
        private ProgressBar progressBar;
        private Button btnCancel;
        /// <summary>
        /// Starts true, and only btnCancel_Click changes it.
        /// </summary>
        private bool active = true;

        public SplashForm()
        {
            lblTitle = new Label();
            progressBar = new ProgressBar();
            btnCancel = new Button();

            lblTitle.Font = new Font("Times New Roman", 14F, FontStyle.Bold | FontStyle.Italic);
            lblTitle.Location = new Point(12, 12);
            lblTitle.Size = new Size(376, 30);
            lblTitle.Text = "Entrepreneur - creating the world...";

            progressBar.Location = new Point(12, 50);
            progressBar.Size = new Size(376, 23);
            progressBar.Minimum = 0;
            progressBar.Maximum = 100;

            btnCancel.Location = new Point(313, 82);
            btnCancel.Size = new Size(75, 25);
            btnCancel.Text = "Cancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);

            this.ClientSize = new Size(400, 118);
            this.Controls.Add(lblTitle);
            this.Controls.Add(progressBar);
            this.Controls.Add(btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Entrepreneur";
        }

        /// <summary>
        /// False once the player has cancelled the generation.
        /// </summary>
        public bool Active
        {
            get { return active; }
        }

        /// <summary>
        /// Show the progress in percent (0-100) and let the player press Cancel.
        /// </summary>
        public void SetProgress(int percent)
        {
            // Values outside the bar's range are clamped: for example, 120 becomes 100 and -5
            // becomes 0, because ProgressBar.Value rejects values beyond Minimum and Maximum.
            progressBar.Value = Math.Max(0, Math.Min(100, percent));
            lblTitle.Refresh();
            // DoEvents handles queued messages, including the Cancel click and repaints, while the
            // caller's work holds the thread.
            Application.DoEvents();
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            active = false;
        }
    }
}
