/*
 * Returns the runtime type handle of HistoryListView from the user interface namespace.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza {
	internal sealed class ConditionSet {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(HistoryListView).TypeHandle;
		}
	}
}
