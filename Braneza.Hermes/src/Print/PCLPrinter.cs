using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Net.Sockets;

namespace Braneza.Hermes.Print
{
    /// <summary>
    /// A page printer that prints one page made of bitmaps. The page is an A4 sheet at 600 dpi,
    /// addressed in dots from the top-left corner of the paper; the printer itself cannot mark
    /// the outer 4 mm or so. Use: <see cref="Connect"/> (optional when the job bytes are sent
    /// elsewhere), <see cref="Prepare"/>, any number of <see cref="DrawBitmap"/>,
    /// <see cref="Finish"/> (which writes the job into <see cref="testList"/>), <see cref="Send"/>,
    /// <see cref="Disconnect"/>. The subclasses choose the printer language.
    /// </summary>
    public abstract class PCLPrinter
    {
        /// <summary>Printer resolution in dots per inch, both directions.</summary>
        protected const int Resolution = 600;

        /// <summary>Raw TCP port used when the address names none (HP JetDirect / AppSocket).</summary>
        private const int DefaultPort = 9100;

        /// <summary>How long Connect waits for a TCP connection.</summary>
        private const int ConnectTimeoutMs = 5000;

        /// <summary>Unprintable edge assumed around the body area: 1/6 inch.</summary>
        private const int Margin = Resolution / 6;

        private byte[] page;
        private TcpClient client;
        private string queueName;

        /// <summary>Creates a printer for an A4 page at 600 dpi.</summary>
        protected PCLPrinter()
        {
            DotsPerLine = 4960;   // 210 mm
            LinePerPage = 7016;   // 297 mm
            BodyDotsPerLine = DotsPerLine - 2 * Margin;
            BodyLinePerPage = LinePerPage - 6 * Margin;
            testList = new List<byte>();
        }

        /// <summary>Width of the page in dots (A4 at 600 dpi: 4960).</summary>
        public int DotsPerLine { get; private set; }

        /// <summary>Height of the page in dots (A4 at 600 dpi: 7016).</summary>
        public int LinePerPage { get; private set; }

        /// <summary>
        /// Width of the body, the page less a 1/6 inch margin on each side; callers lay out their
        /// content within it.
        /// </summary>
        public int BodyDotsPerLine { get; private set; }

        /// <summary>
        /// Height available for the body: the page less one inch, which leaves room for the
        /// callers' header and footer offsets.
        /// </summary>
        public int BodyLinePerPage { get; private set; }

        /// <summary>
        /// The job bytes in the printer's language, complete after <see cref="Finish"/>. Callers
        /// may send them themselves instead of calling <see cref="Send"/>.
        /// </summary>
        public List<byte> testList { get; private set; }

        /// <summary>Bytes per page row in the page buffer.</summary>
        protected int BytesPerLine
        {
            get { return (DotsPerLine + 7) / 8; }
        }

        /// <summary>
        /// Chooses where <see cref="Send"/> delivers the job. An IP address, optionally with
        /// ":port", or "host:port" opens a raw TCP connection (port 9100 when none is given);
        /// anything else is taken as a CUPS queue name and must be known to <c>lpstat</c>.
        /// Returns false when the connection cannot be made or the queue does not exist.
        /// </summary>
        public bool Connect(string address)
        {
            Disconnect();
            if (string.IsNullOrEmpty(address) || address.Trim().Length == 0)
                return false;
            address = address.Trim();

            string host;
            int port;
            if (!ParseNetworkAddress(address, out host, out port))
            {
                if (RunProcess("lpstat", "-p " + Quote(address), null) != 0)
                    return false;
                queueName = address;
                return true;
            }

            TcpClient tcp = new TcpClient();
            try
            {
                if (!tcp.ConnectAsync(host, port).Wait(ConnectTimeoutMs) || !tcp.Connected)
                {
                    tcp.Close();
                    return false;
                }
            }
            catch (Exception)
            {
                tcp.Close();
                return false;
            }
            client = tcp;
            return true;
        }

        /// <summary>
        /// Closes the connection made by <see cref="Connect"/>. Returns 0, or -1 when closing
        /// the socket failed.
        /// </summary>
        public int Disconnect()
        {
            int result = 0;
            queueName = null;
            if (client != null)
            {
                try
                {
                    client.Close();
                }
                catch (Exception)
                {
                    result = -1;
                }
                client = null;
            }
            return result;
        }

        /// <summary>Starts a new job: a blank page and an empty <see cref="testList"/>.</summary>
        public void Prepare()
        {
            int size = BytesPerLine * LinePerPage;
            if (page == null || page.Length != size)
                page = new byte[size];
            else
                Array.Clear(page, 0, page.Length);
            testList.Clear();
        }

