using System;
using System.IO;
using System.Collections.Generic;

namespace Entrepreneur.World
{
	/// <summary>Represents a software implementation project</summary>
	[Serializable()]
	public class SoftwareProject : Project
	{
		/// <summary>List of the artifacts for this project</summary>
		public List<Artifact> Artifacts = new List<Artifact>();
		/// <summary>The estimated action plan</summary>
		public ProjectPlan OriginalPlan;
		/// <summary>The actual plan carried out</summary>
		public ProjectPlan Plan;
		/// <summary>The price of the final software</summary>
		public Currency Price;
		/// <summary>Technical architecture that should be used</summary>
		public TechnicalArchitecture Architecture;
		/// <summary>How much actual money have we spent on the project?</summary>
		public Currency MoneySpent = 0;
		/// <summary>The operator of this project</summary>
		public SoftwareHouse Firm;
		/// <summary>Software licence fee</summary>
		public Currency LicenseFee;
		/// <summary>Where is the estimation risk?</summary>
		public Risk EstimationRisk;
		/// <summary>Who made the estimation</summary>
		public string EstimationResponsible;
		/// <summary>Where might a software defect be introduced?</summary>
		public Risk SwDefectRisk;
		/// <summary>Where are software quality related risks?</summary>
		public Risk SwQualityRisk;
		/// <summary>What is the chance of late decision?</summary>
		public Risk DecisionDelayRisk;
		/// <summary>What is the chance of failure due to the gap in scope?</summary>
		public Risk ScopeGapRisk;
		/// <summary>What can cause a delay related to third parties?</summary>
		public Risk PartsDelayRisk;
		/// <summary>What can cause the scope to grow during the project?</summary>
		public Risk ScopeCreepRisk;
		/// <summary>What can cause third-party dependency changes during the project?</summary>
		public Risk DependencyChangeRisk;
		/// <summary>What can cause integration defects during the project?</summary>
		public Risk IntegrationDefectRisk;
		/// <summary>What will impact end user training</summary>
		public Risk TrainingRisk;
		/// <summary>What will impact users reliance on the documentation</summary>
		public Risk DocumentationRisk;
		/// <summary>How does the go- live transition work and whare are the chances that the costumer will accept</summary>
		public Risk GoLiveRisk;
		/// <summary>The methodology used to conduct this project</summary>
		public Methodology Methodology {
			get {
				return this.Plan.Methodology;
			}
		}
		/// <summary>The sceduled completion date</summary>
		public DateTime Deadline {
			// Taken from the original plan, so rescheduling Plan never moves the deadline.
			get { return this.OriginalPlan.EndDate(); }
		}

