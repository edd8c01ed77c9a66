/*
 * Returns the runtime type handle of ReagentListView from the user interface namespace.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza {
	internal sealed class AssemblyService {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(ReagentListView).TypeHandle;
		}
	}
}
