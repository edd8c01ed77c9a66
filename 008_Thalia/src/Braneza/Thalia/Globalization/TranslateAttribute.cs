using System;

namespace Braneza.Thalia.Globalization
{
    /// <summary>
    /// Names the text of an enum member or a property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public class TranslateAttribute : Attribute
    {
        /// <summary>
        /// What GetTranslateAttribute gives for a member that has no TranslateAttribute.
        /// </summary>
        public static readonly TranslateAttribute None = new TranslateAttribute(Strings.NOTRANSLATION);

        public TranslateAttribute(Strings parameter)
        {
            Parameter = parameter;
        }

        /// <summary>
        /// The code (such as "#1100") is taken as the callers write it; nothing reads it.
        /// </summary>
        public TranslateAttribute(Strings parameter, string code)
            : this(parameter)
        {
        }

        public Strings Parameter { get; private set; }
    }
}
