/*
 * Network part of the communication settings: the address and port of the camera (or of the
 * video server with UseVideoServer) with the data port of a PTZ camera behind a video server,
 * the RTSP URLs with their sub-stream choice for the RTSP protocol id (a camera reached by RTSP
 * needs no address row, its URL names it), RTP over TCP for RTSP and ONVIF, the credentials, and
 * the Discover (ONVIF camera) and Connect buttons. The rows shown follow the protocol id, the PTZ
 * and video-server flags and the wizard mode (mode 2, the PTZ step, keeps only the address,
 * ports and credentials) and are stacked from the top; GetDynamicHeight is the bottom of the
 * last row shown. Ports read back as 0 when their box holds no number.
 */
using System;
using System.Windows.Forms;

namespace DialogInterface
{
    /// <summary>
    /// A Windows Forms control whose rows are shown, hidden and re-stacked by EnableControls. Every
    /// setter for the protocol ids, the wizard mode, PtzCamera and UseVideoServer calls it again,
    /// so the layout follows the current values in whatever order they were set. The constructor
    /// must build the row table after InitializeComponent, because the panels do not exist before
    /// that. The value properties read and write the inner boxes directly, and the two buttons
    /// re-raise their clicks as this control's own events with this control as sender.
    /// </summary>
    public class CommNetworkSelector : UserControl
    {
        public event EventHandler ButtonConnectCamera;
        protected virtual void OnButtonConnectCamera(EventArgs e)
        {
            // With no subscriber the event field is null, and invoking it would throw, so the
            // click is simply dropped.
            if (ButtonConnectCamera != null)
                ButtonConnectCamera(this, e);
        }

        public event EventHandler ButtonDiscovery;
        protected virtual void OnButtonDiscovery(EventArgs e)
        {
            if (ButtonDiscovery != null)
                ButtonDiscovery(this, e);
        }

        private System.Windows.Forms.Panel panelAddress;
        private GalraRo.VstLabelV02 lbAddress;
        private GalraRo.VstTextBoxV01 tbAddress;
        private System.Windows.Forms.Panel panelPort;
        private GalraRo.VstLabelV02 lbPort;
        private GalraRo.VstTextBoxV01 tbPort;
        private GalraRo.VstLabelV02 lbDataPort;
        private GalraRo.VstTextBoxV01 tbDataPort;
        private System.Windows.Forms.Panel panelRtspUrl;
        private GalraRo.VstLabelV02 lbRtspUrl;
        private GalraRo.VstTextBoxV01 tbRtspUrl;
        private System.Windows.Forms.Panel panelRtspSubUrl;
        private GalraRo.VstLabelV02 lbRtspSubUrl;
        private GalraRo.VstTextBoxV01 tbRtspSubUrl;
        private System.Windows.Forms.Panel panelRtspOptions;
        private GalraRo.VstCheckBoxV01 checkRtspUseSubStream;
        private GalraRo.VstCheckBoxV01 checkForceRtpOverTcp;
        private System.Windows.Forms.Panel panelUsername;
        private GalraRo.VstLabelV02 lbUsername;
        private GalraRo.VstTextBoxV01 tbUsername;
        private System.Windows.Forms.Panel panelPassword;
        private GalraRo.VstLabelV02 lbPassword;
        private GalraRo.VstTextBoxV01 tbPassword;
        private System.Windows.Forms.Panel panelButtons;
        private GalraRo.VstButtonV04 BtnDiscovery;
        private GalraRo.VstButtonV04 BtnConnect;

        private int m_nProtocolId = -1;
        private int m_nRtspProtocolId = -1;
        private int m_nOnvifProtocolId = -1;
        /// <summary>
        /// Only the value 2 changes the layout; any other mode, including the default 0, shows the
        /// full video step.
        /// </summary>
        private int m_nWizardMode = 0;
        private bool m_bPtzCamera = false;
        private bool m_bUseVideoServer = false;
        /// <summary>
        /// The row panels in display order, and whether each is shown.
        /// </summary>
        private Panel[] m_oRows;
        /// <summary>
        /// Parallel to m_oRows by index and filled by EnableControls; GetDynamicHeight reads it, so
        /// it is only meaningful after a layout pass.
        /// </summary>
        private bool[] m_bShowRows;

        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

