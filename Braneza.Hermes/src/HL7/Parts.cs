using System;
using System.Collections.Generic;

namespace Braneza.Hermes.HL7
{
    /// <summary>
    /// The numbered parts of a segment (its fields) or of a composite data type (its components),
    /// counted from 1 as the standard numbers them. The layout gives the data type of each
    /// position the callers use; a position without one is kept as <see cref="EncodedText"/>.
    /// </summary>
    internal sealed class Parts
    {
        private readonly Func<IDataType>[] layout;
        private readonly List<IDataType> values = new List<IDataType>();

        /// <param name="layout">A factory per position, from position 1; null for an untyped one.</param>
        public Parts(params Func<IDataType>[] layout)
        {
            this.layout = layout;
        }

        /// <summary>
        /// The value at a position, or null when nothing is there (never set, or an empty untyped
        /// position).
        /// </summary>
        public T Get<T>(int position) where T : class
        {
            return position <= values.Count ? values[position - 1] as T : null;
        }

        public void Set(int position, IDataType value)
        {
            while (values.Count < position)
                values.Add(null);

            values[position - 1] = value;
        }

        /// <summary>
        /// Encodes the parts from a position on, each at the given depth, and drops the trailing
        /// empty ones, which the standard lets a sender leave out.
        /// </summary>
        public List<string> EncodeEach(Delimiters delimiters, int depth, int firstPosition)
        {
            var texts = new List<string>();

            for (int i = firstPosition - 1; i < values.Count; i++)
                texts.Add(values[i] == null ? string.Empty : values[i].Encode(delimiters, depth));

            while (texts.Count > 0 && texts[texts.Count - 1].Length == 0)
                texts.RemoveAt(texts.Count - 1);

            return texts;
        }

        /// <summary>
        /// Reads the parts from a position on, each at the given depth. Every typed position gets
        /// a value, even when its text is empty or missing (then its text is empty), because the
        /// callers read such fields without a null check; an empty untyped position stays null.
        /// </summary>
        public void DecodeEach(IList<string> texts, Delimiters delimiters, int depth, int firstPosition)
        {
            int lastPosition = Math.Max(firstPosition + texts.Count - 1, layout.Length);

            for (int position = firstPosition; position <= lastPosition; position++)
            {
                int i = position - firstPosition;
                string text = i < texts.Count ? texts[i] : string.Empty;
                IDataType value = null;

                if (IsTyped(position) || text.Length > 0)
                {
                    value = Create(position);
                    value.Decode(text, delimiters, depth);
                }

                Set(position, value);
            }
        }

        /// <summary>
        /// A composite value: its components joined by the component separator when it is a
        /// field, by the subcomponent separator when it is a component. A composite inside a
        /// subcomponent has no separator left, so only its first part is written.
        /// </summary>
        public string EncodeComposite(Delimiters delimiters, int depth)
        {
            char separator = delimiters.PartSeparator(depth);

            if (separator == '\0')
                return values.Count > 0 && values[0] != null ? values[0].Encode(delimiters, depth + 1) : string.Empty;

            return string.Join(separator.ToString(), EncodeEach(delimiters, depth + 1, 1));
        }

        /// <summary>
        /// Reads a composite value written as <see cref="EncodeComposite"/> writes it.
        /// </summary>
        public void DecodeComposite(string text, Delimiters delimiters, int depth)
        {
            char separator = delimiters.PartSeparator(depth);

            DecodeEach(separator == '\0' ? new[] { text } : text.Split(separator), delimiters, depth + 1, 1);
        }

        private bool IsTyped(int position)
        {
            return position <= layout.Length && layout[position - 1] != null;
        }

        private IDataType Create(int position)
        {
            return IsTyped(position) ? layout[position - 1]() : new EncodedText();
        }
    }
}