        /// <summary>
        /// Puts the bitmap's black pixels (luminance below half) on the page with its top-left
        /// corner at dot (x, y). Whatever falls outside the page is cut off. The bitmap may have
        /// any pixel format, and the caller keeps ownership of it.
        /// </summary>
        public void DrawBitmap(Bitmap bitmap, int x, int y)
        {
            if (page == null)
                Prepare();

            int sourceBytes;
            byte[] source = Raster.ToBits(bitmap, out sourceBytes);
            int pageBytes = BytesPerLine;

            for (int row = 0; row < bitmap.Height; row++)
            {
                int pageRow = y + row;
                if (pageRow < 0 || pageRow >= LinePerPage)
                    continue;
                int sourceOffset = row * sourceBytes;
                int pageOffset = pageRow * pageBytes;
                for (int col = 0; col < bitmap.Width; col++)
                {
                    if ((source[sourceOffset + (col >> 3)] & (0x80 >> (col & 7))) == 0)
                        continue;
                    int pageCol = x + col;
                    if (pageCol < 0 || pageCol >= DotsPerLine)
                        continue;
                    page[pageOffset + (pageCol >> 3)] |= (byte)(0x80 >> (pageCol & 7));
                }
            }
        }

        /// <summary>
        /// Ends the page: writes the complete job for the page drawn so far into
        /// <see cref="testList"/>, replacing what was there.
        /// </summary>
        public void Finish()
        {
            if (page == null)
                Prepare();
            testList.Clear();
            WriteJob(page, BytesPerLine, testList);
        }

        /// <summary>
        /// Delivers <see cref="testList"/> to where <see cref="Connect"/> pointed: over the TCP
        /// connection, or to the CUPS queue with <c>lp -d NAME -o raw</c>. Returns true when all
        /// bytes were handed over (for CUPS: lp exited with 0), false when not connected or on
        /// any error.
        /// </summary>
        public bool Send()
        {
            byte[] job = testList.ToArray();
            try
            {
                if (client != null)
                {
                    NetworkStreamWrite(client, job);
                    return true;
                }
                if (queueName != null)
                    return RunProcess("lp", "-d " + Quote(queueName) + " -o raw", job) == 0;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Writes the whole job for one page. <paramref name="page"/> holds
        /// <see cref="LinePerPage"/> rows of <paramref name="bytesPerLine"/> bytes, most
        /// significant bit first, 1 = black.
        /// </summary>
        protected abstract void WriteJob(byte[] page, int bytesPerLine, List<byte> job);

        /// <summary>Appends ASCII text to the job.</summary>
        protected static void AddAscii(List<byte> job, string text)
        {
            foreach (char c in text)
                job.Add((byte)c);
        }

        private static void NetworkStreamWrite(TcpClient tcp, byte[] job)
        {
            NetworkStream stream = tcp.GetStream();
            stream.Write(job, 0, job.Length);
            stream.Flush();
            // Half-close so the printer sees the end of the job.
            tcp.Client.Shutdown(SocketShutdown.Send);
        }

        /// <summary>
        /// Splits "a.b.c.d", "a.b.c.d:port", "[v6]:port" or "host:port" into host and port.
        /// False for anything else, which is then a CUPS queue name.
        /// </summary>
        private static bool ParseNetworkAddress(string address, out string host, out int port)
        {
            host = address;
            port = DefaultPort;
            IPAddress ip;
            if (IPAddress.TryParse(address, out ip))
                return true;

            int colon = address.LastIndexOf(':');
            if (colon <= 0 || colon == address.Length - 1)
                return false;
            int parsed;
            if (!int.TryParse(address.Substring(colon + 1), out parsed) || parsed <= 0 || parsed > 65535)
                return false;
            host = address.Substring(0, colon).Trim('[', ']');
            port = parsed;
            return true;
        }

        private static string Quote(string argument)
        {
            return "\"" + argument.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        /// <summary>Runs a program, feeding it <paramref name="input"/>; returns its exit code, -1 if it cannot run.</summary>
        private static int RunProcess(string program, string arguments, byte[] input)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            try
            {
                using (Process process = Process.Start(info))
                {
                    process.OutputDataReceived += delegate { };
                    process.ErrorDataReceived += delegate { };
                    process.BeginOutputReadLine();
                    process.BeginErrorReadLine();
                    if (input != null)
                        process.StandardInput.BaseStream.Write(input, 0, input.Length);
                    process.StandardInput.Close();
                    process.WaitForExit();
                    return process.ExitCode;
                }
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
