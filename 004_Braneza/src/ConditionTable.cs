/*
 * Holds one static MSH segment value from the HL7 segments namespace; default until assigned.
 */
using Braneza;
using Braneza.Hermes.HL7.Segments;

namespace Braneza
{
    internal sealed class ConditionTable
    {
        internal static MSH activeVariable;
    }
}
