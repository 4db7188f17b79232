using System;
using System.Windows.Forms;

namespace NumericDataGen
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Alias of the one MCI device the window opens.
        /// </summary>
        internal const int VideoAlias = 1;
        internal NumericDataHelper numericDataHelper = new NumericDataHelper();
        /// <summary>
        /// Set by a left press on the swing slider; the hold ends when the left button is up.
        /// </summary>
        private bool _swingHeld;

        public frmMain()
        {
            InitializeComponent();
            this.Icon = IconHelper.GetAppIcon();
            this.Text = Application.ProductName;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            MouseMessageFilter.MouseDown += MouseMessageFilter_MouseDown;
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            MouseMessageFilter.MouseDown -= MouseMessageFilter_MouseDown;
        }

        /// <summary>
        /// The filter gives the press in screen coordinates.
        /// </summary>
        private void MouseMessageFilter_MouseDown(object sender, MouseEventArgs e)
        {
            _swingHeld = trackBar.RectangleToScreen(trackBar.ClientRectangle).Contains(e.Location);
        }

        /// <summary>
        /// While the slider is held its value is recorded at the video's time; otherwise the
        /// loaded play file moves it.
        /// </summary>
        private void mciPlayerControl1_PositionChanged(object sender, EventArgs e)
        {
            if (!mciPlayerControl1.Isloaded)
                return;
            double seconds = mciPlayerControl1.CurrentPosition.TotalSeconds;
            _swingHeld &= (Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left;
            if (_swingHeld)
                numericDataHelper.CaptureEditTrack(seconds, trackBar, lblEditSwing);
            else
                numericDataHelper.UpdateTrackBar(seconds, trackBar, txtNumDataPlayTime, lblPlaySwing);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    mciPlayerControl1.LoadMediaFile(dialog.FileName, VideoAlias, false);
            }
        }

        private void btnPlayPause_Click(object sender, EventArgs e)
        {
            mciPlayerControl1.Pause_Play();
        }

        private void btnPlayFile_Click(object sender, EventArgs e)
        {
            DialogResult result;
            using (frmVorzeEdit edit = new frmVorzeEdit())
            {
                result = edit.ShowDialog(this);
            }
            string filename = null;
            if (result == DialogResult.Yes)
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Filter = "CSV (*.csv)|*.csv";
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return;
                    filename = dialog.FileName;
                }
            }
            OpenPlayFile(result, filename);
        }

        /// <summary>
        /// frmVorzeEdit's answer: No starts a new play file, Yes loads the chosen one.
        /// </summary>
        internal bool OpenPlayFile(DialogResult result, string filename)
        {
            switch (result)
            {
                case DialogResult.No:
                    return numericDataHelper.InitializeEditData();
                case DialogResult.Yes:
                    return numericDataHelper.LoadNumericData(filename);
            }
            return false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "CSV (*.csv)|*.csv";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    numericDataHelper.WriteNumericData(dialog.FileName);
            }
        }
    }
}
