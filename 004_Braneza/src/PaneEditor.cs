/*
 * Returns the runtime type handle of SettingNames, whose arrays ConfigLoader allocates.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class PaneEditor
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(SettingNames).TypeHandle;
        }
    }
}
