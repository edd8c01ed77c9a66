/*
 * Casts the argument to a CyclopsIdentifierAttribute array, throwing InvalidCastException when the
 * type differs.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza {
	internal sealed class ConditionResolver {
		internal static CyclopsIdentifierAttribute[] BatchBuildPciture(object value) {
			return (CyclopsIdentifierAttribute[])value;
		}
	}
}
