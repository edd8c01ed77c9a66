/*
 * Holds one static Process reference shared by all callers; it is null by default.
 */
using System.Diagnostics;

namespace Braneza
{
	internal sealed class StoreType
	{
		internal static Process sessionInitialized;
	}
}
