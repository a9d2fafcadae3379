/*
 * Shows one job advert as a small panel. A bold label docked to the top holds the position. A
 * label filling the rest lists the required skills, company, salary range and, when the ad says
 * so, a start-immediately note.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Internet
{
    public class JobItemControl : UserControl
    {        
        private IContainer components;

        public JobItemControl(JobAd ad)
        {
          InitializeComponent();
          // This must run after InitializeComponent, because the labels it fills are created
          // there.
          lblPosition.Text = ad.Position.ToString();
          lblText.Text = "Required skills: "+ ad.Requirements() + Environment.NewLine;
          lblText.Text += "Company: "+ ad.FirmName+ Environment.NewLine;
          lblText.Text += string.Format("Salary: {0}-{1}\r\n", ad.SalaryFrom, ad.SalaryTo);
          if (ad.StartImmediately) lblText.Text += "Start immediately";         
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
         this.lblPosition = new System.Windows.Forms.Label();
         this.lblText = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // lblPosition
         // 
         this.lblPosition.BackColor = System.Drawing.Color.BurlyWood;
         this.lblPosition.Dock = System.Windows.Forms.DockStyle.Top;
         this.lblPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
         this.lblPosition.ForeColor = System.Drawing.SystemColors.ActiveCaption;
         this.lblPosition.Location = new System.Drawing.Point(0, 0);
         this.lblPosition.Name = "lblPosition";
         this.lblPosition.Size = new System.Drawing.Size(462, 19);
         this.lblPosition.TabIndex = 0;
         this.lblPosition.Text = "label1";
         // 
         // lblText
         // 
         this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
         this.lblText.Location = new System.Drawing.Point(0, 19);
         this.lblText.Name = "lblText";
         this.lblText.Size = new System.Drawing.Size(462, 55);
         this.lblText.TabIndex = 1;
         this.lblText.Text = "label1";
         // 
         // JobItemControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.lblText);
         this.Controls.Add(this.lblPosition);
         this.Name = "JobItemControl";
         this.Size = new System.Drawing.Size(462, 74);
         this.ResumeLayout(false);
        }

        #region Component Designer generated code
        private Label lblPosition;
        private Label lblText;
        #endregion
    }    
}
