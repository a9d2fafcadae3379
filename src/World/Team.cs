/*
 * Groups player employees working on one project. Cohesion is scored as 5 minus the mean pairwise
 * difference between members. The work factor shrinks once the team has more than ten members.
 * Each week, every pair of members improves their relation in both directions.
 */
using System;
using System.Collections.Generic;

namespace Entrepreneur.World
{
    [Serializable()]
    public class Team
    {
        public Project Project;
        public List<PlayerEmployee> Members = new List<PlayerEmployee>();

        public float TeamCohesion;

        public Team(Project project)
        {
            Project = project;
        }

        public float GetTeamWorkFactor()
        {
            float WorkFactor = 1f;

            if (Members.Count > 10)
            {
                // Members beyond ten count half, e.g. 14 members give 12 effective and a factor of
                // 12/14 ≈ 0.857; ten or fewer keep 1.
                float EffectiveMembers = (Members.Count - 10) / 2f + 10;
                WorkFactor = EffectiveMembers / Members.Count;
            }
            return WorkFactor;
        }

        public string GetTeamCohesionText()
        {
            string Result = "";
            
            // Bands use strict thresholds, e.g. 5.0 gives "Perfect mood", 3.0 gives "Average
            // team", and 1.5 exactly falls to "Headless chickens".
            if (TeamCohesion > 4.5)
                Result += "Perfect mood, excellent team";
            else if (TeamCohesion > 3.5)
                Result += "Good teamwork";
            else if (TeamCohesion > 2.5)
                Result += "Average team";
            else if (TeamCohesion > 1.5)
                Result += "Some problems in the team";
            else
                Result += "Headless chickens";

            return Result;
        }

        /// <summary>
        /// Calculates the team relationship based on the individual 
        /// employees' pair-wise comparison.
        /// 
        /// Score 5 = perfect match
        /// </summary>
        public void ComputeCoheseion()
        {
            // With zero or one member there are no pairs, so cohesion is set to 0 and the division
            // below is never reached.
            if (Members.Count <= 1)
            {
                TeamCohesion = 0;
                return;
            }

            float totalDifference =0;
            int combinations=0;
            for (int i=0; i<Members.Count-1; i++)
                for(int j=i+1; j<Members.Count; j++)
                {
                    totalDifference += Members[i].GetDifference(Members[j]);
                    combinations++;
                }

            // Example: three members with pair differences 1, 2 and 3 have a mean of 2, so
            // cohesion is 3.
            TeamCohesion = 5 - (totalDifference / combinations);
        }

        public void WeekEnd()
        {
            for (int i = 0; i < Members.Count - 1; i++)
                for (int j = i + 1; j < Members.Count; j++)
                {
                    // ImproveRelation is called from each side, so n members make n(n-1) calls per
                    // week.
                    Members[i].ImproveRelation(Members[j], 0.02f);
                    Members[j].ImproveRelation(Members[i], 0.02f);
                }
        }
    }
}
