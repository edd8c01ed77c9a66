/*
 * Casts with "as", so an object that is not a PneuException yields null.
 */
using Braneza.Charon.Pneumatics;

namespace Braneza
{
    internal sealed class SolutionSite
    {
        internal static PneuException ClearProject(object activeVariable)
        {
            return activeVariable as PneuException;
        }
    }
}
