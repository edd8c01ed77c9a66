/*
 * Returns the length of an INetworkInterface array from OpenNETCF network information as nuint.
 */
using System;
using OpenNETCF.Net.NetworkInformation;

namespace Braneza
{
    internal sealed class PcitureList
    {
        internal static nuint ClearProject(INetworkInterface[] activeVariable)
        {
            return (nuint)activeVariable.Length;
        }
    }
}
