/*
 * The projects screen. A tree on the left has two roots: the firm's software projects and the open
 * tenders. Selecting a project shows SoftwareProjectInfoControl. Selecting a tender shows its
 * description and a panel rebuilt for the current step of the firm's bid: apply, prepare
 * (methodology, technology, estimators), estimate and price, write the offer, submit, present.
 * Each edit writes straight to the ProjectApplication and calls RefreshLater, which rebuilds the
 * panel after the current event. The static MakePlan, GetDevelopmentCost, GetLicenseFee and
 * GetPrice compute the plan and its price.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Project
{
    /// <summary>
    /// Projects screen: the open tenders with the firm's bids and the firm's software projects
    /// </summary>
    public class ProjectForm : Form
    {
        private TreeView tvProjects;
        private Panel pnlTender;
        private Label lblTender;
        private Panel pnlSteps;
        private SoftwareProjectInfoControl ctrProject;
        /// <summary>
        /// Both root nodes are recreated on every load, so these fields always point at the current
        /// tree.
        /// </summary>
        private TreeNode nodeTenders;
        private TreeNode nodeProjects;
        /// <summary>
        /// The tender whose steps are shown. It is null while a project or nothing is selected, and
        /// RefreshTender then does nothing.
        /// </summary>
        private SalesProject MyTender;
        /// <summary>
        /// The y position for the next control in pnlSteps. AddControl advances it, and
        /// RefreshTender resets it to 6.
        /// </summary>
        private int StepTop;

        /// <summary>
        /// Captions for app.Estimations, matched by position.
        /// </summary>
        private static readonly string[] EstimateNames = { "Realistic estimate", "Optimistic estimate", "Pessimistic estimate", "Estimator's recommendation" };

        public ProjectForm()
        {
            tvProjects = new TreeView();
            tvProjects.Dock = DockStyle.Left;
            tvProjects.Width = 280;
            tvProjects.HideSelection = false;
            tvProjects.AfterSelect += new TreeViewEventHandler(tvProjects_AfterSelect);
            tvProjects.NodeMouseClick += new TreeNodeMouseClickEventHandler(tvProjects_NodeMouseClick);

            lblTender = new Label();
            lblTender.Dock = DockStyle.Top;
            lblTender.Height = 150;
            lblTender.Padding = new Padding(6);
            lblTender.BackColor = Color.Beige;

            pnlSteps = new Panel();
            pnlSteps.Dock = DockStyle.Fill;
            pnlSteps.AutoScroll = true;

            pnlTender = new Panel();
            pnlTender.Dock = DockStyle.Fill;
            // pnlSteps is added before lblTender because a later-added docked control is laid out
            // first. This keeps the description at the top and gives the steps the rest of the
            // space.
            pnlTender.Controls.Add(pnlSteps);
            pnlTender.Controls.Add(lblTender);
            pnlTender.Visible = false;

            ctrProject = new SoftwareProjectInfoControl();
            ctrProject.Dock = DockStyle.Fill;
            ctrProject.Visible = false;

            this.Controls.Add(ctrProject);
            this.Controls.Add(pnlTender);
            this.Controls.Add(tvProjects);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Projects";
            // The tree is rebuilt on both Load and Activated, so returning to the form shows
            // current tenders and projects.
            this.Load += new EventHandler(ProjectForm_Load);
            this.Activated += new EventHandler(ProjectForm_Load);
        }

        /// <summary>
        /// Lists the open tenders and the firm's projects, keeping the selection
        /// </summary>
        private void ProjectForm_Load(object sender, EventArgs e)
        {
            // The selected node's Tag is remembered so the same tender or project can be selected
            // again after the nodes are rebuilt. Objects are matched by reference.
            object selected = tvProjects.SelectedNode != null ? tvProjects.SelectedNode.Tag : null;
            tvProjects.BeginUpdate();
            tvProjects.Nodes.Clear();
            nodeProjects = tvProjects.Nodes.Add("Projects");
            nodeTenders = tvProjects.Nodes.Add("Open tenders");
            // A first pass adds every tender the firm has bid on, whatever its status, marked "-
            // bid". A second pass adds new tenders without a bid. Tenders without a bid that are
            // no longer New are left out.
            foreach (SalesProject p in Game.BusinessOpportunities)
            {
                if (p.GetApplication(Game.MyFirm) != null)
                    nodeTenders.Nodes.Add(p.Name + " (" + p.Customer.Name + ", " + p.Size + ") - bid").Tag = p;
            }
            foreach (SalesProject p in Game.BusinessOpportunities)
            {
                if (p.Status == ProjectStatus.New && p.GetApplication(Game.MyFirm) == null)
                    nodeTenders.Nodes.Add(p.Name + " (" + p.Customer.Name + ", " + p.Size + ")").Tag = p;
            }
            foreach (SoftwareProject p in Game.MyFirm.SoftwareProjects)
                nodeProjects.Nodes.Add(p.Name + " (" + p.Customer.Name + ")").Tag = p;
            tvProjects.ExpandAll();
            tvProjects.EndUpdate();
            nodeProjects.EnsureVisible();

            // Setting SelectedNode raises AfterSelect, which shows the item again with fresh data.
            foreach (TreeNode root in tvProjects.Nodes)
                foreach (TreeNode node in root.Nodes)
                    if (selected != null && node.Tag == selected)
                        tvProjects.SelectedNode = node;
            // If nothing matches, for example after the remembered tender has gone, both panels
            // are hidden.
            if (tvProjects.SelectedNode == null)
                ShowNothing();
        }

        private void tvProjects_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowItem(e.Node.Tag);
        }

        /// <summary>
        /// AfterSelect does not fire when the already-selected node is clicked again. This handler
        /// makes that click reload the view.
        /// </summary>
        private void tvProjects_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node == tvProjects.SelectedNode)
                ShowItem(e.Node.Tag);
        }

        private void ShowNothing()
        {
            MyTender = null;
            pnlTender.Visible = false;
            ctrProject.Visible = false;
        }

        /// <summary>
        /// The Tag decides the view. Root nodes have no Tag and fall through to ShowNothing.
        /// </summary>
        private void ShowItem(object item)
        {
            if (item is SoftwareProject)
            {
                MyTender = null;
                pnlTender.Visible = false;
                ctrProject.Visible = true;
                ctrProject.LoadProject((SoftwareProject)item);
            }
            else if (item is SalesProject)
            {
                ctrProject.Visible = false;
                pnlTender.Visible = true;
                MyTender = (SalesProject)item;
                RefreshTender();
            }
            else
                ShowNothing();
        }

        #region Tender

        /// <summary>
        /// Shows the tender and the step its application is at
        /// </summary>
        private void RefreshTender()
        {
            if (MyTender == null) return;
            lblTender.Text = GetTenderDescription(MyTender);

            pnlSteps.SuspendLayout();
            while (pnlSteps.Controls.Count > 0) pnlSteps.Controls[0].Dispose();
            // The scroll position is reset so that StepTop values are measured from the top of the
            // panel's content.
            pnlSteps.AutoScrollPosition = new Point(0, 0);
            StepTop = 6;

            ProjectApplication app = MyTender.GetApplication(Game.MyFirm);
            if (app == null)
                ShowApplyStep();
            else
            {
                ProjectApplicationStatus status = app.Status;
                AddLabel("Status of the bid: " + status.ToString(), true);
                // Maps the bid status to a step. New and StartWork go to preparation, the two
                // estimation statuses to estimation, OfferReady to submission, and every other
                // status to the applied view.
                if (status == ProjectApplicationStatus.New || status == ProjectApplicationStatus.StartWork)
                    ShowPreparationStep(app, status);
                else if (status == ProjectApplicationStatus.EstimationReady || status == ProjectApplicationStatus.EstimationSelected)
                    ShowEstimationStep(app, status);
                else if (status == ProjectApplicationStatus.OfferReady)
                    ShowOfferStep(app);
                else
                    ShowAppliedStep(app);
            }
            pnlSteps.ResumeLayout();
        }

        private string GetTenderDescription(SalesProject p)
        {
            string text = string.Format("{0} - {1} ({2}, {3})\r\n", p.Name, p.Customer.Name, p.Customer.Industry, p.Size);
            text += string.Format("Phase: {0}    Budget: {1}\r\n", p.Status, p.Budget);
            text += string.Format("Application deadline: {0}    Presentation deadline: {1}\r\n",
                p.ApplicationDeadline.ToShortDateString(), p.PresentationDeadline.ToShortDateString());
            text += string.Format("Negotiation deadline: {0}    Proposed start: {1}\r\n",
                p.NegotioationDeadline.ToShortDateString(), p.ProposedStartDate.ToShortDateString());
            text += "Customer deadline: " + (p.HasDeadline ? p.CustomerDeadline.ToShortDateString() : "none") + "\r\n";
            // Figures are shown as the tender supplies them. The "days" unit belongs only to the
            // coding work.
            text += string.Format("Modules: {0}    Difficulty: {1}    Optimum team: {2}    Coding work: {3} days\r\n",
                p.ModuleNames, p.ChallangeRateText, p.OptimumTeamSize, p.CodingWorkAmount);
            string req = "";
            if (p.DocumentationRequired) req += "documentation, ";
            if (p.TrainingRequired) req += "training, ";
            if (p.IndustryRestriction != Industry.None) req += p.IndustryRestriction + " know-how, ";
            if (p.FixedDeadline) req += "fixed deadline, ";
            if (p.TechnicallyChallanging) req += "technically challenging, ";
            if (p.NoProjectSponsor) req += "no project sponsor, ";
            if (p.UnsureTarget) req += "unsure target, ";
            if (p.DifficultCustomer) req += "difficult customer, ";
            if (p.IndustrySpecific) req += "industry specific, ";
            if (p.MissionCritical) req += "mission critical, ";
            if (p.HighAvailability) req += "high availability, ";
            if (p.OpenSource) req += "open source, ";
            if (p.PublicProject) req += "public project, ";
            // Each set flag appends its name plus ", ", and the Substring cuts the last separator.
            // For example, documentation and training give "documentation, training", and no flags
            // give "none".
            text += "Requirements: " + (req == "" ? "none" : req.Substring(0, req.Length - 2)) + "\r\n";
            if (p.TechnicalRestrictions != null)
                text += "Customer's technology: " + p.TechnicalRestrictions.GetFormattedDescription();
            return text;
        }

        private void ShowApplyStep()
        {
            // The button is shown disabled when CanApply is false. A click applies and then
            // rebuilds the panel, which moves on to the preparation step.
            bool canApply = MyTender.CanApply(Game.MyFirm);
            AddLabel(canApply ? "The firm has not applied for this tender yet." : "The firm cannot apply for this tender.", true);
            Button btn = AddButton("Apply", canApply);
            btn.Click += delegate
            {
                MyTender.Apply(Game.MyFirm);
                RefreshLater();
            };
        }

        /// <summary>
        /// Methodology, technology per layer, estimators and start of the work
        /// </summary>
        private void ShowPreparationStep(ProjectApplication app, ProjectApplicationStatus status)
        {
            // Choices can only be changed in New. In StartWork the same controls are shown
            // disabled, with the estimation progress below them.
            bool editable = status == ProjectApplicationStatus.New;

            AddLabel("Methodology", true);
            ComboBox cmbMethodology = AddCombo(300);
            cmbMethodology.Enabled = editable;
            foreach (string name in Methodology.ListMethodology())
            {
                cmbMethodology.Items.Add(name);
                // The stored methodology is preselected while the list is filled, before the
                // change handler is attached, so this does not trigger it.
                if (name == app.Methodology) cmbMethodology.SelectedItem = name;
            }
            Label lblDescription = AddLabel(app.Methodology == "" ? "" : new Methodology(app.Methodology).Description(), false, 48);
            // Methodology.CanApply returns "" when the choice fits the tender. Any other text is a
            // reason. In that case the choice is not stored, and the reason is shown before the
            // description.
            cmbMethodology.SelectedIndexChanged += delegate
            {
                Methodology m = new Methodology((string)cmbMethodology.SelectedItem);
                string reason = m.CanApply(MyTender);
                if (reason != "")
                    lblDescription.Text = reason + ". " + m.Description();
                else
                {
                    app.Methodology = m.Name;
                    RefreshLater();
                }
            };

            AddLabel("Technology (operating system and tool) per module", true);
            // Tools are the technical skills returned for an empty subgroup, minus the operating
            // systems.
            List<SkillLibraryEntry> osList = SkillLibrary.ListSkillSubgroup(SkillLibrary.TECHNICAL_GROUP, SkillLibrary.OPERATION_SYSTEM_SUBGROUP);
            List<SkillLibraryEntry> toolList = new List<SkillLibraryEntry>();
            foreach (SkillLibraryEntry s in SkillLibrary.ListSkillSubgroup(SkillLibrary.TECHNICAL_GROUP, ""))
                if (s.Subgroup != SkillLibrary.OPERATION_SYSTEM_SUBGROUP) toolList.Add(s);
            foreach (Layers layer in Enum.GetValues(typeof(Layers)))
            {
                // Only layers set in the tender's Layers flags get a row, and None is skipped.
                if (layer == Layers.None || (MyTender.Layers & layer) == 0) continue;
                byte os, tech;
                app.GetTechnology(layer, out os, out tech);
                Label lbl = AddLabel(layer.ToString(), false);
                lbl.Width = 80;
                // StepTop is rewound after the label and after the OS combo. The label and both
                // combos therefore share one row at Left 6, 90 and 250, and only the tool combo
                // advances StepTop.
                StepTop -= lbl.Height + 4;
                ComboBox cmbOS = AddCombo(150);
                cmbOS.Left = 90;
                StepTop -= cmbOS.Height + 4;
                ComboBox cmbTech = AddCombo(150);
                cmbTech.Left = 250;
                // The stored IDs are preselected. An ID without a matching entry leaves that combo
                // unselected.
                FillSkills(cmbOS, osList, os);
                FillSkills(cmbTech, toolList, tech);
                cmbOS.Enabled = cmbTech.Enabled = editable;
                // One handler serves both combos. SelectionChangeCommitted fires only on user
                // choices, so filling the combos does not call it. An empty combo counts as ID 0.
                // An incompatible pair is not stored, and the refresh that follows shows the
                // stored pair again.
                EventHandler changed = delegate
                {
                    byte newOS = cmbOS.SelectedItem == null ? (byte)0 : ((SkillLibraryEntry)cmbOS.SelectedItem).ID;
                    byte newTech = cmbTech.SelectedItem == null ? (byte)0 : ((SkillLibraryEntry)cmbTech.SelectedItem).ID;
                    if (SkillLibrary.IsComplient(layer, newOS, newTech))
                        app.SetTechnology(layer, newOS, newTech);
                    else
                        MessageBox.Show(string.Format("{0} and {1} cannot be used together for the {2} module.",
                            cmbOS.Text, cmbTech.Text, layer), "Technology");
                    RefreshLater();
                };
                cmbOS.SelectionChangeCommitted += changed;
                cmbTech.SelectionChangeCommitted += changed;
            }

            AddLabel("Estimators", true);
            AddEmployeeList(app.EstimationWork, true);

            if (editable)
            {
                // Start work is enabled only when a methodology is set, every layer has its
                // technology and at least one estimator is assigned.
                Button btnStart = AddButton("Start work", app.Methodology != "" && app.IsAllLayerSet() && app.EstimationWork.AnybodyAssigned());
                btnStart.Click += delegate
                {
                    app.WorkStarted = true;
                    RefreshLater();
                };
            }
            else
                AddLabel(string.Format("Estimation in progress: {0:0}% done", app.EstimationWork.PercentReady() * 100), false);
        }

        /// <summary>
        /// One of the estimates with contingency and margin gives the plan and the price; then the offer is written
        /// </summary>
        private void ShowEstimationStep(ProjectApplication app, ProjectApplicationStatus status)
        {
            AddLabel("Estimates", true);
            int[] modifiers = { 0, -2, 2 };
            List<RadioButton> options = new List<RadioButton>();
            for (int i = 0; i < app.Estimations.Length; i++)
            {
                ProjectPlan plan = app.Estimations[i];
                int index = Array.IndexOf(app.Estimations, plan);
                RadioButton opt = new RadioButton();
                opt.Text = string.Format("{0}: {1:0} days of work, accuracy {2}%", EstimateNames[i], GetWorkDays(plan),
                    app.GetEstimationAccuracy(modifiers[index]));
                // All radio buttons share pnlSteps as their container, so checking one unchecks
                // the others. The stored selection is checked when the step is built.
                opt.Checked = app.SelectedEstimation == i;
                opt.Tag = i;
                AddControl(opt, 500);
                options.Add(opt);
            }

            AddLabel("Contingency (%)", false);
            NumericUpDown numContingency = new NumericUpDown();
            numContingency.Maximum = 200;
            // A negative contingency means none has been set yet, and 10% is offered.
            numContingency.Value = (decimal)(app.Contingency < 0 ? 10 : app.Contingency);
            AddControl(numContingency, 80);
            AddLabel("Team size (people working on each task)", false);
            NumericUpDown numTeam = new NumericUpDown();
            numTeam.Minimum = 1;
            numTeam.Maximum = Math.Max(1, new Methodology(app.Methodology).GetMaxTeam());
            // The default team is the first task's team of an existing plan, otherwise the
            // tender's optimum size, clamped to 1 through the methodology's maximum. For example,
            // an optimum of 8 with a maximum of 5 gives 5.
            numTeam.Value = Math.Min(numTeam.Maximum, Math.Max(1, app.Plan != null ? app.Plan.GetTasks()[0].Responsibles.Count : MyTender.OptimumTeamSize));
            AddControl(numTeam, 80);
            AddLabel("Profit margin (%)", false);
            NumericUpDown numMargin = new NumericUpDown();
            numMargin.Maximum = 1000;
            // ProfitMargin must lie in 0 to 1000, because NumericUpDown throws when Value is set
            // outside its range.
            numMargin.Value = app.ProfitMargin;
            AddControl(numMargin, 80);

            Button btnPlan = AddButton(app.Plan == null ? "Make plan and price" : "Change plan and price", true);
            btnPlan.Click += delegate
            {
                // The checked radio sets SelectedEstimation. If none is checked and no earlier
                // choice exists, only the message appears and nothing is stored.
                foreach (RadioButton opt in options)
                    if (opt.Checked) app.SelectedEstimation = (int)opt.Tag;
                if (app.SelectedEstimation < 0)
                {
                    MessageBox.Show("Please select an estimate.", "Plan");
                    return;
                }
                app.Contingency = (float)numContingency.Value;
                app.ProfitMargin = (int)numMargin.Value;
                // Contingency and margin are stored before MakePlan, which reads ProfitMargin to
                // set the price.
                MakePlan(app, (int)numTeam.Value);
                RefreshLater();
            };

            // Offer writers can only be assigned once a plan and price exist.
            if (app.Plan == null) return;
            ShowPlanSummary(app);

            AddLabel("Offer writers", true);
            AddEmployeeList(app.OfferWork, true);
            AddLabel(string.Format("Offer: {0:0}% done", app.OfferWork.PercentReady() * 100), false);
        }

        private void ShowOfferStep(ProjectApplication app)
        {
            ShowPlanSummary(app);
            AddLabel("The offer is written. Submit it before " + MyTender.ApplicationDeadline.ToShortDateString() + ".", false);
            // Submitting is allowed only while the tender is still in its New phase.
            Button btnSubmit = AddButton("Submit the offer", MyTender.Status == ProjectStatus.New);
            btnSubmit.Click += delegate
            {
                app.Applied = true;
                RefreshLater();
            };
        }

        private void ShowAppliedStep(ProjectApplication app)
        {
            ShowPlanSummary(app);
            // A rank is shown only when it is positive.
            if (app.Rank > 0)
                AddLabel("Current rank: " + app.Rank, false);
            if (MyTender.Status == ProjectStatus.New)
                AddLabel("The offer is submitted. The customer evaluates the offers after " + MyTender.ApplicationDeadline.ToShortDateString() + ".", false);
            else if (MyTender.Status == ProjectStatus.Presentation)
            {
                AddLabel("The offer is shortlisted. Present it before " + MyTender.PresentationDeadline.ToShortDateString() + ".", false);
                AddLabel("Presenters", true);
                AddEmployeeList(app.PresentationWork, true);
                AddLabel(string.Format("Presentation: {0:0}% done", app.PresentationWork.PercentReady() * 100), false);
            }
            else if (MyTender.Status == ProjectStatus.Negotiation)
                AddLabel("Negotiation; the customer decides by " + MyTender.NegotioationDeadline.ToShortDateString() + ".", false);
            else
                AddLabel("The tender is closed.", false);
        }

        private void ShowPlanSummary(ProjectApplication app)
        {
            string text = string.Format("Plan: {0} - {1} ({2} days)    Price: {3}    License fee: {4}",
                app.Plan.StartDate.ToShortDateString(), app.Plan.EndDate().ToShortDateString(), app.Plan.TotalDays,
                app.AskingPrice, app.LicenseFee);
            // Warnings are added when the plan runs past the customer's deadline or the price
            // exceeds the budget. Neither blocks any step.
            if (MyTender.HasDeadline && app.Plan.EndDate() > MyTender.CustomerDeadline)
                text += "\r\nThe plan ends after the customer's deadline!";
            if (app.AskingPrice > MyTender.Budget)
                text += "\r\nThe price is over the customer's budget!";
            AddLabel(text, false, 48);
        }

        /// <summary>
        /// Generates the plan of the selected estimate for a team of the given size (people not named yet)
        /// and sets the price from it
        /// </summary>
        public static void MakePlan(ProjectApplication app, int teamSize)
        {
            // Each task of the generated plan gets teamSize unnamed slots through Assign(null).
            // UpdateFutureTaskDates runs after the slots are added. The price is then built in
            // order: cost, license fee from the cost, and the price from both.
            app.Plan = app.GenerateProjectPlan();
            foreach (ProjectTask task in app.Plan.GetTasks())
                for (int i = 0; i < teamSize; i++)
                    task.Assign(null);
            app.Plan.UpdateFutureTaskDates();
            Currency cost = GetDevelopmentCost(app.Plan);
            app.LicenseFee = GetLicenseFee(app.Architecture, app.Project.Layers, cost);
            app.AskingPrice = GetPrice(cost, app.ProfitMargin, app.LicenseFee);
        }

        /// <summary>
        /// Development cost: the work of every task of the plan at the engineering day rate
        /// </summary>
        public static Currency GetDevelopmentCost(ProjectPlan plan)
        {
            // For example, 120 days of task work at the economy's engineering day rate gives the
            // cost of 120 engineering days.
            return Game.Economy.EngineeringDay * GetWorkDays(plan);
        }

        /// <summary>
        /// The work of every task of the plan in days
        /// </summary>
        private static float GetWorkDays(ProjectPlan plan)
        {
            // Sums Amount over every task. An empty plan gives 0.
            float days = 0;
            foreach (ProjectTask t in plan.GetTasks())
                days += t.Amount;
            return days;
        }

        /// <summary>
        /// License fee: the cost percentage of every product used in the architecture, on the development cost
        /// </summary>
        public static Currency GetLicenseFee(TechnicalArchitecture architecture, Layers layers, Currency cost)
        {
            // Collects the distinct product IDs over the tender's layers, skipping 0. An operating
            // system used in two layers is therefore charged once.
            List<byte> products = new List<byte>();
            foreach (Layers layer in Enum.GetValues(typeof(Layers)))
            {
                if (layer == Layers.None || (layers & layer) == 0) continue;
                byte os, tech;
                architecture.GetTechnology(layer, out os, out tech);
                if (os != 0 && !products.Contains(os)) products.Add(os);
                if (tech != 0 && !products.Contains(tech)) products.Add(tech);
            }
            int percent = 0;
            // For example, an OS costing 5 and a tool costing 10 give 15 percent, so a cost of
            // 100000 gives a license fee of 15000.
            foreach (byte id in products)
                percent += SkillLibrary.GetSkill(id).Cost;
            // Dividing by 100.0 keeps the fraction. Integer division would turn 15 into 0.
            return cost * (percent / 100.0);
        }

        /// <summary>
        /// Asking price: the development cost with the profit margin, plus the license fee
        /// </summary>
        public static Currency GetPrice(Currency cost, int profitMargin, Currency licenseFee)
        {
            // For example, a cost of 100000, a 20% margin and a license fee of 15000 give 120000 +
            // 15000 = 135000. The margin does not apply to the license fee.
            return cost * (1 + profitMargin / 100.0) + licenseFee;
        }

        #endregion

        #region Layout helpers

        private void RefreshLater()
        {
            // BeginInvoke runs RefreshTender after the current event handler returns. This way the
            // control raising the event is not disposed by the rebuild while its handler is still
            // running.
            this.BeginInvoke((MethodInvoker)RefreshTender);
        }

        private void FillSkills(ComboBox cmb, List<SkillLibraryEntry> skills, byte selected)
        {
            foreach (SkillLibraryEntry s in skills)
            {
                cmb.Items.Add(s);
                // Entries are matched to the stored ID, and the matching one is selected.
                if (s.ID == selected) cmb.SelectedItem = s;
            }
        }

        /// <summary>
        /// Employee check list assigning people to a piece of work
        /// </summary>
        private void AddEmployeeList(Work work, bool editable)
        {
            CheckedListBox lst = new CheckedListBox();
            lst.CheckOnClick = true;
            lst.Enabled = editable;
            lst.Height = 100;
            // Every person in Employees is cast to Employee, so any other Person type would throw
            // here.
            foreach (Person p in Game.MyFirm.Employees)
            {
                Employee emp = (Employee)p;
                lst.Items.Add(new EmployeeItem(emp), work.IsAssigned(emp));
            }
            // ItemCheck fires before the check state changes, so e.NewValue gives the coming
            // state. Checking assigns the employee unless already assigned, and unchecking removes
            // them from the work.
            lst.ItemCheck += delegate(object sender, ItemCheckEventArgs e)
            {
                Employee emp = ((EmployeeItem)lst.Items[e.Index]).Employee;
                if (e.NewValue == CheckState.Checked && !work.IsAssigned(emp))
                    work.Assign(emp);
                else if (e.NewValue != CheckState.Checked)
                    work.Remove(emp);
                RefreshLater();
            };
            AddControl(lst, 650);
        }

        private Label AddLabel(string text, bool bold, int height = 18)
        {
            Label lbl = new Label();
            lbl.Text = text;
            lbl.AutoSize = false;
            // Bold labels are always 20 pixels high, and the height argument only applies to plain
            // labels.
            lbl.Height = bold ? 20 : height;
            if (bold)
            {
                // Each bold label gets its own font, which is disposed together with the label.
                Font font = new Font(this.Font, FontStyle.Bold);
                lbl.Font = font;
                lbl.Disposed += delegate { font.Dispose(); };
            }
            AddControl(lbl, 650);
            return lbl;
        }

        private ComboBox AddCombo(int width)
        {
            ComboBox cmb = new ComboBox();
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            AddControl(cmb, width);
            return cmb;
        }

        private Button AddButton(string text, bool enabled)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.Enabled = enabled;
            AddControl(btn, 180);
            return btn;
        }

        /// <summary>
        /// Stacks controls one under another at x = 6, with a 4-pixel gap. The width is set before
        /// the height is read, so StepTop follows the control's final height.
        /// </summary>
        private void AddControl(Control c, int width)
        {
            c.Left = 6;
            c.Top = StepTop;
            c.Width = width;
            pnlSteps.Controls.Add(c);
            StepTop += c.Height + 4;
        }

        #endregion

        /// <summary>
        /// An employee in a check list: name, position, assignment and skills
        /// </summary>
        private class EmployeeItem
        {
            /// <summary>
            /// The wrapped employee. The check handler reads it back to assign or remove them.
            /// </summary>
            public Employee Employee;

            public EmployeeItem(Employee e)
            {
                Employee = e;
            }

            /// <summary>
            /// The check list shows this text for each item.
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0} - {1} - {2} - {3}", Employee.Name, Employee.Position, Employee.GetEmployeeAssignmentText(), Employee.Skills);
            }
        }
    }
}
