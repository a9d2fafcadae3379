namespace Entrepreneur.World
{
    /// <summary>
    /// Describes how much overtime is planned on a project.
    /// </summary>
    public enum OvertimeTypeEnum
    {
        /// <summary>
        /// None is the implicit 0, so a project without settings plans no overtime.
        /// </summary>
        None,
        Little,
        Evenings,
        Weekends
    }
}
