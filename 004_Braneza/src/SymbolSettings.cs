/*
 * Holds one static MemoryScope delegate, which takes a Message; it is null by default.
 */
namespace Braneza
{
	internal sealed class SymbolSettings
	{
		internal static MemoryScope sessionInitialized;
	}
}
