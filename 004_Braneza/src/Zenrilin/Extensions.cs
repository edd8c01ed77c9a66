using System;
using System.Runtime.CompilerServices;

namespace Braneza.Zenrilin {
    /// <summary>
    /// Provides useful extension functions for the Smart Device Framework.
    /// </summary>
    public static class Extensions {

        /// <summary>
        /// Checks whether a string has a numeric value and preserves the result.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <param name="result">Integer reference to hold result.</param>
        /// <returns>True if parsing was successful and false if it failed.</returns>
        public static bool TryParse(this string s, out int result) {
            // Set before the try so the out value is zero on every false return.
            result = 0;
            try {
                //ignore white space
                s = s.Trim();

                //go through each letter, and exit if the character is not a numeric
                foreach (char c in s.ToCharArray()) {
                    // A '.' passes this check, but int.Parse then rejects it, so "3.5" ends up
                    // returning false.
                    if (!char.IsNumber(c) && c != '.') {
                        return false;
                    }
                }
                //parse the string to an integer
                result = int.Parse(s);
                return true;
            } catch (Exception) {
                
                // A null string throws on Trim and lands here, as does an overflowing value such
                // as "99999999999".
                return false;
            }
        }

        /// <summary>
        /// Parses a string of a particular enum type.
        /// </summary>
        /// <typeparam name="T">Enum type to check.</typeparam>
        /// <param name="s">String to parse to the enum value.</param>
        /// <param name="result">Reference of enum type to store result.</param>
        /// <returns>True if no error occurred and false if it failed.</returns>
        public static bool TryParse<T>(this string s, out T result) {
            // Left at the enum's default when the name is not defined.
            result = default(T);
            try {
                if (Enum.IsDefined(typeof(T), s) == true) {
                    // Case-sensitive match, so "low" does not match a member named "Low".
                    result = (T)Enum.Parse(typeof(T), s, false);
                    return true;
                }
                return false;
            } catch (Exception) {

                return false;
            }
        }

    }
}
