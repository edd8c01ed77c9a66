/*
 * Casts an object to AssemblyInformationalVersionAttribute; null passes through, other types throw
 * InvalidCastException.
 */
using System.Reflection;

namespace Braneza
{
    internal sealed class DriveLoader
    {
        internal static AssemblyInformationalVersionAttribute ClearProject(object activeVariable)
        {
            return (AssemblyInformationalVersionAttribute)activeVariable;
        }
    }
}
