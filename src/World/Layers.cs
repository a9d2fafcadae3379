/*
 * Flags with powers of two, so layers combine bitwise, e.g. Client|Database = 9.
 */
using System;

namespace Entrepreneur.World
{
    [Flags]
    public enum Layers
    {
        None=0,
        Client=1, 
        Server=2,
        Service=4,
        Database=8,
        Web=16
    }
}
