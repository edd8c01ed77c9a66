/*
 * Returns the runtime type handle of NeedleCleaningFrequencies from the Hephaestus data namespace.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class ConnectionTable {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(NeedleCleaningFrequencies).TypeHandle;
		}
	}
}