		/// <summary>Creates a new software development project</summary>
		public SoftwareProject(SalesProject sales, ProjectApplication app) : base(sales)
		{
			// OriginalPlan is built from the application's plan and flagged as the estimate. Plan
			// keeps the application's plan object itself and is the one that changes.
			this.OriginalPlan = new ProjectPlan(app.Plan);
			this.OriginalPlan.IsOriginal = true;
			this.Plan = app.Plan;
			this.Plan.IsOriginal = false;
			this.Price = app.AskingPrice;
			this.Architecture = app.Architecture;
			this.Firm = app.Firm;
			this.LicenseFee = app.LicenseFee;

			this.EstimationRisk = app.EstimationRisk;
			if (app.EstimationWork.ResponsibleNames.Count > 0) {
				this.EstimationResponsible = app.EstimationWork.ResponsibleNames[0];
			}
			this.SwDefectRisk = new Risk();
			this.SwQualityRisk = new Risk();
			this.ScopeGapRisk = new Risk();
			this.PartsDelayRisk = new Risk();
			this.IntegrationDefectRisk = new Risk();
			// These two risks stay null when the sale does not require them. Later code checks for
			// null or for DocumentationRequired/TrainingRequired before using them.
			if (sales.DocumentationRequired) {
				this.DocumentationRisk = new Risk();
			}
			if (sales.TrainingRequired) {
				this.TrainingRisk = new Risk();
			}
			this.GoLiveRisk = new Risk();
			// 20 percent base, 60 with no sponsor; scope creep likewise triples for a difficult
			// customer.
			this.DecisionDelayRisk = new Risk(20);
			if (this.NoProjectSponsor) {
				this.DecisionDelayRisk.Chance *= 3;
			}
			this.ScopeCreepRisk = new Risk(20);
			if (this.DifficultCustomer) {
				this.ScopeCreepRisk.Chance *= 3;
			}
			this.DependencyChangeRisk = new Risk(1);

			this.Firm.ChangeRelationship(this.Customer, 1f);

			// Methodology reads Plan, so Plan must be assigned before these modifiers are added.
			this.EstimationRisk.Modifiers += this.Methodology.GetRiskModifier("EstimationRisk");
			this.SwDefectRisk.Modifiers += this.Methodology.GetRiskModifier("SwDefectRisk");
			this.SwQualityRisk.Modifiers += this.Methodology.GetRiskModifier("SwQualityRisk");
			this.DecisionDelayRisk.Modifiers += this.Methodology.GetRiskModifier("DecisionDelayRisk");
			this.ScopeGapRisk.Modifiers += this.Methodology.GetRiskModifier("ScopeGapRisk");
			this.PartsDelayRisk.Modifiers += this.Methodology.GetRiskModifier("PartsDelayRisk");
			this.ScopeCreepRisk.Modifiers += this.Methodology.GetRiskModifier("ScopeCreepRisk");
			this.DependencyChangeRisk.Modifiers += this.Methodology.GetRiskModifier("DependencyChangeRisk");
			this.IntegrationDefectRisk.Modifiers += this.Methodology.GetRiskModifier("IntegrationDefectRisk");
			if (this.TrainingRisk != null) this.TrainingRisk.Modifiers += this.Methodology.GetRiskModifier("TrainingRisk");
			if (this.DocumentationRisk != null) this.DocumentationRisk.Modifiers += this.Methodology.GetRiskModifier("DocumentationRisk");
			this.GoLiveRisk.Modifiers += this.Methodology.GetRiskModifier("GoLiveRisk");

			this.Artifacts.Add(new Artifact("Contract", sales.ContractDate, sales.Customer.Name));
			// ResponsibleNames[0] is read only after AnybodyAssigned confirms someone is on the
			// work.
			if (app.EstimationWork.AnybodyAssigned()) this.Artifacts.Add(new Artifact("Estimation", sales.ApplicationDeadline, app.EstimationWork.ResponsibleNames[0]));
			if (app.OfferWork.AnybodyAssigned()) this.Artifacts.Add(new Artifact("Offer", sales.ApplicationDeadline, app.OfferWork.ResponsibleNames[0]));

			// The sum is narrowed back to a byte.
			this.ChallangeRate = (byte)(this.ChallangeRate + this.Methodology.GetChallangeRateModifier());
		}

		/// <summary>Adds a new artifact</summary>
		public void AddArtifact(string name, Employee[] authors)
		{
			string n = "";
			// Names are joined with ", ", e.g. "A, B". Null entries are not skipped in this
			// overload, unlike the PersonList one.
			foreach (Employee p in authors) {
				if (n != "") {
					n += ", "+p.Name;
				} else {
					n = p.Name;
				}
			}
			this.AddArtifact(name, n);
		}
		/// <summary>Adds a new artifact to the latest version</summary>
		public void AddArtifact(string name, PersonList authors)
		{
			string n = "";
			foreach (Person p in authors) {
				if (p != null) {
					if (n != "") {
						n += ", "+p.Name;
					} else {
						n = p.Name;
					}
				}
			}
			this.AddArtifact(name, n);
		}
		/// <summary>Adds a new artifact to the latest version</summary>
		public void AddArtifact(string name, string authors)
		{
			Artifact a = new Artifact(name, Game.Today, authors);
			Artifacts.Add(a);
		}
		/// <summary>Removes the given person from the team</summary>
		public override void RemovePerson(Employee person)
		{
			this.Plan.RemovePerson(person);
		}
		/// <summary>Returns the names of responsible for coding. If more then one name is returned, it is separated by commas</summary>
		public string GetCodeWorkResponsible()
		{
			foreach (ProjectTask t in this.Plan.GetTasks()) {
				if (t.Activity == ActivityCode.Coding && t.ResponsibleNames.Count > 0)	return t.ResponsibleNames[0];
			}
			return string.Empty;
		}
		
		//worker methods beyond this point
		
