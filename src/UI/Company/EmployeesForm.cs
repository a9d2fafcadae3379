/*
 * Shows the player firm's employees in one grid whose columns are rebuilt for each of six views
 * chosen from a toolbar: payroll, HR, assignment, resource plan, skill matrix and personality.
 * Every toolbar button shares btnTop_Click, which picks a List method by the button's caption.
 * Each List method clears columns and rows, then calls AddEmployeeNameColumn so the name link and
 * mood icon are columns 0 and 1, and fills one row per employee through AddEmployeeName. Later
 * cell indexes are fixed positions that must match the order in which that view adds its columns.
 * The employee stored in each row's Tag is what gridEmployees_CellClick opens.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Entrepreneur.World;

namespace Entrepreneur.UI.Company
{
	public class EmployeesForm : System.Windows.Forms.Form
	{
        private IContainer components;
        private ToolStrip toolStrip1;
        private System.Windows.Forms.DataGridView gridEmployees;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSkill;
        private System.Windows.Forms.ToolStripButton btnTop;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton1;

		protected override void Dispose( bool disposing )
		{
            if (disposing && (components != null))
                components.Dispose();

			base.Dispose( disposing );
		}

        /// <summary>
        /// Every toolbar button wires Click to btnTop_Click, and the Text set here is the string
        /// that handler compares, so changing a caption changes which view the button opens. The
        /// grid is edited only from code (EditProgrammatically) and selects whole single rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeesForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnTop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.gridEmployees = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSkill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEmployees)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnTop,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(498, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnTop
            // 
            this.btnTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnTop.Image = ((System.Drawing.Image)(resources.GetObject("btnTop.Image")));
            this.btnTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTop.Name = "btnTop";
            this.btnTop.Size = new System.Drawing.Size(43, 22);
            this.btnTop.Text = "Payroll";
            this.btnTop.Click += new System.EventHandler(this.btnTop_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(25, 22);
            this.toolStripButton2.Text = "HR";
            this.toolStripButton2.Click += new System.EventHandler(this.btnTop_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(66, 22);
            this.toolStripButton3.Text = "Assignment";
            this.toolStripButton3.Click += new System.EventHandler(this.btnTop_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(79, 22);
            this.toolStripButton4.Text = "Resource plan";
            this.toolStripButton4.Click += new System.EventHandler(this.btnTop_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(61, 22);
            this.toolStripButton5.Text = "Skill matrix";
            this.toolStripButton5.Click += new System.EventHandler(this.btnTop_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(64, 22);
            this.toolStripButton1.Text = "Personality";
            this.toolStripButton1.Click += new System.EventHandler(this.btnTop_Click);
            // 
            // gridEmployees
            // 
            this.gridEmployees.AllowUserToAddRows = false;
            this.gridEmployees.AllowUserToDeleteRows = false;
            this.gridEmployees.BackgroundColor = System.Drawing.Color.White;
            this.gridEmployees.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridEmployees.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colSkill});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridEmployees.DefaultCellStyle = dataGridViewCellStyle1;
            this.gridEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEmployees.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridEmployees.Location = new System.Drawing.Point(0, 25);
            this.gridEmployees.MultiSelect = false;
            this.gridEmployees.Name = "gridEmployees";
            this.gridEmployees.RowHeadersVisible = false;
            this.gridEmployees.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridEmployees.ShowEditingIcon = false;
            this.gridEmployees.Size = new System.Drawing.Size(498, 419);
            this.gridEmployees.TabIndex = 2;
            this.gridEmployees.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridEmployees_CellClick);
            // 
            // colName
            // 
            this.colName.HeaderText = "Column1";
            this.colName.Name = "colName";
            // 
            // colSkill
            // 
            this.colSkill.HeaderText = "Column1";
            this.colSkill.Name = "colSkill";
            // 
            // EmployeesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 444);
            this.Controls.Add(this.gridEmployees);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EmployeesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "EmployeesForm";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEmployees)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        ///  Builds the screen with matrix of employees and their skill levels
        public EmployeesForm()
        {
            InitializeComponent();
            // Passing btnTop, the "Payroll" button, as sender makes the payroll view the first one
            // shown; the null event args are never read by the handler.
            btnTop_Click(btnTop, null);
        }

        /// <summary>
        /// Columns are name, icon, position and assignment, then one column per library skill. Rows
        /// walk SkillLibrary.Skills in the same order, so cell n starts at 4 and stays aligned with
        /// the skill columns.
        /// </summary>
        private void ListSkillMatrix()
        {
            //
            // Build column
            //
            gridEmployees.Columns.Clear();
            AddEmployeeNameColumn();
            gridEmployees.Columns.Add("colPosition", "Position");
            gridEmployees.Columns.Add("colProject", "Assignment");
            foreach (SkillLibraryEntry skill in SkillLibrary.Skills)
            {
                gridEmployees.Columns.Add("col" + skill.Name, skill.Name);
            }

            //
            //  Add data
            //
            gridEmployees.Rows.Clear();
            foreach (PlayerEmployee emp in Game.MyFirm.Employees)
            {
                // Rows.Add() returns the new row's index, which is used to fetch that row.
                DataGridViewRow row = gridEmployees.Rows[gridEmployees.Rows.Add()];
                AddEmployeeName(row, emp);
                row.Cells[2].Value = emp.Position.ToString();
                row.Cells[3].Value = emp.GetEmployeeAssignmentText();
                int n = 4;
                foreach (SkillLibraryEntry skill in SkillLibrary.Skills)
                {
                    // A level above zero is shown cast to int, which drops any fraction (3.7 shows
                    // as 3); zero or below leaves the cell blank.
                    if (emp.Skills.GetSkillLevel(skill) > 0)
                    {
                        row.Cells[n].Value = (int)emp.Skills.GetSkillLevel(skill);
                    }
                    else
                    {
                        row.Cells[n].Value = "";
                    }
                    n++;
                }
            }
        }

        /// <summary>
        /// Build grid with columns: name, position, joined date, salary, hourly rate
        /// </summary>
        private void ListPayroll()
        {
            // Cells 4 to 6 (joined, salary, rate) follow name, icon, position and assignment, the
            // same order these columns are added in.
            gridEmployees.Columns.Clear();
            AddEmployeeNameColumn();
            gridEmployees.Columns.Add("colPosition", "Position");
            gridEmployees.Columns.Add("colProject", "Assignment");

            gridEmployees.Columns.Add("colJoined", "Joined");
            gridEmployees.Columns.Add("colSalary", "Salary");
            gridEmployees.Columns.Add("colRate", "Rate");

            gridEmployees.Rows.Clear();
            foreach (PlayerEmployee emp in Game.MyFirm.Employees)
            {
                DataGridViewRow row = gridEmployees.Rows[gridEmployees.Rows.Add()];
                AddEmployeeName(row, emp);
                row.Cells[2].Value = emp.Position.ToString();
                row.Cells[3].Value = emp.GetEmployeeAssignmentText();
                row.Cells[4].Value = emp.JoinedOn.ToShortDateString();
                row.Cells[5].Value = emp.Salary.ToString();
                row.Cells[6].Value = emp.HourlyRate.ToString() + "/hour";
            }
        }

        /// <summary>
        /// Character and mood text fill cells 4 and 5, and cell 6 counts how this employee relates
        /// to each colleague.
        /// </summary>
        private void ListPersonality()
        {
            gridEmployees.Columns.Clear();
            AddEmployeeNameColumn();
            gridEmployees.Columns.Add("colPosition", "Position");
            gridEmployees.Columns.Add("colProject", "Assignment");
            gridEmployees.Columns.Add("colCharacter", "Character");
            gridEmployees.Columns.Add("colMood", "Mood");
            gridEmployees.Columns.Add("colFriends", "Friends & enemies");

            gridEmployees.Rows.Clear();
            foreach (PlayerEmployee emp  in Game.MyFirm.Employees)
            {
                DataGridViewRow row = gridEmployees.Rows[gridEmployees.Rows.Add()];
                AddEmployeeName(row, emp);
                row.Cells[2].Value = emp.Position.ToString();
                row.Cells[3].Value = emp.GetEmployeeAssignmentText();
                row.Cells[4].Value = emp.Character.ToString();
                row.Cells[5].Value = emp.GetMotivationText();

                int friends = 0;
                int enemies = 0;
                foreach (Employee emp2 in Game.MyFirm.Employees)
                {
                    // An employee is skipped against itself. GetDifference of exactly 0 counts as
                    // a friend and exactly 4 as an enemy; any other value counts as neither.
                    if (emp != emp2)
                    {
                        if (emp.GetDifference(emp2) == 0) friends++;
                        if (emp.GetDifference(emp2) == 4) enemies++;
                    }
                }
                string txt = "";
                // With 2 friends and 3 enemies the text is "2 friends, 3 enemies". With only
                // enemies no comma is added, and with neither the cell stays empty.
                if (friends > 0) txt = txt + friends.ToString() + " friends";
                if (enemies > 0)
                {
                    if (txt != "") txt = txt + ", ";
                    txt = txt + enemies.ToString() + " enemies";
                }

                row.Cells[6].Value = txt;
            }
        }

        /// <summary>
        /// Build grid with columns: name, position, age, family, salary, talent, skills, joined date, mood, comment
        /// </summary>
        private void ListHR()
        {
            gridEmployees.Columns.Clear();
            AddEmployeeNameColumn();
            gridEmployees.Columns.Add("colPosition", "Position");
            gridEmployees.Columns.Add("colAge", "Age");
            gridEmployees.Columns.Add("colFamily", "Family");
            gridEmployees.Columns.Add("colSalary", "Salary");
            gridEmployees.Columns.Add("colTalent", "Talent");
            gridEmployees.Columns.Add("colSkills", "Skills");
            gridEmployees.Columns.Add("colJoined", "Joined");
            gridEmployees.Columns.Add("colMood", "Mood");
            gridEmployees.Columns.Add("colComment", "Comment");

            gridEmployees.Rows.Clear();
            foreach (PlayerEmployee emp in Game.MyFirm.Employees)
            {
                DataGridViewRow row = gridEmployees.Rows[gridEmployees.Rows.Add()];
                AddEmployeeName(row, emp);
                row.Cells[2].Value = emp.Position.ToString();
                row.Cells[3].Value = (int)emp.Age;

                string txt = "single";
                if (emp.Married) txt = "married";
                // A married employee with 2 children shows "married, 2 children"; with no children
                // only "single" or "married" is shown.
                if (emp.Children > 0) txt += String.Format(", {0} children", emp.Children);
                row.Cells[4].Value = txt;

                row.Cells[5].Value = emp.Salary;
                // Talent cast to int indexes the split list: 0 None, 1 Average, 2 Talented.
                row.Cells[6].Value = "None,Average,Talented".Split(',')[(int)emp.Talent];
                row.Cells[7].Value = emp.Skills.ToString();

                row.Cells[8].Value = emp.JoinedOn.ToShortDateString();
                row.Cells[9].Value = emp.GetMotivationText();

                // Sick and resigned notes can both appear. Trim removes the leading spaces of the
                // resigned note when it stands alone.
                txt = "";
                if (emp.IsSick())
                {
                    txt = String.Format("Sick for {0} days)", emp.SickDays());
                }
                if (emp.IsResigned())
                {
                    txt += "  Leaves the company on " + emp.LastDayInWork.ToShortDateString();
                }
                row.Cells[10].Value = txt.Trim();

            }
        }


        /// <summary>
        /// Build grid with columns: name, position, skills, salary, assignment, available on
        /// </summary>
        private void ListAssignment()
        {
            gridEmployees.Columns.Clear();
            AddEmployeeNameColumn();
            gridEmployees.Columns.Add("colPosition", "Position");
            gridEmployees.Columns.Add("colSkills", "Skills");
            gridEmployees.Columns.Add("colSalary", "Salary");
            gridEmployees.Columns.Add("colAssignment", "Assignment");
            gridEmployees.Columns.Add("colAvailableon", "Available on");

            gridEmployees.Rows.Clear();
            foreach (PlayerEmployee emp in Game.MyFirm.Employees)
            {
                DataGridViewRow row = gridEmployees.Rows[gridEmployees.Rows.Add()];
                AddEmployeeName(row, emp);
                row.Cells[2].Value = emp.Position.ToString();
                row.Cells[3].Value = emp.Skills.ToString();
                row.Cells[4].Value = emp.Salary.ToString();
                row.Cells[5].Value = emp.GetEmployeeAssignmentText();
                // Cell 6 is the "Available on" column; it holds text only while the employee is
                // sick.
                if (emp.IsSick())
                {
                    row.Cells[6].Value = "(On Sick leave)";
                }
                else
                {
                    row.Cells[6].Value = "";
                }
            }
        }


        /// <summary>
        /// After name, icon, position and skills, twelve month columns start at cell 4 with the
        /// current month, each headed year/month without zero padding.
        /// </summary>
        private void ListResourcePlan()
        {
            gridEmployees.Columns.Clear();
            AddEmployeeNameColumn();
            gridEmployees.Columns.Add("colPosition", "Position");
            gridEmployees.Columns.Add("colSkills", "Skills");

            DateTime firstDay = Game.Today;
            for (int i = 0; i < 12; i++)
            {
                gridEmployees.Columns.Add("colMonth"+i.ToString(), string.Format("{0}/{1}",firstDay.Year,firstDay.Month));
                firstDay = firstDay.AddMonths(1);
            }

            gridEmployees.Rows.Clear();
            foreach (PlayerEmployee emp in Game.MyFirm.Employees)
            {
                DataGridViewRow row = gridEmployees.Rows[gridEmployees.Rows.Add()];
                AddEmployeeName(row, emp);
                row.Cells[2].Value = emp.Position.ToString();
                row.Cells[3].Value = emp.Skills.ToString();
                // day runs on across all twelve months, so each month's count resumes where the
                // previous one stopped, beginning with the first work day after today.
                DateTime day = Game.Today;

                // compute 12 columns of forecast
                for (int i = 0; i < 12; i++)
                {
                    int workDays = 0;
                    int busyDays = 0;
                    // The do-while counts at least one work day, so workDays is never zero at the
                    // division. It stops when the next work day falls in another month.
                    do
                    {
                        day = DateTimeHelper.AddWorkDays(day, 1);
                        workDays++;
                        if (EmployeeHasTaskOnDay(emp, day)) busyDays++;

                    } while (DateTimeHelper.AddWorkDays(day, 1).Month == day.Month);
                    // Integer division truncates: 7 busy days out of 22 gives 700 / 22 = 31%.
                    int pct = busyDays * 100 / workDays;
                    row.Cells[i+4].Value = pct.ToString()+"%";
                }
            }
        }

        /// <summary>
        /// Every view calls this first, which is what lets AddEmployeeName and btnTop_Click address
        /// the name and icon as columns 0 and 1.
        /// </summary>
        private void AddEmployeeNameColumn()
        {
            DataGridViewColumn col = new DataGridViewColumn();
            col.Name = "colName";
            col.HeaderText = "Name";
            // Link cells make the name look clickable; gridEmployees_CellClick handles clicks on
            // column 0.
            col.CellTemplate = new DataGridViewLinkCell();
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            gridEmployees.Columns.Add(col);

            DataGridViewImageColumn colImg = new DataGridViewImageColumn(false);
            colImg.Name = "colMoodIcon";
            colImg.HeaderText = "";
            DataGridViewImageCell cellImg = new DataGridViewImageCell(false);
            // With ValueIsIcon false the image cell expects an Image value rather than an Icon.
            cellImg.ValueIsIcon = false;
            colImg.CellTemplate = cellImg;
            colImg.ReadOnly = true;
            colImg.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            gridEmployees.Columns.Add(colImg);
        }

        private void AddEmployeeName(DataGridViewRow row, PlayerEmployee emp)
        {
            // The Tag is the only link from a row back to its employee, read by
            // gridEmployees_CellClick.
            row.Tag = emp;
            row.Cells[0].Value = emp.Name;
            row.Cells[1].Value = emp.GetMotivationIcon();
            row.Cells[1].ToolTipText = emp.GetMotivationText();
        }

        /// <summary>
        /// Only software projects are searched. A task counts when it is assigned to the employee
        /// and StartDate &lt;= day &lt;= EndDate(), both ends included; the first match returns
        /// true.
        /// </summary>
        private bool EmployeeHasTaskOnDay(Employee emp, DateTime day)
        {
            foreach (World.Project p in Game.MyFirm.Projects)
            {
                if (p is SoftwareProject)
                {
                    SoftwareProject sp = (SoftwareProject)p;
                    foreach (ProjectTask task in sp.Plan.GetTasks())
                    {
                        if (task.IsAssigned(emp))
                        {
                            if (!(task.StartDate > day) && !(task.EndDate() < day))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        private void gridEmployees_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, so header clicks are ignored, as are clicks outside
            // the name column.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                PlayerEmployee emp = (PlayerEmployee)gridEmployees.Rows[e.RowIndex].Tag;
                EmployeeForm.Show(emp);
            }
        }

        private void btnTop_Click(object sender, EventArgs e)
        {
            // The cast needs a ToolStripButton as sender; both the toolbar and the constructor
            // pass one.
            ToolStripButton me = (ToolStripButton)sender;
            // Mono keeps the scroll position of the old columns: back to the first column before they are rebuilt
            if (gridEmployees.Rows.Count > 0) gridEmployees.CurrentCell = gridEmployees[0, 0];
            if (me.Text == "Payroll")
            {
                ListPayroll();
            }
            else if (me.Text == "HR")
            {
                ListHR();
            }
            else if (me.Text == "Assignment")
            {
                ListAssignment();
            }
            else if (me.Text == "Resource plan")
            {
                ListResourcePlan();
            }
            else if ( me.Text.IndexOf("Skill") >= 0)
            {
                ListSkillMatrix();
            }
            else if (me.Text == "Personality")
            {
                ListPersonality();
            }

            // Freezing the name and icon columns keeps them visible while the wider views scroll
            // sideways. This holds because each view rebuilds those two columns first.
            gridEmployees.Columns[0].Frozen = true;
            gridEmployees.Columns[1].Frozen = true;
            gridEmployees.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }
    }
}
