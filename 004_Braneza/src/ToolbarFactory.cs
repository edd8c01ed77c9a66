/*
 * Holds a shared static object array; the reference is null by default.
 */
namespace Braneza
{
	internal sealed class ToolbarFactory
	{
		internal static object[] sessionInitialized;
	}
}
