/*
 * Returns the runtime type handle of HistoryGroupView from the user interface namespace.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza {
	internal sealed class ConnectionManager {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(HistoryGroupView).TypeHandle;
		}
	}
}
