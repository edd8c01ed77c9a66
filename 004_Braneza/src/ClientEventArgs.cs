/*
 * Casts the argument to EvaluationOutcome, throwing when the runtime type does not match.
 */
using Braneza.Athene;

namespace Braneza {
	internal sealed class ClientEventArgs {
		internal static EvaluationOutcome BatchBuildPciture(object value) {
			return (EvaluationOutcome)value;
		}
	}
}
