using System;
using System.Collections.Generic;

namespace Braneza.Hermes.Print
{
    /// <summary>
    /// Prints the page as PCL 5 raster graphics at 600 dpi, compressed with mode 2 (TIFF
    /// PackBits). The job is wrapped in PJL so that printers with several languages switch to
    /// PCL.
    /// </summary>
    /// <remarks>
    /// PCL 5 cannot place dots left of its logical page, which on A4 portrait begins 142 dots
    /// (at 600 dpi) right of the paper's edge. The raster therefore starts at page column 144
    /// (a whole byte), placed at logical x = 2; columns 0 to 143 lie in the unprintable edge
    /// and are dropped.
    /// </remarks>
    public class PCL5Printer : PCLPrinter
    {
        private const string Esc = "\u001b";
        private const string Uel = "\u001b%-12345X";

        /// <summary>First page column sent: byte-aligned, just right of the logical page edge.</summary>
        private const int FirstColumn = 144;

        /// <summary>Logical-page x where that column lands (logical page edge = page column 142).</summary>
        private const int LogicalX = 2;

        /// <inheritdoc />
        protected override void WriteJob(byte[] page, int bytesPerLine, List<byte> job)
        {
            AddAscii(job, Uel + "@PJL ENTER LANGUAGE=PCL\r\n");
            AddAscii(job, Esc + "E");                          // reset
            AddAscii(job, Esc + "&l26A");                      // A4
            AddAscii(job, Esc + "&l0O");                       // portrait
            AddAscii(job, Esc + "&u" + Resolution + "D");      // cursor units: 1/600 inch
            AddAscii(job, Esc + "*t" + Resolution + "R");      // raster resolution
            AddAscii(job, Esc + "*r0F");                       // raster follows the page orientation
            AddAscii(job, Esc + "*p" + LogicalX + "x0Y");      // cursor to the raster origin
            AddAscii(job, Esc + "*r1A");                       // start raster at the cursor
            AddAscii(job, Esc + "*b2M");                       // compression mode 2

            int skip = FirstColumn / 8;
            List<byte> packed = new List<byte>();
            for (int row = 0; row < LinePerPage; row++)
            {
                int start = row * bytesPerLine + skip;
                int length = bytesPerLine - skip;
                // Trailing white bytes need not be sent: a short row is padded with white.
                while (length > 0 && page[start + length - 1] == 0)
                    length--;

                packed.Clear();
                Raster.PackBits(page, start, length, packed);
                AddAscii(job, Esc + "*b" + packed.Count + "W");
                job.AddRange(packed);
            }

            AddAscii(job, Esc + "*rB");                        // end raster
            job.Add(0x0C);                                     // form feed: eject the page
            AddAscii(job, Esc + "E");
            AddAscii(job, Uel);
        }
    }
}
