using System.Drawing;

namespace Braneza.Hermes.Screen
{
    public static class CaptureScreen
    {
        /// <summary>
        /// The colour of the pixel in the middle of the screen, taken from the display the
        /// program runs on (the X display under Linux).
        /// </summary>
        public static Color GetPixelColor()
        {
            Rectangle screen = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            using (Bitmap pixel = new Bitmap(1, 1))
            {
                using (Graphics graphics = Graphics.FromImage(pixel))
                    graphics.CopyFromScreen(screen.X + screen.Width / 2, screen.Y + screen.Height / 2, 0, 0, new Size(1, 1));
                return pixel.GetPixel(0, 0);
            }
        }
    }
}
