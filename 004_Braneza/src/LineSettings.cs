/*
 * Holds one static Calibration shared by all callers, at its type's default until assigned.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
	internal sealed class LineSettings
	{
		internal static Calibration sessionInitialized;
	}
}
