/*
 * Color equality also compares the name and known-color state, so Color.Red differs from
 * Color.FromArgb(255, 0, 0).
 */
namespace Braneza
{
    internal sealed class ImageSet
    {
        internal static bool ClearProject(global::System.Drawing.Color activeVariable, global::System.Drawing.Color nextPath)
        {
            return activeVariable == nextPath;
        }
    }
}
