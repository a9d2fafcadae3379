/*
 * Reply states and event kinds for mails: Replied marks an answered mail, and values such as
 * DeliveryDateMissed tag event mails sent with MailBox.ReceiveEventMail.
 */
namespace Entrepreneur.World
{
    /// <summary>
    /// Represents possible reply to e-mails.
    /// </summary>
    public enum ReplyType
    {
        None,
        Replied,
        EstimationFailed,
        DecisionDelay,
        EmployeeResign,
        DeliveryDateMissed,
        TaskDeadlineMissed,
        PartsDelay,
        ScopeCreep,
        SwDefects,
        ScopeGap,
        DependencyChange,
        IntegrationDefect,
        SwQuality,
        JobInterview,
        CandidateAppliedJob
    }
}
