namespace Entrepreneur.UI.Company
{
    partial class FinanceForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gridFinance = new System.Windows.Forms.DataGridView();
            this.gridJournal = new System.Windows.Forms.DataGridView();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colActual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colForecast = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPlan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVsPlan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFinance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridJournal)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.gridFinance);
            this.splitContainer1.Panel2.Controls.Add(this.gridJournal);
            this.splitContainer1.Size = new System.Drawing.Size(734, 513);
            this.splitContainer1.SplitterDistance = 150;
            this.splitContainer1.TabIndex = 5;
            // 
            // gridFinance
            // 
            this.gridFinance.AllowUserToAddRows = false;
            this.gridFinance.AllowUserToDeleteRows = false;
            this.gridFinance.AllowUserToResizeColumns = false;
            this.gridFinance.AllowUserToResizeRows = false;
            this.gridFinance.BackgroundColor = System.Drawing.Color.White;
            this.gridFinance.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridFinance.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridFinance.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.colActual,
            this.colForecast,
            this.colAF,
            this.colPlan,
            this.colVsPlan,
            this.colChange,
            this.colLastYear});
            this.gridFinance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFinance.Location = new System.Drawing.Point(0, 0);
            this.gridFinance.MultiSelect = false;
            this.gridFinance.Name = "gridFinance";
            this.gridFinance.ReadOnly = true;
            this.gridFinance.RowHeadersVisible = false;
            this.gridFinance.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.gridFinance.Size = new System.Drawing.Size(734, 150);
            this.gridFinance.TabIndex = 5;
            // 
            // gridJournal
            // 
            this.gridJournal.AllowUserToAddRows = false;
            this.gridJournal.AllowUserToDeleteRows = false;
            this.gridJournal.BackgroundColor = System.Drawing.Color.White;
            this.gridJournal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDate,
            this.Column8,
            this.colReason,
            this.Column1});
            this.gridJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridJournal.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridJournal.Location = new System.Drawing.Point(0, 0);
            this.gridJournal.MultiSelect = false;
            this.gridJournal.Name = "gridJournal";
            this.gridJournal.RowHeadersVisible = false;
            this.gridJournal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridJournal.ShowEditingIcon = false;
            this.gridJournal.Size = new System.Drawing.Size(734, 359);
            this.gridJournal.TabIndex = 3;
            // 
            // colDate
            // 
            this.colDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colDate.HeaderText = "Date";
            this.colDate.Name = "colDate";
            this.colDate.Width = 55;
            // 
            // Column8
            // 
            this.Column8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column8.HeaderText = "Account";
            this.Column8.Name = "Column8";
            this.Column8.Width = 72;
            // 
            // colReason
            // 
            this.colReason.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colReason.HeaderText = "Reason";
            this.colReason.Name = "colReason";
            this.colReason.Width = 69;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Column1.HeaderText = "Amount";
            this.Column1.Name = "Column1";
            this.Column1.Width = 68;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column2.HeaderText = "Account";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 72;
            // 
            // colActual
            // 
            this.colActual.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colActual.HeaderText = "Actual";
            this.colActual.Name = "colActual";
            this.colActual.ReadOnly = true;
            this.colActual.Width = 62;
            // 
            // colForecast
            // 
            this.colForecast.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colForecast.HeaderText = "Forecast";
            this.colForecast.Name = "colForecast";
            this.colForecast.ReadOnly = true;
            this.colForecast.Width = 73;
            // 
            // colAF
            // 
            this.colAF.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colAF.HeaderText = "A+F";
            this.colAF.Name = "colAF";
            this.colAF.ReadOnly = true;
            this.colAF.Width = 51;
            // 
            // colPlan
            // 
            this.colPlan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colPlan.HeaderText = "Plan";
            this.colPlan.Name = "colPlan";
            this.colPlan.ReadOnly = true;
            this.colPlan.Visible = false;
            this.colPlan.Width = 53;
            // 
            // colVsPlan
            // 
            this.colVsPlan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colVsPlan.HeaderText = "vs Plan";
            this.colVsPlan.Name = "colVsPlan";
            this.colVsPlan.ReadOnly = true;
            this.colVsPlan.Visible = false;
            this.colVsPlan.Width = 67;
            // 
            // colChange
            // 
            this.colChange.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colChange.HeaderText = "vs Last Year";
            this.colChange.Name = "colChange";
            this.colChange.ReadOnly = true;
            this.colChange.Width = 91;
            // 
            // colLastYear
            // 
            this.colLastYear.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colLastYear.HeaderText = "Last Year";
            this.colLastYear.Name = "colLastYear";
            this.colLastYear.ReadOnly = true;
            this.colLastYear.Width = 77;
            // 
            // FinanceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(734, 513);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FinanceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "EmployeesForm";
            this.Load += new System.EventHandler(this.AccountingForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFinance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridJournal)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView gridFinance;
        private System.Windows.Forms.DataGridView gridJournal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReason;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colActual;
        private System.Windows.Forms.DataGridViewTextBoxColumn colForecast;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAF;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPlan;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVsPlan;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChange;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastYear;
    }
}
