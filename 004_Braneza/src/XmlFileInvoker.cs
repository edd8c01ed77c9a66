/*
 * Holds a static list of bool-bool-string-array Tuples; it is null by default.
 */
using Braneza.Hephaestus.Data;
using System.Collections.Generic;

namespace Braneza
{
	internal sealed class XmlFileInvoker
	{
		internal static List<Tuple<bool, bool, string[]>> sessionInitialized;
	}
}
