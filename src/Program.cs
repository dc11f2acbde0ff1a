/*
 * Starts Windows Forms on a single-threaded apartment thread, which the framework needs, and runs
 * the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace Fresh_Lead_Generator
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
