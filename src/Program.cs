using System;
using System.Windows.Forms;

namespace ZalleDor
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Must run before any form is created, so that controls use the visual-style renderer.
            Application.EnableVisualStyles();
            // Has to be called before the first window is created; calling it afterwards throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        } // End main
    } // End program class
} // End namespace
