/*
 * Returns the runtime type handle of ConfigurationAttribute as resolved through the theFramework
 * import.
 */
using theFramework;

namespace Braneza {
	internal sealed class DomainSettings {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(ConfigurationAttribute).TypeHandle;
		}
	}
}
