/*
 * Holds a static Reagent array; the reference starts null rather than empty.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
	internal sealed class MenuTree
	{
		internal static Reagent[] sessionInitialized;
	}
}
