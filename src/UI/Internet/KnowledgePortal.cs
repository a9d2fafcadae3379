/*
 * Shows a browsable reference of technical skills. The list is filled once with skill names, and
 * clicking a name builds one text report in lblText. The report is made by appending the sections
 * that the private List methods return. Each of those methods reads live game state when the click
 * happens and returns lines ending in CRLF, so nothing is kept between clicks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Internet {
	public partial class KnowledgePortal : UserControl {
		/// <summary>
		/// Replaces the designer's placeholder texts and lists only skills whose Group is
		/// "Technical", so each entry can be resolved back through SkillNameToID on click.
		/// </summary>
		public KnowledgePortal() {
			InitializeComponent();
			lblName.Text = string.Empty;
			lblText.Text = string.Empty;
			lstLibrary.Items.Clear();
			foreach (SkillLibraryEntry skill in SkillLibrary.Skills) {
				if (skill.Group == "Technical")
					lstLibrary.Items.Add(skill.Name);
			}
		}

		private void lstLibrary_Click(object sender, EventArgs e) {
			// lstLibrary.Text is the selected name; an ID of 0 is treated as no match and leaves
			// the report as it was.
			byte id = SkillLibrary.SkillNameToID(lstLibrary.Text);
			if (id > 0) {
				SkillLibraryEntry skill = SkillLibrary.GetSkill(id);
				lblName.Text = skill.Name;
				lblText.Text = skill.Description + "\r\n\r\n";
				lblText.Text += string.Format("Cost: {0}.\r\n\r\n", skill.Cost == 0 ? "free" : skill.Cost.ToString() + "%");
				if (skill.OSOnly != 0) {
					lblText.Text += string.Format("Runs on {0} only.\r\n\r\n", SkillLibrary.GetSkill(skill.OSOnly).Name);
				}

				lblText.Text += "Top customers:\r\n";
				lblText.Text += ListTopCustomers(id) + "\r\n\r\n";

				lblText.Text += "Top software houses:\r\n";
				lblText.Text += ListTopSoftwareHouses(id) + "\r\n\r\n";

				lblText.Text += skill.Name + " gurus:\r\n";
				lblText.Text += ListTopExperts(id) + "\r\n\r\n";

				lblText.Text += "Your " + skill.Name + " gurus:\r\n";
				lblText.Text += ListTopYourExperts(id) + "\r\n\r\n";

				lblText.Text += "Technology usage:\r\n";
				lblText.Text += ListSkillGroup(skill.Subgroup) + "\r\n\r\n";
			}
		}

		/// <summary>
		/// Counts each customer's successful software that contains the skill, then sorts by that
		/// count, highest first. Array.Sort orders both arrays by the counts ascending, and the two
		/// Reverse calls flip them together. Example: counts 2, 0, 5 become 5, 2, 0, printing rank
		/// 1 with 5 references and rank 2 with 2. At most ten ranks print, zero counts are skipped,
		/// and the order of equal counts is not fixed.
		/// </summary>
		private string ListTopCustomers(byte skillID) {
			Customer[] customers = Game.Customers.ToArray();
			int[] reference = new int[customers.Length];
			for (int i = 0; i < customers.Length; i++) {
				int count = 0;
				foreach (Software software in customers[i].Softwares) {
					if (software.Success && software.Architecture.ContainsTechnology(skillID)) {
						count++;
					}
				}
				reference[i] = count;
			}
			Array.Sort(reference, customers);
			Array.Reverse(reference);
			Array.Reverse(customers);
			{
				string returnValue = string.Empty;
				for (int i = 0; i < 10 && i < customers.Length; i++) {
					if (reference[i] > 0) {
						Customer customer = customers[i];
						returnValue += string.Format("{0}. {1} ({2} references)\r\n", i + 1, customer.Name, reference[i]);
					}
				}
				return returnValue;
			}
		}

		private string ListTopSoftwareHouses(byte skillID) {
			// Slot 0 holds the player's firm and slots 1 to n hold the competitors, so the player
			// is ranked with them; counting and sorting follow ListTopCustomers.
			SoftwareHouse[] houses = new SoftwareHouse[Game.Competitions.Count + 1];
			int[] reference = new int[houses.Length];
			for (int i = 0; i < houses.Length; i++) {
				if (i == 0)
					houses[i] = Game.MyFirm;
				else
					houses[i] = Game.Competitions[i - 1];

				int count = 0;
				foreach (Software software in houses[i].Softwares) {
					if (software.Success && software.Architecture.ContainsTechnology(skillID)) {
						count++;
					}
				}
				reference[i] = count;
			}
			Array.Sort(reference, houses);
			Array.Reverse(reference);
			Array.Reverse(houses);
			{
				string returnValue = string.Empty;
				for (int i = 0; i < 10 && i < houses.Length; i++) {
					if (reference[i] > 0) {
						SoftwareHouse house = houses[i];
						returnValue += string.Format("{0}. {1} ({2} references)\r\n", i + 1, house.Name, reference[i]);
					}
				}
				return returnValue;
			}
		}

		/// <summary>
		/// Takes the first ten people in the order ListBySkill returns them, prints each level
		/// rounded to a whole number, and adds the workplace for employees.
		/// </summary>
		private string ListTopExperts(byte skillID) {
			Person[] people = Game.People.ListBySkill(skillID);
			string returnValue = string.Empty;
			for (int i = 0; i < 10 && i < people.Length; i++) {
				Person guru = people[i];
				string workPlace = "";
				if (guru is Employee)
					workPlace = " with " + ((Employee)guru).Workplace.Name;

				returnValue += string.Format("{0}. {1} (level {2}) {3}\r\n", i + 1, guru.Name, guru.GetSkillLevel(skillID).ToString("0"), workPlace);
			}
			return returnValue;
		}

		/// <summary>
		/// Same listing limited to the player firm's employees, without a workplace.
		/// </summary>
		private string ListTopYourExperts(byte skillID) {
			Person[] people = Game.MyFirm.Employees.ListBySkill(skillID);
			string returnValue = string.Empty;
			for (int i = 0; i < 10 && i < people.Length; i++) {
				Person guru = people[i];
				returnValue += string.Format("{0}. {1} (level {2}) \r\n", i + 1, guru.Name, guru.GetSkillLevel(skillID).ToString("0"));
			}
			return returnValue;
		}

		/// <summary>
		/// Shares successful software across all houses among the skills of one Technical subgroup.
		/// Each software adds one to siteCount but credits at most one skill, the first in subgroup
		/// order that it contains. Percentages can therefore sum below 100%. Example: 3 credits out
		/// of 12 sites gives 0.25, printed with the "p" format as 25%. Skills at 0% are still
		/// listed.
		/// </summary>
		private string ListSkillGroup(string group) {
			SkillLibraryEntry[] skills = SkillLibrary.ListSkillSubgroup("Technical", group).ToArray();
			int[] count = new int[skills.Length];

			int siteCount = 0;
			foreach (SoftwareHouse house in Game.ListAllSoftwareHouses()) {
				if (house != null) {
					foreach (Software s in house.Softwares) {
						if (s.Success) {
							for (int i = 0; i < skills.Length; i++) {
								if (s.Architecture.ContainsTechnology(skills[i].ID)) {
									count[i]++;
									break;
								}
							}
							siteCount++;
						}
					}
				}
			}
			Array.Sort(count, skills);
			Array.Reverse(count);
			Array.Reverse(skills);

			string returnValue = string.Empty;
			for (int i = 0; i < skills.Length; i++) {
				SkillLibraryEntry skill = skills[i];
				float percentage = siteCount == 0 ? 0 : count[i] / (float)siteCount;
				returnValue += string.Format("{0}. {1} {2}\r\n", i + 1, skill.Name, percentage.ToString("p"));
			}
			return returnValue;
		}
	}
}
