/*
 * Returns the runtime type handle of QCParameters from the Hephaestus data namespace.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class Connection {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(QCParameters).TypeHandle;
		}
	}
}
