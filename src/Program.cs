/*
 * Starts the WinForms application on a single-threaded apartment thread and keeps mainWindow
 * running until it is closed.
 */
using System;
using System.Windows.Forms;

namespace UMLight
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée du logiciel.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new mainWindow());
        }
    }
}
