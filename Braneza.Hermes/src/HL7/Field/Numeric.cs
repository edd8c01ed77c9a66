namespace Braneza.Hermes.HL7.Field
{
    /// <summary>
    /// HL7 data type NM (numeric): a number written as text, kept as the caller wrote it.
    /// </summary>
    public sealed class NM : Primitive
    {
        /// <summary>
        /// A number in its text form.
        /// </summary>
        public NM(string value)
            : base(value)
        {
        }
    }

    /// <summary>
    /// HL7 data type SI (sequence ID): a non-negative integer numbering repeated segments.
    /// </summary>
    public sealed class SI : Primitive
    {
        /// <summary>
        /// A sequence ID in its text form.
        /// </summary>
        public SI(string value)
            : base(value)
        {
        }
    }
}
