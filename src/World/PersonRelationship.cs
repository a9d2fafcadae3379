using System;

namespace Entrepreneur.World
{
    /// <summary>
    /// How long (and how well) an employee knows a colleague.
    /// </summary>
    [Serializable()]
    public class PersonRelationship
    {
        public Employee Partner;
        /// <summary>
        /// How long the colleague has been known, kept as a float.
        /// </summary>
        public float Age;
    }
}
