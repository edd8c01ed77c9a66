/*
 * Casts an object to StateObject from External_Interfaces; an object of another type throws
 * InvalidCastException.
 */
using Braneza.Zenrilin.External_Interfaces;

namespace Braneza
{
    internal sealed class FileQueue
    {
        internal static StateObject ClearProject(object activeVariable)
        {
            return (StateObject)activeVariable;
        }
    }
}
