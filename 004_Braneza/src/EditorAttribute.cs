/*
 * Allocates an Outcome array of the given length; a negative length throws OverflowException.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class EditorAttribute
    {
        internal static Outcome[] ClearProject(int activeVariable)
        {
            return new Outcome[activeVariable];
        }
    }
}
