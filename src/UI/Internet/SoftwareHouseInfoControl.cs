/*
 * A read-only profile of a software house: name, a block of facts, its reference list, and a grid
 * of its customer relationships with icon and mood. The constructor builds the layout once.
 * LoadSoftwareHouse can then be called again for any firm, and each call replaces the shown data.
 */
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
            // The name font is based on the control's own font family at 14 points, bold.
            lblName.Font = new Font(this.Font.FontFamily, 14, FontStyle.Bold);

            lblInfo = new Label();
            lblInfo.Dock = DockStyle.Top;
            lblInfo.Height = 80;

            // The same helpers in Company.SoftwaresForm create this list and, during loading, fill
            // it.
            lstReferences = Company.SoftwaresForm.CreateReferenceList();
            lstReferences.Dock = DockStyle.Top;
            lstReferences.Height = 180;

            gridRelationships = new DataGridView();
            gridRelationships.Dock = DockStyle.Fill;
            gridRelationships.AllowUserToAddRows = false;
            gridRelationships.AllowUserToDeleteRows = false;
            gridRelationships.ReadOnly = true;
            gridRelationships.RowHeadersVisible = false;
            gridRelationships.BackgroundColor = Color.White;
            // The grid's columns are an icon, the customer name and the mood, and each row added
            // during loading fills them in that order.
            gridRelationships.Columns.Add(new DataGridViewImageColumn());
            gridRelationships.Columns[0].HeaderText = "";
            gridRelationships.Columns[0].Width = 24;
            gridRelationships.Columns.Add("colCustomer", "Relationship");
            gridRelationships.Columns[1].Width = 200;
            gridRelationships.Columns.Add("colMood", "Mood");

            // Docked controls are laid out starting from the end of the Controls collection.
            // Adding the Fill grid first and the name label last stacks name, facts and references
            // from the top down and leaves the remaining space to the grid.
            this.Controls.Add(gridRelationships);
            this.Controls.Add(lstReferences);
            this.Controls.Add(lblInfo);
            this.Controls.Add(lblName);
        }

        public void LoadSoftwareHouse(SoftwareHouse firm)
        {
            lblName.Text = firm.Name;
            // The references count is the number of entries in firm.Softwares.
            lblInfo.Text = "Size: " + firm.Size.ToString() + Environment.NewLine
                + "PR: " + firm.PR.ToString("0.0") + Environment.NewLine
                + "Founded: " + firm.FoundedIn.ToShortDateString() + Environment.NewLine
                + "Staff: " + firm.Employees.Count.ToString() + Environment.NewLine
                + "References: " + firm.Softwares.Count.ToString();

            Company.SoftwaresForm.ListReferences(lstReferences, firm);

            // Clearing first stops a second load from adding its rows under the previous firm's
            // rows.
            gridRelationships.Rows.Clear();
            foreach (RelationShipEntity entity in firm.Relationship)
            {
                // One row per relationship entity, with the mood formatted to one decimal.
                gridRelationships.Rows.Add(firm.GetRelationshipIcon(entity.Customer), entity.Customer.Name, entity.Mood.ToString("0.0"));
            }
        }
    }
}
