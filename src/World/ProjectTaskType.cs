/*
 * Project task kinds numbered from Analysis = 1 to Offer = 13, so 0 is no valid type.
 */
namespace Entrepreneur.World
{
    public enum ProjectTaskType
    {   
        Analysis = 1, 
        Design,
        AnalysisAndDesign,
        Coding,
        Testing,
        Bugfix,
        AgileDevelopment,
        Training,
        Documentation,
        UAT,
        GoLive,
        Estimation,
        Offer
    }
}
