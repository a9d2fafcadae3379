namespace Entrepreneur.UI.Project
{
    partial class SoftwareProjectInfoControl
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoftwareProjectInfoControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabStatus = new System.Windows.Forms.TabPage();
            this.btnAutoGolive = new System.Windows.Forms.Button();
            this.btnAutoStatusMeeting = new System.Windows.Forms.Button();
            this.btnAutoKickoff = new System.Windows.Forms.Button();
            this.gridRisks = new System.Windows.Forms.DataGridView();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.btnOpenStatusReport = new System.Windows.Forms.Button();
            this.webStatusReport = new System.Windows.Forms.WebBrowser();
            this.lblStatusReportHeader = new System.Windows.Forms.Label();
            this.tabSchedule = new System.Windows.Forms.TabPage();
            this.ctrProjectChart = new ProjectChartControl();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.cmbEmployeeList = new System.Windows.Forms.ToolStripComboBox();
            this.btnAddEmployee = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbAssignedEmployee = new System.Windows.Forms.ToolStripComboBox();
            this.btnRemoveEmployee = new System.Windows.Forms.ToolStripButton();
            this.tabResources = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gridResources = new System.Windows.Forms.DataGridView();
            this.btnResAssignEmployeeAll = new System.Windows.Forms.Button();
            this.gridResEmployees = new System.Windows.Forms.DataGridView();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.chkResUnassignedOnly = new System.Windows.Forms.CheckBox();
            this.btnResAssignEmployee = new System.Windows.Forms.Button();
            this.tabTeam = new System.Windows.Forms.TabPage();
            this.ctrTeam = new TeamControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.optOvertimeWeekend = new System.Windows.Forms.RadioButton();
            this.optOvertimeEvening = new System.Windows.Forms.RadioButton();
            this.optOvertimeLittle = new System.Windows.Forms.RadioButton();
            this.optOvertimeNone = new System.Windows.Forms.RadioButton();
            this.trackOverworkPeriod = new System.Windows.Forms.TrackBar();
            this.lblOvertime = new System.Windows.Forms.Label();
            this.tabTimeSheet = new System.Windows.Forms.TabPage();
            this.cmbTimesheetGroup = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.gridTimeSheet = new System.Windows.Forms.DataGridView();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateTimeSheetTo = new System.Windows.Forms.DateTimePicker();
            this.label20 = new System.Windows.Forms.Label();
            this.dateTimeSheetFrom = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbTimeSheetEmployee = new System.Windows.Forms.ComboBox();
            this.tabFinance = new System.Windows.Forms.TabPage();
            this.gridFinance = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabDeliverables = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label17 = new System.Windows.Forms.Label();
            this.lstDeliverables = new System.Windows.Forms.CheckedListBox();
            this.tabArtifact = new System.Windows.Forms.TabPage();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.gridArtifacts = new System.Windows.Forms.DataGridView();
            this.colADocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colADate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAAuthor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblNextStatusMeeting = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.picIndicatorCost = new System.Windows.Forms.PictureBox();
            this.lblIndicatorDesc = new System.Windows.Forms.Label();
            this.picIndicatorAction = new System.Windows.Forms.PictureBox();
            this.picIndicatorQuality = new System.Windows.Forms.PictureBox();
            this.picIndicatorScope = new System.Windows.Forms.PictureBox();
            this.picIndicatorResources = new System.Windows.Forms.PictureBox();
            this.picIndicatorTime = new System.Windows.Forms.PictureBox();
            this.lblIndicatorActions = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblArchitecture = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ctrProjectInfo = new ProjectInfoControl();
            this.lblNoStatusReport = new System.Windows.Forms.Label();
            this.tabMain.SuspendLayout();
            this.tabStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRisks)).BeginInit();
            this.tabSchedule.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabResources.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridResources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResEmployees)).BeginInit();
            this.tabTeam.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackOverworkPeriod)).BeginInit();
            this.tabTimeSheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTimeSheet)).BeginInit();
            this.tabFinance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFinance)).BeginInit();
            this.tabDeliverables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabArtifact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridArtifacts)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicatorCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicatorAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicatorQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicatorScope)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicatorResources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicatorTime)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.tabStatus);
            this.tabMain.Controls.Add(this.tabSchedule);
            this.tabMain.Controls.Add(this.tabResources);
            this.tabMain.Controls.Add(this.tabTeam);
            this.tabMain.Controls.Add(this.tabTimeSheet);
            this.tabMain.Controls.Add(this.tabFinance);
            this.tabMain.Controls.Add(this.tabDeliverables);
            this.tabMain.Controls.Add(this.tabArtifact);
            this.tabMain.ImageList = this.imageList1;
            this.tabMain.Location = new System.Drawing.Point(0, 177);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(901, 285);
            this.tabMain.TabIndex = 1;
            this.tabMain.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabMain_Selected);
            // 
            // tabStatus
            // 
            this.tabStatus.Controls.Add(this.lblNoStatusReport);
            this.tabStatus.Controls.Add(this.btnAutoGolive);
            this.tabStatus.Controls.Add(this.btnAutoStatusMeeting);
            this.tabStatus.Controls.Add(this.btnAutoKickoff);
            this.tabStatus.Controls.Add(this.gridRisks);
            this.tabStatus.Controls.Add(this.label5);
            this.tabStatus.Controls.Add(this.btnOpenStatusReport);
            this.tabStatus.Controls.Add(this.webStatusReport);
            this.tabStatus.Controls.Add(this.lblStatusReportHeader);
            this.tabStatus.Location = new System.Drawing.Point(4, 23);
            this.tabStatus.Name = "tabStatus";
            this.tabStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabStatus.Size = new System.Drawing.Size(893, 258);
            this.tabStatus.TabIndex = 0;
            this.tabStatus.Text = "Status report";
            this.tabStatus.UseVisualStyleBackColor = true;
            // 
            // btnAutoGolive
            // 
            this.btnAutoGolive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutoGolive.Location = new System.Drawing.Point(757, 1);
            this.btnAutoGolive.Name = "btnAutoGolive";
            this.btnAutoGolive.Size = new System.Drawing.Size(133, 21);
            this.btnAutoGolive.TabIndex = 7;
            this.btnAutoGolive.Text = "Auto schedule Go live";
            this.btnAutoGolive.UseVisualStyleBackColor = true;
            this.btnAutoGolive.Visible = false;
            this.btnAutoGolive.Click += new System.EventHandler(this.btnAutoGolive_Click);
            // 
            // btnAutoStatusMeeting
            // 
            this.btnAutoStatusMeeting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutoStatusMeeting.Location = new System.Drawing.Point(586, 1);
            this.btnAutoStatusMeeting.Name = "btnAutoStatusMeeting";
            this.btnAutoStatusMeeting.Size = new System.Drawing.Size(164, 21);
            this.btnAutoStatusMeeting.TabIndex = 6;
            this.btnAutoStatusMeeting.Text = "Auto schedule Status meeting";
            this.btnAutoStatusMeeting.UseVisualStyleBackColor = true;
            this.btnAutoStatusMeeting.Visible = false;
            this.btnAutoStatusMeeting.Click += new System.EventHandler(this.btnAutoStatusMeeting_Click);
            // 
            // btnAutoKickoff
            // 
            this.btnAutoKickoff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutoKickoff.Location = new System.Drawing.Point(443, 1);
            this.btnAutoKickoff.Name = "btnAutoKickoff";
            this.btnAutoKickoff.Size = new System.Drawing.Size(137, 21);
            this.btnAutoKickoff.TabIndex = 5;
            this.btnAutoKickoff.Text = "Auto schedule Kickoff meeting";
            this.btnAutoKickoff.UseVisualStyleBackColor = true;
            this.btnAutoKickoff.Visible = false;
            this.btnAutoKickoff.Click += new System.EventHandler(this.btnAutoKickoff_Click);
            // 
            // gridRisks
            // 
            this.gridRisks.AllowUserToAddRows = false;
            this.gridRisks.AllowUserToDeleteRows = false;
            this.gridRisks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.gridRisks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gridRisks.BackgroundColor = System.Drawing.Color.White;
            this.gridRisks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridRisks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column15,
            this.Column16});
            this.gridRisks.Location = new System.Drawing.Point(6, 24);
            this.gridRisks.Name = "gridRisks";
            this.gridRisks.ReadOnly = true;
            this.gridRisks.RowHeadersVisible = false;
            this.gridRisks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridRisks.Size = new System.Drawing.Size(282, 194);
            this.gridRisks.TabIndex = 4;
            this.gridRisks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridRisks_KeyDown);
            // 
            // Column15
            // 
            this.Column15.HeaderText = "Risk";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            this.Column15.Width = 53;
            // 
            // Column16
            // 
            this.Column16.HeaderText = "Chance";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            this.Column16.Width = 69;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Risks:";
            // 
            // btnOpenStatusReport
            // 
            this.btnOpenStatusReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOpenStatusReport.Location = new System.Drawing.Point(294, 24);
            this.btnOpenStatusReport.Name = "btnOpenStatusReport";
            this.btnOpenStatusReport.Size = new System.Drawing.Size(122, 21);
            this.btnOpenStatusReport.TabIndex = 2;
            this.btnOpenStatusReport.Text = "Open Status Report";
            this.btnOpenStatusReport.UseVisualStyleBackColor = true;
            this.btnOpenStatusReport.Click += new System.EventHandler(this.btnOpenStatusReport_Click);
            // 
            // webStatusReport
            // 
            this.webStatusReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.webStatusReport.Location = new System.Drawing.Point(294, 48);
            this.webStatusReport.MinimumSize = new System.Drawing.Size(20, 20);
            this.webStatusReport.Name = "webStatusReport";
            this.webStatusReport.Size = new System.Drawing.Size(593, 205);
            this.webStatusReport.TabIndex = 1;
            // 
            // lblStatusReportHeader
            // 
            this.lblStatusReportHeader.AutoSize = true;
            this.lblStatusReportHeader.Location = new System.Drawing.Point(291, 5);
            this.lblStatusReportHeader.Name = "lblStatusReportHeader";
            this.lblStatusReportHeader.Size = new System.Drawing.Size(35, 13);
            this.lblStatusReportHeader.TabIndex = 0;
            this.lblStatusReportHeader.Text = "label4";
            // 
            // tabSchedule
            // 
            this.tabSchedule.Controls.Add(this.ctrProjectChart);
            this.tabSchedule.Controls.Add(this.toolStrip1);
            this.tabSchedule.Location = new System.Drawing.Point(4, 23);
            this.tabSchedule.Name = "tabSchedule";
            this.tabSchedule.Padding = new System.Windows.Forms.Padding(3);
            this.tabSchedule.Size = new System.Drawing.Size(893, 258);
            this.tabSchedule.TabIndex = 1;
            this.tabSchedule.Text = "Schedule";
            this.tabSchedule.UseVisualStyleBackColor = true;
            // 
            // ctrProjectChart
            // 
            this.ctrProjectChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrProjectChart.BackColor = System.Drawing.Color.White;
            this.ctrProjectChart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctrProjectChart.Location = new System.Drawing.Point(0, 28);
            this.ctrProjectChart.Name = "ctrProjectChart";
            this.ctrProjectChart.Size = new System.Drawing.Size(890, 238);
            this.ctrProjectChart.TabIndex = 1;
            this.ctrProjectChart.TaskSelectionChanged += new System.EventHandler(this.ctrProjectChart_TaskSelectionChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmbEmployeeList,
            this.btnAddEmployee,
            this.toolStripSeparator1,
            this.cmbAssignedEmployee,
            this.btnRemoveEmployee});
            this.toolStrip1.Location = new System.Drawing.Point(3, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(887, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // cmbEmployeeList
            // 
            this.cmbEmployeeList.AutoSize = false;
            this.cmbEmployeeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmployeeList.MaxDropDownItems = 20;
            this.cmbEmployeeList.Name = "cmbEmployeeList";
            this.cmbEmployeeList.Size = new System.Drawing.Size(250, 21);
            // 
            // btnAddEmployee
            // 
            this.btnAddEmployee.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAddEmployee.Image = ((System.Drawing.Image)(resources.GetObject("btnAddEmployee.Image")));
            this.btnAddEmployee.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddEmployee.Name = "btnAddEmployee";
            this.btnAddEmployee.Size = new System.Drawing.Size(91, 22);
            this.btnAddEmployee.Text = "Assign employee";
            this.btnAddEmployee.Click += new System.EventHandler(this.btnAddEmployee_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // cmbAssignedEmployee
            // 
            this.cmbAssignedEmployee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAssignedEmployee.Name = "cmbAssignedEmployee";
            this.cmbAssignedEmployee.Size = new System.Drawing.Size(121, 25);
            // 
            // btnRemoveEmployee
            // 
            this.btnRemoveEmployee.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnRemoveEmployee.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveEmployee.Image")));
            this.btnRemoveEmployee.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemoveEmployee.Name = "btnRemoveEmployee";
            this.btnRemoveEmployee.Size = new System.Drawing.Size(99, 22);
            this.btnRemoveEmployee.Text = "Remove employee";
            this.btnRemoveEmployee.Click += new System.EventHandler(this.btnRemoveEmployee_Click);
            // 
            // tabResources
            // 
            this.tabResources.Controls.Add(this.splitContainer1);
            this.tabResources.Location = new System.Drawing.Point(4, 23);
            this.tabResources.Name = "tabResources";
            this.tabResources.Padding = new System.Windows.Forms.Padding(3);
            this.tabResources.Size = new System.Drawing.Size(893, 258);
            this.tabResources.TabIndex = 8;
            this.tabResources.Text = "Resources";
            this.tabResources.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(-1, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gridResources);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnResAssignEmployeeAll);
            this.splitContainer1.Panel2.Controls.Add(this.gridResEmployees);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.chkResUnassignedOnly);
            this.splitContainer1.Panel2.Controls.Add(this.btnResAssignEmployee);
            this.splitContainer1.Size = new System.Drawing.Size(894, 266);
            this.splitContainer1.SplitterDistance = 117;
            this.splitContainer1.TabIndex = 5;
            // 
            // gridResources
            // 
            this.gridResources.AllowUserToAddRows = false;
            this.gridResources.AllowUserToDeleteRows = false;
            this.gridResources.AllowUserToOrderColumns = true;
            this.gridResources.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridResources.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridResources.Location = new System.Drawing.Point(0, 0);
            this.gridResources.MultiSelect = false;
            this.gridResources.Name = "gridResources";
            this.gridResources.RowHeadersVisible = false;
            this.gridResources.Size = new System.Drawing.Size(894, 117);
            this.gridResources.TabIndex = 1;
            this.gridResources.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridResources_CellContentClick);
            // 
            // btnResAssignEmployeeAll
            // 
            this.btnResAssignEmployeeAll.Location = new System.Drawing.Point(537, 0);
            this.btnResAssignEmployeeAll.Name = "btnResAssignEmployeeAll";
            this.btnResAssignEmployeeAll.Size = new System.Drawing.Size(147, 25);
            this.btnResAssignEmployeeAll.TabIndex = 9;
            this.btnResAssignEmployeeAll.Text = "Assign person to all tasks";
            this.btnResAssignEmployeeAll.UseVisualStyleBackColor = true;
            this.btnResAssignEmployeeAll.Click += new System.EventHandler(this.btnResAssignEmployeeAll_Click);
            // 
            // gridResEmployees
            // 
            this.gridResEmployees.AllowUserToAddRows = false;
            this.gridResEmployees.AllowUserToDeleteRows = false;
            this.gridResEmployees.AllowUserToOrderColumns = true;
            this.gridResEmployees.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridResEmployees.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gridResEmployees.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridResEmployees.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column5,
            this.Column11,
            this.Column12,
            this.Column13,
            this.Column14});
            this.gridResEmployees.Location = new System.Drawing.Point(1, 28);
            this.gridResEmployees.Name = "gridResEmployees";
            this.gridResEmployees.ReadOnly = true;
            this.gridResEmployees.RowHeadersVisible = false;
            this.gridResEmployees.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridResEmployees.Size = new System.Drawing.Size(893, 117);
            this.gridResEmployees.TabIndex = 8;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Name";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 60;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Position";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Width = 69;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Rate";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Width = 55;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Assignment";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Width = 86;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "Skills";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column14.Width = 56;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Resources:";
            // 
            // chkResUnassignedOnly
            // 
            this.chkResUnassignedOnly.AutoSize = true;
            this.chkResUnassignedOnly.Checked = true;
            this.chkResUnassignedOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkResUnassignedOnly.Location = new System.Drawing.Point(127, 5);
            this.chkResUnassignedOnly.Name = "chkResUnassignedOnly";
            this.chkResUnassignedOnly.Size = new System.Drawing.Size(157, 17);
            this.chkResUnassignedOnly.TabIndex = 6;
            this.chkResUnassignedOnly.Text = "Unassigned employees only";
            this.chkResUnassignedOnly.UseVisualStyleBackColor = true;
            this.chkResUnassignedOnly.CheckedChanged += new System.EventHandler(this.chkResUnassignedOnly_CheckedChanged);
            // 
            // btnResAssignEmployee
            // 
            this.btnResAssignEmployee.Location = new System.Drawing.Point(302, 0);
            this.btnResAssignEmployee.Name = "btnResAssignEmployee";
            this.btnResAssignEmployee.Size = new System.Drawing.Size(212, 25);
            this.btnResAssignEmployee.TabIndex = 5;
            this.btnResAssignEmployee.Text = "Assign person to the project automatically";
            this.btnResAssignEmployee.UseVisualStyleBackColor = true;
            this.btnResAssignEmployee.Click += new System.EventHandler(this.btnResAssignEmployee_Click);
            // 
            // tabTeam
            // 
            this.tabTeam.Controls.Add(this.ctrTeam);
            this.tabTeam.Controls.Add(this.groupBox1);
            this.tabTeam.Location = new System.Drawing.Point(4, 23);
            this.tabTeam.Name = "tabTeam";
            this.tabTeam.Padding = new System.Windows.Forms.Padding(3);
            this.tabTeam.Size = new System.Drawing.Size(893, 258);
            this.tabTeam.TabIndex = 10;
            this.tabTeam.Text = "Team";
            this.tabTeam.UseVisualStyleBackColor = true;
            // 
            // ctrTeam
            // 
            this.ctrTeam.AutoSize = true;
            this.ctrTeam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrTeam.Location = new System.Drawing.Point(275, 6);
            this.ctrTeam.Name = "ctrTeam";
            this.ctrTeam.Size = new System.Drawing.Size(128, 129);
            this.ctrTeam.TabIndex = 3;
            this.ctrTeam.Talked += new System.EventHandler(this.ctrTeam_Talked);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.optOvertimeWeekend);
            this.groupBox1.Controls.Add(this.optOvertimeEvening);
            this.groupBox1.Controls.Add(this.optOvertimeLittle);
            this.groupBox1.Controls.Add(this.optOvertimeNone);
            this.groupBox1.Controls.Add(this.trackOverworkPeriod);
            this.groupBox1.Controls.Add(this.lblOvertime);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(263, 138);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Overtime";
            // 
            // optOvertimeWeekend
            // 
            this.optOvertimeWeekend.AutoSize = true;
            this.optOvertimeWeekend.ForeColor = System.Drawing.Color.Red;
            this.optOvertimeWeekend.Location = new System.Drawing.Point(11, 99);
            this.optOvertimeWeekend.Name = "optOvertimeWeekend";
            this.optOvertimeWeekend.Size = new System.Drawing.Size(118, 17);
            this.optOvertimeWeekend.TabIndex = 6;
            this.optOvertimeWeekend.TabStop = true;
            this.optOvertimeWeekend.Text = "Work on weekends";
            this.optOvertimeWeekend.UseVisualStyleBackColor = true;
            this.optOvertimeWeekend.CheckedChanged += new System.EventHandler(this.optOvertimeWeekend_CheckedChanged);
            // 
            // optOvertimeEvening
            // 
            this.optOvertimeEvening.AutoSize = true;
            this.optOvertimeEvening.ForeColor = System.Drawing.Color.Red;
            this.optOvertimeEvening.Location = new System.Drawing.Point(11, 76);
            this.optOvertimeEvening.Name = "optOvertimeEvening";
            this.optOvertimeEvening.Size = new System.Drawing.Size(112, 17);
            this.optOvertimeEvening.TabIndex = 5;
            this.optOvertimeEvening.TabStop = true;
            this.optOvertimeEvening.Text = "Work on evenings";
            this.optOvertimeEvening.UseVisualStyleBackColor = true;
            this.optOvertimeEvening.CheckedChanged += new System.EventHandler(this.optOvertimeEvening_CheckedChanged);
            // 
            // optOvertimeLittle
            // 
            this.optOvertimeLittle.AutoSize = true;
            this.optOvertimeLittle.Location = new System.Drawing.Point(11, 53);
            this.optOvertimeLittle.Name = "optOvertimeLittle";
            this.optOvertimeLittle.Size = new System.Drawing.Size(90, 17);
            this.optOvertimeLittle.TabIndex = 4;
            this.optOvertimeLittle.TabStop = true;
            this.optOvertimeLittle.Text = "Little overtime";
            this.optOvertimeLittle.UseVisualStyleBackColor = true;
            this.optOvertimeLittle.CheckedChanged += new System.EventHandler(this.optOvertimeLittle_CheckedChanged);
            // 
            // optOvertimeNone
            // 
            this.optOvertimeNone.AutoSize = true;
            this.optOvertimeNone.Location = new System.Drawing.Point(11, 30);
            this.optOvertimeNone.Name = "optOvertimeNone";
            this.optOvertimeNone.Size = new System.Drawing.Size(82, 17);
            this.optOvertimeNone.TabIndex = 3;
            this.optOvertimeNone.TabStop = true;
            this.optOvertimeNone.Text = "No overtime";
            this.optOvertimeNone.UseVisualStyleBackColor = true;
            this.optOvertimeNone.CheckedChanged += new System.EventHandler(this.optOvertimeNone_CheckedChanged);
            // 
            // trackOverworkPeriod
            // 
            this.trackOverworkPeriod.LargeChange = 1;
            this.trackOverworkPeriod.Location = new System.Drawing.Point(111, 32);
            this.trackOverworkPeriod.Name = "trackOverworkPeriod";
            this.trackOverworkPeriod.Size = new System.Drawing.Size(146, 45);
            this.trackOverworkPeriod.TabIndex = 2;
            this.trackOverworkPeriod.Scroll += new System.EventHandler(this.trackOverworkPeriod_Scroll);
            // 
            // lblOvertime
            // 
            this.lblOvertime.Location = new System.Drawing.Point(111, 16);
            this.lblOvertime.Name = "lblOvertime";
            this.lblOvertime.Size = new System.Drawing.Size(149, 13);
            this.lblOvertime.TabIndex = 1;
            this.lblOvertime.Text = "For period:";
            this.lblOvertime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabTimeSheet
            // 
            this.tabTimeSheet.Controls.Add(this.cmbTimesheetGroup);
            this.tabTimeSheet.Controls.Add(this.label4);
            this.tabTimeSheet.Controls.Add(this.gridTimeSheet);
            this.tabTimeSheet.Controls.Add(this.dateTimeSheetTo);
            this.tabTimeSheet.Controls.Add(this.label20);
            this.tabTimeSheet.Controls.Add(this.dateTimeSheetFrom);
            this.tabTimeSheet.Controls.Add(this.label19);
            this.tabTimeSheet.Controls.Add(this.label18);
            this.tabTimeSheet.Controls.Add(this.cmbTimeSheetEmployee);
            this.tabTimeSheet.Location = new System.Drawing.Point(4, 23);
            this.tabTimeSheet.Name = "tabTimeSheet";
            this.tabTimeSheet.Padding = new System.Windows.Forms.Padding(3);
            this.tabTimeSheet.Size = new System.Drawing.Size(893, 258);
            this.tabTimeSheet.TabIndex = 6;
            this.tabTimeSheet.Text = "Timesheet";
            this.tabTimeSheet.UseVisualStyleBackColor = true;
            // 
            // cmbTimesheetGroup
            // 
            this.cmbTimesheetGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimesheetGroup.FormattingEnabled = true;
            this.cmbTimesheetGroup.Items.AddRange(new object[] {
            "",
            "Employee and Task",
            "Employee",
            "Task",
            "Day",
            "Month",
            "Year"});
            this.cmbTimesheetGroup.Location = new System.Drawing.Point(609, 6);
            this.cmbTimesheetGroup.Name = "cmbTimesheetGroup";
            this.cmbTimesheetGroup.Size = new System.Drawing.Size(121, 21);
            this.cmbTimesheetGroup.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(552, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Group by";
            // 
            // gridTimeSheet
            // 
            this.gridTimeSheet.AllowUserToAddRows = false;
            this.gridTimeSheet.AllowUserToDeleteRows = false;
            this.gridTimeSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridTimeSheet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridTimeSheet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10});
            this.gridTimeSheet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridTimeSheet.Location = new System.Drawing.Point(12, 35);
            this.gridTimeSheet.Name = "gridTimeSheet";
            this.gridTimeSheet.ReadOnly = true;
            this.gridTimeSheet.RowHeadersVisible = false;
            this.gridTimeSheet.Size = new System.Drawing.Size(872, 221);
            this.gridTimeSheet.TabIndex = 6;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column6.HeaderText = "Name";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 60;
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column7.HeaderText = "Date";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 55;
            // 
            // Column8
            // 
            this.Column8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column8.HeaderText = "Task";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 56;
            // 
            // Column9
            // 
            this.Column9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column9.HeaderText = "Hours";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 60;
            // 
            // Column10
            // 
            this.Column10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column10.HeaderText = "Cost";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 53;
            // 
            // dateTimeSheetTo
            // 
            this.dateTimeSheetTo.Location = new System.Drawing.Point(374, 6);
            this.dateTimeSheetTo.Name = "dateTimeSheetTo";
            this.dateTimeSheetTo.Size = new System.Drawing.Size(131, 20);
            this.dateTimeSheetTo.TabIndex = 5;
            this.dateTimeSheetTo.ValueChanged += new System.EventHandler(this.dateTimeSheetFrom_ValueChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(351, 8);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(20, 13);
            this.label20.TabIndex = 4;
            this.label20.Text = "To";
            // 
            // dateTimeSheetFrom
            // 
            this.dateTimeSheetFrom.Location = new System.Drawing.Point(217, 6);
            this.dateTimeSheetFrom.Name = "dateTimeSheetFrom";
            this.dateTimeSheetFrom.Size = new System.Drawing.Size(130, 20);
            this.dateTimeSheetFrom.TabIndex = 3;
            this.dateTimeSheetFrom.ValueChanged += new System.EventHandler(this.dateTimeSheetFrom_ValueChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(185, 8);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(33, 13);
            this.label19.TabIndex = 2;
            this.label19.Text = "From:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(7, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 13);
            this.label18.TabIndex = 1;
            this.label18.Text = "Employee:";
            // 
            // cmbTimeSheetEmployee
            // 
            this.cmbTimeSheetEmployee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeSheetEmployee.FormattingEnabled = true;
            this.cmbTimeSheetEmployee.Location = new System.Drawing.Point(63, 6);
            this.cmbTimeSheetEmployee.Name = "cmbTimeSheetEmployee";
            this.cmbTimeSheetEmployee.Size = new System.Drawing.Size(102, 21);
            this.cmbTimeSheetEmployee.TabIndex = 0;
            this.cmbTimeSheetEmployee.SelectedIndexChanged += new System.EventHandler(this.cmbTimeSheetEmployee_SelectedIndexChanged);
            // 
            // tabFinance
            // 
            this.tabFinance.Controls.Add(this.gridFinance);
            this.tabFinance.Location = new System.Drawing.Point(4, 23);
            this.tabFinance.Name = "tabFinance";
            this.tabFinance.Padding = new System.Windows.Forms.Padding(3);
            this.tabFinance.Size = new System.Drawing.Size(893, 258);
            this.tabFinance.TabIndex = 7;
            this.tabFinance.Text = "Finance";
            this.tabFinance.UseVisualStyleBackColor = true;
            // 
            // gridFinance
            // 
            this.gridFinance.AllowUserToAddRows = false;
            this.gridFinance.AllowUserToDeleteRows = false;
            this.gridFinance.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridFinance.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            this.gridFinance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFinance.Location = new System.Drawing.Point(3, 3);
            this.gridFinance.Name = "gridFinance";
            this.gridFinance.ReadOnly = true;
            this.gridFinance.Size = new System.Drawing.Size(887, 252);
            this.gridFinance.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column1.HeaderText = "Name";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 41;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column2.HeaderText = "Hours";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 41;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column3.HeaderText = "Rate";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 36;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column4.HeaderText = "Amount";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 49;
            // 
            // tabDeliverables
            // 
            this.tabDeliverables.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabDeliverables.Controls.Add(this.pictureBox1);
            this.tabDeliverables.Controls.Add(this.label17);
            this.tabDeliverables.Controls.Add(this.lstDeliverables);
            this.tabDeliverables.Location = new System.Drawing.Point(4, 23);
            this.tabDeliverables.Name = "tabDeliverables";
            this.tabDeliverables.Padding = new System.Windows.Forms.Padding(3);
            this.tabDeliverables.Size = new System.Drawing.Size(893, 258);
            this.tabDeliverables.TabIndex = 5;
            this.tabDeliverables.Text = "Deliverables";
            this.tabDeliverables.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(430, 23);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(384, 291);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 7);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(206, 13);
            this.label17.TabIndex = 1;
            this.label17.Text = "Project deliverables and Go Live Checklist";
            // 
            // lstDeliverables
            // 
            this.lstDeliverables.Enabled = false;
            this.lstDeliverables.FormattingEnabled = true;
            this.lstDeliverables.Location = new System.Drawing.Point(9, 23);
            this.lstDeliverables.Name = "lstDeliverables";
            this.lstDeliverables.Size = new System.Drawing.Size(326, 214);
            this.lstDeliverables.TabIndex = 0;
            // 
            // tabArtifact
            // 
            this.tabArtifact.Controls.Add(this.pictureBox2);
            this.tabArtifact.Controls.Add(this.gridArtifacts);
            this.tabArtifact.Location = new System.Drawing.Point(4, 23);
            this.tabArtifact.Name = "tabArtifact";
            this.tabArtifact.Size = new System.Drawing.Size(893, 258);
            this.tabArtifact.TabIndex = 4;
            this.tabArtifact.Text = "Project documents";
            this.tabArtifact.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(505, 23);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(384, 333);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // gridArtifacts
            // 
            this.gridArtifacts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridArtifacts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridArtifacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridArtifacts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colADocument,
            this.colADate,
            this.colAAuthor});
            this.gridArtifacts.Location = new System.Drawing.Point(3, 3);
            this.gridArtifacts.Name = "gridArtifacts";
            this.gridArtifacts.RowHeadersVisible = false;
            this.gridArtifacts.Size = new System.Drawing.Size(456, 260);
            this.gridArtifacts.TabIndex = 1;
            // 
            // colADocument
            // 
            this.colADocument.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colADocument.DataPropertyName = "Name";
            this.colADocument.HeaderText = "Document";
            this.colADocument.Name = "colADocument";
            this.colADocument.Width = 81;
            // 
            // colADate
            // 
            this.colADate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colADate.DataPropertyName = "Date";
            this.colADate.HeaderText = "Date";
            this.colADate.Name = "colADate";
            this.colADate.Width = 55;
            // 
            // colAAuthor
            // 
            this.colAAuthor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colAAuthor.DataPropertyName = "Author";
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colAAuthor.DefaultCellStyle = dataGridViewCellStyle1;
            this.colAAuthor.HeaderText = "Author";
            this.colAAuthor.Name = "colAAuthor";
            this.colAAuthor.Width = 63;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "error.ico");
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.Beige;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.lblNextStatusMeeting);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.picIndicatorCost);
            this.panel3.Controls.Add(this.lblIndicatorDesc);
            this.panel3.Controls.Add(this.picIndicatorAction);
            this.panel3.Controls.Add(this.picIndicatorQuality);
            this.panel3.Controls.Add(this.picIndicatorScope);
            this.panel3.Controls.Add(this.picIndicatorResources);
            this.panel3.Controls.Add(this.picIndicatorTime);
            this.panel3.Controls.Add(this.lblIndicatorActions);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Location = new System.Drawing.Point(549, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(352, 171);
            this.panel3.TabIndex = 8;
            // 
            // lblNextStatusMeeting
            // 
            this.lblNextStatusMeeting.AutoSize = true;
            this.lblNextStatusMeeting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNextStatusMeeting.Location = new System.Drawing.Point(252, 6);
            this.lblNextStatusMeeting.Name = "lblNextStatusMeeting";
            this.lblNextStatusMeeting.Size = new System.Drawing.Size(41, 13);
            this.lblNextStatusMeeting.TabIndex = 14;
            this.lblNextStatusMeeting.Text = "label2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(146, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Next status meeting:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label11.Location = new System.Drawing.Point(3, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(99, 16);
            this.label11.TabIndex = 12;
            this.label11.Text = "Project metrics:";
            // 
            // picIndicatorCost
            // 
            this.picIndicatorCost.BackColor = System.Drawing.Color.Black;
            this.picIndicatorCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picIndicatorCost.Location = new System.Drawing.Point(64, 34);
            this.picIndicatorCost.Name = "picIndicatorCost";
            this.picIndicatorCost.Size = new System.Drawing.Size(41, 43);
            this.picIndicatorCost.TabIndex = 6;
            this.picIndicatorCost.TabStop = false;
            // 
            // lblIndicatorDesc
            // 
            this.lblIndicatorDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIndicatorDesc.ForeColor = System.Drawing.Color.Red;
            this.lblIndicatorDesc.Location = new System.Drawing.Point(-2, 109);
            this.lblIndicatorDesc.Name = "lblIndicatorDesc";
            this.lblIndicatorDesc.Size = new System.Drawing.Size(344, 58);
            this.lblIndicatorDesc.TabIndex = 11;
            this.lblIndicatorDesc.Text = "label11";
            // 
            // picIndicatorAction
            // 
            this.picIndicatorAction.BackColor = System.Drawing.Color.Black;
            this.picIndicatorAction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picIndicatorAction.Location = new System.Drawing.Point(255, 34);
            this.picIndicatorAction.Name = "picIndicatorAction";
            this.picIndicatorAction.Size = new System.Drawing.Size(41, 43);
            this.picIndicatorAction.TabIndex = 10;
            this.picIndicatorAction.TabStop = false;
            // 
            // picIndicatorQuality
            // 
            this.picIndicatorQuality.BackColor = System.Drawing.Color.Black;
            this.picIndicatorQuality.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picIndicatorQuality.Location = new System.Drawing.Point(208, 34);
            this.picIndicatorQuality.Name = "picIndicatorQuality";
            this.picIndicatorQuality.Size = new System.Drawing.Size(41, 43);
            this.picIndicatorQuality.TabIndex = 9;
            this.picIndicatorQuality.TabStop = false;
            // 
            // picIndicatorScope
            // 
            this.picIndicatorScope.BackColor = System.Drawing.Color.Black;
            this.picIndicatorScope.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picIndicatorScope.Location = new System.Drawing.Point(160, 34);
            this.picIndicatorScope.Name = "picIndicatorScope";
            this.picIndicatorScope.Size = new System.Drawing.Size(41, 43);
            this.picIndicatorScope.TabIndex = 8;
            this.picIndicatorScope.TabStop = false;
            // 
            // picIndicatorResources
            // 
            this.picIndicatorResources.BackColor = System.Drawing.Color.Black;
            this.picIndicatorResources.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picIndicatorResources.Location = new System.Drawing.Point(112, 34);
            this.picIndicatorResources.Name = "picIndicatorResources";
            this.picIndicatorResources.Size = new System.Drawing.Size(41, 43);
            this.picIndicatorResources.TabIndex = 7;
            this.picIndicatorResources.TabStop = false;
            // 
            // picIndicatorTime
            // 
            this.picIndicatorTime.BackColor = System.Drawing.Color.Black;
            this.picIndicatorTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picIndicatorTime.Location = new System.Drawing.Point(17, 34);
            this.picIndicatorTime.Name = "picIndicatorTime";
            this.picIndicatorTime.Size = new System.Drawing.Size(41, 43);
            this.picIndicatorTime.TabIndex = 6;
            this.picIndicatorTime.TabStop = false;
            // 
            // lblIndicatorActions
            // 
            this.lblIndicatorActions.Location = new System.Drawing.Point(252, 80);
            this.lblIndicatorActions.Name = "lblIndicatorActions";
            this.lblIndicatorActions.Size = new System.Drawing.Size(46, 22);
            this.lblIndicatorActions.TabIndex = 5;
            this.lblIndicatorActions.Text = "Actions";
            this.lblIndicatorActions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(207, 80);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 22);
            this.label12.TabIndex = 4;
            this.label12.Text = "Quality";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(157, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(46, 22);
            this.label13.TabIndex = 3;
            this.label13.Text = "Scope";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(64, 80);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(42, 22);
            this.label14.TabIndex = 2;
            this.label14.Text = "Cost";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(97, 80);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 22);
            this.label15.TabIndex = 1;
            this.label15.Text = "Resources";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(16, 80);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(41, 22);
            this.label16.TabIndex = 0;
            this.label16.Text = "Time";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Beige;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.lblArchitecture);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Location = new System.Drawing.Point(434, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(114, 171);
            this.panel2.TabIndex = 10;
            // 
            // lblArchitecture
            // 
            this.lblArchitecture.Location = new System.Drawing.Point(4, 32);
            this.lblArchitecture.Name = "lblArchitecture";
            this.lblArchitecture.Size = new System.Drawing.Size(103, 118);
            this.lblArchitecture.TabIndex = 14;
            this.lblArchitecture.Text = "label4";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(3, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 16);
            this.label3.TabIndex = 13;
            this.label3.Text = "Architecture";
            // 
            // ctrProjectInfo
            // 
            this.ctrProjectInfo.BackColor = System.Drawing.Color.Beige;
            this.ctrProjectInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctrProjectInfo.Location = new System.Drawing.Point(0, 0);
            this.ctrProjectInfo.Name = "ctrProjectInfo";
            this.ctrProjectInfo.Size = new System.Drawing.Size(435, 171);
            this.ctrProjectInfo.TabIndex = 0;
            // 
            // lblNoStatusReport
            // 
            this.lblNoStatusReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNoStatusReport.ForeColor = System.Drawing.Color.Red;
            this.lblNoStatusReport.Location = new System.Drawing.Point(6, 221);
            this.lblNoStatusReport.Name = "lblNoStatusReport";
            this.lblNoStatusReport.Size = new System.Drawing.Size(282, 32);
            this.lblNoStatusReport.TabIndex = 8;
            this.lblNoStatusReport.Text = "Without status meeting you lose control of the project, the risks are higher";
            // 
            // SoftwareProjectInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.ctrProjectInfo);
            this.Name = "SoftwareProjectInfoControl";
            this.Size = new System.Drawing.Size(901, 462);
            this.tabMain.ResumeLayout(false);
            this.tabStatus.ResumeLayout(false);
            this.tabStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRisks)).EndInit();
            this.tabSchedule.ResumeLayout(false);
            this.tabSchedule.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabResources.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridResources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridResEmployees)).EndInit();
            this.tabTeam.ResumeLayout(false);
            this.tabTeam.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackOverworkPeriod)).EndInit();
            this.tabTimeSheet.ResumeLayout(false);
            this.tabTimeSheet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTimeSheet)).EndInit();
            this.tabFinance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFinance)).EndInit();
            this.tabDeliverables.ResumeLayout(false);
            this.tabDeliverables.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabArtifact.ResumeLayout(false);
            this.tabArtifact.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridArtifacts)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicatorCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicatorAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicatorQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicatorScope)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicatorResources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicatorTime)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ProjectInfoControl ctrProjectInfo;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabStatus;
        private System.Windows.Forms.TabPage tabSchedule;
        private System.Windows.Forms.TabPage tabArtifact;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private ProjectChartControl ctrProjectChart;
        private System.Windows.Forms.ToolStripComboBox cmbEmployeeList;
        private System.Windows.Forms.ToolStripButton btnAddEmployee;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox cmbAssignedEmployee;
        private System.Windows.Forms.ToolStripButton btnRemoveEmployee;
        private System.Windows.Forms.Label lblStatusReportHeader;
        private System.Windows.Forms.WebBrowser webStatusReport;
        private System.Windows.Forms.DataGridView gridArtifacts;
        private System.Windows.Forms.TabPage tabDeliverables;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckedListBox lstDeliverables;
        private System.Windows.Forms.TabPage tabTimeSheet;
        private System.Windows.Forms.DataGridView gridTimeSheet;
        private System.Windows.Forms.DateTimePicker dateTimeSheetTo;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DateTimePicker dateTimeSheetFrom;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbTimeSheetEmployee;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.TabPage tabFinance;
        private System.Windows.Forms.DataGridView gridFinance;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.TabPage tabResources;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView gridResources;
        private System.Windows.Forms.CheckBox chkResUnassignedOnly;
        private System.Windows.Forms.Button btnResAssignEmployee;
        private System.Windows.Forms.DataGridView gridResEmployees;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblNextStatusMeeting;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox picIndicatorCost;
        private System.Windows.Forms.Label lblIndicatorDesc;
        private System.Windows.Forms.PictureBox picIndicatorAction;
        private System.Windows.Forms.PictureBox picIndicatorQuality;
        private System.Windows.Forms.PictureBox picIndicatorScope;
        private System.Windows.Forms.PictureBox picIndicatorResources;
        private System.Windows.Forms.PictureBox picIndicatorTime;
        private System.Windows.Forms.Label lblIndicatorActions;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblArchitecture;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnResAssignEmployeeAll;
        private System.Windows.Forms.ComboBox cmbTimesheetGroup;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnOpenStatusReport;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colADocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn colADate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAAuthor;
        private System.Windows.Forms.TabPage tabTeam;
        private TeamControl ctrTeam;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblOvertime;
        private System.Windows.Forms.TrackBar trackOverworkPeriod;
        private System.Windows.Forms.RadioButton optOvertimeWeekend;
        private System.Windows.Forms.RadioButton optOvertimeEvening;
        private System.Windows.Forms.RadioButton optOvertimeLittle;
        private System.Windows.Forms.RadioButton optOvertimeNone;
        private System.Windows.Forms.DataGridView gridRisks;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnAutoStatusMeeting;
        private System.Windows.Forms.Button btnAutoKickoff;
        private System.Windows.Forms.Button btnAutoGolive;
        private System.Windows.Forms.Label lblNoStatusReport;
    }
}
