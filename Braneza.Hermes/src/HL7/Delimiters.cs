namespace Braneza.Hermes.HL7
{
    /// <summary>
    /// The five delimiters of HL7 v2's encoding rules: the field separator, then the component,
    /// repetition, escape and subcomponent characters in the order MSH-2 lists them.
    /// </summary>
    internal sealed class Delimiters
    {
        /// <summary>
        /// The standard's encoding characters, used where a message does not say otherwise.
        /// </summary>
        public const string DefaultEncodingCharacters = "^~\\&";

        public Delimiters(char field, char component, char repetition, char escape, char subcomponent)
        {
            Field = field;
            Component = component;
            Repetition = repetition;
            Escape = escape;
            Subcomponent = subcomponent;
        }

        public char Field { get; }

        public char Component { get; }

        public char Repetition { get; }

        public char Escape { get; }

        public char Subcomponent { get; }

        /// <summary>
        /// The four encoding characters as MSH-2 writes them.
        /// </summary>
        public string EncodingCharacters
        {
            get { return new string(new[] { Component, Repetition, Escape, Subcomponent }); }
        }

        /// <summary>
        /// The delimiters of a segment written with the given separators. The repetition and
        /// escape characters are the standard's, because the callers do not name them.
        /// </summary>
        public static Delimiters ForWriting(char field, char component, char subcomponent)
        {
            return new Delimiters(field, component, DefaultEncodingCharacters[1], DefaultEncodingCharacters[2], subcomponent);
        }

        /// <summary>
        /// The delimiters of a message with this field separator and these MSH-2 encoding
        /// characters. A character that MSH-2 leaves out is the standard's.
        /// </summary>
        public static Delimiters FromEncodingCharacters(char field, string encodingCharacters)
        {
            string given = encodingCharacters ?? string.Empty;
            char[] chars = DefaultEncodingCharacters.ToCharArray();

            for (int i = 0; i < chars.Length && i < given.Length; i++)
                chars[i] = given[i];

            return new Delimiters(field, chars[0], chars[1], chars[2], chars[3]);
        }

        /// <summary>
        /// The character that separates the parts of a composite value at this depth: components
        /// inside a field (depth 0), subcomponents inside a component (depth 1). Below that the
        /// encoding has no further separator and '\0' is returned.
        /// </summary>
        public char PartSeparator(int depth)
        {
            if (depth == 0)
                return Component;

            if (depth == 1)
                return Subcomponent;

            return '\0';
        }
    }
}
