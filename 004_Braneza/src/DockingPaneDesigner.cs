/*
 * Returns the runtime type handle of FlagsRBC from the Hephaestus data namespace.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class DockingPaneDesigner {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(FlagsRBC).TypeHandle;
		}
	}
}
