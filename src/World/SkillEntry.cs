/*
 * Stores one skill as a byte ID with a float level. Name, group and subgroup are looked up in
 * SkillLibrary by that ID on each access, so only the ID and level are kept in the entry.
 */
using System;

namespace Entrepreneur.World
{
    [Serializable]
    public class SkillEntry
    {
        public byte ID;
        public float Level;

        public SkillEntry(byte id, float level)
        {
            this.ID = id;
            this.Level = level;
        }

        public string Name
        {
            get
            {
                return SkillLibrary.GetSkill(ID).Name;
            }
        }

        public string Group
        {
            get
            {
                return SkillLibrary.GetSkill(ID).Group;
            }
        }

        public string Subgroup
        {
            get
            {
                return SkillLibrary.GetSkill(ID).Subgroup;
            }
        }

    }
}
