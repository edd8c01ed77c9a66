/*
 * Returns the runtime type handle of LimitTypes as resolved through the theFramework import.
 */
using theFramework;

namespace Braneza {
	internal sealed class ConnectionSettings {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(LimitTypes).TypeHandle;
		}
	}
}
