/*
 * Shares one static Ionic.Zip ZipEntry across all callers; the field starts as null.
 */
using Ionic.Zip;

namespace Braneza
{
	internal sealed class ActionFactory
	{
		internal static ZipEntry sessionInitialized;
	}
}
