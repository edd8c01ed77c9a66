/*
 * Holds one static EmulatorManager delegate, which takes an Exception; it is null by default.
 */
namespace Braneza
{
	internal sealed class ConditionDictionary
	{
		internal static EmulatorManager sessionInitialized;
	}
}
