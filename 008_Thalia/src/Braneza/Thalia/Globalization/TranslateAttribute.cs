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

        public Strings Parameter { get; private set; }
    }
}
