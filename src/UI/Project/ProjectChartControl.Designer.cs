namespace Entrepreneur.UI.Project
{
    partial class ProjectChartControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectChartControl));
            this.spltMain = new System.Windows.Forms.SplitContainer();
            this.gridTasks = new System.Windows.Forms.DataGridView();
            this.colIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReady = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFinish = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResources = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlChart = new System.Windows.Forms.Panel();
            this.menuChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoomDays = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoomWeeks = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoomMonths = new System.Windows.Forms.ToolStripMenuItem();
            this.scrVertical = new System.Windows.Forms.VScrollBar();
            this.scrHorizontal = new System.Windows.Forms.HScrollBar();
            this.imgTaskIcons = new System.Windows.Forms.ImageList(this.components);
            this.spltMain.Panel1.SuspendLayout();
            this.spltMain.Panel2.SuspendLayout();
            this.spltMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTasks)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.menuChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // spltMain
            // 
            this.spltMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltMain.Location = new System.Drawing.Point(0, 0);
            this.spltMain.Name = "spltMain";
            // 
            // spltMain.Panel1
            // 
            this.spltMain.Panel1.Controls.Add(this.gridTasks);
            // 
            // spltMain.Panel2
            // 
            this.spltMain.Panel2.Controls.Add(this.pnlMain);
            this.spltMain.Size = new System.Drawing.Size(716, 497);
            this.spltMain.SplitterDistance = 238;
            this.spltMain.TabIndex = 2;
            this.spltMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.spltMain_SplitterMoved);
            // 
            // gridTasks
            // 
            this.gridTasks.AllowUserToAddRows = false;
            this.gridTasks.AllowUserToDeleteRows = false;
            this.gridTasks.BackgroundColor = System.Drawing.Color.White;
            this.gridTasks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridTasks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridTasks.ColumnHeadersHeight = 40;
            this.gridTasks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridTasks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIcon,
            this.colName,
            this.colReady,
            this.colDuration,
            this.colStart,
            this.colFinish,
            this.colResources});
            this.gridTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTasks.Location = new System.Drawing.Point(0, 0);
            this.gridTasks.Name = "gridTasks";
            this.gridTasks.ReadOnly = true;
            this.gridTasks.RowHeadersVisible = false;
            this.gridTasks.RowHeadersWidth = 10;
            this.gridTasks.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.gridTasks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridTasks.ShowCellErrors = false;
            this.gridTasks.ShowEditingIcon = false;
            this.gridTasks.ShowRowErrors = false;
            this.gridTasks.Size = new System.Drawing.Size(238, 497);
            this.gridTasks.TabIndex = 1;
            this.gridTasks.SelectionChanged += new System.EventHandler(this.gridTasks_SelectionChanged);
            this.gridTasks.DoubleClick += new System.EventHandler(this.gridTasks_DoubleClick);
            // 
            // colIcon
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = "System.Drawing.Image";
            this.colIcon.DefaultCellStyle = dataGridViewCellStyle2;
            this.colIcon.HeaderText = "";
            this.colIcon.Name = "colIcon";
            this.colIcon.ReadOnly = true;
            this.colIcon.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colIcon.Width = 20;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colName.HeaderText = "Task";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 37;
            // 
            // colReady
            // 
            this.colReady.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colReady.HeaderText = "% Comp";
            this.colReady.Name = "colReady";
            this.colReady.ReadOnly = true;
            this.colReady.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colReady.Visible = false;
            this.colReady.Width = 46;
            // 
            // colDuration
            // 
            this.colDuration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDuration.HeaderText = "Length";
            this.colDuration.Name = "colDuration";
            this.colDuration.ReadOnly = true;
            this.colDuration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDuration.Width = 46;
            // 
            // colStart
            // 
            this.colStart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colStart.HeaderText = "Start";
            this.colStart.Name = "colStart";
            this.colStart.ReadOnly = true;
            this.colStart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStart.Width = 35;
            // 
            // colFinish
            // 
            this.colFinish.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colFinish.HeaderText = "Finish";
            this.colFinish.Name = "colFinish";
            this.colFinish.ReadOnly = true;
            this.colFinish.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFinish.Width = 40;
            // 
            // colResources
            // 
            this.colResources.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colResources.HeaderText = "Resources";
            this.colResources.Name = "colResources";
            this.colResources.ReadOnly = true;
            this.colResources.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colResources.Width = 64;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlChart);
            this.pnlMain.Controls.Add(this.scrVertical);
            this.pnlMain.Controls.Add(this.scrHorizontal);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(474, 497);
            this.pnlMain.TabIndex = 2;
            // 
            // pnlChart
            // 
            this.pnlChart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlChart.ContextMenuStrip = this.menuChart;
            this.pnlChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart.Location = new System.Drawing.Point(0, 0);
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Size = new System.Drawing.Size(458, 481);
            this.pnlChart.TabIndex = 2;
            this.pnlChart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlChart_MouseDown);
            this.pnlChart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlChart_MouseDoubleClick);
            this.pnlChart.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlChart_Paint);
            // 
            // menuChart
            // 
            this.menuChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.menuChart.Name = "menuChart";
            this.menuChart.Size = new System.Drawing.Size(125, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuZoomDays,
            this.mnuZoomWeeks,
            this.mnuZoomMonths});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem1.Text = "Zoom to";
            // 
            // mnuZoomDays
            // 
            this.mnuZoomDays.Name = "mnuZoomDays";
            this.mnuZoomDays.Size = new System.Drawing.Size(120, 22);
            this.mnuZoomDays.Text = "Days";
            this.mnuZoomDays.Click += new System.EventHandler(this.mnuZoomDays_Click);
            // 
            // mnuZoomWeeks
            // 
            this.mnuZoomWeeks.Name = "mnuZoomWeeks";
            this.mnuZoomWeeks.Size = new System.Drawing.Size(120, 22);
            this.mnuZoomWeeks.Text = "Weeks";
            this.mnuZoomWeeks.Click += new System.EventHandler(this.mnuZoomWeeks_Click);
            // 
            // mnuZoomMonths
            // 
            this.mnuZoomMonths.Name = "mnuZoomMonths";
            this.mnuZoomMonths.Size = new System.Drawing.Size(120, 22);
            this.mnuZoomMonths.Text = "Months";
            this.mnuZoomMonths.Click += new System.EventHandler(this.mnuZoomMonths_Click);
            // 
            // scrVertical
            // 
            this.scrVertical.Dock = System.Windows.Forms.DockStyle.Right;
            this.scrVertical.Location = new System.Drawing.Point(458, 0);
            this.scrVertical.Name = "scrVertical";
            this.scrVertical.Size = new System.Drawing.Size(16, 481);
            this.scrVertical.TabIndex = 1;
            this.scrVertical.Visible = false;
            // 
            // scrHorizontal
            // 
            this.scrHorizontal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.scrHorizontal.Location = new System.Drawing.Point(0, 481);
            this.scrHorizontal.Name = "scrHorizontal";
            this.scrHorizontal.Size = new System.Drawing.Size(474, 16);
            this.scrHorizontal.TabIndex = 0;
            this.scrHorizontal.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrHorizontal_Scroll);
            // 
            // imgTaskIcons
            // 
            this.imgTaskIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTaskIcons.ImageStream")));
            this.imgTaskIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imgTaskIcons.Images.SetKeyName(0, "icon_ok.gif");
            // 
            // ProjectChartControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.spltMain);
            this.DoubleBuffered = true;
            this.Name = "ProjectChartControl";
            this.Size = new System.Drawing.Size(716, 497);
            this.Load += new System.EventHandler(this.ProjectChartControl_Load);
            this.spltMain.Panel1.ResumeLayout(false);
            this.spltMain.Panel2.ResumeLayout(false);
            this.spltMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTasks)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.menuChart.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer spltMain;
        private System.Windows.Forms.DataGridView gridTasks;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.VScrollBar scrVertical;
        private System.Windows.Forms.HScrollBar scrHorizontal;
        private System.Windows.Forms.Panel pnlChart;
        private System.Windows.Forms.ContextMenuStrip menuChart;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuZoomDays;
        private System.Windows.Forms.ToolStripMenuItem mnuZoomWeeks;
        private System.Windows.Forms.ToolStripMenuItem mnuZoomMonths;
        private System.Windows.Forms.ImageList imgTaskIcons;
        private System.Windows.Forms.DataGridViewImageColumn colIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReady;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDuration;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFinish;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResources;
    }
}