        public CommNetworkSelector()
        {
            InitializeComponent();

            // This order is both the stacking order and the index used in EnableControls (0
            // address through 7 buttons), so a new row must be added in both places.
            m_oRows = new Panel[] { panelAddress, panelPort, panelRtspUrl, panelRtspSubUrl, panelRtspOptions,
                panelUsername, panelPassword, panelButtons };
            m_bShowRows = new bool[m_oRows.Length];
            EnableControls();
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // Captions are replaced only when the language file is found, otherwise the designer
            // texts stay; for sLang "EN" the file looked up is General.ini under \Captions\EN\
            // below oPath, matched by each control's Tag key.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "General.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
            }
        }

        /// <summary>
        /// Shows the rows that apply and stacks them from the top, 6 pixels apart.
        /// </summary>
        private void EnableControls()
        {
            if (m_oRows == null)
                return;

            // -1 is "not set", so an unset protocol matches neither id.
            bool bRtsp = (m_nProtocolId != -1 && m_nProtocolId == m_nRtspProtocolId);
            bool bOnvif = (m_nProtocolId != -1 && m_nProtocolId == m_nOnvifProtocolId);
            bool bVideoStep = (m_nWizardMode != 2);
            bool bRtspRows = bRtsp && bVideoStep;

            // The address and port rows are hidden only for RTSP outside mode 2, and come back
            // when a video server is used; for example RTSP in mode 0 without a server shows URL,
            // sub URL, options, credentials and buttons.
            m_bShowRows[0] = !bRtspRows || m_bUseVideoServer;
            m_bShowRows[1] = m_bShowRows[0];
            m_bShowRows[2] = bRtspRows;
            m_bShowRows[3] = bRtspRows;
            m_bShowRows[4] = (bRtsp || bOnvif) && bVideoStep;
            m_bShowRows[5] = true;
            m_bShowRows[6] = true;
            m_bShowRows[7] = bVideoStep;
            // The data port needs both flags; a PTZ camera without a video server shows only the
            // main port.
            lbDataPort.Visible = m_bPtzCamera && m_bUseVideoServer;
            tbDataPort.Visible = lbDataPort.Visible;
            checkRtspUseSubStream.Visible = bRtsp;
            // Connect stays whenever the buttons row is shown; only Discover depends on ONVIF
            // without a video server.
            BtnDiscovery.Visible = bOnvif && !m_bUseVideoServer;

            // Hidden rows take no space. In the RTSP example above the tops are 0, 30, 60, 90, 120
            // and 150, since each 24-pixel row adds 30.
            int nTop = 0;
            for (int i = 0; i < m_oRows.Length; i++)
            {
                m_oRows[i].Visible = m_bShowRows[i];
                if (m_bShowRows[i])
                {
                    m_oRows[i].Top = nTop;
                    nTop += m_oRows[i].Height + 6;
                }
            }
        }

        /// <summary>
        /// Returns the bottom of the last visible row without a trailing gap: 150 + 30 = 180 in the
        /// RTSP example, or 90 + 24 = 114 in mode 2. The control's own Size is not changed here.
        /// </summary>
        public int GetDynamicHeight()
        {
            int nHeight = 0;
            for (int i = 0; i < m_oRows.Length; i++)
            {
                if (m_bShowRows[i])
                    nHeight = m_oRows[i].Top + m_oRows[i].Height;
            }
            return nHeight;
        }

