/*
 * Tracks an amount of work, how much is done and who is responsible, with readiness tests that
 * subclasses override. Responsibles may hold null entries standing for unnamed places, which
 * Remove(null) strips and ResponsibleNames renders as placeholder text.
 */
namespace Entrepreneur.World
{
    [System.Serializable]
    public class Work
    {
        public PersonList Responsibles = new PersonList();
        public float Amount = 0;
        public float AmountCompleted = 0;

        public Work(float amount)
        {
            Amount = amount;
        }
        /// <summary>
        /// Fills this instance's own list, so assigning on one copy leaves the other's list
        /// unchanged.
        /// </summary>
        public Work(Work task)
        {
            AmountCompleted = task.AmountCompleted;
            Amount = task.Amount;
            Responsibles.AddRange(task.Responsibles.ToArray());
        }

        public bool IsAssigned(Employee employee)
        {
            return Responsibles.Contains(employee);
        }

        /// <summary>Adds a responsible; null stands for a place whose person is not named yet.</summary>
        public void Assign(Employee employee)
        {
            Responsibles.Add(employee);
        }

        /// <summary>Removes a responsible; null removes the unnamed places.</summary>
        public void Remove(Employee employee)
        {
            // A named employee is removed through the list. Null instead rebuilds the list with
            // only named people, dropping every unnamed place.
            if (employee != null)
            {
                Responsibles.Remove(employee);
                return;
            }

            PersonList named = new PersonList();
            foreach (Person p in Responsibles)
                if (p != null) named.Add(p);
            Responsibles = named;
        }

        public bool AnybodyAssigned()
        {
            return Responsibles.Count > 0;
        }

        /// <summary>The names of the responsibles; an unnamed place reads "1 person".</summary>
        public System.Collections.Generic.IList<string> ResponsibleNames
        {
            get
            {
                System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
                foreach (Person p in Responsibles)
                    names.Add(p != null ? p.Name : "1 person");
                return names;
            }
        }

        public string GetResponsibleNames()
        {
            return string.Join(", ", ResponsibleNames);
        }

        /// <summary>
        /// Returns a fraction, not a percent: 3 of 4 done gives 0.75. A zero or negative Amount
        /// yields 0, and overrun work can exceed 1.
        /// </summary>
        public float PercentReady()
        {
            if (Amount <= 0)
                return 0;

            return AmountCompleted / Amount;
        }

        public virtual bool HasWorkToDo()
        {
            return Amount > AmountCompleted;
        }

        /// <summary>
        /// A zero Amount counts as ready from the start; HasWorkToDo is its exact complement in
        /// this class.
        /// </summary>
        public virtual bool IsReady()
        {
            return Amount <= AmountCompleted;
        }

        /// <summary>
        /// Clamped at zero when more work was done than planned.
        /// </summary>
        public float AmountRemaining()
        {
            float result=Amount - AmountCompleted;
            if (result < 0)
                return 0;
            return result;
        }
    }
}
