// Replacement of O2S PDF4NET's API over PDFsharp: the page with its size, orientation and canvas,
// which every 004 PDF layout draws on (the PDF partial files).
using O2S.Components.PDF4NET.Graphics;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace O2S.Components.PDF4NET
{
    /// <summary>
    /// The standard page sizes that 004 sets (PDF.OutcomePage ReduceVector, PDF.QCReport SaveMenu).
    /// </summary>
    public enum PDFPageSize
    {
        /// <summary>ISO A4, 595 by 842 points.</summary>
        A4 = 0
    }

    /// <summary>
    /// The page orientations that 004 sets (PDF.QCReport SaveMenu, from configured numbers).
    /// </summary>
    public enum PDFPageOrientation
    {
        /// <summary>Upright: the shorter side is the width.</summary>
        Portrait = 0,

        /// <summary>Turned: the longer side is the width.</summary>
        Landscape = 1
    }

    /// <summary>
    /// One page of a <see cref="PDFDocument"/>. Coordinates are points, with the origin at the top
    /// left and y growing downwards.
    /// </summary>
    public class PDFPage
    {
        // A4 in whole points, as PDFsharp's PageSize.A4.
        private const double A4ShortSide = 595;
        private const double A4LongSide = 842;

        private readonly PdfPage page;
        private PDFPageSize size = PDFPageSize.A4;
        private PDFPageOrientation orientation = PDFPageOrientation.Portrait;
        private PDFCanvas canvas;
        private XGraphics graphics;

        internal PDFPage(PdfPage page)
        {
            this.page = page;
            ApplySize();
        }

        /// <summary>
        /// Gets or sets the standard size of the page. Any value other than A4 is laid out as A4.
        /// </summary>
        public PDFPageSize Size
        {
            get { return size; }
            set
            {
                size = value;
                ApplySize();
            }
        }

        /// <summary>
        /// Gets or sets whether the page is upright or turned; the width and height follow it.
        /// </summary>
        public PDFPageOrientation Orientation
        {
            get { return orientation; }
            set
            {
                orientation = value;
                ApplySize();
            }
        }

        /// <summary>
        /// Gets the page width in points.
        /// </summary>
        public double Width
        {
            get { return page.Width.Point; }
        }

        /// <summary>
        /// Gets the page height in points.
        /// </summary>
        public double Height
        {
            get { return page.Height.Point; }
        }

        /// <summary>
        /// Gets the canvas that draws on this page.
        /// </summary>
        public PDFCanvas Canvas
        {
            get
            {
                if (canvas == null)
                {
                    canvas = new PDFCanvas(this);
                }
                return canvas;
            }
        }

        /// <summary>
        /// The PDFsharp graphics of the page, opened on first use; drawing after a close appends.
        /// </summary>
        internal XGraphics Graphics
        {
            get
            {
                if (graphics == null)
                {
                    graphics = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
                }
                return graphics;
            }
        }

        /// <summary>
        /// Finishes the drawing done so far, so that it is written into the page content.
        /// </summary>
        internal void CloseGraphics()
        {
            if (graphics != null)
            {
                graphics.Dispose();
                graphics = null;
            }
        }

        private void ApplySize()
        {
            // XGraphics maps the top-left origin with the page height it saw when opened, so the
            // drawing done so far is closed before the page changes size.
            CloseGraphics();
            bool landscape = orientation == PDFPageOrientation.Landscape;
            page.Width = XUnit.FromPoint(landscape ? A4LongSide : A4ShortSide);
            page.Height = XUnit.FromPoint(landscape ? A4ShortSide : A4LongSide);
        }
    }
}
