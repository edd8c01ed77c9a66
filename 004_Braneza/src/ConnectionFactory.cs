/*
 * Casts the argument to a PhaseAttribute array, throwing InvalidCastException on mismatch.
 */
using Braneza.Charon.Pneumatics;

namespace Braneza {
	internal sealed class ConnectionFactory {
		internal static PhaseAttribute[] BatchBuildPciture(object value) {
			return (PhaseAttribute[])value;
		}
	}
}
