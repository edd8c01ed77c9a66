namespace Braneza.Hermes.HL7.Fields
{
    /// <summary>
    /// HL7 data type EI (entity identifier), the type of MSH-21 and of the order numbers.
    /// The callers only name the type, so none of its components is typed: a received value is
    /// kept component by component as written.
    /// </summary>
    public sealed class EI : Composite
    {
        internal EI()
        {
        }
    }

    /// <summary>
    /// HL7 data type XTN (extended telecommunication number), the type of ERR-12. The callers
    /// only name the type, so none of its components is typed.
    /// </summary>
    public sealed class XTN : Composite
    {
        internal XTN()
        {
        }
    }

    /// <summary>
    /// HL7 data type ELD (error location and description), the type of ERR-1, kept for backward
    /// compatibility. The callers only leave it empty, so none of its components is typed.
    /// </summary>
    public sealed class ELD : Composite
    {
        internal ELD()
        {
        }
    }

    /// <summary>
    /// HL7 data type ERL (error location), the type of ERR-2. The callers only leave it empty, so
    /// none of its components is typed.
    /// </summary>
    public sealed class ERL : Composite
    {
        internal ERL()
        {
        }
    }
}
