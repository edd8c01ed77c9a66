/*
 * Returns the runtime type handle of AssemblyInformationalVersionAttribute, the type that
 * DriveLoader casts to.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace Braneza
{
    internal sealed class DriveSerializer
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(AssemblyInformationalVersionAttribute).TypeHandle;
        }
    }
}
