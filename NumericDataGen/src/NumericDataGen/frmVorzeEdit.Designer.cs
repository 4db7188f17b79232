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
            this.btnEditFile = new global::System.Windows.Forms.Button();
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
            // btnEditFile
            //
            this.btnEditFile.Location = new global::System.Drawing.Point(246, 35);
            this.btnEditFile.Margin = new global::System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnEditFile.Name = "btnEditFile";
            this.btnEditFile.Size = new global::System.Drawing.Size(155, 111);
            this.btnEditFile.TabIndex = 1;
            this.btnEditFile.Text = "プレイファイルを\r\n編集する";
            this.btnEditFile.UseVisualStyleBackColor = true;
            this.btnEditFile.Click += new global::System.EventHandler(this.btnEditFile_Click);
            //
            // frmVorzeEdit
            //
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(448, 184);
            this.Controls.Add(this.btnEditFile);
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
        private global::System.Windows.Forms.Button btnEditFile;
    }
}
