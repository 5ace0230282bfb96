/*
 * Entry point of the client (ElsaLix.exe): builds the main window from the command line and runs
 * it. Switches: -autologoff (idle logoff after a minute without input), -fullscreen (start full
 * screen) and -server NAME [-address ADDRESS -port PORT] [-camera N] (start on that server, or on
 * the one at that address and port when the name isn't listed; camera N, from 1, is selected once
 * connected); '/' may stand for '-'. With -player it runs the player's start window instead, which
 * opens at once the recording named by -file PATH, -folder PATH or -recorder ADDRESS:PORT (with
 * -user NAME and -password PASSWORD).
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
            if (Array.Exists(oArgs, s => s.TrimStart('-', '/').ToLowerInvariant() == "player"))
            {
                Application.Run(CreatePlayerOpenForm(oArgs));
            }
            else
            {
                Application.Run(CreateMainForm(oArgs));
            }
        }

        /// <summary>
        /// The player's start window, set to open the recording the command line names.
        /// </summary>
        internal static PlayerOpenForm CreatePlayerOpenForm(string[] oArgs)
        {
            PlayerOpenForm oForm = new PlayerOpenForm();
            string sUser = "";
            string sPassword = "";
            int nOpenType = -1;
            string sSource = null;
            for (int i = 0; i < oArgs.Length; i++)
            {
                string sName = oArgs[i].TrimStart('-', '/').ToLowerInvariant();
                string sValue = (i + 1 < oArgs.Length) ? oArgs[i + 1] : "";
                if (sName == "file" || sName == "folder" || sName == "recorder")
                {
                    nOpenType = (sName == "file") ? ClientInterface.PlayerOpenDlg.OPEN_FILE : (sName == "folder") ? ClientInterface.PlayerOpenDlg.OPEN_FOLDER : ClientInterface.PlayerOpenDlg.OPEN_NETWORK;
                    sSource = sValue;
                }
                else if (sName == "user")
                {
                    sUser = sValue;
                }
                else if (sName == "password")
                {
                    sPassword = sValue;
                }
            }
            if (nOpenType >= 0)
            {
                oForm.SetAutoOpen(nOpenType, sSource, sUser, sPassword);
            }
            return oForm;
        }

        /// <summary>
        /// The main window with the modes the command line asks for.
        /// </summary>
        internal static MainForm CreateMainForm(string[] oArgs)
        {
            bool bAutoLogoffEnabled = false;
            bool bLaunchFullScreen = false;
            string sServerName = null;
            string sAddress = null;
            int nPort = 0;
            int nDefaultCam = 0;
            for (int i = 0; i < oArgs.Length; i++)
            {
                string sSwitch = oArgs[i].TrimStart('-', '/').ToLowerInvariant();
                string sNext = (i + 1 < oArgs.Length) ? oArgs[i + 1] : "";
                if (sSwitch == "server")
                {
                    sServerName = sNext;
                }
                else if (sSwitch == "address")
                {
                    sAddress = sNext;
                }
                else if (sSwitch == "port")
                {
                    int.TryParse(sNext, out nPort);
                }
                else if (sSwitch == "camera")
                {
                    int.TryParse(sNext, out nDefaultCam);
                }
                else if (sSwitch == "autologoff")
                {
                    bAutoLogoffEnabled = true;
                }
                else if (sSwitch == "fullscreen")
                {
                    bLaunchFullScreen = true;
                }
            }
            MainForm oForm = new MainForm(bAutoLogoffEnabled, bLaunchFullScreen);
            if (sServerName != null)
            {
                oForm.SetCmdLineServer(sServerName, sAddress, nPort, nDefaultCam);
            }
            return oForm;
        }
    }
}
