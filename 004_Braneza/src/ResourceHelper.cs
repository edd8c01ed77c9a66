/*
 * Shares a static list of strings across callers; it is initially null.
 */
using System.Collections.Generic;

namespace Braneza
{
	internal sealed class ResourceHelper
	{
		internal static List<string> sessionInitialized;
	}
}
