/*
 * Casts an object to PhaseAttribute[], the element type whose handle SymbolStream returns.
 */
using Braneza.Charon.Pneumatics;

namespace Braneza
{
    internal sealed class StoreInfo
    {
        internal static PhaseAttribute[] ClearProject(object activeVariable)
        {
            return (PhaseAttribute[])activeVariable;
        }
    }
}
