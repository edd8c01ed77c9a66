/*
 * Holds one static value of type EI from the HL7 fields namespace; default until assigned.
 */
namespace Braneza
{
    internal sealed class DiskStream
    {
        internal static Braneza.Hermes.HL7.Fields.EI activeVariable;
    }
}
