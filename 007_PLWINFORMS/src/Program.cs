/*
 * Enables visual styles and runs the Service form as the application's main window.
 */
using System;
using System.Windows.Forms;

namespace PL_WINFORMS
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Service());
        }
    }
}
