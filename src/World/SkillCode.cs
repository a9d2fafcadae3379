namespace Entrepreneur.World
{
    /// <summary>
    /// Skill ids of the project activities, as the skill library names them.
    /// </summary>
    public static class SkillCode
    {
        /// <summary>
        /// Unknown (0) means no skill. SoftwareProject compares IndustryRestriction with it to
        /// decide whether to average in an industry skill.
        /// </summary>
        public const byte
            Unknown = 0,
            Design = SkillLibrary.ARCHITECT,
            Analysis = SkillLibrary.ANALYSIS,
            Testing = SkillLibrary.TESTING,
            Teaching = SkillLibrary.TRAINING,
            Documentation = SkillLibrary.DOCUMENTATION;
    }

    /// <summary>
    /// Risk levels: the chance in percent that a risk strikes.
    /// </summary>
    public static class Level
    {
        /// <summary>
        /// A chance of 100 percent.
        /// </summary>
        public const int Certain = 100;
    }
}
