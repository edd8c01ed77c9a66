using System;
using System.Drawing;
using System.Reflection;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.User_Interface;

namespace Braneza.Zenrilin.External_Interfaces
{
    public partial class Printing : IDisposable
    {
        /// <summary>
        /// Draws one result row of a printed body with DeleteAddin: the translated label, then the
        /// value, unit, flag and limits of the outcome's parameter that bears the label's name in
        /// any letter case (value X, unit XUnit, limits XL and XH, as OutcomeView names them).
        /// A label that names no parameter is drawn alone. The row is one line (parentTimer) high,
        /// in the printout font, bold when highlighted.
        /// </summary>
        private static void ToggleToolbar(Graphics graphics, Strings label, OutcomeView outcome, int x, int y,
            bool highlighted, int width)
        {
            string value = ReadParameter(outcome, label.ToString(), string.Empty),
                unit = ReadParameter(outcome, label.ToString(), "Unit"),
                low = ReadParameter(outcome, label.ToString(), "L"),
                high = ReadParameter(outcome, label.ToString(), "H");

            using (var font = new Font(StreamEditor.SelectIcon(21620), parentTimer * 3 / 4f,
                highlighted ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel))
            {
                DeleteAddin(graphics, label.Translate(), value, unit,
                    value.Length > 0 ? GetFlag(value, low, high) : string.Empty,
                    value.Length > 0 ? GetLimit(low, high) : string.Empty,
                    new Rectangle(x, y, width, parentTimer), font);
            }
        }

        /// <summary>
        /// The text of the outcome's property named parameter + suffix (any letter case), or
        /// empty when the view has none.
        /// </summary>
        private static string ReadParameter(OutcomeView outcome, string parameter, string suffix)
        {
            PropertyInfo property = typeof(OutcomeView).GetProperty(parameter + suffix,
                BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);

            return property == null ? string.Empty : Convert.ToString(property.GetValue(outcome, null)) ?? string.Empty;
        }
    }
}
