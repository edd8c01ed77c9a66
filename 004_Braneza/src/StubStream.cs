/*
 * Shares one static Graphics across all callers; it is null by default.
 */
using System.Drawing;

namespace Braneza
{
	internal sealed class StubStream
	{
		internal static Graphics sessionInitialized;
	}
}
