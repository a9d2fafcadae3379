/*
 * Shows one software project across a header, a metrics panel and a set of tabs, and turns user
 * actions on those tabs into changes on the project, its tasks and the player's calendar.
 * LoadProject must run first: it stores the project in MyProject, which every handler reads, and
 * fills each tab once. Heavier tabs (resources, schedule, finance, team) are rebuilt again when
 * they are selected. Editing handlers change the project through its plan and tasks, then call the
 * Load and Update methods again so the grids, metrics and header show the new state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Project
{
    public partial class SoftwareProjectInfoControl : UserControl
    {
        /// <summary>
        /// The project being shown; null until LoadProject is called, and every handler assumes it
        /// has been set.
        /// </summary>
        SoftwareProject MyProject = null;
        /// <summary>
        /// Only UpdateResources sets this flag, and only gridResources_CellContentClick reads it.
        /// </summary>
        bool IsLoading = false; // This is a temporary flag to prevent propagation of unwanted events

        /// <summary>
        /// Constructor
        /// </summary>
        public SoftwareProjectInfoControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads project
        /// </summary>
        /// <param name="proj"></param>
        public void LoadProject(SoftwareProject proj)
        {
            MyProject = proj;
            
            // Selecting the status tab can raise Selected; tabMain_Selected has no branch for
            // tabStatus, so nothing is reloaded here.
            tabMain.SelectedTab = tabStatus;

            LoadMainInfo();
            LoadMetrics();
            LoadDeliverables();
            LoadResources();
            LoadTimeSheet();
            LoadStatusReport();
            LoadTeam();

            // Load plan
            DateTime nextStatusMeeting = proj.GetNextStatusMeeting();
            // GetNextStatusMeeting returns DateTime.MinValue when no meeting is planned, and that
            // value is shown as text instead of a date.
            if (nextStatusMeeting == DateTime.MinValue)
                lblNextStatusMeeting.Text = "not scheduled";
            else
                lblNextStatusMeeting.Text = nextStatusMeeting.ToString();
 
            // Employee list
            toolStrip1.Visible = true;
            // Items are added in the same order as Game.MyFirm.Employees, so btnAddEmployee_Click
            // can map the selected index straight back to an employee. This holds only while that
            // list is unchanged since this method ran.
            cmbEmployeeList.Items.Clear();
            foreach (Employee p in Game.MyFirm.Employees)
            {
                string description = string.Format("{0} ({1} per hour)", p.Name, p.HourlyRate.ToString());
                cmbEmployeeList.Items.Add(description);
            }

            // The artifact columns bind through DataPropertyName to Name, Date and Author, so each
            // artifact object needs properties with those names.
            gridArtifacts.DataSource = proj.Artifacts;

            // Architecture
            lblArchitecture.Text = MyProject.Architecture.GetFormattedDescription();
        }

        /// <summary>
        /// Load data about tab page selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabMain_Selected(object sender, TabControlEventArgs e)
        {
            // Each branch rebuilds only the tab being opened and then returns, so the other tabs
            // keep whatever content they last loaded.
            if (e.TabPage == tabResources)
            {
                UpdateResources();
                return;
            }
            if (e.TabPage == tabSchedule)
            {
                ctrProjectChart.ShowProjectPlanWithBaseline(MyProject.Plan, MyProject.OriginalPlan);
                return;
            }
            if (e.TabPage == tabFinance)
            {
                LoadFinance();
                return;
            }
            if (e.TabPage == tabTimeSheet)
            {
                // RefreshTimeSheetList always appends a Total row, so after the first fill this
                // test is false. Later refreshes come only from the date and employee change
                // handlers.
                if (gridTimeSheet.Rows.Count == 0)
                {
                    RefreshTimeSheetList();
                }
                return;
            }
            if (e.TabPage == tabTeam)
            {
                LoadTeam();
                return;
            }
        }

        /// <summary>
        /// Load main info
        /// </summary>
        private void LoadMainInfo()
        {
            ctrProjectInfo.ShowProjectInfo(MyProject);
        }

        /// <summary>
        /// Display latest metrics
        /// </summary>
        public void LoadMetrics()
        {
            // A new Metrics object is built from the current project on each call, so the
            // indicators always reflect the project state at that moment.
            Metrics metrics = new Metrics(MyProject);

            picIndicatorAction.BackColor = metrics.ActionColor;
            toolTip1.SetToolTip(picIndicatorAction, metrics.ActionComment);

            picIndicatorTime.BackColor = metrics.TimeColor;
            toolTip1.SetToolTip(picIndicatorTime, metrics.TimeComment);
            
            picIndicatorCost.BackColor = metrics.CostColor;
            toolTip1.SetToolTip(picIndicatorCost, metrics.CostComment);

            picIndicatorResources.BackColor = metrics.ResourceColor;
            toolTip1.SetToolTip(picIndicatorResources, metrics.ResourceComment);

            lblIndicatorDesc.Text = metrics.Comment;
        }

        /// <summary>
        /// Refresh task selection: task which can be changed
        /// </summary>
        private void ctrProjectChart_TaskSelectionChanged(object sender, EventArgs e)
        {
            // Only the first selected task decides whether the assignment toolbar is enabled and
            // which assigned employees are listed.
            ProjectTask task = null;
            if (ctrProjectChart.SelectedTasks.Count > 0)
            {
                task = ctrProjectChart.SelectedTasks[0];
            }

            // No selection, or a finished task, disables assigning and removing.
            if (task == null || task.IsReady())
            {
                btnAddEmployee.Enabled = false;
                btnRemoveEmployee.Enabled = false;
                cmbAssignedEmployee.Items.Clear();
                cmbAssignedEmployee.Enabled = false;
                return;
            }

            btnAddEmployee.Enabled = true;
            btnRemoveEmployee.Enabled = true;
            cmbAssignedEmployee.Enabled = true;
            cmbAssignedEmployee.Items.Clear();
            // The combo holds the Employee objects themselves, which btnRemoveEmployee_Click casts
            // back from SelectedItem. Null entries in Responsibles are skipped.
            foreach (Employee p in task.Responsibles)
            {
                if (p != null)
                    cmbAssignedEmployee.Items.Add(p);
            }
        }

        /// <summary>
        /// Add employee button pressed
        /// </summary>
        private void btnAddEmployee_Click(object sender, EventArgs e)
        {
            // Nothing is selected in the employee list, so there is no one to assign.
            if (cmbEmployeeList.SelectedIndex < 0)
            {
                return;
            }
            Employee p = (Employee)Game.MyFirm.Employees[cmbEmployeeList.SelectedIndex];

            foreach (ProjectTask task in ctrProjectChart.SelectedTasks)
            {
                // The IsAssigned check stops the same employee from being added twice to a task.
                if (!task.IsAssigned(p))
                {
                    task.Assign(p);
                }
                // Passing null arguments reuses the selection handler to refresh the
                // assigned-employee combo and the button states.
                ctrProjectChart_TaskSelectionChanged(null, null); // Refresh arrows
                ctrProjectChart.UpdateProjectPlan();
            }
            // Assigning people changes cost and the forecast, so the metrics, finance grid and
            // header are reloaded.
            LoadMetrics();
            LoadFinance();
            LoadMainInfo();
        }

        /// <summary>
        /// Remove employee button pressed
        /// </summary>
        private void btnRemoveEmployee_Click(object sender, EventArgs e)
        {
            if (cmbAssignedEmployee.SelectedIndex < 0)
            {
                return;
            }
            // This cast works because the combo was filled with Employee objects in
            // ctrProjectChart_TaskSelectionChanged.
            Employee p = (Employee)cmbAssignedEmployee.SelectedItem;

            foreach (ProjectTask task in ctrProjectChart.SelectedTasks)
            {
                // The employee is removed from every selected task, not only from the first task
                // whose list is shown in the combo.
                task.Remove(p);
            }
            ctrProjectChart_TaskSelectionChanged(null, null); // Refresh arrows
            ctrProjectChart.UpdateProjectPlan();
            LoadMetrics();
            LoadFinance();
            LoadMainInfo();
        }

        /// <summary>
        /// Prepare data for timesheet loading
        /// </summary>
        private void LoadTimeSheet()
        {
            // The default range runs from the plan start to the current game day. Setting Value
            // raises ValueChanged when the date differs, which runs RefreshTimeSheetList.
            dateTimeSheetFrom.Value = MyProject.Plan.StartDate;
            dateTimeSheetTo.Value = Game.Today;
            cmbTimeSheetEmployee.Items.Clear();
            // Index 0 is always "All", so employee names start at index 1; RefreshTimeSheetList
            // relies on this.
            cmbTimeSheetEmployee.Items.Add("All");
            foreach (Employee p in Game.MyFirm.Employees)
            {
                cmbTimeSheetEmployee.Items.Add(p.Name);
            }
        }

        /// <summary>
        /// Load list of tasks for the project by from/to dates
        /// and recalculate timesheet
        /// </summary>
        private void RefreshTimeSheetList()
        {
            // Rebuilds the whole grid from the employees' calendars, with one row per employee and
            // day that has hours on this project.
            gridTimeSheet.SuspendLayout();
            gridTimeSheet.Rows.Clear();
            Currency totalSalary = 0;
            int totalHours = 0;
            foreach (PlayerEmployee p in Game.MyFirm.Employees)
            {
                // SelectedIndex 0 ("All") or -1 (nothing chosen) includes every employee. Any
                // other index keeps only the employee whose ToString matches the combo text.
                if (cmbTimeSheetEmployee.SelectedIndex < 1 || p.ToString() == cmbTimeSheetEmployee.Text)
                {
                    // Both ends of the range are included; if From is later than To, no day rows
                    // are added and only the Total row appears.
                    for (DateTime date = dateTimeSheetFrom.Value; date <= dateTimeSheetTo.Value; date = date.AddDays(1))
                    {
                        byte hours = 0;
                        ActivityCode activity = ActivityCode.Idle;
                        CalendarDay day = p.Calendar.GetDay(date);
                        if (day != null)
                        {
                            foreach (CalendarTask t in day)
                            {
                                // A calendar task counts only when it is a project activity whose
                                // first parameter equals this project's name. The activity shown
                                // is the last matching task of the day.
                                if (t.IsProjectActivity() && t.Parameters[0] == MyProject.Name)
                                {
                                    hours += t.Length;
                                    activity = t.Activity;
                                }
                            }
                            // Days with no matching hours produce no row.
                            if (hours > 0 && activity != ActivityCode.Idle)
                            {
                                // Salary is hours times the hourly rate. For example, tasks of 4
                                // and 3 hours on one day at a rate of 50 give 7 hours and 350.
                                Currency salary = new Currency((int)hours * p.HourlyRate);
                                gridTimeSheet.Rows.Add(p.Name, date.ToShortDateString(), activity.ToString(), hours.ToString(), salary.ToString());
                                totalHours += hours;
                                totalSalary += salary;
                            }
                        }
                    }
                }
            }
            // The Total row is always added, even when no day rows match, which keeps the grid
            // from ever being empty after a refresh.
            DataGridViewRow r = gridTimeSheet.Rows[gridTimeSheet.Rows.Add("Total", "", "", totalHours.ToString(), totalSalary.ToString())];
            r.Frozen = true;
            r.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
            gridTimeSheet.ResumeLayout();
            gridTimeSheet.ScrollBars = ScrollBars.Both;
        }

        /// <summary>
        /// Update to date - reload timesheet
        /// </summary>
        private void dateTimeSheetFrom_ValueChanged(object sender, EventArgs e)
        {
            // Both date pickers share this handler, so changing either end of the range rebuilds
            // the list.
            RefreshTimeSheetList();
        }

        /// <summary>
        /// Selected employee changed - reload timesheet
        /// </summary>
        private void cmbTimeSheetEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshTimeSheetList();
        }

        /// <summary>
        /// Prepare list of resources and fill up budget
        /// </summary>
        private void LoadFinance()
        {
            // Shows what has already been spent, then a forecast of the remaining labour, then the
            // budget to compare against.
            gridFinance.Rows.Clear();
            Currency totalSalary = 0;
            // The license fee row appears only in Delivery status with a positive fee. The fee is
            // still subtracted from MoneySpent on the next line in every status.
            if (MyProject.Status == ProjectStatus.Delivery && MyProject.LicenseFee > 0)
                gridFinance.Rows.Add("License fee", "", "", MyProject.LicenseFee.ToString());
            totalSalary += MyProject.MoneySpent - MyProject.LicenseFee;
            gridFinance.Rows.Add("Salary expense", "", "", totalSalary.ToString());
            gridFinance.Rows.Add();
            Currency spent = MyProject.MoneySpent;
            foreach (Employee p in Game.MyFirm.Employees)
            {
                // The forecast assumes 8 hours for each remaining work day of every task the
                // employee is assigned to. For example, tasks with 3 and 2 remaining days give 40
                // hours, and at a rate of 20 that is 800.
                int hours = 0;
                foreach (ProjectTask t in MyProject.Plan.GetTasks())
                {
                    if (t.IsAssigned(p))
                    {
                        hours += t.RemainingWorkDays() * 8;
                    }
                }
                if (hours > 0)
                {
                    Currency fee = new Currency(hours * p.HourlyRate);
                    gridFinance.Rows.Add(p.Name, hours.ToString(), 
                        p.HourlyRate.ToString() + "/hour", 
                        fee.ToString());
                    // The total is the money already spent plus the forecast fees of all employees
                    // with remaining work.
                    spent += fee;
                }
            }
            // Rows.Add returns the new row's index, which is used to underline the Total row.
            int total = gridFinance.Rows.Add("Total", "", "", spent.ToString());
            DataGridViewRow dgr = gridFinance.Rows[total];
            dgr.DefaultCellStyle.Font = new System.Drawing.Font(
                gridFinance.Font, System.Drawing.FontStyle.Underline);

            gridFinance.Rows.Add();
            // Budget is the project Price, shown below the total for comparison.
            gridFinance.Rows.Add("Budget", "", "", MyProject.Price.ToString());
        }

        /// <summary>
        /// Prepare list of deliverables
        /// </summary>
        private void LoadDeliverables()
        {
            lstDeliverables.Items.Clear();

            // The beta release is ticked as soon as the UAT task has started, while the other
            // deliverables need their task to be ready.
            ProjectTask testTask = MyProject.Plan.GetTaskByActivity(ActivityCode.UAT);
            lstDeliverables.Items.Add("Software (beta release)", testTask.IsStarted());
            if (MyProject.DocumentationRequired)
            {
                ProjectTask documentationTask = MyProject.Plan.GetTaskByActivity(ActivityCode.Documentation);
                lstDeliverables.Items.Add("Documentation", documentationTask.IsReady());
            }
            if (MyProject.TrainingRequired)
            {
                ProjectTask trainingTask = MyProject.Plan.GetTaskByActivity(ActivityCode.Training);
                lstDeliverables.Items.Add("Training", trainingTask.IsReady());
            }
            // The final release is ticked only when the project status is Completed.
            lstDeliverables.Items.Add("Software (final release)", MyProject.Status == ProjectStatus.Completed);
        }

        /// <summary>
        /// Refresh employees
        /// </summary>
        private void LoadResources()
        {
            // The first cell stores the Employee object itself, which the assignment buttons cast
            // back from Cells[0].Value.
            gridResEmployees.Rows.Clear();
            foreach (Employee p in Game.MyFirm.Employees)
            {
                // When the filter is ticked, only employees for which Unassigned() returns true
                // are listed.
                if (!chkResUnassignedOnly.Checked || p.Unassigned())
                    gridResEmployees.Rows.Add(
                        p, 
                        p.Position.ToString(), 
                        p.HourlyRate.ToString() + "/hour", 
                        p.GetEmployeeAssignmentText(),
                        p.Skills.ToString());
            }
        }

        /// <summary>
        /// Update resource grid
        /// </summary>
        private void UpdateResources()
        {
            // The flag stays set while columns and check values are rebuilt, so
            // gridResources_CellContentClick ignores any events raised during the rebuild.
            IsLoading = true;
            gridResources.Rows.Clear();
            // The columns are rebuilt on every call because the set of employee columns depends on
            // the current assignments.
            gridResources.Columns.Clear();
            gridResources.Columns.Add("colName", "Task");
            gridResources.Columns.Add("colDuration", "Length");
            gridResources.Columns.Add("colStart", "Start");
            gridResources.Columns.Add("colFinish", "Finish");
            gridResources.Columns.Add("colReady", "Completed");
            // The first five columns (indexes 0 to 4) are fixed task information, and all of them
            // are read-only. Only the employee checkbox columns can be edited.
            gridResources.Columns[0].ReadOnly = true;
            gridResources.Columns[0].Frozen = true;
            gridResources.Columns[1].ReadOnly = true;
            gridResources.Columns[2].ReadOnly = true;
            gridResources.Columns[3].ReadOnly = true;
            gridResources.Columns[4].ReadOnly = true;

            // Only employees assigned to at least one task get a column; break stops after the
            // first match so each employee is added once. For example, 3 employees with 2 of them
            // assigned give 7 columns.
            List<Employee> cols = new List<Employee>();
            foreach (Employee p in Game.MyFirm.Employees)
            {
                foreach (ProjectTask t in MyProject.Plan.GetTasks())
                {
                    if (t.IsAssigned(p))
                    {
                        cols.Add(p);
                        break;
                    }
                }
            }
            foreach (Employee p in cols)
            {
                DataGridViewCheckBoxColumn c = new DataGridViewCheckBoxColumn();
                c.HeaderText = p.Name + Environment.NewLine + p.Position.ToString();
                c.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                gridResources.Columns.Add(c);
                // The column Tag carries the Employee, which the click handler reads back. The
                // fixed columns keep a null Tag.
                c.Tag = p;
            }
            foreach (ProjectTask t in MyProject.Plan.GetTasks())
            {
                gridResources.Rows.Add();
                DataGridViewRow r = gridResources.Rows[gridResources.Rows.Count - 1];
                r.Selected = false;
                // The row Tag carries the task for the click handler and for UpdateResourceGrid.
                r.Tag = t;
                // Finished tasks are locked so their assignments cannot be changed.
                if (t.IsReady())
                    r.ReadOnly = true;
                r.Cells["colName"].Value = t.Name;
                r.Cells["colReady"].Value = (t.PercentReady() * 100).ToString("0") + "%";
                // Index 5 is the first employee column, right after the five fixed columns. The
                // employees are walked in the same order the columns were added.
                int j = 5;
                foreach (Employee p in cols)
                {
                    r.Cells[j].Value = t.IsAssigned(p);
                    j++;
                }
            }
            UpdateResourceGrid();
            gridResources.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

            IsLoading = false;
        }

        /// <summary>
        /// Update resource grid
        /// </summary>
        private void UpdateResourceGrid()
        {
            // Refreshes only the date-dependent cells, so it can run after an assignment change
            // without rebuilding the grid.
            foreach (DataGridViewRow r in gridResources.Rows)
            {
                ProjectTask t = (ProjectTask)r.Tag;
                r.Cells["colDuration"].Value = string.Format("{0}d", t.RemainingWorkDays());
                r.Cells["colStart"].Value = t.StartDate.ToShortDateString();
                r.Cells["colFinish"].Value = t.EndDate().ToShortDateString();
            }
        }

        /// <summary>
        /// Cell content clicked: save custom assignment of person to task
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridResources_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (IsLoading) return;
            // Header clicks give a negative index.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            Employee p = (Employee)gridResources.Columns[e.ColumnIndex].Tag;
            ProjectTask t = (ProjectTask)gridResources.Rows[e.RowIndex].Tag;

            // The fixed columns have no Employee tag, so clicks on them end here.
            if (p == null || t == null)
            {
                return;
            }
            // The code treats the stored cell value as the state before this click and negates it
            // to get the wanted assignment.
            bool assignmentOn = !((bool)gridResources.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);

            if (assignmentOn)
            {
                // Returning early when the assignment already matches skips the team and date
                // recalculation.
                if (t.IsAssigned(p)) return;
                t.Assign(p);
            }
            else
            {
                if (!t.IsAssigned(p)) return;
                t.Remove(p);
            }
            // After a change, the teams are recalculated first and then the future task dates, and
            // the date cells and header are refreshed to match.
            Game.MyFirm.Teams.UpdateTeams();
            MyProject.Plan.UpdateFutureTaskDates();
            UpdateResourceGrid();
            LoadMainInfo();
        }

        /// <summary>
        /// Unassigned-only filter changed - reload employee list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkResUnassignedOnly_CheckedChanged(object sender, EventArgs e)
        {
            LoadResources();
        }

        /// <summary>
        /// Automatic assignment button - fits the employee to the project
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnResAssignEmployee_Click(object sender, EventArgs e)
        {
            // Selected rows of the employee grid decide who is fitted; with no selection nothing
            // happens.
            if (gridResEmployees.SelectedRows.Count == 0) return;

            foreach (DataGridViewRow r in gridResEmployees.SelectedRows)
            {
                Employee p = (Employee)r.Cells[0].Value;
                // Each selected employee is passed to the plan's FitEmployeeToProject in turn.
                MyProject.Plan.FitEmployeeToProject(p);
            }
            Game.MyFirm.Teams.UpdateTeams();
            // LoadResources refreshes the assignment text, and UpdateResources rebuilds the
            // columns because newly assigned employees need their own column.
            LoadResources();
            UpdateResources();
            LoadMainInfo();
        }

        /// <summary>
        /// Asign to all button - assigns employee to all tasks
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnResAssignEmployeeAll_Click(object sender, EventArgs e)
        {
            if (gridResEmployees.SelectedRows.Count == 0) return;

            foreach (DataGridViewRow r in gridResEmployees.SelectedRows)
            {
                Employee p = (Employee)r.Cells[0].Value;
                // AssignToAllTasks is called for each selected employee; the refresh steps after
                // the loop match the automatic-fit button.
                MyProject.Plan.AssignToAllTasks(p);
            }
            Game.MyFirm.Teams.UpdateTeams();
            LoadResources();
            UpdateResources();
            LoadMainInfo();
        }

        /// <summary>
        /// Show most recent status report
        /// </summary>
        private void LoadStatusReport()
        {
            // When the project has had no status meeting, the penalty is added to the first nine
            // risks. The training, documentation and go-live risks are shown without it.
            int modifier = 0;
            if (!MyProject.HadStatusMeeting())
            {
                modifier += Config.NO_STATUS_MEETING_PENALTY;
            }

            gridRisks.Rows.Clear();
            gridRisks.Rows.Add("Estimation error", MyProject.EstimationRisk.StatusText(modifier));
            // Each risk row's Tag holds its Risk object, which gridRisks_KeyDown reads from the
            // selected row.
            gridRisks.Rows[0].Tag = MyProject.EstimationRisk;
            gridRisks.Rows.Add("Decision delay", MyProject.DecisionDelayRisk.StatusText(modifier));
            gridRisks.Rows[1].Tag = MyProject.DecisionDelayRisk;
            gridRisks.Rows.Add("Scope gap", MyProject.ScopeGapRisk.StatusText(modifier));
            gridRisks.Rows[2].Tag = MyProject.ScopeGapRisk;
            gridRisks.Rows.Add("Parts delay", MyProject.PartsDelayRisk.StatusText(modifier));
            gridRisks.Rows[3].Tag = MyProject.PartsDelayRisk;
            gridRisks.Rows.Add("Scope creep", MyProject.ScopeCreepRisk.StatusText(modifier));
            gridRisks.Rows[4].Tag = MyProject.ScopeCreepRisk;
            gridRisks.Rows.Add("Sw defect", MyProject.SwDefectRisk.StatusText(modifier));
            gridRisks.Rows[5].Tag = MyProject.SwDefectRisk;
            gridRisks.Rows.Add("Dependency change", MyProject.DependencyChangeRisk.StatusText(modifier));
            gridRisks.Rows[6].Tag = MyProject.DependencyChangeRisk;
            gridRisks.Rows.Add("Integration defect", MyProject.IntegrationDefectRisk.StatusText(modifier));
            gridRisks.Rows[7].Tag = MyProject.IntegrationDefectRisk;
            gridRisks.Rows.Add("Sw quality", MyProject.SwQualityRisk.StatusText(modifier));
            gridRisks.Rows[8].Tag = MyProject.SwQualityRisk;
            if (MyProject.TrainingRequired)
            {
                // The optional rows use the index returned by Rows.Add, because their position
                // depends on which flags are set.
                int row = gridRisks.Rows.Add("Risk of training", MyProject.TrainingRisk.StatusText());
                gridRisks.Rows[row].Tag = MyProject.TrainingRisk;
            }
            if (MyProject.DocumentationRequired)
            {
                int row = gridRisks.Rows.Add("Risk of documentation", MyProject.DocumentationRisk.StatusText());
                gridRisks.Rows[row].Tag = MyProject.DocumentationRisk;
            }
            int rw = gridRisks.Rows.Add("Risk of Go live", MyProject.GoLiveRisk.StatusText());
            gridRisks.Rows[rw].Tag = MyProject.GoLiveRisk;

            lblNoStatusReport.Visible = !MyProject.HadStatusMeeting();
            // The kickoff button is shown only during Initiation, and it is enabled only while the
            // player's calendar has no kickoff for this project.
            btnAutoKickoff.Visible = MyProject.Status == ProjectStatus.Initiation;
            btnAutoKickoff.Enabled = Game.Player.Calendar.FindTask(ActivityCode.Kickoff, MyProject.Name) == null;
            btnAutoStatusMeeting.Visible = MyProject.Status == ProjectStatus.Delivery;
            // An unscheduled meeting is DateTime.MinValue, which is earlier than today, so the
            // button is enabled in that case too.
            btnAutoStatusMeeting.Enabled = MyProject.GetNextStatusMeeting() < Game.Today;
            btnAutoGolive.Visible = MyProject.Status == ProjectStatus.Delivery;
            // Go-live can be scheduled only when all work is completed and none is already in the
            // player's calendar.
            btnAutoGolive.Enabled = MyProject.IsAllWorkCompleted() && Game.Player.Calendar.FindTask(ActivityCode.Golive, MyProject.Name) == null;

            StatusReportEntry report = Game.MyFirm.GetStatusReport(MyProject);
            // With no report, the viewer is hidden and the open button is disabled;
            // btnOpenStatusReport_Click relies on that to always get a report.
            if (report == null)
            {
                lblStatusReportHeader.Text = "No Status report available";
                webStatusReport.Hide();
                btnOpenStatusReport.Enabled = false;
                return;
            }
            webStatusReport.Show();
            lblStatusReportHeader.Text = "Status report on " + report.Date.ToShortDateString();
            // Reports more than seven days old are marked. For example, a report dated on the 1st
            // is marked old from the 9th, since the 8th is earlier than the 9th.
            if (report.Date.AddDays(7) < Game.Today) lblStatusReportHeader.Text += " (old)";
            webStatusReport.DocumentText = report.Report;
            btnOpenStatusReport.Enabled = true;
        }

        /// <summary>
        /// Secret key for developer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridRisks_KeyDown(object sender, KeyEventArgs e)
        {
            if (gridRisks.SelectedRows.Count == 0) 
                return;

            // Works only when Config.CHEAT_ENABLED is set: Alt+4 calls WillFail on the Risk stored
            // in the selected row's Tag.
            if (e.Alt && e.KeyCode == Keys.D4 && Config.CHEAT_ENABLED)
            {
                Risk r = (Risk)gridRisks.SelectedRows[0].Tag;
                r.WillFail();
            }
        }

        /// <summary>
        /// Status report button pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenStatusReport_Click(object sender, EventArgs e)
        {
            // The report is fetched again rather than cached, so the dialog shows the firm's
            // latest report for this project.
            StatusReportEntry report = Game.MyFirm.GetStatusReport(MyProject);
            InformationBox.ShowDialog("Status report", report.Report);
        }

        /// <summary>
        /// Auto schedule kickoff meeting
        /// </summary>
        private void btnAutoKickoff_Click(object sender, EventArgs e)
        {
            // After scheduling, the status tab is reloaded so the button states reflect the new
            // calendar entry.
            Game.Player.Calendar.AutoCreateTask(ActivityCode.Kickoff, MyProject.Name);
            LoadStatusReport();
            LoadMetrics();
        }

        /// <summary>
        /// Auto schedule status meeting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAutoStatusMeeting_Click(object sender, EventArgs e)
        {
            Game.Player.Calendar.AutoCreateTask(ActivityCode.Statusmeeting, MyProject.Name);
            LoadStatusReport();
            LoadMetrics();
        }

        /// <summary>
        /// Auto schedule Go Live
        /// </summary>
        private void btnAutoGolive_Click(object sender, EventArgs e)
        {
            Game.Player.Calendar.AutoCreateTask(ActivityCode.Golive, MyProject.Name);
            LoadStatusReport();
            LoadMetrics();
        }

        /// <summary>
        /// Load team and overtime policy
        /// </summary>
        private void LoadTeam()
        {
            // A TrackBar's default Maximum is 10, so the first call replaces it with the number of
            // OvertimeTypeEnum names. Later calls keep that value as long as it is below 10.
            if (trackOverworkPeriod.Maximum >= 10)
                trackOverworkPeriod.Maximum = Enum.GetNames(typeof(OvertimeTypeEnum)).Length;
            // The slider position is the integer value of OvertimeLength.
            trackOverworkPeriod.Value = (int)MyProject.OvertimeLength;
            lblOvertime.Text = "";
            // The period text is shown only when some overtime is chosen.
            if (MyProject.OvertimeType != OvertimeTypeEnum.None) lblOvertime.Text = MyProject.OvertimeLength.ToString();
            // Setting Checked raises the matching CheckedChanged handler, which writes the same
            // overtime type back to the project.
            if (MyProject.OvertimeType == OvertimeTypeEnum.None)
            {
                optOvertimeNone.Checked = true;
            }
            if (MyProject.OvertimeType == OvertimeTypeEnum.Little)
            {
                optOvertimeLittle.Checked = true;
            }
            if (MyProject.OvertimeType == OvertimeTypeEnum.Evenings)
            {
                optOvertimeEvening.Checked = true;
            }
            if (MyProject.OvertimeType == OvertimeTypeEnum.Weekends)
            {
                optOvertimeWeekend.Checked = true;
            }

            Team team = Game.MyFirm.Teams.GetProjectTeam(MyProject);
            // A project without a team hides the team control instead of showing stale data.
            if (team == null)
            {
                ctrTeam.Hide();
                return;
            }
            ctrTeam.Show();
            ctrTeam.LoadTeam(team);
        }

        /// <summary>
        /// Team talk in progress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrTeam_Talked(object sender, EventArgs e)
        {
            LoadTeam();
        }

        /// <summary>
        /// Overtime track bar changed
        /// </summary>
        private void trackOverworkPeriod_Scroll(object sender, EventArgs e)
        {
            // The new length is stored first, and LoadTeam then refreshes the label from the
            // project.
            MyProject.OvertimeLength = (OvertimeLengthEnum)trackOverworkPeriod.Value;
            LoadTeam();
        }

        /// <summary>
        /// Overtime policy: "no"
        /// </summary>
        private void optOvertimeNone_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when a button is unchecked, so only the checked button
            // writes its type.
            if (optOvertimeNone.Checked) MyProject.OvertimeType = OvertimeTypeEnum.None;
        }

        /// <summary>
        /// Overtime policy: "little overtime"
        /// </summary>
        private void optOvertimeLittle_CheckedChanged(object sender, EventArgs e)
        {
            if (optOvertimeLittle.Checked) MyProject.OvertimeType = OvertimeTypeEnum.Little;
        }

        /// <summary>
        /// Overtime policy: "work during evenings"
        /// </summary>
        private void optOvertimeEvening_CheckedChanged(object sender, EventArgs e)
        {
            if (optOvertimeEvening.Checked) MyProject.OvertimeType = OvertimeTypeEnum.Evenings;
        }

        /// <summary>
        /// Overtime policy: "work also during weekends"
        /// </summary>
        private void optOvertimeWeekend_CheckedChanged(object sender, EventArgs e)
        {
            if (optOvertimeWeekend.Checked) MyProject.OvertimeType = OvertimeTypeEnum.Weekends;
        }
    }
}
