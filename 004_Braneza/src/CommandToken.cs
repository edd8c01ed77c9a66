/*
 * Returns the runtime type handle of NeedleCleaningCounts from the Hephaestus data namespace.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class CommandToken {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(NeedleCleaningCounts).TypeHandle;
		}
	}
}
