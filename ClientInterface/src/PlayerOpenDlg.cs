/*
 * Start screen of the player: the user opens a video file, a recording folder or the recordings
 * of a network recorder (address, port, username, password). One radio button picks the source
 * and enables its fields; Browse buttons fill the file or folder from the standard dialogs.
 * ButtonOpen is raised only when the chosen source is filled in (a path, or an address with a port
 * in 1..65535); the host then reads the choice through GetOpenType and the getters. Captions come
 * from Playback.ini.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using VstTools;

namespace ClientInterface
{
    public partial class PlayerOpenDlg : UserControl
    {
        /// <summary>
        /// Sources returned by GetOpenType.
        /// </summary>
        public const int OPEN_FILE = 0;
        public const int OPEN_FOLDER = 1;
        public const int OPEN_NETWORK = 2;

        public event EventHandler ButtonOpen;
        protected virtual void OnButtonOpen(EventArgs e)
            { if (ButtonOpen != null) ButtonOpen(this, e); }

        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
            { if (ButtonCancel != null) ButtonCancel(this, e); }

        private CIniFileTools m_oIniFile = new CIniFileTools();
        private int m_nOpenType = OPEN_FILE;
        /// <summary>
        /// Validation messages and the file dialog filter, replaced by LoadOemSkin.
        /// </summary>
        private string m_sMsgInvalidSource1 = "Nothing to open";
        private string m_sMsgPathEmpty2 = "Please choose a file or a folder.";
        private string m_sMsgAddressEmpty2 = "Please enter the address and the port of the recorder.";
        private string m_sFileFilter = "Recordings (*.rec)|*.rec|All files (*.*)|*.*";

        public PlayerOpenDlg()
        {
            InitializeComponent();
            EnableControls();
        }

        /// <summary>
        /// OPEN_FILE, OPEN_FOLDER or OPEN_NETWORK.
        /// </summary>
        public int GetOpenType()
        {
            return m_nOpenType;
        }

        /// <summary>
        /// The file or the folder, as the open type says; empty for a network recorder.
        /// </summary>
        public string GetPath()
        {
            if (m_nOpenType == OPEN_FILE)
                return tbFile.Text;
            if (m_nOpenType == OPEN_FOLDER)
                return tbFolder.Text;
            return "";
        }

        public string GetAddress() { return tbAddress.Text; }

        /// <summary>
        /// 0 when the port box holds no number.
        /// </summary>
        public long GetServerPort()
        {
            long nPort;
            return long.TryParse(tbPort.Text, out nPort) ? nPort : 0;
        }

        public string GetUsername() { return tbUsername.Text; }
        public string GetPassword() { return tbPassword.Text; }

        /// <summary>
        /// Captions and messages from oPath\Captions\sLang\Playback.ini.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            if (!m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Playback.ini"))
                return;

            m_oIniFile.LoadOemStringsFromTag(Controls);
            m_sMsgInvalidSource1 = m_oIniFile.Read("MESSAGES", "MSG_OPEN_INVALID1", m_sMsgInvalidSource1);
            m_sMsgPathEmpty2 = m_oIniFile.Read("MESSAGES", "MSG_OPEN_PATH_EMPTY2", m_sMsgPathEmpty2);
            m_sMsgAddressEmpty2 = m_oIniFile.Read("MESSAGES", "MSG_OPEN_ADDRESS_EMPTY2", m_sMsgAddressEmpty2);
            m_sFileFilter = m_oIniFile.Read("LABELS", "LB_OPEN_FILE_FILTER", m_sFileFilter);
        }

        /// <summary>
        /// Only the fields of the chosen source can be edited.
        /// </summary>
        private void EnableControls()
        {
            tbFile.Enabled = m_nOpenType == OPEN_FILE;
            BtnBrowseFile.Enabled = m_nOpenType == OPEN_FILE;
            tbFolder.Enabled = m_nOpenType == OPEN_FOLDER;
            BtnBrowseFolder.Enabled = m_nOpenType == OPEN_FOLDER;
            bool bNetwork = m_nOpenType == OPEN_NETWORK;
            tbAddress.Enabled = bNetwork;
            tbPort.Enabled = bNetwork;
            tbUsername.Enabled = bNetwork;
            tbPassword.Enabled = bNetwork;
        }

        /// <summary>
        /// The radio buttons raise CheckedChanged only when they become checked, so unchecking the
        /// other two here sets off no handler.
        /// </summary>
        private void SelectOpenType(int nType)
        {
            m_nOpenType = nType;
            radioFile.Checked = nType == OPEN_FILE;
            radioFolder.Checked = nType == OPEN_FOLDER;
            radioNetwork.Checked = nType == OPEN_NETWORK;
            EnableControls();
        }

        private void radioFile_CheckedChanged(object sender, EventArgs e)
        {
            if (radioFile.Checked)
                SelectOpenType(OPEN_FILE);
        }

        private void radioFolder_CheckedChanged(object sender, EventArgs e)
        {
            if (radioFolder.Checked)
                SelectOpenType(OPEN_FOLDER);
        }

        private void radioNetwork_CheckedChanged(object sender, EventArgs e)
        {
            if (radioNetwork.Checked)
                SelectOpenType(OPEN_NETWORK);
        }

        private void BtnBrowseFile_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            using (OpenFileDialog oDialog = new OpenFileDialog())
            {
                oDialog.Filter = m_sFileFilter;
                oDialog.FileName = tbFile.Text;
                if (oDialog.ShowDialog(this) == DialogResult.OK)
                    tbFile.Text = oDialog.FileName;
            }
        }

        private void BtnBrowseFolder_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            using (FolderBrowserDialog oDialog = new FolderBrowserDialog())
            {
                oDialog.SelectedPath = tbFolder.Text;
                if (oDialog.ShowDialog(this) == DialogResult.OK)
                    tbFolder.Text = oDialog.SelectedPath;
            }
        }

        private void BtnOpen_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            string sError = null;
            if (m_nOpenType == OPEN_NETWORK)
            {
                long nPort = GetServerPort();
                if (tbAddress.Text.Trim() == "" || nPort < 1 || nPort > 65535)
                    sError = m_sMsgAddressEmpty2;
            }
            else if (GetPath().Trim() == "")
            {
                sError = m_sMsgPathEmpty2;
            }

            if (sError != null)
            {
                MsgBox.ShowModal(m_sMsgInvalidSource1, sError, (int)GalraRoDefines.MessageBoxIcon.Warning, this, false);
                return;
            }
            OnButtonOpen(EventArgs.Empty);
        }

        private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            OnButtonCancel(EventArgs.Empty);
        }
    }
}