		/// <summary>Checks wether the given employee is currently assigned to this software project</summary>
		public override bool IsCurrentlyAssigned(Employee employee)
		{
			// Outside delivery nobody counts as working on the project.
			if (Status != ProjectStatus.Delivery) return false;
			return Plan.IsCurrentlyAssigned(employee);
		}
		/// <summary>Gets what the given person should be working on</summary>
		public override ActivityCode[] GetCurrentActivities(Employee employee)
		{
			return Plan.GetCurrentActivities(employee);
		}
		/// <summary>Works on the given tasks. A future project might work on more than one task, hence the task parameter.</summary>
		public override void WorkOnTask(Employee employee, ActivityCode activity, float amount)
		{
			bool competent;
			float w;
			foreach (ProjectTask t in Plan.GetCurrentTasks()) {
				if (t.Activity == activity && !t.IsReady() && t.IsAssigned(employee)) {
					// Competence needs a non-zero skill level for the activity, or the
					// architecture's own test for coding work.
					competent = true;
					//here are some work conditions. If these conditions are not met, we still proceed, but at much slower pace:
					if (activity == ActivityCode.Analysis && employee.GetSkillLevel(SkillCode.Analysis, this.ChallangeRate) == 0f) competent = false;
					if (activity == ActivityCode.Design && employee.GetSkillLevel(SkillCode.Design, this.ChallangeRate) == 0f) competent = false;
					if (activity == ActivityCode.AnalysisAndDesign && employee.GetSkillLevel(SkillCode.Design, this.ChallangeRate) == 0f) competent = false;
					if (activity == ActivityCode.Coding && !Architecture.IsCompetent(employee, this.ChallangeRate)) competent = false;
					if (activity == ActivityCode.AgileDevelopment && !Architecture.IsCompetent(employee, this.ChallangeRate)) competent = false;
					//if not competent, advancement in work shouldbe slower:
					w = amount;
					// Work by someone lacking the needed skill advances the task at a tenth of the
					// pace.
					if (!competent) w /= 10;
					
					// One in five incompetent work steps also sends a complaint mail.
					if (!competent && Rnd.Chance(20)) MailBox.ReceiveMail(@"Project\ProjectTooComplex", employee.Name);
					
					//proceed with task
					bool wasReadyAlready = t.IsReady();
					t.WorkOnTask(w);
					//record expenses
					this.MoneySpent += employee.HourlyRate * amount;

					//parts delay risk
					if(t.Activity == ActivityCode.Coding)
					{
						//more people and more layers lead to higher risk
						this.PartsDelayRisk.Chance = (t.ResponsibleNames.Count * Architecture.NumberOfLayers * 2);
						int modifier = 0;
						//this risk is higher if there is no meeting to agree on third-party interfaces
						if (!this.HadStatusMeeting()) modifier += Config.NO_STATUS_MEETING_PENALTY;
						if (!this.PartsDelayRisk.Roll(t, modifier)) this.PartsDelayRiskFailed(t);
					}
					if (t.Activity == ActivityCode.Analysis || t.Activity == ActivityCode.AnalysisAndDesign || t.Activity == ActivityCode.AgileDevelopment)
					{
						int modifier = 0;
						if (!this.HadStatusMeeting()) modifier += Config.NO_STATUS_MEETING_PENALTY;
						if (!this.ScopeCreepRisk.Roll(t, modifier)) this.ScopeCreepRiskFailed(t);
					}
					if (t.Activity == ActivityCode.Testing || t.Activity == ActivityCode.AgileDevelopment)
					{
						int modifier = 0;
						if (!this.HadStatusMeeting()) modifier += Config.NO_STATUS_MEETING_PENALTY;
						if (!this.SwDefectRisk.Roll(t, modifier)) this.SwDefectRiskFailed(t);
					}
					if (t.Activity == ActivityCode.Testing)
					{
						int modifier = 0;
						if (!this.HadStatusMeeting()) modifier += Config.NO_STATUS_MEETING_PENALTY;
						if (!this.IntegrationDefectRisk.Roll(t, modifier)) this.IntergrationDefectRiskFailed(t);
					}
					if (t.Activity == ActivityCode.UAT)
					{
						int modifier = 0;
						if (!this.HadStatusMeeting()) modifier += Config.NO_STATUS_MEETING_PENALTY;
						if (!this.ScopeGapRisk.Roll(t, modifier)) this.ScopeGapRiskFailed(t);
					}
					if (t.Activity == ActivityCode.UAT)
					{
						int modifier = 0;
						if (!this.HadStatusMeeting()) modifier += Config.NO_STATUS_MEETING_PENALTY;
						if (!this.DependencyChangeRisk.Roll(t, modifier)) this.DependencyChangeRiskFailed(t);
					}
					if (t.Activity == ActivityCode.UAT)
					{
						int modifier = 0;
						if (!this.HadStatusMeeting()) modifier += Config.NO_STATUS_MEETING_PENALTY;
						if (!this.SwQualityRisk.Roll(t, modifier)) this.SwQualityRiskFailed(t);
					}
					
					// TaskHasBeenCompleted runs only on the step that finishes the task.
					if (!wasReadyAlready && t.IsReady()) {
						this.TaskHasBeenCompleted(t);
						//the tasks supporting this one end with it
						foreach (ProjectTask s in Plan.GetTasks()) {
							// A supporting task is closed only if it is ready and has no
							// completion date yet, so it is never reported twice.
							if (s.SupportsTask == t && s.CompletedOn == DateTime.MinValue && s.IsReady()) {
								s.CompletedOn = Game.Today;
								this.TaskHasBeenCompleted(s);
							}
						}
					}
					// Only the first matching current task receives the work.
					break;
				}
			}
			
		}
		private void TaskHasBeenCompleted(ProjectTask task)
		{
			
			// Lateness is judged against the original estimate, looked up by TaskID, not against
			// the rescheduled plan.
			DateTime endDateEstimate = OriginalPlan.GetTaskByTaskID(task.TaskID).PlannedEndDate();
			if(endDateEstimate < Game.Today)
			{
				MailBox.ReceiveMail("TaskCompletedLate"
				                    , task.GetResponsibleNames()
				                    , task.Name
				                    , Name
				                    , endDateEstimate.ToShortDateString());
			}
			else{
				MailBox.ReceiveMail("TaskCompletedInTime"
				                    , task.GetResponsibleNames()
				                    , task.Name
				                    , Name );
			}
			
			string[] arts = Methodology.GetTaskArtifactsName(task.TaskID);
			foreach (string artName in arts) {
				this.AddArtifact(artName, task.Responsibles);
			}

			//Update Risk Chance Factors
			if (task.TaskID == 1) {
				//estimation
				//estimation punishment if there is no meeting to agree on the scope
				int modifier = 0;
				if (!this.HadStatusMeeting()) modifier += Config.NO_STATUS_MEETING_PENALTY;
				// Task ID 1 is treated as the estimation task.
				if (!this.EstimationRisk.Roll(modifier)) this.EstimationRiskFailed(task);
			}
			
			if (task.Activity == ActivityCode.Analysis || task.Activity == ActivityCode.AnalysisAndDesign || task.Activity == ActivityCode.UAT) {
				//late decision risk
				this.DecisionDelayRisk.Clear();
				int modifier = 0;
				//decision delay punishment if there is no meeting
				if (!this.HadStatusMeeting()) modifier += Config.NO_STATUS_MEETING_PENALTY;
				if (!this.DecisionDelayRisk.Roll(modifier)) this.DecisionDelayRiskFailed(task);
			}
			
			if (task.Activity == ActivityCode.Documentation) {
				//user support risk
				float expertise = task.Responsibles.GetBestSkill(SkillCode.Documentation, this.ChallangeRate);
				// With an industry restriction, the score is the average of the activity skill and
				// the best industry skill. The character bonus is added after that.
				if (this.IndustryRestriction != SkillCode.Unknown) expertise = (expertise + task.Responsibles.GetBestSkill(this.IndustryRestriction, this.ChallangeRate)) / 2;
				if (task.Responsibles.HasCharacter(Characteristics.Creativity, 0)) expertise += 2;
				else if (task.Responsibles.HasCharacter(Characteristics.Creativity, 1)) expertise += 1;
				this.DocumentationRisk.Chance = this.LevelToRiskChance(expertise);
			}
			
			if (task.Activity == ActivityCode.Training) {
				//training risk
				float expertise = task.Responsibles.GetBestSkill(SkillCode.Teaching, this.ChallangeRate);
				if (this.IndustryRestriction != SkillCode.Unknown) expertise = (expertise + task.Responsibles.GetBestSkill(this.IndustryRestriction, this.ChallangeRate)) / 2;
				if (task.Responsibles.HasCharacter(Characteristics.Careful, 0)) expertise += 2;
				else if (task.Responsibles.HasCharacter(Characteristics.Careful, 1)) expertise += 1;
				this.TrainingRisk.Chance = this.LevelToRiskChance(expertise);
			}
			
			if (task.Activity == ActivityCode.UAT) {
				//operation risk
				float expertise = task.Responsibles.GetBestSkill(SkillCode.Teaching, this.ChallangeRate);
				expertise = Math.Max(expertise, task.Responsibles.GetBestSkill(SkillCode.Testing, this.ChallangeRate));
				if (this.IndustryRestriction != SkillCode.Unknown) expertise = (expertise + task.Responsibles.GetBestSkill(this.IndustryRestriction, this.ChallangeRate)) / 2;
				if (task.Responsibles.HasCharacter(Characteristics.Careful, 0)) expertise += 2;
				else if (task.Responsibles.HasCharacter(Characteristics.Careful, 1)) expertise += 1;
				this.GoLiveRisk.Chance = this.LevelToRiskChance(expertise);
			}

			//general effect
			this.DependencyChangeRisk.Chance = (int)(DateTimeHelper.DateDiff(Plan.StartDate, Game.Today) * 100f / 365);
			if (this.UnsureTarget) this.DependencyChangeRisk.Chance *= 3;

			if (task.Activity == ActivityCode.Analysis || task.Activity == ActivityCode.AnalysisAndDesign || task.Activity == ActivityCode.AgileDevelopment) {
				//scope gap risk
				float expertise = task.Responsibles.GetBestSkill(SkillCode.Analysis, this.ChallangeRate);
				if (this.IndustryRestriction != SkillCode.Unknown) expertise = (expertise + task.Responsibles.GetBestSkill(this.IndustryRestriction, this.ChallangeRate)) / 2;
				if (task.Responsibles.HasCharacter(Characteristics.Teamplayer, 0)) expertise += 2;
				else if (task.Responsibles.HasCharacter(Characteristics.Teamplayer, 1)) expertise += 1;
				this.ScopeGapRisk.Chance = this.LevelToRiskChance(expertise);
			}
			
			if (task.Activity == ActivityCode.Design || task.Activity == ActivityCode.AnalysisAndDesign) {
				//integration defect risk
				float expertise = 0;
				foreach (Employee employee in task.Responsibles) {
					if (employee != null) {
						float w = (this.Architecture.GetExpertise(employee, ChallangeRate)
						           + employee.GetSkillLevel(SkillCode.Design, ChallangeRate)) / 2;
						// Creativity 4 adds 2 and 3 adds 1. The best single responsible, not the
						// team average, sets the chance.
						if (employee.Character[Characteristics.Creativity] == 4) w += 2;
						else if (employee.Character[Characteristics.Creativity] == 3) w += 1;
						if (w > expertise) expertise = w;
					}
				}
				this.IntegrationDefectRisk.Chance = this.LevelToRiskChance(expertise);
				// A technically challenging project triples the chance.
				if (this.TechnicallyChallanging)
					this.IntegrationDefectRisk.Chance *= 3;
			}
			
			if (task.Activity == ActivityCode.Coding || task.Activity == ActivityCode.AgileDevelopment) {
				//software defect risk
				float expertise = 0;
				foreach (Employee employee in task.Responsibles) {
					if (employee != null) {
						float w = this.Architecture.GetExpertise(employee, this.ChallangeRate);
						if (employee.Character[Characteristics.Teamplayer] == 4)
							w += 2;
						else if (employee.Character[Characteristics.Teamplayer] == 3)
							w += 1;
						if (w > expertise) expertise = w;
					}
				}
				this.SwDefectRisk.Chance = this.LevelToRiskChance(expertise);
			}
			
			if (task.Activity == ActivityCode.Testing || task.Activity == ActivityCode.AgileDevelopment) {
				//software quality risk
				float expertise = 0;
				foreach (Employee employee in task.Responsibles) {
					if (employee != null) {
						float w = (this.Architecture.GetExpertise(employee, ChallangeRate)
						           + employee.GetSkillLevel(SkillCode.Testing, this.ChallangeRate)) / 2;
						// For testing, low creativity (0 or 1) earns the bonus rather than high.
						if (employee.Character[Characteristics.Creativity] == 0)
							w += 2;
						else if (employee.Character[Characteristics.Creativity] == 1)
							w += 1;
						if (w > expertise)
							expertise = w;
					}
				}
				this.SwQualityRisk.Chance = this.LevelToRiskChance(expertise);
			}
		}

