/*
 * A white panel that describes one customer for the market portal. It shows the name, industry,
 * size, the player's firm's relationship score and icon, the customer's tenders with their status,
 * and the software the customer uses with its supplier. LoadCustomer builds all of this into one
 * label each time it is called. The Back link only hides the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Internet
{
    /// <summary>
    /// A customer's profile on the market portal.
    /// </summary>
    public class CustomerInfoControl : UserControl
    {
        private Label lblName;
        private PictureBox picRelationship;
        private LinkLabel lnkBack;
        private Label lblText;

        public CustomerInfoControl()
        {
            InitializeComponent();
        }

        public void LoadCustomer(Customer c)
        {
            lblName.Text = c.Name;
            string text = string.Format("Industry: {0}\r\nSize: {1}\r\n", c.Industry, c.Size);
            text += string.Format("Your relationship: {0:0.0} of 10\r\n\r\n", Game.MyFirm.GetRelationship(c));
            picRelationship.Image = Game.MyFirm.GetRelationshipIcon(c);

            text += "Open tenders:\r\n";
            // Every business opportunity of the customer is listed, whatever its status.
            foreach (SalesProject project in c.BusinessOpportunities)
                text += string.Format("  {0} ({1})\r\n", project.Name, project.Status);

            text += "\r\nSoftware in use:\r\n";
            foreach (Software software in c.Softwares)
            {
                string supplier = string.Empty;
                // Every software house is searched for each product. If several houses list the
                // same software, the last one found is named; if none does, no " by" part is
                // added.
                foreach (SoftwareHouse house in Game.ListAllSoftwareHouses())
                {
                    if (house.Softwares.Contains(software))
                        supplier = " by " + house.Name;
                }
                text += string.Format("  {0}{1}\r\n", software.Name, supplier);
            }
            lblText.Text = text;
        }

        private void lnkBack_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hiding leaves the control in its parent, so it can be loaded with another customer
            // and shown again.
            Hide();
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.picRelationship = new System.Windows.Forms.PictureBox();
            this.lnkBack = new System.Windows.Forms.LinkLabel();
            this.lblText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picRelationship)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblName.Location = new System.Drawing.Point(3, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(400, 26);
            // 
            // picRelationship
            // 
            this.picRelationship.Location = new System.Drawing.Point(410, 0);
            this.picRelationship.Name = "picRelationship";
            this.picRelationship.Size = new System.Drawing.Size(32, 32);
            this.picRelationship.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // lnkBack
            // 
            this.lnkBack.Location = new System.Drawing.Point(450, 4);
            this.lnkBack.Name = "lnkBack";
            this.lnkBack.Size = new System.Drawing.Size(60, 20);
            this.lnkBack.Text = "Back";
            this.lnkBack.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBack_LinkClicked);
            // 
            // lblText
            // 
            this.lblText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblText.Location = new System.Drawing.Point(3, 36);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(561, 368);
            // 
            // CustomerInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lnkBack);
            this.Controls.Add(this.picRelationship);
            this.Controls.Add(this.lblName);
            this.Name = "CustomerInfoControl";
            this.Size = new System.Drawing.Size(567, 407);
            ((System.ComponentModel.ISupportInitialize)(this.picRelationship)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
