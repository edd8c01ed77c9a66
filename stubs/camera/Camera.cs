// Stand-in for the analyzer's camera, a device: each frame it gives is the image of the file that
// the program's appSettings key "CameraImage" names (a path relative to the program's folder, or
// absolute), read anew for every frame so that the picture can be changed while it runs.
using System;
using System.Configuration;
using System.Drawing;
using System.IO;

namespace Camera
{
    public class CameraDevice
    {
        readonly string path;

        /// <summary>
        /// Opens the camera; throws when no image is set or the file is missing, as a camera that
        /// is not there does.
        /// </summary>
        public CameraDevice()
        {
            string setting = ConfigurationManager.AppSettings["CameraImage"];
            if (string.IsNullOrEmpty(setting))
                throw new InvalidOperationException("No camera: the setting CameraImage names no image.");
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, setting);
            if (!File.Exists(path))
                throw new FileNotFoundException("No camera: no image at " + path, path);
        }

        /// <summary>
        /// The next frame, in 24-bit RGB.
        /// </summary>
        public Bitmap GrabFrame()
        {
            using (Image image = Image.FromFile(path))
                return new Bitmap(image);
        }
    }
}
