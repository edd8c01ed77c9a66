/*
 * Holds one static Selftest5 from theFramework namespace, at its type's default until assigned.
 */
using theFramework;

namespace Braneza
{
	internal sealed class TreeNodeEventArgs
	{
		internal static Selftest5 sessionInitialized;
	}
}
