/*
 * Returns true when the first DateTime is at or before the second, comparing ticks only and
 * ignoring Kind.
 */
using System;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class SelectionQueue
	{
		internal static bool EnableReference(DateTime sessionInitialized, DateTime parentTimer)
		{
			return sessionInitialized <= parentTimer;
		}
	}
}
