/*
 * Returns the runtime type handle of QC from the Hephaestus data namespace.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class EmulatorInvoker {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(QC).TypeHandle;
		}
	}
}
