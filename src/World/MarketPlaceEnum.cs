/*
 * Market sizes numbered 1 to 3, from Local to Global.
 */
namespace Entrepreneur.World
{
    public enum MarketPlaceEnum
    {
        Local = 1, National, Global
    }
}
