/*
 * Resets the referenced DateTime to default(DateTime), which is DateTime.MinValue with zero ticks
 * and Unspecified kind.
 */
using System;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class ViewHelper
	{
		internal static void EnableReference(ref DateTime sessionInitialized)
		{
			sessionInitialized = default(DateTime);
		}
	}
}
