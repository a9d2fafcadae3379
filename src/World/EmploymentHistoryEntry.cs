using System;

namespace Entrepreneur.World
{
    /// <summary>
    /// One job in a person's career. End is DateTime.MaxValue while the job lasts.
    /// </summary>
    [Serializable()]
    public class EmploymentHistoryEntry
    {
        public string Firm;
        public Currency Salary;
        public Role Position;
        public DateTime Start;
        public DateTime End;

        public EmploymentHistoryEntry(SoftwareHouse firm, Currency salary, Role position)
        {
            // Only the name is kept, so the entry holds no reference to the firm object.
            Firm = firm.Name;
            Salary = salary;
            Position = position;
            Start = Game.Today;
            // MaxValue marks the job as current until an end date is set.
            End = DateTime.MaxValue;
        }
    }
}