		/// <summary>Checks wether a person is assigned at the moment or in the near future</summary>
		public bool IsAssigned(Employee employee)
		{
			// Unlike IsCurrentlyAssigned, initiation counts too, so planned assignments are
			// included.
			if (Status != ProjectStatus.Delivery && Status != ProjectStatus.Initiation) return false;
			return this.Plan.IsAssigned(employee);
		}
		
		/// <summary>Checks wether all the assigned tasks has been completed</summary>
		public bool IsAllWorkCompleted()
		{
			foreach (ProjectTask t in Plan.GetTasks()) {
				if (!t.IsReady())
					return false;
			}
			return true;
		}
		/// <summary>Checkes wether a status meeting was held in the last 10 days</summary>
		public bool HadStatusMeeting()
		{
			CalendarTask t = Game.Player.Calendar.FindLastTask(ActivityCode.Statusmeeting, this.Name);
			if (t == null)
				return false;
			// Strictly less than the configured expiry, measured from the meeting's start.
			if (DateTimeHelper.DateDiff(t.StartTime, Game.Today) < Config.STATUS_MEETING_EXPIRES)
				return true;
			return false;
		}
		
		/// <summary>Hold a meeting with the sponsor and team of the project</summary>
		public void HoldKickoffMeeting()
		{
			// Only a project still in initiation can be kicked off; a second call does nothing.
			if (this.Status != ProjectStatus.Initiation) return;
			this.Status = ProjectStatus.Delivery;
			// The plan is anchored on the kick-off day before future task dates are recalculated.
			this.Plan.StartDate = Game.Today;
			this.Plan.UpdateFutureTaskDates();
			//mail
			MailBox.ReceiveMail("KickoffMeeting"
			                    , this.Customer.Name
			                    , this.Name);
			this.AddArtifact("Kick-off meeting report", Game.Player.Name);
			
			if (this.LicenseFee > 0) {
				this.MoneySpent += this.LicenseFee;
				// The license fee is charged once, at kick-off, and added to MoneySpent.
				Game.MyFirm.CashTransaction(GL.SoftwareDelivery, "License fee for project "+this.Name, -this.LicenseFee);
			}

			this.Plan.RemovePerson(null);
		}

