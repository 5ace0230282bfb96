/*
 * Advanced settings dialog of the system panel: the ONVIF options, the three video management
 * bridges (each a check group with its address, ports and credentials) and the server location,
 * either a city picked in the Geolocation lists or coordinates typed by hand (two radio groups).
 * Accept refuses a bridge port outside 1-65535 with the system panel's message; otherwise the
 * values are taken and m_bAccepted is set.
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
    /// Holds advanced settings that the caller pushes in through the properties and location
    /// methods and reads back once the form has closed. The bool and string properties read their
    /// controls live. The five numeric values are kept in fields that only the setters and Accept
    /// write, so a cancelled edit of a port keeps the old number. Check groups drive enabling:
    /// every change of a bridge or location group runs EnableControls, and the city and manual
    /// groups clear each other. Accept parses all four ports before storing any, then the
    /// exacqVision id, sets m_bAccepted and closes; Cancel clears the flag and closes.
    /// </summary>
    public class AdvancedForm : Form
    {
        /// <summary>
        /// Set by Accept only, once the ports are valid.
        /// </summary>
        public bool m_bAccepted = false;

        /// <summary>
        /// Passed to every port message box; the constructor also hides the title bar buttons when
        /// it is true.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        private CIniFileTools m_oIniFile = new CIniFileTools();

        /// <summary>
        /// The four ports and the id below are the values the int properties return. The boxes are
        /// read into them only by Accept, so with the default, typing 8080 into the Milestone port
        /// and then cancelling leaves MilestonePort at 9090. Their starting values match the
        /// design-time box texts.
        /// </summary>
        private int m_nMilestonePort = 9090;
        private int m_nMilestoneMipPort = 52123;
        private int m_nExacqVisionPort = 22609;
        private int m_nExacqVisionOneTrackId = 1;
        private int m_nGenetecPort = 5500;

        /// <summary>
        /// Replaced by LoadOemSkin and shown by ReadPort for any bad port.
        /// </summary>
        private string m_sOemMsgInvalidPort1 = "Invalid Port Number";
        private string m_sOemMsgInvalidPort2 = "The port number must be between 1-65535.";

        private IContainer components = null;
        private GalraRo.VstGroupBoxV01 groupOnvif;
        private GalraRo.VstCheckBoxV01 checkIgnoreHikvision;
        private GalraRo.VstCheckBoxV01 checkOnvifSharePtzPresets;
        private GalraRo.VstCheckBoxV01 checkOnvifObjStreamTopmost;
        private GalraRo.VstCheckBoxV01 checkOnvifSendMotionOnObjects;
        private GalraRo.VstCheckBoxV01 checkOnvifSendMotionOnPerson;
        private GalraRo.VstCheckBoxV01 checkOnvifSendMotionOnVehicule;
        private GalraRo.VstCheckBoxV01 checkOnvifSendMotionOnOther;
        private GalraRo.VstGroupBoxV01 groupCity;
        private Geolocation geolocation1;
        private GalraRo.VstGroupBoxV01 groupManual;
        private GalraRo.VstLabelV02 lbLatitude;
        private GalraRo.VstTextBoxV01 tbLatitude;
        private GalraRo.VstLabelV02 lbLongitude;
        private GalraRo.VstTextBoxV01 tbLongitude;
        private GalraRo.VstGroupBoxV01 groupMilestone;
        private GalraRo.VstLabelV02 lbMilestoneAddr;
        private GalraRo.VstTextBoxV01 tbMilestoneAddr;
        private GalraRo.VstLabelV02 lbMilestonePort;
        private GalraRo.VstTextBoxV01 tbMilestonePort;
        private GalraRo.VstLabelV02 lbMilestoneMipPort;
        private GalraRo.VstTextBoxV01 tbMilestoneMipPort;
        private GalraRo.VstLabelV02 lbMilestoneMipPassword;
        private GalraRo.VstTextBoxV01 tbMilestoneMipPassword;
        private GalraRo.VstGroupBoxV01 groupExacqVision;
        private GalraRo.VstLabelV02 lbExacqVisionAddr;
        private GalraRo.VstTextBoxV01 tbExacqVisionAddr;
        private GalraRo.VstLabelV02 lbExacqVisionPort;
        private GalraRo.VstTextBoxV01 tbExacqVisionPort;
        private GalraRo.VstLabelV02 lbExacqVisionUsername;
        private GalraRo.VstTextBoxV01 tbExacqVisionUsername;
        private GalraRo.VstLabelV02 lbExacqVisionPassword;
        private GalraRo.VstTextBoxV01 tbExacqVisionPassword;
        private GalraRo.VstLabelV02 lbExacqVisionOneTrackId;
        private GalraRo.VstTextBoxV01 tbExacqVisionOneTrackId;
        private GalraRo.VstGroupBoxV01 groupGenetec;
        private GalraRo.VstLabelV02 lbGenetecAddr;
        private GalraRo.VstTextBoxV01 tbGenetecAddr;
        private GalraRo.VstLabelV02 lbGenetecPort;
        private GalraRo.VstTextBoxV01 tbGenetecPort;
        private GalraRo.VstLabelV02 lbGenetecUsername;
        private GalraRo.VstTextBoxV01 tbGenetecUsername;
        private GalraRo.VstLabelV02 lbGenetecPassword;
        private GalraRo.VstTextBoxV01 tbGenetecPassword;
        private GalraRo.VstButtonV04 BtnAccept;
        private GalraRo.VstButtonV04 BtnCancel;

        /// <summary>
        /// EnableControls runs after InitializeComponent so the fields of groups left unchecked at
        /// design time start disabled: the three bridges and the manual coordinates, which leaves
        /// the city picker editable.
        /// </summary>
        public AdvancedForm(bool bEmbeddedMode)
        {
            InitializeComponent();
            m_bEmbeddedMode = bEmbeddedMode;
            ControlBox = !bEmbeddedMode;
            EnableControls();
        }

        #region properties
        public bool IgnoreHikvision
        {
            get { return checkIgnoreHikvision.Checked; }
            set { checkIgnoreHikvision.Checked = value; }
        }
        public bool OnvifSharePtzPresets
        {
            get { return checkOnvifSharePtzPresets.Checked; }
            set { checkOnvifSharePtzPresets.Checked = value; }
        }
        public bool OnvifObjStreamTopmost
        {
            get { return checkOnvifObjStreamTopmost.Checked; }
            set { checkOnvifObjStreamTopmost.Checked = value; }
        }
        public bool OnvifSendMotionOnObjects
        {
            get { return checkOnvifSendMotionOnObjects.Checked; }
            set { checkOnvifSendMotionOnObjects.Checked = value; }
        }
        public bool OnvifSendMotionOnPerson
        {
            get { return checkOnvifSendMotionOnPerson.Checked; }
            set { checkOnvifSendMotionOnPerson.Checked = value; }
        }
        public bool OnvifSendMotionOnVehicule
        {
            get { return checkOnvifSendMotionOnVehicule.Checked; }
            set { checkOnvifSendMotionOnVehicule.Checked = value; }
        }
        public bool OnvifSendMotionOnOther
        {
            get { return checkOnvifSendMotionOnOther.Checked; }
            set { checkOnvifSendMotionOnOther.Checked = value; }
        }

        /// <summary>
        /// The setter calls EnableControls itself, so the bridge fields follow the flag whether or
        /// not the group raises CheckedChanged for a change made from code.
        /// </summary>
        public bool MilestoneBridgeEnabled
        {
            get { return groupMilestone.Checked; }
            set { groupMilestone.Checked = value; EnableControls(); }
        }
        /// <summary>
        /// Reads the box live, like every string and bool property here, so after Cancel it returns
        /// whatever was typed; check m_bAccepted before using it.
        /// </summary>
        public string MilestoneAddr
        {
            get { return tbMilestoneAddr.Text; }
            set { tbMilestoneAddr.Text = value; }
        }
        /// <summary>
        /// The getter returns the stored field, not the box; the setter writes both so they agree
        /// until the user edits.
        /// </summary>
        public int MilestonePort
        {
            get { return m_nMilestonePort; }
            set { m_nMilestonePort = value; tbMilestonePort.Text = value.ToString(); }
        }
        public int MilestoneMipPort
        {
            get { return m_nMilestoneMipPort; }
            set { m_nMilestoneMipPort = value; tbMilestoneMipPort.Text = value.ToString(); }
        }
        public string MilestoneMipPassword
        {
            get { return tbMilestoneMipPassword.Text; }
            set { tbMilestoneMipPassword.Text = value; }
        }

        public bool ExacqVisionBridgeEnabled
        {
            get { return groupExacqVision.Checked; }
            set { groupExacqVision.Checked = value; EnableControls(); }
        }
        public string ExacqVisionAddr
        {
            get { return tbExacqVisionAddr.Text; }
            set { tbExacqVisionAddr.Text = value; }
        }
        public int ExacqVisionPort
        {
            get { return m_nExacqVisionPort; }
            set { m_nExacqVisionPort = value; tbExacqVisionPort.Text = value.ToString(); }
        }
        public string ExacqVisionUsername
        {
            get { return tbExacqVisionUsername.Text; }
            set { tbExacqVisionUsername.Text = value; }
        }
        public string ExacqVisionPassword
        {
            get { return tbExacqVisionPassword.Text; }
            set { tbExacqVisionPassword.Text = value; }
        }
        /// <summary>
        /// A box left empty keeps the previous value.
        /// </summary>
        public int ExacqVisionOneTrackId
        {
            get { return m_nExacqVisionOneTrackId; }
            set { m_nExacqVisionOneTrackId = value; tbExacqVisionOneTrackId.Text = value.ToString(); }
        }

        public bool GenetecBridgeEnabled
        {
            get { return groupGenetec.Checked; }
            set { groupGenetec.Checked = value; EnableControls(); }
        }
        public string GenetecAddr
        {
            get { return tbGenetecAddr.Text; }
            set { tbGenetecAddr.Text = value; }
        }
        public int GenetecPort
        {
            get { return m_nGenetecPort; }
            set { m_nGenetecPort = value; tbGenetecPort.Text = value.ToString(); }
        }
        public string GenetecUsername
        {
            get { return tbGenetecUsername.Text; }
            set { tbGenetecUsername.Text = value; }
        }
        public string GenetecPassword
        {
            get { return tbGenetecPassword.Text; }
            set { tbGenetecPassword.Text = value; }
        }
        #endregion properties

        /// <summary>
        /// Nothing changes when System.ini cannot be set. The message fallbacks are the English
        /// literals, not the current fields, so a missing key restores the English text even after
        /// an earlier load.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "System.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(Controls);
                m_sOemMsgInvalidPort1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_PORT_1", "Invalid Port Number");
                m_sOemMsgInvalidPort2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_PORT_2", "The port number must be between 1-65535.");
            }
        }

        #region location
        public void LoadGeolocationFiles(string sFileCountries, string sFileCities)
        {
            geolocation1.LoadFiles(sFileCountries, sFileCities);
        }
        public void SelectCityByCoordinates(string sLatitude, string sLongitude)
        {
            geolocation1.SelectCityByCoordinates(sLatitude, sLongitude);
        }
        public void GetCityCoordinates(ref string sLatitude, ref string sLongitude)
        {
            geolocation1.GetCityCoordinates(ref sLatitude, ref sLongitude);
        }
        public void SetManualCoordinates(string sLatitude, string sLongitude)
        {
            tbLatitude.Text = sLatitude;
            tbLongitude.Text = sLongitude;
        }
        /// <summary>
        /// Returns the text as typed; neither format nor range is checked here or on Accept.
        /// </summary>
        public void GetManualCoordinates(ref string sLatitude, ref string sLongitude)
        {
            sLatitude = tbLatitude.Text;
            sLongitude = tbLongitude.Text;
        }
        /// <summary>
        /// True for the typed coordinates, false for the city.
        /// </summary>
        public void SetCoordinatesMode(bool bManual)
        {
            groupManual.Checked = bManual;
            groupCity.Checked = !bManual;
            EnableControls();
        }
        /// <summary>
        /// Reads only groupManual, so it reports city mode whenever that group is unchecked.
        /// </summary>
        public void GetCoordinatesMode(ref bool bManual)
        {
            bManual = groupManual.Checked;
        }
        #endregion location

        /// <summary>
        /// The fields of a bridge are editable while it is enabled, and those of the location
        /// mode that is chosen.
        /// </summary>
        private void EnableControls()
        {
            // groupOnvif is not listed, so the ONVIF check boxes stay enabled in every state.
            EnableChildren(groupMilestone, groupMilestone.Checked);
            EnableChildren(groupExacqVision, groupExacqVision.Checked);
            EnableChildren(groupGenetec, groupGenetec.Checked);
            EnableChildren(groupCity, groupCity.Checked);
            EnableChildren(groupManual, groupManual.Checked);
        }

        /// <summary>
        /// Changes only direct children of the group and skips check boxes; controls inside a child
        /// such as geolocation1 follow that child's Enabled.
        /// </summary>
        private void EnableChildren(VstGroupBoxV01 oGroup, bool bEnable)
        {
            foreach (Control oControl in oGroup.Controls)
            {
                if (!(oControl is VstCheckBoxV01))
                    oControl.Enabled = bEnable;
            }
        }

        private void groupBridge_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void groupCity_CheckedChanged(object sender, EventArgs e)
        {
            // Clears the other group only when this one becomes checked; the resulting
            // CheckedChanged on the other group finds it unchecked and just refreshes, so the two
            // handlers do not loop.
            if (groupCity.Checked)
                groupManual.Checked = false;
            EnableControls();
        }

        private void groupManual_CheckedChanged(object sender, EventArgs e)
        {
            if (groupManual.Checked)
                groupCity.Checked = false;
            EnableControls();
        }

        /// <summary>
        /// Parses one port; false, with the error message, when it is not a number in 1-65535.
        /// </summary>
        private bool ReadPort(VstTextBoxV01 tbPort, ref int nPort)
        {
            // Text that does not parse leaves nPort at 0 and fails; an empty box and "70000" both
            // show the message.
            if (!int.TryParse(tbPort.Text, out nPort) || (nPort < 1) || (nPort > 65535))
            {
                MsgBox.ShowModal(m_sOemMsgInvalidPort1, m_sOemMsgInvalidPort2, (int)MsgBox.enType.MT_ERROR, this, m_bEmbeddedMode);
                return false;
            }
            return true;
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Parsing into a local array leaves the fields untouched until all four ports pass.
            // The || chain stops at the first bad port, in the order Milestone, MIP, exacqVision,
            // Genetec, so one message is shown. Ports of disabled bridges are checked too.
            int[] nPorts = new int[4];
            if (!ReadPort(tbMilestonePort, ref nPorts[0]) || !ReadPort(tbMilestoneMipPort, ref nPorts[1]) ||
                !ReadPort(tbExacqVisionPort, ref nPorts[2]) || !ReadPort(tbGenetecPort, ref nPorts[3]))
                return;

            m_nMilestonePort = nPorts[0];
            m_nMilestoneMipPort = nPorts[1];
            m_nExacqVisionPort = nPorts[2];
            m_nGenetecPort = nPorts[3];
            // There is no message and no range check for the id: any text int.TryParse rejects
            // keeps the previous id, and 0 is stored as typed.
            int nId = 0;
            if (int.TryParse(tbExacqVisionOneTrackId.Text, out nId))
                m_nExacqVisionOneTrackId = nId;
            // Set before Close so the caller sees it once the form has closed.
            m_bAccepted = true;
            Close();
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The stored ports and id keep their last accepted or set values; only the live string
            // and bool properties reflect the edits.
            m_bAccepted = false;
            Close();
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
        /// The city and manual groups are check groups in radio mode, with the city checked; the
        /// three bridge groups share groupBridge_CheckedChanged. The port box texts equal the field
        /// defaults, so the properties and boxes agree before any setter runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupOnvif = new GalraRo.VstGroupBoxV01();
            this.checkIgnoreHikvision = new GalraRo.VstCheckBoxV01();
            this.checkOnvifSharePtzPresets = new GalraRo.VstCheckBoxV01();
            this.checkOnvifObjStreamTopmost = new GalraRo.VstCheckBoxV01();
            this.checkOnvifSendMotionOnObjects = new GalraRo.VstCheckBoxV01();
            this.checkOnvifSendMotionOnPerson = new GalraRo.VstCheckBoxV01();
            this.checkOnvifSendMotionOnVehicule = new GalraRo.VstCheckBoxV01();
            this.checkOnvifSendMotionOnOther = new GalraRo.VstCheckBoxV01();
            this.groupCity = new GalraRo.VstGroupBoxV01();
            this.geolocation1 = new Geolocation();
            this.groupManual = new GalraRo.VstGroupBoxV01();
            this.lbLatitude = new GalraRo.VstLabelV02(this.components);
            this.tbLatitude = new GalraRo.VstTextBoxV01();
            this.lbLongitude = new GalraRo.VstLabelV02(this.components);
            this.tbLongitude = new GalraRo.VstTextBoxV01();
            this.groupMilestone = new GalraRo.VstGroupBoxV01();
            this.lbMilestoneAddr = new GalraRo.VstLabelV02(this.components);
            this.tbMilestoneAddr = new GalraRo.VstTextBoxV01();
            this.lbMilestonePort = new GalraRo.VstLabelV02(this.components);
            this.tbMilestonePort = new GalraRo.VstTextBoxV01();
            this.lbMilestoneMipPort = new GalraRo.VstLabelV02(this.components);
            this.tbMilestoneMipPort = new GalraRo.VstTextBoxV01();
            this.lbMilestoneMipPassword = new GalraRo.VstLabelV02(this.components);
            this.tbMilestoneMipPassword = new GalraRo.VstTextBoxV01();
            this.groupExacqVision = new GalraRo.VstGroupBoxV01();
            this.lbExacqVisionAddr = new GalraRo.VstLabelV02(this.components);
            this.tbExacqVisionAddr = new GalraRo.VstTextBoxV01();
            this.lbExacqVisionPort = new GalraRo.VstLabelV02(this.components);
            this.tbExacqVisionPort = new GalraRo.VstTextBoxV01();
            this.lbExacqVisionUsername = new GalraRo.VstLabelV02(this.components);
            this.tbExacqVisionUsername = new GalraRo.VstTextBoxV01();
            this.lbExacqVisionPassword = new GalraRo.VstLabelV02(this.components);
            this.tbExacqVisionPassword = new GalraRo.VstTextBoxV01();
            this.lbExacqVisionOneTrackId = new GalraRo.VstLabelV02(this.components);
            this.tbExacqVisionOneTrackId = new GalraRo.VstTextBoxV01();
            this.groupGenetec = new GalraRo.VstGroupBoxV01();
            this.lbGenetecAddr = new GalraRo.VstLabelV02(this.components);
            this.tbGenetecAddr = new GalraRo.VstTextBoxV01();
            this.lbGenetecPort = new GalraRo.VstLabelV02(this.components);
            this.tbGenetecPort = new GalraRo.VstTextBoxV01();
            this.lbGenetecUsername = new GalraRo.VstLabelV02(this.components);
            this.tbGenetecUsername = new GalraRo.VstTextBoxV01();
            this.lbGenetecPassword = new GalraRo.VstLabelV02(this.components);
            this.tbGenetecPassword = new GalraRo.VstTextBoxV01();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.groupOnvif.SuspendLayout();
            this.groupCity.SuspendLayout();
            this.groupManual.SuspendLayout();
            this.groupMilestone.SuspendLayout();
            this.groupExacqVision.SuspendLayout();
            this.groupGenetec.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupOnvif
            // 
            this.groupOnvif.Controls.Add(this.checkIgnoreHikvision);
            this.groupOnvif.Controls.Add(this.checkOnvifSharePtzPresets);
            this.groupOnvif.Controls.Add(this.checkOnvifObjStreamTopmost);
            this.groupOnvif.Controls.Add(this.checkOnvifSendMotionOnObjects);
            this.groupOnvif.Controls.Add(this.checkOnvifSendMotionOnPerson);
            this.groupOnvif.Controls.Add(this.checkOnvifSendMotionOnVehicule);
            this.groupOnvif.Controls.Add(this.checkOnvifSendMotionOnOther);
            this.groupOnvif.Location = new System.Drawing.Point(12, 10);
            this.groupOnvif.Name = "groupOnvif";
            this.groupOnvif.Size = new System.Drawing.Size(375, 215);
            this.groupOnvif.TabIndex = 0;
            this.groupOnvif.TabStop = false;
            this.groupOnvif.Tag = "LB_ONVIF";
            this.groupOnvif.Text = "ONVIF";
            // 
            // checkIgnoreHikvision
            // 
            this.checkIgnoreHikvision.Checked = false;
            this.checkIgnoreHikvision.Location = new System.Drawing.Point(15, 25);
            this.checkIgnoreHikvision.Name = "checkIgnoreHikvision";
            this.checkIgnoreHikvision.Size = new System.Drawing.Size(345, 22);
            this.checkIgnoreHikvision.TabIndex = 0;
            this.checkIgnoreHikvision.Tag = "LB_IGNORE_HIKVISION";
            this.checkIgnoreHikvision.Text = "Ignore Hikvision cameras";
            // 
            // checkOnvifSharePtzPresets
            // 
            this.checkOnvifSharePtzPresets.Checked = false;
            this.checkOnvifSharePtzPresets.Location = new System.Drawing.Point(15, 51);
            this.checkOnvifSharePtzPresets.Name = "checkOnvifSharePtzPresets";
            this.checkOnvifSharePtzPresets.Size = new System.Drawing.Size(345, 22);
            this.checkOnvifSharePtzPresets.TabIndex = 1;
            this.checkOnvifSharePtzPresets.Tag = "LB_ONVIF_SHARE_PTZ_PRESETS";
            this.checkOnvifSharePtzPresets.Text = "Share the PTZ presets";
            // 
            // checkOnvifObjStreamTopmost
            // 
            this.checkOnvifObjStreamTopmost.Checked = false;
            this.checkOnvifObjStreamTopmost.Location = new System.Drawing.Point(15, 77);
            this.checkOnvifObjStreamTopmost.Name = "checkOnvifObjStreamTopmost";
            this.checkOnvifObjStreamTopmost.Size = new System.Drawing.Size(345, 22);
            this.checkOnvifObjStreamTopmost.TabIndex = 2;
            this.checkOnvifObjStreamTopmost.Tag = "LB_ONVIF_OBJ_STREAM_TOPMOST";
            this.checkOnvifObjStreamTopmost.Text = "Object stream on top";
            // 
            // checkOnvifSendMotionOnObjects
            // 
            this.checkOnvifSendMotionOnObjects.Checked = false;
            this.checkOnvifSendMotionOnObjects.Location = new System.Drawing.Point(15, 103);
            this.checkOnvifSendMotionOnObjects.Name = "checkOnvifSendMotionOnObjects";
            this.checkOnvifSendMotionOnObjects.Size = new System.Drawing.Size(345, 22);
            this.checkOnvifSendMotionOnObjects.TabIndex = 3;
            this.checkOnvifSendMotionOnObjects.Tag = "LB_ONVIF_SEND_MOTION_ON_OBJECTS";
            this.checkOnvifSendMotionOnObjects.Text = "Send motion on objects";
            // 
            // checkOnvifSendMotionOnPerson
            // 
            this.checkOnvifSendMotionOnPerson.Checked = false;
            this.checkOnvifSendMotionOnPerson.Location = new System.Drawing.Point(15, 129);
            this.checkOnvifSendMotionOnPerson.Name = "checkOnvifSendMotionOnPerson";
            this.checkOnvifSendMotionOnPerson.Size = new System.Drawing.Size(345, 22);
            this.checkOnvifSendMotionOnPerson.TabIndex = 4;
            this.checkOnvifSendMotionOnPerson.Tag = "LB_ONVIF_SEND_MOTION_ON_PERSON";
            this.checkOnvifSendMotionOnPerson.Text = "Send motion on persons";
            // 
            // checkOnvifSendMotionOnVehicule
            // 
            this.checkOnvifSendMotionOnVehicule.Checked = false;
            this.checkOnvifSendMotionOnVehicule.Location = new System.Drawing.Point(15, 155);
            this.checkOnvifSendMotionOnVehicule.Name = "checkOnvifSendMotionOnVehicule";
            this.checkOnvifSendMotionOnVehicule.Size = new System.Drawing.Size(345, 22);
            this.checkOnvifSendMotionOnVehicule.TabIndex = 5;
            this.checkOnvifSendMotionOnVehicule.Tag = "LB_ONVIF_SEND_MOTION_ON_VEHICLE";
            this.checkOnvifSendMotionOnVehicule.Text = "Send motion on vehicles";
            // 
            // checkOnvifSendMotionOnOther
            // 
            this.checkOnvifSendMotionOnOther.Checked = false;
            this.checkOnvifSendMotionOnOther.Location = new System.Drawing.Point(15, 181);
            this.checkOnvifSendMotionOnOther.Name = "checkOnvifSendMotionOnOther";
            this.checkOnvifSendMotionOnOther.Size = new System.Drawing.Size(345, 22);
            this.checkOnvifSendMotionOnOther.TabIndex = 6;
            this.checkOnvifSendMotionOnOther.Tag = "LB_ONVIF_SEND_MOTION_ON_OTHER";
            this.checkOnvifSendMotionOnOther.Text = "Send motion on other objects";
            // 
            // groupCity
            // 
            this.groupCity.Controls.Add(this.geolocation1);
            this.groupCity.CheckBoxMode = true;
            this.groupCity.Checked = true;
            this.groupCity.Location = new System.Drawing.Point(12, 235);
            this.groupCity.Name = "groupCity";
            this.groupCity.RadioButtonMode = true;
            this.groupCity.Size = new System.Drawing.Size(375, 100);
            this.groupCity.TabIndex = 1;
            this.groupCity.TabStop = false;
            this.groupCity.Tag = "LB_CITY_COORDINATES";
            this.groupCity.Text = "City";
            this.groupCity.CheckedChanged += new GalraRo.VstGroupBoxV01.CheckedChangedHandler(this.groupCity_CheckedChanged);
            // 
            // geolocation1
            // 
            this.geolocation1.Location = new System.Drawing.Point(5, 28);
            this.geolocation1.Name = "geolocation1";
            this.geolocation1.Size = new System.Drawing.Size(365, 60);
            this.geolocation1.TabIndex = 0;
            // 
            // groupManual
            // 
            this.groupManual.Controls.Add(this.lbLatitude);
            this.groupManual.Controls.Add(this.tbLatitude);
            this.groupManual.Controls.Add(this.lbLongitude);
            this.groupManual.Controls.Add(this.tbLongitude);
            this.groupManual.CheckBoxMode = true;
            this.groupManual.Checked = false;
            this.groupManual.Location = new System.Drawing.Point(12, 345);
            this.groupManual.Name = "groupManual";
            this.groupManual.RadioButtonMode = true;
            this.groupManual.Size = new System.Drawing.Size(375, 100);
            this.groupManual.TabIndex = 2;
            this.groupManual.TabStop = false;
            this.groupManual.Tag = "LB_MANUAL_COORDINATES";
            this.groupManual.Text = "Manual coordinates";
            this.groupManual.CheckedChanged += new GalraRo.VstGroupBoxV01.CheckedChangedHandler(this.groupManual_CheckedChanged);
            // 
            // lbLatitude
            // 
            this.lbLatitude.Location = new System.Drawing.Point(15, 31);
            this.lbLatitude.Name = "lbLatitude";
            this.lbLatitude.Size = new System.Drawing.Size(130, 22);
            this.lbLatitude.TabIndex = 0;
            this.lbLatitude.Tag = "LB_LATITUDE";
            this.lbLatitude.Text = "Latitude:";
            // 
            // tbLatitude
            // 
            this.tbLatitude.Location = new System.Drawing.Point(150, 28);
            this.tbLatitude.MaxLength = 16;
            this.tbLatitude.Name = "tbLatitude";
            this.tbLatitude.Size = new System.Drawing.Size(120, 24);
            this.tbLatitude.TabIndex = 1;
            this.tbLatitude.Text = "";
            // 
            // lbLongitude
            // 
            this.lbLongitude.Location = new System.Drawing.Point(15, 61);
            this.lbLongitude.Name = "lbLongitude";
            this.lbLongitude.Size = new System.Drawing.Size(130, 22);
            this.lbLongitude.TabIndex = 2;
            this.lbLongitude.Tag = "LB_LONGITUDE";
            this.lbLongitude.Text = "Longitude:";
            // 
            // tbLongitude
            // 
            this.tbLongitude.Location = new System.Drawing.Point(150, 58);
            this.tbLongitude.MaxLength = 16;
            this.tbLongitude.Name = "tbLongitude";
            this.tbLongitude.Size = new System.Drawing.Size(120, 24);
            this.tbLongitude.TabIndex = 3;
            this.tbLongitude.Text = "";
            // 
            // groupMilestone
            // 
            this.groupMilestone.Controls.Add(this.lbMilestoneAddr);
            this.groupMilestone.Controls.Add(this.tbMilestoneAddr);
            this.groupMilestone.Controls.Add(this.lbMilestonePort);
            this.groupMilestone.Controls.Add(this.tbMilestonePort);
            this.groupMilestone.Controls.Add(this.lbMilestoneMipPort);
            this.groupMilestone.Controls.Add(this.tbMilestoneMipPort);
            this.groupMilestone.Controls.Add(this.lbMilestoneMipPassword);
            this.groupMilestone.Controls.Add(this.tbMilestoneMipPassword);
            this.groupMilestone.CheckBoxMode = true;
            this.groupMilestone.Checked = false;
            this.groupMilestone.Location = new System.Drawing.Point(400, 10);
            this.groupMilestone.Name = "groupMilestone";
            this.groupMilestone.Size = new System.Drawing.Size(378, 150);
            this.groupMilestone.TabIndex = 3;
            this.groupMilestone.TabStop = false;
            this.groupMilestone.Tag = "LB_MILESTONE_BRIDGE";
            this.groupMilestone.CheckedChanged += new GalraRo.VstGroupBoxV01.CheckedChangedHandler(this.groupBridge_CheckedChanged);
            this.groupMilestone.Text = "Milestone bridge";
            // 
            // lbMilestoneAddr
            // 
            this.lbMilestoneAddr.Location = new System.Drawing.Point(15, 28);
            this.lbMilestoneAddr.Name = "lbMilestoneAddr";
            this.lbMilestoneAddr.Size = new System.Drawing.Size(130, 22);
            this.lbMilestoneAddr.TabIndex = 0;
            this.lbMilestoneAddr.Tag = "LB_ADDRESS";
            this.lbMilestoneAddr.Text = "Address:";
            // 
            // tbMilestoneAddr
            // 
            this.tbMilestoneAddr.Location = new System.Drawing.Point(150, 25);
            this.tbMilestoneAddr.MaxLength = 254;
            this.tbMilestoneAddr.Name = "tbMilestoneAddr";
            this.tbMilestoneAddr.Size = new System.Drawing.Size(210, 24);
            this.tbMilestoneAddr.TabIndex = 1;
            this.tbMilestoneAddr.Text = "192.168.0.200";
            // 
            // lbMilestonePort
            // 
            this.lbMilestonePort.Location = new System.Drawing.Point(15, 58);
            this.lbMilestonePort.Name = "lbMilestonePort";
            this.lbMilestonePort.Size = new System.Drawing.Size(130, 22);
            this.lbMilestonePort.TabIndex = 2;
            this.lbMilestonePort.Tag = "LB_PORT";
            this.lbMilestonePort.Text = "Port:";
            // 
            // tbMilestonePort
            // 
            this.tbMilestonePort.Location = new System.Drawing.Point(150, 55);
            this.tbMilestonePort.MaxLength = 5;
            this.tbMilestonePort.Name = "tbMilestonePort";
            this.tbMilestonePort.NumericOnly = true;
            this.tbMilestonePort.Size = new System.Drawing.Size(80, 24);
            this.tbMilestonePort.TabIndex = 3;
            this.tbMilestonePort.Text = "9090";
            // 
            // lbMilestoneMipPort
            // 
            this.lbMilestoneMipPort.Location = new System.Drawing.Point(15, 88);
            this.lbMilestoneMipPort.Name = "lbMilestoneMipPort";
            this.lbMilestoneMipPort.Size = new System.Drawing.Size(130, 22);
            this.lbMilestoneMipPort.TabIndex = 4;
            this.lbMilestoneMipPort.Tag = "LB_MIP_PORT";
            this.lbMilestoneMipPort.Text = "MIP Port:";
            // 
            // tbMilestoneMipPort
            // 
            this.tbMilestoneMipPort.Location = new System.Drawing.Point(150, 85);
            this.tbMilestoneMipPort.MaxLength = 5;
            this.tbMilestoneMipPort.Name = "tbMilestoneMipPort";
            this.tbMilestoneMipPort.NumericOnly = true;
            this.tbMilestoneMipPort.Size = new System.Drawing.Size(80, 24);
            this.tbMilestoneMipPort.TabIndex = 5;
            this.tbMilestoneMipPort.Text = "52123";
            // 
            // lbMilestoneMipPassword
            // 
            this.lbMilestoneMipPassword.Location = new System.Drawing.Point(15, 118);
            this.lbMilestoneMipPassword.Name = "lbMilestoneMipPassword";
            this.lbMilestoneMipPassword.Size = new System.Drawing.Size(130, 22);
            this.lbMilestoneMipPassword.TabIndex = 6;
            this.lbMilestoneMipPassword.Tag = "LB_MIP_PASSWORD";
            this.lbMilestoneMipPassword.Text = "MIP Password:";
            // 
            // tbMilestoneMipPassword
            // 
            this.tbMilestoneMipPassword.Location = new System.Drawing.Point(150, 115);
            this.tbMilestoneMipPassword.MaxLength = 254;
            this.tbMilestoneMipPassword.Name = "tbMilestoneMipPassword";
            this.tbMilestoneMipPassword.PasswordChar = '*';
            this.tbMilestoneMipPassword.Size = new System.Drawing.Size(210, 24);
            this.tbMilestoneMipPassword.TabIndex = 7;
            this.tbMilestoneMipPassword.Text = "1111";
            // 
            // groupExacqVision
            // 
            this.groupExacqVision.Controls.Add(this.lbExacqVisionAddr);
            this.groupExacqVision.Controls.Add(this.tbExacqVisionAddr);
            this.groupExacqVision.Controls.Add(this.lbExacqVisionPort);
            this.groupExacqVision.Controls.Add(this.tbExacqVisionPort);
            this.groupExacqVision.Controls.Add(this.lbExacqVisionUsername);
            this.groupExacqVision.Controls.Add(this.tbExacqVisionUsername);
            this.groupExacqVision.Controls.Add(this.lbExacqVisionPassword);
            this.groupExacqVision.Controls.Add(this.tbExacqVisionPassword);
            this.groupExacqVision.Controls.Add(this.lbExacqVisionOneTrackId);
            this.groupExacqVision.Controls.Add(this.tbExacqVisionOneTrackId);
            this.groupExacqVision.CheckBoxMode = true;
            this.groupExacqVision.Checked = false;
            this.groupExacqVision.Location = new System.Drawing.Point(400, 170);
            this.groupExacqVision.Name = "groupExacqVision";
            this.groupExacqVision.Size = new System.Drawing.Size(378, 180);
            this.groupExacqVision.TabIndex = 4;
            this.groupExacqVision.TabStop = false;
            this.groupExacqVision.Tag = "LB_EXACQVISION_BRIDGE";
            this.groupExacqVision.CheckedChanged += new GalraRo.VstGroupBoxV01.CheckedChangedHandler(this.groupBridge_CheckedChanged);
            this.groupExacqVision.Text = "exacqVision bridge";
            // 
            // lbExacqVisionAddr
            // 
            this.lbExacqVisionAddr.Location = new System.Drawing.Point(15, 28);
            this.lbExacqVisionAddr.Name = "lbExacqVisionAddr";
            this.lbExacqVisionAddr.Size = new System.Drawing.Size(130, 22);
            this.lbExacqVisionAddr.TabIndex = 0;
            this.lbExacqVisionAddr.Tag = "LB_ADDRESS";
            this.lbExacqVisionAddr.Text = "Address:";
            // 
            // tbExacqVisionAddr
            // 
            this.tbExacqVisionAddr.Location = new System.Drawing.Point(150, 25);
            this.tbExacqVisionAddr.MaxLength = 254;
            this.tbExacqVisionAddr.Name = "tbExacqVisionAddr";
            this.tbExacqVisionAddr.Size = new System.Drawing.Size(210, 24);
            this.tbExacqVisionAddr.TabIndex = 1;
            this.tbExacqVisionAddr.Text = "192.168.0.202";
            // 
            // lbExacqVisionPort
            // 
            this.lbExacqVisionPort.Location = new System.Drawing.Point(15, 58);
            this.lbExacqVisionPort.Name = "lbExacqVisionPort";
            this.lbExacqVisionPort.Size = new System.Drawing.Size(130, 22);
            this.lbExacqVisionPort.TabIndex = 2;
            this.lbExacqVisionPort.Tag = "LB_PORT";
            this.lbExacqVisionPort.Text = "Port:";
            // 
            // tbExacqVisionPort
            // 
            this.tbExacqVisionPort.Location = new System.Drawing.Point(150, 55);
            this.tbExacqVisionPort.MaxLength = 5;
            this.tbExacqVisionPort.Name = "tbExacqVisionPort";
            this.tbExacqVisionPort.NumericOnly = true;
            this.tbExacqVisionPort.Size = new System.Drawing.Size(80, 24);
            this.tbExacqVisionPort.TabIndex = 3;
            this.tbExacqVisionPort.Text = "22609";
            // 
            // lbExacqVisionUsername
            // 
            this.lbExacqVisionUsername.Location = new System.Drawing.Point(15, 88);
            this.lbExacqVisionUsername.Name = "lbExacqVisionUsername";
            this.lbExacqVisionUsername.Size = new System.Drawing.Size(130, 22);
            this.lbExacqVisionUsername.TabIndex = 4;
            this.lbExacqVisionUsername.Tag = "LB_USERNAME";
            this.lbExacqVisionUsername.Text = "Username:";
            // 
            // tbExacqVisionUsername
            // 
            this.tbExacqVisionUsername.Location = new System.Drawing.Point(150, 85);
            this.tbExacqVisionUsername.MaxLength = 254;
            this.tbExacqVisionUsername.Name = "tbExacqVisionUsername";
            this.tbExacqVisionUsername.Size = new System.Drawing.Size(210, 24);
            this.tbExacqVisionUsername.TabIndex = 5;
            this.tbExacqVisionUsername.Text = "admin";
            // 
            // lbExacqVisionPassword
            // 
            this.lbExacqVisionPassword.Location = new System.Drawing.Point(15, 118);
            this.lbExacqVisionPassword.Name = "lbExacqVisionPassword";
            this.lbExacqVisionPassword.Size = new System.Drawing.Size(130, 22);
            this.lbExacqVisionPassword.TabIndex = 6;
            this.lbExacqVisionPassword.Tag = "LB_PASSWORD";
            this.lbExacqVisionPassword.Text = "Password:";
            // 
            // tbExacqVisionPassword
            // 
            this.tbExacqVisionPassword.Location = new System.Drawing.Point(150, 115);
            this.tbExacqVisionPassword.MaxLength = 254;
            this.tbExacqVisionPassword.Name = "tbExacqVisionPassword";
            this.tbExacqVisionPassword.PasswordChar = '*';
            this.tbExacqVisionPassword.Size = new System.Drawing.Size(210, 24);
            this.tbExacqVisionPassword.TabIndex = 7;
            this.tbExacqVisionPassword.Text = "";
            // 
            // lbExacqVisionOneTrackId
            // 
            this.lbExacqVisionOneTrackId.Location = new System.Drawing.Point(15, 148);
            this.lbExacqVisionOneTrackId.Name = "lbExacqVisionOneTrackId";
            this.lbExacqVisionOneTrackId.Size = new System.Drawing.Size(130, 22);
            this.lbExacqVisionOneTrackId.TabIndex = 8;
            this.lbExacqVisionOneTrackId.Tag = "LB_ONETRACK_ID";
            this.lbExacqVisionOneTrackId.Text = "Server ID:";
            // 
            // tbExacqVisionOneTrackId
            // 
            this.tbExacqVisionOneTrackId.Location = new System.Drawing.Point(150, 145);
            this.tbExacqVisionOneTrackId.MaxLength = 9;
            this.tbExacqVisionOneTrackId.Name = "tbExacqVisionOneTrackId";
            this.tbExacqVisionOneTrackId.NumericOnly = true;
            this.tbExacqVisionOneTrackId.Size = new System.Drawing.Size(80, 24);
            this.tbExacqVisionOneTrackId.TabIndex = 9;
            this.tbExacqVisionOneTrackId.Text = "1";
            // 
            // groupGenetec
            // 
            this.groupGenetec.Controls.Add(this.lbGenetecAddr);
            this.groupGenetec.Controls.Add(this.tbGenetecAddr);
            this.groupGenetec.Controls.Add(this.lbGenetecPort);
            this.groupGenetec.Controls.Add(this.tbGenetecPort);
            this.groupGenetec.Controls.Add(this.lbGenetecUsername);
            this.groupGenetec.Controls.Add(this.tbGenetecUsername);
            this.groupGenetec.Controls.Add(this.lbGenetecPassword);
            this.groupGenetec.Controls.Add(this.tbGenetecPassword);
            this.groupGenetec.CheckBoxMode = true;
            this.groupGenetec.Checked = false;
            this.groupGenetec.Location = new System.Drawing.Point(400, 360);
            this.groupGenetec.Name = "groupGenetec";
            this.groupGenetec.Size = new System.Drawing.Size(378, 150);
            this.groupGenetec.TabIndex = 5;
            this.groupGenetec.TabStop = false;
            this.groupGenetec.Tag = "LB_GENETEC_BRIDGE";
            this.groupGenetec.CheckedChanged += new GalraRo.VstGroupBoxV01.CheckedChangedHandler(this.groupBridge_CheckedChanged);
            this.groupGenetec.Text = "Genetec bridge";
            // 
            // lbGenetecAddr
            // 
            this.lbGenetecAddr.Location = new System.Drawing.Point(15, 28);
            this.lbGenetecAddr.Name = "lbGenetecAddr";
            this.lbGenetecAddr.Size = new System.Drawing.Size(130, 22);
            this.lbGenetecAddr.TabIndex = 0;
            this.lbGenetecAddr.Tag = "LB_ADDRESS";
            this.lbGenetecAddr.Text = "Address:";
            // 
            // tbGenetecAddr
            // 
            this.tbGenetecAddr.Location = new System.Drawing.Point(150, 25);
            this.tbGenetecAddr.MaxLength = 254;
            this.tbGenetecAddr.Name = "tbGenetecAddr";
            this.tbGenetecAddr.Size = new System.Drawing.Size(210, 24);
            this.tbGenetecAddr.TabIndex = 1;
            this.tbGenetecAddr.Text = "192.168.0.201";
            // 
            // lbGenetecPort
            // 
            this.lbGenetecPort.Location = new System.Drawing.Point(15, 58);
            this.lbGenetecPort.Name = "lbGenetecPort";
            this.lbGenetecPort.Size = new System.Drawing.Size(130, 22);
            this.lbGenetecPort.TabIndex = 2;
            this.lbGenetecPort.Tag = "LB_PORT";
            this.lbGenetecPort.Text = "Port:";
            // 
            // tbGenetecPort
            // 
            this.tbGenetecPort.Location = new System.Drawing.Point(150, 55);
            this.tbGenetecPort.MaxLength = 5;
            this.tbGenetecPort.Name = "tbGenetecPort";
            this.tbGenetecPort.NumericOnly = true;
            this.tbGenetecPort.Size = new System.Drawing.Size(80, 24);
            this.tbGenetecPort.TabIndex = 3;
            this.tbGenetecPort.Text = "5500";
            // 
            // lbGenetecUsername
            // 
            this.lbGenetecUsername.Location = new System.Drawing.Point(15, 88);
            this.lbGenetecUsername.Name = "lbGenetecUsername";
            this.lbGenetecUsername.Size = new System.Drawing.Size(130, 22);
            this.lbGenetecUsername.TabIndex = 4;
            this.lbGenetecUsername.Tag = "LB_USERNAME";
            this.lbGenetecUsername.Text = "Username:";
            // 
            // tbGenetecUsername
            // 
            this.tbGenetecUsername.Location = new System.Drawing.Point(150, 85);
            this.tbGenetecUsername.MaxLength = 254;
            this.tbGenetecUsername.Name = "tbGenetecUsername";
            this.tbGenetecUsername.Size = new System.Drawing.Size(210, 24);
            this.tbGenetecUsername.TabIndex = 5;
            this.tbGenetecUsername.Text = "admin";
            // 
            // lbGenetecPassword
            // 
            this.lbGenetecPassword.Location = new System.Drawing.Point(15, 118);
            this.lbGenetecPassword.Name = "lbGenetecPassword";
            this.lbGenetecPassword.Size = new System.Drawing.Size(130, 22);
            this.lbGenetecPassword.TabIndex = 6;
            this.lbGenetecPassword.Tag = "LB_PASSWORD";
            this.lbGenetecPassword.Text = "Password:";
            // 
            // tbGenetecPassword
            // 
            this.tbGenetecPassword.Location = new System.Drawing.Point(150, 115);
            this.tbGenetecPassword.MaxLength = 254;
            this.tbGenetecPassword.Name = "tbGenetecPassword";
            this.tbGenetecPassword.PasswordChar = '*';
            this.tbGenetecPassword.Size = new System.Drawing.Size(210, 24);
            this.tbGenetecPassword.TabIndex = 7;
            this.tbGenetecPassword.Text = "";
            // 
            // BtnAccept
            // 
            this.BtnAccept.Location = new System.Drawing.Point(593, 522);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 6;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(688, 522);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 7;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // AdvancedForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ClientSize = new System.Drawing.Size(790, 572);
            this.Controls.Add(this.groupOnvif);
            this.Controls.Add(this.groupCity);
            this.Controls.Add(this.groupManual);
            this.Controls.Add(this.groupMilestone);
            this.Controls.Add(this.groupExacqVision);
            this.Controls.Add(this.groupGenetec);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "LB_ADVANCED_SETTINGS";
            this.Text = "Advanced Settings";
            this.groupOnvif.ResumeLayout(false);
            this.groupCity.ResumeLayout(false);
            this.groupManual.ResumeLayout(false);
            this.groupMilestone.ResumeLayout(false);
            this.groupExacqVision.ResumeLayout(false);
            this.groupGenetec.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
