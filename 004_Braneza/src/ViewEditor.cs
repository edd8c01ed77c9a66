/*
 * Holds one shared static Strings-int-Strings Tuple from the Hephaestus data namespace, at its
 * type's default until assigned.
 */
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;

namespace Braneza
{
	internal sealed class ViewEditor
	{
		internal static Tuple<Strings, int, Strings> sessionInitialized;
	}
}
