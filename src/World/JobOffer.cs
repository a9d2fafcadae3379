/*
 * Serializable record of a job offer from a software house to a person, with salary, role and
 * dates. The constructor fills every field except WorkStartsOn and Accepted, which keep their
 * defaults. The offer expires three days after Game.Today at construction.
 */
using System;

namespace Entrepreneur.World
{
    [Serializable()]
    public class JobOffer
    {
        public Person Candidate;
        public SoftwareHouse Firm;
        public Currency Salary;
        public Role Position;
        public DateTime ExpiresOn;
        public DateTime WorkStartsOn;
        public Boolean Accepted;
        public Boolean StartImmediately;

        public JobOffer(SoftwareHouse firm, Person candidate, Currency salary, Role position, Boolean startImmediately)
        {
            this.Candidate = candidate;
            this.Firm = firm;
            this.Salary = salary;
            this.Position = position;
            this.ExpiresOn = Game.Today.AddDays(3);
            this.StartImmediately = startImmediately;
        }
    }
}