		/// <summary>Recalculates dates and releases a status report</summary>
		public void HoldStatusMeeting()
		{
			if (this.Status != ProjectStatus.Delivery) return;
			// Only the player's firm gets a report and a date update.
			if (this.Firm is PlayerCompany) {
				DateTime fromDate = Game.Today.AddDays(-7);
				string status = System.IO.File.ReadAllText(Config.PATH+@"\Data\WeeklyStatusReport.htm");
				status = status.Replace("{0}", Game.MyFirm.Name);
				status = status.Replace("{1}", this.Name);
				status = status.Replace("{2}", string.Format("{0} - {1}", fromDate.ToShortDateString(), Game.Today.ToShortDateString()));
				status = status.Replace("{3}", Game.Player.Name+", "+this.Customer.Name);
				int i = 1;
				string table = "";
				foreach (ProjectTask t in this.Plan.GetTasks()) {
					// The table lists tasks finished in the last 7 days plus all current tasks. i
					// ends as the row count plus one.
					if ((t.IsReady() && t.EndDate() >= fromDate) || this.Plan.GetCurrentTasks().Contains(t)) {
						table += string.Format("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td></tr>", t.Name, t.GetResponsibleNames(), t.EndDate().ToShortDateString(), (t.PercentReady() * 100).ToString("0")+"%");
						i += 1;
					}
				}
				status = status.Replace("{4}", i.ToString());
				status = status.Replace("{5}", table);
				i = 1;
				table = "";
				foreach (ProjectTask t in this.Plan.GetCurrentTasks()) {
					table += string.Format("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td></td></tr>", t.Name, t.GetResponsibleNames(), t.EndDate().ToShortDateString());
					i += 1;
				}
				status = status.Replace("{6}", i.ToString());
				status = status.Replace("{7}", table);
				status = status.Replace("{8}", "Project is going as planned");
				this.AddArtifact("Status report "+Game.Today.ToShortDateString(), Game.Player.Name);
				Game.MyFirm.AddStatusReport(this, status);
				
				this.Plan.UpdateFutureTaskDates();
			}
		}
		/// <summary>Releases the software and closes the project</summary>
		public void GoLive()
		{
			if (this.Status != ProjectStatus.Delivery) return;
			// The player's project cannot go live with unfinished tasks; other firms may.
			if (this.Firm == Game.MyFirm && !this.IsAllWorkCompleted()) return;
			int wrongCount = 0;
			//when a player's project goes live, the risk factors concern the usability and operation of the software
			//implemented. In other cases, we assume the users are proficient at using the system and is not complaining
			//about it's operation
			if (this.Firm == Game.MyFirm) {
				//documentation
				if (this.DocumentationRisk != null && !this.DocumentationRisk.Roll()) wrongCount++;
				//training
				if (this.TrainingRisk != null && !this.TrainingRisk.Roll()) wrongCount++;
				//operation
				if (!this.GoLiveRisk.Roll()) wrongCount++;
			}
			//impact relationship
			this.Firm.ChangeRelationship(this.Customer, -wrongCount * 0.4f);
			if(this.Firm == Game.MyFirm){
				//mailbox
				string message = "";
				if (this.DocumentationRequired) {
					// LastResult is valid here because a required risk was created in the
					// constructor and rolled just above.
					if (this.DocumentationRisk.LastResult) {
						//11 documentation good (+)
						message += "The documentation was very useful.<br>";
					} else {
						//12 documentation bad (-)
						message += "The documentation was not useful at all.<br>";
					}
				}
				if (this.TrainingRequired) {
					if (this.TrainingRisk.LastResult) {
						//13 training good (+)
						message += "The training was very good, professional, the trainer was well prepared.<br>";
					} else {
						//14 training bad (-)
						message += "The training was waste of time.<br>";
					}
				}
				if (this.GoLiveRisk.LastResult) {
					//15 operation good (+)
					message += "The software works smoothly, no major problem experienced.<br>";
				} else {
					//16 operation bad (-)
					message += "The users have issue with the software, and some errors have to be fixed.<br>";
				}
				MailBox.ReceiveMail("GoLiveFeedback", this.Customer.Name, Game.Player.Name, message);
			}
			
			//determine success
			bool success = true;
			// Compares against the relationship after the wrongCount penalty above. With 2
			// problems the mood must be above 3 for success.
			if (this.Firm.GetRelationship(this.Customer) <= wrongCount+1) {
				success = false;
			}
			if (this.Firm != Game.MyFirm) {
				// For other firms the relationship test is overridden by a flat 90 percent chance.
				success = Rnd.Chance(90);
			}
			//change PR
			int prvalue = 1;	//base value for successful/failed gigs
			// A public project triples the PR swing, to 3.
			if (this.PublicProject) prvalue *= 3;
			if (success) {
				this.Firm.PR += prvalue;
				this.Firm.ChangeRelationship(this.Customer, 1);
			} else {
				this.Firm.PR -= prvalue;
				this.Firm.ChangeRelationship(this.Customer, -1);
			}
			
			// Marked completed before payment and mails, so later status checks see it as closed.
			this.Status = ProjectStatus.Completed;
			
			//document
			if (success) {
				this.AddArtifact("Invoice", this.Firm.Name);
				//money
				this.Firm.CashTransaction(GL.SoftwareDelivery, "Payment for project "+Name, this.Price);
			} else {
				//if unsuccessful, do not release software, do not make money
				this.AddArtifact("Letter of termination", Customer.Name);
			}
			
			//mail for player
			if(this.Firm == Game.MyFirm)
            {
				if (success) {
					if (Game.Player.Shareholders != null) {
						// Mood rises by half the customer size's numeric value, with no cap here.
						Game.Player.Shareholders.Mood += (int)this.Customer.Size * 0.5f;
					}
					MailBox.ReceiveMail("LetterOfAcceptance"
					                    , this.Customer.Name, Name, this.Price.ToString());
				} else {
					if (Game.Player.Shareholders != null) Game.Player.Shareholders.Mood -= 1;
					MailBox.ReceiveMail(@"Projet\LetterOfTermination"
					                    , Name, this.Customer.Name, Firm.Name);
				}
			}

			//PR change
			if (success) {
				Game.NewsCenter.CreateBusinessNews(Customer, NewsType.SoftwareDelivered, this.Firm.Name, this.Customer.Name);
			} else {
				Game.NewsCenter.CreateBusinessNews(Customer, NewsType.ProjectTerminated, this.Customer.Name, this.Firm.Name, this.Customer.Name);
			}
			//generate software asset based on this project
			Software s = new Software(this.Firm, this, success);
			this.Firm.Softwares.Add(s);
			
			//delete malters from your calendar
			Game.RemoveProject(this);
		}
		/// <summary>Terminates this project with zero resolution, zero revenue</summary>
		public void Terminate()
		{
			// Recorded as a failed delivery with no payment, PR or relationship change.
			Software s = new Software(this.Firm, this, false);
			this.Firm.Softwares.Add(s);
			Game.RemoveProject(this);
		}
		
