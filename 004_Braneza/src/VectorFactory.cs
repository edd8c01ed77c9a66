/*
 * Allocates an array of Hephaestus.Data Tuple<int, string> of the given length; a negative length
 * throws.
 */
using System;

namespace Braneza
{
    internal sealed class VectorFactory
    {
        internal static Hephaestus.Data.Tuple<int, string>[] ClearProject(int activeVariable)
        {
            return new Hephaestus.Data.Tuple<int, string>[activeVariable];
        }
    }
}
