/*
 * Holds a shared static byte array; the reference is null by default.
 */
namespace Braneza
{
	internal sealed class BookmarkProvider
	{
		internal static byte[] sessionInitialized;
	}
}
