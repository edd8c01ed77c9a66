/*
 * Shares one static Ionic.Zip ZipFile across all callers; the field starts null.
 */
using Ionic.Zip;

namespace Braneza
{
	internal sealed class EditorInfo
	{
		internal static ZipFile sessionInitialized;
	}
}
