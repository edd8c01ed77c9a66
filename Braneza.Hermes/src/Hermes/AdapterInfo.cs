using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Hermes
{
    /// <summary>
    /// The address the analyzer uses on its network.
    /// </summary>
    public static class AdapterInfo
    {
        public enum PreferredNetworkTypes
        {
            Local,
            ETHERNET,
            Any,
            IPv4
        }

        /// <summary>
        /// The first address of a working interface of the type asked for: Local the loopback,
        /// ETHERNET an Ethernet interface's IPv4 address, IPv4 any IPv4 address but the loopback,
        /// Any any address but the loopback. The loopback when there is none.
        /// </summary>
        public static IPAddress GetPreferredIP(PreferredNetworkTypes type)
        {
            if (type == PreferredNetworkTypes.Local)
                return IPAddress.Loopback;

            IPAddress found = NetworkInterface.GetAllNetworkInterfaces()
                .Where(adapter => adapter.OperationalStatus == OperationalStatus.Up
                    && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback
                    && (type != PreferredNetworkTypes.ETHERNET || adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet))
                .SelectMany(adapter => adapter.GetIPProperties().UnicastAddresses)
                .Select(unicast => unicast.Address)
                .FirstOrDefault(address => type == PreferredNetworkTypes.Any || address.AddressFamily == AddressFamily.InterNetwork);
            return found ?? IPAddress.Loopback;
        }
    }
}
