/*
 * The player's start window at work. Load reads the captions and, when the command line named a
 * recording (SetAutoOpen), opens it at once. OpenInternal opens the file, folder or recorder that
 * the dialog (or the command line) names in a PlaybackForm, with all of its cameras and, for a
 * recorder, its event log; this window hides until the playback closes.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ClientInterface;
using VstTools;

namespace ElsaLix
{
    public partial class PlayerOpenForm
    {
        private const string LANG = "English";
        private const int MAX_PATH = 260;
        /// <summary>
        /// What the command line asked to open: a path, or a recorder as address:port with its
        /// user and password.
        /// </summary>
        private string m_sAutoOpenSource;
        private string m_sAutoOpenUser;
        private string m_sAutoOpenPassword;

        /// <summary>
        /// Opens a recording as soon as the window loads: nOpenType is PlayerOpenDlg's OPEN_FILE,
        /// OPEN_FOLDER or OPEN_NETWORK, sSource the path or the recorder's address:port.
        /// </summary>
        public void SetAutoOpen(int nOpenType, string sSource, string sUser, string sPassword)
        {
            m_bAutoOpenFile = (nOpenType == PlayerOpenDlg.OPEN_FILE);
            m_bAutoOpenFolder = (nOpenType == PlayerOpenDlg.OPEN_FOLDER);
            m_bAutoOpenNetwork = (nOpenType == PlayerOpenDlg.OPEN_NETWORK);
            m_sAutoOpenSource = sSource;
            m_sAutoOpenUser = sUser;
            m_sAutoOpenPassword = sPassword;
        }

        private unsafe void PlayerOpenForm_Load(object sender, EventArgs e)
        {
            m_pInstalledPath = (sbyte*)Module1.ntdll_malloc(MAX_PATH);
            CopyString(m_pInstalledPath, MAX_PATH, Application.StartupPath);
            playerOpenDlg1.LoadOemSkin(Application.StartupPath, LANG);
            CIniFileTools oIniFile = new CIniFileTools();
            oIniFile.SetNewPathAndFileName(Application.StartupPath, "\\Captions\\" + LANG + "\\", "Playback.ini");
            m_sMsgConnectionFailed1 = oIniFile.Read("MESSAGES", "MSG_CONNECTION_FAILED1", "Connection Failed");
            m_sMsgConnectionFailed3 = oIniFile.Read("MESSAGES", "MSG_CONNECTION_FAILED3", "The file or folder does not exist.");
            if (m_bAutoOpenFile || m_bAutoOpenFolder || m_bAutoOpenNetwork)
            {
                BeginInvoke(new MethodInvoker(delegate { OpenInternal(true); }));
            }
        }

        private static unsafe void CopyString(sbyte* pDst, int nSize, string s)
        {
            IntPtr ip = Marshal.StringToHGlobalAnsi(s);
            Module1.strcpy_s(pDst, (ulong)nSize, (sbyte*)ip.ToPointer());
            Marshal.FreeHGlobal(ip);
        }

        /// <summary>
        /// bAutoOpen takes the source from the command line, once; otherwise from the dialog.
        /// </summary>
        private unsafe void OpenInternal(bool bAutoOpen)
        {
            int nOpenType;
            string sPath;
            string sUser;
            string sPassword;
            long nPort = 0;
            if (bAutoOpen)
            {
                nOpenType = m_bAutoOpenNetwork ? PlayerOpenDlg.OPEN_NETWORK : (m_bAutoOpenFolder ? PlayerOpenDlg.OPEN_FOLDER : PlayerOpenDlg.OPEN_FILE);
                sPath = m_sAutoOpenSource ?? "";
                sUser = m_sAutoOpenUser ?? "";
                sPassword = m_sAutoOpenPassword ?? "";
                int nColon = sPath.LastIndexOf(':');
                if (nOpenType == PlayerOpenDlg.OPEN_NETWORK && nColon > 0 && long.TryParse(sPath.Substring(nColon + 1), out nPort))
                {
                    sPath = sPath.Substring(0, nColon);
                }
                m_bAutoOpenFile = m_bAutoOpenFolder = m_bAutoOpenNetwork = false;
            }
            else
            {
                nOpenType = playerOpenDlg1.GetOpenType();
                sPath = (nOpenType == PlayerOpenDlg.OPEN_NETWORK) ? playerOpenDlg1.GetAddress() : playerOpenDlg1.GetPath();
                nPort = playerOpenDlg1.GetServerPort();
                sUser = playerOpenDlg1.GetUsername();
                sPassword = playerOpenDlg1.GetPassword();
            }
            if (nOpenType != PlayerOpenDlg.OPEN_NETWORK && !File.Exists(sPath) && !Directory.Exists(sPath))
            {
                GalraRo.MsgBox.ShowModal(m_sMsgConnectionFailed1, m_sMsgConnectionFailed3, (int)GalraRoDefines.MessageBoxIcon.Error, this, false);
                return;
            }

            // A file or folder is a source of port 0.
            stServerInfo oServerInfo = new stServerInfo();
            CopyString(oServerInfo.sAddress, MAX_PATH, sPath);
            oServerInfo.nPort = (nOpenType == PlayerOpenDlg.OPEN_NETWORK) ? (int)nPort : 0;
            CopyString(oServerInfo.sUser, 64, sUser);
            CopyString(oServerInfo.sPassword, 64, sPassword);
            sbyte* pLang = (sbyte*)Module1.ntdll_malloc(MAX_PATH);
            CopyString(pLang, MAX_PATH, LANG);
            ShowHourglass();
            m_pPlaybackForm = new PlaybackForm(false, false, m_pInstalledPath, pLang, &oServerInfo);
            Module1.strdel(pLang);
            m_pPlaybackForm.ClearCameraList();
            m_pPlaybackForm.SetInitialCamera(0);
            m_pPlaybackForm.EnableLogPanel(nOpenType == PlayerOpenDlg.OPEN_NETWORK);
            m_pPlaybackForm.FormClosed += new FormClosedEventHandler(PlaybackForm_FormClosed);
            HideHourglass();
            Hide();
            m_pPlaybackForm.Show();
        }

        private void PlaybackForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_pPlaybackForm = null;
            Show();
        }
    }
}
