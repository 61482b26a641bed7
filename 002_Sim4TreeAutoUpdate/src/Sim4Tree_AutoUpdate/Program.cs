/*
 * Sets up visual styles, loads the shared configuration, then runs frmAutoUpdate as the
 * application's main window.
 */
using System;
using System.Windows.Forms;
using Sim4Tree.Classes;

namespace Sim4Tree_AutoUpdate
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
            // Loaded before the form exists, because the form's handlers read Config.Instance.
            Config.Instance.ReadConfigFile();
            Application.Run(new frmAutoUpdate());
        }
    }
}
