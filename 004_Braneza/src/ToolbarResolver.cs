/*
 * Joins four strings in order, and null ones add nothing, so "a", null, "b" and "c" give "abc".
 */
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class ToolbarResolver
	{
		internal static string EnableReference(string sessionInitialized, string parentTimer, string logLength, string keywordsDisposed)
		{
			return sessionInitialized + parentTimer + logLength + keywordsDisposed;
		}
	}
}
