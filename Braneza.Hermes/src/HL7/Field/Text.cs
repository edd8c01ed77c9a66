namespace Braneza.Hermes.HL7.Field
{
    /// <summary>
    /// HL7 data type ST (string data): short text.
    /// </summary>
    public sealed class ST : Primitive
    {
        /// <summary>
        /// A string value.
        /// </summary>
        public ST(string value)
            : base(value)
        {
        }
    }

    /// <summary>
    /// HL7 data type TX (text data): longer text, leading spaces significant.
    /// </summary>
    public sealed class TX : Primitive
    {
        /// <summary>
        /// A text value.
        /// </summary>
        public TX(string value)
            : base(value)
        {
        }
    }

    /// <summary>
    /// HL7 data type FT (formatted text): text that may carry HL7 formatting escapes, which
    /// are kept as written.
    /// </summary>
    public sealed class FT : Primitive
    {
        /// <summary>
        /// A formatted-text value.
        /// </summary>
        public FT(string value)
            : base(value)
        {
        }
    }
}
