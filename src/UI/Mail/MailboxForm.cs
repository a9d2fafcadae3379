/*
 * Shows the mailbox as a borderless form: folders on the left, the chosen folder's mails above,
 * and the selected mail's header, text and reply options below. The constructor builds the
 * controls, lists the folders and selects the inbox, and that selection loads the inbox mails.
 * Showing a single mail marks it read and fills the reply options from ReplyManager. Replying runs
 * the chosen option, marks the mail replied and puts a "Re:" copy first in the outbox. After each
 * change the unread marks in the list, the folder counts and the parent GameForm's status bar are
 * refreshed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI
{
    /// <summary>
    /// Carries no arguments, so a handler reads the selection itself, as mailList_MailSelected does
    /// with GetSelectedMails.
    /// </summary>
    public delegate void MailSelectedDelegate();
}

namespace Entrepreneur.UI.Mail
{
    /// <summary>
    /// The mailbox: folders, the mails of a folder, the selected mail and its reply options
    /// </summary>
    public class MailboxForm : Form
    {
        private SplitContainer splitFolders;
        private SplitContainer splitMail;
        private ListBox lstFolders;
        private MailListControl mailList;
        private Label lblHeader;
        private TextBox txtContent;
        private Panel pnlReply;
        private ListBox lstOptions;
        private Button btnReply;

        private World.Mail currentMail;
        /// <summary>
        /// Parallel to lstOptions.Items: the option shown at index i has its key at optionKeys[i],
        /// and ShowMail clears both lists together.
        /// </summary>
        private List<string> optionKeys = new List<string>();
        /// <summary>
        /// Set while ListFolders rebuilds the list, so that clearing and restoring the selection
        /// doesn't reload the mails and drop the mail being shown.
        /// </summary>
        private bool listingFolders = false;

        public MailboxForm()
        {
            InitializeComponent();
            ListFolders();
            // Setting the index raises SelectedIndexChanged, which loads the inbox; ListFolders
            // added items in MailBox.Folders order, so the indices match.
            lstFolders.SelectedIndex = MailBox.Folders.IndexOf(MailBox.Inbox);
        }

        private void InitializeComponent()
        {
            splitFolders = new SplitContainer();
            splitMail = new SplitContainer();
            lstFolders = new ListBox();
            mailList = new MailListControl();
            lblHeader = new Label();
            txtContent = new TextBox();
            pnlReply = new Panel();
            lstOptions = new ListBox();
            btnReply = new Button();
            splitFolders.Panel1.SuspendLayout();
            splitFolders.Panel2.SuspendLayout();
            splitFolders.SuspendLayout();
            splitMail.Panel1.SuspendLayout();
            splitMail.Panel2.SuspendLayout();
            splitMail.SuspendLayout();
            pnlReply.SuspendLayout();
            SuspendLayout();
            // splitFolders
            splitFolders.Dock = DockStyle.Fill;
            splitFolders.Name = "splitFolders";
            splitFolders.Size = new Size(800, 560);
            splitFolders.SplitterDistance = 150;
            splitFolders.Panel1.Controls.Add(lstFolders);
            splitFolders.Panel2.Controls.Add(splitMail);
            // lstFolders
            lstFolders.Dock = DockStyle.Fill;
            lstFolders.IntegralHeight = false;
            lstFolders.Name = "lstFolders";
            lstFolders.SelectedIndexChanged += lstFolders_SelectedIndexChanged;
            // splitMail
            splitMail.Dock = DockStyle.Fill;
            splitMail.Name = "splitMail";
            splitMail.Orientation = Orientation.Horizontal;
            splitMail.Size = new Size(646, 560);
            splitMail.SplitterDistance = 220;
            splitMail.Panel1.Controls.Add(mailList);
            splitMail.Panel2.Controls.Add(txtContent);
            splitMail.Panel2.Controls.Add(pnlReply);
            splitMail.Panel2.Controls.Add(lblHeader);
            // mailList
            mailList.Dock = DockStyle.Fill;
            mailList.BackColor = Color.White;
            mailList.Name = "mailList";
            mailList.MailSelected += mailList_MailSelected;
            // lblHeader
            lblHeader.Dock = DockStyle.Top;
            lblHeader.Name = "lblHeader";
            lblHeader.Padding = new Padding(4);
            lblHeader.Size = new Size(646, 64);
            // txtContent
            txtContent.BackColor = Color.White;
            txtContent.Dock = DockStyle.Fill;
            txtContent.Multiline = true;
            txtContent.Name = "txtContent";
            txtContent.ReadOnly = true;
            txtContent.ScrollBars = ScrollBars.Vertical;
            // pnlReply
            pnlReply.Controls.Add(lstOptions);
            pnlReply.Controls.Add(btnReply);
            pnlReply.Dock = DockStyle.Bottom;
            pnlReply.Name = "pnlReply";
            pnlReply.Size = new Size(646, 110);
            pnlReply.Visible = false;
            // lstOptions
            lstOptions.Dock = DockStyle.Fill;
            lstOptions.HorizontalScrollbar = true;
            lstOptions.IntegralHeight = false;
            lstOptions.Name = "lstOptions";
            lstOptions.DoubleClick += btnReply_Click;
            // btnReply
            btnReply.Dock = DockStyle.Right;
            btnReply.Name = "btnReply";
            btnReply.Size = new Size(90, 110);
            btnReply.Text = "Reply";
            btnReply.Click += btnReply_Click;
            // MailboxForm
            ClientSize = new Size(800, 560);
            Controls.Add(splitFolders);
            FormBorderStyle = FormBorderStyle.None;
            Name = "MailboxForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Mailbox";
            pnlReply.ResumeLayout(false);
            splitMail.Panel1.ResumeLayout(false);
            splitMail.Panel2.ResumeLayout(false);
            splitMail.ResumeLayout(false);
            splitFolders.Panel1.ResumeLayout(false);
            splitFolders.Panel2.ResumeLayout(false);
            splitFolders.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Lists the folders with their unread mails
        /// </summary>
        private void ListFolders()
        {
            // Items.Clear resets the selection, so it is saved first and restored only if that
            // index still exists.
            int selected = lstFolders.SelectedIndex;
            listingFolders = true;
            lstFolders.BeginUpdate();
            lstFolders.Items.Clear();
            foreach (MailFolder folder in MailBox.Folders)
            {
                // Folders with unread mail show their count, e.g. a folder with three unread mails
                // shows its name followed by "(3)".
                if (folder.UnreadMails > 0)
                    lstFolders.Items.Add(string.Format("{0} ({1})", folder.Name, folder.UnreadMails));
                else
                    lstFolders.Items.Add(folder.Name);
            }
            lstFolders.EndUpdate();
            if (selected >= 0 && selected < lstFolders.Items.Count)
                lstFolders.SelectedIndex = selected;
            listingFolders = false;
        }

        void lstFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listingFolders || lstFolders.SelectedIndex < 0) return;
            // The list index is used directly in MailBox.Folders, which holds because ListFolders
            // adds the folders in that order.
            mailList.ListMails(MailBox.Folders[lstFolders.SelectedIndex]);
            ShowMail(null);
        }

        void mailList_MailSelected()
        {
            List<World.Mail> mails = mailList.GetSelectedMails();
            // No selection, or more than one selected mail, clears the view.
            ShowMail(mails.Count == 1 ? mails[0] : null);
        }

        /// <summary>
        /// Shows a mail, marks it read and offers its reply options
        /// </summary>
        private void ShowMail(World.Mail mail)
        {
            currentMail = mail;
            optionKeys.Clear();
            lstOptions.Items.Clear();
            // The reply panel starts hidden and is shown again only for a mail that can be
            // answered.
            pnlReply.Visible = false;
            if (mail == null)
            {
                lblHeader.Text = "";
                txtContent.Text = "";
                return;
            }
            lblHeader.Text = string.Format("From: {0}\nTo: {1}\nDate: {2}\nSubject: {3}",
                mail.Sender, mail.Receiver, mail.Date.ToLongDateString(), mail.Subject);
            txtContent.Text = InformationBox.HtmlToText(mail.Content);
            // Marked read before RefreshUnread runs, so the bold state and folder counts already
            // include this mail.
            mail.MarkRead();
            if (mail.CanReply)
            {
                // Each option's key is later given to PerformOption, and its value is the shown
                // text that becomes the reply body.
                foreach (KeyValuePair<string, string> option in ReplyManager.ListOptions(mail))
                {
                    optionKeys.Add(option.Key);
                    lstOptions.Items.Add(option.Value);
                }
                pnlReply.Visible = true;
            }
            RefreshUnread();
        }

        void btnReply_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a replyable mail is shown and an option is selected.
            if (currentMail == null || !currentMail.CanReply || lstOptions.SelectedIndex < 0) return;
            World.Mail mail = currentMail;
            // The visible option text is read before the list is reset by ShowMail(null) below.
            string answer = (string)lstOptions.SelectedItem;
            ReplyManager.PerformOption(mail, optionKeys[lstOptions.SelectedIndex]);
            mail.Reply = ReplyType.Replied;
            mail.MarkRead();

            World.Mail sent = new World.Mail();
            sent.Address = mail.Address;
            sent.Subject = "Re: " + mail.Subject;
            sent.Content = answer;
            sent.Date = Game.Today;
            // Inserting at index 0 puts the newest sent mail first in the outbox.
            MailBox.Outbox.Mails.Insert(0, sent);

            // Reloads the current folder so the replied mail shows its new state, then clears the
            // view.
            mailList.ListMails(MailBox.Folders[lstFolders.SelectedIndex]);
            ShowMail(null);
            RefreshUnread();
        }

        /// <summary>
        /// Refreshes the unread marks in the list, the folders and the game's status bar
        /// </summary>
        private void RefreshUnread()
        {
            mailList.RefreshUnreadStatus();
            ListFolders();
            // With no GameForm as MDI parent, only this form's own lists are refreshed.
            GameForm game = MdiParent as GameForm;
            if (game != null)
                game.RefreshStatusBar();
        }
    }
}
