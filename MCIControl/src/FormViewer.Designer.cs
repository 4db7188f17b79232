namespace MCIControl
{
    partial class FormViewer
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
            this.SuspendLayout();
            // 
            // FormViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 468);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormViewer";
            this.Text = "MCIPlayerControl Viewer";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormViewer_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormViewer_MouseUp);
            this.Activated += new System.EventHandler(this.FormViewer_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormViewer_FormClosed);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormViewer_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormViewer_KeyUp);
            this.Resize += new System.EventHandler(this.FormViewer_Resize);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormViewer_MouseMove);
            this.LocationChanged += new System.EventHandler(this.FormViewer_LocationChanged);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
