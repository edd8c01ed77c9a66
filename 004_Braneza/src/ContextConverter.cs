/*
 * Returns the runtime type handle of SettingAttribute, the type that MenuManager casts to.
 */
using System;
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class ContextConverter
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(SettingAttribute).TypeHandle;
        }
    }
}
