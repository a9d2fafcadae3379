/*
 * Traits numbered from 1, so the default 0 names no trait.
 */
namespace Entrepreneur.World
{
    public enum Characteristics
    {
        Creativity=1,
        Teamplayer,
        Imaginary,
        Careful
    }
}
