/*
 * Returns the runtime type handle of EmailServerSecurities from the Hephaestus data namespace.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class DriveInfo {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(EmailServerSecurities).TypeHandle;
		}
	}
}
