/*
 * Holds one static Font shared by all callers; it is initially null.
 */
using System.Drawing;

namespace Braneza
{
	internal sealed class BookmarkContext
	{
		internal static Font sessionInitialized;
	}
}
