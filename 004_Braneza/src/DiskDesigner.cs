/*
 * Returns the runtime type handle of SettingAttribute from the Hephaestus data namespace.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class DiskDesigner {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(SettingAttribute).TypeHandle;
		}
	}
}
