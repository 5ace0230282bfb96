/*
 * Details of one alarm device in the alarm settings form: AlarmSettingsDevice extended to every
 * EAlarmDevice kind, listed in enum order so that the list position is the kind. The DV board
 * shows its model, COM port and ID; Advantech its model, address and port; ONVIF, Maxibus and the
 * G-Fence kinds the network address, port and credentials. Maxibus and G-Fence also show a Scan
 * button, which raises ButtonScan with the kind and the connection values, and the scan result
 * line that the form fills through SetScanResult.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalraRo;
using BriveVan;
using GarneNix;
using VstTools;

namespace DialogInterface
{
    /// <summary>
    /// Edits one alarm device record: SetDevice spreads an stAlarmDevice over three rebuilt lists,
    /// two fixed lists and the text boxes, and GetDevice reads them back into the caller's record
    /// with the name it was given. The device list's position is cast straight to and from
    /// EAlarmDevice. EnableControls shows only the panel that kind uses, and it runs again on each
    /// change of that list. The three panels share one spot, so visibility alone decides which
    /// fields are seen. The Scan key forwards the IP panel's values, and LoadOemSkin swaps in
    /// translated captions and rebuilds the lists.
    /// </summary>
    public class AlarmSettingsDevice2 : UserControl
    {
        /// <summary>
        /// nParam1 is the EAlarmDevice kind; oAddress, nPort, oUser and oPass the connection.
        /// </summary>
        public event ConnectionEventHandler ButtonScan;
        /// <summary>
        /// Raises ButtonScan only when something has subscribed; with no subscriber a Scan click
        /// does nothing.
        /// </summary>
        protected virtual void OnButtonScan(ConnectionEventArgs e)
        {
            if (ButtonScan != null)
                ButtonScan(this, e);
        }

        /// <summary>
        /// Caption reader; LoadOemSkin points it at the language's AlarmSettings.ini before any
        /// string is read.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();

        /// <summary>
        /// The device name is not edited here; SetDevice keeps it so GetDevice hands it back.
        /// </summary>
        private string m_sName = "";

        /// <summary>
        /// In EAlarmDevice order, None first; only the "none" caption is translated.
        /// </summary>
        private string m_sOemAlarmDeviceNone = "None";
        /// <summary>
        /// Position 0 of comboDevice is the none caption, so entry i of this array lands at
        /// position i + 1, which GetDevice casts to EAlarmDevice: DV76XX sits at position 2 and
        /// Maxibus at 5.
        /// </summary>
        private string[] m_sAlarmDevices = new string[] { "Provideo GPIO", "DV76XX", "ONVIF", "Advantech", "Maxibus", "G-Fence 600", "G-Fence 600Z", "G-Fence 2400" };
        /// <summary>
        /// No none entry here: position 0 is the first model and is cast to EBoxDVxxModel, so this
        /// order must follow that enum.
        /// </summary>
        private string[] m_sAlarmBoxModels = new string[] { "DV7608", "DV7609", "DV7616" };
        /// <summary>
        /// Same positional mapping as the DV list, cast to EAdvantechModel.
        /// </summary>
        private string[] m_sAdvantechModels = new string[] { "Adam-6060", "Adam-6266", "Adam-6050" };

        private IContainer components = null;
        private VstLabelV02 lbDevice;
        private VstComboBoxV03 comboDevice;
        private Panel panelIp;
        private VstLabelV02 lbAddress;
        private VstTextBoxV01 tbAddress;
        private VstLabelV02 lbPort;
        private VstTextBoxV01 tbPort;
        private VstLabelV02 lbUsername;
        private VstTextBoxV01 tbUsername;
        private VstLabelV02 lbPassword;
        private VstTextBoxV01 tbPassword;
        private Panel panelSerial;
        private VstLabelV02 lbModel;
        private VstComboBoxV03 comboModel;
        private VstLabelV02 lbComPort;
        private VstComboBoxV03 comboComPort;
        private VstLabelV02 lbDeviceId;
        private VstComboBoxV03 comboDeviceId;
        private Panel panelAdvantech;
        private VstLabelV02 lbModelAdvantech;
        private VstComboBoxV03 comboModelAdvantech;
        private VstLabelV02 lbAddressAdvantech;
        private VstTextBoxV01 tbAddressAdvantech;
        private VstLabelV02 lbPortAdvantech;
        private VstTextBoxV01 tbPortAdvantech;
        private VstButtonV04 BtnScan;
        private VstLabelV02 lbScanResult;

        public AlarmSettingsDevice2()
        {
            InitializeComponent();

            // COM1 to COM20 land at positions 0 to 19, so the stored ComPort is the port number
            // less one: a ComPort of 3 shows COM4.
            for (int i = 1; i <= 20; ++i)
                comboComPort.AddString("COM" + i);
            comboComPort.SelectedIndex = 0;

            // The ID list holds 0 to 255, so its position equals the ID. These two lists are
            // filled only here, since FillInterface does not rebuild them.
            for (int i = 0; i <= 255; ++i)
                comboDeviceId.AddString(i.ToString());
            comboDeviceId.SelectedIndex = 0;

            // EnableControls reads the device position, so the lists are filled before it runs.
            FillInterface();
            EnableControls();
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // When this fails, captions and lists stay as they were.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "AlarmSettings.ini"))
            {
                // Captions are looked up by the keys set in each control's Tag, such as LB_DEVICE.
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                m_sOemAlarmDeviceNone = m_oIniFile.Read("LABELS", "LB_ALARM_DEVICE_NONE", "None");
                // Rebuilt so the translated none caption replaces position 0 while every selected
                // position is kept.
                FillInterface();
            }
        }

        /// <summary>
        /// Rebuilds the three lists, keeping their selections.
        /// </summary>
        private void FillInterface()
        {
            // A negative position, as when nothing is selected yet, falls back to 0; otherwise the
            // old position returns, so a selected Maxibus at 5 stays selected after a translation.
            int nIndex = Math.Max(comboDevice.SelectedIndex, 0);
            comboDevice.Clear();
            comboDevice.AddString(m_sOemAlarmDeviceNone);
            foreach (string s in m_sAlarmDevices)
                comboDevice.AddString(s);
            comboDevice.SelectedIndex = nIndex;

            nIndex = Math.Max(comboModel.SelectedIndex, 0);
            comboModel.Clear();
            foreach (string s in m_sAlarmBoxModels)
                comboModel.AddString(s);
            comboModel.SelectedIndex = nIndex;

            nIndex = Math.Max(comboModelAdvantech.SelectedIndex, 0);
            comboModelAdvantech.Clear();
            foreach (string s in m_sAdvantechModels)
                comboModelAdvantech.AddString(s);
            comboModelAdvantech.SelectedIndex = nIndex;
        }

        /// <summary>
        /// Shows the panel of the selected kind, and the scan row for the kinds that scan.
        /// </summary>
        private void EnableControls()
        {
            // The position is the kind, so this cast depends on the order of m_sAlarmDevices.
            EAlarmDevice nDevice = (EAlarmDevice)comboDevice.SelectedIndex;
            bool bScan = (nDevice == EAlarmDevice.Maxibus) || (nDevice == EAlarmDevice.GFence600) ||
                         (nDevice == EAlarmDevice.GFence600Z) || (nDevice == EAlarmDevice.GFence2400);

            // The kinds tested for each panel are distinct, so at most one overlapping panel
            // shows; None and any kind not named here show no panel and no scan row.
            panelSerial.Visible = (nDevice == EAlarmDevice.BoxDV76XX);
            panelAdvantech.Visible = (nDevice == EAlarmDevice.Advantech);
            panelIp.Visible = (nDevice == EAlarmDevice.Onvif) || bScan;
            BtnScan.Visible = bScan;
            lbScanResult.Visible = bScan;
        }

        /// <summary>
        /// Values out of range are pulled to the nearest list entry.
        /// </summary>
        public void SetDevice(stAlarmDevice oDevice)
        {
            m_sName = oDevice.Name;
            // Clamp pulls a kind past the end to the last entry and a negative one to None;
            // likewise a ComPort of 25 below becomes position 19, COM20.
            comboDevice.SelectedIndex = GlobalTools.Clamp((int)oDevice.AlarmDevice, 0, (int)EAlarmDevice.Count - 1);
            comboModel.SelectedIndex = GlobalTools.Clamp((int)oDevice.BoxDVxxModel, 0, (int)EBoxDVxxModel.Count - 1);
            comboModelAdvantech.SelectedIndex = GlobalTools.Clamp((int)oDevice.AdvantechModel, 0, (int)EAdvantechModel.Count - 1);
            comboComPort.SelectedIndex = GlobalTools.Clamp(oDevice.ComPort, 0, 19);
            comboDeviceId.SelectedIndex = GlobalTools.Clamp(oDevice.DeviceId, 0, 255);
            tbAddress.Text = oDevice.NetworkAddress;
            tbPort.Text = oDevice.NetworkPort.ToString();
            tbUsername.Text = oDevice.NetworkUsername;
            tbPassword.Text = oDevice.NetworkPassword;
            tbAddressAdvantech.Text = oDevice.AdvantechAddress;
            tbPortAdvantech.Text = oDevice.AdvantechPort.ToString();

            // Refreshes the panels for the kind just loaded.
            EnableControls();
        }

        /// <summary>
        /// A port that is not a number reads back as 0.
        /// </summary>
        public void GetDevice(ref stAlarmDevice oDevice)
        {
            // Hands back the name SetDevice stored; before any SetDevice it is empty.
            oDevice.Name = m_sName;
            oDevice.AlarmDevice = (EAlarmDevice)comboDevice.SelectedIndex;
            oDevice.BoxDVxxModel = (EBoxDVxxModel)comboModel.SelectedIndex;
            oDevice.AdvantechModel = (EAdvantechModel)comboModelAdvantech.SelectedIndex;
            oDevice.ComPort = comboComPort.SelectedIndex;
            oDevice.DeviceId = comboDeviceId.SelectedIndex;
            oDevice.NetworkAddress = tbAddress.Text;
            // TryParse writes straight into the record's field, leaving 0 when the text is empty
            // or not a number.
            int.TryParse(tbPort.Text, out oDevice.NetworkPort);
            oDevice.NetworkUsername = tbUsername.Text;
            oDevice.NetworkPassword = tbPassword.Text;
            oDevice.AdvantechAddress = tbAddressAdvantech.Text;
            int.TryParse(tbPortAdvantech.Text, out oDevice.AdvantechPort);
        }

        /// <summary>
        /// Only sets the text; the line shows just while a scanning kind is selected, so a result
        /// stays hidden under any other kind.
        /// </summary>
        public void SetScanResult(string sResult)
        {
            lbScanResult.Text = sResult;
        }

        private void comboDevice_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            EnableControls();
        }

        private void BtnScan_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Parsed as in GetDevice: an empty port field sends 0.
            int nPort = 0;
            int.TryParse(tbPort.Text, out nPort);
            // Only the IP panel's values go out, never the Advantech ones; the first number is the
            // device position, which is the kind, and the second is always 0.
            OnButtonScan(new ConnectionEventArgs(comboDevice.SelectedIndex, 0, tbAddress.Text, nPort, tbUsername.Text, tbPassword.Text));
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container the labels were created with, then the control through the
            // base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: the three panels share position (0, 30) and size 365 by 89, which is
        /// why EnableControls shows only one; each port box takes at most five characters, and the
        /// address and port texts are defaults until SetDevice overwrites them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbDevice = new GalraRo.VstLabelV02(this.components);
            this.comboDevice = new GalraRo.VstComboBoxV03();
            this.panelIp = new System.Windows.Forms.Panel();
            this.lbAddress = new GalraRo.VstLabelV02(this.components);
            this.tbAddress = new GalraRo.VstTextBoxV01();
            this.lbPort = new GalraRo.VstLabelV02(this.components);
            this.tbPort = new GalraRo.VstTextBoxV01();
            this.lbUsername = new GalraRo.VstLabelV02(this.components);
            this.tbUsername = new GalraRo.VstTextBoxV01();
            this.lbPassword = new GalraRo.VstLabelV02(this.components);
            this.tbPassword = new GalraRo.VstTextBoxV01();
            this.panelSerial = new System.Windows.Forms.Panel();
            this.lbModel = new GalraRo.VstLabelV02(this.components);
            this.comboModel = new GalraRo.VstComboBoxV03();
            this.lbComPort = new GalraRo.VstLabelV02(this.components);
            this.comboComPort = new GalraRo.VstComboBoxV03();
            this.lbDeviceId = new GalraRo.VstLabelV02(this.components);
            this.comboDeviceId = new GalraRo.VstComboBoxV03();
            this.panelAdvantech = new System.Windows.Forms.Panel();
            this.lbModelAdvantech = new GalraRo.VstLabelV02(this.components);
            this.comboModelAdvantech = new GalraRo.VstComboBoxV03();
            this.lbAddressAdvantech = new GalraRo.VstLabelV02(this.components);
            this.tbAddressAdvantech = new GalraRo.VstTextBoxV01();
            this.lbPortAdvantech = new GalraRo.VstLabelV02(this.components);
            this.tbPortAdvantech = new GalraRo.VstTextBoxV01();
            this.BtnScan = new GalraRo.VstButtonV04();
            this.lbScanResult = new GalraRo.VstLabelV02(this.components);
            this.panelIp.SuspendLayout();
            this.panelSerial.SuspendLayout();
            this.panelAdvantech.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbDevice
            // 
            this.lbDevice.Location = new System.Drawing.Point(13, 3);
            this.lbDevice.Name = "lbDevice";
            this.lbDevice.Size = new System.Drawing.Size(94, 22);
            this.lbDevice.TabIndex = 0;
            this.lbDevice.Tag = "LB_DEVICE";
            this.lbDevice.Text = "Device:";
            // 
            // comboDevice
            // 
            this.comboDevice.Location = new System.Drawing.Point(111, 0);
            this.comboDevice.Name = "comboDevice";
            this.comboDevice.Size = new System.Drawing.Size(247, 24);
            this.comboDevice.TabIndex = 1;
            this.comboDevice.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboDevice_SelectedIndexChanged);
            // 
            // panelIp
            // 
            this.panelIp.Controls.Add(this.lbAddress);
            this.panelIp.Controls.Add(this.tbAddress);
            this.panelIp.Controls.Add(this.lbPort);
            this.panelIp.Controls.Add(this.tbPort);
            this.panelIp.Controls.Add(this.lbUsername);
            this.panelIp.Controls.Add(this.tbUsername);
            this.panelIp.Controls.Add(this.lbPassword);
            this.panelIp.Controls.Add(this.tbPassword);
            this.panelIp.Location = new System.Drawing.Point(0, 30);
            this.panelIp.Name = "panelIp";
            this.panelIp.Size = new System.Drawing.Size(365, 89);
            this.panelIp.TabIndex = 2;
            // 
            // lbAddress
            // 
            this.lbAddress.Location = new System.Drawing.Point(13, 3);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(94, 22);
            this.lbAddress.TabIndex = 0;
            this.lbAddress.Tag = "LB_NETWORK_ADDRESS";
            this.lbAddress.Text = "IP Address:";
            // 
            // tbAddress
            // 
            this.tbAddress.Location = new System.Drawing.Point(111, 0);
            this.tbAddress.MaxLength = 254;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(139, 24);
            this.tbAddress.TabIndex = 1;
            this.tbAddress.Text = "192.168.1.50";
            // 
            // lbPort
            // 
            this.lbPort.Location = new System.Drawing.Point(251, 3);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new System.Drawing.Size(46, 22);
            this.lbPort.TabIndex = 2;
            this.lbPort.Tag = "LB_NETWORK_PORT";
            this.lbPort.Text = "Port:";
            // 
            // tbPort
            // 
            this.tbPort.Location = new System.Drawing.Point(300, 0);
            this.tbPort.MaxLength = 5;
            this.tbPort.Name = "tbPort";
            this.tbPort.NumericOnly = true;
            this.tbPort.Size = new System.Drawing.Size(58, 24);
            this.tbPort.TabIndex = 3;
            this.tbPort.Text = "80";
            // 
            // lbUsername
            // 
            this.lbUsername.Location = new System.Drawing.Point(13, 33);
            this.lbUsername.Name = "lbUsername";
            this.lbUsername.Size = new System.Drawing.Size(94, 22);
            this.lbUsername.TabIndex = 4;
            this.lbUsername.Tag = "LB_NETWORK_USERNAME";
            this.lbUsername.Text = "Username:";
            // 
            // tbUsername
            // 
            this.tbUsername.Location = new System.Drawing.Point(111, 30);
            this.tbUsername.MaxLength = 254;
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new System.Drawing.Size(139, 24);
            this.tbUsername.TabIndex = 5;
            this.tbUsername.Text = "";
            // 
            // lbPassword
            // 
            this.lbPassword.Location = new System.Drawing.Point(13, 63);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(94, 22);
            this.lbPassword.TabIndex = 6;
            this.lbPassword.Tag = "LB_NETWORK_PASSWORD";
            this.lbPassword.Text = "Password:";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(111, 60);
            this.tbPassword.MaxLength = 254;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(139, 24);
            this.tbPassword.TabIndex = 7;
            this.tbPassword.Text = "";
            // 
            // panelSerial
            // 
            this.panelSerial.Controls.Add(this.lbModel);
            this.panelSerial.Controls.Add(this.comboModel);
            this.panelSerial.Controls.Add(this.lbComPort);
            this.panelSerial.Controls.Add(this.comboComPort);
            this.panelSerial.Controls.Add(this.lbDeviceId);
            this.panelSerial.Controls.Add(this.comboDeviceId);
            this.panelSerial.Location = new System.Drawing.Point(0, 30);
            this.panelSerial.Name = "panelSerial";
            this.panelSerial.Size = new System.Drawing.Size(365, 89);
            this.panelSerial.TabIndex = 3;
            // 
            // lbModel
            // 
            this.lbModel.Location = new System.Drawing.Point(13, 3);
            this.lbModel.Name = "lbModel";
            this.lbModel.Size = new System.Drawing.Size(94, 22);
            this.lbModel.TabIndex = 0;
            this.lbModel.Tag = "LB_MODEL";
            this.lbModel.Text = "Model:";
            // 
            // comboModel
            // 
            this.comboModel.Location = new System.Drawing.Point(111, 0);
            this.comboModel.Name = "comboModel";
            this.comboModel.Size = new System.Drawing.Size(247, 24);
            this.comboModel.TabIndex = 1;
            // 
            // lbComPort
            // 
            this.lbComPort.Location = new System.Drawing.Point(13, 33);
            this.lbComPort.Name = "lbComPort";
            this.lbComPort.Size = new System.Drawing.Size(94, 22);
            this.lbComPort.TabIndex = 2;
            this.lbComPort.Tag = "LB_COM_PORT";
            this.lbComPort.Text = "Com Port:";
            // 
            // comboComPort
            // 
            this.comboComPort.Location = new System.Drawing.Point(111, 30);
            this.comboComPort.Name = "comboComPort";
            this.comboComPort.Size = new System.Drawing.Size(88, 24);
            this.comboComPort.TabIndex = 3;
            // 
            // lbDeviceId
            // 
            this.lbDeviceId.Location = new System.Drawing.Point(205, 33);
            this.lbDeviceId.Name = "lbDeviceId";
            this.lbDeviceId.Size = new System.Drawing.Size(75, 22);
            this.lbDeviceId.TabIndex = 4;
            this.lbDeviceId.Tag = "LB_DEVICE_ID";
            this.lbDeviceId.Text = "Device ID:";
            // 
            // comboDeviceId
            // 
            this.comboDeviceId.Location = new System.Drawing.Point(286, 30);
            this.comboDeviceId.Name = "comboDeviceId";
            this.comboDeviceId.Size = new System.Drawing.Size(72, 24);
            this.comboDeviceId.TabIndex = 5;
            // 
            // panelAdvantech
            // 
            this.panelAdvantech.Controls.Add(this.lbModelAdvantech);
            this.panelAdvantech.Controls.Add(this.comboModelAdvantech);
            this.panelAdvantech.Controls.Add(this.lbAddressAdvantech);
            this.panelAdvantech.Controls.Add(this.tbAddressAdvantech);
            this.panelAdvantech.Controls.Add(this.lbPortAdvantech);
            this.panelAdvantech.Controls.Add(this.tbPortAdvantech);
            this.panelAdvantech.Location = new System.Drawing.Point(0, 30);
            this.panelAdvantech.Name = "panelAdvantech";
            this.panelAdvantech.Size = new System.Drawing.Size(365, 89);
            this.panelAdvantech.TabIndex = 4;
            // 
            // lbModelAdvantech
            // 
            this.lbModelAdvantech.Location = new System.Drawing.Point(13, 3);
            this.lbModelAdvantech.Name = "lbModelAdvantech";
            this.lbModelAdvantech.Size = new System.Drawing.Size(94, 22);
            this.lbModelAdvantech.TabIndex = 0;
            this.lbModelAdvantech.Tag = "LB_MODEL";
            this.lbModelAdvantech.Text = "Model:";
            // 
            // comboModelAdvantech
            // 
            this.comboModelAdvantech.Location = new System.Drawing.Point(111, 0);
            this.comboModelAdvantech.Name = "comboModelAdvantech";
            this.comboModelAdvantech.Size = new System.Drawing.Size(247, 24);
            this.comboModelAdvantech.TabIndex = 1;
            // 
            // lbAddressAdvantech
            // 
            this.lbAddressAdvantech.Location = new System.Drawing.Point(13, 33);
            this.lbAddressAdvantech.Name = "lbAddressAdvantech";
            this.lbAddressAdvantech.Size = new System.Drawing.Size(94, 22);
            this.lbAddressAdvantech.TabIndex = 2;
            this.lbAddressAdvantech.Tag = "LB_NETWORK_ADDRESS";
            this.lbAddressAdvantech.Text = "IP Address:";
            // 
            // tbAddressAdvantech
            // 
            this.tbAddressAdvantech.Location = new System.Drawing.Point(111, 30);
            this.tbAddressAdvantech.MaxLength = 254;
            this.tbAddressAdvantech.Name = "tbAddressAdvantech";
            this.tbAddressAdvantech.Size = new System.Drawing.Size(139, 24);
            this.tbAddressAdvantech.TabIndex = 3;
            this.tbAddressAdvantech.Text = "192.168.1.50";
            // 
            // lbPortAdvantech
            // 
            this.lbPortAdvantech.Location = new System.Drawing.Point(251, 33);
            this.lbPortAdvantech.Name = "lbPortAdvantech";
            this.lbPortAdvantech.Size = new System.Drawing.Size(46, 22);
            this.lbPortAdvantech.TabIndex = 4;
            this.lbPortAdvantech.Tag = "LB_NETWORK_PORT";
            this.lbPortAdvantech.Text = "Port:";
            // 
            // tbPortAdvantech
            // 
            this.tbPortAdvantech.Location = new System.Drawing.Point(300, 30);
            this.tbPortAdvantech.MaxLength = 5;
            this.tbPortAdvantech.Name = "tbPortAdvantech";
            this.tbPortAdvantech.NumericOnly = true;
            this.tbPortAdvantech.Size = new System.Drawing.Size(58, 24);
            this.tbPortAdvantech.TabIndex = 5;
            this.tbPortAdvantech.Text = "502";
            // 
            // BtnScan
            // 
            this.BtnScan.Location = new System.Drawing.Point(13, 127);
            this.BtnScan.Name = "BtnScan";
            this.BtnScan.Size = new System.Drawing.Size(90, 38);
            this.BtnScan.TabIndex = 5;
            this.BtnScan.Tag = "BTN_SCAN";
            this.BtnScan.Text = "Scan";
            this.BtnScan.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnScan_ButtonClick);
            // 
            // lbScanResult
            // 
            this.lbScanResult.Location = new System.Drawing.Point(111, 135);
            this.lbScanResult.Name = "lbScanResult";
            this.lbScanResult.Size = new System.Drawing.Size(260, 22);
            this.lbScanResult.TabIndex = 6;
            this.lbScanResult.Text = "";
            // 
            // AlarmSettingsDevice2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.lbDevice);
            this.Controls.Add(this.comboDevice);
            this.Controls.Add(this.panelIp);
            this.Controls.Add(this.panelSerial);
            this.Controls.Add(this.panelAdvantech);
            this.Controls.Add(this.BtnScan);
            this.Controls.Add(this.lbScanResult);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "AlarmSettingsDevice2";
            this.Size = new System.Drawing.Size(386, 179);
            this.panelIp.ResumeLayout(false);
            this.panelSerial.ResumeLayout(false);
            this.panelAdvantech.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
