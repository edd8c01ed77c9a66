/*
 * Holds one untyped static object shared by all callers; it is null by default.
 */
namespace Braneza
{
	internal sealed class AssistantContext
	{
		internal static object sessionInitialized;
	}
}
