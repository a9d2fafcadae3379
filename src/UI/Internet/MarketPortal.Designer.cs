namespace Entrepreneur.UI.Internet
{
    partial class MarketPortal
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.ctrCustomerInfo = new Entrepreneur.UI.Internet.CustomerInfoControl();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(567, 24);
            this.lblTitle.TabIndex = 11;
            this.lblTitle.Text = "Market profile";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ctrCustomerInfo
            // 
            this.ctrCustomerInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrCustomerInfo.Location = new System.Drawing.Point(0, 24);
            this.ctrCustomerInfo.Name = "ctrCustomerInfo";
            this.ctrCustomerInfo.Size = new System.Drawing.Size(567, 407);
            this.ctrCustomerInfo.TabIndex = 13;
            this.ctrCustomerInfo.Visible = false;
            // 
            // MarketPortal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ctrCustomerInfo);
            this.Controls.Add(this.lblTitle);
            this.Name = "MarketPortal";
            this.Size = new System.Drawing.Size(567, 431);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private CustomerInfoControl ctrCustomerInfo;
    }
}
