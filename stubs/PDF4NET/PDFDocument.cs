// Replacement of O2S PDF4NET's API over PDFsharp: the document, which 004 creates (PDF.cs Generate,
// PDF.OutcomePage GenerateQC), fills with AddPage (PDF.OutcomePage ReduceVector, PDF.QCReport) and writes with Save(Stream).
using System.Collections.Generic;
using System.IO;
using System.Text;
using O2S.Components.PDF4NET.Graphics.Fonts;
using PdfSharp.Pdf;

namespace O2S.Components.PDF4NET
{
    /// <summary>
    /// A PDF document: a list of pages that is written out by <see cref="Save(Stream)"/>.
    /// </summary>
    public class PDFDocument
    {
        private readonly PdfDocument document;
        private readonly List<PDFPage> pages = new List<PDFPage>();

        /// <summary>
        /// Creates an empty document.
        /// </summary>
        public PDFDocument()
        {
            // PDFsharp needs its font resolver before any font is measured or drawn.
            FontLocator.Install();
            document = new PdfDocument();
        }

        /// <summary>
        /// Adds a new blank page at the end of the document and returns it. The page is A4 portrait
        /// until its <see cref="PDFPage.Size"/> or <see cref="PDFPage.Orientation"/> is changed.
        /// </summary>
        /// <returns>The new page.</returns>
        public PDFPage AddPage()
        {
            PDFPage page = new PDFPage(document.AddPage());
            pages.Add(page);
            return page;
        }

        /// <summary>
        /// Writes the document as PDF to the stream, which is left open.
        /// </summary>
        /// <param name="stream">The stream to write to.</param>
        public void Save(Stream stream)
        {
            // Each page's drawing is only complete once its XGraphics is closed.
            foreach (PDFPage page in pages)
            {
                page.CloseGraphics();
            }

            if (pages.Count == 0)
            {
                // PDFsharp refuses to save a document without pages, but 004 saves one in
                // calibration mode (PDF.cs); write a minimal valid PDF whose page tree is empty.
                WriteEmptyDocument(stream);
                return;
            }

            document.Save(stream, false);
        }

        /// <summary>
        /// Writes a PDF file with a catalog and an empty page tree.
        /// </summary>
        private static void WriteEmptyDocument(Stream stream)
        {
            Encoding ascii = Encoding.ASCII;
            var body = new StringBuilder();
            var offsets = new List<int>();
            body.Append("%PDF-1.4\n");
            offsets.Add(body.Length);
            body.Append("1 0 obj\n<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");
            offsets.Add(body.Length);
            body.Append("2 0 obj\n<< /Type /Pages /Kids [] /Count 0 >>\nendobj\n");
            int xref = body.Length;
            body.Append("xref\n0 3\n0000000000 65535 f \n");
            foreach (int offset in offsets)
            {
                body.Append(offset.ToString("D10")).Append(" 00000 n \n");
            }
            body.Append("trailer\n<< /Size 3 /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            byte[] bytes = ascii.GetBytes(body.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
