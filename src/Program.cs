/*
 * Starts the Windows Forms application with visual styles and opens the main window. The first
 * command-line argument is passed as the file to open, or null when no arguments are given.
 */
using System;
using System.Windows.Forms;

namespace EDS
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMainGUI(prvGetFileNameToOpenFromCmdLine(args)));
        }

        static string prvGetFileNameToOpenFromCmdLine(string[] args)
        {
            if (args.Length <= 0)
            {
                return null;
            }
            else
            {
                return args[0];
            }
        }
    }
}
