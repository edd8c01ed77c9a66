/*
 * Holds one static IContainer reference shared process-wide; null until assigned.
 */
using System.ComponentModel;

namespace Braneza
{
    internal sealed class ConfigType
    {
        internal static IContainer activeVariable;
    }
}
