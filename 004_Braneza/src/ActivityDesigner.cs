/*
 * Returns the runtime handle of the DiagnoseModes type; Type.GetTypeFromHandle turns it back into
 * a Type.
 */
using System;
using Braneza.Charon.Pneumatics;

namespace Braneza
{
    internal sealed class ActivityDesigner
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(DiagnoseModes).TypeHandle;
        }
    }
}
