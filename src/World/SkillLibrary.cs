/*
 * Holds the skill catalogue, read once from Data\Skills.xml under Config.PATH by the static
 * constructor into the shared Skills list, and answers lookups on it. Each lookup is a linear scan
 * by ID, name, group, subgroup or industry, and IsComplient applies the pairing rules between two
 * technology skills. The constants name fixed skill IDs and the group and subgroup strings used in
 * the XML.
 */
using System;
using System.Collections.Generic;

namespace Entrepreneur.World
{
    public class SkillLibraryEntry
    {
        public byte ID;
        public string Group;
        public string Subgroup;
        public string Name;
        public string Description;
        /// <summary>
        /// ID of the only skill this one may be paired with, or 0 for no restriction; read by
        /// IsComplient.
        /// </summary>
        public byte OSOnly;
        public int Cost;

        public override string ToString() { return this.Name; }
    }


    internal static class SkillLibrary
    {
        #region Constants

        // background skills
        public const byte PRESENTATION = 20;

        //architectures
        public const byte ARCHITECT = 15;
        
        //methodologies
        public const byte ANALYSIS = 16;
        public const byte TESTING = 17;
        public const byte TRAINING = 18;
        public const byte DOCUMENTATION = 19;
        
        //databases
        public const byte DOORS = 1;
        public const byte NEXUS = 2;
        public const byte SG500 = 3;

        //operation systems
        public const byte PEA = 4;
       
        //tools
        public const byte SCRIBE = 6;
        public const byte MYDB = 9;

        //others
        public const string TECHNICAL_GROUP = "Technical";
        public const string INDUSTRY_GROUP = "Industry";
        public const string SALES_GROUP = "Sales";
        public const string ANY_GROUP = "Any";
        public const string DATABASE_SUBGROUP = "Databases";
        public const string OPERATION_SYSTEM_SUBGROUP = "OS";
        public const string TOOLS_SUBGROUP = "Tools";

        #endregion

        /// <summary>
        /// Filled by the static constructor before any member of the class is used; lookups return
        /// entries from this list.
        /// </summary>
        public static List<SkillLibraryEntry> Skills = new List<SkillLibraryEntry>();

        static SkillLibrary()
        {
            try
            {
                System.Xml.XmlDataDocument objXmlDoc = new System.Xml.XmlDataDocument();
                objXmlDoc.Load(Config.PATH + @"\Data\Skills.xml");
                // A document with no nodes is reported as a missing file.
                if (!objXmlDoc.HasChildNodes == true)
                {
                    throw new System.IO.FileNotFoundException("Data\\Skills.xml not found");
                }

                // The id, name, description and group elements are required for each skill;
                // subgroup, osonly and cost default to empty or 0.
                foreach (System.Xml.XmlNode node in objXmlDoc.GetElementsByTagName("skill"))
                {
                    SkillLibraryEntry skill = new SkillLibraryEntry();
                    skill.ID = Convert.ToByte((node["id"]).InnerText);
                    skill.Name = node["name"].InnerText;
                    skill.Description = node["description"].InnerText;
                    skill.Group = node["group"].InnerText;
                    if (node.SelectSingleNode("subgroup") != null)
                        skill.Subgroup = node["subgroup"].InnerText; 
                    else
                        skill.Subgroup = "";

                    if(node.SelectSingleNode("osonly") != null)
                        skill.OSOnly = Convert.ToByte((node["osonly"]).InnerText);
                    else
                        skill.OSOnly = 0;

                    if (node.SelectSingleNode("cost") != null)
                        skill.Cost = Convert.ToInt32((node["cost"]).InnerText);
                    else
                        skill.Cost = 0;

                    Skills.Add(skill);
                }
            }
            catch (Exception ex)
            {
                // Any load error is thrown again; from a static constructor it surfaces as a
                // TypeInitializationException on first use of the class.
                throw ex;
            }
        }

        public static SkillLibraryEntry GetSkill(byte skillID)
        {
            foreach(SkillLibraryEntry skill in Skills)
                if(skill.ID == skillID) return skill;

            return null;
        }

        public static byte SkillNameToID(string skillName)
        {
            foreach (SkillLibraryEntry skill in Skills)
                if (skill.Name == skillName) return skill.ID;

            // 0 is returned when no skill has this exact name.
            return 0;
        }

        /// <summary>
        /// An empty Subgroup lists the whole group.
        /// </summary>
        public static List<SkillLibraryEntry> ListSkillSubgroup(string Group, string Subgroup)
        {
            List<SkillLibraryEntry> list = new List<SkillLibraryEntry>();
            foreach (SkillLibraryEntry skill in Skills)
                if (skill.Group == Group)
                    if (Subgroup == "" || skill.Subgroup == Subgroup)
                        list.Add(skill);
            return list;
        }

        public static List<SkillLibraryEntry> ListSkills(string keyword)
        {
            // Empty or "any" in any letter case returns the library's own list, not a copy;
            // otherwise skills match exactly on group, subgroup or name.
            if (keyword == "" || keyword.ToLower() == "any") return SkillLibrary.Skills;

            List<SkillLibraryEntry> list = new List<SkillLibraryEntry>();
            foreach (SkillLibraryEntry skill in SkillLibrary.Skills)
                if (skill.Group == keyword  || skill.Subgroup == keyword || skill.Name == keyword)
                    list.Add(skill);
            return list;
        }

        /// <summary>
        /// Matches the industry's enum name against skills in the Industry group, and throws
        /// MissingMemberException when none matches.
        /// </summary>
        public static byte IndustryToSkill(Industry ind)
        {
            foreach (SkillLibraryEntry skill in Skills)
                if (skill.Group == SkillLibrary.INDUSTRY_GROUP && skill.Name == ind.ToString())
                    return skill.ID;
            throw new MissingMemberException("The industry skill is missing");
        }

        /// <summary>
        /// Client and Web layers reject SCRIBE in either slot, and a zero ID sets no constraint.
        /// Otherwise each skill's OSOnly, when set, must equal the other ID, e.g. a skill with
        /// OSOnly PEA passes only beside PEA. Both nonzero IDs must exist in the library.
        /// </summary>
        public static bool IsComplient(Layers layer, byte Tech1, byte Tech2)
        {
            if ((layer == Layers.Client || layer == Layers.Web) 
                && (Tech1 == SkillLibrary.SCRIBE || Tech2 == SkillLibrary.SCRIBE))
                return false;

            if (Tech1 == 0 || Tech2 == 0) return true;
            SkillLibraryEntry skill = SkillLibrary.GetSkill(Tech1);
            if (skill.OSOnly != 0  && skill.OSOnly != Tech2) return false;
            skill = SkillLibrary.GetSkill(Tech2);
            if (skill.OSOnly != 0 && skill.OSOnly != Tech1) return false;
            return true;
        }
    }
}
