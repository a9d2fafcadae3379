using System;

namespace Entrepreneur.World
{
    public partial class Project
    {
        /// <summary>Whether the employee has work on this project today.</summary>
        public virtual bool IsCurrentlyAssigned(Employee employee)
        {
            // Base projects never have anyone assigned; subclasses override these defaults.
            return false;
        }

        /// <summary>What the employee should work on today; null asks for the activities of the whole project.</summary>
        public virtual ActivityCode[] GetCurrentActivities(Employee employee)
        {
            // Empty, never null, so callers can read Length.
            return new ActivityCode[0];
        }

        public virtual void WorkOnTask(Employee employee, ActivityCode activity, float amount)
        {
        }

        public virtual void RemovePerson(Employee person)
        {
        }
    }
}
