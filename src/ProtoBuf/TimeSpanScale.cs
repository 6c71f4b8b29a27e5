/*
 * Enumerates time span scale units, with MinMax set to 0xF.
 */
using System.Runtime.CompilerServices;

namespace ProtoBuf
{
    enum TimeSpanScale
    {
        Days = 0, Hours = 1, Minutes = 2, Seconds = 3, Milliseconds = 4, Ticks = 5, MinMax = 0xF
    }
}
