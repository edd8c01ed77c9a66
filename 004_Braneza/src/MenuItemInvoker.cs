/*
 * Shares one static PluginSettings across all callers, at its type's default until assigned.
 */
namespace Braneza
{
	internal sealed class MenuItemInvoker
	{
		internal static PluginSettings sessionInitialized;
	}
}
