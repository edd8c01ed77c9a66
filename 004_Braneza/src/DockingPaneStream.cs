/*
 * Holds one static ManualResetEvent shared by all callers; the field starts null.
 */
using System.Threading;

namespace Braneza
{
	internal sealed class DockingPaneStream
	{
		internal static ManualResetEvent sessionInitialized;
	}
}
