namespace NumericDataGen
{
    partial class frmVorzeEdit
    {
        private global::System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnNewFile = new global::System.Windows.Forms.Button();
            this.button1 = new global::System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // btnNewFile
            //
            this.btnNewFile.Location = new global::System.Drawing.Point(50, 35);
            this.btnNewFile.Margin = new global::System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnNewFile.Name = "btnNewFile";
            this.btnNewFile.Size = new global::System.Drawing.Size(155, 111);
            this.btnNewFile.TabIndex = 0;
            this.btnNewFile.Text = "あたらしい\r\nプレイファイルを作る";
            this.btnNewFile.UseVisualStyleBackColor = true;
            this.btnNewFile.Click += new global::System.EventHandler(this.btnNewFile_Click);
            //
            // button1
            //
            this.button1.Location = new global::System.Drawing.Point(246, 35);
            this.button1.Margin = new global::System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button1.Name = "button1";
            this.button1.Size = new global::System.Drawing.Size(155, 111);
            this.button1.TabIndex = 1;
            this.button1.Text = "プレイファイルを\r\n編集する";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new global::System.EventHandler(this.button1_Click);
            //
            // frmVorzeEdit
            //
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(448, 184);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnNewFile);
            this.Font = new global::System.Drawing.Font("Meiryo", 9.75F, global::System.Drawing.FontStyle.Underline, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new global::System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVorzeEdit";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Playfile-Maker";
            this.ResumeLayout(false);
        }

        #endregion

        private global::System.Windows.Forms.Button btnNewFile;
        private global::System.Windows.Forms.Button button1;
    }
}
