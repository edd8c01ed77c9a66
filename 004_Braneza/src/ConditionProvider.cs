/*
 * Returns the runtime type handle of Photo from the user interface namespace.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza {
	internal sealed class ConditionProvider {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(Photo).TypeHandle;
		}
	}
}
