using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Entrepreneur.UI
{
    /// <summary>
    /// Lists the mails in a folder
    /// </summary>
    public class MailListControl : UserControl
    {
        /// <summary>
        /// Designer components
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Whether the shift key is pressed as mails are selected
        /// </summary>
        bool ShiftPressed = false;

        /// <summary>
        /// Whether the ctrl key is pressed as mails are selected
        /// </summary>
        bool CtrlPressed = false;

        /// <summary>
        /// Occurs when a mail is selected
        /// </summary>
        public event MailSelectedDelegate MailSelected;

        /// <summary>
        /// Occurs when a mail is double-clicked
        /// </summary>
        public event MailSelectedDelegate MailDoubleClicked;

        /// <summary>
        /// Constructs this control
        /// </summary>
        public MailListControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the resources used by this control
        /// </summary>
        /// <param name="disposing">Whether managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the layout of this control
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Name = "MailListControl";
            Size = new Size(467, 386);
            KeyUp += new KeyEventHandler(MailListControl_KeyUp);
            KeyDown += new KeyEventHandler(MailListControl_KeyDown);
            ResumeLayout(false);
        }

        /// <summary>
        /// Lists a folder of mails
        /// </summary>
        /// <param name="folder">The folder</param>
        public void ListMails(World.MailFolder folder)
        {
            // Disposing a child also removes it from Controls, so walking from the end keeps the
            // remaining indices valid.
            for (int i = Controls.Count - 1; i >= 0; i--)
                Controls[i].Dispose();
            Controls.Clear();
            // The old controls are disposed, so the selection must not keep references to them.
            SelectedControls.Clear();
            if (folder == null)
                return;
            int y = 0;
            SuspendLayout();
            foreach (World.Mail mail in folder.Mails)
            {
                MailControl ctr = new MailControl(mail);
                ctr.Top = y;
                ctr.Left = 0;
                y += ctr.Height;
                ctr.Width = Width;
                ctr.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                ctr.MailSelected += ctr_MailSelected;
                ctr.MailDoubleClicked += ctr_MailDoubleClicked;
                ctr.KeyDown += MailListControl_KeyDown;
                ctr.KeyUp += MailListControl_KeyUp;
                Controls.Add(ctr);
                // While the control is disabled, rows stop being added once they pass Bottom, so
                // only enough to fill the view are built.
                if (!Enabled && y > Bottom)
                    break;
            }
            ResumeLayout();
            // ClientSize is read after layout resumes, so the width accounts for any scroll bar
            // that AutoScroll added.
            foreach (Control ctr in Controls)
                ctr.Width = ClientSize.Width;
        }

        /// <summary>
        /// Event handler when a mail is double-clicked
        /// </summary>
        /// <param name="control">The mail control whose mail is being double-clicked</param>
        void ctr_MailDoubleClicked(MailControl control)
        {
            if (MailDoubleClicked != null)
                MailDoubleClicked();
        }

        /// <summary>
        /// List of selected mail controls
        /// </summary>
        List<MailControl> SelectedControls = new List<MailControl>();

        /// <summary>
        /// Event handler when a mail is selected
        /// </summary>
        /// <param name="control">The control whose mail is selected</param>
        void ctr_MailSelected(MailControl control)
        {
            if (ShiftPressed)
            {
                // Shift keeps only the anchor at index 0 and drops the rest of the previous range.
                while (SelectedControls.Count > 1)
                {
                    SelectedControls[1].Selected = false;
                    SelectedControls.RemoveAt(1);
                }
            }
            else if (!CtrlPressed)
            {
                foreach (MailControl c in SelectedControls)
                    c.Selected = false;
                SelectedControls.Clear();
            }
            // With Shift but no anchor, this falls through to a plain single selection, and the
            // clicked control becomes the anchor.
            if (ShiftPressed && SelectedControls.Count > 0)
            {
                int first = Controls.GetChildIndex(SelectedControls[0]);
                int second = Controls.GetChildIndex(control);
                // Swapping lets the range run low to high whichever side of the anchor was
                // clicked. For example, anchor 5 and click 2 select 2 to 5 inclusive.
                if (first > second)
                {
                    int temp = first;
                    first = second;
                    second = temp;
                }
                for (int i = first; i <= second; i++)
                {
                    // The cast holds because ListMails adds only MailControl children.
                    MailControl c = (MailControl)Controls[i];
                    c.Selected = true;
                    SelectedControls.Add(c);
                }
            }
            else
            {
                control.Selected = true;
                SelectedControls.Add(control);
            }
            if (MailSelected != null)
                MailSelected();
        }

        /// <summary>
        /// Gets the list of selected mails
        /// </summary>
        /// <returns>List of selected mails</returns>
        public List<World.Mail> GetSelectedMails()
        {
            List<World.Mail> ret = new List<World.Mail>();
            // Results follow the child order, not the order of selection.
            foreach (MailControl control in Controls)
            {
                if (control.Selected)
                    ret.Add(control.Mail);
            }
            return ret;
        }

        /// <summary>
        /// Refreshes the unread status on mail controls
        /// </summary>
        public void RefreshUnreadStatus()
        {
            foreach (MailControl control in Controls)
            {
                if (control != null)
                    control.RefreshUnreadStatus();
            }
        }

        /// <summary>
        /// These handlers are also attached to each MailControl, so modifier state is tracked while
        /// a row has focus.
        /// </summary>
        public void MailListControl_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.Control)
                CtrlPressed=true;
            if (e.Shift)
                ShiftPressed = true;
        }

        public void MailListControl_KeyUp(object sender,KeyEventArgs e)
        {
            // A flag clears only when its modifier is no longer held at release.
            if (!e.Control)
                CtrlPressed = false;
            if (!e.Shift)
                ShiftPressed = false;
        }
    }
}
