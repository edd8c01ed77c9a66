/*
 * Holds one static Results5 from theFramework namespace, at its type's default until assigned.
 */
using theFramework;

namespace Braneza
{
	internal sealed class ToolbarManager
	{
		internal static Results5 sessionInitialized;
	}
}
