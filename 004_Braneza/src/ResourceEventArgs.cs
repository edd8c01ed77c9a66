/*
 * Holds a static list of UnitCharacteristicsAttribute items; it is null until assigned.
 */
using Braneza.Hephaestus.Data;
using System.Collections.Generic;

namespace Braneza
{
	internal sealed class ResourceEventArgs
	{
		internal static List<UnitCharacteristicsAttribute> sessionInitialized;
	}
}
