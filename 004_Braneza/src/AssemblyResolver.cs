/*
 * Holds one static array of Strings values; null until assigned.
 */
using Braneza.Thalia.Globalization;

namespace Braneza
{
    internal sealed class AssemblyResolver
    {
        internal static Strings[] activeVariable;
    }
}
