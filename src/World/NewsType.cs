/*
 * News templates, with None as 0 and the ten other members numbered 1 to 10 in declared order.
 */
namespace Entrepreneur.World
{
    /// <summary>
    /// Template for news. 
    /// </summary>
    public enum NewsType
    {
        None = 0,
        NewTender,
        ContractSigned,
        SoftwareDelivered,
        CompetitionDownsizing,
        CompetitionUpsizing,
        TenderWithoutWinner,
        GraduateInvasion,
        ProjectTerminated,
        NewSoftwareHouse,
        Bankcrupt
    }
}
