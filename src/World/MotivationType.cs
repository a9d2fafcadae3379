/*
 * Reasons for a motivation entry; PlayerCompany sets PersonJustHired when it hires someone.
 */
namespace Entrepreneur.World
{
    public enum MotivationType
    {
        None,
        EstimatorFired,
        PersonalMotivation,
        PersonalComulativeMotivation,
        PersonJustHired
    }
}
