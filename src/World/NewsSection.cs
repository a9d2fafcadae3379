/*
 * News sections numbered from 1, so 0 names no section.
 */
namespace Entrepreneur.World
{
    public enum NewsSection
    {
        WorldBusiness= 1,
        NationalBusiness, 
        LocalBusiness,
        HR
    }
}
