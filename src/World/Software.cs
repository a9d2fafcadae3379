using System;

namespace Entrepreneur.World
{
    /// <summary>
    /// A software delivered by a software house: its reference at the customer.
    /// </summary>
    [Serializable()]
    public class Software
    {
        public string Name;
        public Customer Customer;
        public Industry Industry;
        public TechnicalArchitecture Architecture;
        /// <summary>
        /// False for failed go-lives and terminations. Only true entries count as products and earn
        /// positive references.
        /// </summary>
        public bool Success;

        public Software(SoftwareHouse firm, SoftwareProject project, bool success)
        {
            Name = project.Name;
            Customer = project.Customer;
            Industry = project.Customer.Industry;
            Architecture = project.Architecture;
            Success = success;
        }
    }
}
