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
            lstSoftwares = new ListView();
            lstSoftwares.Dock = DockStyle.Fill;
            lstSoftwares.View = View.Details;
            lstSoftwares.FullRowSelect = true;
            lstSoftwares.Columns.Add("Software", 200);
            lstSoftwares.Columns.Add("Customer", 200);
            lstSoftwares.Columns.Add("Industry", 120);
            lstSoftwares.Columns.Add("Success", 80);
            this.Controls.Add(lstSoftwares);
            this.ClientSize = new Size(800, 500);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "References";

            foreach (Software sw in Game.MyFirm.Softwares)
            {
                ListViewItem item = new ListViewItem(sw.Name);
                item.SubItems.Add(sw.Customer.Name);
                item.SubItems.Add(sw.Industry.ToString());
                item.SubItems.Add(sw.Success ? "Success" : "Failure");
                lstSoftwares.Items.Add(item);
            }
        }
    }
}
