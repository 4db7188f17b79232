/*
 * Transparent, always-on-top control layer over a FormViewer: white is both the background and the
 * TransparencyKey, so only the buttons and seek bar show over the video. Each control forwards to
 * the matching handler on the viewer's MCIPlayerControl, or sends the viewer a synthetic key, and
 * sets _controlpanelbusy. A 5-second timer hides the bottom panel unless that flag was set since
 * the previous tick.
 */
using System;
using System.Windows.Forms;

namespace MCIControl
{
    public partial class FormOverlay : Form
    {
        public FormOverlay()
        {
            InitializeComponent();
        }

        #region variables
        /// <summary>
        /// Assigned by FormViewer_Load; every handler except Activated reaches the player through
        /// it.
        /// </summary>
        internal FormViewer _parent;
        /// <summary>
        /// Set on any control use or mouse movement over the viewer; timer1_Tick clears it instead
        /// of hiding panel1.
        /// </summary>
        internal bool _controlpanelbusy;
        /// <summary>
        /// Keeps Cursor.Show and Cursor.Hide paired, since the system cursor display is
        /// counter-based, and lets FormViewer restore the cursor on close.
        /// </summary>
        internal bool _mousehidden;
        #endregion

        #region Event handlers
        private void FormOverlay_Activated(object sender, EventArgs e)
        {
            if(_parent != null)
            {
                _parent.BringToFront();
                BringToFront();
            }
        }

        private void FormOverlay_Resize(object sender, EventArgs e)
        {
            // Bottom-centre for panel1, top-right for panel2; at the designer size 410x379, panel1
            // (370x101) lands at Left 20, Top 278.
            panel1.Top = Height - panel1.Height;
            panel1.Left = (Width - panel1.Width) / 2;

            panel2.Top = 0;
            panel2.Left = Width - panel2.Width;
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // The seek itself is done by the player's own scroll handler, fed through its track
            // bar.
            _parent._caller.trackBar1.Value = trackBar1.Value;
            _parent._caller.trackBar1_Scroll(null, null);
            _controlpanelbusy = true;
        }

        private void labelToStart_Click(object sender, EventArgs e)
        {
            _parent._caller.labelToStart_Click(null, null);
            _controlpanelbusy = true;
        }

        private void labelPausePlay_Click(object sender, EventArgs e)
        {
            _parent._caller.labelPausePlay_Click(null, null);
            BringToFront();
            _controlpanelbusy = true;
        }

        private void labelAudio_Click(object sender, EventArgs e)
        {
            _parent._caller.labelAudio_Click(null, null);
            _controlpanelbusy = true;
        }

        private void FormOverlay_KeyUp(object sender, KeyEventArgs e)
        {
            _parent.FormViewer_KeyUp(null, e);
        }

        private void FormOverlay_KeyPress(object sender, KeyPressEventArgs e)
        {
            _parent.FormViewer_KeyPress(null, e);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Example: a click at 1 s sets the flag, the 5 s tick clears it, and the 10 s tick
            // hides the panel if nothing set it again, so it hides 5 to 10 s after the last
            // activity.
            if (_controlpanelbusy)
            {
                _controlpanelbusy = false;
                return;
            }
            
            panel1.Visible = false;
        }

        private void panel1_VisibleChanged(object sender, EventArgs e)
        {
            panel2.Visible = panel1.Visible;
            if (panel1.Visible)
            {
                if (_mousehidden)
                {
                    Cursor.Show();
                    _mousehidden = false;
                }
            }
            else
            {
                if (!_mousehidden)
                {
                    Cursor.Hide();
                    _mousehidden = true;
                }
            }
        }

        private void labelToEnd_Click(object sender, EventArgs e)
        {
            _parent._caller.labelToEnd_Click(null, null);
            _controlpanelbusy = true;
        }

        private void labelSlowMotion_Click(object sender, EventArgs e)
        {
            _parent._caller.labelSlowMotion_Click(null, null);
            _controlpanelbusy = true;
        }

        private void labelFastForward_Click(object sender, EventArgs e)
        {
            _parent._caller.labelFastForward_Click(null, null);
            _controlpanelbusy = true;
        }

        private void labelFullScreen_Click(object sender, EventArgs e)
        {
            // Full screen and snapshot reuse the viewer's F11 and P key handling.
            _parent.FormViewer_KeyUp(null, new KeyEventArgs(Keys.F11));
        }

        private void labelSnapShot_Click(object sender, EventArgs e)
        {
            _parent.FormViewer_KeyUp(null, new KeyEventArgs(Keys.P));
        }
        #endregion
    }
}
