/*
 * Edits one server of the client's list: name, address, network type, port, hidden flag and RTP
 * over TCP. Like LocalSetupDlg it holds no data of its own: the host pushes the values in with the
 * Set methods and reads them back with the Get methods after ButtonAccept. Accept is raised only
 * when the name and the address are filled and the port lies in 1..65535; otherwise a message box
 * tells what is wrong. Captions come from ClientSetup.ini.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using VstTools;

namespace ClientInterface
{
    public partial class ServerSetupDlg : UserControl
    {
        public event EventHandler ButtonAccept;
        protected virtual void OnButtonAccept(EventArgs e)
            { if (ButtonAccept != null) ButtonAccept(this, e); }

        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
            { if (ButtonCancel != null) ButtonCancel(this, e); }

        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Passed to every message box.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// Validation messages, replaced by LoadOemSkin.
        /// </summary>
        private string m_sMsgInvalidServer1 = "Invalid Server";
        private string m_sMsgNameEmpty2 = "The server name cannot be empty.";
        private string m_sMsgAddressEmpty2 = "The server address cannot be empty.";
        private string m_sMsgInvalidPort2 = "The port must be between 1 and 65535.";

        public ServerSetupDlg()
        {
            InitializeComponent();

            // The list index is the network type; LoadOemSkin renames the entries in place.
            cbNetworkType.AddString("Socket");
            cbNetworkType.AddString("HTTP");
            cbNetworkType.SelectedIndex = 0;
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        public string GetServerName() { return tbServerName.Text; }
        public void SetServerName(string sName) { tbServerName.Text = sName; }

        public string GetAddress() { return tbAddress.Text; }
        public void SetAddress(string sAddress) { tbAddress.Text = sAddress; }

        /// <summary>
        /// The index of the network type list; 0 is the socket connection.
        /// </summary>
        public long GetNetworkType() { return Math.Max(0, cbNetworkType.SelectedIndex); }
        /// <summary>
        /// A type outside the list selects type 0.
        /// </summary>
        public void SetNetworkType(long nType)
        {
            cbNetworkType.SelectedIndex = (nType >= 0 && nType < cbNetworkType.GetCount()) ? (int)nType : 0;
        }

        /// <summary>
        /// 0 when the port box holds no number.
        /// </summary>
        public long GetServerPort()
        {
            long nPort;
            return long.TryParse(tbPort.Text, out nPort) ? nPort : 0;
        }
        public void SetServerPort(long nPort) { tbPort.Text = nPort.ToString(); }

        public bool GetHiddenServer() { return checkHidden.Checked; }
        public void SetHiddenServer(bool bHidden) { checkHidden.Checked = bHidden; }

        public bool GetForceRtpOverTcp() { return checkForceRtpOverTcp.Checked; }
        public void SetForceRtpOverTcp(bool bForce) { checkForceRtpOverTcp.Checked = bForce; }

        /// <summary>
        /// Captions, network type names and messages from oPath\Captions\sLang\ClientSetup.ini;
        /// without the file the design-time texts stay.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            if (!m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "ClientSetup.ini"))
                return;

            m_oIniFile.LoadOemStringsFromTag(Controls);
            cbNetworkType.ModifyString(0, m_oIniFile.Read("LABELS", "LB_NETWORK_SOCKET", cbNetworkType.GetString(0)));
            cbNetworkType.ModifyString(1, m_oIniFile.Read("LABELS", "LB_NETWORK_HTTP", cbNetworkType.GetString(1)));

            m_sMsgInvalidServer1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_SERVER1", m_sMsgInvalidServer1);
            m_sMsgNameEmpty2 = m_oIniFile.Read("MESSAGES", "MSG_SERVER_NAME_EMPTY2", m_sMsgNameEmpty2);
            m_sMsgAddressEmpty2 = m_oIniFile.Read("MESSAGES", "MSG_SERVER_ADDRESS_EMPTY2", m_sMsgAddressEmpty2);
            m_sMsgInvalidPort2 = m_oIniFile.Read("MESSAGES", "MSG_SERVER_INVALID_PORT2", m_sMsgInvalidPort2);
        }

        /// <summary>
        /// Returns the message that refuses the values, or null when they can be accepted.
        /// </summary>
        private string ValidateValues()
        {
            if (tbServerName.Text.Trim() == "")
                return m_sMsgNameEmpty2;
            if (tbAddress.Text.Trim() == "")
                return m_sMsgAddressEmpty2;
            long nPort = GetServerPort();
            if (nPort < 1 || nPort > 65535)
                return m_sMsgInvalidPort2;
            return null;
        }

        private void BtnAccept_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            string sError = ValidateValues();
            if (sError != null)
            {
                MsgBox.ShowModal(m_sMsgInvalidServer1, sError, (int)GalraRoDefines.MessageBoxIcon.Warning, this, m_bEmbeddedMode);
                return;
            }
            OnButtonAccept(EventArgs.Empty);
        }

        private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            OnButtonCancel(EventArgs.Empty);
        }
    }
}
