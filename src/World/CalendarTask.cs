/*
 * Describes one scheduled calendar task: an activity code, a start time, a length in hours and
 * string parameters. Per-activity settings (title, repeat, readonly, which calendars allow it,
 * default length, skills) are not stored on the task. They are looked up in an XML template
 * document that the static constructor loads once. Every static getter reads through GetField,
 * which scans the template entries for the activity's numeric code. Changing the start time takes
 * the task out of a Calendar and puts it back in.
 */
#region Using directives
using System;
using System.Xml;
using System.Collections.Generic;
using System.IO;

#endregion

namespace Entrepreneur.World
{
    [Serializable]
    public class CalendarTask
    {
        private DateTime startTime;
        public ActivityCode Activity;
        public string[] Parameters = new string[] { };
        public byte Length;
        /// <summary>
        /// Shared template document, loaded by the static constructor before any CalendarTask
        /// member runs; if loading fails, the type cannot be used.
        /// </summary>
        private static XmlDocument docLib;

        public CalendarTask(ActivityCode activity, DateTime startTime, byte length, string[] parameters)
        {
            Activity = activity;
            Parameters = parameters;
            this.startTime = startTime;
            Length = length;
        }

        public DateTime StartTime
        {
            get { return this.startTime; }
        }

        public DateTime EndTime
        {
            // Length counts hours, so a task starting at 09:00 with Length 3 ends at 12:00.
            get { return this.StartTime.AddHours(Length); }
        }

        public string Title
        {
            get
            {
                string title = GetTitle(this.Activity);
                // An empty title, which also covers an activity with no template entry, falls back
                // to the enum name, and no parameter substitution happens.
                if (title == "") return this.Activity.ToString();
                // Only the first parameter fills "{0}": the title "Work on {0}" with parameter
                // "Alpha" gives "Work on Alpha".
                if (this.Parameters != null && this.Parameters.Length > 0 && this.Parameters[0] != null) title = title.Replace("{0}", this.Parameters[0].ToString());
                return title;
            }
        }

        public bool Repeat
        {
            get { return GetRepeat(this.Activity); }
        }

        public bool IsReadonly
        {
            get { return GetIsReadonly(this.Activity); }
        }

        public void ChangeStartTime(Calendar calendar, DateTime newStartTime)
        {
            // The task leaves the calendar under its old start time and goes back in under the new
            // one, so the calendar handles it with the updated time.
            calendar.RemoveTask(this);
            this.startTime = newStartTime;
            calendar.AddTask(this);
        }

        public bool IsProjectActivity()
        {
            if (CalendarTask.GetParameter(this.Activity) == "project")
                return true;
            return false;
        }

        public Project GetProjectParameter()
        {
            // With null Parameters there is no project; otherwise the first parameter is used as
            // the project's name.
            if (this.Parameters == null)
                return null;
            return Game.Projects.GetProjectByName(this.Parameters[0]);
        }

        //-----------------------------------------------------------
        // static methods
        //-----------------------------------------------------------
        #region static methods

        static CalendarTask()
        {
            docLib = new XmlDocument();
            docLib.Load(Config.PATH + @"\Data\CalendarTemplates.xml");

            // Raises FileNotFoundException when the loaded document has no child nodes.
            if (!docLib.HasChildNodes)
                throw new FileNotFoundException(@"Data\CalendarTemplates.xml not found");
        }
        
        public static bool GetRepeat(ActivityCode activity)
        {
            // These flags are true only when the field text is exactly "1"; missing, empty or any
            // other text reads as false.
            string field = CalendarTask.GetField(activity, "repeat");
            if (field == "") return false;
            if (field == "1") return true;
            return false;
        }
        public static string GetTitle(ActivityCode activity)
        {
            return CalendarTask.GetField(activity, "title");
        }
        public static bool GetIsReadonly(ActivityCode activity)
        {
            string field = CalendarTask.GetField(activity, "readonly");
            if (field == "") return false;
            if (field == "1") return true;
            return false;
        }
        public static bool IsPlayerCalendarActivity(ActivityCode activity)
        {
            string field = CalendarTask.GetField(activity, "playercalendar");
            if (field == "") return false;
            if (field == "1") return true;
            return false;
        }
        public static bool IsEmployeeCalendarActivity(ActivityCode activity)
        {
            string field = CalendarTask.GetField(activity, "employeecalendar");
            if (field == "") return false;
            if (field == "1") return true;
            return false;
        }
        public static string GetDescription(ActivityCode activity)
        {
            return CalendarTask.GetField(activity, "description");
        }
        public static string GetParameter(ActivityCode activity)
        {
            return CalendarTask.GetField(activity, "parameter");
        }
        public static byte GetLength(ActivityCode activity)
        {
            string field = CalendarTask.GetField(activity, "length");
            if (field == "") return 0;
            // A non-empty length must parse as a byte (0–255), or Convert.ToByte throws.
            return Convert.ToByte(field);
        }
        public static byte[] GetAssociatedSkills(ActivityCode activity)
        {
            List<byte> skillList = new List<byte>();

            string field = GetField(activity, "skill");
            if (field == "") return skillList.ToArray();

            // Comma-separated skill ids: "coding,3" yields {255, 3}, since "coding" maps to 255
            // and every other part must parse as a byte.
            foreach (string fieldPart in field.Split(new char[] { ',' }))
            {
                if (fieldPart == "coding")
                {
                    skillList.Add((byte)255);
                }
                else
                {
                    skillList.Add(Convert.ToByte(fieldPart));
                }
                
            }

            return skillList.ToArray();
        }
        private static string GetField(ActivityCode activity, string field)
        {
            foreach (XmlNode node in docLib.GetElementsByTagName("entry"))
            {
                // An entry matches when its code element's text equals the activity's integer
                // value written in decimal, and the first match wins.
                if (node["code"].InnerText.ToString () == ((int)activity).ToString())
                {
                    // A missing child element returns an empty string, the same result as no
                    // matching entry, so callers treat "" as "not set".
                    if (node[field] == null) return string.Empty;
                    return node[field].InnerText;
                }
            }
            return "";
        }
        #endregion
    }
}
