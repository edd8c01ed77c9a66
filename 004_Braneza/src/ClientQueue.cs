using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using System.Collections.Generic;

namespace Braneza
{
	/// <summary>
	/// Shares a static list of Strings-int-Strings Tuples from the Hephaestus data namespace; the
	/// list reference is initially null.
	/// </summary>
	internal sealed class ClientQueue
	{
		internal static List<Tuple<Strings, int, Strings>> sessionInitialized;
	}
}
