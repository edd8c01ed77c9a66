/*
 * Casts an object to EvaluationOutcome from Braneza.Athene; a mismatched type throws.
 */
using Braneza.Athene;

namespace Braneza
{
    internal sealed class ToolboxSettings
    {
        internal static EvaluationOutcome ClearProject(object activeVariable)
        {
            return (EvaluationOutcome)activeVariable;
        }
    }
}
