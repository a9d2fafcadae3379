/*
 * Shareholder goals; None (0) means no goal is set.
 */
namespace Entrepreneur.World
{
    public enum ShareholderGoal
    {
        None = 0,
        IncreaseIndustry,  
        IncreaseProfit,
        IncreaseRevenue, 
        IncreaseEmployees,
        IncreaseRelationship
    }
}
