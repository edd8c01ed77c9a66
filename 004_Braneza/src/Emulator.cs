/*
 * Returns the runtime type handle of System.Double for use in type comparisons or reflection.
 */
namespace Braneza {
	internal sealed class Emulator {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(double).TypeHandle;
		}
	}
}
