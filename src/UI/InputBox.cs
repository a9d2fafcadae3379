/*
 * A small fixed dialog that asks for one line of text and shows the prompt both as its caption and
 * above the text box. The static Show method creates the dialog, shows it modally, reads the typed
 * value and disposes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Entrepreneur.UI
{
    /// <summary>
    /// Asks the player for one line of text.
    /// </summary>
    public class InputBox : Form
    {
        private Label lblPrompt;
        private TextBox txtValue;
        private Button btnOK;
        private Button btnCancel;

        private InputBox(string prompt)
        {
            lblPrompt = new Label();
            lblPrompt.Location = new Point(12, 12);
            lblPrompt.Size = new Size(300, 20);
            lblPrompt.Text = prompt;

            txtValue = new TextBox();
            txtValue.Location = new Point(12, 36);
            txtValue.Size = new Size(300, 20);

            btnOK = new Button();
            btnOK.Location = new Point(156, 68);
            btnOK.Size = new Size(75, 23);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;

            btnCancel = new Button();
            btnCancel.Location = new Point(237, 68);
            btnCancel.Size = new Size(75, 23);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;

            this.Controls.Add(lblPrompt);
            this.Controls.Add(txtValue);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            // Enter triggers OK and Esc triggers Cancel, because both buttons carry their
            // DialogResult.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(324, 103);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = prompt;
        }

        /// <summary>
        /// Shows the prompt and returns the text typed, or "" when cancelled.
        /// </summary>
        public static string Show(string prompt)
        {
            using (InputBox box = new InputBox(prompt))
            {
                // Any result other than OK returns "", whether it comes from Cancel, Esc or
                // closing the window. Callers therefore cannot tell a cancel from an empty entry.
                if (box.ShowDialog() != DialogResult.OK)
                    return "";
                // The text is read inside the using block, before the box is disposed.
                return box.txtValue.Text;
            }
        }
    }
}
