/*
 * Models a client company that generates sales projects and receives software. Day, week and month
 * handlers move its tenders through their phases, start new tenders at random, and end contracts
 * when a firm's relationship with it drops too low. RemoveCustomer deletes its projects, its
 * software and its list entry from the game.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Entrepreneur.World {
	[Serializable]
	public class Customer : Company, IComparable<Customer> {
		public Industry Industry;

		public Customer(Industry industry, MarketPlaceEnum size) {
			this.Industry = industry;
			this.Size = size;
		}

		/// <summary>
		/// Rebuilt on each read from Game.Projects.
		/// </summary>
		public List<SalesProject> BusinessOpportunities {
			get {
				List<SalesProject> returnValue = new List<SalesProject>();
				foreach (Project project in Game.Projects) {
					if (project is SalesProject) {
						SalesProject salesProject = (SalesProject)project;
						if (salesProject.Customer == this)
							returnValue.Add(salesProject);
					}
				}
				return returnValue;
			}
		}

		/// <summary>
		/// Rebuilt on each read from the successful software that competitors and the player firm
		/// delivered to this customer.
		/// </summary>
		public List<Software> Softwares {
			get {
				List<Software> returnValue = new List<Software>();
				foreach (Competition competitor in Game.Competitions) {
					foreach (Software s in competitor.Softwares) {
						if (s.Success && s.Customer == this)
							returnValue.Add(s);
					}
				}
				foreach (Software s in Game.MyFirm.Softwares) {
					if (s.Success && s.Customer == this)
						returnValue.Add(s);
				}
				return returnValue;
			}
		}

		/// <summary>
		/// Runs on weekdays only; because the checks are exclusive, each project moves at most one
		/// phase per day.
		/// </summary>
		public void GoOneDay() {
			if (DateTimeHelper.IsOnWeekend(Game.Today)) {
				return;
			}
			foreach (SalesProject project in this.BusinessOpportunities) {
				if (project.Status == ProjectStatus.New && project.ApplicationDeadline <= Game.Today) {
					project.CloseApplicationPhase();
				} else if (project.Status == ProjectStatus.Presentation && project.PresentationDeadline <= Game.Today) {
					project.ClosePresentationPhase();
				} else if (project.Status == ProjectStatus.Negotiation && project.NegotioationDeadline <= Game.Today) {
					project.CloseNegotiationPhase();
				}
			}
		}

		public override void WeekEnd() {
			base.WeekEnd();

			// 3/52 per week is about 5.8%, or roughly three tenders a year. Rnd.Chance takes a
			// percentage, hence the *100. The size multipliers of 1 leave the value unchanged.
			float chance = 3f / 52f;
			if (Size == MarketPlaceEnum.Global) {
				chance *= 1f;
			} else if (Size == MarketPlaceEnum.National) {
				chance *= 1f;
			}

			if (Rnd.Chance(chance * 100)) {
				this.StartNewProject(null);
			}
		}

		public override void MonthEnd() {
			base.MonthEnd();

			// Iterates a copy so the loop is unaffected if Terminate changes Game.Projects;
			// contracts end at a relationship of 1 or lower.
			foreach (Project project in Game.Projects.ToArray()) {
				if (project is SoftwareProject) {
					SoftwareProject softProj = (SoftwareProject)project;
					if (softProj.Customer == this && softProj.Firm.GetRelationship(this) <= 1) {
						Game.NewsCenter.CreateBusinessNews(this, NewsType.ProjectTerminated, this.Name, softProj.Firm.Name, project.Name);

						if (softProj.Firm is PlayerCompany) {
							MailBox.ReceiveMail("Project\\LetterOfTermination", new string[] { this.Name, project.Name });
							if (Game.Player.Shareholders != null)
								Game.Player.Shareholders.Mood--;
						}

						softProj.Terminate();
					}
				}
			}
		}

		/// <summary>
		/// Removes this customer's projects and mails the player about the ones it ran or applied
		/// to. It then strips the customer's software from every house and finally removes the
		/// customer from Game.Customers.
		/// </summary>
		public void RemoveCustomer() {
			foreach (Project proj in Game.Projects.ToArray()) {
				if (proj is SoftwareProject) {
					SoftwareProject softproj = (SoftwareProject)proj;
					if (softproj.Customer != this)
						continue;
					Game.RemoveProject(softproj);
					if (softproj.Firm is PlayerCompany) {
						MailBox.ReceiveMail("Project\\CustomerBankcrupt", new string[] { this.Name, proj.Name });
					}
				} else if (proj is SalesProject) {
					SalesProject salesProj = (SalesProject)proj;
					if (salesProj.Customer != this)
						continue;
					Game.RemoveProject(salesProj);
					if (salesProj.IsApplied(Game.MyFirm)) {
						MailBox.ReceiveMail("Project\\CustomerBankcrupt", new string[] { this.Name, proj.Name });
					}
				}
			}
			foreach (Company company in Game.ListAllCompany()) {
				if (company is SoftwareHouse) {
					SoftwareHouse swhouse = (SoftwareHouse)company;
					foreach (Software sw in swhouse.Softwares.ToArray()) {
						if (sw.Customer == this)
							swhouse.Softwares.Remove(sw);
					}
					// Passes the gap between 5 and the current relationship, e.g. 2 gives +3.
					float relupdate = 5 - swhouse.GetRelationship(this);
					swhouse.ChangeRelationship(this, relupdate);
				}
			}
			Game.Customers.Remove(this);
		}

		/// <summary>
		/// With null, it generates and registers a new project before inviting competitors.
		/// </summary>
		public void StartNewProject(SalesProject proj) {
			if (proj == null) {
				proj = SalesProject.GeneratetNewProject(this);
				Game.Projects.Add(proj);
			}

			foreach (Competition competitor in Game.Competitions) {
				competitor.InviteForTender(proj);
			}

			Game.NewsCenter.CreateBusinessNews(this, NewsType.NewTender, this.Name);
		}

		#region IComparable<Customer> Members

		public int CompareTo(Customer other) {
			return this.Name.CompareTo(other.Name);
		}

		#endregion
	}
}
