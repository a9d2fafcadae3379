/*
 * Customer industries; PlayerCompany uses None (0) for a firm without software.
 */
namespace Entrepreneur.World
{
    public enum Industry
    {
        None = 0,
        Retail, 
        HealthCare,
        Government, 
        Military, 
        Telecom,        
        Manufacturing,
        Education, 
        Banking
    }
}
