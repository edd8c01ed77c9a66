/*
 * Shares one static ProgressDelegate, which takes an int progress; it is null by default.
 */
using Braneza.Zenrilin;

namespace Braneza
{
	internal sealed class PageCollection
	{
		internal static ProgressDelegate sessionInitialized;
	}
}
