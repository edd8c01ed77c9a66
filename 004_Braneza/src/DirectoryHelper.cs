/*
 * Allocates a Parameters array of the given length; a negative length throws OverflowException.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class DirectoryHelper
    {
        internal static Parameters[] ClearProject(int activeVariable)
        {
            return new Parameters[activeVariable];
        }
    }
}
