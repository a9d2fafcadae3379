namespace Entrepreneur.UI {
	partial class SoftwarehouseForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.ctrInfo = new Entrepreneur.UI.Internet.SoftwareHouseInfoControl();
			this.SuspendLayout();
			// 
			// ctrInfo
			// 
			this.ctrInfo.BackColor = System.Drawing.Color.White;
			this.ctrInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrInfo.Location = new System.Drawing.Point(0, 0);
			this.ctrInfo.Name = "ctrInfo";
			this.ctrInfo.Size = new System.Drawing.Size(657, 598);
			this.ctrInfo.TabIndex = 0;
			// 
			// SoftwarehouseForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(657, 598);
			this.Controls.Add(this.ctrInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "SoftwarehouseForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SoftwarehouseForm";
			this.ResumeLayout(false);

		}

		#endregion

		private Entrepreneur.UI.Internet.SoftwareHouseInfoControl ctrInfo;
	}
}
