// Replacement of OpenNETCF's network information over the framework's
// System.Net.NetworkInformation: the members that 004 (Supervision) calls.
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace OpenNETCF.Net.NetworkInformation
{
    public interface INetworkInterface
    {
        string Name { get; }
        IPAddress CurrentIpAddress { get; }
        OperationalStatus InterfaceOperationalStatus { get; }
        NetworkInterfaceType NetworkInterfaceType { get; }
        PhysicalAddress GetPhysicalAddress();
    }

    /// <summary>
    /// One network adapter of this machine.
    /// </summary>
    public class NetworkInterface : INetworkInterface
    {
        readonly System.Net.NetworkInformation.NetworkInterface adapter;

        NetworkInterface(System.Net.NetworkInformation.NetworkInterface adapter)
        {
            this.adapter = adapter;
        }

        public static INetworkInterface[] GetAllNetworkInterfaces()
        {
            return System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces().Select(adapter => (INetworkInterface)new NetworkInterface(adapter)).ToArray();
        }

        public string Name { get { return adapter.Name; } }

        /// <summary>
        /// The adapter's first IPv4 address; IPAddress.None without one.
        /// </summary>
        public IPAddress CurrentIpAddress
        {
            get
            {
                return adapter.GetIPProperties().UnicastAddresses.Select(unicast => unicast.Address)
                    .FirstOrDefault(address => address.AddressFamily == AddressFamily.InterNetwork) ?? IPAddress.None;
            }
        }

        public OperationalStatus InterfaceOperationalStatus { get { return adapter.OperationalStatus; } }

        public NetworkInterfaceType NetworkInterfaceType { get { return adapter.NetworkInterfaceType; } }

        public PhysicalAddress GetPhysicalAddress()
        {
            return adapter.GetPhysicalAddress();
        }
    }
}
