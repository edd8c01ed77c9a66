/*
 * Shares one static BinaryReader across callers; the field starts as null.
 */
using System.IO;

namespace Braneza
{
	internal sealed class BookmarkConverter
	{
		internal static BinaryReader sessionInitialized;
	}
}
