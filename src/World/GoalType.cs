namespace Entrepreneur.World
{
    /// <summary>
    /// Represents the general goal of the person
    /// </summary>
    public enum GoalType
    {
        /// <summary>
        /// Starts at 1; default(GoalType) is 0, which is not a named goal.
        /// </summary>
        Money = 1,
        Stability,
        Team,
        Learning,
        Challange
    }
}
