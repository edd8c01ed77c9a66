/*
 * Holds one shared static UnitCharacteristicsAttribute, at its type's default until assigned.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
	internal sealed class AspectEventArgs
	{
		internal static UnitCharacteristicsAttribute sessionInitialized;
	}
}
