/*
 * Lists the player firm's delivered software in a list that fills the window. The column setup and
 * the row filling are internal static helpers that take the list and the firm as arguments, so
 * they are not tied to this form's own list. The list is filled once, when the form is built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Company
{
    /// <summary>
    /// References: the firm's delivered software with customer, industry and success.
    /// </summary>
    public class SoftwaresForm : Form
    {
        private ListView lstSoftwares;

        public SoftwaresForm()
        {
            lstSoftwares = CreateReferenceList();
            lstSoftwares.Dock = DockStyle.Fill;
            this.Controls.Add(lstSoftwares);
            this.ClientSize = new Size(800, 500);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "References";

            // Software delivered after this point shows up only when the form is built again.
            ListReferences(lstSoftwares, Game.MyFirm);
        }

        /// <summary>A list with the columns of a firm's references.</summary>
        internal static ListView CreateReferenceList()
        {
            ListView list = new ListView();
            list.View = View.Details;
            list.FullRowSelect = true;
            list.Columns.Add("Software", 200);
            list.Columns.Add("Customer", 200);
            list.Columns.Add("Industry", 120);
            list.Columns.Add("Success", 80);
            return list;
        }

        /// <summary>Lists the firm's delivered software with customer, industry and success.</summary>
        internal static void ListReferences(ListView list, SoftwareHouse firm)
        {
            // The list is cleared first, so calling this again on the same list replaces its rows
            // instead of appending to them.
            list.Items.Clear();
            foreach (Software sw in firm.Softwares)
            {
                ListViewItem item = new ListViewItem(sw.Name);
                item.SubItems.Add(sw.Customer.Name);
                item.SubItems.Add(sw.Industry.ToString());
                // The Success flag is shown as the word "Success" or "Failure".
                item.SubItems.Add(sw.Success ? "Success" : "Failure");
                list.Items.Add(item);
            }
        }
    }
}
