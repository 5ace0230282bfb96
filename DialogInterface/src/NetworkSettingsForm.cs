/*
 * Server network settings dialog of the system panel: the control, stream, RTSP and HTTP ports,
 * the first ONVIF UDP port, DHCP and the fixed address, mask, gateway and DNS server. Accept
 * refuses a port outside 1-65535 and two equal TCP ports, with the system panel's messages;
 * otherwise the values are taken and m_bAccepted is set. The address fields are editable only
 * without DHCP.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalraRo;
using GarneNix;
using VstTools;

namespace DialogInterface
{
    /// <summary>
    /// Callers set the properties, show the form, then check m_bAccepted once it closes. The port
    /// properties return the values last accepted, not what is typed in the boxes. DHCP and the
    /// four address properties read the controls directly, so edits to them stay readable even
    /// after Cancel.
    /// </summary>
    public class NetworkSettingsForm : Form
    {
        /// <summary>
        /// Set by Accept only, once the ports are valid.
        /// </summary>
        public bool m_bAccepted = false;

        /// <summary>
        /// Passed to every MsgBox.ShowModal call. The constructor also hides the control box when
        /// it is true.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// Used only by LoadOemSkin to read the captions and messages.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();

        /// <summary>
        /// These start at the same numbers as the designer's text box defaults, so getters and
        /// boxes agree until a setter or the user changes them.
        /// </summary>
        private int m_nControlPort = 9393;
        private int m_nStreamPort = 9394;
        private int m_nRtspPort = 9395;
        private int m_nHttpPort = 80;
        private int m_nFirstOnvifUdpPort = 9400;

        /// <summary>
        /// English defaults. LoadOemSkin replaces them and falls back to the same texts when a key
        /// is missing.
        /// </summary>
        private string m_sOemMsgInvalidPort1 = "Invalid Port Number";
        private string m_sOemMsgInvalidPort2 = "The port number must be between 1-65535.";
        private string m_sOemMsgPortsAreSame1 = "Invalid Port Numbers";
        private string m_sOemMsgPortsAreSame2 = "The port numbers must be different.";

        private IContainer components = null;
        private VstLabelV02 lbControlPort;
        private VstTextBoxV01 tbControlPort;
        private VstLabelV02 lbStreamPort;
        private VstTextBoxV01 tbStreamPort;
        private VstLabelV02 lbRtspPort;
        private VstTextBoxV01 tbRtspPort;
        private VstLabelV02 lbHttpPort;
        private VstTextBoxV01 tbHttpPort;
        private VstLabelV02 lbFirstOnvifUdpPort;
        private VstTextBoxV01 tbFirstOnvifUdpPort;
        private VstCheckBoxV01 checkDHCP;
        private VstLabelV02 lbIpAddress;
        private VstTextBoxV01 tbIpAddress;
        private VstLabelV02 lbSubnetMask;
        private VstTextBoxV01 tbSubnetMask;
        private VstLabelV02 lbDefaultGateway;
        private VstTextBoxV01 tbDefaultGateway;
        private VstLabelV02 lbDnsServer;
        private VstTextBoxV01 tbDnsServer;
        private VstButtonV04 BtnAccept;
        private VstButtonV04 BtnCancel;

        public NetworkSettingsForm(bool bEmbeddedMode)
        {
            // Must run first, because it creates the controls that the next lines read and change.
            InitializeComponent();
            m_bEmbeddedMode = bEmbeddedMode;
            ControlBox = !bEmbeddedMode;
            // checkDHCP starts checked, so this leaves the four address boxes disabled.
            EnableControls();
        }

        #region properties
        public int ControlPort
        {
            get { return m_nControlPort; }
            // Writes the field and the box together. Each port setter keeps the pair in step this
            // way.
            set { m_nControlPort = value; tbControlPort.Text = value.ToString(); }
        }
        public int StreamPort
        {
            get { return m_nStreamPort; }
            set { m_nStreamPort = value; tbStreamPort.Text = value.ToString(); }
        }
        public int RtspPort
        {
            get { return m_nRtspPort; }
            set { m_nRtspPort = value; tbRtspPort.Text = value.ToString(); }
        }
        public int HttpPort
        {
            get { return m_nHttpPort; }
            set { m_nHttpPort = value; tbHttpPort.Text = value.ToString(); }
        }
        public int FirstOnvifUdpPort
        {
            get { return m_nFirstOnvifUdpPort; }
            set { m_nFirstOnvifUdpPort = value; tbFirstOnvifUdpPort.Text = value.ToString(); }
        }
        public bool DHCP
        {
            get { return checkDHCP.Checked; }
            // Calls EnableControls directly, so the address boxes follow the new value at once.
            set { checkDHCP.Checked = value; EnableControls(); }
        }
        public string IpAddress
        {
            get { return tbIpAddress.Text; }
            set { tbIpAddress.Text = value; }
        }
        public string SubnetMask
        {
            get { return tbSubnetMask.Text; }
            set { tbSubnetMask.Text = value; }
        }
        public string DefaultGateway
        {
            get { return tbDefaultGateway.Text; }
            set { tbDefaultGateway.Text = value; }
        }
        public string DnsServer
        {
            get { return tbDnsServer.Text; }
            set { tbDnsServer.Text = value; }
        }
        #endregion properties

        public void LoadOemSkin(string oPath, string sLang)
        {
            // The file is oPath + "\Captions\" + sLang + "\System.ini"; for example, sLang "EN"
            // reads Captions\EN\System.ini. If this returns false, captions and messages keep
            // their current text.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "System.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(Controls);
                m_sOemMsgInvalidPort1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_PORT_1", "Invalid Port Number");
                m_sOemMsgInvalidPort2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_PORT_2", "The port number must be between 1-65535.");
                m_sOemMsgPortsAreSame1 = m_oIniFile.Read("MESSAGES", "MSG_PORTS_ARE_SAME1", "Invalid Port Numbers");
                m_sOemMsgPortsAreSame2 = m_oIniFile.Read("MESSAGES", "MSG_PORTS_ARE_SAME2", "The port numbers must be different.");
            }
        }

        private void EnableControls()
        {
            bool bFixedAddress = !checkDHCP.Checked;
            tbIpAddress.Enabled = bFixedAddress;
            tbSubnetMask.Enabled = bFixedAddress;
            tbDefaultGateway.Enabled = bFixedAddress;
            tbDnsServer.Enabled = bFixedAddress;
        }

        /// <summary>
        /// Parses one port; false, with the error message, when it is not a number in 1-65535.
        /// </summary>
        private bool ReadPort(VstTextBoxV01 tbPort, ref int nPort)
        {
            // The range checks run only after a successful parse. Empty text fails the parse, "0"
            // fails the lower bound and "70000" fails the upper one; MaxLength 5 keeps typed input
            // at five digits.
            if (!int.TryParse(tbPort.Text, out nPort) || (nPort < 1) || (nPort > 65535))
            {
                // On failure nPort may hold 0 or an out-of-range number. The caller discards it by
                // returning.
                MsgBox.ShowModal(m_sOemMsgInvalidPort1, m_sOemMsgInvalidPort2, (int)MsgBox.enType.MT_ERROR, this, m_bEmbeddedMode);
                return false;
            }
            return true;
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Slots 0-3 hold the TCP ports in the order of the form; slot 4 holds the ONVIF UDP
            // port.
            int[] nPorts = new int[5];
            // The || chain stops at the first bad box, so only one message appears and later boxes
            // are not parsed.
            if (!ReadPort(tbControlPort, ref nPorts[0]) || !ReadPort(tbStreamPort, ref nPorts[1]) ||
                !ReadPort(tbRtspPort, ref nPorts[2]) || !ReadPort(tbHttpPort, ref nPorts[3]) ||
                !ReadPort(tbFirstOnvifUdpPort, ref nPorts[4]))
                return;

            // The four TCP ports must all differ; the ONVIF port is a UDP one.
            for (int i = 0; i < 4; i++)
            {
                // Starting j at i + 1 compares each pair once, six comparisons in all. For
                // example, control 9393 and RTSP 9393 stop at i = 0, j = 2. HTTP 9400 next to
                // ONVIF 9400 passes.
                for (int j = i + 1; j < 4; j++)
                {
                    if (nPorts[i] == nPorts[j])
                    {
                        MsgBox.ShowModal(m_sOemMsgPortsAreSame1, m_sOemMsgPortsAreSame2, (int)MsgBox.enType.MT_ERROR, this, m_bEmbeddedMode);
                        return;
                    }
                }
            }

            // Reached only after every check passes, so a refused Accept leaves the port
            // properties at their previous values.
            m_nControlPort = nPorts[0];
            m_nStreamPort = nPorts[1];
            m_nRtspPort = nPorts[2];
            m_nHttpPort = nPorts[3];
            m_nFirstOnvifUdpPort = nPorts[4];
            m_bAccepted = true;
            Close();
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Lets a caller that reads the flag after Close see false here. The port fields are
            // left as they were.
            m_bAccepted = false;
            Close();
        }

        private void checkDHCP_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the address boxes enabled only while the box is unchecked, each time the user
            // toggles it.
            EnableControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. The port boxes are numeric-only with MaxLength 5, and checkDHCP starts
        /// checked. Each caption-bearing control has a Tag key like the one read by LoadOemSkin's
        /// tag call.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbControlPort = new GalraRo.VstLabelV02(this.components);
            this.tbControlPort = new GalraRo.VstTextBoxV01();
            this.lbStreamPort = new GalraRo.VstLabelV02(this.components);
            this.tbStreamPort = new GalraRo.VstTextBoxV01();
            this.lbRtspPort = new GalraRo.VstLabelV02(this.components);
            this.tbRtspPort = new GalraRo.VstTextBoxV01();
            this.lbHttpPort = new GalraRo.VstLabelV02(this.components);
            this.tbHttpPort = new GalraRo.VstTextBoxV01();
            this.lbFirstOnvifUdpPort = new GalraRo.VstLabelV02(this.components);
            this.tbFirstOnvifUdpPort = new GalraRo.VstTextBoxV01();
            this.checkDHCP = new GalraRo.VstCheckBoxV01();
            this.lbIpAddress = new GalraRo.VstLabelV02(this.components);
            this.tbIpAddress = new GalraRo.VstTextBoxV01();
            this.lbSubnetMask = new GalraRo.VstLabelV02(this.components);
            this.tbSubnetMask = new GalraRo.VstTextBoxV01();
            this.lbDefaultGateway = new GalraRo.VstLabelV02(this.components);
            this.tbDefaultGateway = new GalraRo.VstTextBoxV01();
            this.lbDnsServer = new GalraRo.VstLabelV02(this.components);
            this.tbDnsServer = new GalraRo.VstTextBoxV01();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.SuspendLayout();
            // 
            // lbControlPort
            // 
            this.lbControlPort.Location = new System.Drawing.Point(15, 18);
            this.lbControlPort.Name = "lbControlPort";
            this.lbControlPort.Size = new System.Drawing.Size(190, 22);
            this.lbControlPort.TabIndex = 0;
            this.lbControlPort.Tag = "LB_CONTROL_PORT";
            this.lbControlPort.Text = "Control Port:";
            // 
            // tbControlPort
            // 
            this.tbControlPort.Location = new System.Drawing.Point(210, 15);
            this.tbControlPort.MaxLength = 5;
            this.tbControlPort.Name = "tbControlPort";
            this.tbControlPort.NumericOnly = true;
            this.tbControlPort.Size = new System.Drawing.Size(80, 24);
            this.tbControlPort.TabIndex = 1;
            this.tbControlPort.Text = "9393";
            // 
            // lbStreamPort
            // 
            this.lbStreamPort.Location = new System.Drawing.Point(15, 48);
            this.lbStreamPort.Name = "lbStreamPort";
            this.lbStreamPort.Size = new System.Drawing.Size(190, 22);
            this.lbStreamPort.TabIndex = 2;
            this.lbStreamPort.Tag = "LB_STREAM_PORT";
            this.lbStreamPort.Text = "Stream Port:";
            // 
            // tbStreamPort
            // 
            this.tbStreamPort.Location = new System.Drawing.Point(210, 45);
            this.tbStreamPort.MaxLength = 5;
            this.tbStreamPort.Name = "tbStreamPort";
            this.tbStreamPort.NumericOnly = true;
            this.tbStreamPort.Size = new System.Drawing.Size(80, 24);
            this.tbStreamPort.TabIndex = 3;
            this.tbStreamPort.Text = "9394";
            // 
            // lbRtspPort
            // 
            this.lbRtspPort.Location = new System.Drawing.Point(15, 78);
            this.lbRtspPort.Name = "lbRtspPort";
            this.lbRtspPort.Size = new System.Drawing.Size(190, 22);
            this.lbRtspPort.TabIndex = 4;
            this.lbRtspPort.Tag = "LB_RTSP_PORT";
            this.lbRtspPort.Text = "RTSP Port:";
            // 
            // tbRtspPort
            // 
            this.tbRtspPort.Location = new System.Drawing.Point(210, 75);
            this.tbRtspPort.MaxLength = 5;
            this.tbRtspPort.Name = "tbRtspPort";
            this.tbRtspPort.NumericOnly = true;
            this.tbRtspPort.Size = new System.Drawing.Size(80, 24);
            this.tbRtspPort.TabIndex = 5;
            this.tbRtspPort.Text = "9395";
            // 
            // lbHttpPort
            // 
            this.lbHttpPort.Location = new System.Drawing.Point(15, 108);
            this.lbHttpPort.Name = "lbHttpPort";
            this.lbHttpPort.Size = new System.Drawing.Size(190, 22);
            this.lbHttpPort.TabIndex = 6;
            this.lbHttpPort.Tag = "LB_HTTP_PORT";
            this.lbHttpPort.Text = "HTTP Port:";
            // 
            // tbHttpPort
            // 
            this.tbHttpPort.Location = new System.Drawing.Point(210, 105);
            this.tbHttpPort.MaxLength = 5;
            this.tbHttpPort.Name = "tbHttpPort";
            this.tbHttpPort.NumericOnly = true;
            this.tbHttpPort.Size = new System.Drawing.Size(80, 24);
            this.tbHttpPort.TabIndex = 7;
            this.tbHttpPort.Text = "80";
            // 
            // lbFirstOnvifUdpPort
            // 
            this.lbFirstOnvifUdpPort.Location = new System.Drawing.Point(15, 138);
            this.lbFirstOnvifUdpPort.Name = "lbFirstOnvifUdpPort";
            this.lbFirstOnvifUdpPort.Size = new System.Drawing.Size(190, 22);
            this.lbFirstOnvifUdpPort.TabIndex = 8;
            this.lbFirstOnvifUdpPort.Tag = "LB_FIRST_ONVIF_UDP_PORT";
            this.lbFirstOnvifUdpPort.Text = "First ONVIF UDP Port:";
            // 
            // tbFirstOnvifUdpPort
            // 
            this.tbFirstOnvifUdpPort.Location = new System.Drawing.Point(210, 135);
            this.tbFirstOnvifUdpPort.MaxLength = 5;
            this.tbFirstOnvifUdpPort.Name = "tbFirstOnvifUdpPort";
            this.tbFirstOnvifUdpPort.NumericOnly = true;
            this.tbFirstOnvifUdpPort.Size = new System.Drawing.Size(80, 24);
            this.tbFirstOnvifUdpPort.TabIndex = 9;
            this.tbFirstOnvifUdpPort.Text = "9400";
            // 
            // checkDHCP
            // 
            this.checkDHCP.Checked = true;
            this.checkDHCP.Location = new System.Drawing.Point(15, 175);
            this.checkDHCP.Name = "checkDHCP";
            this.checkDHCP.Size = new System.Drawing.Size(275, 22);
            this.checkDHCP.TabIndex = 10;
            this.checkDHCP.Tag = "LB_DHCP";
            this.checkDHCP.Text = "Obtain an IP address automatically (DHCP)";
            this.checkDHCP.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.checkDHCP_CheckedChanged);
            // 
            // lbIpAddress
            // 
            this.lbIpAddress.Location = new System.Drawing.Point(15, 208);
            this.lbIpAddress.Name = "lbIpAddress";
            this.lbIpAddress.Size = new System.Drawing.Size(190, 22);
            this.lbIpAddress.TabIndex = 11;
            this.lbIpAddress.Tag = "LB_IP_ADDRESS";
            this.lbIpAddress.Text = "IP Address:";
            // 
            // tbIpAddress
            // 
            this.tbIpAddress.Location = new System.Drawing.Point(210, 205);
            this.tbIpAddress.MaxLength = 15;
            this.tbIpAddress.Name = "tbIpAddress";
            this.tbIpAddress.Size = new System.Drawing.Size(190, 24);
            this.tbIpAddress.TabIndex = 12;
            this.tbIpAddress.Text = "192.168.1.10";
            // 
            // lbSubnetMask
            // 
            this.lbSubnetMask.Location = new System.Drawing.Point(15, 238);
            this.lbSubnetMask.Name = "lbSubnetMask";
            this.lbSubnetMask.Size = new System.Drawing.Size(190, 22);
            this.lbSubnetMask.TabIndex = 13;
            this.lbSubnetMask.Tag = "LB_SUBNET_MASK";
            this.lbSubnetMask.Text = "Subnet Mask:";
            // 
            // tbSubnetMask
            // 
            this.tbSubnetMask.Location = new System.Drawing.Point(210, 235);
            this.tbSubnetMask.MaxLength = 15;
            this.tbSubnetMask.Name = "tbSubnetMask";
            this.tbSubnetMask.Size = new System.Drawing.Size(190, 24);
            this.tbSubnetMask.TabIndex = 14;
            this.tbSubnetMask.Text = "255.255.255.0";
            // 
            // lbDefaultGateway
            // 
            this.lbDefaultGateway.Location = new System.Drawing.Point(15, 268);
            this.lbDefaultGateway.Name = "lbDefaultGateway";
            this.lbDefaultGateway.Size = new System.Drawing.Size(190, 22);
            this.lbDefaultGateway.TabIndex = 15;
            this.lbDefaultGateway.Tag = "LB_DEFAULT_GATEWAY";
            this.lbDefaultGateway.Text = "Default Gateway:";
            // 
            // tbDefaultGateway
            // 
            this.tbDefaultGateway.Location = new System.Drawing.Point(210, 265);
            this.tbDefaultGateway.MaxLength = 15;
            this.tbDefaultGateway.Name = "tbDefaultGateway";
            this.tbDefaultGateway.Size = new System.Drawing.Size(190, 24);
            this.tbDefaultGateway.TabIndex = 16;
            this.tbDefaultGateway.Text = "192.168.1.1";
            // 
            // lbDnsServer
            // 
            this.lbDnsServer.Location = new System.Drawing.Point(15, 298);
            this.lbDnsServer.Name = "lbDnsServer";
            this.lbDnsServer.Size = new System.Drawing.Size(190, 22);
            this.lbDnsServer.TabIndex = 17;
            this.lbDnsServer.Tag = "LB_DNS_SERVER";
            this.lbDnsServer.Text = "DNS Server:";
            // 
            // tbDnsServer
            // 
            this.tbDnsServer.Location = new System.Drawing.Point(210, 295);
            this.tbDnsServer.MaxLength = 15;
            this.tbDnsServer.Name = "tbDnsServer";
            this.tbDnsServer.Size = new System.Drawing.Size(190, 24);
            this.tbDnsServer.TabIndex = 18;
            this.tbDnsServer.Text = "192.168.1.1";
            // 
            // BtnAccept
            // 
            this.BtnAccept.Location = new System.Drawing.Point(215, 340);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 19;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(310, 340);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 20;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // NetworkSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ClientSize = new System.Drawing.Size(415, 390);
            this.Controls.Add(this.lbControlPort);
            this.Controls.Add(this.tbControlPort);
            this.Controls.Add(this.lbStreamPort);
            this.Controls.Add(this.tbStreamPort);
            this.Controls.Add(this.lbRtspPort);
            this.Controls.Add(this.tbRtspPort);
            this.Controls.Add(this.lbHttpPort);
            this.Controls.Add(this.tbHttpPort);
            this.Controls.Add(this.lbFirstOnvifUdpPort);
            this.Controls.Add(this.tbFirstOnvifUdpPort);
            this.Controls.Add(this.checkDHCP);
            this.Controls.Add(this.lbIpAddress);
            this.Controls.Add(this.tbIpAddress);
            this.Controls.Add(this.lbSubnetMask);
            this.Controls.Add(this.tbSubnetMask);
            this.Controls.Add(this.lbDefaultGateway);
            this.Controls.Add(this.tbDefaultGateway);
            this.Controls.Add(this.lbDnsServer);
            this.Controls.Add(this.tbDnsServer);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetworkSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "LB_NETWORK_SETTINGS";
            this.Text = "Network Settings";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
