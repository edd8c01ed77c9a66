namespace Braneza.Hermes.HL7.Field
{
    /// <summary>
    /// HL7 data type ID (coded value for HL7 tables): a code from a table the standard defines.
    /// </summary>
    public sealed class ID : Primitive
    {
        /// <summary>
        /// A coded value.
        /// </summary>
        public ID(string value)
            : base(value)
        {
        }
    }

    /// <summary>
    /// HL7 data type IS (coded value for user-defined tables): a code from a site-defined table.
    /// </summary>
    public sealed class IS : Primitive
    {
        /// <summary>
        /// A coded value.
        /// </summary>
        public IS(string value)
            : base(value)
        {
        }
    }
}
