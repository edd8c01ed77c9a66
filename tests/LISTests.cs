using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.MainPanels;
using Xunit;

namespace Braneza.Tests
{
    /// <summary>
    /// 004's LIS order listener, started and stopped through Options.NetworkIsConnected as the
    /// start and the network state drive it.
    /// </summary>
    [Collection("Database")]
    public class LISTests
    {
        /// <summary>
        /// Whether a connection to the listener is taken, tried until it gives the answer wanted
        /// (the listener starts and stops on its own thread).
        /// </summary>
        static bool Reaches(IPAddress address, int port, bool wanted)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            bool reached;
            do
            {
                using (TcpClient client = new TcpClient())
                {
                    try
                    {
                        client.Connect(address, port);
                        reached = true;
                    }
                    catch (SocketException)
                    {
                        reached = false;
                    }
                }
                if (reached == wanted)
                    break;
                Thread.Sleep(200);
            }
            while (DateTime.Now < end);
            return reached;
        }

        [Fact]
        public void TheOrderListenerRunsWhileTheNetworkIsUpAndTheServerSettingIsOn()
        {
            DatabaseTests.Reset();
            DatabaseTests.Open();
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Settings.Instance.Save(new Setting { Name = SettingNames.ASTMServerPort, Type = SettingTypes.String, Value = port.ToString() });
            // LIS.RegisterDatabase listens on the first IPv4 address of the host's name.
            IPAddress address = Dns.GetHostEntry(Dns.GetHostName()).AddressList.First(a => a.AddressFamily == AddressFamily.InterNetwork);

            // Without the server setting the network state leaves the listener alone.
            Options.NetworkIsConnected = true;
            Thread.Sleep(1000);
            Assert.False(Reaches(address, port, false));

            Settings.Instance.Save(new Setting { Name = SettingNames.ASTMServerActive, Type = SettingTypes.String, Value = "True" });
            try
            {
                Options.NetworkIsConnected = true;
                Assert.True(Reaches(address, port, true));
            }
            finally
            {
                Options.NetworkIsConnected = false;
            }
            Assert.False(Reaches(address, port, false));
        }
    }
}
