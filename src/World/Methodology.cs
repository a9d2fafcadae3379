/*
 * Wraps one named template in ProjectPlanTemplates.xml. Each query reloads the file and searches
 * it through GetTemplateNote, so file edits apply on the next call and an unknown name throws.
 * Optional elements adjust suitability, risk, challenge rate and team size. The task elements
 * become a draft plan scaled by the coding work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;

namespace Entrepreneur.World {
	[Serializable]
	public class Methodology {
		public string Name;
		public Methodology(string templateName) {
			this.Name = templateName;
		}

		public override string ToString() {
			return this.Name;
		}

		/// <summary>
		/// Each task's amount is parsed with the invariant culture as a fraction of
		/// CodingWorkAmount: 0.25 with 400 gives 100. The dependson attribute is required and
		/// supports is optional.
		/// </summary>
		public List<ProjectTask> ProjectPlanDraft(float CodingWorkAmount) {
			List<ProjectTask> template = new List<ProjectTask>();
			XmlNode rootNode = this.GetTemplateNote();


			XmlNodeList nodeList = rootNode.SelectNodes("task");
			foreach (XmlNode node in nodeList) {
				float fraction = Convert.ToSingle(node.Attributes["amount"].Value, System.Globalization.CultureInfo.InvariantCulture);
				ProjectTask newTask = new ProjectTask(Convert.ToInt16(node.Attributes["taskid"].Value), (ProjectTaskType)Enum.Parse(typeof(ProjectTaskType), node.Attributes["type"].Value), (ActivityCode)Enum.Parse(typeof(ActivityCode), node.Attributes["activity"].Value), fraction * CodingWorkAmount);

				string dependsOn = node.Attributes["dependson"].Value;
				newTask.DependsOn = dependsOn;

				if (node.Attributes["supports"] != null) {
					newTask.SupportsTaskID = Convert.ToInt16(node.Attributes["supports"].Value);
				}

				template.Add(newTask);
			}

			// Runs after every task exists so any ID can resolve; 0 means none, and an unmatched
			// ID leaves SupportsTask unset.
			foreach (ProjectTask task in template) {
				if (task.SupportsTaskID != 0) {
					foreach (ProjectTask task2 in template) {
						if (task2.TaskID == task.SupportsTaskID) {
							task.SupportsTask = task2;
							break;
						}
					}
				}
			}

			return template;
		}

		/// <summary>
		/// Turns line breaks into spaces. Three halving passes then collapse runs of up to eight
		/// spaces: 8 become 4, then 2, then 1. Only the platform newline sequence is replaced.
		/// </summary>
		public string Description() {
			XmlNode rootNode = this.GetTemplateNote();
			string returnValue = rootNode.SelectSingleNode("desc").InnerText;
			returnValue = returnValue.Replace(Environment.NewLine, " ");
			returnValue = returnValue.Replace("  ", " ");
			returnValue = returnValue.Replace("  ", " ");
			returnValue = returnValue.Replace("  ", " ");
			return returnValue;
		}

		/// <summary>
		/// Returns an empty string when the methodology fits, otherwise a reason. NotUsable text is
		/// matched by substring, and MaxCodingWork must fit in an Int16.
		/// </summary>
		public string CanApply(SalesProject project) {
			XmlNode rootNode = this.GetTemplateNote();
			if (rootNode.SelectSingleNode("NotUsable") != null) {
				string reasons = rootNode.SelectSingleNode("NotUsable").InnerText;
				if (reasons.Contains("MissionCritical") && project.MissionCritical) {
					return "Not suitable for mission critical";
				}

				if (reasons.Contains("HighAvailaibility") && project.HighAvailability) {
					return "Not suitable for high availability systems";
				}
			}

			if (rootNode.SelectSingleNode("MaxCodingWork") != null) {
				string number = rootNode.SelectSingleNode("MaxCodingWork").InnerText;
				int limit = Convert.ToInt16(number);
				if (project.CodingWorkAmount > limit) {
					return "The project is too big for this";
				}
			}
			return string.Empty;
		}


		/// <summary>
		/// The risk name serves as an XPath; its value is added to AllRisk, e.g. 2 and -1 give 1,
		/// and a missing or empty element counts as 0.
		/// </summary>
		public int GetRiskModifier(string risk) {
			XmlNode rootNode = this.GetTemplateNote();
			int returnValue = 0;
			XmlNode forRisk = rootNode.SelectSingleNode(risk);
			if (forRisk != null && forRisk.InnerText != string.Empty) {
				returnValue = Convert.ToInt16(forRisk.InnerText);
			}

			forRisk = rootNode.SelectSingleNode("AllRisk");
			if (forRisk != null && forRisk.InnerText != string.Empty) {
				returnValue += Convert.ToInt16(forRisk.InnerText);
			}

			return returnValue;
		}

		public int GetChallangeRateModifier() {
			XmlNode rootNode = GetTemplateNote();
			int returnValue = 0;
			XmlNode node = rootNode.SelectSingleNode("ChallangeRate");
			if (node != null) {
				returnValue = Convert.ToInt16(node.InnerText);
			}
			return returnValue;
		}

		public int GetMaxTeam() {
			XmlNode rootNode = GetTemplateNote();
			// Defaults to 9999 when MaxTeam is absent.
			int returnValue = 9999;
			XmlNode node = rootNode.SelectSingleNode("MaxTeam");
			if (node != null) {
				returnValue = Convert.ToInt16(node.InnerText);
			}
			return returnValue;
		}

		/// <summary>
		/// Compares taskid as text with taskID.ToString() among the template's direct children; no
		/// match gives an empty array.
		/// </summary>
		public string[] GetTaskArtifactsName(int taskID) {
			XmlNode rootNode = this.GetTemplateNote();
			foreach (XmlNode taskNode in rootNode.ChildNodes) {
				if (taskNode.Attributes["taskid"] != null && taskNode.Attributes["taskid"].Value == taskID.ToString()) {
					List<string> returnValue = new List<string>();
					foreach (XmlNode artifactNode in taskNode.SelectNodes("artifact"))
						returnValue.Add(artifactNode.InnerText);
					return returnValue.ToArray();
				}
			}
			return new string[] { };
		}

		/// <summary>
		/// Loads with XmlResolver null so no external resources are fetched, and returns the first
		/// template whose name matches.
		/// </summary>
		private XmlNode GetTemplateNote() {
			XmlDocument methodologyDoc = new XmlDocument();
			methodologyDoc.XmlResolver = null;
			methodologyDoc.Load(Config.PATH + "\\Data\\ProjectPlanTemplates.xml");

			foreach (XmlNode template in methodologyDoc.GetElementsByTagName("template")) {
				if (template.Attributes["name"].Value == this.Name) {
					return template;
				}
			}
			throw new NullReferenceException("Cannot find methodology template");
		}

		/// <summary>
		/// Lists template names in file order, loading from the startup folder rather than
		/// Config.PATH.
		/// </summary>
		public static string[] ListMethodology() {
			List<string> returnValue = new List<string>();
			XmlDocument methodologyDoc = new XmlDocument();
			methodologyDoc.XmlResolver = null;
			methodologyDoc.Load(Application.StartupPath + "\\Data//ProjectPlanTemplates.xml");

			foreach (XmlNode template in methodologyDoc.GetElementsByTagName("template")) {
				returnValue.Add(template.Attributes["name"].Value);
			}
			return returnValue.ToArray();
		}
	}
}