        /// <summary>
        /// Each of these setters re-runs the layout at once, so callers need no separate refresh
        /// call.
        /// </summary>
        public void SetProtocolId(int nProtocolId)
        {
            m_nProtocolId = nProtocolId;
            EnableControls();
        }

        public void SetRtspProtocolId(int nProtocolId)
        {
            m_nRtspProtocolId = nProtocolId;
            EnableControls();
        }

        public void SetOnvifProtocolId(int nProtocolId)
        {
            m_nOnvifProtocolId = nProtocolId;
            EnableControls();
        }

        public void SetWizardMode(int nMode)
        {
            m_nWizardMode = nMode;
            EnableControls();
        }

        public bool PtzCamera
        {
            get { return m_bPtzCamera; }
            set { m_bPtzCamera = value; EnableControls(); }
        }

        /// <summary>
        /// True when the camera is reached through a video server, whose address the rows then
        /// hold.
        /// </summary>
        public bool UseVideoServer
        {
            get { return m_bUseVideoServer; }
            set { m_bUseVideoServer = value; EnableControls(); }
        }

        #region Values

        public string NetworkAddress
        {
            get { return tbAddress.Text; }
            set { tbAddress.Text = value; }
        }

        public int NetworkPort
        {
            // Text that is not a number reads back as 0 through ToPort instead of throwing.
            get { return ToPort(tbPort.Text); }
            set { tbPort.Text = value.ToString(); }
        }

        public int NetworkDataPort
        {
            get { return ToPort(tbDataPort.Text); }
            set { tbDataPort.Text = value.ToString(); }
        }

        public string NetworkUsername
        {
            get { return tbUsername.Text; }
            set { tbUsername.Text = value; }
        }

        public string NetworkPassword
        {
            get { return tbPassword.Text; }
            set { tbPassword.Text = value; }
        }

        public string RtspUrl
        {
            get { return tbRtspUrl.Text; }
            set { tbRtspUrl.Text = value; }
        }

        public string RtspSubUrl
        {
            get { return tbRtspSubUrl.Text; }
            set { tbRtspSubUrl.Text = value; }
        }

        public bool RtspUseSubStream
        {
            get { return checkRtspUseSubStream.Checked; }
            set { checkRtspUseSubStream.Checked = value; }
        }

        public bool ForceRtpOverTcp
        {
            get { return checkForceRtpOverTcp.Checked; }
            set { checkForceRtpOverTcp.Checked = value; }
        }

        /// <summary>
        /// There is no range check: "" or "abc" give 0, and a five-digit value such as 99999 is
        /// returned as it stands.
        /// </summary>
        private static int ToPort(string sText)
        {
            int nPort;
            return int.TryParse(sText, out nPort) ? nPort : 0;
        }

        #endregion

