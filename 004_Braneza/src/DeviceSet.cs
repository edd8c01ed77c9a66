/*
 * Returns the length of a LINAddresses array as nuint; StreamEventArgs allocates such arrays.
 */
using System;
using Braneza.Charon.Pneumatics;

namespace Braneza
{
    internal sealed class DeviceSet
    {
        internal static nuint ClearProject(LINAddresses[] activeVariable)
        {
            return (nuint)activeVariable.Length;
        }
    }
}
