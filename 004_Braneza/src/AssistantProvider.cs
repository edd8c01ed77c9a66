/*
 * Shares a static sequence of Outcome values; the field is null until a sequence is assigned.
 */
using Braneza.Hephaestus.Data;
using System.Collections.Generic;

namespace Braneza
{
	internal sealed class AssistantProvider
	{
		internal static IEnumerable<Outcome> sessionInitialized;
	}
}
