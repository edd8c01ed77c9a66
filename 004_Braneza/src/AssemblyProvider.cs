/*
 * Casts an object to UnitCharacteristicsAttribute[]; null passes through, other types throw
 * InvalidCastException.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class AssemblyProvider
    {
        internal static UnitCharacteristicsAttribute[] ClearProject(object activeVariable)
        {
            return (UnitCharacteristicsAttribute[])activeVariable;
        }
    }
}
