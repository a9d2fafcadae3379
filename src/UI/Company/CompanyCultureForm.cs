/*
 * Modal dialog that edits Game.MyFirm.CompanyCulture with one 0-4 track bar per Characteristics
 * value, each row 45 pixels tall. The bars start from the current culture values, and only OK
 * writes them back, so Cancel leaves the culture as it was. The constructor and btnOK_Click both
 * walk Enum.GetValues in the same order, so bar i always maps to the same trait.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Company
{
    /// <summary>
    /// Edits the company culture (Game.MyFirm.CompanyCulture), one trait (0-4) per row.
    /// </summary>
    public class CompanyCultureForm : Form
    {
        private TrackBar[] barTraits;
        private Button btnOK;
        private Button btnCancel;

        public CompanyCultureForm()
        {
            Array traits = Enum.GetValues(typeof(Characteristics));
            barTraits = new TrackBar[traits.Length];
            for (int i = 0; i < traits.Length; i++)
            {
                Label lbl = new Label();
                lbl.Location = new Point(12, 18 + i * 45);
                lbl.Size = new Size(90, 20);
                lbl.Text = traits.GetValue(i).ToString();
                this.Controls.Add(lbl);

                barTraits[i] = new TrackBar();
                barTraits[i].Location = new Point(105, 12 + i * 45);
                barTraits[i].Size = new Size(200, 45);
                barTraits[i].Minimum = 0;
                barTraits[i].Maximum = 4;
                // Minimum and Maximum are set before Value because TrackBar.Value throws for a
                // value outside that range, so the stored trait must already lie in 0-4.
                barTraits[i].Value = Game.MyFirm.CompanyCulture[(Characteristics)traits.GetValue(i)];
                this.Controls.Add(barTraits[i]);
            }

            btnOK = new Button();
            // The buttons sit below the last row. With four traits they are at y = 24 + 180 = 204,
            // and the client height of 59 + 180 = 239 leaves room for their 23-pixel height.
            btnOK.Location = new Point(149, 24 + traits.Length * 45);
            btnOK.Size = new Size(75, 23);
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);

            btnCancel = new Button();
            btnCancel.Location = new Point(230, 24 + traits.Length * 45);
            btnCancel.Size = new Size(75, 23);
            btnCancel.Text = "Cancel";
            // Cancel needs no handler: its DialogResult ends the modal dialog without touching the
            // culture.
            btnCancel.DialogResult = DialogResult.Cancel;

            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(317, 59 + traits.Length * 45);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Company culture";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Array traits = Enum.GetValues(typeof(Characteristics));
            for (int i = 0; i < traits.Length; i++)
            {
                // The cast to byte cannot lose data because each bar is limited to 0-4.
                Game.MyFirm.CompanyCulture[(Characteristics)traits.GetValue(i)] = (byte)barTraits[i].Value;
            }
            // Setting DialogResult to OK lets the caller of ShowDialog know that the culture was
            // written.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
