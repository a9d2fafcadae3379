using System;
using System.Drawing;
using System.Windows.Forms;

namespace Entrepreneur.UI
{
    partial class GameForm
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
       
        /// <summary>
        /// Disposes resources used by the form.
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
 
        #region Windows Forms Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GameForm));
        	this.statusBar = new System.Windows.Forms.StatusStrip();
        	this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
        	this.lblCash = new System.Windows.Forms.ToolStripStatusLabel();
        	this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
        	this.lblUnassigned = new System.Windows.Forms.ToolStripStatusLabel();
        	this.lblMarketSize = new System.Windows.Forms.ToolStripStatusLabel();
        	this.lblSize = new System.Windows.Forms.ToolStripStatusLabel();
        	this.lblOwners = new System.Windows.Forms.ToolStripStatusLabel();
        	this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
        	this.lblNewMail = new System.Windows.Forms.ToolStripStatusLabel();
        	this.lblClock = new System.Windows.Forms.ToolStripStatusLabel();
        	this.menuStrip = new System.Windows.Forms.MenuStrip();
        	this.mnuMenu = new System.Windows.Forms.ToolStripMenuItem();
        	this.mnuEmails = new System.Windows.Forms.ToolStripMenuItem();
        	this.mnuProject = new System.Windows.Forms.ToolStripMenuItem();
        	this.mnuCalendar = new System.Windows.Forms.ToolStripMenuItem();
        	this.mnuCompany = new System.Windows.Forms.ToolStripMenuItem();
        	this.mnuInternet = new System.Windows.Forms.ToolStripMenuItem();
        	this.entrepreneurToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        	this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
        	this.mnuGoDay = new System.Windows.Forms.ToolStripMenuItem();
        	this.mnuGoWeek = new System.Windows.Forms.ToolStripMenuItem();
        	this.barCompany = new System.Windows.Forms.ToolStrip();
        	this.mnuProfile = new System.Windows.Forms.ToolStripButton();
        	this.mnuFinance = new System.Windows.Forms.ToolStripButton();
        	this.mnuEmployees = new System.Windows.Forms.ToolStripButton();
        	this.mnuOrgChart = new System.Windows.Forms.ToolStripButton();
        	this.mnuRecruitment = new System.Windows.Forms.ToolStripButton();
        	this.mnuPR = new System.Windows.Forms.ToolStripButton();
        	this.mnuTraining = new System.Windows.Forms.ToolStripButton();
        	this.mnuSoftwares = new System.Windows.Forms.ToolStripButton();
        	this.mnuPublicView = new System.Windows.Forms.ToolStripButton();
        	this.mnuShareholders = new System.Windows.Forms.ToolStripButton();
        	this.statusBar.SuspendLayout();
        	this.menuStrip.SuspendLayout();
        	this.barCompany.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// statusBar
        	// 
        	this.statusBar.BackColor = System.Drawing.SystemColors.ActiveCaption;
        	this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        	        	        	this.toolStripStatusLabel1,
        	        	        	this.lblCash,
        	        	        	this.toolStripStatusLabel6,
        	        	        	this.lblUnassigned,
        	        	        	this.lblMarketSize,
        	        	        	this.lblSize,
        	        	        	this.lblOwners,
        	        	        	this.toolStripStatusLabel2,
        	        	        	this.lblNewMail,
        	        	        	this.lblClock});
        	this.statusBar.Location = new System.Drawing.Point(0, 443);
        	this.statusBar.Name = "statusBar";
        	this.statusBar.Size = new System.Drawing.Size(806, 28);
        	this.statusBar.TabIndex = 1;
        	this.statusBar.Text = "statusStrip1";
        	// 
        	// toolStripStatusLabel1
        	// 
        	this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        	this.toolStripStatusLabel1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        	this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.White;
        	this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
        	this.toolStripStatusLabel1.Size = new System.Drawing.Size(72, 23);
        	this.toolStripStatusLabel1.Text = "Account:";
        	// 
        	// lblCash
        	// 
        	this.lblCash.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
        	this.lblCash.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        	this.lblCash.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        	this.lblCash.ForeColor = System.Drawing.Color.White;
        	this.lblCash.Name = "lblCash";
        	this.lblCash.Size = new System.Drawing.Size(162, 23);
        	this.lblCash.Text = "toolStripStatusLabel3";
        	// 
        	// toolStripStatusLabel6
        	// 
        	this.toolStripStatusLabel6.ForeColor = System.Drawing.Color.White;
        	this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
        	this.toolStripStatusLabel6.Size = new System.Drawing.Size(66, 23);
        	this.toolStripStatusLabel6.Text = "Unassigned:";
        	// 
        	// lblUnassigned
        	// 
        	this.lblUnassigned.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
        	this.lblUnassigned.ForeColor = System.Drawing.Color.White;
        	this.lblUnassigned.Name = "lblUnassigned";
        	this.lblUnassigned.Size = new System.Drawing.Size(53, 23);
        	this.lblUnassigned.Text = "0 person";
        	// 
        	// lblMarketSize
        	// 
        	this.lblMarketSize.ForeColor = System.Drawing.Color.White;
        	this.lblMarketSize.Name = "lblMarketSize";
        	this.lblMarketSize.Size = new System.Drawing.Size(77, 23);
        	this.lblMarketSize.Text = "Local company";
        	this.lblMarketSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// lblSize
        	// 
        	this.lblSize.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
        	this.lblSize.ForeColor = System.Drawing.Color.White;
        	this.lblSize.Name = "lblSize";
        	this.lblSize.Size = new System.Drawing.Size(53, 23);
        	this.lblSize.Text = "0 person";
        	// 
        	// lblOwners
        	// 
        	this.lblOwners.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
        	this.lblOwners.ForeColor = System.Drawing.Color.White;
        	this.lblOwners.Image = ((System.Drawing.Image)(resources.GetObject("lblOwners.Image")));
        	this.lblOwners.Name = "lblOwners";
        	this.lblOwners.Size = new System.Drawing.Size(64, 23);
        	this.lblOwners.Text = "Owners";
        	this.lblOwners.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// toolStripStatusLabel2
        	// 
        	this.toolStripStatusLabel2.AutoSize = false;
        	this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
        	this.toolStripStatusLabel2.Size = new System.Drawing.Size(161, 23);
        	this.toolStripStatusLabel2.Spring = true;
        	// 
        	// lblNewMail
        	// 
        	this.lblNewMail.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
        	this.lblNewMail.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
        	this.lblNewMail.ForeColor = System.Drawing.Color.White;
        	this.lblNewMail.Image = ((System.Drawing.Image)(resources.GetObject("lblNewMail.Image")));
        	this.lblNewMail.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        	this.lblNewMail.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
        	this.lblNewMail.Name = "lblNewMail";
        	this.lblNewMail.Size = new System.Drawing.Size(77, 23);
        	this.lblNewMail.Text = "1 new mail";
        	this.lblNewMail.Click += new System.EventHandler(this.mnuEmails_Click);
        	// 
        	// lblClock
        	// 
        	this.lblClock.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
        	this.lblClock.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
        	this.lblClock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        	this.lblClock.ForeColor = System.Drawing.Color.White;
        	this.lblClock.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        	this.lblClock.Name = "lblClock";
        	this.lblClock.Size = new System.Drawing.Size(67, 17);
        	this.lblClock.Text = "2007.07.07";
        	this.lblClock.ToolTipText = "Current Date";
        	this.lblClock.Click += new System.EventHandler(this.mnuCalendar_Click);
        	// 
        	// menuStrip
        	// 
        	this.menuStrip.AllowMerge = false;
        	this.menuStrip.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        	this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        	        	        	this.mnuMenu,
        	        	        	this.mnuEmails,
        	        	        	this.mnuProject,
        	        	        	this.mnuCalendar,
        	        	        	this.mnuCompany,
        	        	        	this.mnuInternet,
        	        	        	this.entrepreneurToolStripMenuItem,
        	        	        	this.toolStripMenuItem2,
        	        	        	this.mnuGoDay,
        	        	        	this.mnuGoWeek});
        	this.menuStrip.Location = new System.Drawing.Point(0, 0);
        	this.menuStrip.Name = "menuStrip";
        	this.menuStrip.Size = new System.Drawing.Size(806, 38);
        	this.menuStrip.TabIndex = 3;
        	this.menuStrip.Text = "File";
        	// 
        	// mnuMenu
        	// 
        	this.mnuMenu.Image = ((System.Drawing.Image)(resources.GetObject("mnuMenu.Image")));
        	this.mnuMenu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        	this.mnuMenu.Name = "mnuMenu";
        	this.mnuMenu.Size = new System.Drawing.Size(65, 34);
        	this.mnuMenu.Text = "Menu";
        	this.mnuMenu.Click += new System.EventHandler(this.mnuMenu_Click);
        	// 
        	// mnuEmails
        	// 
        	this.mnuEmails.Image = ((System.Drawing.Image)(resources.GetObject("mnuEmails.Image")));
        	this.mnuEmails.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        	this.mnuEmails.Name = "mnuEmails";
        	this.mnuEmails.Size = new System.Drawing.Size(75, 34);
        	this.mnuEmails.Text = "Emails";
        	this.mnuEmails.Click += new System.EventHandler(this.mnuEmails_Click);
        	// 
        	// mnuProject
        	// 
        	this.mnuProject.Image = ((System.Drawing.Image)(resources.GetObject("mnuProject.Image")));
        	this.mnuProject.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        	this.mnuProject.ImageTransparentColor = System.Drawing.Color.White;
        	this.mnuProject.Name = "mnuProject";
        	this.mnuProject.Size = new System.Drawing.Size(91, 34);
        	this.mnuProject.Text = "Projects";
        	this.mnuProject.Click += new System.EventHandler(this.mnuProject_Click);
        	// 
        	// mnuCalendar
        	// 
        	this.mnuCalendar.Image = ((System.Drawing.Image)(resources.GetObject("mnuCalendar.Image")));
        	this.mnuCalendar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        	this.mnuCalendar.ImageTransparentColor = System.Drawing.Color.White;
        	this.mnuCalendar.Name = "mnuCalendar";
        	this.mnuCalendar.Size = new System.Drawing.Size(95, 34);
        	this.mnuCalendar.Text = "Calendar";
        	this.mnuCalendar.Click += new System.EventHandler(this.mnuCalendar_Click);
        	// 
        	// mnuCompany
        	// 
        	this.mnuCompany.Image = ((System.Drawing.Image)(resources.GetObject("mnuCompany.Image")));
        	this.mnuCompany.Name = "mnuCompany";
        	this.mnuCompany.Size = new System.Drawing.Size(85, 34);
        	this.mnuCompany.Text = "Company";
        	this.mnuCompany.MouseEnter += new System.EventHandler(this.mnuCompany_MouseEnter);
        	this.mnuCompany.Click += new System.EventHandler(this.mnuCompany_Click);
        	// 
        	// mnuInternet
        	// 
        	this.mnuInternet.Image = ((System.Drawing.Image)(resources.GetObject("mnuInternet.Image")));
        	this.mnuInternet.Name = "mnuInternet";
        	this.mnuInternet.Size = new System.Drawing.Size(78, 34);
        	this.mnuInternet.Text = "Internet";
        	this.mnuInternet.Click += new System.EventHandler(this.mnuNews_Click);
        	// 
        	// entrepreneurToolStripMenuItem
        	// 
        	this.entrepreneurToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        	this.entrepreneurToolStripMenuItem.BackColor = System.Drawing.Color.Red;
        	this.entrepreneurToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        	this.entrepreneurToolStripMenuItem.Font = new System.Drawing.Font("Times New Roman", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        	this.entrepreneurToolStripMenuItem.ForeColor = System.Drawing.Color.White;
        	this.entrepreneurToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Red;
        	this.entrepreneurToolStripMenuItem.Name = "entrepreneurToolStripMenuItem";
        	this.entrepreneurToolStripMenuItem.Size = new System.Drawing.Size(111, 34);
        	this.entrepreneurToolStripMenuItem.Text = "Entrepreneur";
        	// 
        	// toolStripMenuItem2
        	// 
        	this.toolStripMenuItem2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        	this.toolStripMenuItem2.Enabled = false;
        	this.toolStripMenuItem2.Name = "toolStripMenuItem2";
        	this.toolStripMenuItem2.Size = new System.Drawing.Size(22, 34);
        	this.toolStripMenuItem2.Text = " ";
        	// 
        	// mnuGoDay
        	// 
        	this.mnuGoDay.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        	this.mnuGoDay.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        	this.mnuGoDay.Image = ((System.Drawing.Image)(resources.GetObject("mnuGoDay.Image")));
        	this.mnuGoDay.ImageTransparentColor = System.Drawing.Color.Fuchsia;
        	this.mnuGoDay.Name = "mnuGoDay";
        	this.mnuGoDay.Size = new System.Drawing.Size(65, 34);
        	this.mnuGoDay.Text = "Day";
        	this.mnuGoDay.Click += new System.EventHandler(this.mnuGoDay_Click);
        	// 
        	// mnuGoWeek
        	// 
        	this.mnuGoWeek.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        	this.mnuGoWeek.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        	this.mnuGoWeek.Image = ((System.Drawing.Image)(resources.GetObject("mnuGoWeek.Image")));
        	this.mnuGoWeek.ImageTransparentColor = System.Drawing.Color.Fuchsia;
        	this.mnuGoWeek.Name = "mnuGoWeek";
        	this.mnuGoWeek.Size = new System.Drawing.Size(77, 34);
        	this.mnuGoWeek.Text = "Week";
        	this.mnuGoWeek.Click += new System.EventHandler(this.mnuGoWeek_Click);
        	// 
        	// barCompany
        	// 
        	this.barCompany.Dock = System.Windows.Forms.DockStyle.Left;
        	this.barCompany.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        	this.barCompany.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        	this.barCompany.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        	        	        	this.mnuProfile,
        	        	        	this.mnuFinance,
        	        	        	this.mnuEmployees,
        	        	        	this.mnuOrgChart,
        	        	        	this.mnuRecruitment,
        	        	        	this.mnuPR,
        	        	        	this.mnuTraining,
        	        	        	this.mnuSoftwares,
        	        	        	this.mnuPublicView,
        	        	        	this.mnuShareholders});
        	this.barCompany.Location = new System.Drawing.Point(0, 38);
        	this.barCompany.Margin = new System.Windows.Forms.Padding(1);
        	this.barCompany.Name = "barCompany";
        	this.barCompany.Padding = new System.Windows.Forms.Padding(1);
        	this.barCompany.Size = new System.Drawing.Size(136, 405);
        	this.barCompany.TabIndex = 5;
        	this.barCompany.Text = "toolStrip1";
        	this.barCompany.Visible = false;
        	// 
        	// mnuProfile
        	// 
        	this.mnuProfile.Image = ((System.Drawing.Image)(resources.GetObject("mnuProfile.Image")));
        	this.mnuProfile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.mnuProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
        	this.mnuProfile.Margin = new System.Windows.Forms.Padding(1, 5, 1, 1);
        	this.mnuProfile.Name = "mnuProfile";
        	this.mnuProfile.Size = new System.Drawing.Size(129, 22);
        	this.mnuProfile.Text = "Profile";
        	this.mnuProfile.Click += new System.EventHandler(this.mnuProfile_Click);
        	// 
        	// mnuFinance
        	// 
        	this.mnuFinance.Image = ((System.Drawing.Image)(resources.GetObject("mnuFinance.Image")));
        	this.mnuFinance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.mnuFinance.ImageTransparentColor = System.Drawing.Color.Black;
        	this.mnuFinance.Margin = new System.Windows.Forms.Padding(0, 5, 0, 2);
        	this.mnuFinance.Name = "mnuFinance";
        	this.mnuFinance.Size = new System.Drawing.Size(131, 22);
        	this.mnuFinance.Text = "Finance";
        	this.mnuFinance.Click += new System.EventHandler(this.mnuFinance_Click);
        	// 
        	// mnuEmployees
        	// 
        	this.mnuEmployees.Image = ((System.Drawing.Image)(resources.GetObject("mnuEmployees.Image")));
        	this.mnuEmployees.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.mnuEmployees.ImageTransparentColor = System.Drawing.Color.Magenta;
        	this.mnuEmployees.Margin = new System.Windows.Forms.Padding(0, 5, 0, 2);
        	this.mnuEmployees.Name = "mnuEmployees";
        	this.mnuEmployees.Size = new System.Drawing.Size(131, 22);
        	this.mnuEmployees.Text = "Employees";
        	this.mnuEmployees.Click += new System.EventHandler(this.mnuEmployees_Click);
        	// 
        	// mnuOrgChart
        	// 
        	this.mnuOrgChart.Image = ((System.Drawing.Image)(resources.GetObject("mnuOrgChart.Image")));
        	this.mnuOrgChart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.mnuOrgChart.ImageTransparentColor = System.Drawing.Color.MidnightBlue;
        	this.mnuOrgChart.Margin = new System.Windows.Forms.Padding(0, 5, 0, 2);
        	this.mnuOrgChart.Name = "mnuOrgChart";
        	this.mnuOrgChart.Size = new System.Drawing.Size(131, 22);
        	this.mnuOrgChart.Text = "Organization";
        	this.mnuOrgChart.Click += new System.EventHandler(this.mnuOrgChart_Click);
        	// 
        	// mnuRecruitment
        	// 
        	this.mnuRecruitment.Image = ((System.Drawing.Image)(resources.GetObject("mnuRecruitment.Image")));
        	this.mnuRecruitment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.mnuRecruitment.ImageTransparentColor = System.Drawing.Color.White;
        	this.mnuRecruitment.Margin = new System.Windows.Forms.Padding(0, 5, 0, 2);
        	this.mnuRecruitment.Name = "mnuRecruitment";
        	this.mnuRecruitment.Size = new System.Drawing.Size(131, 22);
        	this.mnuRecruitment.Text = "Recruitment";
        	this.mnuRecruitment.Click += new System.EventHandler(this.mnuRecruitment_Click);
        	// 
        	// mnuPR
        	// 
        	this.mnuPR.Image = ((System.Drawing.Image)(resources.GetObject("mnuPR.Image")));
        	this.mnuPR.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.mnuPR.ImageTransparentColor = System.Drawing.Color.Magenta;
        	this.mnuPR.Margin = new System.Windows.Forms.Padding(0, 5, 0, 2);
        	this.mnuPR.Name = "mnuPR";
        	this.mnuPR.Size = new System.Drawing.Size(131, 22);
        	this.mnuPR.Text = "Public relations";
        	this.mnuPR.Click += new System.EventHandler(this.mnuPR_Click);
        	// 
        	// mnuTraining
        	// 
        	this.mnuTraining.Image = ((System.Drawing.Image)(resources.GetObject("mnuTraining.Image")));
        	this.mnuTraining.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.mnuTraining.ImageTransparentColor = System.Drawing.Color.MidnightBlue;
        	this.mnuTraining.Margin = new System.Windows.Forms.Padding(0, 5, 0, 2);
        	this.mnuTraining.Name = "mnuTraining";
        	this.mnuTraining.Size = new System.Drawing.Size(131, 22);
        	this.mnuTraining.Text = "Training";
        	this.mnuTraining.Click += new System.EventHandler(this.mnuTraining_Click);
        	// 
        	// mnuSoftwares
        	// 
        	this.mnuSoftwares.Image = ((System.Drawing.Image)(resources.GetObject("mnuSoftwares.Image")));
        	this.mnuSoftwares.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.mnuSoftwares.ImageTransparentColor = System.Drawing.Color.Magenta;
        	this.mnuSoftwares.Margin = new System.Windows.Forms.Padding(0, 5, 0, 2);
        	this.mnuSoftwares.Name = "mnuSoftwares";
        	this.mnuSoftwares.Size = new System.Drawing.Size(131, 22);
        	this.mnuSoftwares.Text = "References";
        	this.mnuSoftwares.Click += new System.EventHandler(this.mnuSoftwares_Click);
        	// 
        	// mnuPublicView
        	// 
        	this.mnuPublicView.Image = ((System.Drawing.Image)(resources.GetObject("mnuPublicView.Image")));
        	this.mnuPublicView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.mnuPublicView.ImageTransparentColor = System.Drawing.Color.Magenta;
        	this.mnuPublicView.Margin = new System.Windows.Forms.Padding(0, 5, 0, 2);
        	this.mnuPublicView.Name = "mnuPublicView";
        	this.mnuPublicView.Size = new System.Drawing.Size(131, 22);
        	this.mnuPublicView.Text = "Public view";
        	this.mnuPublicView.Click += new System.EventHandler(this.mnuPublicView_Click);
        	// 
        	// mnuShareholders
        	// 
        	this.mnuShareholders.Image = ((System.Drawing.Image)(resources.GetObject("mnuShareholders.Image")));
        	this.mnuShareholders.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	this.mnuShareholders.ImageTransparentColor = System.Drawing.Color.Magenta;
        	this.mnuShareholders.Margin = new System.Windows.Forms.Padding(0, 5, 0, 2);
        	this.mnuShareholders.Name = "mnuShareholders";
        	this.mnuShareholders.Size = new System.Drawing.Size(131, 22);
        	this.mnuShareholders.Text = "Shareholders";
        	this.mnuShareholders.Click += new System.EventHandler(this.mnuStakeholders_Click);
        	// 
        	// GameForm
        	// 
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        	this.BackColor = System.Drawing.Color.White;
        	this.ClientSize = new System.Drawing.Size(806, 471);
        	this.Controls.Add(this.barCompany);
        	this.Controls.Add(this.menuStrip);
        	this.Controls.Add(this.statusBar);
        	this.ForeColor = System.Drawing.Color.Black;
        	this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        	this.IsMdiContainer = true;
        	this.KeyPreview = true;
        	this.Name = "GameForm";
        	this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        	this.Text = "Entrepreneur";
        	this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GameForm_KeyDown);
        	this.statusBar.ResumeLayout(false);
        	this.statusBar.PerformLayout();
        	this.menuStrip.ResumeLayout(false);
        	this.menuStrip.PerformLayout();
        	this.barCompany.ResumeLayout(false);
        	this.barCompany.PerformLayout();
        	this.ResumeLayout(false);
        	this.PerformLayout();
        }
        private ToolStripStatusLabel lblOwners;
        private ToolStripButton mnuShareholders;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private StatusStrip statusBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripButton mnuFinance;
        private ToolStripButton mnuOrgChart;
        private ToolStrip barCompany;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripButton mnuRecruitment;
        private MenuStrip menuStrip;
        private ToolStripMenuItem mnuCalendar;
        private ToolStripMenuItem mnuProject;
        private ToolStripMenuItem mnuMenu;
        private ToolStripMenuItem mnuCompany;
        private ToolStripMenuItem mnuEmails;
        private ToolStripMenuItem mnuInternet;
        private ToolStripButton mnuEmployees;
        private ToolStripMenuItem mnuGoWeek;
        private ToolStripMenuItem mnuGoDay;
        private ToolStripButton mnuProfile;
        private ToolStripButton mnuPR;
        private ToolStripStatusLabel lblClock;
        private ToolStripStatusLabel lblNewMail;
        private ToolStripStatusLabel lblMarketSize;
        private ToolStripStatusLabel lblSize;
        private ToolStripStatusLabel lblCash;
        private ToolStripButton mnuTraining;
        private ToolStripStatusLabel lblUnassigned;
        private ToolStripMenuItem entrepreneurToolStripMenuItem;
        private ToolStripButton mnuSoftwares;
        private ToolStripButton mnuPublicView;
        #endregion
    }
}
