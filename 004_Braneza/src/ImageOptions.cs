/*
 * Returns the runtime type handle of the QCListView type from the user-interface namespace.
 */
using System;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class ImageOptions
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(QCListView).TypeHandle;
        }
    }
}
