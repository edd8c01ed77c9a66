/*
 * Returns the runtime type handle of OutcomeView, the type ActionSet stores.
 */
using System;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class CommandList
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(OutcomeView).TypeHandle;
        }
    }
}
