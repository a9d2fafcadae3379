using System;
using System.Collections.Generic;

namespace Entrepreneur.World
{
    [Serializable]
    public class SkillSet : List<SkillEntry>
    {
        /// <summary>
        /// Generate a skillset with the given amount of skill points.
        /// </summary>
        public static SkillSet Generate(float experience)
        {
            float sp = experience;
            SkillSet skillSet = new SkillSet();
            // Each new skill takes half the remaining points while more than 1 remains, then the
            // rest. 5 gives 2.5, 1.25, 0.625, 0.625. Zero or less experience gives an empty set.
            while (sp > 0)
            {
                byte skillID = 0;
                // Redraw until the ID is not yet in the set, so each skill appears once.
                do
                {
                    skillID = Rnd.RandomSkillID();
                } while (skillSet.GetSkillLevel(skillID) > 0);

                SkillEntry entry = new SkillEntry(skillID, 0);
                if (sp > 1)
                    entry.Level = sp / 2;
                else
                    entry.Level = sp;
                skillSet.Add(entry);
                sp -= entry.Level;
            }
            return skillSet;
        }

        /// <summary>
        /// Return the skill level of the given skill, or 0 if the employee does not have the particual skill.
        /// </summary>
        public float GetSkillLevel(byte skillID)
        {
            foreach (SkillEntry se in this)
                if (se.ID == skillID) return se.Level;
            return 0;
        }

        public float GetSkillLevel(string skillName)
        {
            // Chech if the passed skillName is empty.
            if (skillName == "") return 0;

            float skillLevel = 0;
            // Search all the skill for the one that has the same skill name or                       
            foreach ( SkillEntry se in this ) 
            {
                // An exact name match returns at once. Otherwise the highest level among group or
                // subgroup matches is used, and "any" matches every skill.
                if ( se.Name == skillName)
                    return se.Level; // Return the level
                else if (se.Group == skillName || se.Subgroup == skillName || skillName.ToLower() == "any".ToLower()) 
                {
                    // Set the skill level is it is greater than the current skill level.
                    if ( se.Level > skillLevel ) 
                        skillLevel = se.Level;
                }
            }
            return skillLevel;
        }

        public float GetBestSkillLevel()
        {
            // Returns 0 for an empty set.
            float result = 0;
            foreach (SkillEntry se in this)
                if (se.Level > result)
                    result = se.Level;

            return result;
        }

        public SkillEntry GetBestSkill()
        {
            // Returns null for an empty set; on ties the first entry is kept.
            SkillEntry result = null;
            foreach (SkillEntry se in this)
                if (result == null || se.Level > result.Level)
                    result = se;

            return result;
        }

        public float GetSkillLevel(SkillLibraryEntry skill)
        {
            return GetSkillLevel(skill.ID);
        }

        public override string ToString()
        {
            string s = "";
            foreach (SkillEntry se in this)
                if (se.Level > 0.5f && se.ID>0)
                {
                    string t = string.Format("{0} {1}", SkillLibrary.GetSkill(se.ID).Name,(int)se.Level);
                    if (s != "") s+=", ";
                    s += t;
                }
            return s;
        }

        /// <summary>
        /// Improve a skill.
        /// </summary>
        public void ImproveSkill(byte SkillID, float Amount)
        {
            if (SkillID == 0 || Amount == 0) return;
            
            //Add Skill Points to an existing skill
            foreach (SkillEntry e in this)
                if (e.ID == SkillID)
                {
                    e.Level += Amount;
                    // Returning right after Remove keeps the foreach from continuing over the
                    // changed list.
                    if (e.Level <= 0) Remove(e); //remove if below 0.
                    return;
                }

            //Create a new entry for the skill
            if(Amount <= 0) return;
            Add(new SkillEntry(SkillID, Amount));
        }
    }

}
