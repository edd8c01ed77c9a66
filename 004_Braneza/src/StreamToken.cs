/*
 * Holds one static EvaluationOutcome from the Athene namespace, at its type's default until
 * assigned.
 */
using Braneza.Athene;

namespace Braneza
{
	internal sealed class StreamToken
	{
		internal static EvaluationOutcome sessionInitialized;
	}
}
