/*
 * Holds a shared static array of shorts; the reference is null by default.
 */
namespace Braneza
{
	internal sealed class EditorScope
	{
		internal static short[] sessionInitialized;
	}
}