        /// <summary>
        /// The ButtonEventArgs is passed on as plain EventArgs, and subscribers see this control,
        /// not the button, as sender.
        /// </summary>
        private void BtnDiscovery_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            OnButtonDiscovery(e);
        }

        private void BtnConnect_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            OnButtonConnectCamera(e);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call disposes the child controls, including the panels and their boxes.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Top values set here are overwritten by EnableControls, which stacks the panels; the
        /// Left positions and sizes are kept. The Tag strings are the keys that LoadOemSkin looks
        /// up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelAddress = new System.Windows.Forms.Panel();
            this.lbAddress = new GalraRo.VstLabelV02(this.components);
            this.tbAddress = new GalraRo.VstTextBoxV01();
            this.panelPort = new System.Windows.Forms.Panel();
            this.lbPort = new GalraRo.VstLabelV02(this.components);
            this.tbPort = new GalraRo.VstTextBoxV01();
            this.lbDataPort = new GalraRo.VstLabelV02(this.components);
            this.tbDataPort = new GalraRo.VstTextBoxV01();
            this.panelRtspUrl = new System.Windows.Forms.Panel();
            this.lbRtspUrl = new GalraRo.VstLabelV02(this.components);
            this.tbRtspUrl = new GalraRo.VstTextBoxV01();
            this.panelRtspSubUrl = new System.Windows.Forms.Panel();
            this.lbRtspSubUrl = new GalraRo.VstLabelV02(this.components);
            this.tbRtspSubUrl = new GalraRo.VstTextBoxV01();
            this.panelRtspOptions = new System.Windows.Forms.Panel();
            this.checkRtspUseSubStream = new GalraRo.VstCheckBoxV01();
            this.checkForceRtpOverTcp = new GalraRo.VstCheckBoxV01();
            this.panelUsername = new System.Windows.Forms.Panel();
            this.lbUsername = new GalraRo.VstLabelV02(this.components);
            this.tbUsername = new GalraRo.VstTextBoxV01();
            this.panelPassword = new System.Windows.Forms.Panel();
            this.lbPassword = new GalraRo.VstLabelV02(this.components);
            this.tbPassword = new GalraRo.VstTextBoxV01();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.BtnDiscovery = new GalraRo.VstButtonV04();
            this.BtnConnect = new GalraRo.VstButtonV04();
            this.panelAddress.SuspendLayout();
            this.panelPort.SuspendLayout();
            this.panelRtspUrl.SuspendLayout();
            this.panelRtspSubUrl.SuspendLayout();
            this.panelRtspOptions.SuspendLayout();
            this.panelUsername.SuspendLayout();
            this.panelPassword.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAddress
            // 
            this.panelAddress.Controls.Add(this.tbAddress);
            this.panelAddress.Controls.Add(this.lbAddress);
            this.panelAddress.Location = new System.Drawing.Point(0, 0);
            this.panelAddress.Name = "panelAddress";
            this.panelAddress.Size = new System.Drawing.Size(366, 24);
            this.panelAddress.TabIndex = 0;
            // 
            // lbAddress
            // 
            this.lbAddress.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbAddress.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
            this.lbAddress.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbAddress.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbAddress.Location = new System.Drawing.Point(0, 3);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(110, 22);
            this.lbAddress.TabIndex = 1;
            this.lbAddress.Tag = "LB_NETWORK_ADDRESS";
            this.lbAddress.Text = "Address:";
            // 
            // tbAddress
            // 
            this.tbAddress.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbAddress.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbAddress.LabelModeBackColor = GalraRoDefines.SkinColor.Bkg;
            this.tbAddress.Location = new System.Drawing.Point(112, 0);
            this.tbAddress.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbAddress.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(245, 24);
            this.tbAddress.TabIndex = 0;
            this.tbAddress.Text = "192.168.1.25";
            this.tbAddress.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // panelPort
            // 
            this.panelPort.Controls.Add(this.tbDataPort);
            this.panelPort.Controls.Add(this.lbDataPort);
            this.panelPort.Controls.Add(this.tbPort);
            this.panelPort.Controls.Add(this.lbPort);
            this.panelPort.Location = new System.Drawing.Point(0, 30);
            this.panelPort.Name = "panelPort";
            this.panelPort.Size = new System.Drawing.Size(366, 24);
            this.panelPort.TabIndex = 1;
            // 
            // lbPort
            // 
            this.lbPort.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbPort.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
            this.lbPort.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbPort.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbPort.Location = new System.Drawing.Point(0, 3);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new System.Drawing.Size(110, 22);
            this.lbPort.TabIndex = 2;
            this.lbPort.Tag = "LB_NETWORK_PORT";
            this.lbPort.Text = "Port:";
            // 
            // tbPort
            // 
            this.tbPort.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbPort.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbPort.LabelModeBackColor = GalraRoDefines.SkinColor.Bkg;
            this.tbPort.Location = new System.Drawing.Point(112, 0);
            this.tbPort.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbPort.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbPort.Name = "tbPort";
            this.tbPort.NumericOnly = true;
            this.tbPort.MaxLength = 5;
            this.tbPort.Size = new System.Drawing.Size(75, 24);
            this.tbPort.TabIndex = 0;
            this.tbPort.Text = "80";
            this.tbPort.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // lbDataPort
            // 
            this.lbDataPort.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbDataPort.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
            this.lbDataPort.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbDataPort.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbDataPort.Location = new System.Drawing.Point(192, 3);
            this.lbDataPort.Name = "lbDataPort";
            this.lbDataPort.Size = new System.Drawing.Size(85, 22);
            this.lbDataPort.TabIndex = 3;
            this.lbDataPort.Tag = "LB_NETWORK_DATA_PORT";
            this.lbDataPort.Text = "Data Port:";
            // 
            // tbDataPort
            // 
            this.tbDataPort.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbDataPort.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbDataPort.LabelModeBackColor = GalraRoDefines.SkinColor.Bkg;
            this.tbDataPort.Location = new System.Drawing.Point(282, 0);
            this.tbDataPort.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbDataPort.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbDataPort.Name = "tbDataPort";
            this.tbDataPort.NumericOnly = true;
            this.tbDataPort.MaxLength = 5;
            this.tbDataPort.Size = new System.Drawing.Size(75, 24);
            this.tbDataPort.TabIndex = 1;
            this.tbDataPort.Text = "4000";
            this.tbDataPort.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // panelRtspUrl
            // 
            this.panelRtspUrl.Controls.Add(this.tbRtspUrl);
            this.panelRtspUrl.Controls.Add(this.lbRtspUrl);
            this.panelRtspUrl.Location = new System.Drawing.Point(0, 60);
            this.panelRtspUrl.Name = "panelRtspUrl";
            this.panelRtspUrl.Size = new System.Drawing.Size(366, 24);
            this.panelRtspUrl.TabIndex = 2;
            // 
            // lbRtspUrl
            // 
            this.lbRtspUrl.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbRtspUrl.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
            this.lbRtspUrl.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbRtspUrl.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbRtspUrl.Location = new System.Drawing.Point(0, 3);
            this.lbRtspUrl.Name = "lbRtspUrl";
            this.lbRtspUrl.Size = new System.Drawing.Size(110, 22);
            this.lbRtspUrl.TabIndex = 1;
            this.lbRtspUrl.Tag = "LB_RTSP_URL";
            this.lbRtspUrl.Text = "RTSP URL:";
            // 
            // tbRtspUrl
            // 
            this.tbRtspUrl.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbRtspUrl.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbRtspUrl.LabelModeBackColor = GalraRoDefines.SkinColor.Bkg;
            this.tbRtspUrl.Location = new System.Drawing.Point(112, 0);
            this.tbRtspUrl.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbRtspUrl.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbRtspUrl.Name = "tbRtspUrl";
            this.tbRtspUrl.Size = new System.Drawing.Size(245, 24);
            this.tbRtspUrl.TabIndex = 0;
            this.tbRtspUrl.Text = "127.0.0.1";
            this.tbRtspUrl.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // panelRtspSubUrl
            // 
            this.panelRtspSubUrl.Controls.Add(this.tbRtspSubUrl);
            this.panelRtspSubUrl.Controls.Add(this.lbRtspSubUrl);
            this.panelRtspSubUrl.Location = new System.Drawing.Point(0, 90);
            this.panelRtspSubUrl.Name = "panelRtspSubUrl";
            this.panelRtspSubUrl.Size = new System.Drawing.Size(366, 24);
            this.panelRtspSubUrl.TabIndex = 3;
            // 
            // lbRtspSubUrl
            // 
            this.lbRtspSubUrl.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbRtspSubUrl.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
            this.lbRtspSubUrl.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbRtspSubUrl.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbRtspSubUrl.Location = new System.Drawing.Point(0, 3);
            this.lbRtspSubUrl.Name = "lbRtspSubUrl";
            this.lbRtspSubUrl.Size = new System.Drawing.Size(110, 22);
            this.lbRtspSubUrl.TabIndex = 1;
            this.lbRtspSubUrl.Tag = "LB_RTSP_SUB_URL";
            this.lbRtspSubUrl.Text = "RTSP Sub URL:";
            // 
            // tbRtspSubUrl
            // 
            this.tbRtspSubUrl.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbRtspSubUrl.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbRtspSubUrl.LabelModeBackColor = GalraRoDefines.SkinColor.Bkg;
            this.tbRtspSubUrl.Location = new System.Drawing.Point(112, 0);
            this.tbRtspSubUrl.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbRtspSubUrl.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbRtspSubUrl.Name = "tbRtspSubUrl";
            this.tbRtspSubUrl.Size = new System.Drawing.Size(245, 24);
            this.tbRtspSubUrl.TabIndex = 0;
            this.tbRtspSubUrl.Text = "127.0.0.1";
            this.tbRtspSubUrl.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // panelRtspOptions
            // 
            this.panelRtspOptions.Controls.Add(this.checkForceRtpOverTcp);
            this.panelRtspOptions.Controls.Add(this.checkRtspUseSubStream);
            this.panelRtspOptions.Location = new System.Drawing.Point(0, 120);
            this.panelRtspOptions.Name = "panelRtspOptions";
            this.panelRtspOptions.Size = new System.Drawing.Size(366, 24);
            this.panelRtspOptions.TabIndex = 4;
            // 
            // checkRtspUseSubStream
            // 
            this.checkRtspUseSubStream.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.checkRtspUseSubStream.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.checkRtspUseSubStream.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.checkRtspUseSubStream.Location = new System.Drawing.Point(112, 0);
            this.checkRtspUseSubStream.MaximumSize = new System.Drawing.Size(9999, 22);
            this.checkRtspUseSubStream.MinimumSize = new System.Drawing.Size(11, 22);
            this.checkRtspUseSubStream.Name = "checkRtspUseSubStream";
            this.checkRtspUseSubStream.Size = new System.Drawing.Size(136, 22);
            this.checkRtspUseSubStream.TabIndex = 0;
            this.checkRtspUseSubStream.Tag = "BTN_CHECK_RTSP_SUB_STREAM";
            this.checkRtspUseSubStream.Text = "Use Sub Stream";
            // 
            // checkForceRtpOverTcp
            // 
            this.checkForceRtpOverTcp.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.checkForceRtpOverTcp.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.checkForceRtpOverTcp.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.checkForceRtpOverTcp.Location = new System.Drawing.Point(252, 0);
            this.checkForceRtpOverTcp.MaximumSize = new System.Drawing.Size(9999, 22);
            this.checkForceRtpOverTcp.MinimumSize = new System.Drawing.Size(11, 22);
            this.checkForceRtpOverTcp.Name = "checkForceRtpOverTcp";
            this.checkForceRtpOverTcp.Size = new System.Drawing.Size(110, 22);
            this.checkForceRtpOverTcp.TabIndex = 1;
            this.checkForceRtpOverTcp.Tag = "BTN_CHECK_RTP_OVER_TCP";
            this.checkForceRtpOverTcp.Text = "RTP over TCP";
            // 
            // panelUsername
            // 
            this.panelUsername.Controls.Add(this.tbUsername);
            this.panelUsername.Controls.Add(this.lbUsername);
            this.panelUsername.Location = new System.Drawing.Point(0, 150);
            this.panelUsername.Name = "panelUsername";
            this.panelUsername.Size = new System.Drawing.Size(366, 24);
            this.panelUsername.TabIndex = 5;
            // 
            // lbUsername
            // 
            this.lbUsername.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbUsername.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
            this.lbUsername.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbUsername.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbUsername.Location = new System.Drawing.Point(0, 3);
            this.lbUsername.Name = "lbUsername";
            this.lbUsername.Size = new System.Drawing.Size(110, 22);
            this.lbUsername.TabIndex = 1;
            this.lbUsername.Tag = "LB_USERNAME";
            this.lbUsername.Text = "Username:";
            // 
            // tbUsername
            // 
            this.tbUsername.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbUsername.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbUsername.LabelModeBackColor = GalraRoDefines.SkinColor.Bkg;
            this.tbUsername.Location = new System.Drawing.Point(112, 0);
            this.tbUsername.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbUsername.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new System.Drawing.Size(245, 24);
            this.tbUsername.TabIndex = 0;
            this.tbUsername.Text = "root";
            this.tbUsername.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // panelPassword
            // 
            this.panelPassword.Controls.Add(this.tbPassword);
            this.panelPassword.Controls.Add(this.lbPassword);
            this.panelPassword.Location = new System.Drawing.Point(0, 180);
            this.panelPassword.Name = "panelPassword";
            this.panelPassword.Size = new System.Drawing.Size(366, 24);
            this.panelPassword.TabIndex = 6;
            // 
            // lbPassword
            // 
            this.lbPassword.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbPassword.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
            this.lbPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbPassword.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbPassword.Location = new System.Drawing.Point(0, 3);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(110, 22);
            this.lbPassword.TabIndex = 1;
            this.lbPassword.Tag = "LB_PASSWORD";
            this.lbPassword.Text = "Password:";
            // 
            // tbPassword
            // 
            this.tbPassword.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbPassword.LabelModeBackColor = GalraRoDefines.SkinColor.Bkg;
            this.tbPassword.Location = new System.Drawing.Point(112, 0);
            this.tbPassword.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbPassword.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(245, 24);
            this.tbPassword.TabIndex = 0;
            this.tbPassword.Text = "root";
            this.tbPassword.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.BtnConnect);
            this.panelButtons.Controls.Add(this.BtnDiscovery);
            this.panelButtons.Location = new System.Drawing.Point(0, 210);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(366, 30);
            this.panelButtons.TabIndex = 7;
            // 
            // BtnDiscovery
            // 
            this.BtnDiscovery.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnDiscovery.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnDiscovery.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnDiscovery.Location = new System.Drawing.Point(112, 0);
            this.BtnDiscovery.Name = "BtnDiscovery";
            this.BtnDiscovery.Size = new System.Drawing.Size(120, 30);
            this.BtnDiscovery.TabIndex = 0;
            this.BtnDiscovery.Tag = "BTN_DISCOVERY";
            this.BtnDiscovery.Text = "Discover";
            this.BtnDiscovery.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnDiscovery_ButtonClick);
            // 
            // BtnConnect
            // 
            this.BtnConnect.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnConnect.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnConnect.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnConnect.Location = new System.Drawing.Point(237, 0);
            this.BtnConnect.Name = "BtnConnect";
            this.BtnConnect.Size = new System.Drawing.Size(120, 30);
            this.BtnConnect.TabIndex = 1;
            this.BtnConnect.Tag = "BTN_CONNECT";
            this.BtnConnect.Text = "Connect";
            this.BtnConnect.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnConnect_ButtonClick);
            // 
            // CommNetworkSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelPassword);
            this.Controls.Add(this.panelUsername);
            this.Controls.Add(this.panelRtspOptions);
            this.Controls.Add(this.panelRtspSubUrl);
            this.Controls.Add(this.panelRtspUrl);
            this.Controls.Add(this.panelPort);
            this.Controls.Add(this.panelAddress);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "CommNetworkSelector";
            this.Size = new System.Drawing.Size(366, 240);
            this.panelAddress.ResumeLayout(false);
            this.panelPort.ResumeLayout(false);
            this.panelRtspUrl.ResumeLayout(false);
            this.panelRtspSubUrl.ResumeLayout(false);
            this.panelRtspOptions.ResumeLayout(false);
            this.panelUsername.ResumeLayout(false);
            this.panelPassword.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
