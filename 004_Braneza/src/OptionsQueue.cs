/*
 * Returns the runtime type handle of OutcomeTSFView, the item type that EmulatorLoader's
 * enumerator yields.
 */
using System;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class OptionsQueue
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(OutcomeTSFView).TypeHandle;
        }
    }
}
