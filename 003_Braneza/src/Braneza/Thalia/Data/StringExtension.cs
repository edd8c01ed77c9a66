using System;

using Braneza.Thalia.Globalization;

namespace Braneza.Thalia.Data
{
    /// <summary>
    /// The reader of an enum member's <see cref="StringAttribute"/> that Limits.cs imports from
    /// this namespace; no part of the repository holds it.
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// The Value of the member's first StringAttribute, or null when it has none.
        /// </summary>
        public static string GetStringValue(Enum value)
        {
            object[] attributes = value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(StringAttribute), false);

            return attributes.Length > 0 ? ((StringAttribute)attributes[0]).Value : null;
        }
    }
}
