/*
 * Returns the runtime type handle of the OutcomeListView type from the user-interface namespace.
 */
using System;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class ImageStream
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(OutcomeListView).TypeHandle;
        }
    }
}
