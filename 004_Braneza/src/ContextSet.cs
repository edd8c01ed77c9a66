/*
 * Casts the argument to ParameterNameAttribute, throwing InvalidCastException when the type
 * differs.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class ContextSet {
		internal static ParameterNameAttribute BatchBuildPciture(object value) {
			return (ParameterNameAttribute)value;
		}
	}
}
