/*
 * Activity codes for calendar tasks; PlayerCompany treats Idle as giving no skill and maps the
 * others to skills through CalendarTask.GetAssociatedSkills. The values are explicit, and 6 has no
 * member.
 */
namespace Entrepreneur.World
{
    public enum ActivityCode
    {
        Idle = 0,
        Kickoff = 1,
        Analysis = 2,
        Design = 3,
        Coding = 4,
        Testing = 5,
        
        Documentation = 7,
        Training = 8,
        UAT = 9,
        Golive = 10,

        Statusmeeting = 11,

        SickLeave = 12,
        SelfLearning = 13,
        InternalTraining = 14,
        TrainingCourse = 15,

        Dinner = 16,
        Party = 17,
        WeekendActivity = 18,

        Estimation = 19,
        Offer = 20,

        Interview = 21,
        Presentation = 22,

        DescopeMeeting = 23,
        Talk = 24,

        PREvent = 25,
        ShareholderMeeting = 26,

        AnalysisAndDesign = 27,
        AgileDevelopment = 28
    }

}
