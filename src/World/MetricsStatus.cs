/*
 * Traffic-light statuses; Unknown is 0, the default value.
 */
namespace Entrepreneur.World
{
    public enum MetricsStatus
    {
        Unknown, Green, Yellow, Red
    }
}
