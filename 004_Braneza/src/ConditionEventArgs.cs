/*
 * Returns the runtime type handle of UIItemIDs from the user interface namespace.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza {
	internal sealed class ConditionEventArgs {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(UIItemIDs).TypeHandle;
		}
	}
}
