/*
 * Returns true only when the first DateTime is strictly later than the second, comparing ticks and
 * ignoring Kind.
 */
using System;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class SolutionProvider
	{
		internal static bool EnableReference(DateTime sessionInitialized, DateTime parentTimer)
		{
			return sessionInitialized > parentTimer;
		}
	}
}