		#region calcualtion of risks
		private int LevelToRiskChance(float level) {
			// Below -1 the chance rises past 95, e.g. level -2 gives 95 + 20 = 115.
			if (level <= -1f)
				return (int)(95f - level*10);
			if (level <= 0f) return 95;
			if (level <= 0.5f) return 70;
			if (level <= 1f) return 60;
			if (level <= 1.5f) return 50;
			if (level <= 2f) return 40;
			// Worked numbers: level 2.5 gives 35, 5 gives 10 and 7 gives -10; at level 2 both this
			// line and the one above give 40.
			return (int)(60f - level*10);
		}
		#endregion
		#region mailbox related methods
		private void EstimationRiskFailed(ProjectTask task)
		{
			//16 osszetettseg eltitkolasa altal okozott delay
			int delay = Plan.TotalDays * this.EstimationRisk.Difference / 100;
			MailBox.ReceiveEventMail("RiskEstimationFailed", ReplyType.EstimationFailed, this, task.GetResponsibleNames(), this.Name, delay.ToString());
		}
		private void DecisionDelayRiskFailed(ProjectTask task)
		{
			MailBox.ReceiveEventMail("DecisionDelayFailed", ReplyType.DecisionDelay, task, this.Customer.Name, task.GetResponsibleNames());
		}
		private void PartsDelayRiskFailed(ProjectTask task)
		{
			MailBox.ReceiveEventMail("PartsDelayFailed", ReplyType.PartsDelay, task, task.GetResponsibleNames(), this.Name);
		}
		private void ScopeCreepRiskFailed(ProjectTask task)
		{
			MailBox.ReceiveEventMail("ScopeCreepFailed", ReplyType.ScopeCreep, this, task.GetResponsibleNames(), this.Customer.Name);
		}
		private void SwDefectRiskFailed(ProjectTask task)
		{
			// Example: Amount 40 and Difference 25 give 10.
			int delay = (int)(task.Amount * this.SwDefectRisk.Difference / 100f);
			MailBox.ReceiveEventMail("SwDefectFailed", ReplyType.SwDefects, task, task.GetResponsibleNames(), this.Name, delay.ToString());
		}
		private void ScopeGapRiskFailed(ProjectTask task)
		{
			// Four times the defect formula: Amount 40 and Difference 25 give 40.
			int delay = (int)(task.Amount * this.ScopeGapRisk.Difference * 4 / 100f);
			MailBox.ReceiveEventMail("ScopeGapFailed", ReplyType.ScopeGap, task, task.GetResponsibleNames(), this.Name, delay.ToString());
		}
		private void DependencyChangeRiskFailed(ProjectTask task)
		{
			int delay = (int)(task.Amount * this.DependencyChangeRisk.Difference * 4 / 100f);
			MailBox.ReceiveEventMail("DependencyChangeFailed", ReplyType.DependencyChange, task, task.GetResponsibleNames(), this.Customer.Name, delay.ToString());
		}
		private void IntergrationDefectRiskFailed(ProjectTask task)
		{
			// Does not depend on the roll's Difference: always twice the task amount.
			int delay = (int)(task.Amount * 2);
			MailBox.ReceiveEventMail("IntegrationDefectFailed", ReplyType.IntegrationDefect, task, task.GetResponsibleNames(), this.Name, delay.ToString());
		}
		private void SwQualityRiskFailed(ProjectTask task)
		{
			// Twice the defect formula: Amount 40 and Difference 25 give 20.
			int delay = (int)(task.Amount * this.SwQualityRisk.Difference * 2 / 100f);
			MailBox.ReceiveEventMail("SwQualityFailed", ReplyType.SwQuality, task, task.GetResponsibleNames(), this.Name, delay.ToString());
		}
		#endregion
	
	}
}
