/*
 * Returns the runtime type handle of SoundVolumes from the Hephaestus data namespace.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class ConfigSite {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(SoundVolumes).TypeHandle;
		}
	}
}
