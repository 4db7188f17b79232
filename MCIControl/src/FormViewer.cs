/*
 * Shows MCI video in its own form: the parameterized constructor records the caller's device
 * alias, window handle and destination rectangle, Resize (also run from Load) sets the device
 * destination to this form's size, and FormClosed sends MCI commands that restore the caller's
 * window and rectangle. A FormOverlay is kept at the same client position and size to carry the
 * controls, and key events from either form end in FormViewer_KeyUp or FormViewer_KeyPress.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MCIControl
{
    public partial class FormViewer : Form
    {
        public bool IsInit
        {
            get { return _isinit; }
        }

        #region Variables
        /// <summary>
        /// Snapshot name counter; it advances only after a successful save, so a failed capture
        /// reuses the number.
        /// </summary>
        int _nextnum;
        /// <summary>
        /// Starting at -1 makes the first MouseMove always count as movement.
        /// </summary>
        int _mx=-1, _my=-1;
        int _mm;
        /// <summary>
        /// Stays -1 for a viewer built with the default constructor, and Resize then sends no MCI
        /// command.
        /// </summary>
        int _calleralias = -1;
        int _handle;
        string _caller_display_rect="";
        /// <summary>
        /// Created with the viewer and cleared by FormClosed.
        /// </summary>
        internal FormOverlay _frmOverlay = new FormOverlay();
        internal MCIPlayerControl _caller;

        bool _isinit;
        #endregion

        public FormViewer()
        {
            InitializeComponent();
            
        }

        public FormViewer(int alias, int handle, string displayrect, MCIPlayerControl caller)
            : this()
        {
            _calleralias = alias;
            _handle = handle;
            _caller_display_rect = displayrect;

            _isinit = true;
            _caller = caller;
            Text = _caller.Caption;
        }

        #region Event handlers
        private void FormViewer_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_frmOverlay._mousehidden)
            {
                Cursor.Show();
            }
            string cmd;
            // Playback output goes back to the caller's window and rectangle captured in the
            // constructor.
            cmd = "window " + _calleralias + " handle " + _handle;
            MCIPlayerControl._MCISendString(cmd);
            cmd = "put " + _calleralias + " destination at " + _caller_display_rect;
            MCIPlayerControl._MCISendString(cmd);
            _isinit = false;

            _frmOverlay.Close();
            _frmOverlay = null;
        }

        private void FormViewer_Resize(object sender, EventArgs e)
        {
            if (_calleralias < 0)
            {
                return;
            }

            string cmd = "";
            // Bordered example: Width 800, Height 600 gives 0 0 796 570; borderless uses the full
            // 800 600.
            if (FormBorderStyle == FormBorderStyle.Sizable)
            {
                cmd = "put " + _calleralias + " destination at 0 0 " + (Width - 4) + " " +  (Height - 30);
            }else{                
                cmd = "put " + _calleralias + " destination at 0 0 " + Width + " " + Height;
            }
            MCIPlayerControl._MCISendString(cmd);

            if (_frmOverlay.Visible)
            {
                Rectangle r = ScreenCapture.GetClientRect(Handle);
                _frmOverlay.Size = new System.Drawing.Size(r.Width, r.Height);
            }
        }

        private void FormViewer_Load(object sender, EventArgs e)
        {
            // Assigned before the overlay becomes visible, because its handlers reach the player
            // through it.
            _frmOverlay._parent = this;

            _frmOverlay.Visible = true;
            
            FormViewer_Resize(null, null);
        }

        internal void FormViewer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                _caller.labelPausePlay_Click(null, null);
                _frmOverlay.BringToFront();
            }
            if (e.KeyChar == (char)Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion

        internal void FormViewer_KeyUp(object sender, KeyEventArgs e)
        {
            // Resize reads FormBorderStyle to pick the destination size, so the border is changed
            // before WindowState, whose change raises Resize.
            if (e.KeyCode == Keys.F11)
            {
                if (FormBorderStyle == FormBorderStyle.Sizable)
                {
                    FormBorderStyle = FormBorderStyle.None;
                    if (WindowState.Equals(FormWindowState.Maximized) == false)
                    {
                        WindowState = FormWindowState.Maximized;
                    }
                }
                else
                {
                    FormBorderStyle = FormBorderStyle.Sizable;
                    WindowState = FormWindowState.Normal;
                }
                _frmOverlay.BringToFront();
            }
            if (e.KeyCode == Keys.P)
            {
                ScreenCapture sc = new ScreenCapture();
                // Name is the yyyyMMddHHmmss stamp, an underscore and _nextnum, saved as JPEG in
                // the startup folder, such as stamp_0.jpg then stamp_1.jpg.
                string ststr = DateTime.Now.ToString("yyyyMMddHHmmss");
                try
                {
                    using (Image img = sc.CaptureWindow(this.Handle))
                        img.Save(System.IO.Path.Combine(Application.StartupPath, ststr + "_" + _nextnum + ".jpg"),
                                 System.Drawing.Imaging.ImageFormat.Jpeg);

                    MessageBox.Show("Capture to " + ststr + "_" + _nextnum + ".jpg" +
                                     " from window handle " + this.Handle.ToString());
                    _nextnum++;
                }
                catch
                {
                    MessageBox.Show("Capture failed for window handle " + this.Handle.ToString());
                }
               
            }
        }

        #region Event handlers
        private void FormViewer_LocationChanged(object sender, EventArgs e)
        {
            if (_frmOverlay.Visible)
            {
                Rectangle r = ScreenCapture.GetClientRect(Handle);
                // The form's screen position plus the client rectangle's origin keeps the overlay
                // over the video.
                _frmOverlay.Location = new System.Drawing.Point(Left + r.Left, Top + r.Top);
            }
        }

        private void FormViewer_Activated(object sender, EventArgs e)
        {
            // Each activation re-places and re-sizes the overlay, raises it above the viewer, and
            // returns focus to the viewer.
            _frmOverlay.Visible = true;
            if (_frmOverlay.Visible)
            {
                Rectangle r = ScreenCapture.GetClientRect(Handle);
                _frmOverlay.Location = new System.Drawing.Point(Left + r.Left, Top + r.Top);
                _frmOverlay.Size = new System.Drawing.Size(r.Width, r.Height);
                BringToFront();
                _frmOverlay.BringToFront();
                Focus();
            }
        }

        private void FormViewer_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void FormViewer_MouseMove(object sender, MouseEventArgs e)
        {
            // A change of one pixel on either axis counts, so moving from (5,5) to (5,6)
            // increments _mm and postpones hiding.
            if ((Math.Abs(_mx - e.X) >= 1) || (Math.Abs(_my - e.Y) >= 1))
            {
                _mm++;
                _frmOverlay._controlpanelbusy = true;
            }
            _mx = e.X;
            _my = e.Y;
            // The 11th counted move shows panel1 and restarts the count, and panel1's
            // VisibleChanged also shows panel2 and the cursor.
            if (_mm > 10)
            {
                _mm = 0;
                if (_frmOverlay != null)
                {
                    _frmOverlay.panel1.Visible = true;
                }
            }
        }
        #endregion
    }
}
