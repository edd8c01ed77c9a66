using System;
using System.Threading;
using System.Windows.Forms;
using Braneza.Hermes.QRCode;
using Xunit;

namespace Braneza.Tests
{
    /// <summary>
    /// The QR reader dialog under Xvfb, on the camera stand-in's frames (tests/App.config names
    /// the image).
    /// </summary>
    public class HermesTests
    {
        [Fact]
        public void ReaderGivesTheTextOfTheCodeInTheFrame()
        {
            DialogResult result = DialogResult.None;
            string text = null, error = null, logged = null;
            Thread ui = new Thread(() =>
            {
                using (FormQRReader reader = new FormQRReader((sender, e) => logged = e.Message, 0, "User", true))
                {
                    result = reader.ShowDialog();
                    text = reader.QRCodeString;
                    error = reader.Error;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(30000), "the reader does not close");

            Assert.Null(error);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("Braneza QR test 123", text);
            Assert.Equal("QR code read: " + "Braneza QR test 123", logged);
        }
    }
}
