using System;
using System.Collections.Generic;

namespace Entrepreneur.World
{
    [Serializable()]
    public class ProjectList : List<Project>
    {
        public ProjectList()
        {
        }

        /// <summary>
        /// Find a project by its name, null when there is none.
        /// </summary>
        public Project GetProjectByName(string name)
        {
            // Linear search; when names repeat, the first in list order wins.
            foreach (Project p in this)
                if (p.Name == name) return p;
            return null;
        }
    }
}
