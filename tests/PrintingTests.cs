using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Braneza.Hephaestus.Data;
using Xunit;

namespace Braneza.Tests
{
    /// <summary>
    /// 004's NetworkPrinter (raw TCP) and PrintServer (framed lines), which Printing hands its
    /// printers' jobs to, with a printer and a print server made here on this machine's loopback.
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

        /// <summary>
        /// A print server: keeps the start mark (3, unanswered), each framed line
        /// (2, data, 3, 3, checksum, CR LF) and the end mark (4); refuses the first line once.
        /// </summary>
        static List<byte[]> Serve(TcpListener server)
        {
            List<byte[]> kept = new List<byte[]>();
            using (TcpClient client = server.AcceptTcpClient())
            {
                NetworkStream stream = client.GetStream();
                List<byte> frame = new List<byte>();
                int b;
                while ((b = stream.ReadByte()) >= 0)
                {
                    frame.Add((byte)b);
                    int n = frame.Count;
                    bool mark = n == 1 && (b == 3 || b == 4);
                    if (mark || (n >= 7 && frame[n - 2] == 13 && frame[n - 1] == 10 && frame[n - 6] == 3 && frame[n - 5] == 3))
                    {
                        kept.Add(frame.ToArray());
                        frame.Clear();
                        if (b != 3)
                            stream.WriteByte((byte)(kept.Count == 2 ? 0x15 : 0x06));
                    }
                }
            }
            return kept;
        }

        [Fact]
        public void AnImageReachesThePrintServerLineByLineAndARefusedLineIsSentAgain()
        {
            DatabaseTests.Reset();
            DatabaseTests.Open();
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            Settings.Instance.Save(new Setting { Name = SettingNames.PrintServerIP, Type = SettingTypes.String, Value = "127.0.0.1" });
            Settings.Instance.Save(new Setting { Name = SettingNames.PrintServerPort, Type = SettingTypes.String, Value = ((IPEndPoint)server.LocalEndpoint).Port.ToString() });
            Settings.Instance.Save(new Setting { Name = SettingNames.TRY_RECONNECT, Type = SettingTypes.String, Value = "false" });
            List<byte[]> kept;
            Exception stop;
            try
            {
                Task<List<byte[]>> served = Task.Run(() => Serve(server));
                global::Zenrilin.PrintImage image = new global::Zenrilin.PrintImage();
                using (Graphics graphics = Graphics.FromImage(image.Body))
                    graphics.FillRectangle(Brushes.Black, 100, 200, 50, 60);

                // The job is sent; its success hint stamps the user's last operation on
                // Scheduler, whose type initializer reads hidden values.
                stop = Record.Exception(() => global::Zenrilin.PrintServer.Send(new[] { image }));
                Assert.True(served.Wait(10000));
                kept = served.Result;
            }
            finally
            {
                server.Stop();
            }
            Assert.IsType<TypeInitializationException>(stop);
            Assert.Contains("Scheduler", stop.Message);

            Assert.Equal(new byte[] { 3 }, kept.First());
            Assert.Equal(new byte[] { 4 }, kept.Last());
            List<byte[]> lines = kept.Skip(1).Take(kept.Count - 2).ToList();
            Assert.Equal(lines[0], lines[1]);
            List<byte> png = new List<byte>();
            foreach (byte[] line in lines.Skip(1))
            {
                byte[] data = line.Skip(1).Take(line.Length - 7).ToArray();
                Assert.Equal(((data.Sum(x => x) + 98) % 97).ToString("X2"), System.Text.Encoding.ASCII.GetString(line, line.Length - 4, 2));
                png.AddRange(data);
            }
            using (Bitmap printed = new Bitmap(new MemoryStream(png.ToArray())))
            {
                Assert.Equal(new Size(650, 9200), printed.Size);
                Assert.Equal(Color.Black.ToArgb(), printed.GetPixel(125, 40 + 230).ToArgb());
                Assert.Equal(Color.White.ToArgb(), printed.GetPixel(10, 40 + 230).ToArgb());
            }
        }
    }
}
