namespace QCCodeDetectorCompact
{
    using System;

    /// <summary>This class offers interface to any kind of image regardless from image type and depending on reference to image</summary>
    public class CustomImage : IDisposable
    {
        private bool disposed;

        private OneDThresholdFilterMethod _method;

        // reference to the wrapped image
        private CustomImageWrapper customImageWrapper;

        public HybridBinarizer BlockRowFiller;

        private RowBinarizer threeLevelHistogramFilter;

        public int Width
        {
            get { return this.customImageWrapper.Width; }
        }

        public int Height
        {
            get { return this.customImageWrapper.Height; }
        }

        /// <summary>Initializes a new instance of the CustomImage class.</summary>
        public CustomImage(CustomImageWrapper customImageWrapper, OneDThresholdFilterMethod m)
        {
            // The method is kept so a rotated copy gets the same kind of binarizer.
            this._method = m; // for Rotate90 purpose
            // Only one binarizer is created and the other stays null. InitRow and InitColumn
            // choose by the same test, so any method other than Block uses RowBinarizer.
            if (this._method == OneDThresholdFilterMethod.Block)
            {
                this.BlockRowFiller = new HybridBinarizer(customImageWrapper);
            }
            else
            {
                this.threeLevelHistogramFilter = new RowBinarizer(customImageWrapper);
            }

            this.customImageWrapper = customImageWrapper;
        }

        /// <summary>Dispose implemenataion as in MSDN recommendations</summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>Dispose the internal image wrapper only</summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (this.customImageWrapper != null)
                    {
                        // Disposing the wrapper releases the bitmap only if the wrapper's
                        // OwnsBitmap is true.
                        this.customImageWrapper.Dispose();
                    }
                }

                this.customImageWrapper = null;

                this.disposed = true;
            }
        }

        /// <summary>Methods allowing you to get new instance with rotated internal image</summary>
        public CustomImage Rotate90()
        {
            // The rotated wrapper holds only cached luminances with width and height swapped.
            // Disposing the rotated image never touches the original bitmap.
            CustomImageWrapper custWrapper = this.customImageWrapper.Rotate90();
            CustomImage image = new CustomImage(custWrapper, this._method);
            return image;
        }

        /// <summary>Checks whether the point lies inside the image</summary>
        public bool IsInBounds(int x, int y)
        {
            return this.IsColumnInRange(x) && this.IsRowInRange(y);
        }

        /// <summary>Checks whether the column index lies inside the image</summary>
        public bool IsColumnInRange(int x)
        {
            // The range is half-open: 0 is valid and Width is not.
            return x >= 0 && x < this.customImageWrapper.Width;
        }

        /// <summary>Checks whether the row index lies inside the image</summary>
        public bool IsRowInRange(int Y)
        {
            return Y >= 0 && Y < this.customImageWrapper.Height;
        }

        /// <summary>Threshold a row to local thresholded rows-monochrome matrix</summary>
        public BitmapRow InitRow(int rowIndex)
        {
            if (this._method == OneDThresholdFilterMethod.Block)
            {
                return this.BlockRowFiller.FillRow(rowIndex);
            }

            return this.threeLevelHistogramFilter.FillRow(rowIndex);
        }

        /// <summary>Threshold a column to local thresholded rows-monochrome matrix</summary>
        public BitmapRow InitColumn(int columnIndex)
        {
            if (this._method == OneDThresholdFilterMethod.Block)
            {
                return this.BlockRowFiller.FillColumn(columnIndex);
            }

            return this.threeLevelHistogramFilter.FillColumn(columnIndex);
        }
    }
}
