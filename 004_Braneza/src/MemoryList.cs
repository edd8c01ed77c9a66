/*
 * Holds one static Outcome shared by callers, at its type's default until assigned.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
	internal sealed class MemoryList
	{
		internal static Outcome sessionInitialized;
	}
}
