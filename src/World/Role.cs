/*
 * Represents a job role backed by Data\\Roles.xml, which a static constructor loads once into a
 * shared XmlDocument. An instance stores only a main role ID and an optional second ID, where 0
 * means none. Every name, level, skill, parent and task field is looked up by scanning the role
 * elements on each call. Static helpers map names and levels to IDs, pick a random role by ratio
 * weights, and choose the best-paid role that a person's skills allow, using market prices from
 * Game.JobMarket.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace Entrepreneur.World
{
    [Serializable]
    public class Role
    {
        private byte RoleID;
        private byte Role2ID;
        private static XmlDocument docRole;
        public const byte TRAINEE = 25;

        /// <summary>
        /// Finds the main ID by name and level, falling back to role2Name when roleName is empty,
        /// and throws ArgumentException if no role matches. The second ID stays 0 when role2Name is
        /// empty or equals roleName; otherwise it is looked up at the same level.
        /// </summary>
        public Role(string roleName, string role2Name, byte level) //throws
        {
            RoleID = RoleNameToID(roleName != "" ? roleName : role2Name, level);
            if (RoleID == 0)
                throw new ArgumentException("The role does not exist", "roleName");
            if (role2Name == "" || roleName == role2Name)
                Role2ID = 0;
            else
            {
                Role2ID = RoleNameToID(role2Name, level);
            }
        }

        public Role(string roleName, byte level)
            : this(roleName, "", level)
        {
        }

        /// <summary>
        /// Sets only the main ID; the second ID keeps its default of 0.
        /// </summary>
        public Role(byte roleID)
        {
            this.RoleID = roleID;
        }

        /// <summary>
        /// Runs before Role is first used; a document with no child nodes is reported as not found.
        /// </summary>
        static Role()
        {
            docRole = new XmlDocument();
            docRole.XmlResolver = null;
            docRole.Load(Config.PATH+"\\Data\\Roles.xml");

            if (!docRole.HasChildNodes)
                throw new FileNotFoundException("Data\\Roles.xml not found");
        }

        /// <summary>
        /// Returns the inner text of the named child element of the role whose id text equals
        /// RoleID. It returns an empty string for ID 0, an unknown ID or a missing field.
        /// </summary>
        static string GetField(int RoleID, string field)
        {
            if (RoleID == 0) return string.Empty;
            foreach (XmlNode node in docRole.GetElementsByTagName("role"))
            {
                if (node["id"].InnerText.ToString() == RoleID.ToString())
                {
                    return node[field] == null ? "" : node[field].InnerText;
                }
            }
            return "";
        }

        /// <summary>
        /// Each skill record has the form name=level or name&gt;level. '=' accepts a person whose
        /// level equals the threshold, while '&gt;' requires a higher one: with X&gt;3 a person at
        /// 3 fails, and with X=3 they pass. Among the roles that pass, the highest market price
        /// wins, and IDs of 100 or more get one added so they win ties. The result prefers the best
        /// role whose skill name is not 'any', falls back to the best of all, and is null when none
        /// pass.
        /// </summary>
        public static Role BestMatchingRole(Person person)
        {
            Role bestGeneralist = null;
            Role best = null;
            Currency bestGenPrice = 0;
            Currency bestPrice = 0;
            foreach (XmlNode node in docRole.GetElementsByTagName("role"))
            {
                string skillRec = node["skill"].InnerText.ToString();

                // Expects one skill name and one number per record; parts[1] is the level.
                string[] parts = skillRec.Split(new char[] { '=', '>' });

                string skillName = parts[0];
                float skillLevel = Convert.ToSingle(parts[1]);
                bool sure = skillRec.Contains("=");
                float personLevel = person.Skills.GetSkillLevel(skillName);
                if (personLevel > skillLevel || (personLevel == skillLevel && sure != false))
                {
                    Role role = new Role(Convert.ToByte(node["id"].InnerText.ToString()));
                    Currency price = role.MarketPrice();
                    if (role.RoleID >= 100)    //prefers a 2-role
                        price = price + 1;
                    if (price > bestPrice || best == null)
                    {
                        best = role;
                        bestPrice = price;
                    }
                    if (price > bestGenPrice || bestGeneralist == null)
                    {
                        if (skillName.ToLower() != "any")
                        {
                            bestGeneralist = role;
                            bestGenPrice = price;
                        }
                    }
                }
            }
            if (bestGeneralist != null)
                return bestGeneralist;
            return best;
        }

        /// <summary>
        /// The level is compared as text; returns 0, the ID meaning no role, when nothing matches.
        /// </summary>
        public static byte RoleNameToID(string name, byte level)
        {
            foreach (XmlNode node in docRole.GetElementsByTagName("role"))
            {
                if (node["name"].InnerText.ToString() == name &&
                    node["level"].InnerText.ToString() == level.ToString())
                    return Convert.ToByte(node["id"].InnerText);
            }
            return 0;
        }


        public static string GetRoleName(int RoleID)
        {
            return GetField(RoleID, "name");
        }

        /// <summary>
        /// Level 1 maps to Jr., level 3 to Sr., and level 2 or anything else to no prefix.
        /// </summary>
        public static string GetLevelName(int RoleID)
        {
            string lev = GetField(RoleID, "level");
            if (lev == "1")
                return "Jr.";
            if (lev == "2")
                return "";
            if (lev == "3")
                return "Sr.";
            return "";
        }

        /// <summary>
        /// Collapses only runs of equal consecutive names, so a name appears once only if the roles
        /// sharing it are adjacent in the file. An empty document gives one empty string.
        /// </summary>
        public static string[] PositionNames()
        {
            string bigstr = "";
            string oldstr = "";
            foreach (XmlNode node in docRole.GetElementsByTagName("role"))
            {
                string newstr = node["name"].InnerText.ToString();
                if (newstr != oldstr)
                {
                    if (bigstr != "")
                        bigstr += "|";
                    bigstr += newstr;
                    oldstr = newstr;
                }
            }
            return bigstr.Split(new char[] { '|' });
        }

        public static byte[] RoleIDs()
        {
            List<byte> arr = new List<byte>();
            foreach (XmlNode node in docRole.GetElementsByTagName("role"))
            {
                string id = node["id"].InnerText.ToString();
                arr.Add(Convert.ToByte(id));
            }
            return arr.ToArray();
        }

        /// <summary>
        /// Treats each role's ratio as a weight, reducing rnd by each ratio until it falls below
        /// one. With ratios 10, 0 and 30, rnd 25 skips the first (leaving 15), skips the zero, and
        /// picks the third. Throws when rnd is not below the total of all ratios.
        /// </summary>
        public static Role RandomRole()
        {
            int rnd = Rnd.Next(99);
            foreach (XmlNode node in docRole.GetElementsByTagName("role"))
            {
                int ratio = Convert.ToInt16(node["ratio"].InnerText.ToString());
                if (rnd < ratio && ratio > 0)
                {
                    byte id = Convert.ToByte(node["id"].InnerText.ToString());
                    return new Role(id);
                }
                rnd -= ratio;
            }
            throw new ArgumentException("Role ratio calculation is incorrect");
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            Role aux = obj as Role;
            if (aux == null) return false;
            
            return RoleID == aux.RoleID && Role2ID == aux.Role2ID;
        }

        /// <summary>
        /// RoleID is below 256, so multiplying Role2ID by 1000 keeps pairs apart: IDs 5 and 120
        /// give 120005.
        /// </summary>
        public override int GetHashCode()
        {
            return (RoleID + 1000 * Role2ID).GetHashCode();
        }

        /// <summary>
        /// Builds the level prefix, the main name and the second name. For level 2 the prefix is
        /// empty, so the leading space is removed.
        /// </summary>
        public override string ToString()
        {
            string main = GetLevelName(RoleID) + " " + GetRoleName(RoleID);
            if (main[0] == ' ')
                main = main.Remove(0, 1);
            if (Role2ID > 0)
                main += " " + GetRoleName(Role2ID);
            return main;
        }

        /// <summary>
        /// These checks match the text from ToString, so the second role's name counts too.
        /// </summary>
        public bool IsDeveloper()
        {
            return this.ToString().Contains("Developer");
        }

        public bool IsDBA()
        {
            return this.ToString().Contains("DBA");
        }

        public bool IsAdmin()
        {
            return this.ToString().Contains("Admin");
        }

        /// <summary>
        /// Checks only the given role's main ID against both IDs of this role.
        /// </summary>
        public bool IsRoleIncluded(Role role)
        {
            if (RoleID == role.RoleID) return true;
            if (Role2ID == role.RoleID ) return true;

            return false;
        }

        public Role GetMainRole()
        {
            return new Role(RoleID);
        }

        public string GetClassName()
        {
            return Role.GetRoleName(RoleID);
        }


        /// <summary>
        /// Levels stop at 3. Rebuilds the role by name at the new level; a missing second role
        /// gives an empty name, which the constructor treats as none. The constructor throws if no
        /// main role exists at that level.
        /// </summary>
        public Role Promote(byte NewLevel)
        {
            if (NewLevel >= 4)
                return null;
            return new Role(GetRoleName(RoleID), GetRoleName(Role2ID), NewLevel);
        }

        /// <summary>
        /// Returns 0 when the level field is missing or is not 1 to 3.
        /// </summary>
        public byte GetLevel()
        {
            string st = GetField(RoleID, "level");     
            if( st == "1" ) return 1;
            if( st == "2" ) return 2;
            if( st == "3" ) return 3;
            return 0;
        }

        public Currency MarketPrice()
        {
            return Game.JobMarket.GetMarketPrice(this);
        }
        
        /// <summary>
        /// Which tasks the role prefers: a list separated by comma or 'any'. Uses activity codes
        /// </summary>
        /// <returns></returns>
        public string PreferredTasks()
        {
            string s = GetField(RoleID, "preferredtask");
            if (Role2ID > 0)
                s = s + "," + GetField(Role2ID, "preferredtask");
            return s;
        }

        /// <summary>
        /// Checks weter the role has a preference in which tasks it fancies
        /// </summary>
        /// <param name="code">Activity code to check for</param>
        /// <returns></returns>
        public bool IsPreferredTask(ActivityCode code)
        {
            // The whole list must equal 'any', ignoring case; otherwise the code's name is
            // searched for as text anywhere in the comma-separated list.
            string aux = PreferredTasks();
            if (aux.ToLower() == "any")
                return true;

            if (aux.Contains(code.ToString()))
                return true;

            return false;
        }

        public string GetMainSkill()
        {
            string s = GetField(RoleID, "skill");
            // Returns the skill name before the first '=' or '>', or the whole field when neither
            // is present.
            int i = s.IndexOfAny(new char[] { '=', '>' });
            if (i < 0)
                return s;
            return s.Substring(0, i);
        }

        /// <summary>
        /// Gets the skills required to be the current role
        /// </summary>
        /// <returns>skillname=>skilllevel,skillname=>skilllevel . Find explanation at "skills list"</returns>
        public string GetRoleSkillRequirement()
        {
            string s = GetField(RoleID, "skill");
            if (Role2ID > 0)
                s = s + "," + GetField(Role2ID, "skill");
            return s;
        }

        /// <summary>
        /// A missing parent field or '0' means a top-level role, which is returned as null.
        /// </summary>
        public Role Parent()
        {
            string ret = GetField(this.RoleID, "parent");
            if (ret == string.Empty || ret == "0")
                return null;
            return new Role(Convert.ToByte(ret));
        }

        /// <summary>
        /// Collects every role whose parent field equals this role's main ID; roles without a
        /// parent element are skipped.
        /// </summary>
        public Role[] Children()
        {
            List<Role> ret = new List<Role>();
            foreach (XmlNode node in docRole.GetElementsByTagName("role"))
            {
                if (node["parent"] != null)
                {
                    string parentID = node["parent"].InnerText.ToString();
                    if (parentID == RoleID.ToString())
                    {
                        string sid = node["id"].InnerText.ToString();
                        ret.Add(new Role(Convert.ToByte(sid)));
                    }
                }
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Converts to the main ID only; the second ID is dropped.
        /// </summary>
        public static implicit operator int(Role r)
        {
            return r.RoleID;
        }
    }
}
