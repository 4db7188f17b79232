/*
 * Application message filter that raises the static MouseDown event with the screen cursor
 * position for each left-button-down message it sees, without consuming the message.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NumericDataGen
{
    class MouseMessageFilter : IMessageFilter
    {
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_LBUTTONDOWN = 0x201;

        /// <summary>
        /// Starting with an empty delegate lets the event be raised with no subscribers without a
        /// null check.
        /// </summary>
        public static event MouseEventHandler MouseDown = delegate { };

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN)
            {
                Point pos = Control.MousePosition;
                MouseDown(null, new MouseEventArgs(Control.MouseButtons, 0, pos.X, pos.Y, 0));
            }

            // Returning false lets every message continue on to its target control.
            return false;
        }
    }
}
