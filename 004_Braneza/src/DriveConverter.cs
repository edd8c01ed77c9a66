/*
 * Returns the runtime type handle of DateFormats from the Hephaestus data namespace.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class DriveConverter {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(DateFormats).TypeHandle;
		}
	}
}
