/*
 * Links one customer to a float mood, which the constructor leaves at 0.
 */
using System;

namespace Entrepreneur.World
{
    [Serializable]
    public class RelationShipEntity
    {
        public Customer Customer;
        public float Mood; //scale of 1-5
        public RelationShipEntity(Customer customer)
        {
            this.Customer = customer;
        }
    }
}
