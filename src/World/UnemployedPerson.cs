using System;

namespace Entrepreneur.World
{
    /// <summary>
    /// A person without a job, looking for the position that fits the skills.
    /// </summary>
    [Serializable()]
    public class UnemployedPerson : Person
    {
        public Role PositionLookingFor;
        public DateTime UnemployedSince;

        public UnemployedPerson(Person person) : base(person)
        {
            // The role is chosen once, here. SalaryExpectation then follows that role's current
            // market price.
            PositionLookingFor = Role.BestMatchingRole(this);
            UnemployedSince = Game.Today;
        }

        public override Currency SalaryExpectation
        {
            get { return PositionLookingFor.MarketPrice(); }
        }
    }
}
