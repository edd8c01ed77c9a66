/*
 * Returns the runtime type handle of OpenCleanFrequencies from the Hephaestus data namespace.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class ComponentInvoker {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(OpenCleanFrequencies).TypeHandle;
		}
	}
}
