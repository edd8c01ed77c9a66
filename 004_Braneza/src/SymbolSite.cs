/*
 * Shares one static Reagent across all callers, at its type's default until assigned.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
	internal sealed class SymbolSite
	{
		internal static Reagent sessionInitialized;
	}
}
