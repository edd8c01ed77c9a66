/*
 * Casts directly to byte[], so unlike AddinTable an object of another type throws.
 */
namespace Braneza
{
    internal sealed class ImageStack
    {
        internal static byte[] ClearProject(object activeVariable)
        {
            return (byte[])activeVariable;
        }
    }
}
