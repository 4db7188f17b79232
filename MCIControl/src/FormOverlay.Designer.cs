namespace MCIControl
{
    partial class FormOverlay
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelPlayStatus = new System.Windows.Forms.Label();
            this.labelToStart = new System.Windows.Forms.Label();
            this.labelToEnd = new System.Windows.Forms.Label();
            this.labelSlowMotion = new System.Windows.Forms.Label();
            this.labelAudio = new System.Windows.Forms.Label();
            this.labelPausePlay = new System.Windows.Forms.Label();
            this.labelFastForward = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelSnapShot = new System.Windows.Forms.Label();
            this.labelFullScreen = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.labelPlayStatus);
            this.panel1.Controls.Add(this.labelToStart);
            this.panel1.Controls.Add(this.labelToEnd);
            this.panel1.Controls.Add(this.labelSlowMotion);
            this.panel1.Controls.Add(this.labelAudio);
            this.panel1.Controls.Add(this.labelPausePlay);
            this.panel1.Controls.Add(this.labelFastForward);
            this.panel1.Controls.Add(this.trackBar1);
            this.panel1.Location = new System.Drawing.Point(11, 247);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(370, 101);
            this.panel1.TabIndex = 0;
            this.panel1.Visible = false;
            this.panel1.VisibleChanged += new System.EventHandler(this.panel1_VisibleChanged);
            // 
            // labelPlayStatus
            // 
            this.labelPlayStatus.AutoSize = true;
            this.labelPlayStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPlayStatus.ForeColor = System.Drawing.Color.Yellow;
            this.labelPlayStatus.Location = new System.Drawing.Point(199, 18);
            this.labelPlayStatus.Name = "labelPlayStatus";
            this.labelPlayStatus.Size = new System.Drawing.Size(0, 16);
            this.labelPlayStatus.TabIndex = 21;
            // 
            // labelToStart
            // 
            this.labelToStart.AutoSize = true;
            this.labelToStart.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.labelToStart.Font = new System.Drawing.Font("Webdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelToStart.Location = new System.Drawing.Point(9, 18);
            this.labelToStart.Name = "labelToStart";
            this.labelToStart.Size = new System.Drawing.Size(29, 24);
            this.labelToStart.TabIndex = 20;
            this.labelToStart.Text = "9";
            this.labelToStart.Click += new System.EventHandler(this.labelToStart_Click);
            // 
            // labelToEnd
            // 
            this.labelToEnd.AutoSize = true;
            this.labelToEnd.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.labelToEnd.Font = new System.Drawing.Font("Webdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelToEnd.Location = new System.Drawing.Point(95, 18);
            this.labelToEnd.Name = "labelToEnd";
            this.labelToEnd.Size = new System.Drawing.Size(29, 24);
            this.labelToEnd.TabIndex = 19;
            this.labelToEnd.Text = ":";
            this.labelToEnd.Click += new System.EventHandler(this.labelToEnd_Click);
            // 
            // labelSlowMotion
            // 
            this.labelSlowMotion.AutoSize = true;
            this.labelSlowMotion.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.labelSlowMotion.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelSlowMotion.Location = new System.Drawing.Point(131, 18);
            this.labelSlowMotion.Name = "labelSlowMotion";
            this.labelSlowMotion.Size = new System.Drawing.Size(27, 21);
            this.labelSlowMotion.TabIndex = 18;
            this.labelSlowMotion.Text = "ð";
            this.labelSlowMotion.Click += new System.EventHandler(this.labelSlowMotion_Click);
            // 
            // labelAudio
            // 
            this.labelAudio.AutoSize = true;
            this.labelAudio.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.labelAudio.Font = new System.Drawing.Font("Webdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelAudio.Location = new System.Drawing.Point(343, 18);
            this.labelAudio.Name = "labelAudio";
            this.labelAudio.Size = new System.Drawing.Size(20, 24);
            this.labelAudio.TabIndex = 17;
            this.labelAudio.Text = "X";
            this.labelAudio.Click += new System.EventHandler(this.labelAudio_Click);
            // 
            // labelPausePlay
            // 
            this.labelPausePlay.AutoSize = true;
            this.labelPausePlay.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.labelPausePlay.Font = new System.Drawing.Font("Webdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelPausePlay.Location = new System.Drawing.Point(41, 18);
            this.labelPausePlay.Name = "labelPausePlay";
            this.labelPausePlay.Size = new System.Drawing.Size(48, 24);
            this.labelPausePlay.TabIndex = 16;
            this.labelPausePlay.Text = ";4";
            this.labelPausePlay.Click += new System.EventHandler(this.labelPausePlay_Click);
            // 
            // labelFastForward
            // 
            this.labelFastForward.AutoSize = true;
            this.labelFastForward.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.labelFastForward.Font = new System.Drawing.Font("Webdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelFastForward.Location = new System.Drawing.Point(164, 18);
            this.labelFastForward.Name = "labelFastForward";
            this.labelFastForward.Size = new System.Drawing.Size(29, 24);
            this.labelFastForward.TabIndex = 15;
            this.labelFastForward.Text = "8";
            this.labelFastForward.Click += new System.EventHandler(this.labelFastForward_Click);
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(5, 48);
            this.trackBar1.Maximum = 100;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(358, 45);
            this.trackBar1.TabIndex = 14;
            this.trackBar1.TickFrequency = 5;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labelSnapShot);
            this.panel2.Controls.Add(this.labelFullScreen);
            this.panel2.Location = new System.Drawing.Point(313, 15);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(85, 144);
            this.panel2.TabIndex = 1;
            this.panel2.Visible = false;
            // 
            // labelSnapShot
            // 
            this.labelSnapShot.AutoSize = true;
            this.labelSnapShot.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.labelSnapShot.Font = new System.Drawing.Font("Webdings", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelSnapShot.Location = new System.Drawing.Point(14, 66);
            this.labelSnapShot.Name = "labelSnapShot";
            this.labelSnapShot.Size = new System.Drawing.Size(47, 33);
            this.labelSnapShot.TabIndex = 22;
            this.labelSnapShot.Text = "µ";
            this.labelSnapShot.Click += new System.EventHandler(this.labelSnapShot_Click);
            // 
            // labelFullScreen
            // 
            this.labelFullScreen.AutoSize = true;
            this.labelFullScreen.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.labelFullScreen.Font = new System.Drawing.Font("Webdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelFullScreen.Location = new System.Drawing.Point(13, 31);
            this.labelFullScreen.Name = "labelFullScreen";
            this.labelFullScreen.Size = new System.Drawing.Size(48, 24);
            this.labelFullScreen.TabIndex = 21;
            this.labelFullScreen.Text = "c1";
            this.labelFullScreen.Click += new System.EventHandler(this.labelFullScreen_Click);
            // 
            // FormOverlay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(410, 379);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormOverlay";
            this.Text = "FormOverlay";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.White;
            this.Activated += new System.EventHandler(this.FormOverlay_Activated);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormOverlay_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormOverlay_KeyUp);
            this.Resize += new System.EventHandler(this.FormOverlay_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.TrackBar trackBar1;
        internal System.Windows.Forms.Label labelPlayStatus;
        private System.Windows.Forms.Label labelToStart;
        private System.Windows.Forms.Label labelToEnd;
        private System.Windows.Forms.Label labelSlowMotion;
        private System.Windows.Forms.Label labelAudio;
        private System.Windows.Forms.Label labelPausePlay;
        private System.Windows.Forms.Label labelFastForward;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelFullScreen;
        private System.Windows.Forms.Label labelSnapShot;
    }
}
