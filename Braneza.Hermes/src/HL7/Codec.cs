using System.Text;

namespace Braneza.Hermes.HL7
{
    /// <summary>
    /// The encoding of primitive values: HL7's escape sequences for the delimiters in text
    /// (\F\ field, \S\ component, \T\ subcomponent, \R\ repetition, \E\ escape).
    /// </summary>
    internal static class Codec
    {
        /// <summary>
        /// The value with each delimiter character replaced by its escape sequence; null is
        /// written as an empty position.
        /// </summary>
        public static string EncodePrimitive(string value, Delimiters delimiters)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;

            var result = new StringBuilder(value.Length);

            foreach (char c in value)
            {
                char code = EscapeCode(c, delimiters);

                if (code == '\0')
                    result.Append(c);
                else
                    result.Append(delimiters.Escape).Append(code).Append(delimiters.Escape);
            }

            return result.ToString();
        }

        /// <summary>
        /// Reads a primitive value. A primitive has one part, so whatever follows a component
        /// separator (in a field) or a subcomponent separator (in a field or component) is
        /// ignored, as the standard tells a receiver to do with parts it does not expect. The five
        /// delimiter escapes are then resolved; any other escape sequence (formatting, hex) is
        /// kept as written.
        /// </summary>
        public static string DecodePrimitive(string text, Delimiters delimiters, int depth)
        {
            if (depth <= 0)
                text = FirstPart(text, delimiters.Component);

            if (depth <= 1)
                text = FirstPart(text, delimiters.Subcomponent);

            return Unescape(text, delimiters);
        }

        /// <summary>
        /// The text up to the first separator.
        /// </summary>
        public static string FirstPart(string text, char separator)
        {
            int end = text.IndexOf(separator);

            return end < 0 ? text : text.Substring(0, end);
        }

        private static string Unescape(string text, Delimiters delimiters)
        {
            if (text.IndexOf(delimiters.Escape) < 0)
                return text;

            var result = new StringBuilder(text.Length);
            int i = 0;

            while (i < text.Length)
            {
                int close = text[i] == delimiters.Escape ? text.IndexOf(delimiters.Escape, i + 1) : -1;

                if (close < 0)
                {
                    result.Append(text[i]);
                    i++;
                    continue;
                }

                char c = close == i + 2 ? Unescaped(text[i + 1], delimiters) : '\0';

                // A whole sequence is taken at once, so an unknown one is kept as written and its
                // closing escape character cannot start another sequence.
                if (c != '\0')
                    result.Append(c);
                else
                    result.Append(text, i, close - i + 1);

                i = close + 1;
            }

            return result.ToString();
        }

        private static char EscapeCode(char c, Delimiters delimiters)
        {
            if (c == delimiters.Field)
                return 'F';
            if (c == delimiters.Component)
                return 'S';
            if (c == delimiters.Subcomponent)
                return 'T';
            if (c == delimiters.Repetition)
                return 'R';
            if (c == delimiters.Escape)
                return 'E';

            return '\0';
        }

        private static char Unescaped(char code, Delimiters delimiters)
        {
            switch (code)
            {
                case 'F': return delimiters.Field;
                case 'S': return delimiters.Component;
                case 'T': return delimiters.Subcomponent;
                case 'R': return delimiters.Repetition;
                case 'E': return delimiters.Escape;
                default: return '\0';
            }
        }
    }
}
