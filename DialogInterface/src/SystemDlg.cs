/*
 * Hosts the system settings panel as a user control that keeps an in-memory copy of server
 * settings and raises events for the actions the host must carry out. The host pushes state in
 * through setters and properties, such as license, counters, version, users, alarm devices, bridge
 * and geolocation values. After Accept it reads the edited values back the same way. The network,
 * streaming, alarm and advanced buttons open modal sub forms seeded from the fields, and values
 * flow back only when the sub form reports acceptance. The user, license, e-mail, push, wizard,
 * import, export and alarm-scan actions are forwarded as events, and EnableControls redraws the
 * labels and visibility from the fields after each state change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using VstTools;
using BriveVan;
using GarneNix;

namespace DialogInterface
{
    public partial class SystemDlg : UserControl
    {
        /// <summary>
        /// Raised only after a click on Accept passes ValidateData; the host then reads the edited
        /// values back through the public properties and getters.
        /// </summary>
        public event EventHandler ButtonAccept = null;
        /// <summary>
        /// Every On... method here follows the same pattern: it checks for subscribers and does
        /// nothing when none is attached, so clicks are silently ignored until the host subscribes.
        /// </summary>
        protected virtual void OnButtonAccept(EventArgs e)
        {
            if (ButtonAccept != null)
                ButtonAccept(this, e);
        }
        /// <summary>
        /// Raised on Cancel with no checks; nothing in this control rolls back values already
        /// accepted from sub forms, so the host decides what to discard.
        /// </summary>
        public event EventHandler ButtonCancel = null;
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (ButtonCancel != null)
                ButtonCancel(this, e);
        }
        /// <summary>
        /// The three user events pass the SimpleEventArgs from the user list through unchanged, so
        /// the host gets whatever row data the list supplies; this control keeps no user state of
        /// its own.
        /// </summary>
        public event SimpleEventHandler ButtonAddUser = null;
        protected virtual void OnButtonAddUser(SimpleEventArgs e)
        {
            if (ButtonAddUser != null)
                ButtonAddUser(this, e);
        }
        public event SimpleEventHandler ButtonModifyUser = null;
        protected virtual void OnButtonModifyUser(SimpleEventArgs e)
        {
            if (ButtonModifyUser != null)
                ButtonModifyUser(this, e);
        }
        public event SimpleEventHandler ButtonDeleteUser = null;
        protected virtual void OnButtonDeleteUser(SimpleEventArgs e)
        {
            if (ButtonDeleteUser != null)
                ButtonDeleteUser(this, e);
        }
        public event EventHandler ButtonLicenseSettings = null;
        protected virtual void OnButtonLicenseSettings(EventArgs e)
        {
            if (ButtonLicenseSettings != null)
                ButtonLicenseSettings(this, e);
        }
        /// <summary>
        /// Raised only after the user confirms the reset prompt in BtnWizard_ButtonClick.
        /// </summary>
        public event EventHandler ButtonWizard = null;
        protected virtual void OnButtonWizard(EventArgs e)
        {
            if (ButtonWizard != null)
                ButtonWizard(this, e);
        }
        public event EventHandler ButtonEmailSettings = null;
        protected virtual void OnButtonEmailSettings(EventArgs e)
        {
            if (ButtonEmailSettings != null)
                ButtonEmailSettings(this, e);
        }
        public event EventHandler ButtonPushSettings = null;
        protected virtual void OnButtonPushSettings(EventArgs e)
        {
            if (ButtonPushSettings != null)
                ButtonPushSettings(this, e);
        }
        public event EventHandler ButtonFtpSettings = null;
        protected virtual void OnButtonFtpSettings(EventArgs e)
        {
            if (ButtonFtpSettings != null)
                ButtonFtpSettings(this, e);
        }
        /// <summary>
        /// Import and export carry the chosen file path in StringEventArgs; this control does no
        /// file reading or writing itself.
        /// </summary>
        public event StringEventHandler ButtonImport = null;
        protected virtual void OnButtonImport(StringEventArgs e)
        {
            if (ButtonImport != null)
                ButtonImport(this, e);
        }
        public event StringEventHandler ButtonExport = null;
        protected virtual void OnButtonExport(StringEventArgs e)
        {
            if (ButtonExport != null)
                ButtonExport(this, e);
        }

        /// <summary>
        /// Relayed from the alarm sub form while it is open; results are handed back through
        /// SetAlarmScanResult, which reaches that same open form.
        /// </summary>
        public event ConnectionEventHandler ButtonAlarmScan = null;
        protected virtual void OnButtonAlarmScan(ConnectionEventArgs e)
        {
            if (ButtonAlarmScan != null)
                ButtonAlarmScan(this, e);
        }

        // Members
        string m_sOemRegistered = "Registered";
        string m_sOemUnregistered = "Unregistered";
        /// <summary>
        /// Caption and message strings start as built-in text and are replaced from the language
        /// ini in LoadOemSkin; if the ini cannot be opened they keep these values.
        /// </summary>
        string m_sOemMsgInvalidPort1 = "Invalid Port Number";
        string m_sOemMsgInvalidPort2 = "The port number must be between 1-65535.";
        string m_sOemMsgPortsAreSame1 = "Invalid Port Numbers";
        string m_sOemMsgPortsAreSame2 = "The port numbers must be different.";
        string m_sOemMsgWizardConfirm1 = "Reset Configuration";
        string m_sOemMsgWizardConfirm2 = "You are about to lose ALL your configuration. Are you sure you want to continue?";
        string m_sOemLbVersion = "Version:";
        string m_sOemLbCamPack = "Camera Pack:";
        string m_sOemLbIpAddress = "IP Address:";
        string m_sOemPath = "";
        string m_sOemLang = "English";
        CIniFileTools m_oIniFile = new CIniFileTools();
        CIniFileTools m_oIniFileGlobal = new CIniFileTools();
        /// <summary>
        /// Network values are handed to NetworkSettingsForm and copied back on accept; the host
        /// reads them through the properties.
        /// </summary>
        int m_nControlPort = 9393;
        int m_nStreamPort = 9394;
        int m_nRtspPort = 9395;
        int m_nHttpPort = 80;
        bool m_bDHCP = true;
        string m_sIpAddress = "192.168.1.10";
        string m_sSubnetMask = "255.255.255.0";
        string m_sDefaultGateway = "192.168.1.1";
        string m_sDnsServer = "192.168.1.1";
        /// <summary>
        /// Set to true only when an accepted network dialog changed DHCP or an address field;
        /// nothing in this class resets it afterwards.
        /// </summary>
        bool m_bSaveNetworkSettings = false;
        int m_nVideoCodec = 0;
        bool m_bBandwidthUnlimited = true;
        int m_nBandwidthValue = 600;
        bool m_bIgnoreHikvision = false;
        bool m_bOnvifSharedPtzPresets = true;
        bool m_bOnvifObjStreamTopmost = false;
        bool m_bOnvifSendMotionOnObjects = true;
        bool m_bOnvifSendMotionOnPerson = true;
        bool m_bOnvifSendMotionOnVehicule = true;
        bool m_bOnvifSendMotionOnOther = false;
        int m_nFirstOnvifUdpPort = 9400;
        bool m_bMilestoneBridgeEnabled = false;

        string m_sMilestoneAddr = "192.168.0.200";
        int m_nMilestonePort = 9090;
        int m_nMilestoneMipPort = 52123;
        string m_sMilestoneMipPassword = "1111";
        bool m_bExacqVisionBridgeEnabled = false;
        string m_sExacqVisionAddr = "192.168.0.202";
        int m_nExacqVisionPort = 22609;
        string m_sExacqVisionUsername = "admin";
        string m_sExacqVisionPassword = "admin256";
        int m_nExacqVisionOneTrackId = 1;
        bool m_bGenetecBridgeEnabled = false;
        string m_sGenetecAddr = "192.168.0.201";
        int m_nGenetecPort = 5500;
        string m_sGenetecUsername = "admin";
        string m_sGenetecPassword = "1111";

        string m_sFileCountries = "";
        string m_sFileCities = "";
        string m_sCityLatitude = "";
        string m_sCityLongitude = "";
        string m_sManualLatitude = "";
        string m_sManualLongitude = "";
        bool m_bManualCoordinatesMode = false;

        /// <summary>
        /// SetDevices stores the caller's list objects, not copies, and GetDevices hands back
        /// whatever references these fields hold after the alarm form's GetDevices.
        /// </summary>
        List <stAlarmDevice> m_oAlarmDevices = new List<stAlarmDevice>();
        List<AlarmPins> m_oInputPinsList = new List<AlarmPins>();
        List<AlarmPins> m_oOutputPinsList = new List<AlarmPins>();
        List<EventTriggers> m_oEventTriggersList = new List<EventTriggers>();
        List<Maxibus> m_oMaxibusList = new List<Maxibus>();
        /// <summary>
        /// There are 64 alarm input and output slots, indexed 0 to 63; the accessors ignore writes
        /// outside that range and return fallbacks for reads.
        /// </summary>
        string[] m_sAlarmInputName = new string[64];
        string[] m_sAlarmOutputName = new string[64];
        int[] m_nAlarmInputType = new int[64];
        int[] m_nAlarmOutputType = new int[64];
        string m_sVersion = "2.7.4";
        string m_sVersionCamPack = "2.7.4.0";
        bool m_bShowCamPack = false;
        /// <summary>
        /// One flag per camera port 0 to 255, pushed item by item into the alarm form each time it
        /// opens.
        /// </summary>
        bool[] m_bInUseCamPorts = new bool[256];

        bool m_bRegistered = false;
        bool m_bHealthMode = false;
        bool m_bIotMode = false;
        /// <summary>
        /// The sub form currently shown modally, or null; it lets CloseSubForms and
        /// SetAlarmScanResult reach the open dialog from outside the click handler that created it.
        /// </summary>
        Form m_oSubForm = null;
        /// <summary>
        /// Passed to MsgBox and to every sub form constructor, so the message boxes and the dialogs
        /// all use the same mode.
        /// </summary>
        bool m_bEmbeddedMode = true;

        // Constructor
        public SystemDlg()
        {
            InitializeComponent();
            for (int i = 0; i < 256; i++)
                m_bInUseCamPorts[i] = false;
            for (int i = 0; i < 64; i++)
            {
                // Default names are 1-based text for 0-based slots: slot 0 is named "1" and slot
                // 63 is named "64".
                m_sAlarmInputName[i] = (i + 1).ToString();
                m_sAlarmOutputName[i] = (i + 1).ToString();
                m_nAlarmInputType[i] = 0;
                m_nAlarmOutputType[i] = 0;
            }
        }
        private void SystemDlg_Load(object sender, EventArgs e)
        {
            // Draws the license, version and address labels and applies the health or IoT layout
            // from whatever state was set before the control first loads.
            EnableControls();
        }
        /// <summary>
        /// Read at each sub form creation and message box, so a change applies to the next dialog
        /// opened and not to one already showing.
        /// </summary>
        public bool EmbeddedMode
        {
            get
            {
                return m_bEmbeddedMode;
            }
            set
            {
                m_bEmbeddedMode = value;
            }
        }
        public bool ShowMessageBox(String Title, String Description, Int64 Icon)
        {
            // Returns the MsgBox result; for the yes/no prompt in BtnWizard_ButtonClick, true
            // means the user agreed.
            return MsgBox.ShowModal(Title, Description,(int)Icon, this, m_bEmbeddedMode);
        }
        /// <summary>
        /// Stores path, language and mode flags first, because EnableControls and every sub form's
        /// LoadOemSkin reuse them; each ini file is read only if it can be opened under the given
        /// path plus \Captions\language\.
        /// </summary>
        public void LoadOemSkin(String oPath, String sLang, bool bHealthMode, bool bIotMode)
        {
            m_sOemPath = oPath;
            m_sOemLang = sLang;
            m_bHealthMode = bHealthMode;
            m_bIotMode = bIotMode;
            // Load base skin
            if (m_oIniFileGlobal.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "OEM.ini") == true)
            {
                lbCopyright.Text = m_oIniFileGlobal.Read("COMPANY", "COPYRIGHT", "© 2024 GardeNex Networks");
                lbAppTitle.Text = m_oIniFileGlobal.Read("COMPANY", "APPLICATION_TITLE ", "GardeNex OneTrack");
                // Health mode wins over IoT mode when both flags are set, because the else-if
                // branch is then never reached.
                if (bHealthMode)
                {
                    lbAppTitle.Text = m_oIniFileGlobal.Read("COMPANY", "APPLICATION_TITLE_HEALTH", "GardeNex Health Security");
                }
                else if (bIotMode)
                {
                    lbAppTitle.Text = m_oIniFileGlobal.Read("COMPANY", "APPLICATION_TITLE_VIDEOSENSE", "VideoSense");
                }
            }
            // Load screen skin
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "System.ini") == true)
            {
                // Receives the whole control collection, whose Tag values such as BTN_ACCEPT
                // follow the same naming as the ini keys read below.
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                m_sOemRegistered = m_oIniFile.Read("LABELS", "LB_REGISTERED ", "Registered");
                m_sOemUnregistered = m_oIniFile.Read("LABELS", "LB_UNREGISTERED ", "Unregistered");
                m_sOemMsgInvalidPort1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_PORT_1", "Invalid Port Number");
                m_sOemMsgInvalidPort2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_PORT_2", "The port number must be between 1-65535.");
                m_sOemMsgPortsAreSame1 = m_oIniFile.Read("MESSAGES", "MSG_PORTS_ARE_SAME1", "Invalid Port Numbers");
                m_sOemMsgPortsAreSame2 = m_oIniFile.Read("MESSAGES", "MSG_PORTS_ARE_SAME2", "The port numbers must be different.");
                m_sOemMsgWizardConfirm1 = m_oIniFile.Read("MESSAGES", "MSG_WIZARD_CONFIRM1", "Reset Configuration");
                m_sOemMsgWizardConfirm2 = m_oIniFile.Read("MESSAGES", "MSG_WIZARD_CONFIRM2", "You are about to lose ALL your configuration. Are you sure you want to continue?");
                m_sOemLbVersion = m_oIniFile.Read("LABELS", "LB_VERSION", "Version:");
                m_sOemLbCamPack = m_oIniFile.Read("LABELS", "LB_CAM_PACK", "Camera Pack:");
                m_sOemLbIpAddress = m_oIniFile.Read("LABELS", "LB_IP_ADDRESS", "IP Address:");
                ListUsers.Header = m_oIniFile.Read("LABELS", "LB_USERNAME ", "Username");
                // The redraw is needed because the label texts built in EnableControls embed the
                // strings just read; it runs only when System.ini opened.
                EnableControls();
            }
        }
        /// <summary>
        /// Rebuilds every derived label from the fields and applies visibility; callers invoke it
        /// after a state change instead of setting these labels directly.
        /// </summary>
        private void EnableControls()
        {
            if (m_bRegistered == true)
                lbLicenseState.Text = m_sOemRegistered;
            else
                lbLicenseState.Text = m_sOemUnregistered;
            // The days-left labels show only for an unregistered license.
            lbDaysLeft.Visible = (!m_bRegistered);
            lbDaysLeftCount.Visible = (!m_bRegistered);
            // Example: caption "Version:" and m_sVersion "2.7.4" give the label text "Version:
            // 2.7.4".
            lbVersion.Text = m_sOemLbVersion + " " + m_sVersion;
            lbCamPack.Text = m_sOemLbCamPack + " " + m_sVersionCamPack;
            lbCamPack.Visible = m_bShowCamPack;
            lbIpAddress.Text = m_sOemLbIpAddress + " " + m_sIpAddress;

            // Health or IoT mode
            bool healthOrIot = (m_bHealthMode || m_bIotMode);
            // In health or IoT mode the three per-type limit rows and the license button are
            // hidden and a single total row is shown instead; the wizard row hides only in IoT
            // mode.
            BtnLicenseSettings.Visible = !healthOrIot;
            lbMaxCam1.Visible = !healthOrIot;
            lbMaxCam2.Visible = !healthOrIot;
            lbMaxCam3.Visible = !healthOrIot;
            lbMaxCamTotal.Visible = healthOrIot;
            lbCounter1.Visible = !healthOrIot;
            lbCounter2.Visible = !healthOrIot;
            lbCounter3.Visible = !healthOrIot;
            lbCounterTotal.Visible = healthOrIot;
            BtnWizard.Visible = !m_bIotMode;
            lbWizardDesc.Visible = !m_bIotMode;

            // The layout moves go one way: nothing here puts the controls back if the mode flags
            // later turn false. Repeating the call gives the same positions, because every target
            // is read from controls that are not moved.
            if (healthOrIot)
            {
                // The left edge of the user group doubles as spacing. With designer sizes at 96
                // DPI: padding is 16, the version group moves to the license group's spot at
                // (411,55) with size 403x229, the accept row lands at 293 + 164 + 16 = 473, and
                // the address label lands at 145 + 22 + 16 = 183.
                int padding = groupUserAccounts.Left;
                groupVersionInfo.Location = groupLicenseInfo.Location;
                groupVersionInfo.Height = groupUserAccounts.Height;
                groupVersionInfo.Width = groupAdvanced.Width;
                groupLicenseInfo.Visible = false;
                groupNetworkSettings.Height = groupAdvanced.Height;
                BtnAccept.Top = groupAdvanced.Top + groupAdvanced.Height + padding;
                BtnCancel.Top = BtnAccept.Top;
                lbIpAddress.Left = lbMaxCamTotal.Left;
                lbIpAddress.Top = lbMaxCamTotal.Top + lbMaxCamTotal.Height + padding;
            }
        }
        private void BtnAccept_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // Accept is raised only when ValidateData returns true.
            if (ValidateData() == true)
            {
                EventArgs oEventArgs = new EventArgs();
                OnButtonAccept(oEventArgs);
            }
        }
        private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            EventArgs oEventArgs = new EventArgs();
            OnButtonCancel(oEventArgs);
        }
        private void ListUsers_ButtonAdd(object sender, SimpleEventArgs e)
        {
            OnButtonAddUser(e);
        }
        private void ListUsers_ButtonModify(object sender, SimpleEventArgs e)
        {
            OnButtonModifyUser(e);
        }
        private void ListUsers_ButtonDelete(object sender, SimpleEventArgs e)
        {
            OnButtonDeleteUser(e);
        }
        public void ClearUserList()
        {
            // ClearUserList followed by AddUser for each name rebuilds the list; AddUser appends,
            // so skipping the clear duplicates entries.
            ListUsers.Clear();
        }
        public void AddUser(String sName)
        {
            ListUsers.AddLine(sName);
        }
        private void BtnLicenseSettings_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            EventArgs oEventArgs = new EventArgs();
            OnButtonLicenseSettings(oEventArgs);
        }
        public void SetLicenseInfo(bool bRegistered, Int64 nDaysLeft)
        {
            // The days-left count is written even when registered; EnableControls then hides it
            // and switches the state label at once.
            m_bRegistered = bRegistered;
            lbDaysLeftCount.Text = nDaysLeft.ToString();
            EnableControls();
        }
        /// <summary>
        /// Does not call EnableControls: the counter labels are written directly, and their
        /// visibility comes from the last EnableControls run.
        /// </summary>
        public void SetLicenseCounters(Int64 nCounter1, Int64 nCounter2, Int64 nCounter3)
        {
            lbCounter1.Text = nCounter1.ToString();
            lbCounter2.Text = nCounter2.ToString();
            lbCounter3.Text = nCounter3.ToString();
            // The total sums all three counters in 64-bit arithmetic, for example 4, 2 and 1 show
            // 7; it is visible only in health or IoT mode.
            lbCounterTotal.Text = (nCounter1 + nCounter2 + nCounter3).ToString();
        }
        private void tbControlPort_Validating(object sender, CancelEventArgs e)
        {
        }
        private void tbStreamPort_Validating(object sender, CancelEventArgs e)
        {
        }
        bool ValidatePortString(String sPort)
        {
            bool bRet = true;
            Int32 nPort = 0;
            // Validate range
            if (Int32.TryParse(sPort, out nPort) == true)
            {
                if ((nPort <= 0) || (nPort > 65535))
                    bRet = false;
            }
            else
            {
                bRet = false;
            }
            if (bRet == false)
                ShowMessageBox(m_sOemMsgInvalidPort1, m_sOemMsgInvalidPort2, (int)MsgBox.enType.MT_ERROR);
            return bRet;
        }
        private bool ValidateData()
        {
            return true;
        }

        #region properties
        public Int32 ControlPort
        {
            get { return m_nControlPort; }
            set { m_nControlPort = value; }
        }
        public Int32 StreamPort
        {
            get { return m_nStreamPort; }
            set { m_nStreamPort = value; }
        }
        public Int32 RtspPort
        {
            get { return m_nRtspPort; }
            set { m_nRtspPort = value; }
        }

        public Int32 HttpPort
        {
            get { return m_nHttpPort; }
            set { m_nHttpPort = value; }
        }

        /// <summary>
        /// Read-only: only an accepted network dialog with a changed address can set it.
        /// </summary>
        public bool SaveNetworkSettings
        {
            get { return m_bSaveNetworkSettings; }
        }
        public bool DHCP
        {
            get { return m_bDHCP; }
            set { m_bDHCP = value; }
        }
        /// <summary>
        /// These properties are plain field pass-throughs with no redraw, so a new IpAddress
        /// reaches lbIpAddress only on the next EnableControls call.
        /// </summary>
        public String IpAddress
        {
            get { return m_sIpAddress; }
            set { m_sIpAddress = value; }
        }
        public String SubnetMask
        {
            get { return m_sSubnetMask; }
            set { m_sSubnetMask = value; }
        }
        public String DefaultGateway
        {
            get { return m_sDefaultGateway; }
            set { m_sDefaultGateway = value; }
        }
        public String DnsServer
        {
            get { return m_sDnsServer; }
            set { m_sDnsServer = value; }
        }
        public int VideoCodec
        {
            get { return m_nVideoCodec; }
            set { m_nVideoCodec = value; }
        }
        public bool BandwidthUnlimited
        {
            get { return m_bBandwidthUnlimited; }
            set { m_bBandwidthUnlimited = value; }
        }
        public int BandwidthValue
        {
            get { return m_nBandwidthValue; }
            set { m_nBandwidthValue = value; }
        }
        /// <summary>
        /// Stored in the text box itself, not in a field, so the value is whatever the user typed
        /// there.
        /// </summary>
        public String SystemName
        {
            get { return tbSystemName.Text; }
            set { tbSystemName.Text = value; }
        }
        #endregion properties

        private void BtnNetworkSettings_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // Pattern shared by all sub forms: seed from the fields, load captions, show modally,
            // then copy back only if m_bAccepted is set.
            NetworkSettingsForm oForm = new NetworkSettingsForm(m_bEmbeddedMode);
            m_oSubForm = oForm;
            oForm.ControlPort = m_nControlPort;
            oForm.StreamPort = m_nStreamPort;
            oForm.RtspPort = m_nRtspPort;
            oForm.HttpPort = m_nHttpPort;
            oForm.DHCP = m_bDHCP;
            oForm.IpAddress = m_sIpAddress;
            oForm.SubnetMask = m_sSubnetMask;
            oForm.DefaultGateway = m_sDefaultGateway;
            oForm.DnsServer = m_sDnsServer;
            oForm.FirstOnvifUdpPort = m_nFirstOnvifUdpPort;

            oForm.LoadOemSkin(m_sOemPath, m_sOemLang);
            // ShowDialog blocks until the sub form closes, so m_oSubForm is non-null only for that
            // span.
            oForm.ShowDialog(this);
            m_oSubForm = null;

            if (oForm.m_bAccepted)
            {
                // The port values and the first ONVIF UDP port are always taken from an accepted
                // form, even when unchanged.
                m_nControlPort = oForm.ControlPort;
                m_nStreamPort = oForm.StreamPort;
                m_nRtspPort = oForm.RtspPort;
                m_nHttpPort = oForm.HttpPort;
                bool nNewDHCP = oForm.DHCP;
                String nNewIp = oForm.IpAddress;
                String nNewSubMask = oForm.SubnetMask;
                String nNewGateway = oForm.DefaultGateway;
                String nNewDns = oForm.DnsServer;
                // The address fields are compared as a group. If any one of DHCP, IP, mask,
                // gateway or DNS differs, all five are copied and the save flag is raised;
                // otherwise the old values stay. Example: when only the DNS entry changes, all
                // five are still rewritten and SaveNetworkSettings turns true.
                if ((nNewDHCP != m_bDHCP) || (nNewIp != m_sIpAddress) || (nNewSubMask != m_sSubnetMask) ||
                                (m_sDefaultGateway != nNewGateway) || (nNewDns != m_sDnsServer))
                {
                    m_bSaveNetworkSettings = true;
                    m_bDHCP = nNewDHCP;
                    m_sIpAddress = nNewIp;
                    m_sSubnetMask = nNewSubMask;
                    m_sDefaultGateway = nNewGateway;
                    m_sDnsServer = nNewDns;
                }
                m_nFirstOnvifUdpPort = oForm.FirstOnvifUdpPort;
            }
            oForm.Dispose();
        }

        private void BtnTransmissionSettings_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            TransmissionForm oForm = new TransmissionForm(m_bEmbeddedMode);
            // Codec and bandwidth are copied back only on accept, and without the change tracking
            // used for the network addresses.
            m_oSubForm = oForm;
            oForm.VideoCodec = m_nVideoCodec;
            oForm.BandwidthUnlimited = m_bBandwidthUnlimited;
            oForm.BandwidthValue = m_nBandwidthValue;

            oForm.LoadOemSkin(m_sOemPath, m_sOemLang);
            oForm.ShowDialog(this);
            m_oSubForm = null;

            if (oForm.m_bAccepted == true)
            {
                m_nVideoCodec = oForm.VideoCodec;
                m_bBandwidthUnlimited = oForm.BandwidthUnlimited;
                m_nBandwidthValue = oForm.BandwidthValue;
            }
            oForm.Dispose();
        }
        private void Alarm_ButtonScan(object sender, ConnectionEventArgs e)
        {
            OnButtonAlarmScan(e);
        }
        private void BtnAlarmSettings_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            AlarmSettingsForm2 oForm = new AlarmSettingsForm2(m_bEmbeddedMode);
            m_oSubForm = oForm;
            // Scan clicks in the alarm form reach the host through Alarm_ButtonScan and the
            // ButtonAlarmScan event while this dialog is modal.
            oForm.ButtonScan += new ConnectionEventHandler(Alarm_ButtonScan);
            oForm.SetDevices(m_oAlarmDevices, m_oInputPinsList, m_oOutputPinsList, m_oEventTriggersList, m_oMaxibusList);
            // All 256 port flags are copied, including those never set, which stay false.
            for (int i = 0; i < 256; i++)
                oForm.SetInUseCamPorts(i, m_bInUseCamPorts[i]);

            oForm.LoadOemSkin(m_sOemPath, m_sOemLang);
            oForm.ShowDialog(this);
            m_oSubForm = null;

            if (oForm.m_bAccepted == true)
            {
                // On accept the form writes its lists back into the fields through ref; on cancel
                // the fields keep the references they had.
                oForm.GetDevices(ref m_oAlarmDevices, ref m_oInputPinsList, ref m_oOutputPinsList, ref m_oEventTriggersList, ref m_oMaxibusList);
            }
            oForm.Dispose();
        }

        private void BtnWizard_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // The reset event is raised only when the user answers yes.
            if (ShowMessageBox(m_sOemMsgWizardConfirm1, m_sOemMsgWizardConfirm2, (int)MsgBox.enType.MT_INFOYESNO) == true)
            {
                EventArgs oEventArgs = new EventArgs();
                OnButtonWizard(oEventArgs);
            }
        }

        private void BtnEmailSettings_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            EventArgs oEventArgs = new EventArgs();
            OnButtonEmailSettings(oEventArgs);
        }
        public void SetDevices(List<stAlarmDevice> alarmDevices, List<AlarmPins> inputPins, List<AlarmPins> outputPins,
                                List<EventTriggers> eventTriggers, List<Maxibus> maxibuses)
        {
            // Stores the caller's list objects themselves, not copies.
            m_oAlarmDevices = alarmDevices;
            m_oInputPinsList = inputPins;
            m_oOutputPinsList = outputPins;
            m_oEventTriggersList = eventTriggers;
            m_oMaxibusList = maxibuses;
        }
        /// <summary>
        /// Returns the stored references; if SetDevices was never called, these are the empty lists
        /// created with the control.
        /// </summary>
        public void GetDevices(ref List<stAlarmDevice> alarmDevices, ref List<AlarmPins> inputPins, ref List<AlarmPins> outputPins,
                                ref List<EventTriggers> eventTriggers, ref List<Maxibus> maxibuses)
        {
            alarmDevices = m_oAlarmDevices;
            inputPins = m_oInputPinsList;
            outputPins = m_oOutputPinsList;
            eventTriggers = m_oEventTriggersList;
            maxibuses = m_oMaxibusList;
        }
        public void SetAlarmInputName(Int32 nIndex, String sName)
        {
            // An out-of-range index is ignored silently; the getter returns an empty string for
            // the same range.
            if ((nIndex >= 0) && (nIndex < 64))
                m_sAlarmInputName[nIndex] = sName;
        }
        public String GetAlarmInputName(Int32 nIndex)
        {
            if ((nIndex >= 0) && (nIndex < 64))
                return (m_sAlarmInputName[nIndex]);
            else
                return "";
        }
        public void SetAlarmOutputName(Int32 nIndex, String sName)
        {
            if ((nIndex >= 0) && (nIndex < 64))
                m_sAlarmOutputName[nIndex] = sName;
        }
        public String GetAlarmOutputName(Int32 nIndex)
        {
            if ((nIndex >= 0) && (nIndex < 64))
                return (m_sAlarmOutputName[nIndex]);
            else
                return "";
        }
        public void SetAlarmInputType(Int32 nIndex, Int32 nType)
        {
            // Both index and type must be in range; a type below 0 or above enRelayInputs.MaxValue
            // leaves the old type in place.
            if ((nIndex >= 0) && (nIndex < 64))
                if ((nType >= 0) && (nType <= (int)VstPublicDefines.enRelayInputs.MaxValue))
                    m_nAlarmInputType[nIndex] = nType;
        }
        public Int32 GetAlarmInputType(Int32 nIndex)
        {
            // Outside 0 to 63 the getter reports Disabled instead of failing.
            if ((nIndex >= 0) && (nIndex < 64))
                return (m_nAlarmInputType[nIndex]);
            else
                return (int)VstPublicDefines.enRelayInputs.Disabled;
        }
        public void SetAlarmOutputType(Int32 nIndex, Int32 nType)
        {
            // Output types are capped at enRelayOutputs.Intrusion, so no higher output value is
            // accepted.
            if ((nIndex >= 0) && (nIndex < 64))
                if ((nType >= 0) && (nType <= (int)VstPublicDefines.enRelayOutputs.Intrusion))
                    m_nAlarmOutputType[nIndex] = nType;
        }
        public Int32 GetAlarmOutputType(Int32 nIndex)
        {
            if ((nIndex >= 0) && (nIndex < 64))
                return (m_nAlarmOutputType[nIndex]);
            else
                return (int)VstPublicDefines.enRelayOutputs.Disabled;
        }

        public void SetVersion(String name)
        {
            // The version setters redraw right away, unlike the plain properties.
            m_sVersion = name;
            EnableControls();
        }
        public void SetVersionCamPack(bool bShow, String name)
        {
            // The camera pack name is stored either way; the label shows only when bShow is true.
            m_sVersionCamPack = name;
            m_bShowCamPack = bShow;
            EnableControls();
        }
        public void SetInUseCamPorts(int nPort, bool bInUse)
        {
            // Accepts ports 0 to 255, matching the array size; other ports are dropped.
            if ((nPort >= 0) && (nPort <= 255))
                m_bInUseCamPorts[nPort] = bInUse;
        }
        public void CloseSubForms()
        {
            // Closing the modal sub form makes its ShowDialog return, so the click handler that
            // opened it continues with its m_bAccepted check and copy-back.
            if (m_oSubForm != null)
                m_oSubForm.Close();
        }

        /// <summary>
        /// The ONVIF and bridge properties below hold values edited only through AdvancedForm; they
        /// never touch controls.
        /// </summary>
        public bool IgnoreHikvision
        {
            get { return m_bIgnoreHikvision; }
            set { m_bIgnoreHikvision = value; }
        }
        public bool OnvifSharePtzPresets
        {
            get { return m_bOnvifSharedPtzPresets; }
            set { m_bOnvifSharedPtzPresets = value; }
        }
        public bool OnvifObjStreamTopmost
        {
            get { return m_bOnvifObjStreamTopmost; }
            set { m_bOnvifObjStreamTopmost = value; }
        }
        public bool OnvifSendMotionOnObjects
        {
            get { return m_bOnvifSendMotionOnObjects; }
            set { m_bOnvifSendMotionOnObjects = value; }
        }
        public bool OnvifSendMotionOnPerson
        {
            get { return m_bOnvifSendMotionOnPerson; }
            set { m_bOnvifSendMotionOnPerson = value; }
        }
        public bool OnvifSendMotionOnVehicule
        {
            get { return m_bOnvifSendMotionOnVehicule; }
            set { m_bOnvifSendMotionOnVehicule = value; }
        }
        public bool OnvifSendMotionOnOther
        {
            get { return m_bOnvifSendMotionOnOther; }
            set { m_bOnvifSendMotionOnOther = value; }
        }
        public int FirstOnvifUdpPort
        {
            get { return m_nFirstOnvifUdpPort; }
            set { m_nFirstOnvifUdpPort = value; }
        }
        public bool MilestoneBridgeEnabled
        {
            get { return m_bMilestoneBridgeEnabled; }
            set { m_bMilestoneBridgeEnabled = value; }
        }
        public string MilestoneAddr
        {
            get { return m_sMilestoneAddr; }
            set { m_sMilestoneAddr = value; }
        }
        public int MilestonePort
        {
            get { return m_nMilestonePort; }
            set { m_nMilestonePort = value; }
        }
        public int MilestoneMipPort
        {
            get { return m_nMilestoneMipPort; }
            set { m_nMilestoneMipPort = value; }
        }
        public string MilestoneMipPassword
        {
            get { return m_sMilestoneMipPassword; }
            set { m_sMilestoneMipPassword = value; }
        }

        public bool ExacqVisionBridgeEnabled
        {
            get { return m_bExacqVisionBridgeEnabled; }
            set { m_bExacqVisionBridgeEnabled = value; }
        }
        public string ExacqVisionAddr
        {
            get { return m_sExacqVisionAddr; }
            set { m_sExacqVisionAddr = value; }
        }
        public int ExacqVisionPort
        {
            get { return m_nExacqVisionPort; }
            set { m_nExacqVisionPort = value; }
        }
        public string ExacqVisionUsername
        {
            get { return m_sExacqVisionUsername; }
            set { m_sExacqVisionUsername = value; }
        }
        public string ExacqVisionPassword
        {
            get { return m_sExacqVisionPassword; }
            set { m_sExacqVisionPassword = value; }
        }
        public int ExacqVisionOneTrackId
        {
            get { return m_nExacqVisionOneTrackId; }
            set { m_nExacqVisionOneTrackId = value; }
        }
        public bool GenetecBridgeEnabled
        {
            get { return m_bGenetecBridgeEnabled; }
            set { m_bGenetecBridgeEnabled = value; }
        }
        public string GenetecAddr
        {
            get { return m_sGenetecAddr; }
            set { m_sGenetecAddr = value; }
        }
        public int GenetecPort
        {
            get { return m_nGenetecPort; }
            set { m_nGenetecPort = value; }
        }
        public string GenetecUsername
        {
            get { return m_sGenetecUsername; }
            set { m_sGenetecUsername = value; }
        }
        public string GenetecPassword
        {
            get { return m_sGenetecPassword; }
            set { m_sGenetecPassword = value; }
        }
        private void BtnAdvancedSettings_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // Every value is seeded before LoadOemSkin and the geolocation calls, and the
            // coordinate state is pushed in last, just before the modal show.
            AdvancedForm oForm = new AdvancedForm(m_bEmbeddedMode);
            m_oSubForm = oForm;
            oForm.IgnoreHikvision = m_bIgnoreHikvision;
            oForm.OnvifSharePtzPresets = m_bOnvifSharedPtzPresets;
            oForm.OnvifObjStreamTopmost = m_bOnvifObjStreamTopmost;
            oForm.OnvifSendMotionOnObjects = m_bOnvifSendMotionOnObjects;
            oForm.OnvifSendMotionOnPerson = m_bOnvifSendMotionOnPerson;
            oForm.OnvifSendMotionOnVehicule = m_bOnvifSendMotionOnVehicule;
            oForm.OnvifSendMotionOnOther = m_bOnvifSendMotionOnOther;
            oForm.MilestoneBridgeEnabled = m_bMilestoneBridgeEnabled;
            oForm.MilestoneAddr = m_sMilestoneAddr;
            oForm.MilestonePort = m_nMilestonePort;
            oForm.MilestoneMipPort = m_nMilestoneMipPort;
            oForm.MilestoneMipPassword = m_sMilestoneMipPassword;

            oForm.ExacqVisionBridgeEnabled = m_bExacqVisionBridgeEnabled;
            oForm.ExacqVisionAddr = m_sExacqVisionAddr;
            oForm.ExacqVisionPort = m_nExacqVisionPort;
            oForm.ExacqVisionUsername = m_sExacqVisionUsername;
            oForm.ExacqVisionPassword = m_sExacqVisionPassword;
            oForm.ExacqVisionOneTrackId = m_nExacqVisionOneTrackId;

            oForm.GenetecBridgeEnabled= m_bGenetecBridgeEnabled;
            oForm.GenetecAddr = m_sGenetecAddr;
            oForm.GenetecPort = m_nGenetecPort;
            oForm.GenetecUsername = m_sGenetecUsername;
            oForm.GenetecPassword = m_sGenetecPassword;

            oForm.LoadOemSkin(m_sOemPath, m_sOemLang);
            // Country and city file names come from SetGeolocationFiles; both stay empty until the
            // host sets them.
            oForm.LoadGeolocationFiles(m_sFileCountries, m_sFileCities);
            oForm.SelectCityByCoordinates(m_sCityLatitude, m_sCityLongitude);
            oForm.SetManualCoordinates(m_sManualLatitude, m_sManualLongitude);
            oForm.SetCoordinatesMode(m_bManualCoordinatesMode);
            oForm.ShowDialog(this);
            m_oSubForm = null;
            
            if (oForm.m_bAccepted == true)
            {
               m_bIgnoreHikvision = oForm.IgnoreHikvision;
               m_bOnvifSharedPtzPresets = oForm.OnvifSharePtzPresets;
               m_bOnvifObjStreamTopmost = oForm.OnvifObjStreamTopmost;
               m_bOnvifSendMotionOnObjects = oForm.OnvifSendMotionOnObjects;
               m_bOnvifSendMotionOnPerson = oForm.OnvifSendMotionOnPerson;
               m_bOnvifSendMotionOnVehicule = oForm.OnvifSendMotionOnVehicule;
               m_bOnvifSendMotionOnOther = oForm.OnvifSendMotionOnOther;
               m_bMilestoneBridgeEnabled = oForm.MilestoneBridgeEnabled;
               m_sMilestoneAddr = oForm.MilestoneAddr;
               m_nMilestonePort = oForm.MilestonePort;
               m_nMilestoneMipPort = oForm.MilestoneMipPort;
               m_sMilestoneMipPassword = oForm.MilestoneMipPassword;

               m_bExacqVisionBridgeEnabled = oForm.ExacqVisionBridgeEnabled;
               m_sExacqVisionAddr = oForm.ExacqVisionAddr;
               m_nExacqVisionPort = oForm.ExacqVisionPort;
               m_sExacqVisionUsername = oForm.ExacqVisionUsername;
               m_sExacqVisionPassword = oForm.ExacqVisionPassword;
               m_nExacqVisionOneTrackId = oForm.ExacqVisionOneTrackId;

               m_bGenetecBridgeEnabled = oForm.GenetecBridgeEnabled;
               m_sGenetecAddr = oForm.GenetecAddr;
               m_nGenetecPort = oForm.GenetecPort;
               m_sGenetecUsername = oForm.GenetecUsername;
               m_sGenetecPassword = oForm.GenetecPassword;
                // Coordinates and mode are read back through ref straight into the fields; like
                // the property copies above, this runs only on accept.
                oForm.GetCityCoordinates(ref m_sCityLatitude, ref m_sCityLongitude);
                oForm.GetManualCoordinates(ref m_sManualLatitude, ref m_sManualLongitude);
                oForm.GetCoordinatesMode(ref m_bManualCoordinatesMode);
            }
            oForm.Dispose();
        }

        public void SetGeolocationFiles(string sFileCountries, string sFileCities)
        {
            m_sFileCountries = sFileCountries;
            m_sFileCities = sFileCities;
        }

        /// <summary>
        /// These geolocation setters only store values; the values reach AdvancedForm the next time
        /// it opens.
        /// </summary>
        public void SelectCityByCoordinates(String sLatitude, String sLongitude)
        {
            m_sCityLatitude = sLatitude;
            m_sCityLongitude = sLongitude;
        }
        public void GetCityCoordinates(ref String sLatitude, ref String sLongitude)
        {
            sLatitude = m_sCityLatitude;
            sLongitude = m_sCityLongitude;
        }
        public void SetManualCoordinates(String sLatitude, String sLongitude)
        {
            m_sManualLatitude = sLatitude;
            m_sManualLongitude = sLongitude;
        }
        public void GetManualCoordinates(ref String sLatitude, ref String sLongitude)
        {
            sLatitude = m_sManualLatitude;
            sLongitude = m_sManualLongitude;
        }
        public void SetCoordinatesMode(bool bManual)
        {
            m_bManualCoordinatesMode = bManual;
        }
        public void GetCoordinatesMode(ref bool bManual)
        {
            bManual = m_bManualCoordinatesMode;
        }

        private void BtnImport_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // The chosen path goes out as the string of StringEventArgs with both integers set to
            // 0; a cancelled dialog raises nothing.
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Config Files (.cfg)|*.cfg";
            fileDialog.FilterIndex = 1;
            fileDialog.Multiselect = false;
            // Show open file dialog
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Return file name to parent
                StringEventArgs args = new StringEventArgs(0, 0, fileDialog.FileName);
                OnButtonImport(args);
            }
        }

        private void BtnExport_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // Export suggests a backup file name and the .cfg extension; RestoreDirectory is set
            // only here, not on import.
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "Config Files (.cfg)|*.cfg";
            fileDialog.FilterIndex = 1;
            fileDialog.RestoreDirectory = true;
            fileDialog.DefaultExt = ".cfg";
            fileDialog.FileName = "OneTrackServerConfigBackup.cfg";
            // Show save file dialog
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Return file name to parent
                StringEventArgs args = new StringEventArgs(0, 0, fileDialog.FileName);
                OnButtonExport(args);
            }
        }

        public void SetAlarmScanResult(ref List<String> strList)
        {
            // Forwards scan results to the open sub form when it is the alarm form; with no
            // open alarm form the results are dropped.
            if (m_oSubForm == null)
                return;
            AlarmSettingsForm2 oAlarmSettingsForm = m_oSubForm as AlarmSettingsForm2;
            if (oAlarmSettingsForm != null)
                oAlarmSettingsForm.SetScanResult(ref strList);
        }

        public int GetDlgHeight()
        {
            // The height includes the same left-margin padding used in EnableControls. At designer
            // sizes the normal layout gives 527 + 38 + 16 = 581 and the health or IoT layout gives
            // 473 + 38 + 16 = 527, so call this after EnableControls so the moved button is
            // measured.
            int padding = groupUserAccounts.Left;
            return BtnAccept.Top + BtnAccept.Height + padding;
        }

        private void BtnPushSettings_ButtonClick(object sender, ButtonEventArgs e)
        {
            EventArgs oEventArgs = new EventArgs();
            OnButtonPushSettings(oEventArgs);
        }

        private void BtnFtpSettings_ButtonClick(object sender, ButtonEventArgs e)
        {
            EventArgs oEventArgs = new EventArgs();
            OnButtonFtpSettings(oEventArgs);
        }
    }
}
