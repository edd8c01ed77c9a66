/*
 * Shares a static enumerator over LimitTypes values; it is null until assigned.
 */
using Braneza.Hephaestus.Data;
using System.Collections.Generic;

namespace Braneza
{
	internal sealed class MemoryEventArgs
	{
		internal static IEnumerator<LimitTypes> sessionInitialized;
	}
}
