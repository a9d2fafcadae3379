namespace Entrepreneur.World
{
    /// <summary>
    /// Defines how long overtime is planned
    /// </summary>
    public enum OvertimeLengthEnum
    {
        /// <summary>
        /// Explicit values starting at None = 0, the default when no overtime is planned.
        /// </summary>
        None=0,
        Week=1,
        Month=2,
        UntilFinish=3,
        KeepOriginalDeadline=4
    }
}
