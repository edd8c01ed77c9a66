/*
 * Casts the argument to a TabSeparatedAttribute array, throwing InvalidCastException on mismatch.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza {
	internal sealed class CommandScope {
		internal static TabSeparatedAttribute[] BatchBuildPciture(object value) {
			return (TabSeparatedAttribute[])value;
		}
	}
}
