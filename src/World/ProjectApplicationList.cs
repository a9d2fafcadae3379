/*
 * Holds ranking data for a bid plus a list type for bids. EvaluationEntry keeps a firm, six
 * evaluation values and six ranks. Score turns the ranks into points, and Compare orders entries
 * by that score, ascending.
 */
using System;
using System.Collections.Generic;

namespace Entrepreneur.World
{
    [Serializable]
    public class EvaluationEntry : System.Collections.IComparer
    {
        public int Rank;
        public SoftwareHouse Firm;
        public double[] Values = new double[6];
        public int[] Ranking = new int[6];

        public EvaluationEntry(SoftwareHouse firm)
        {
            this.Firm = firm;
        }

        public void ClearEvaluation()
        {
            Rank = 0;
        }

        /// <summary>
        /// Rank 1 earns 3 points, 2 earns 2 and 3 earns 1, while 0 earns nothing and ranks above 3
        /// subtract. For example, ranks {1,1,2,0,3,0} score 9.
        /// </summary>
        public int Score
        {
            get
            {
                int score = 0;
                foreach (int i in Ranking)
                    if (i > 0) score += (4- i);
                return score;
            }
        }

        #region IComparer Members

        public int Compare(object x, object y)
        {
            EvaluationEntry a = x as EvaluationEntry;
            EvaluationEntry b = y as EvaluationEntry;
            return a.Score - b.Score;
        }

        #endregion
    }

    [Serializable]
    public class ProjectApplicationList : List<ProjectApplication>
    {
        public ProjectApplicationList() { }
    }
}
