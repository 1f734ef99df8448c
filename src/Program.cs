/*
 * Starts the Windows Forms application with visual styles and runs MainForm as its main window.
 */
using System;
using System.Windows.Forms;

namespace UnlockFiles_2012_04_26
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
