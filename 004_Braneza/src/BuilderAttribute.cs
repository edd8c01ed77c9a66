/*
 * Returns the runtime type handle of MessageBoxDataIDs from the user interface namespace.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza {
	internal sealed class BuilderAttribute {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(MessageBoxDataIDs).TypeHandle;
		}
	}
}
