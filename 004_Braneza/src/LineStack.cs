/*
 * Allocates a Color array of the given length; every element starts as Color.Empty.
 */
namespace Braneza
{
    internal sealed class LineStack
    {
        internal static global::System.Drawing.Color[] ClearProject(int activeVariable)
        {
            return new global::System.Drawing.Color[activeVariable];
        }
    }
}
