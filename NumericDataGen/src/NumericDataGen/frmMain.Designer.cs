namespace NumericDataGen
{
    partial class frmMain
    {
        private global::System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.trackBarVideo = new global::System.Windows.Forms.TrackBar();
            this.mciPlayerControl1 = new global::MCIControl.MCIPlayerControl(this.trackBarVideo);
            this.btnOpen = new global::System.Windows.Forms.Button();
            this.btnPlayPause = new global::System.Windows.Forms.Button();
            this.btnPlayFile = new global::System.Windows.Forms.Button();
            this.btnSave = new global::System.Windows.Forms.Button();
            this.trackBar = new global::System.Windows.Forms.TrackBar();
            this.txtNumDataPlayTime = new global::System.Windows.Forms.TextBox();
            this.lblPlaySwing = new global::System.Windows.Forms.Label();
            this.lblEditSwing = new global::System.Windows.Forms.Label();
            ((global::System.ComponentModel.ISupportInitialize)(this.trackBarVideo)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.SuspendLayout();
            //
            // mciPlayerControl1
            //
            this.mciPlayerControl1.Location = new global::System.Drawing.Point(12, 12);
            this.mciPlayerControl1.Name = "mciPlayerControl1";
            this.mciPlayerControl1.Size = new global::System.Drawing.Size(616, 360);
            this.mciPlayerControl1.TabIndex = 0;
            this.mciPlayerControl1.PositionChanged += new global::MCIControl.PositionChangedEventHandler(this.mciPlayerControl1_PositionChanged);
            //
            // trackBarVideo
            //
            this.trackBarVideo.Location = new global::System.Drawing.Point(12, 378);
            this.trackBarVideo.Name = "trackBarVideo";
            this.trackBarVideo.Size = new global::System.Drawing.Size(616, 45);
            this.trackBarVideo.TabIndex = 1;
            this.trackBarVideo.TickFrequency = 10;
            //
            // btnOpen
            //
            this.btnOpen.Location = new global::System.Drawing.Point(12, 429);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new global::System.Drawing.Size(100, 30);
            this.btnOpen.TabIndex = 2;
            this.btnOpen.Text = "Open video";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new global::System.EventHandler(this.btnOpen_Click);
            //
            // btnPlayPause
            //
            this.btnPlayPause.Location = new global::System.Drawing.Point(118, 429);
            this.btnPlayPause.Name = "btnPlayPause";
            this.btnPlayPause.Size = new global::System.Drawing.Size(100, 30);
            this.btnPlayPause.TabIndex = 3;
            this.btnPlayPause.Text = "Play / Pause";
            this.btnPlayPause.UseVisualStyleBackColor = true;
            this.btnPlayPause.Click += new global::System.EventHandler(this.btnPlayPause_Click);
            //
            // btnPlayFile
            //
            this.btnPlayFile.Location = new global::System.Drawing.Point(224, 429);
            this.btnPlayFile.Name = "btnPlayFile";
            this.btnPlayFile.Size = new global::System.Drawing.Size(100, 30);
            this.btnPlayFile.TabIndex = 4;
            this.btnPlayFile.Text = "Play file";
            this.btnPlayFile.UseVisualStyleBackColor = true;
            this.btnPlayFile.Click += new global::System.EventHandler(this.btnPlayFile_Click);
            //
            // btnSave
            //
            this.btnSave.Location = new global::System.Drawing.Point(330, 429);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new global::System.Drawing.Size(100, 30);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new global::System.EventHandler(this.btnSave_Click);
            //
            // trackBar
            //
            this.trackBar.Location = new global::System.Drawing.Point(12, 465);
            this.trackBar.Maximum = 201;
            this.trackBar.Minimum = 1;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new global::System.Drawing.Size(418, 45);
            this.trackBar.TabIndex = 6;
            this.trackBar.TickFrequency = 10;
            this.trackBar.Value = 101;
            //
            // txtNumDataPlayTime
            //
            this.txtNumDataPlayTime.Location = new global::System.Drawing.Point(436, 470);
            this.txtNumDataPlayTime.Name = "txtNumDataPlayTime";
            this.txtNumDataPlayTime.ReadOnly = true;
            this.txtNumDataPlayTime.Size = new global::System.Drawing.Size(80, 20);
            this.txtNumDataPlayTime.TabIndex = 7;
            //
            // lblPlaySwing
            //
            this.lblPlaySwing.AutoSize = true;
            this.lblPlaySwing.Location = new global::System.Drawing.Point(530, 473);
            this.lblPlaySwing.Name = "lblPlaySwing";
            this.lblPlaySwing.Size = new global::System.Drawing.Size(13, 13);
            this.lblPlaySwing.TabIndex = 8;
            this.lblPlaySwing.Text = "0";
            //
            // lblEditSwing
            //
            this.lblEditSwing.AutoSize = true;
            this.lblEditSwing.Location = new global::System.Drawing.Point(580, 473);
            this.lblEditSwing.Name = "lblEditSwing";
            this.lblEditSwing.Size = new global::System.Drawing.Size(13, 13);
            this.lblEditSwing.TabIndex = 9;
            this.lblEditSwing.Text = "0";
            //
            // frmMain
            //
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(640, 520);
            this.Controls.Add(this.lblEditSwing);
            this.Controls.Add(this.lblPlaySwing);
            this.Controls.Add(this.txtNumDataPlayTime);
            this.Controls.Add(this.trackBar);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnPlayFile);
            this.Controls.Add(this.btnPlayPause);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.trackBarVideo);
            this.Controls.Add(this.mciPlayerControl1);
            this.Name = "frmMain";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new global::System.EventHandler(this.frmMain_Load);
            this.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            ((global::System.ComponentModel.ISupportInitialize)(this.trackBarVideo)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private global::MCIControl.MCIPlayerControl mciPlayerControl1;
        private global::System.Windows.Forms.TrackBar trackBarVideo;
        private global::System.Windows.Forms.Button btnOpen;
        private global::System.Windows.Forms.Button btnPlayPause;
        private global::System.Windows.Forms.Button btnPlayFile;
        private global::System.Windows.Forms.Button btnSave;
        private global::System.Windows.Forms.TrackBar trackBar;
        private global::System.Windows.Forms.TextBox txtNumDataPlayTime;
        private global::System.Windows.Forms.Label lblPlaySwing;
        private global::System.Windows.Forms.Label lblEditSwing;
    }
}
