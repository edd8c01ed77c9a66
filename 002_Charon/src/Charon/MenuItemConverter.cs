/*
 * Holds one static Windows registry key reference, null until assigned.
 */
using Microsoft.Win32;

namespace Charon
{
    internal sealed class MenuItemConverter
    {
        internal static RegistryKey activeVariable;
    }
}
