using System;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Internet
{
    /// <summary>
    /// A software house as others see it: name, size, PR, founding, staff, references and relationships.
    /// </summary>
    public class SoftwareHouseInfoControl : UserControl
    {
        private Label lblName;
        private Label lblInfo;
        private ListView lstReferences;
        private DataGridView gridRelationships;

        public SoftwareHouseInfoControl()
        {
            lblName = new Label();
            lblName.Dock = DockStyle.Top;
            lblName.Height = 28;
            lblName.Font = new Font(this.Font.FontFamily, 14, FontStyle.Bold);

            lblInfo = new Label();
            lblInfo.Dock = DockStyle.Top;
            lblInfo.Height = 80;

            lstReferences = new ListView();
            lstReferences.Dock = DockStyle.Top;
            lstReferences.Height = 180;
            lstReferences.View = View.Details;
            lstReferences.FullRowSelect = true;
            lstReferences.Columns.Add("Software", 200);
            lstReferences.Columns.Add("Customer", 200);
            lstReferences.Columns.Add("Industry", 120);
            lstReferences.Columns.Add("Success", 80);

            gridRelationships = new DataGridView();
            gridRelationships.Dock = DockStyle.Fill;
            gridRelationships.AllowUserToAddRows = false;
            gridRelationships.AllowUserToDeleteRows = false;
            gridRelationships.ReadOnly = true;
            gridRelationships.RowHeadersVisible = false;
            gridRelationships.BackgroundColor = Color.White;
            gridRelationships.Columns.Add(new DataGridViewImageColumn());
            gridRelationships.Columns[0].HeaderText = "";
            gridRelationships.Columns[0].Width = 24;
            gridRelationships.Columns.Add("colCustomer", "Relationship");
            gridRelationships.Columns[1].Width = 200;
            gridRelationships.Columns.Add("colMood", "Mood");

            this.Controls.Add(gridRelationships);
            this.Controls.Add(lstReferences);
            this.Controls.Add(lblInfo);
            this.Controls.Add(lblName);
        }

        public void LoadSoftwareHouse(SoftwareHouse firm)
        {
            lblName.Text = firm.Name;
            lblInfo.Text = "Size: " + firm.Size.ToString() + Environment.NewLine
                + "PR: " + firm.PR.ToString("0.0") + Environment.NewLine
                + "Founded: " + firm.FoundedIn.ToShortDateString() + Environment.NewLine
                + "Staff: " + firm.Employees.Count.ToString() + Environment.NewLine
                + "References: " + firm.Softwares.Count.ToString();

            lstReferences.Items.Clear();
            foreach (Software sw in firm.Softwares)
            {
                ListViewItem item = new ListViewItem(sw.Name);
                item.SubItems.Add(sw.Customer.Name);
                item.SubItems.Add(sw.Industry.ToString());
                item.SubItems.Add(sw.Success ? "Success" : "Failure");
                lstReferences.Items.Add(item);
            }

            gridRelationships.Rows.Clear();
            foreach (RelationShipEntity entity in firm.Relationship)
            {
                gridRelationships.Rows.Add(firm.GetRelationshipIcon(entity.Customer), entity.Customer.Name, entity.Mood.ToString("0.0"));
            }
        }
    }
}
