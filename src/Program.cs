/*
 * Starts the application on a single-threaded apartment thread with visual styles on, and runs
 * frmGen834X220 as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace cSharp_Gen834X220A1
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmGen834X220());
        }
    }
}
