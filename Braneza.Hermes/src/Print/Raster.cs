using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Braneza.Hermes.Print
{
    /// <summary>
    /// Turns bitmaps into 1-bit rows for the printer drivers and compresses rows with PackBits.
    /// Pixels are read, never drawn: GDI+ under Mono cannot draw on indexed bitmaps, so the
    /// bitmap is read at 32 bpp (or pixel by pixel) and thresholded here.
    /// </summary>
    internal static class Raster
    {
        /// <summary>Luminance below this value (0-255) prints as a black dot.</summary>
        private const int Threshold = 128;

        /// <summary>
        /// Reads the bitmap as rows of packed bits, most significant bit first, 1 = black. Each
        /// row is <paramref name="bytesPerRow"/> bytes, the width rounded up to whole bytes; the
        /// padding bits are white (0).
        /// </summary>
        public static byte[] ToBits(Bitmap bitmap, out int bytesPerRow)
        {
            int width = bitmap.Width;
            int height = bitmap.Height;
            bytesPerRow = (width + 7) / 8;
            byte[] bits = new byte[bytesPerRow * height];
            int[] row = new int[width];
            bool hasAlpha = Image.IsAlphaPixelFormat(bitmap.PixelFormat);

            BitmapData data = null;
            try
            {
                data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            }
            catch (Exception)
            {
                // Some formats cannot be converted by LockBits; GetPixel is slow but reads them all.
                data = null;
            }

            try
            {
                for (int y = 0; y < height; y++)
                {
                    if (data != null)
                        Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row, 0, width);
                    else
                        for (int x = 0; x < width; x++)
                            row[x] = bitmap.GetPixel(x, y).ToArgb();

                    int offset = y * bytesPerRow;
                    for (int x = 0; x < width; x++)
                    {
                        if (IsBlack(row[x], hasAlpha))
                            bits[offset + (x >> 3)] |= (byte)(0x80 >> (x & 7));
                    }
                }
            }
            finally
            {
                if (data != null)
                    bitmap.UnlockBits(data);
            }
            return bits;
        }

        /// <summary>
        /// True when an ARGB pixel prints black. Alpha is honoured only for formats that have
        /// it: a transparent pixel is paper, i.e. white.
        /// </summary>
        private static bool IsBlack(int argb, bool hasAlpha)
        {
            if (hasAlpha && ((argb >> 24) & 0xFF) < 128)
                return false;
            int r = (argb >> 16) & 0xFF;
            int g = (argb >> 8) & 0xFF;
            int b = argb & 0xFF;
            return (r * 299 + g * 587 + b * 114) / 1000 < Threshold;
        }

        /// <summary>
        /// Compresses bytes with PackBits (TIFF compression 32773), as PCL5 raster compression
        /// mode 2 and PCL XL eRLECompression expect: a control byte n of 0..127 is followed by
        /// n + 1 literal bytes, a control byte of -1..-127 by one byte repeated 1 - n times.
        /// </summary>
        public static void PackBits(byte[] source, int offset, int count, List<byte> output)
        {
            int end = offset + count;
            int i = offset;
            while (i < end)
            {
                // Length of the run of equal bytes starting at i, at most 128.
                int run = 1;
                while (i + run < end && run < 128 && source[i + run] == source[i])
                    run++;

                if (run >= 2)
                {
                    output.Add((byte)(1 - run));
                    output.Add(source[i]);
                    i += run;
                    continue;
                }

                // Literal: extend until two equal bytes start a run, at most 128 bytes.
                int start = i;
                int length = 0;
                while (i < end && length < 128)
                {
                    if (i + 1 < end && source[i] == source[i + 1])
                        break;
                    i++;
                    length++;
                }
                output.Add((byte)(length - 1));
                for (int k = 0; k < length; k++)
                    output.Add(source[start + k]);
            }
        }
    }
}
