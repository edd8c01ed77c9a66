using System;
using System.Collections.Generic;

namespace Braneza.Hermes.Print
{
    /// <summary>
    /// Prints the page as PCL 6 (PCL XL class 2.0, binary, low byte first): one session with one
    /// A4 page holding a single 1-bit gray image of the whole page, sent in bands with RLE
    /// (PackBits) compression. The job is wrapped in PJL so that printers with several
    /// languages switch to PCL XL.
    /// </summary>
    public class PCL6Printer : PCLPrinter
    {
        private const string Uel = "\u001b%-12345X";

        /// <summary>Image rows per ReadImage operator.</summary>
        private const int BandHeight = 128;

        // Data type tags.
        private const byte UByte = 0xC0;
        private const byte UInt16 = 0xC1;
        private const byte UInt16XY = 0xD1;
        private const byte SInt16XY = 0xD3;
        private const byte AttrUByte = 0xF8;
        private const byte DataLength = 0xFA;

        // Operators.
        private const byte BeginSession = 0x41;
        private const byte EndSession = 0x42;
        private const byte BeginPage = 0x43;
        private const byte EndPage = 0x44;
        private const byte OpenDataSource = 0x48;
        private const byte CloseDataSource = 0x49;
        private const byte SetColorSpace = 0x6A;
        private const byte SetCursor = 0x6B;
        private const byte BeginImage = 0xB0;
        private const byte ReadImage = 0xB1;
        private const byte EndImage = 0xB2;

        // Attribute ids.
        private const byte ColorSpace = 3;
        private const byte MediaSize = 37;
        private const byte Orientation = 40;
        private const byte PageCopies = 49;
        private const byte Point = 76;
        private const byte ColorDepth = 98;
        private const byte BlockHeight = 99;
        private const byte ColorMapping = 100;
        private const byte CompressMode = 101;
        private const byte DestinationSize = 103;
        private const byte SourceHeight = 107;
        private const byte SourceWidth = 108;
        private const byte StartLine = 109;
        private const byte DataOrg = 130;
        private const byte Measure = 134;
        private const byte SourceType = 136;
        private const byte UnitsPerMeasure = 137;
        private const byte ErrorReport = 143;

        /// <inheritdoc />
        protected override void WriteJob(byte[] page, int bytesPerLine, List<byte> job)
        {
            AddAscii(job, Uel + "@PJL ENTER LANGUAGE=PCLXL\r\n");
            // Stream header: binding ')' = binary, low byte first; class 2.0.
            AddAscii(job, ") HP-PCL XL;2;0;Comment Braneza.Hermes\n");

            AddUInt16XY(job, Resolution, Resolution, UnitsPerMeasure);
            AddUByte(job, 0, Measure);                 // eInch
            AddUByte(job, 2, ErrorReport);             // eErrorPage
            job.Add(BeginSession);

            AddUByte(job, 0, SourceType);              // eDefaultDataSource
            AddUByte(job, 1, DataOrg);                 // eBinaryLowByteFirst
            job.Add(OpenDataSource);

            AddUByte(job, 0, Orientation);             // ePortraitOrientation
            AddUByte(job, 2, MediaSize);               // eA4Paper
            job.Add(BeginPage);

            AddUByte(job, 1, ColorSpace);              // eGray
            job.Add(SetColorSpace);

            job.Add(SInt16XY);
            AddShort(job, 0);
            AddShort(job, 0);
            AddAttribute(job, Point);
            job.Add(SetCursor);

            int width = DotsPerLine;
            int height = LinePerPage;
            AddUByte(job, 0, ColorMapping);            // eDirectPixel
            AddUByte(job, 0, ColorDepth);              // e1Bit
            AddUInt16(job, width, SourceWidth);
            AddUInt16(job, height, SourceHeight);
            AddUInt16XY(job, width, height, DestinationSize);
            job.Add(BeginImage);

            // In the gray space 0 is black, so the page bits are inverted; each row is padded to
            // a multiple of 4 bytes with white, as the format requires.
            int paddedBytes = (bytesPerLine + 3) / 4 * 4;
            byte[] row = new byte[paddedBytes];
            List<byte> band = new List<byte>();
            for (int start = 0; start < height; start += BandHeight)
            {
                int rows = Math.Min(BandHeight, height - start);
                band.Clear();
                for (int r = start; r < start + rows; r++)
                {
                    for (int i = 0; i < paddedBytes; i++)
                        row[i] = i < bytesPerLine ? (byte)~page[r * bytesPerLine + i] : (byte)0xFF;
                    // The bits past the right edge in the last byte stay as they are: the image
                    // is SourceWidth dots wide, so they are never drawn.
                    Raster.PackBits(row, 0, paddedBytes, band);
                }

                AddUInt16(job, start, StartLine);
                AddUInt16(job, rows, BlockHeight);
                AddUByte(job, 1, CompressMode);        // eRLECompression
                job.Add(ReadImage);
                job.Add(DataLength);
                AddInt(job, band.Count);
                job.AddRange(band);
            }
            job.Add(EndImage);

            AddUInt16(job, 1, PageCopies);
            job.Add(EndPage);
            job.Add(CloseDataSource);
            job.Add(EndSession);
            AddAscii(job, Uel);
        }

        private static void AddAttribute(List<byte> job, byte id)
        {
            job.Add(AttrUByte);
            job.Add(id);
        }

        private static void AddUByte(List<byte> job, int value, byte id)
        {
            job.Add(UByte);
            job.Add((byte)value);
            AddAttribute(job, id);
        }

        private static void AddUInt16(List<byte> job, int value, byte id)
        {
            job.Add(UInt16);
            AddShort(job, value);
            AddAttribute(job, id);
        }

        private static void AddUInt16XY(List<byte> job, int x, int y, byte id)
        {
            job.Add(UInt16XY);
            AddShort(job, x);
            AddShort(job, y);
            AddAttribute(job, id);
        }

        private static void AddShort(List<byte> job, int value)
        {
            job.Add((byte)value);
            job.Add((byte)(value >> 8));
        }

        private static void AddInt(List<byte> job, int value)
        {
            job.Add((byte)value);
            job.Add((byte)(value >> 8));
            job.Add((byte)(value >> 16));
            job.Add((byte)(value >> 24));
        }
    }
}
