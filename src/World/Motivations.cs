using System;
using System.Collections.Generic;

namespace Entrepreneur.World
{
    /// <summary>
    /// The motivation modifiers of the player's employees (gifts, scandals, a new job...).
    /// Each entry lasts a number of weeks.
    /// </summary>
    [Serializable()]
    public class Motivations
    {
        [Serializable()]
        private class MotivationEntry
        {
            public MotivationType Type;
            public int Duration;
            public float Value;
            public Employee Employee;
        }

        private List<MotivationEntry> Entries = new List<MotivationEntry>();

        /// <summary>
        /// The sum of the employee's motivation entries.
        /// </summary>
        public float GetMotivation(PlayerEmployee e)
        {
            // All of the employee's entries add up, including several of the same type made by
            // AddPersonMotivation.
            float result = 0;
            foreach (MotivationEntry entry in Entries)
                if (entry.Employee == e)
                    result += entry.Value;
            return result;
        }

        public bool HasMotivation(MotivationType type, Employee e)
        {
            foreach (MotivationEntry entry in Entries)
                if (entry.Type == type && entry.Employee == e)
                    return true;
            return false;
        }

        /// <summary>
        /// Sets the motivation of the type, replacing the employee's entry of the same type.
        /// </summary>
        public void SetPersonMotivation(MotivationType type, int duration, float value, Employee e)
        {
            // Drops every earlier entry of this type for the employee, so setting again replaces
            // the value instead of stacking it.
            Entries.RemoveAll(delegate(MotivationEntry entry) { return entry.Type == type && entry.Employee == e; });
            AddPersonMotivation(type, duration, value, e);
        }

        /// <summary>
        /// Adds one more entry, on top of the employee's other entries.
        /// </summary>
        public void AddPersonMotivation(MotivationType type, int duration, float value, Employee e)
        {
            MotivationEntry entry = new MotivationEntry();
            entry.Type = type;
            entry.Duration = duration;
            entry.Value = value;
            entry.Employee = e;
            Entries.Add(entry);
        }

        /// <summary>
        /// A week has passed: the entries whose weeks are over expire.
        /// </summary>
        public void WeekEnd()
        {
            // Decrement first, then remove, so a duration of 3 expires at the third WeekEnd. A
            // duration of 0 or less is gone at the next WeekEnd.
            foreach (MotivationEntry entry in Entries)
                entry.Duration--;
            Entries.RemoveAll(delegate(MotivationEntry entry) { return entry.Duration <= 0; });
        }
    }
}
