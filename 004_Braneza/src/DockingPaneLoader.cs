/*
 * Shares one static IFormatProvider across all callers; it is null by default.
 */
using System;

namespace Braneza
{
	internal sealed class DockingPaneLoader
	{
		internal static IFormatProvider sessionInitialized;
	}
}
