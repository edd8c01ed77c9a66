using System;

namespace Braneza.Thalia.Globalization
{
    /// <summary>
    /// The texts of Strings and of TranslateAttribute-marked members. No translation table ships
    /// with the program, so a text is the name of its Strings member.
    /// </summary>
    public static class TranslateExtension
    {
        public static string Translate(this Strings text)
        {
            return text.ToString();
        }

        public static string Translate(this TranslateAttribute attribute)
        {
            return attribute.Parameter.Translate();
        }

        /// <summary>
        /// The TranslateAttribute of an enum member. A Strings member stands for itself; a member
        /// without the attribute (or a value that names no single member) gives
        /// TranslateAttribute.None.
        /// </summary>
        public static TranslateAttribute GetTranslateAttribute(this Enum value)
        {
            if (value is Strings)
                return new TranslateAttribute((Strings)value);

            System.Reflection.FieldInfo field = value.GetType().GetField(value.ToString());
            if (field == null)
                return TranslateAttribute.None;

            object[] attributes = field.GetCustomAttributes(typeof(TranslateAttribute), false);
            return attributes.Length > 0 ? (TranslateAttribute)attributes[0] : TranslateAttribute.None;
        }

        /// <summary>
        /// The text with the values formatted into it, as string.Format does.
        /// </summary>
        public static string Infuse(this Strings text, params object[] values)
        {
            return string.Format(text.Translate(), values);
        }

        public static string Fill(this HephaestusMessages message, params object[] values)
        {
            return string.Format(message.ToString(), values);
        }
    }
}
