using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Camera;
using QCCodeDetectorCompact;

namespace Braneza.Hermes.QRCode
{
    /// <summary>
    /// The QR reader: shows the camera's picture and reads each frame with the QR / Micro QR
    /// decoder until a code is found (DialogResult.OK, its text in QRCodeString) or the user
    /// cancels. A camera that cannot be opened or read ends the dialog with its message in Error,
    /// also reported to the log handler.
    /// </summary>
    public class FormQRReader : Form
    {
        private readonly LogEventHandler log;
        private readonly PictureBox picture = new PictureBox();
        private readonly Button cancel = new Button();
        private readonly Timer frames = new Timer();
        private CameraDevice camera;

        /// <summary>
        /// The deployment variant, the log level and the self-test flag are taken as the callers
        /// pass them; the reading is the same for all of them.
        /// </summary>
        public FormQRReader(LogEventHandler log, int deployment, string logLevel)
            : this(log, deployment, logLevel, false)
        {
        }

        public FormQRReader(LogEventHandler log, int deployment, string logLevel, bool selfTest)
        {
            this.log = log;
            Text = "QR code";
            StartPosition = FormStartPosition.Manual;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            picture.Dock = DockStyle.Fill;
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            cancel.Dock = DockStyle.Bottom;
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            Controls.Add(picture);
            Controls.Add(cancel);
            CancelButton = cancel;
            frames.Interval = 200;
            frames.Tick += ReadFrame;
            Load += OpenCamera;
            FormClosed += (sender, e) => frames.Stop();
        }

        /// <summary>
        /// The text of the code read; null until one is read.
        /// </summary>
        public string QRCodeString { get; private set; }

        /// <summary>
        /// The camera's error; null while it works.
        /// </summary>
        public string Error { get; private set; }

        private void OpenCamera(object sender, EventArgs e)
        {
            try
            {
                camera = new CameraDevice();
                frames.Start();
            }
            catch (Exception ex)
            {
                Fail(ex);
            }
        }

        private void ReadFrame(object sender, EventArgs e)
        {
            try
            {
                Bitmap frame = camera.GrabFrame();
                Image shown = picture.Image;
                picture.Image = frame;
                if (shown != null) shown.Dispose();

                // A code whose errors cannot be corrected comes out without text.
                FoundBarcode code;
                using (CustomImage image = new CustomImage(new CustomImageWrapper(frame), OneDThresholdFilterMethod.Block))
                    code = new QRDecoder().Decode(image).FirstOrDefault(found => !string.IsNullOrEmpty(found.Value));
                if (code == null) return;

                QRCodeString = code.Value;
                Report("QR code read: " + QRCodeString);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Fail(ex);
            }
        }

        private void Fail(Exception ex)
        {
            frames.Stop();
            Error = ex.Message;
            Report(Error);
            DialogResult = DialogResult.Abort;
        }

        private void Report(string message)
        {
            if (log != null) log(this, new LogEventArgs(message));
        }
    }
}
