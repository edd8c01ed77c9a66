using System;
using System.Collections.Generic;

namespace Braneza.Hermes.Print
{
    /// <summary>
    /// Prints the page as a ZjStream (the language of host-based printers such as the HP
    /// LaserJet 1000 series): the "JZJZ" magic, then chunks StartDoc, StartPage, the page
    /// bitmap, EndPage, EndDoc.
    /// </summary>
    /// <remarks>
    /// The bitmap goes out uncompressed in ZJT_RAW_IMAGE chunks (1 = black, rows of whole
    /// bytes), which the container format allows; it is not JBIG-compressed. Printers whose
    /// firmware accepts only JBIG (ZJT_JBIG_BIH/BID) pages will not print it.
    /// Every number in the stream is big-endian. A chunk is a 16-byte header (total size,
    /// type, item count, 2 reserved bytes, 0x5A5A) followed by its items and data; an item is
    /// size (12), id (2 bytes), type 1 = uint32, a parameter byte, and the value.
    /// </remarks>
    public class ZJSPrinter : PCLPrinter
    {
        // Chunk types.
        private const int StartDoc = 0;
        private const int EndDoc = 1;
        private const int StartPage = 2;
        private const int EndPage = 3;
        private const int RawImage = 8;

        // Item ids.
        private const int PageCount = 0x00;
        private const int DmCollate = 0x01;
        private const int DmDuplex = 0x02;
        private const int DmPaper = 0x03;
        private const int DmCopies = 0x04;
        private const int DmDefaultSource = 0x05;
        private const int DmMediaType = 0x06;
        private const int Nbie = 0x07;
        private const int ResolutionX = 0x08;
        private const int ResolutionY = 0x09;
        private const int RasterX = 0x0C;
        private const int RasterY = 0x0D;
        private const int VideoBpp = 0x10;
        private const int VideoX = 0x11;
        private const int VideoY = 0x12;

        /// <summary>Rows per raw image chunk.</summary>
        private const int BandHeight = 128;

        /// <inheritdoc />
        protected override void WriteJob(byte[] page, int bytesPerLine, List<byte> job)
        {
            AddAscii(job, "JZJZ");

            List<byte> items = new List<byte>();
            AddItem(items, DmCollate, 0);
            AddItem(items, DmDuplex, 1);               // simplex
            AddItem(items, PageCount, 1);
            AddChunk(job, StartDoc, 3, items, null, 0, 0);

            int width = bytesPerLine * 8;
            items.Clear();
            AddItem(items, VideoX, width);
            AddItem(items, VideoY, LinePerPage);
            AddItem(items, VideoBpp, 1);
            AddItem(items, RasterX, width);
            AddItem(items, RasterY, LinePerPage);
            AddItem(items, Nbie, 1);                   // one image plane
            AddItem(items, ResolutionX, Resolution);
            AddItem(items, ResolutionY, Resolution);
            AddItem(items, DmDefaultSource, 7);        // automatic tray
            AddItem(items, DmCopies, 1);
            AddItem(items, DmPaper, 9);                // A4
            AddItem(items, DmMediaType, 1);            // plain paper
            AddChunk(job, StartPage, 12, items, null, 0, 0);

            for (int start = 0; start < LinePerPage; start += BandHeight)
            {
                int rows = Math.Min(BandHeight, LinePerPage - start);
                AddChunk(job, RawImage, 0, null, page, start * bytesPerLine, rows * bytesPerLine);
            }

            AddChunk(job, EndPage, 0, null, null, 0, 0);
            AddChunk(job, EndDoc, 0, null, null, 0, 0);
        }

        /// <summary>Appends one chunk; its data is padded with zeros to a multiple of 4 bytes.</summary>
        private static void AddChunk(List<byte> job, int type, int itemCount, List<byte> items, byte[] data, int offset, int count)
        {
            int itemBytes = items == null ? 0 : items.Count;
            int padding = (4 - count % 4) % 4;
            AddInt(job, 16 + itemBytes + count + padding);
            AddInt(job, type);
            AddInt(job, itemCount);
            job.Add(0);
            job.Add(0);
            job.Add(0x5A);
            job.Add(0x5A);
            if (items != null)
                job.AddRange(items);
            for (int i = 0; i < count; i++)
                job.Add(data[offset + i]);
            for (int i = 0; i < padding; i++)
                job.Add(0);
        }

        /// <summary>Appends one uint32 item.</summary>
        private static void AddItem(List<byte> items, int id, int value)
        {
            AddInt(items, 12);
            items.Add((byte)(id >> 8));
            items.Add((byte)id);
            items.Add(1);                              // ZJIT_UINT32
            items.Add(0);
            AddInt(items, value);
        }

        private static void AddInt(List<byte> job, int value)
        {
            job.Add((byte)(value >> 24));
            job.Add((byte)(value >> 16));
            job.Add((byte)(value >> 8));
            job.Add((byte)value);
        }
    }
}
