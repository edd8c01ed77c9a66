namespace Braneza.Hermes.HL7
{
    /// <summary>
    /// An HL7 primitive data type: one value, written with the delimiters in it escaped.
    /// </summary>
    public abstract class Primitive : IDataType
    {
        internal Primitive(string value)
        {
            Value = value;
        }

        /// <summary>
        /// The value as text, as written in the message.
        /// </summary>
        public string Value { get; private set; }

        string IDataType.Encode(Delimiters delimiters, int depth)
        {
            return Codec.EncodePrimitive(Value, delimiters);
        }

        void IDataType.Decode(string text, Delimiters delimiters, int depth)
        {
            Value = Codec.DecodePrimitive(text, delimiters, depth);
        }
    }
}
