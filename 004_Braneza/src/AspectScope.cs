/*
 * Holds one static IContainer shared across callers; it is null by default.
 */
using System.ComponentModel;

namespace Braneza
{
	internal sealed class AspectScope
	{
		internal static IContainer sessionInitialized;
	}
}
