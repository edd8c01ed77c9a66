/*
 * Casts the argument to StateObject from the external interfaces namespace, throwing on mismatch.
 */
using Braneza.Zenrilin.External_Interfaces;

namespace Braneza {
	internal sealed class DockingPaneOptions {
		internal static StateObject BatchBuildPciture(object value) {
			return (StateObject)value;
		}
	}
}
