/*
 * Shares a static StreamWriter among callers; the reference starts as null.
 */
using System.IO;

namespace Braneza
{
	internal sealed class DeviceSettings
	{
		internal static StreamWriter sessionInitialized;
	}
}
