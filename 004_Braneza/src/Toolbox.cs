/*
 * Concatenates the string forms of two objects and treats null as empty, so 1 and "x" give "1x".
 */
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class Toolbox
	{
		internal static string EnableReference(object sessionInitialized, object parentTimer)
		{
			return string.Concat(sessionInitialized, parentTimer);
		}
	}
}
