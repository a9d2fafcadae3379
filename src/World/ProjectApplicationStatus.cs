namespace Entrepreneur.World
{
    /// <summary>
    /// Represents the status of activity to get a project.
    /// </summary>
    public enum ProjectApplicationStatus
    {
        /// <summary>
        /// Explicit ascending numbers; reordering members changes the integer each name maps to.
        /// </summary>
        New=0,
        StartWork=1,
        EstimationReady=2,
        EstimationSelected=3,
        OfferReady=4,
        Applied=5
    }
}
