/*
 * Holds one static ServerInvoker delegate, which takes a byte array; it is initially null.
 */
namespace Braneza
{
	internal sealed class StubTree
	{
		internal static ServerInvoker sessionInitialized;
	}
}
