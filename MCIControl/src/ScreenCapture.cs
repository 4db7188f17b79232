using System;
using System.Drawing;
using System.Windows.Forms;

namespace MCIControl
{
    public class ScreenCapture
    {
        /// <summary>
        /// The window's client area in client coordinates, so Left and Top are 0.
        /// </summary>
        public static Rectangle GetClientRect(IntPtr handle)
        {
            return Control.FromHandle(handle).ClientRectangle;
        }

        /// <summary>
        /// Copies the window's area from the screen, so the image is what shows there.
        /// </summary>
        public Image CaptureWindow(IntPtr handle)
        {
            Rectangle bounds = Control.FromHandle(handle).Bounds;
            Bitmap image = new Bitmap(bounds.Width, bounds.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }
            return image;
        }
    }
}
