/*
 * Returns the runtime type handle of StressListView from the user interface namespace.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza {
	internal sealed class BookmarkEventArgs {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(StressListView).TypeHandle;
		}
	}
}
