/*
 * Shares a static list of Reagent items; the list reference starts null.
 */
using Braneza.Hephaestus.Data;
using System.Collections.Generic;

namespace Braneza
{
	internal sealed class ConfigProvider
	{
		internal static List<Reagent> sessionInitialized;
	}
}
