/*
 * Plays a media file in an MCI "mpegvideo" device inside a Windows Forms user control, driving it
 * only through command strings sent with winmm's mciSendString and addressed by a numeric alias.
 * LoadMediaFile opens the file as a child window of the video panel, switches positions to
 * milliseconds, fits the picture to the panel and starts a 70 ms timer that copies the device
 * position onto a slider counted in whole seconds. The PlayBackStatus string holds the control's
 * own mode; its setter stops the 500 ms forward and reverse step timers when those modes end and
 * raises PlayBackStatusChanged. Fast forward and reverse seek in steps rather than changing the
 * device speed, and slider drags seek and then restore the mode from before the drag. A file must
 * be loaded first, and many public methods return early until it is.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace MCIControl
{
    public partial class MCIPlayerControl : UserControl
    {
        #region Default Class Properties
        private Rectangle _defaultPanel1Rect = new Rectangle(4, 26, 310, 210);
        private string _mediafilename;
        /// <summary>
        /// Numeric MCI alias shared by every command string; it is -1 until LoadMediaFile stores
        /// the alias it opened.
        /// </summary>
        private int _alias;
        private string _caption;
        private FormViewer _viewer;
        /// <summary>
        /// While true (the default), ResizeDisplay does nothing and timer1_Tick is allowed to sync
        /// the slider.
        /// </summary>
        private bool _showControls = true;
        /// <summary>
        /// Reply of "where alias destination", read when a viewer form is created and passed to it.
        /// </summary>
        private string _display_rect = "";
        private bool _isloaded;
        /// <summary>
        /// Speed in thousandths of normal, as MCI "set speed" takes it, so 1000 is normal and 250 a
        /// quarter. Fast forward sets it to 8000 only as a mode flag, and its step timer seeks half
        /// this many milliseconds per tick.
        /// </summary>
        private int _currentplayspeed = 1000;
        /// <summary>
        /// Set from the device's nominal frame rate on load, and reset to 0 at the start of each
        /// load.
        /// </summary>
        public double FrameRate;
        /// <summary>
        /// Counterpart of _currentplayspeed for fast reverse; half of it is the milliseconds
        /// stepped back per reverse tick.
        /// </summary>
        private int _currentReverseSpeed = 1000;
        /// <summary>
        /// Blocks a second _playReverse loop from starting while one is running.
        /// </summary>
        private bool _isReverseLoopOn = false;
        private bool _showPlayBackControls = true;
        /// <summary>
        /// Mode written by this control: "play", "pause", "stop", "forward" or "reverse", or empty
        /// before anything has run.
        /// </summary>
        private String _playBackMode = string.Empty;
        /// <summary>
        /// Mode captured when a slider drag starts, so the seek can re-pause if playback was
        /// paused; empty means nothing is captured yet.
        /// </summary>
        private string _statusBeforeMouseDown = string.Empty;
        private bool _showScreenControls = true;
        internal TrackBar trackBar1;
        private Label labelFastForward;
        private Label labelPausePlay;
        public Panel pnlVideo;
        private Label labelCaption;
        private Label labelAudio;
        private Label labelViewer;
        private System.Windows.Forms.Timer timer1;
        private Label labelClose;
        private Label labelPlayStatus;
        private Panel pnlControls;
        private Label labelSlowMotion;
        private Panel pnlPlayBackControls;
        private Panel pnlScreenControl;
        private Label labelToEnd;
        private Label labelToStart;
        private System.Windows.Forms.Timer timerReverse;
        private System.Windows.Forms.Timer timerForward;

        /// <summary>
        /// Video window handle reported by the device after opening, passed to a new FormViewer.
        /// </summary>
        private int _display_handle;
        #endregion

        #region Events
        /// <summary>
        /// Backing delegates for the two public events; the custom add and remove accessors below
        /// combine into and remove from these fields.
        /// </summary>
        private PositionChangedEventHandler PositionChangedEvent;
        private PlayBackStatusChangedEventHandler PlayBackStatusChangedEvent;
        #endregion

        #region .NET Event Definitions

        public event PositionChangedEventHandler PositionChanged
        {
            add { PositionChangedEvent += value; }
            remove { PositionChangedEvent -= value; }
        }
        public event PlayBackStatusChangedEventHandler PlayBackStatusChanged
        {
            add { PlayBackStatusChangedEvent += value; }
            remove { PlayBackStatusChangedEvent -= value; }
        }

        #endregion

        #region public methods and properties

        /// <summary>
        /// Contains additional seconds during fast backward and forward play back
        /// Sets/Gets ForwardSeconds
        /// </summary>
        public int ForwardSeconds { get; set; }

        /// <summary>
        /// Contains addiditonal seconds during fast backward and forward play back
        /// Sets/gets BackwardSeconds
        /// </summary>
        public int BackwardSeconds { get; set; }

        /// <summary>
        /// Used to get the File Path. Sets/Gets the Format/File Path 
        /// </summary>
        public String FilePath { get; set; }

        /// <summary>
        /// Used to get the Current Speed. Sets/Gets CurrentSpeed
        /// </summary>
        public int CurrentPlaySpeed { get { return _currentplayspeed; } set { _currentplayspeed = value; } }

        /// <summary>
        /// Used to get the Current Position of the MCI Player.
        /// </summary>
        public TimeSpan CurrentPosition { get { return GetPlayPosAsTimeStamp(); } }

        /// <summary>
        /// Used to get the Total Length of the MCI Player.
        /// </summary>
        public TimeSpan TotalLength { get { return GetPlayLengthAsTimeSpan(); } }
        #region Win32 Interface
        /// <summary>
        /// Microsoft Media Control Interface - used to send strings to the media player
        /// </summary>
        /// <param name="strCommand">Media Player Command to Open, Close or view the properties of a Media File</param>
        [DllImport("winmm.dll", EntryPoint = "mciSendString")]
        static extern private int mciSendString(string strCommand, StringBuilder strReturn, int iReturnLength, IntPtr hwndCallback);
        #endregion

        #region Win32 Interface
        /// <summary>
        /// Can be used to get the Error Message of a MCI Error
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciGetErrorString")]
        public static extern int mciGetErrorString(int errCode, StringBuilder errMsg, int buflen);
        #endregion

        #region Win32 Interface
        /// <summary>
        /// Returns the device ID MCI has assigned to an open alias or device name.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciGetDeviceID")]
        public static extern int mciGetDeviceID(string lpszDevice);

        #endregion

        /// <summary>
        /// Stretches the device window to the whole control, without keeping the aspect ratio, and
        /// only when the controls are hidden and a file is loaded.
        /// </summary>
        private void ResizeDisplay()
        {
            if (_showControls)
                return;
            if (!_isloaded)
                return;
            string com = "put " + _alias + " window at 0 0 " + this.Width + " " + this.Height;

            _MCISendString(com);
        }
        /// <summary>
        /// Enables/Disables the page containing the Screen Related Controls
        /// Can be set through the Properties Windows
        /// Sets/gets ShowScreenControls
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public bool ShowScreenControls
        {
            // Showing the screen strip moves the video panel below it, and hiding it moves the
            // panel to the top, before the panel is resized to fill the rest.
            get { return _showScreenControls; }
            set
            {
                _showScreenControls = value;
                this.pnlScreenControl.Visible = _showScreenControls;
                if (_showScreenControls)
                    pnlVideo.Top = pnlScreenControl.Height;
                else
                    pnlVideo.Top = 0;
                ResizeVideoPanel();
            }
        }

        /// <summary>
        /// Enables/Disables the Media Player Controls
        /// Can be set through the Properties Windows
        /// Sets/gets ShowPlayBackControls
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public bool ShowPlayBackControls
        {
            get { return _showPlayBackControls; }
            set
            {
                // The controls panel grows or shrinks by the playback row's height only when the
                // row's visibility actually changes, so setting the same value twice leaves the
                // height alone.
                _showPlayBackControls = value;
                if (_showPlayBackControls)
                {
                    if (!this.pnlPlayBackControls.Visible)
                    {
                        this.pnlPlayBackControls.Visible = true;
                        this.pnlControls.Height += this.pnlPlayBackControls.Height;
                    }
                }
                else
                {
                    if (this.pnlPlayBackControls.Visible)
                    {
                        this.pnlPlayBackControls.Visible = false;
                        this.pnlControls.Height -= this.pnlPlayBackControls.Height;
                    }
                }
                ResizeVideoPanel();
            }
        }

        [System.ComponentModel.Browsable(false)]
        private bool ShowControls
        {
            get { return _showControls; }
            set { _showControls = value; }
        }


        [System.ComponentModel.Browsable(false)]
        public string Mediafilename { get { return _mediafilename; } set { _mediafilename = value; } }

        /// <summary>
        /// Setting the caption repaints the label right away instead of waiting for the next paint
        /// message.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value;
                this.labelCaption.Text = _caption;
                this.labelCaption.Refresh();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int Alias { get { return _alias; } set { _alias = value; } }
        #endregion

        #region RUN COMMANDS

        /// <summary>
        /// Sends one MCI command and returns its text reply from a 1024-character buffer. On a
        /// nonzero error code the same buffer is refilled with the error text, so callers get
        /// either a reply or a message and can tell them apart only by the content; commands with
        /// no reply return an empty string on success.
        /// </summary>
        internal static string _MCISendString(string Pcommand)
        {
            StringBuilder ret = new StringBuilder(1024);
            int i = MCIPlayerControl.mciSendString(Pcommand, ret, ret.Capacity, IntPtr.Zero);
            if (i != 0)
                mciGetErrorString(i, ret, ret.Capacity);
            return ret.ToString();
        }
        #endregion

        #region GET SIZE
        /// <summary>
        /// Reads a "where" reply of the form "x y width height", then shrinks width or height so
        /// the box keeps the source's shape. For source "0 0 640 480" and a 400 by 400 box, wide is
        /// 1.33 and high is 1, so height becomes 300. Any parse error leaves both values unchanged.
        /// </summary>
        private void getAspectRatioSize(String source, ref int width, ref int height)
        {
            try
            {
                string[] data = source.Split(' ');
                float wide, high;

                wide = float.Parse(data[2]) / float.Parse(data[3]);
                high = (float)width / height;

                if (wide < high)
                    width = (int)(height * wide);
                else
                    height = (int)(width / wide);
            }
            catch { }
        }
        #endregion
        #region SetPlaySpeed
        /// <summary>
        /// Changes the device speed and records it, so later speed toggles can read the current
        /// factor.
        /// </summary>
        private void setPlaySpeed(int factor)
        {
            string com = "set " + Alias + " speed " + factor;
            _MCISendString(com);
            _currentplayspeed = factor;
        }
        #endregion

        #region GetPlaySpeed
        public String GetPlaySpeed()
        {
            string com = ("status " + Alias + " play speed");
            return _MCISendString(com);
        }
        #endregion
        /// <summary>
        /// Returns size of file in human readable format
        /// </summary>
        /// <param name="len">length</param>
        /// <returns>Human readable size</returns>
        public string GetSizeReadable(long len)
        {
            var sign = len < 0 ? "-" : "";
            len = (len < 0 ? -len : len);
            double readable = len;
            string suffix;
            if (len >= 0x1000000000000000) // Exabyte
            {
                suffix = "EB";
                readable = len >> 50;
            }
            else if (len >= 0x4000000000000) // Petabyte
            {
                suffix = "PB";
                readable = len >> 40;
            }
            else if (len >= 0x10000000000) // Terabyte
            {
                suffix = "TB";
                readable = len >> 30;
            }
            else if (len >= 0x40000000) // Gigabyte
            {
                suffix = "GB";
                readable = len >> 20;
            }
            else if (len >= 0x100000) // Megabyte
            {
                suffix = "MB";
                readable = len >> 10;
            }
            else if (len >= 0x400) // Kilobyte
            {
                suffix = "KB";
                readable = len;
            }
            else
            {
                return len.ToString(sign + "0 B"); // Byte
            }
            readable = readable / 1024;

            return sign + readable.ToString("0.### ") + suffix;
        }
        /// <summary>
        /// Returns file size of the mediafile from FilePath
        /// </summary>
        public string GetFileSize()
        {
            return GetSizeReadable(GetFileSizeInBytes());
        }
        /// <summary>
        /// Returns file size in bytes of the mediafile from FilePath
        /// </summary>
        public long GetFileSizeInBytes()
        {
            // A missing file or a null path gives 0 bytes rather than an exception.
            if (!File.Exists(FilePath))
                return 0;
            FileInfo info = new FileInfo(FilePath);
            if (info.Exists)
                return info.Length;
            return 0;
        }

        #region GET PLAY LENGTH
        public string GetPlayLength()
        {
            string com = ("status " + Alias + " length");
            return _MCISendString(com);
        }
        #endregion

        #region GetPlayLengthAsTimeSpan
        public TimeSpan GetPlayLengthAsTimeSpan()
        {
            return ConvertToTimeSpan(GetPlayLength());
        }
        #endregion

        #region ConvertToTimeSpan
        /// <summary>
        /// Splits a millisecond count into hours, minutes, seconds and milliseconds; text that does
        /// not parse becomes zero. For "3723500": ms = 500, seconds = 3723, minutes = 62, giving 1
        /// hour, 2 minutes, 3 seconds and 500 ms.
        /// </summary>
        public TimeSpan ConvertToTimeSpan(string length)
        {
            int totalmilliseconds = 0;
            int
                milliseconds = 0,
                seconds = 0,
                minutes = 0;

            int.TryParse(length, out totalmilliseconds);

            milliseconds = totalmilliseconds % 1000;
            seconds = totalmilliseconds / 1000;
            minutes = seconds / 60;

            return new TimeSpan(0, (minutes / 60), (minutes % 60), (seconds % 60), milliseconds);
        }
        #endregion

        #region GET PLAY POSITION
        public string GetPlayPos()
        {
            string com = ("status " + Alias + " position");
            return _MCISendString(com);
        }
        #endregion

        #region GetPlayPosAsTimeStamp
        public TimeSpan GetPlayPosAsTimeStamp()
        {
            return ConvertToTimeSpan(GetPlayPos());
        }
        #endregion

        #region GET PLAY STATUS
        /// <summary>
        /// Returns the device's own mode word, such as "playing", "paused" or "stopped", which is
        /// separate from PlayBackStatus.
        /// </summary>
        public string GetPlayStatus()
        {
            string com = ("status " + Alias + " mode");
            return _MCISendString(com);
        }
        #endregion

        #region PAUSE PLAY
        public void PausePlay()
        {
            _pausePlay();
        }

        /// <summary>
        /// Pausing returns both speed factors to normal, so the next fast forward or reverse starts
        /// its cycle again.
        /// </summary>
        private void _pausePlay()
        {
            _currentplayspeed = 1000;
            _currentReverseSpeed = 1000;
            PlayBackStatus = "pause";
            string com = ("pause " + Alias);
            _MCISendString(com);
        }
        #endregion

        #region STOP PLAY
        public void StopPlay()
        {
            trackBar1.Enabled = false;
            PlayBackStatus = "stop";
            string com = ("stop " + Alias);
            _MCISendString(com);
        }
        #endregion

        #region RESUME PLAY
        /// <summary>
        /// When a fast mode is active, the device is paused between seek steps, not truly playing,
        /// so the mode is set to "play" first (stopping the step timers), then paused and played to
        /// start real playback. Otherwise a plain "resume" continues where the device stopped.
        /// </summary>
        public void ResumePlay()
        {
            if (_currentplayspeed != 1000)
                setPlaySpeed(1000);
            _currentReverseSpeed = 1000;
            if ((PlayBackStatus == "reverse") || (PlayBackStatus == "forward"))
            {
                PlayBackStatus = "play";
                PausePlay();
                Play();
                return;
            }
            string com = ("resume " + Alias);
            _MCISendString(com);
        }
        #endregion

        #region PLAY FROM START
        private void _playLoop()
        {
            if (!Isloaded)
                return;
            PlayBackStatus = "play";
            // The "repeat" flag makes the device restart from the beginning each time it reaches
            // the end.
            string com = "play " + Alias + " repeat";
            _MCISendString(com);
        }
        private void _play()
        {
            if (!Isloaded)
                return;
            // Normal play re-enables the slider that StopPlay disables.
            trackBar1.Enabled = true;
            PlayBackStatus = "play";
            string com = ("play " + Alias);
            _MCISendString(com);
        }
        #endregion

        #region TOGGLE AUDIO
        /// <summary>
        /// Reads the audio state and sends the opposite setting. For any reply other than "on" or
        /// "off", com still holds the status query, so the last send only repeats that query and
        /// the audio stays as it was.
        /// </summary>
        private void _toggleAudio()
        {
            string com = ("status " + Alias + " audio");
            string audio = _MCISendString(com);
            switch (audio)
            {
                case "on":
                    com = ("setaudio " + Alias + " off");
                    break;
                case "off":
                    com = ("setaudio " + Alias + " on");
                    break;
            }
            _MCISendString(com);
        }
        #endregion
        #region SEEK POSITION
        private void _seekPlayPostion(int pos)
        {
            // "wait" makes the call return only after the seek has finished, so the next command
            // sees the new position.
            string com = "seek " + Alias + " to " + pos + " wait";
            _MCISendString(com);
        }
        #endregion
        #region CloseMediaPlayer
        private void closePlayer()
        {
            string com = ("close " + Alias + " wait");
            _MCISendString(com);
        }
        #endregion
        public bool Isloaded { get { return _isloaded; } }

        /// <summary>
        /// A non-null trackBar replaces the built-in slider, so the position can be shown on a
        /// slider placed elsewhere on the form.
        /// </summary>
        public MCIPlayerControl(TrackBar trackBar)
        {
            InitializeComponent();
            Caption = "";
            Alias = -1;
            _isloaded = false;
            timer1.Enabled = false;
            ForwardSeconds = 10;
            BackwardSeconds = 10;
            SetTrackBar(trackBar);
        }
        /// <summary>
        /// Hides the built-in slider and removes it from the control, then attaches the same four
        /// handlers to the given slider; every later slider access goes through trackBar1, so it
        /// reaches the new one.
        /// </summary>
        public void SetTrackBar(TrackBar trackBar)
        {
            if (trackBar != null)
            {
                trackBar1.Visible = false;
                this.Controls.Remove(trackBar1);
                trackBar1 = trackBar;
                trackBar1.Scroll += new EventHandler(trackBar1_Scroll);
                trackBar1.ValueChanged += new EventHandler(trackBar1_ValueChanged);
                trackBar1.MouseDown += new MouseEventHandler(trackBar1_MouseDown);
                trackBar1.MouseUp += new MouseEventHandler(trackBar1_MouseUp);
            }
        }
        public MCIPlayerControl()
            : this(null)
        {
        }

        /// <summary>
        /// The panel takes the full width and the height left below the screen strip, less a few
        /// pixels. For a 320-high control with the 26-pixel strip shown, height is 320 - 26 - 3 =
        /// 291 and the panel is 290 high. The device window is refitted only after a file is
        /// loaded.
        /// </summary>
        private void ResizeVideoPanel()
        {
            int height = (this.Height - (pnlScreenControl.Visible ? pnlScreenControl.Height : 0)) - 3;
            int width = this.Width;

            pnlVideo.Size = new Size(width, height - 1);
            pnlVideo.Visible = true;
            if (!Isloaded)
                return;

            ResizeVideo(pnlVideo.Size);
        }

        /// <summary>
        /// Fits the source picture inside maxSize at its own aspect ratio and centres it, leaving
        /// bars on two sides. For a 640 by 480 source in a 314 by 200 panel, full width needs
        /// height 235, which is over 200, so height becomes 200, width 267 and x = (314 - 267) / 2
        /// = 23. Returns the MCI reply, which is empty on success.
        /// </summary>
        private string ResizeVideo(Size maxSize)
        {
            Size defaultSize = GetDefaultSize();
            float aspectRatio = (float)defaultSize.Width / defaultSize.Height;
            int videoX = 0,
            videoY = 0,
            videoWidth = maxSize.Width,
            videoHeight = Convert.ToInt32(videoWidth / aspectRatio);

            //Check for "black bar" fill situation
            if (videoHeight > maxSize.Height)
            {
                //Black Bar left/right
                videoHeight = maxSize.Height; // resize to match hieght of viewer
                videoWidth = Convert.ToInt32(videoHeight * aspectRatio); // resize width to match
                videoX = (maxSize.Width - videoWidth) / 2; // recenter window
            }
            else
            {
                //Black Bar top/bottom
                videoY = (maxSize.Height - videoHeight) / 2; // recenter window
            }
            string com = ("put " + Alias + " window at " + videoX + " " + videoY + " " + videoWidth + " " + videoHeight);
            return _MCISendString(com);
        }

        /// <summary>
        /// Asks the device for the source rectangle "x y width height" and takes fields 2 and 3 as
        /// the size; if the reply has fewer fields or is not numeric, the size stays 0 by 0.
        /// </summary>
        private Size GetDefaultSize()
        {
            string com = "where " + Alias + " source";
            string noAR = _MCISendString(com);
            string[] Geometry = noAR.Split(' ');
            Size source = new Size();

            try
            {
                float aspectRatio = (float.Parse(Geometry[2]) / float.Parse(Geometry[3]));
                source.Width = Convert.ToInt32(Geometry[2]);
                source.Height = Convert.ToInt32(Geometry[3]);
            }
            catch (Exception) { }

            return source;
        }

        private void MCIPlayerControl_Resize(object sender, EventArgs e)
        {
            ResizeVideoPanel();
        }

        /// <summary>
        /// The public wrappers below reuse the click handlers with null arguments, so buttons and
        /// code follow the same path.
        /// </summary>
        public void CloseMediaFile()
        {
            labelClose_Click(null, null);
        }

        public void ToggleAudio()
        {
            labelAudio_Click(null, null);
        }

        public void Pause_Play()
        {
            if (_isloaded)
                labelPausePlay_Click(null, null);
            
        }

        public void PlayLoop()
        {
            if (!Isloaded)
                return;
            _playLoop();
        }
        /// <summary>
        /// Seeks to 0 before playing, so the file starts again from its beginning whatever the
        /// current position.
        /// </summary>
        public void PlayFromStart()
        {
            if (!Isloaded)
                return;
            _seekPlayPostion(0);
            _play();
        }

        public void Play()
        {
            if (!Isloaded)
                return;

            _play();
        }

        public void SeekPlayPosition(int pos)
        {
            _seekPlayPostion(pos);
        }

        /// <summary>
        /// Reloads using the stored file name and alias.
        /// </summary>
        public bool LoadMediaFile()
        {
            return LoadMediaFile(this.Mediafilename, this.Alias, !this.ShowControls);
        }

        public bool LoadMediaFile(string filename, int alias, bool resize)
        {
            try
            {
                // Cleared first so a load that fails partway does not leave the previous file's
                // rate.
                FrameRate = 0;
                this.FilePath = filename;
                string com = "";
                // Any device already open under this alias is closed first, which ends any stepping
                // on it. Reopening the same alias without this step would make the open fail.
                com = "close " + alias;
                _MCISendString(com);
                if ((PlayBackStatus == "forward") || (PlayBackStatus == "reverse"))
                    PlayBackStatus = "stop";
                // The "mpegvideo!" prefix picks the device type, and "parent" with "style child"
                // puts the video window inside pnlVideo instead of a separate window.
                com = "open " + '"' + "mpegvideo!" + filename + '"' + " alias " + alias + " parent " + pnlVideo.Handle + " style child wait";
                string message = _MCISendString(com);

                // The open command returns the device's number on success. Any other reply,
                // including an error message from mciGetErrorString, means the file could not be
                // opened, and the method stops before the loaded state changes.
                int deviceId;
                if (!int.TryParse(message, out deviceId) || deviceId < 1)
                    return false;

                // From here on every length, position and seek value is in milliseconds, and "seek
                // exactly on" makes seeks land on the requested time instead of a nearby key
                // frame.
                _MCISendString("Set " + alias + " time format milliseconds");
                _MCISendString("set " + alias + " seek exactly on");

                // The alias is stored before the resize calls because ResizeVideo builds its
                // command from Alias.
                Alias = alias;
                ResizeVideoPanel();
                message = ResizeVideo(pnlVideo.Size);
                // An empty reply means the window was placed; only then is the file treated as
                // loaded. An exception from any step jumps to the catch with _isloaded still
                // false.
                if (message == "")
                {
                    string responce;
                    this.Alias = alias;
                    this.Mediafilename = filename;
                    this.Caption = this.Mediafilename;
                    com = "status " + alias + " window handle";
                    responce = _MCISendString(com);
                    this._display_handle = Int32.Parse(responce);
                    com = "status " + alias + " nominal frame rate";
                    responce = _MCISendString(com);
                    FrameRate = Double.Parse(responce);
                    // Larger values are taken as thousandths of a frame per second, so 25000
                    // becomes 25.
                    if (FrameRate > 1000)
                        FrameRate = FrameRate / 1000;
                    _isloaded = true;
                    timer1.Enabled = true;
                }
                // The slider counts whole seconds. For a length of 95,400 ms, TotalSeconds is 95.4
                // and the maximum becomes 95.
                this.trackBar1.Maximum = Convert.ToInt32(TotalLength.TotalSeconds);
            }
            catch (Exception)
            { }
            // A device that opened but could not be placed or read, as for a file with no video,
            // is closed again.
            if (!Isloaded)
                _MCISendString("close " + alias);
            return Isloaded;
        }

        #region OnCLICK EVENTS

        #region PLAY PAUSE

        /// <summary>
        /// Acts on the device's reported mode. Playing pauses, paused resumes, stopped plays from
        /// the current position, and each of the last two sets normal speed. Any other mode word
        /// does nothing.
        /// </summary>
        internal void labelPausePlay_Click(object sender, EventArgs e)
        {
            if (!Isloaded)
                return;

            switch (GetPlayStatus())
            {
                case "playing":
                    _pausePlay();
                    break;
                case "paused":
                    ResumePlay();
                    setPlaySpeed(1000);
                    break;
                case "stopped":
                    _play();
                    setPlaySpeed(1000);
                    break;
            }
        }
        #endregion

        #region PLAY FAST FORWARD
        internal void labelFastForward_Click(object sender, EventArgs e)
        {
            PlayFastForward();
         }

        /// <summary>
        /// Uses the device's own speed setting and moves through 1000, 2000, 4000 and 8000, with a
        /// press at 8000 or at an unlisted speed going back to 1000 and "play". The speed changes
        /// only when the device reports "playing" after the optional play call.
        /// </summary>
        public void PlayFastForwardEx()
        {
            if (!Isloaded)
                return;
            String preStatus = GetPlayStatus();
            PlayBackStatus = "forward";
            if (preStatus != "playing")
                _play();
            switch (GetPlayStatus())
            {
                case "playing":
                    switch (_currentplayspeed)
                    {
                        case 1000:
                            setPlaySpeed(2000);
                            break;
                        case 2000:
                            setPlaySpeed(4000);
                            break;
                        case 4000:
                            setPlaySpeed(8000);
                            break;
                        case 8000:
                            setPlaySpeed(1000);
                            PlayBackStatus = "play";
                            break;
                        default:
                            PlayBackStatus = "play";
                            setPlaySpeed(1000);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Pauses the device and marks "forward"; the timer then moves the picture in seek steps. A
        /// press at 1000, 2000 or 4000 goes to the 8000 step size, and a press at 8000 or at
        /// another value returns to normal play. Reverse speed is reset so the two modes do not
        /// carry each other's state.
        /// </summary>
        public void PlayFastForward()
        {
            if (!Isloaded)
                return;

            _currentReverseSpeed = 1000;
            string com = ("pause " + Alias);
            _MCISendString(com);
             PlayBackStatus = "forward";
             switch (_currentplayspeed)
             {
                 case 1000:
                 case 2000:
                 case 4000:
                     _currentplayspeed = 8000;
                     break;
                 case 8000:
                     _currentplayspeed = 1000;
                     #region
                     timerReverse.Stop();
                     PlayBackStatus = "play";
                     MyPlay();
                     #endregion
                     break;
                 default:
                     #region
                     _currentplayspeed = 1000;
                     timerReverse.Stop();
                     PlayBackStatus = "play";
                    MyPlay();
                     #endregion
                     break;
             }
            // The first step runs at once instead of after the first 500 ms interval, and the
            // timer is started only if it is not already running.
            if (this.PlayBackStatus == "forward")
            {
                if (!timerForward.Enabled)
                {
                    timerForward_Tick(timerForward, new EventArgs());
                    timerForward.Start();
                }
            }
        }

        /// <summary>
        /// Mirror of PlayFastForward using _currentReverseSpeed and timerReverse; a press at 8000
        /// ends reverse and returns to normal play.
        /// </summary>
        public void PlayFastReverse()
        {
            if (!Isloaded)
                return;
            _currentplayspeed = 1000;
            string com = ("pause " + Alias);
            _MCISendString(com);
            PlayBackStatus = "reverse";
            switch (_currentReverseSpeed)
            {
                case 1000:
                case 2000:
                case 4000:
                    _currentReverseSpeed = 8000;
                    break;
                case 8000:
                    _currentReverseSpeed = 1000;
                    #region
                    timerForward.Stop();
                    PlayBackStatus = "play";
                    MyPlay();
                    #endregion
                    break;
                default:
                    #region
                    _currentReverseSpeed = 1000;
                    timerForward.Stop();
                    PlayBackStatus = "play";
                    MyPlay();
                    #endregion
                    break;
            }
            if (this.PlayBackStatus == "reverse")
            {
                if (!timerReverse.Enabled)
                {
                    timerReverse_Tick(timerReverse, new EventArgs());
                    timerReverse.Start();
                }
            }
        }

        /// <summary>
        /// Brings the device into line with a "play" mode, resuming when it is paused and playing
        /// otherwise; it does nothing for other modes or when the device is already playing.
        /// </summary>
        private void MyPlay()
        {
            string status = GetPlayStatus();
            if ((PlayBackStatus == "play") && (status != "playing"))
                switch (status)
                {
                    case "paused":
                        ResumePlay();
                        break;
                    default:
                        Play();
                        break;
                }
        }

        /// <summary>
        /// Every assignment goes through this setter, so any mode other than "forward" or "reverse"
        /// stops the matching step timer. The change event fires only when the value actually
        /// changes, so setting the same mode again raises nothing.
        /// </summary>
        public string PlayBackStatus
        {
            get { return _playBackMode; }
            set
            {
                string oldValue = _playBackMode;
                _playBackMode = value;

                if ((_playBackMode != "reverse") && (timerReverse.Enabled))
                    timerReverse.Stop();
                if ((_playBackMode != "forward") && (timerForward.Enabled))
                    timerForward.Stop();

                if (oldValue != _playBackMode && PlayBackStatusChangedEvent != null)
                    PlayBackStatusChangedEvent(this, new EventArgs());
            }
        }

        private void PlayBackward()
        {
        }

        /// <summary>
        /// Moves ahead by the given milliseconds, clamped to the length, and returns the clamped
        /// target. The seek goes to the whole second shown on the slider, and a play then pause
        /// draws the new frame. From 12,300 ms with a 4000 ms step the target is 16,300, the slider
        /// shows 16, the seek is to 16,000, and 16,300 is returned.
        /// </summary>
        private int _stepForward(int milliseconds)
        {
            int duration = int.Parse(GetPlayLength());
            int value = Convert.ToInt32(CurrentPosition.TotalMilliseconds + milliseconds);
            if (value >= duration)
                value = duration;
            // Setting the slider raises its ValueChanged handler, which fires PositionChanged.
            this.trackBar1.Value = value / 1000;
            _seekPlayPostion(trackBar1.Value * 1000);
            string com = ("play " + Alias);
            _MCISendString(com);
            com = ("pause " + Alias);
            _MCISendString(com);
            return value;
        }

        public int StepForward(int seconds)
        {
            return _stepForward(seconds * 1000);
        }

        /// <summary>
        /// The timer is stopped around the step so the next 500 ms interval counts from the end of
        /// the step. When the returned target equals the file length, stepping ends with mode
        /// "stop". At 8000 each tick moves 4000 ms.
        /// </summary>
        private void timerForward_Tick(object sender, EventArgs e)
        {
            if (this.PlayBackStatus != "forward")
            {
                timerForward.Stop();
                return;
            }
            timerForward.Stop();
            if (_stepForward(_currentplayspeed / 2) == Int32.Parse(GetPlayLength()))
            {
                timerForward.Stop();
                PlayBackStatus = "stop";
                return;
            }
            timerForward.Start();
        }

        /// <summary>
        /// Backward counterpart of _stepForward, clamped at 0; from 3,500 ms with a 4000 ms step it
        /// seeks to 0 and returns 0.
        /// </summary>
        private int _stepBackward(int milliseconds)
        {
            int duration = int.Parse(GetPlayLength());
            int value = Convert.ToInt32(CurrentPosition.TotalMilliseconds - milliseconds);
            if (value <= 0)
                value = 0;
            this.trackBar1.Value = value / 1000;
            _seekPlayPostion(trackBar1.Value * 1000);
            string com = ("play " + Alias);
            _MCISendString(com);
            com = ("pause " + Alias);
            _MCISendString(com);
            return value;
        }

        /// <summary>
        /// Steps back half the reverse speed each tick, and ends with mode "stop" once a step
        /// reaches position 0.
        /// </summary>
        private void timerReverse_Tick(object sender, EventArgs e)
        {
            if (this.PlayBackStatus != "reverse")
            {
                timerReverse.Stop();
                return;
            }
            timerReverse.Stop();
            if (_stepBackward(_currentReverseSpeed / 2) == 0)
            {
                timerReverse.Stop();
                PlayBackStatus = "stop";
                return;
            }
            timerReverse.Start();
        }
        /// <summary>
        /// Steps back a full reverse-speed amount every 500 ms in a loop that sleeps on the calling
        /// thread, so that thread is blocked until the mode leaves "reverse" or position 0 is
        /// reached.
        /// </summary>
        private void _playReverse()
        {
            if (_isReverseLoopOn)
                return;
            _isReverseLoopOn = true;
            while (this.PlayBackStatus == "reverse")
            {
                if (_stepBackward(_currentReverseSpeed) == 0)
                    break;
                Thread.Sleep(500);
            }
            _isReverseLoopOn = false;
        }

        /// <summary>
        /// Asks the device to play from the current position to BackwardSeconds seconds earlier.
        /// </summary>
        private void _playReverse_bkp()
        {
            string com = ("play " + Alias + " from " + CurrentPosition.TotalMilliseconds +
                " to " + (CurrentPosition.TotalMilliseconds - (BackwardSeconds * 1000)));
            _MCISendString(com);
        }
        public void PlayForward()
        {
            ResumePlay();
        }

        /// <summary>
        /// Returns the speed as a whole multiple of normal for display, for example 8 while fast
        /// forward is at 8000; any other mode counts as 1.
        /// </summary>
        public int GetCurrentSpeed()
        {
            switch (PlayBackStatus)
            {
                case "pause":
                case "play":
                    return 1;
                case "forward":
                    return (_currentplayspeed / 1000);
                case "reverse":
                    return (_currentReverseSpeed / 1000);
            }
            return 1;
        }

        #endregion

        /// <summary>
        /// Stops the device, runs the blocking reverse loop, and then sets four times normal speed
        /// if the device reports it is playing.
        /// </summary>
        private void labelFastBackward_Click(object sender, EventArgs e)
        {
            if (!Isloaded)
                return;

            StopPlay();
            _playReverse();
            switch (GetPlayStatus())
            {
                case "playing":
                    setPlaySpeed(4000);
                    break;
            }
        }

        internal void labelAudio_Click(object sender, EventArgs e)
        {
            if (!Isloaded)
                return;

            _toggleAudio();
        }

        /// <summary>
        /// Seeks to the slider's whole second, plays to draw the frame, and pauses again if the
        /// captured mode was "pause".
        /// </summary>
        private void mediaSlider1_Scroll(object sender, ScrollEventArgs e)
        {
            if (!Isloaded)
                return;

            int length = Int32.Parse(GetPlayLength());
            if (length > 0)
            {
                int _position = trackBar1.Value * 1000;
                _seekPlayPostion(_position);
                labelPlayStatus.Text = _position + " " + length;
                _play();
                if (_statusBeforeMouseDown == "pause")
                {
                    _pausePlay();
                }
            }
        }

        private void mediaSlider1_ValueChanged(object sender, EventArgs e)
        {
            if (PositionChangedEvent != null)
                PositionChangedEvent(this, new EventArgs());
        }

        /// <summary>
        /// On the first scroll of a drag with no mode captured yet, the current mode is stored,
        /// "play" when the device is playing. Each scroll seeks to the slider value times 1000 ms
        /// and plays, pausing again when the stored mode was "pause".
        /// </summary>
        internal void trackBar1_Scroll(object sender, EventArgs e)
        {
            if (!Isloaded)
                return;

            if (_statusBeforeMouseDown.Trim().Length == 0)
            {
                switch (GetPlayStatus())
                {
                    case "playing":
                        _statusBeforeMouseDown = "play";
                        break;
                    default:
                        _statusBeforeMouseDown = PlayBackStatus;
                        break;
                }
            }
            int length = Int32.Parse(GetPlayLength());
            if (length > 0)
            {
                int _position = trackBar1.Value * 1000;
                _seekPlayPostion(_position);
                labelPlayStatus.Text = _position + " " + length;
                _play();
                if (_statusBeforeMouseDown == "pause")
                {
                    _pausePlay();
                }
            }
        }

        /// <summary>
        /// Converts milliseconds to the slider's whole seconds; 16,300 gives 16.
        /// </summary>
        public void ChangeTrackerValue(int millisecond)
        {
            trackBar1.Value = millisecond / 1000;
        }

        /// <summary>
        /// Runs every 70 ms while a file is loaded and the controls are shown.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!Isloaded)
                return;
            if (!_showControls)
                return;

            String playbackStatus = GetPlayStatus();
            // If the mode says "play" but the device has paused or stopped, for example after
            // reaching the end, playback is started again.
            if ((PlayBackStatus == "play") && (playbackStatus != "playing"))
                switch (playbackStatus)
                {
                    case "paused":
                        ResumePlay();
                        break;
                    default:
                        Play();
                        break;
                }

            switch (playbackStatus)
            {
                case "playing":
                    #region Sync Current Position with the Media Slider
                    // Position and length are read fresh on each tick; the overlay slider of an
                    // open viewer is given the same maximum, value and status text.
                    int _position = Int32.Parse(GetPlayPos());
                    int _length = Int32.Parse(GetPlayLength());
                    ChangeTrackerValue(_position);
                    labelPlayStatus.Text = _position + " " + _length;
                    if ((_viewer != null) && _viewer.IsInit)
                    {
                        _viewer._frmOverlay.trackBar1.Maximum = trackBar1.Maximum;
                        _viewer._frmOverlay.trackBar1.Value = trackBar1.Value;
                        _viewer._frmOverlay.labelPlayStatus.Text = labelPlayStatus.Text;
                    }
                    if (PositionChangedEvent != null)
                        PositionChangedEvent(this, new EventArgs()); 
                    #endregion
                    break;
            }
        }

        /// <summary>
        /// Closes any viewer form before the device so the viewer goes first, then clears the
        /// loaded state and stops the sync timer so no tick sends commands to the closed alias.
        /// </summary>
        private void labelClose_Click(object sender, EventArgs e)
        {
            if (_viewer != null)
            {
                _viewer.Close();
                _viewer = null;
            }
            closePlayer();
            _isloaded = false;
            Caption = "";
            timer1.Enabled = false;
            // Leaving "forward" or "reverse" stops the step timers before they reach the closed device.
            if ((PlayBackStatus == "forward") || (PlayBackStatus == "reverse"))
                PlayBackStatus = "stop";
            // The slider is set back to 0, which raises PositionChanged through its ValueChanged
            // handler.
            trackBar1.Value = 0;
            labelPlayStatus.Text = "";
        }

        /// <summary>
        /// Opens a viewer only when none exists or the existing one is not initialised. The current
        /// destination rectangle and video handle go to the new form, and the "window ... handle"
        /// command then moves the video output onto that form's window.
        /// </summary>
        private void labelViewer_Click(object sender, EventArgs e)
        {
            if (!Isloaded)
                return;

            if ((_viewer == null) || (!_viewer.IsInit))
            {
                string com = ("where " + _alias + " destination");
                _display_rect = _MCISendString(com);
                if (_viewer != null)
                {
                    _viewer = null;
                }
                _viewer = new FormViewer(_alias, _display_handle, _display_rect, this);
                _viewer._frmOverlay.trackBar1.Maximum = trackBar1.Maximum;
                _viewer._frmOverlay.trackBar1.Value = trackBar1.Value;
                int handle = (int)_viewer.Handle;
                com = ("window " + _alias + " handle " + handle);
                _MCISendString(com);
                _viewer.Show();
            }
        }

        /// <summary>
        /// Switches between quarter speed and normal only while the device is playing; in any other
        /// mode a click does nothing.
        /// </summary>
        internal void labelSlowMotion_Click(object sender, EventArgs e)
        {
            if (!Isloaded)
                return;

            switch (GetPlayStatus())
            {
                case "playing":
                    if (this._currentplayspeed != 250)
                        setPlaySpeed(250);
                    else
                        setPlaySpeed(1000);
                    break;
            }
        }

        /// <summary>
        /// Seeks to 100 ms before the end and shows the slider at its maximum. For a length of
        /// 95,400 ms the seek is to 95,300.
        /// </summary>
        internal void labelToEnd_Click(object sender, EventArgs e)
        {
            if (!Isloaded)
                return;
            int length = Int32.Parse(GetPlayLength());
            _seekPlayPostion(length - 100);
            trackBar1.Value = trackBar1.Maximum;
            labelPlayStatus.Text = length + " " + length;
        }

        /// <summary>
        /// Pauses and seeks to 100 ms, while the slider and status text show 0.
        /// </summary>
        internal void labelToStart_Click(object sender, EventArgs e)
        {
            if (!Isloaded)
                return;
            int length = Int32.Parse(GetPlayLength());
            int _position = 100;
            _pausePlay();
            _seekPlayPostion(_position);
            trackBar1.Value = trackBar1.Minimum;
            labelPlayStatus.Text = 0 + " " + length;
        }

        #endregion

        private void MCIPlayerControl_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any change of slider value raises PositionChanged, whether it comes from the user, the
        /// sync timer or a seek step.
        /// </summary>
        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            if (this.PositionChangedEvent != null)
                this.PositionChangedEvent(this, new EventArgs());
        }

        /// <summary>
        /// Records the mode as the drag starts, "play" if the device is playing, so the seek can
        /// later restore it.
        /// </summary>
        private void trackBar1_MouseDown(object sender, MouseEventArgs e)
        {
            switch (GetPlayStatus())
            {
                case "playing":
                    _statusBeforeMouseDown = "play";
                    break;
                default:
                    _statusBeforeMouseDown = PlayBackStatus;
                    break;
            }
        }

        /// <summary>
        /// The value is the share of the track's width to the left of the click, times the slider
        /// range. For a 500-pixel slider with range 0 to 50 and a click at x = 100: tW = 490,
        /// delWidth = 480, xVal = 90, share = 0.1875, value = 9.375, set as 9.
        /// </summary>
        private void MoveTrackBarToMouseClickLocation(TrackBar a_tBar, int a_mouseX)
        {
            // estimates the position/value of trackbar thumb, when user clicked on the trackbar's track area (Right or Left of thumb)
            //    works Only when thumb has keyboard focus
            //   a_tBar, a_mouseX ; trackbar, and mouse's click location
            //  may not be accurate esp. around the mid range, but works pretty good esp around maximum ranges (both ends)

            double tW = (a_tBar.Width - 10); // its about 10 pixels more than thumb's width  (500 for example)
            double lP = 10.0; // left padding of the track is about 10pixels=5+5(thumb)
            double Max_Min = a_tBar.Maximum - a_tBar.Minimum;
            double delWidth = (tW - lP); //487 for example
            double xVal = a_mouseX - lP;  // mouse's x position 100-10=90, for example (-10to handle paddings on Left Side)
            double pcNTBx = xVal / delWidth; //its pctng of mouseX to thumb 
            double nTbValue = (pcNTBx * Max_Min);   //for example 90/477=0.185 is mouseX pctng of thmb;    *50sec assuming thmb range is 0-50 sec


            // validate the estimates and just use the Min & Max when out of range just a precaution.
            if (nTbValue < a_tBar.Minimum)
                nTbValue = a_tBar.Minimum;

            if (nTbValue > a_tBar.Maximum)
                nTbValue = a_tBar.Maximum;

            // The scroll handler is called directly because setting Value in code does not raise
            // Scroll; it seeks and may re-pause.
            a_tBar.Value = Convert.ToInt32(nTbValue);
            trackBar1_Scroll(a_tBar, new EventArgs());
            if (_statusBeforeMouseDown == "pause")
            {
                _pausePlay();
            }
            // Clearing the captured mode makes the next drag record a fresh one.
            _statusBeforeMouseDown=string.Empty;
        }

        /// <summary>
        /// Runs on every mouse release over the slider, including after a thumb drag, and sets the
        /// value again from the release x position.
        /// </summary>
        private void trackBar1_MouseUp(object sender, MouseEventArgs e)
        {
            MoveTrackBarToMouseClickLocation(trackBar1, e.X);
        }

        private void pnlVideo_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void pnlVideo_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void pnlVideo_Click(object sender, EventArgs e)
        {
        }
    }
}
