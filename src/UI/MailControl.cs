/*
 * Shows one mail as a small control: the sender, or "To:" and the receiver for an outgoing mail,
 * plus the subject and short date. A click or double-click on the control or any of its labels
 * raises MailSelected or MailDoubleClicked with the control itself. The Selected property only
 * changes the background colour, and RefreshUnreadStatus sets the sender and subject labels to
 * bold while the mail is unread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Entrepreneur.UI
{
    /// <summary>
    /// The control itself is passed, so a handler can read its Mail and Selected values.
    /// </summary>
    public delegate void MailControlSelectedDelegate(MailControl control);

    /// <summary>
    /// One mail in the mail list: sender, subject and date, bold while unread
    /// </summary>
    public class MailControl : UserControl
    {
        private Label lblSender;
        private Label lblSubject;
        private Label lblDate;
        private World.Mail mail;
        private bool selected = false;

        /// <summary>
        /// Occurs when the mail is clicked
        /// </summary>
        public event MailControlSelectedDelegate MailSelected;

        /// <summary>
        /// Occurs when the mail is double-clicked
        /// </summary>
        public event MailControlSelectedDelegate MailDoubleClicked;

        public MailControl(World.Mail mail)
        {
            this.mail = mail;
            InitializeComponent();
            lblSender.Text = mail.Incoming ? mail.Sender : "To: " + mail.Receiver;
            lblSubject.Text = mail.Subject;
            lblDate.Text = mail.Date.ToShortDateString();
            RefreshUnreadStatus();
        }

        private void InitializeComponent()
        {
            lblSender = new Label();
            lblSubject = new Label();
            lblDate = new Label();
            SuspendLayout();
            lblSender.AutoEllipsis = true;
            lblSender.Location = new Point(4, 3);
            lblSender.Size = new Size(300, 16);
            lblSender.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblDate.Location = new Point(310, 3);
            lblDate.Size = new Size(90, 16);
            lblDate.TextAlign = ContentAlignment.TopRight;
            lblDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblSubject.AutoEllipsis = true;
            lblSubject.Location = new Point(4, 20);
            lblSubject.Size = new Size(396, 16);
            lblSubject.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(lblSender);
            Controls.Add(lblDate);
            Controls.Add(lblSubject);
            BackColor = Color.White;
            Name = "MailControl";
            Size = new Size(404, 40);
            foreach (Control c in Controls)
            {
                c.Click += MailControl_Click;
                c.DoubleClick += MailControl_DoubleClick;
            }
            Click += MailControl_Click;
            DoubleClick += MailControl_DoubleClick;
            ResumeLayout(false);
        }

        /// <summary>
        /// The mail shown
        /// </summary>
        public World.Mail Mail
        {
            get { return mail; }
        }

        /// <summary>
        /// Whether the mail is selected in the list
        /// </summary>
        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                // Selection is shown by colour only; setting it raises no event.
                BackColor = selected ? Color.LightSteelBlue : Color.White;
            }
        }

        /// <summary>
        /// Shows the mail bold while it is unread
        /// </summary>
        public void RefreshUnreadStatus()
        {
            FontStyle style = mail.Unread ? FontStyle.Bold : FontStyle.Regular;
            // The old fonts are kept so they can be disposed after the labels have switched to new
            // ones, since each call creates two new Font objects.
            Font oldSender = lblSender.Font, oldSubject = lblSubject.Font;
            lblSender.Font = new Font(Font, style);
            lblSubject.Font = new Font(Font, style);
            if (oldSender != Font) oldSender.Dispose(); // the first time the labels still show the control's own font
            if (oldSubject != Font) oldSubject.Dispose();
        }

        void MailControl_Click(object sender, EventArgs e)
        {
            // With no subscriber, a click does nothing.
            if (MailSelected != null)
                MailSelected(this);
        }

        void MailControl_DoubleClick(object sender, EventArgs e)
        {
            if (MailDoubleClicked != null)
                MailDoubleClicked(this);
        }
    }
}
