namespace MCIControl
{
    partial class MCIPlayerControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.labelFastForward = new System.Windows.Forms.Label();
            this.labelPausePlay = new System.Windows.Forms.Label();
            this.pnlVideo = new System.Windows.Forms.Panel();
            this.labelCaption = new System.Windows.Forms.Label();
            this.labelAudio = new System.Windows.Forms.Label();
            this.labelViewer = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labelClose = new System.Windows.Forms.Label();
            this.labelPlayStatus = new System.Windows.Forms.Label();
            this.labelSlowMotion = new System.Windows.Forms.Label();
            this.labelToEnd = new System.Windows.Forms.Label();
            this.labelToStart = new System.Windows.Forms.Label();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.pnlPlayBackControls = new System.Windows.Forms.Panel();
            this.pnlScreenControl = new System.Windows.Forms.Panel();
            this.timerReverse = new System.Windows.Forms.Timer(this.components);
            this.timerForward = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.pnlControls.SuspendLayout();
            this.pnlPlayBackControls.SuspendLayout();
            this.pnlScreenControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // trackBar1
            // 
            this.trackBar1.BackColor = System.Drawing.SystemColors.Control;
            this.trackBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.trackBar1.Location = new System.Drawing.Point(0, 31);
            this.trackBar1.Maximum = 100;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(320, 45);
            this.trackBar1.TabIndex = 0;
            this.trackBar1.TickFrequency = 5;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            this.trackBar1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseDown);
            this.trackBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseUp);
            // 
            // labelFastForward
            // 
            this.labelFastForward.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFastForward.AutoSize = true;
            this.labelFastForward.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.labelFastForward.Font = new System.Drawing.Font("Webdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelFastForward.Location = new System.Drawing.Point(164, 9);
            this.labelFastForward.Name = "labelFastForward";
            this.labelFastForward.Size = new System.Drawing.Size(29, 24);
            this.labelFastForward.TabIndex = 2;
            this.labelFastForward.Text = "8";
            this.labelFastForward.Click += new System.EventHandler(this.labelFastForward_Click);
            // 
            // labelPausePlay
            // 
            this.labelPausePlay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPausePlay.AutoSize = true;
            this.labelPausePlay.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.labelPausePlay.Font = new System.Drawing.Font("Webdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelPausePlay.Location = new System.Drawing.Point(41, 9);
            this.labelPausePlay.Name = "labelPausePlay";
            this.labelPausePlay.Size = new System.Drawing.Size(48, 24);
            this.labelPausePlay.TabIndex = 3;
            this.labelPausePlay.Text = ";4";
            this.labelPausePlay.Click += new System.EventHandler(this.labelPausePlay_Click);
            // 
            // pnlVideo
            // 
            this.pnlVideo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlVideo.BackColor = System.Drawing.SystemColors.Control;
            this.pnlVideo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlVideo.Location = new System.Drawing.Point(0, 26);
            this.pnlVideo.Margin = new System.Windows.Forms.Padding(1);
            this.pnlVideo.Name = "pnlVideo";
            this.pnlVideo.Size = new System.Drawing.Size(314, 208);
            this.pnlVideo.TabIndex = 4;
            this.pnlVideo.Visible = false;
            this.pnlVideo.Click += new System.EventHandler(this.pnlVideo_Click);
            this.pnlVideo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlVideo_MouseClick);
            this.pnlVideo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlVideo_MouseDown);
            // 
            // labelCaption
            // 
            this.labelCaption.AutoSize = true;
            this.labelCaption.Location = new System.Drawing.Point(3, 8);
            this.labelCaption.MaximumSize = new System.Drawing.Size(250, 15);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(0, 13);
            this.labelCaption.TabIndex = 5;
            // 
            // labelAudio
            // 
            this.labelAudio.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelAudio.AutoSize = true;
            this.labelAudio.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.labelAudio.Font = new System.Drawing.Font("Webdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelAudio.Location = new System.Drawing.Point(293, 9);
            this.labelAudio.Name = "labelAudio";
            this.labelAudio.Size = new System.Drawing.Size(20, 24);
            this.labelAudio.TabIndex = 6;
            this.labelAudio.Text = "X";
            this.labelAudio.Click += new System.EventHandler(this.labelAudio_Click);
            // 
            // labelViewer
            // 
            this.labelViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelViewer.AutoSize = true;
            this.labelViewer.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.labelViewer.Font = new System.Drawing.Font("Wingdings 2", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelViewer.Location = new System.Drawing.Point(255, 3);
            this.labelViewer.Name = "labelViewer";
            this.labelViewer.Size = new System.Drawing.Size(30, 20);
            this.labelViewer.TabIndex = 7;
            this.labelViewer.Text = "5";
            this.labelViewer.UseWaitCursor = true;
            this.labelViewer.Click += new System.EventHandler(this.labelViewer_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 70;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labelClose
            // 
            this.labelClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelClose.AutoSize = true;
            this.labelClose.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.labelClose.Font = new System.Drawing.Font("Wingdings 2", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelClose.Location = new System.Drawing.Point(291, 3);
            this.labelClose.Name = "labelClose";
            this.labelClose.Size = new System.Drawing.Size(26, 20);
            this.labelClose.TabIndex = 8;
            this.labelClose.Text = "T";
            this.labelClose.UseWaitCursor = true;
            this.labelClose.Click += new System.EventHandler(this.labelClose_Click);
            // 
            // labelPlayStatus
            // 
            this.labelPlayStatus.AutoSize = true;
            this.labelPlayStatus.Location = new System.Drawing.Point(193, 244);
            this.labelPlayStatus.Name = "labelPlayStatus";
            this.labelPlayStatus.Size = new System.Drawing.Size(0, 13);
            this.labelPlayStatus.TabIndex = 9;
            // 
            // labelSlowMotion
            // 
            this.labelSlowMotion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSlowMotion.AutoSize = true;
            this.labelSlowMotion.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.labelSlowMotion.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelSlowMotion.Location = new System.Drawing.Point(130, 9);
            this.labelSlowMotion.Name = "labelSlowMotion";
            this.labelSlowMotion.Size = new System.Drawing.Size(27, 21);
            this.labelSlowMotion.TabIndex = 11;
            this.labelSlowMotion.Text = "ð";
            this.labelSlowMotion.Click += new System.EventHandler(this.labelSlowMotion_Click);
            // 
            // labelToEnd
            // 
            this.labelToEnd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelToEnd.AutoSize = true;
            this.labelToEnd.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.labelToEnd.Font = new System.Drawing.Font("Webdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelToEnd.Location = new System.Drawing.Point(95, 9);
            this.labelToEnd.Name = "labelToEnd";
            this.labelToEnd.Size = new System.Drawing.Size(29, 24);
            this.labelToEnd.TabIndex = 12;
            this.labelToEnd.Text = ":";
            this.labelToEnd.Click += new System.EventHandler(this.labelToEnd_Click);
            // 
            // labelToStart
            // 
            this.labelToStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelToStart.AutoSize = true;
            this.labelToStart.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.labelToStart.Font = new System.Drawing.Font("Webdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelToStart.Location = new System.Drawing.Point(9, 9);
            this.labelToStart.Name = "labelToStart";
            this.labelToStart.Size = new System.Drawing.Size(29, 24);
            this.labelToStart.TabIndex = 13;
            this.labelToStart.Text = "9";
            this.labelToStart.Click += new System.EventHandler(this.labelToStart_Click);
            // 
            // pnlControls
            // 
            this.pnlControls.BackColor = System.Drawing.SystemColors.Control;
            this.pnlControls.Controls.Add(this.pnlPlayBackControls);
            this.pnlControls.Controls.Add(this.trackBar1);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlControls.Location = new System.Drawing.Point(0, 244);
            this.pnlControls.MaximumSize = new System.Drawing.Size(0, 76);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(320, 76);
            this.pnlControls.TabIndex = 0;
            this.pnlControls.Visible = false;
            // 
            // pnlPlayBackControls
            // 
            this.pnlPlayBackControls.BackColor = System.Drawing.SystemColors.Control;
            this.pnlPlayBackControls.Controls.Add(this.labelFastForward);
            this.pnlPlayBackControls.Controls.Add(this.labelSlowMotion);
            this.pnlPlayBackControls.Controls.Add(this.labelToStart);
            this.pnlPlayBackControls.Controls.Add(this.labelAudio);
            this.pnlPlayBackControls.Controls.Add(this.labelPausePlay);
            this.pnlPlayBackControls.Controls.Add(this.labelToEnd);
            this.pnlPlayBackControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPlayBackControls.Location = new System.Drawing.Point(0, 0);
            this.pnlPlayBackControls.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPlayBackControls.Name = "pnlPlayBackControls";
            this.pnlPlayBackControls.Size = new System.Drawing.Size(320, 43);
            this.pnlPlayBackControls.TabIndex = 14;
            // 
            // pnlScreenControl
            // 
            this.pnlScreenControl.BackColor = System.Drawing.SystemColors.Control;
            this.pnlScreenControl.Controls.Add(this.labelClose);
            this.pnlScreenControl.Controls.Add(this.labelViewer);
            this.pnlScreenControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlScreenControl.Location = new System.Drawing.Point(0, 0);
            this.pnlScreenControl.Name = "pnlScreenControl";
            this.pnlScreenControl.Size = new System.Drawing.Size(320, 26);
            this.pnlScreenControl.TabIndex = 10;
            // 
            // timerReverse
            // 
            this.timerReverse.Interval = 500;
            this.timerReverse.Tick += new System.EventHandler(this.timerReverse_Tick);
            // 
            // timerForward
            // 
            this.timerForward.Interval = 500;
            this.timerForward.Tick += new System.EventHandler(this.timerForward_Tick);
            // 
            // MCIPlayerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.pnlScreenControl);
            this.Controls.Add(this.pnlControls);
            this.Controls.Add(this.pnlVideo);
            this.Controls.Add(this.labelPlayStatus);
            this.Controls.Add(this.labelCaption);
            this.Name = "MCIPlayerControl";
            this.Size = new System.Drawing.Size(320, 320);
            this.Enter += new System.EventHandler(this.MCIPlayerControl_Enter);
            this.Resize += new System.EventHandler(this.MCIPlayerControl_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.pnlPlayBackControls.ResumeLayout(false);
            this.pnlPlayBackControls.PerformLayout();
            this.pnlScreenControl.ResumeLayout(false);
            this.pnlScreenControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
