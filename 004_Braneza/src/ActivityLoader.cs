/*
 * Holds one static FileInfo reference shared by all callers; it is initially null.
 */
using System.IO;

namespace Braneza
{
	internal sealed class ActivityLoader
	{
		internal static FileInfo sessionInitialized;
	}
}
