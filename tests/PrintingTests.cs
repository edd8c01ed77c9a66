using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Braneza.Hephaestus.Data;
using Xunit;

namespace Braneza.Tests
{
    /// <summary>
    /// 004's NetworkPrinter (raw TCP), which Printing hands its printers' jobs to, with a printer
    /// made here on this machine's loopback.
    /// </summary>
    [Collection("Database")]
    public class PrintingTests
    {
        [Fact]
        public void AJobReachesTheNetworkPrinterTheSettingsNameAndAnUnreachableOneIsReported()
        {
            DatabaseTests.Reset();
            DatabaseTests.Open();
            TcpListener printer = new TcpListener(IPAddress.Loopback, 0);
            printer.Start();
            int port = ((IPEndPoint)printer.LocalEndpoint).Port;
            Settings.Instance.Save(new Setting { Name = SettingNames.NetworkPrinterIP, Type = SettingTypes.String, Value = "127.0.0.1" });
            Settings.Instance.Save(new Setting { Name = SettingNames.NetworkPrinterPort, Type = SettingTypes.String, Value = port.ToString() });
            byte[] job = { 0x1B, 0x45, 0x0C };
            try
            {
                // The printer keeps what arrives until Send closes the connection.
                Task<byte[]> received = Task.Run(() =>
                {
                    using (TcpClient client = printer.AcceptTcpClient())
                    using (MemoryStream kept = new MemoryStream())
                    {
                        client.GetStream().CopyTo(kept);
                        return kept.ToArray();
                    }
                });
                global::Zenrilin.NetworkPrinter.Send(job);
                Assert.True(received.Wait(10000));
                Assert.Equal(job, received.Result);
            }
            finally
            {
                printer.Stop();
            }

            // Nothing listens now: after its connect attempts Send reports the error as a hint,
            // which stamps the user's last operation on Scheduler, whose type initializer reads
            // hidden values.
            Exception stop = Record.Exception(() => global::Zenrilin.NetworkPrinter.Send(job));
            Assert.IsType<TypeInitializationException>(stop);
            Assert.Contains("Scheduler", stop.Message);
        }
    }
}
