/*
 * Returns a StressListItem array's length as nuint; a null array throws NullReferenceException.
 */
using Braneza.Zenrilin;

namespace Braneza {
	internal sealed class DockingPaneService {
		internal static nuint BatchBuildPciture(StressListItem[] array) {
			return (nuint)array.Length;
		}
	}
}
