namespace Entrepreneur.UI.Internet {
	partial class KnowledgePortal {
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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.lstLibrary = new System.Windows.Forms.ListBox();
			this.lblName = new System.Windows.Forms.Label();
			this.lblText = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// lstLibrary
			//
			this.lstLibrary.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lstLibrary.Dock = System.Windows.Forms.DockStyle.Left;
			this.lstLibrary.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lstLibrary.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.lstLibrary.FormattingEnabled = true;
			this.lstLibrary.ItemHeight = 20;
			this.lstLibrary.Location = new System.Drawing.Point(0, 0);
			this.lstLibrary.Name = "lstLibrary";
			this.lstLibrary.Size = new System.Drawing.Size(155, 444);
			this.lstLibrary.TabIndex = 2;
			this.lstLibrary.Click += new System.EventHandler(this.lstLibrary_Click);
			//
			// lblName
			//
			this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblName.Location = new System.Drawing.Point(161, 0);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(421, 23);
			this.lblName.TabIndex = 4;
			this.lblName.Text = "label1";
			//
			// lblText
			//
			this.lblText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblText.Location = new System.Drawing.Point(161, 35);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(420, 408);
			this.lblText.TabIndex = 5;
			this.lblText.Text = "label1";
			//
			// KnowledgePortal
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lstLibrary);
			this.Name = "KnowledgePortal";
			this.Size = new System.Drawing.Size(585, 447);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ListBox lstLibrary;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblText;
	}
}
