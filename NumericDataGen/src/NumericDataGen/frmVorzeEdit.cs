/*
 * Small chooser dialog. The new-file button closes it with DialogResult.No and the edit-file
 * button with Yes, so the caller branches on the result returned.
 */
using System;
using System.Windows.Forms;

namespace NumericDataGen
{
    public partial class frmVorzeEdit : Form
    {
        public frmVorzeEdit()
        {
            InitializeComponent();
            this.Icon = IconHelper.GetAppIcon();
            // Replaces the designer's title with the product name.
            this.Text = Application.ProductName + " Edit";
        }
        private void btnNewFile_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.No;
        }

        private void btnEditFile_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
        }
    }
}
