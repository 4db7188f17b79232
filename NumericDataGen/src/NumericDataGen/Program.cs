using System;
using System.Windows.Forms;

namespace NumericDataGen
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The main window learns of left presses on its swing slider through this filter.
            Application.AddMessageFilter(new MouseMessageFilter());
            Application.Run(new frmMain());
        }
    }
}
