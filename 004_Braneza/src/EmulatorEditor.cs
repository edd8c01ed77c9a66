/*
 * Shares a static enumerator over Log groups keyed by a two-string ConfigManager; it is initially
 * null.
 */
using Braneza.Hephaestus.Data;
using System.Collections.Generic;
using System.Linq;

namespace Braneza
{
	internal sealed class EmulatorEditor
	{
		internal static IEnumerator<IGrouping<ConfigManager<string, string>, Log>> sessionInitialized;
	}
}
