/*
 * Holds a static PathManager delegate, which takes a PluginSettings; it is null until assigned.
 */
namespace Braneza
{
	internal sealed class MenuItemOptions
	{
		internal static PathManager sessionInitialized;
	}
}
