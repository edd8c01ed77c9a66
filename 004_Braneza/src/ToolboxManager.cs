/*
 * Returns true when the two DateTime values differ in ticks; a difference in Kind alone does not
 * count.
 */
using System;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class ToolboxManager
	{
		internal static bool EnableReference(DateTime sessionInitialized, DateTime parentTimer)
		{
			return sessionInitialized != parentTimer;
		}
	}
}
