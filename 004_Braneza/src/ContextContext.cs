/*
 * Shares a static string-to-int Dictionary; it stays null until a dictionary is assigned.
 */
using System.Collections.Generic;

namespace Braneza
{
	internal sealed class ContextContext
	{
		internal static Dictionary<string, int> sessionInitialized;
	}
}
