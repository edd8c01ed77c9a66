/*
 * Holds one static value of type CE from the HL7 fields namespace; default until assigned.
 */
using Braneza.Hermes.HL7.Fields;

namespace Braneza
{
    internal sealed class ContextDesigner
    {
        internal static CE activeVariable;
    }
}
