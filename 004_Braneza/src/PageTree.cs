/*
 * Shares one static Socket across all callers; the field starts null.
 */
using System.Net.Sockets;

namespace Braneza
{
	internal sealed class PageTree
	{
		internal static Socket sessionInitialized;
	}
}
