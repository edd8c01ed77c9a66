/*
 * Returns the runtime type handle of Strings from the Thalia globalization namespace.
 */
using Braneza.Thalia.Globalization;

namespace Braneza {
	internal sealed class BuilderInvoker {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(Strings).TypeHandle;
		}
	}
}
