/*
 * Builds one label and one progress bar per value of the Characteristics enum, stacked in rows 26
 * pixels apart, and fills the bars from a Characteristic indexed by that enum. The constructor and
 * LoadCharacteristic both walk Enum.GetValues in the same order, so array slot i always pairs with
 * the same trait.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Company
{
    /// <summary>
    /// Shows a personality or company culture: one bar (0-4) per trait.
    /// </summary>
    public class CharacteristicControl : UserControl
    {
        private Label[] lblTraits;
        private ProgressBar[] barTraits;

        public CharacteristicControl()
        {
            // The number of rows follows the enum. The fixed control height of 109 fits up to four
            // rows: the fourth bar ends at 3 + 3 * 26 + 20 = 101.
            Array traits = Enum.GetValues(typeof(Characteristics));
            lblTraits = new Label[traits.Length];
            barTraits = new ProgressBar[traits.Length];
            for (int i = 0; i < traits.Length; i++)
            {
                lblTraits[i] = new Label();
                lblTraits[i].Location = new Point(3, 6 + i * 26);
                lblTraits[i].Size = new Size(90, 20);
                lblTraits[i].Text = traits.GetValue(i).ToString();

                barTraits[i] = new ProgressBar();
                barTraits[i].Location = new Point(96, 3 + i * 26);
                barTraits[i].Size = new Size(170, 20);
                barTraits[i].Minimum = 0;
                barTraits[i].Maximum = 4;

                this.Controls.Add(lblTraits[i]);
                this.Controls.Add(barTraits[i]);
            }
            this.Size = new Size(273, 109);
        }

        public void LoadCharacteristic(Characteristic c)
        {
            Array traits = Enum.GetValues(typeof(Characteristics));
            for (int i = 0; i < traits.Length; i++)
            {
                // ProgressBar.Value throws ArgumentOutOfRangeException for a value outside
                // Minimum..Maximum, so each trait value must be within 0-4.
                barTraits[i].Value = c[(Characteristics)traits.GetValue(i)];
            }
        }
    }
}
