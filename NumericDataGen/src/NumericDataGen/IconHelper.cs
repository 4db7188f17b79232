/*
 * Supplies window icons: one wraps a bitmap's native icon handle in an Icon, and the other returns
 * the embedded application icon resource.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NumericDataGen
{
    public class IconHelper
    {
        public static Icon BitmapToIcon(Bitmap bmp)
        {
            var ip = bmp.GetHicon(); 

            return Icon.FromHandle(ip);
        }

        public static Icon GetAppIcon()
        {
            return NumericDataGen.Properties.Resources.icon_32;
        }
    }
}
