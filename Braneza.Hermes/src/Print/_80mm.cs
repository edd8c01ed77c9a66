using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text.RegularExpressions;

namespace Braneza.Hermes.Print
{
    /// <summary>
    /// An 80 mm ESC/POS thermal receipt printer on a serial port (203 dpi, 576 dots per line).
    /// Bitmaps are printed as raster bit images (GS v 0); every command goes out as soon as it
    /// is called.
    /// </summary>
    public class _80mm
    {
        /// <summary>Serial settings: 9600 baud, 8 data bits, no parity, 1 stop bit, RTS/CTS.</summary>
        private const int BaudRate = 9600;

        /// <summary>How long a write may wait for the printer, e.g. while it is busy or out of paper.</summary>
        private const int WriteTimeoutMs = 10000;

        /// <summary>Rows per GS v 0 command; printers limit the size of one raster image.</summary>
        private const int BandHeight = 256;

        private SerialPort port;

        /// <summary>Printable width in dots: 72 mm at 203 dpi.</summary>
        public int DotsPerLine
        {
            get { return 576; }
        }

        /// <summary>
        /// Opens the serial port and initialises the printer (ESC @). Returns false when the
        /// port cannot be opened or written.
        /// </summary>
        /// <param name="portName">
        /// A Windows CE or Windows name such as "COM1:" or "COM1", or a device path. On Linux
        /// "COMn" becomes the first of /dev/ttyUSB(n-1), /dev/ttyACM(n-1), /dev/ttyS(n-1) that
        /// exists (/dev/ttyS(n-1) if none does), a bare name such as "ttyUSB0" is looked up in
        /// /dev, and a path starting with "/" is used as it is.
        /// </param>
        public bool Connect(string portName)
        {
            Disconnect();
            if (string.IsNullOrEmpty(portName) || portName.Trim().TrimEnd(':').Length == 0)
                return false;

            SerialPort serial = new SerialPort(MapPortName(portName), BaudRate, Parity.None, 8, StopBits.One);
            serial.Handshake = Handshake.RequestToSend;
            serial.WriteTimeout = WriteTimeoutMs;
            try
            {
                serial.Open();
                port = serial;
                return Write(0x1B, 0x40);              // ESC @: initialise
            }
            catch (Exception)
            {
                serial.Dispose();
                port = null;
                return false;
            }
        }

        /// <summary>Closes the serial port. Returns 0, or -1 when closing failed.</summary>
        public int Disconnect()
        {
            if (port == null)
                return 0;
            int result = 0;
            try
            {
                port.Close();
            }
            catch (Exception)
            {
                result = -1;
            }
            port = null;
            return result;
        }

        /// <summary>Sets the line feed height used by <see cref="SkipLine"/> to n dots (ESC 3 n).</summary>
        public void SetLineSpacing(byte n)
        {
            Write(0x1B, 0x33, n);
        }

        /// <summary>
        /// Prints the bitmap at the left margin, one dot per pixel: pixels darker than half are
        /// black. Columns beyond <see cref="DotsPerLine"/> are cut off. Returns false when not
        /// connected or the write failed.
        /// </summary>
        public bool SendBitmap(Bitmap bitmap)
        {
            if (port == null)
                return false;

            foreach (byte[] command in RasterCommands(bitmap, DotsPerLine))
            {
                if (!Write(command))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the GS v 0 commands for a bitmap, one per band of rows: GS v 0 m xL xH yL yH
        /// with m = 0 (normal size), x in bytes, y in dots, then the rows, 1 = black.
        /// </summary>
        private static List<byte[]> RasterCommands(Bitmap bitmap, int dotsPerLine)
        {
            int bytesPerRow;
            byte[] bits = Raster.ToBits(bitmap, out bytesPerRow);
            int sendBytes = Math.Min(bytesPerRow, dotsPerLine / 8);

            List<byte[]> commands = new List<byte[]>();
            for (int start = 0; start < bitmap.Height; start += BandHeight)
            {
                int rows = Math.Min(BandHeight, bitmap.Height - start);
                List<byte> command = new List<byte>(8 + rows * sendBytes);
                command.AddRange(new byte[] { 0x1D, 0x76, 0x30, 0x00, (byte)sendBytes, (byte)(sendBytes >> 8), (byte)rows, (byte)(rows >> 8) });
                for (int r = start; r < start + rows; r++)
                    for (int i = 0; i < sendBytes; i++)
                        command.Add(bits[r * bytesPerRow + i]);
                commands.Add(command.ToArray());
            }
            return commands;
        }

        /// <summary>
        /// Prints what is buffered and feeds <paramref name="lines"/> lines (ESC d n) of the
        /// height set by <see cref="SetLineSpacing"/>; more than 255 are fed in several commands.
        /// </summary>
        public bool SkipLine(int lines)
        {
            do
            {
                int n = Math.Min(Math.Max(lines, 0), 255);
                if (!Write(0x1B, 0x64, (byte)n))
                    return false;
                lines -= n;
            } while (lines > 0);
            return true;
        }

        /// <summary>
        /// Feeds the paper to the cutter plus <paramref name="feed"/> motion units, then cuts it
        /// partially (GS V 66 n).
        /// </summary>
        public bool CutPaper(int feed)
        {
            return Write(0x1D, 0x56, 0x42, (byte)Math.Min(Math.Max(feed, 0), 255));
        }

        private bool Write(params byte[] bytes)
        {
            if (port == null)
                return false;
            try
            {
                port.Write(bytes, 0, bytes.Length);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Maps a CE port name to the name SerialPort needs on this system (see <see cref="Connect"/>).</summary>
        private static string MapPortName(string portName)
        {
            string name = portName.Trim().TrimEnd(':');
            if (Path.DirectorySeparatorChar == '\\' || name.StartsWith("/"))
                return name;

            Match com = Regex.Match(name, @"^COM(\d+)$", RegexOptions.IgnoreCase);
            if (!com.Success)
                return "/dev/" + name;

            int index = int.Parse(com.Groups[1].Value) - 1;
            foreach (string prefix in new[] { "/dev/ttyUSB", "/dev/ttyACM", "/dev/ttyS" })
            {
                if (File.Exists(prefix + index))
                    return prefix + index;
            }
            return "/dev/ttyS" + index;
        }
    }
}
