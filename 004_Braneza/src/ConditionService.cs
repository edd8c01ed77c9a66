/*
 * Holds one static PID segment value from the HL7 segments namespace; default until assigned.
 */
using Braneza;
using Braneza.Hermes.HL7.Segments;

namespace Braneza
{
    internal sealed class ConditionService
    {
        internal static PID activeVariable;
    }
}
