/*
 * Holds one static ProgressDelegate shared process-wide; null until assigned.
 */
using Braneza.Zenrilin;

namespace Braneza
{
    internal sealed class IconConverter
    {
        internal static ProgressDelegate activeVariable;
    }
}
