namespace Braneza.Hermes.HL7
{
    /// <summary>
    /// An HL7 data type as the segments read and write it. The depth says where the value sits:
    /// 0 for a whole field, 1 for a component, 2 for a subcomponent.
    /// </summary>
    internal interface IDataType
    {
        /// <summary>
        /// The value in HL7's encoding, with its own text escaped.
        /// </summary>
        string Encode(Delimiters delimiters, int depth);

        /// <summary>
        /// Reads the value from its encoded text, which may be empty.
        /// </summary>
        void Decode(string text, Delimiters delimiters, int depth);
    }

    /// <summary>
    /// A position the callers give no type: its encoded text is kept as received and written back
    /// unchanged, so that reading a segment keeps every later position in place.
    /// </summary>
    internal sealed class EncodedText : IDataType
    {
        private string text;

        public string Encode(Delimiters delimiters, int depth)
        {
            return text ?? string.Empty;
        }

        public void Decode(string text, Delimiters delimiters, int depth)
        {
            this.text = text;
        }
    }
}
