/*
 * Holds one static value of type ST from the HL7 field namespace; default until assigned.
 */
using Braneza.Hermes.HL7.Field;

namespace Braneza
{
    internal sealed class EmulatorStack
    {
        internal static ST activeVariable;
    }
}
