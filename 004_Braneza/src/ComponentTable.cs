/*
 * Returns the runtime type handle of MaintenanceOtherModes from the Pneumatics namespace.
 */
using Braneza.Charon.Pneumatics;

namespace Braneza {
	internal sealed class ComponentTable {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(MaintenanceOtherModes).TypeHandle;
		}
	}
}
