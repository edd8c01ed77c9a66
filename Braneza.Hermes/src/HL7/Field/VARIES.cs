namespace Braneza.Hermes.HL7.Field
{
    /// <summary>
    /// HL7 data type varies: the value of OBX-5, whose type OBX-2 names. Here it is always a
    /// single text value, escaped like any primitive.
    /// </summary>
    public sealed class VARIES : Primitive
    {
        /// <summary>
        /// An observation value in its text form.
        /// </summary>
        public VARIES(string value)
            : base(value)
        {
        }
    }
}
