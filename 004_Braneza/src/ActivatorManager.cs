/*
 * Holds a static Func that tests a Strings-int-Strings Tuple; it is shared process-wide and null
 * until set.
 */
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using System;

namespace Braneza
{
	internal sealed class ActivatorManager
	{
		internal static Func<Braneza.Hephaestus.Data.Tuple<Strings, int, Strings>, bool> sessionInitialized;
	}
}
