/*
 * Holds a static Func from double to string; it is null by default.
 */
using System;

namespace Braneza
{
	internal sealed class ViewSet
	{
		internal static Func<double, string> sessionInitialized;
	}
}
