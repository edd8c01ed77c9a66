/*
 * Returns the runtime type handle of DisplayEnergySavings from the Hephaestus data namespace.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class ClientContext {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(DisplayEnergySavings).TypeHandle;
		}
	}
}
