/*
 * Entry point of the client (ElsaLix.exe): builds the main window from the command line and runs
 * it. Switches: -autologoff (idle logoff after a minute without input) and -fullscreen (start full
 * screen); '/' may stand for '-'.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("ElsaLix.Tests")]

namespace ElsaLix
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] oArgs)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateMainForm(oArgs));
        }

        /// <summary>
        /// The main window with the modes the command line asks for.
        /// </summary>
        internal static MainForm CreateMainForm(string[] oArgs)
        {
            bool bAutoLogoffEnabled = false;
            bool bLaunchFullScreen = false;
            foreach (string sArg in oArgs)
            {
                string sSwitch = sArg.TrimStart('-', '/').ToLowerInvariant();
                if (sSwitch == "autologoff")
                {
                    bAutoLogoffEnabled = true;
                }
                else if (sSwitch == "fullscreen")
                {
                    bLaunchFullScreen = true;
                }
            }
            return new MainForm(bAutoLogoffEnabled, bLaunchFullScreen);
        }
    }
}
