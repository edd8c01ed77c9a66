namespace Braneza.Hermes.HL7
{
    /// <summary>
    /// An HL7 composite data type: components joined by the component separator (by the
    /// subcomponent separator inside a component).
    /// </summary>
    public abstract class Composite : IDataType
    {
        internal readonly Parts parts;

        internal Composite(params System.Func<IDataType>[] layout)
        {
            parts = new Parts(layout);
        }

        string IDataType.Encode(Delimiters delimiters, int depth)
        {
            return parts.EncodeComposite(delimiters, depth);
        }

        void IDataType.Decode(string text, Delimiters delimiters, int depth)
        {
            parts.DecodeComposite(text, delimiters, depth);
        }
    }
}
