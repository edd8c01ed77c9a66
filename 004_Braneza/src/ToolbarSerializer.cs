/*
 * Resets the caller's MEMORYSTATUS to its default value through the ref parameter.
 */
using Braneza.Zenrilin;

namespace Braneza
{
    internal sealed class ToolbarSerializer
    {
        internal static void ClearProject(ref MEMORYSTATUS activeVariable)
        {
            activeVariable = default(MEMORYSTATUS);
        }
    }
}
