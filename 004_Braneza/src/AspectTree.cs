/*
 * Returns the runtime type handle of CleanModes, a type from the Pneumatics namespace.
 */
using Braneza.Charon.Pneumatics;

namespace Braneza {
	internal sealed class AspectTree {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(CleanModes).TypeHandle;
		}
	}
}
