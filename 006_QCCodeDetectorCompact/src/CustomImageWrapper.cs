namespace QCCodeDetectorCompact
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;

    /// <summary>This class offers interface to any kind of image regardless from image type and depending on reference to image</summary>
    public class CustomImageWrapper : IDisposable
    {
        private bool disposed;

        private Bitmap bitmap;

        // reference to image or bitmap - controls dispose in Dispose(bool)
        private bool isOriginalImageReference;

        // readed dimensions
        private int width;
        private int height;

        /// <summary>Gets or sets a value indicating whether the wrapper disposes the bitmap.</summary>
        public bool OwnsBitmap
        {
            get
            {
                return this.isOriginalImageReference;
            }

            set
            {
                this.isOriginalImageReference = value;
            }
        }

        public int Width
        {
            get { return this.width; }
        }

        public int Height
        {
            get { return this.height; }
        }

        public const short ModeNone = 2;
        public const short ModeSingle = 1;
        public const short ModeZero = 0;
        public const short ModeTriple = 3;

        public bool UseLockBits = true;

        // luminances in grayscale, one array per row
        private byte[][] luminances;

        /// <summary>
        /// Packed YUY2 frame: each 4 bytes hold two pixels as Y0, U, Y1, V, so one row takes width
        /// * 2 bytes.
        /// </summary>
        private byte[] yuy2Image;

        /// <summary>Initializes a new instance of the CustomImageWrapper class.</summary>
        public CustomImageWrapper(Bitmap bm)
        {
            this.bitmap = bm;
            this.width = this.bitmap.Width;
            this.height = this.bitmap.Height;
        }

        /// <summary>Initializes a new instance of the CustomImageWrapper class.</summary>
        public CustomImageWrapper(byte[] yuy2, int w, int h)
        {
            this.bitmap = null;
            this.yuy2Image = yuy2;
            this.width = w;
            this.height = h;
        }

        /// <summary>Prevents a default instance of the CustomImageWrapper class from being created.</summary>
        private CustomImageWrapper()
        {
        }

        /// <summary>Dispose implemenataion as in MSDN recommendations</summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary> Dispose internal bitmap only if it's copy and not reference to outer Bitmap </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // The bitmap is disposed only when OwnsBitmap is true. It starts false, so a
                    // bitmap given to the constructor stays the caller's to dispose unless
                    // OwnsBitmap is set.
                    if (this.isOriginalImageReference)
                    {
                        if (this.bitmap != null)
                        {
                            this.bitmap.Dispose();
                        }
                    }
                }

                this.bitmap = null;

                this.disposed = true;
            }
        }

        /// <summary>Methods allowing you to get instance of new Wrapper with same outer bitmap but rotated internal image</summary>
        public CustomImageWrapper Rotate90()
        {
            CustomImageWrapper ret = new CustomImageWrapper();

            ret.UseLockBits = this.UseLockBits;

            ret.width = this.height;
            ret.height = this.width;

            // One row per source column, because the rotated height equals the source width.
            ret.luminances = new byte[this.width][];

            // Every source row is cached before reading across them. The rotated wrapper has no
            // bitmap or frame, so all its rows must be filled here.
            for (int i = 0; i < this.height; i++)
            {
                this.GetLuminancesInRow(i);
            }

            for (int x = 0; x < this.width; x++)
            {
                ret.luminances[x] = new byte[this.height];
                for (int y = 0, yR = this.height - 1; y < this.height; y++, yR--)
                {
                    // Source (x, y) goes to row x, column height - 1 - y, a clockwise quarter
                    // turn. For width 3 and height 2, source (0, 0) lands at row 0, column 1.
                    ret.luminances[x][yR] = this.luminances[y][x];
                }
            }

            return ret;
        }

        /// <summary> Seeks through cache or reads new portion of luminances from current object. Method is way faster implementation of access via GetPixel </summary>
        public byte[] GetLuminancesInRow(int row)
        {
            // Rows outside 0..Height-1 throw ArgumentException.
            if (row >= 0 && row < this.Height)
            {
                if (this.luminances == null)
                {
                    this.luminances = new byte[this.Height][];
                }

                // A row is converted only on its first request and served from the cache after
                // that.
                if (this.luminances[row] == null)
                {
                    this.luminances[row] = new byte[this.Width];
                    // The lock path converts every row in one call, and it is also the only place
                    // a YUY2 frame is converted.
                    if (this.UseLockBits)
                    {
                        this.GetLuminanceInRowWithLock(row);
                    }
                    else
                    {
                        this.GetLuminanceInRowWithGetPixel(row);
                    }
                }

                return this.luminances[row];
            }
            else
            {
                throw new ArgumentException();
            }
        }

        private void GetLuminanceInRowWithGetPixel(int row)
        {
            for (int x = 0; x < this.width; x++)
            {
                Color p = this.bitmap.GetPixel(x, row);

                // The weights sum to 1024, so >> 10 divides by 1024 and white stays 255: (1024 *
                // 255) >> 10 = 255.
                int pixelToGray = ((306 * p.R) + (601 * p.G) + (117 * p.B)) >> 10;

                this.luminances[row][x] = (byte)pixelToGray;
            }
        }

        private void GetLuminanceInRowWithLock(int row)
        {
            if (this.bitmap != null)
            {
                // fast code highly optimized for case when bitmap is given
                byte[] raw = null;
                Rectangle r = new Rectangle(0, 0, this.width, this.height);
                // LockBits delivers 24bpp whatever the source format. In memory each pixel is
                // ordered B, G, R, so red is at +2 and blue at +0.
                BitmapData d = this.bitmap.LockBits(r, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);

                // check for the row stride
                if (raw == null || raw.Length < d.Stride)
                {
                    // Stride can exceed width * 3 because rows are padded to 4 bytes. For width 5
                    // that is 15 bytes of data and a stride of 16, so rows are indexed by Stride.
                    raw = new byte[d.Stride * this.height];
                }

                // hardware-speed memory copy from outer bitmaps
                Marshal.Copy(d.Scan0, raw, 0, d.Stride * this.height);

                // unlocking bits
                this.bitmap.UnlockBits(d);

                for (int y = 0; y < this.height; y++)
                {
                    // Rows already allocated are reused and overwritten with the same values.
                    if (this.luminances[y] == null)
                    {
                        this.luminances[y] = new byte[this.Width];
                    }

                    for (int x = 0, rgbPos = y * d.Stride; x < this.width; x++)
                    {
                        int pixelToGray = ((306 * raw[rgbPos + 2]) + (601 * raw[rgbPos + 1]) + (117 * raw[rgbPos])) >> 10;

                        this.luminances[y][x] = (byte)pixelToGray;

                        rgbPos += 3;
                    }
                }
            }
            else
            {
                for (int y = 0; y < this.height; y++)
                {
                    if (this.luminances[y] == null)
                    {
                        this.luminances[y] = new byte[this.Width];
                    }

                    // Each step writes pixels x and x + 1 from one 4-byte group and steps x an
                    // extra time, so width is taken as even.
                    for (int x = 0, yuyPos = y * (this.width * 2); x < this.width; x++)
                    {
                        // Studio-range offsets: Y is shifted by 16 and U/V by 128. Scaling by 298
                        // / 256 maps Y 16..235 to 0..255. For Y = 235 and U = V = 128: (298 * 219
                        // + 128) >> 8 = 255.
                        int yValue = (this.yuy2Image[yuyPos + 0] & 0xFF) - 16;
                        int yValue1 = (this.yuy2Image[yuyPos + 2] & 0xFF) - 16;

                        int uValue = (this.yuy2Image[yuyPos + 1] & 0xFF) - 128;
                        int vValue = (this.yuy2Image[yuyPos + 3] & 0xFF) - 128;

                        // Fixed-point colour-difference terms scaled by 256. The added 128 rounds
                        // before the >> 8.
                        int o = (409 * vValue) + 128;
                        int p = (100 * uValue) + (208 * vValue) - 128;
                        int s = (516 * uValue) + 128;

                        int r = 298 * yValue;
                        // Each channel is clamped to 0..255 before weighting, because the colour
                        // terms can push it out of range.
                        this.luminances[y][x] = (byte)(((306 * AsByte((r + o) >> 8)) + (601 * AsByte((r - p) >> 8)) + (117 * AsByte((r + s) >> 8))) >> 10);

                        r = 298 * yValue1;
                        this.luminances[y][x + 1] = (byte)(((306 * AsByte((r + o) >> 8)) + (601 * AsByte((r - p) >> 8)) + (117 * AsByte((r + s) >> 8))) >> 10);

                        x++;
                        yuyPos += 4;
                    }
                }
            }
        }

        private static int AsByte(int value)
        {
            if (value < 0)
            {
                return 0;
            }
            else if (value > 0xFF)
            {
                return 0xFF;
            }
            else
            {
                return value;
            }
        }
    }
}
