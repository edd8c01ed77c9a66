/*
 * Shares a static list of ints; the list reference is null by default.
 */
using System.Collections.Generic;

namespace Braneza
{
	internal sealed class DomainToken
	{
		internal static List<int> sessionInitialized;
	}
}
