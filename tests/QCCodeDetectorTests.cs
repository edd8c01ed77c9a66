using System;
using System.Drawing;
using System.IO;
using QCCodeDetectorCompact;
using Xunit;

namespace Braneza.Tests
{
    public class QCCodeDetectorTests
    {
        // Made with: qrencode -s 4 -m 4 -l M 'Braneza QR test 123' (version 2-M, 4 px a module),
        // qrencode --micro -v 3 -l L -s 4 -m 2 'MICRO42' (M3-L) and
        // zint -b 3 -d 1234567890 --notext --height=30 --whitesp=12 --vwhitesp=4 --scale=1
        // (bars from x = 24 to x = 221, 2 px narrow, 6 px wide).
        static Bitmap Load(string name)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "data", "barcodes", name);
            // A 32-bit copy, so that tests can draw on it (the PNGs are 1-bit indexed).
            using (Bitmap file = new Bitmap(path))
                return new Bitmap(file);
        }

        static FoundBarcode[] ReadQR(Bitmap bitmap)
        {
            using (CustomImage image = new CustomImage(new CustomImageWrapper(bitmap), OneDThresholdFilterMethod.Block))
                return new QRDecoder().Decode(image);
        }

        static FoundBarcode[] ReadITF(Bitmap bitmap)
        {
            using (CustomImage image = new CustomImage(new CustomImageWrapper(bitmap), OneDThresholdFilterMethod.WholeImage))
                return new Interleaved2Of5Reader().Decode(image);
        }

        static void Paint(Bitmap bitmap, Brush brush, int x, int y, int width, int height)
        {
            using (Graphics graphics = Graphics.FromImage(bitmap))
                graphics.FillRectangle(brush, x, y, width, height);
        }

        [Fact]
        public void QrCodeGivesItsText()
        {
            using (Bitmap bitmap = Load("qr.png"))
            {
                FoundBarcode found = Assert.Single(ReadQR(bitmap));
                Assert.Equal(SymbologyType.QRCode, found.Type);
                Assert.Equal("Braneza QR test 123", found.Value);
                Assert.Equal(1f, found.Confidence);
            }
        }

        [Fact]
        public void MicroQrCodeGivesItsText()
        {
            using (Bitmap bitmap = Load("microqr.png"))
                Assert.Equal("MICRO42", Assert.Single(ReadQR(bitmap)).Value);
        }

        [Fact]
        public void QrCodeInTheLowerHalfOfTheFrameIsFound()
        {
            using (Bitmap code = Load("qr.png"))
            using (Bitmap bitmap = new Bitmap(code.Width, code.Height * 3))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.White);
                    graphics.DrawImageUnscaled(code, 0, code.Height * 2);
                }
                Assert.Equal("Braneza QR test 123", Assert.Single(ReadQR(bitmap)).Value);
            }
        }

        [Fact]
        public void Interleaved2Of5GivesItsDigits()
        {
            using (Bitmap bitmap = Load("itf.png"))
            {
                FoundBarcode found = Assert.Single(ReadITF(bitmap));
                Assert.Equal(SymbologyType.I2of5, found.Type);
                Assert.Equal("1234567890", found.Value);
            }
        }

        [Fact]
        public void ImageWithoutCodeGivesNothing()
        {
            using (Bitmap bitmap = Load("qr.png"))
            {
                Paint(bitmap, Brushes.White, 0, 0, bitmap.Width, bitmap.Height);
                Assert.Empty(ReadQR(bitmap));
                Assert.Null(ReadITF(bitmap));
            }
        }

        [Fact]
        public void ReedSolomonCorrectsDamagedQrCode()
        {
            using (Bitmap bitmap = Load("qr.png"))
            {
                // Blackens 10 x 2 data modules below the middle of the symbol.
                Paint(bitmap, Brushes.Black, 52, 100, 40, 8);
                FoundBarcode found = Assert.Single(ReadQR(bitmap));
                Assert.Equal("Braneza QR test 123", found.Value);
                // Confidence below 1 shows that codewords were corrected.
                Assert.True(found.Confidence < 1f);
            }
        }

        [Fact]
        public void Interleaved2Of5NeedsQuietZoneAfterEndPattern()
        {
            using (Bitmap bitmap = Load("itf.png"))
            {
                // A bar 2 px after the end pattern, inside the quiet zone.
                Paint(bitmap, Brushes.Black, 224, 0, 2, bitmap.Height);
                Assert.Null(ReadITF(bitmap));
            }
        }
    }
}
