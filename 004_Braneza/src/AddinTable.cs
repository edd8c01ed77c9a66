/*
 * Casts with "as", so an object that is not byte[] yields null instead of throwing.
 */
namespace Braneza
{
    internal sealed class AddinTable
    {
        internal static byte[] ClearProject(object activeVariable)
        {
            return activeVariable as byte[];
        }
    }
}
