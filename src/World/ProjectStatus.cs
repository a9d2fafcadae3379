namespace Entrepreneur.World
{
    /// <summary>
    /// Describes the status of a softwre project
    /// </summary>
    public enum ProjectStatus
    {
        /// <summary>
        /// Explicit ascending numbers; New is 0 and therefore the default status.
        /// </summary>
        New=0,
        Presentation=1,
        Negotiation=2,
        Initiation=3,
        Delivery=4,
        Completed = 5
    }
}
