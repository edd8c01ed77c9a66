/*
 * Shares one static RegistryKey reference with all callers; it is null by default.
 */
using Microsoft.Win32;

namespace Braneza
{
	internal sealed class ActivityCollection
	{
		internal static RegistryKey sessionInitialized;
	}
}
