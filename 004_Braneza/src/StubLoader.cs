/*
 * Holds one static string shared by all callers; the field starts null.
 */
namespace Braneza
{
	internal sealed class StubLoader
	{
		internal static string sessionInitialized;
	}
}
