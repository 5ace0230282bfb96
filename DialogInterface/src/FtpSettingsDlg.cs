/*
 * FTP notification settings panel: a main FTP server and an alternate one (address, port, user
 * name, password), and the images sent on an alarm: images per second, seconds before and after
 * the alarm, resolution, quality and whether the detection boxes are drawn. The host sets and
 * reads the values through properties. Accept raises ButtonAccept only when the ports in use lie
 * in 1-65535 (the main port when notifications are on, the alternate one when it is used too);
 * otherwise it shows a message. The groups are enabled while notifications are on, and the
 * alternate server's fields while it is used. Captions come from FtpSettings.ini.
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
    /// Every property reads or writes its control directly, so the controls hold the only copy of
    /// the settings and no separate model needs to be kept in step. EnableControls is called once
    /// from the constructor and again from both CheckedChanged handlers, so the enabled state
    /// follows the two check boxes. LoadOemSkin can run at any time after construction: it rebuilds
    /// the resolution list in its fixed order and keeps the current selection. The host hears the
    /// outcome only through the ButtonAccept and ButtonCancel events.
    /// </summary>
    public class FtpSettingsDlg : UserControl
    {
        /// <summary>
        /// Pointed at the caption file by LoadOemSkin and then used to read every caption and
        /// message string.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Passed to MsgBox.ShowModal on every message box; it is true unless the host changes it.
        /// </summary>
        private bool m_bEmbeddedMode = true;

        /// <summary>
        /// Title and text of the invalid-port message. LoadOemSkin replaces them only when it finds
        /// the caption file; otherwise these English defaults stay.
        /// </summary>
        private string m_sOemMsgInvalidPort1 = "Invalid Port Number";
        private string m_sOemMsgInvalidPort2 = "The port number must be between 1-65535.";

        private IContainer components = null;
        private VstCheckBoxV01 CheckEnableFtpNotifications;
        private VstGroupBoxV01 groupServer;
        private VstLabelV02 lbAddress1;
        private VstTextBoxV01 tbAddress1;
        private VstLabelV02 lbPort1;
        private VstTextBoxV01 tbPort1;
        private VstLabelV02 lbUsername1;
        private VstTextBoxV01 tbUsername1;
        private VstLabelV02 lbPassword1;
        private VstTextBoxV01 tbPassword1;
        private VstGroupBoxV01 groupAlternate;
        private VstLabelV02 lbAddress2;
        private VstTextBoxV01 tbAddress2;
        private VstLabelV02 lbPort2;
        private VstTextBoxV01 tbPort2;
        private VstLabelV02 lbUsername2;
        private VstTextBoxV01 tbUsername2;
        private VstLabelV02 lbPassword2;
        private VstTextBoxV01 tbPassword2;
        private VstGroupBoxV01 groupImages;
        private VstLabelV02 lbImageSec;
        private VstTextBoxV01 tbImageSec;
        private VstLabelV02 lbPreAlarm;
        private VstTextBoxV01 tbPreAlarm;
        private VstLabelV02 lbPostAlarm;
        private VstTextBoxV01 tbPostAlarm;
        private VstLabelV02 lbResolution;
        private VstComboBoxV03 comboResolution;
        private VstLabelV02 lbCompression;
        private VstSliderV01 SliderCompression;
        private VstCheckBoxV01 CheckIncludeBoxes;
        private VstButtonV04 BtnAccept;
        private VstButtonV04 BtnCancel;

        public event EventHandler ButtonAccept;
        /// <summary>
        /// Called only after BtnAccept_ButtonClick has passed its port check. When no handler is
        /// attached, nothing happens.
        /// </summary>
        protected virtual void OnButtonAccept(EventArgs e)
        {
            if (ButtonAccept != null)
                ButtonAccept(this, e);
        }

        public event EventHandler ButtonCancel;
        /// <summary>
        /// Raised without any check of the entered values.
        /// </summary>
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (ButtonCancel != null)
                ButtonCancel(this, e);
        }

        public FtpSettingsDlg()
        {
            InitializeComponent();

            // The Resolution property is this list's index, so the order here (0 same as source to
            // 4 HD) must match the order that LoadOemSkin adds.
            comboResolution.AddString("Same as Source");
            comboResolution.AddString("Low");
            comboResolution.AddString("Medium");
            comboResolution.AddString("High");
            comboResolution.AddString("HD");
            comboResolution.SelectedIndex = 0;
            // Runs once at the end of construction so the enabled state matches the initial check
            // values before any CheckedChanged event fires.
            EnableControls();
        }

        #region Properties

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        public bool EnableFtpNotifications
        {
            get { return CheckEnableFtpNotifications.Checked; }
            set { CheckEnableFtpNotifications.Checked = value; }
        }

        public string Address1
        {
            get { return tbAddress1.Text; }
            set { tbAddress1.Text = value; }
        }

        /// <summary>
        /// 0 when the box holds no number.
        /// </summary>
        public int Port1
        {
            // A box that is empty or does not parse gives 0, which IsValidPort rejects on Accept.
            // The setter accepts any int; range is checked only on Accept.
            get { return ToNumber(tbPort1); }
            set { tbPort1.Text = value.ToString(); }
        }

        public string Username1
        {
            get { return tbUsername1.Text; }
            set { tbUsername1.Text = value; }
        }

        public string Password1
        {
            get { return tbPassword1.Text; }
            set { tbPassword1.Text = value; }
        }

        public bool UseAlternateServer
        {
            // This is the alternate group box's own check state, since the designer sets
            // CheckBoxMode on it.
            get { return groupAlternate.Checked; }
            set { groupAlternate.Checked = value; }
        }

        public string Address2
        {
            get { return tbAddress2.Text; }
            set { tbAddress2.Text = value; }
        }

        public int Port2
        {
            get { return ToNumber(tbPort2); }
            set { tbPort2.Text = value.ToString(); }
        }

        public string Username2
        {
            get { return tbUsername2.Text; }
            set { tbUsername2.Text = value; }
        }

        public string Password2
        {
            get { return tbPassword2.Text; }
            set { tbPassword2.Text = value; }
        }

        /// <summary>
        /// Images sent per second.
        /// </summary>
        public int ImageSec
        {
            get { return ToNumber(tbImageSec); }
            set { tbImageSec.Text = value.ToString(); }
        }

        /// <summary>
        /// Seconds of images before the alarm.
        /// </summary>
        public int PreAlarm
        {
            get { return ToNumber(tbPreAlarm); }
            set { tbPreAlarm.Text = value.ToString(); }
        }

        /// <summary>
        /// Seconds of images after the alarm.
        /// </summary>
        public int PostAlarm
        {
            get { return ToNumber(tbPostAlarm); }
            set { tbPostAlarm.Text = value.ToString(); }
        }

        /// <summary>
        /// Position in the list: same as source, low, medium, high, HD; clamped to it.
        /// </summary>
        public int Resolution
        {
            get { return comboResolution.SelectedIndex; }
            // GetCount() is 5 after construction, so 7 becomes 4 and -1 becomes 0.
            set { comboResolution.SelectedIndex = GlobalTools.Clamp(value, 0, comboResolution.GetCount() - 1); }
        }

        /// <summary>
        /// Image quality 1-100; clamped to it.
        /// </summary>
        public int Compression
        {
            get { return SliderCompression.Value; }
            set { SliderCompression.Value = GlobalTools.Clamp(value, 1, 100); }
        }

        public bool IncludeDetectionBoxes
        {
            get { return CheckIncludeBoxes.Checked; }
            set { CheckIncludeBoxes.Checked = value; }
        }

        #endregion

        /// <summary>
        /// Icon is narrowed to int for MsgBox; the result of MsgBox is passed back unchanged.
        /// </summary>
        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // Captions are replaced only when SetNewPathAndFileName returns true; otherwise the
            // designer and constructor texts remain.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "FtpSettings.ini"))
            {
                // Passes the panel's controls, whose Tag values set in the designer hold the
                // caption keys.
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                // Clear drops the selection, so the index is saved first and restored after the
                // same five entries are added again in the same order.
                int n = comboResolution.SelectedIndex;
                comboResolution.Clear();
                comboResolution.AddString(m_oIniFile.Read("LABELS", "LB_RES_SAME_AS_SOURCE", "Same as Source"));
                comboResolution.AddString(m_oIniFile.Read("LABELS", "LB_RES_LOW", "Low"));
                comboResolution.AddString(m_oIniFile.Read("LABELS", "LB_RES_MEDIUM", "Medium"));
                comboResolution.AddString(m_oIniFile.Read("LABELS", "LB_RES_HIGH", "High"));
                comboResolution.AddString(m_oIniFile.Read("LABELS", "LB_RES_HIDEF", "HD"));
                comboResolution.SelectedIndex = n;

                m_sOemMsgInvalidPort1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_PORT_1", "Invalid Port Number");
                m_sOemMsgInvalidPort2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_PORT_2", "The port number must be between 1-65535.");
            }
        }

        /// <summary>
        /// TryParse failure gives 0: "" or "abc" give 0, and "8080" gives 8080.
        /// </summary>
        private static int ToNumber(VstTextBoxV01 oBox)
        {
            int n = 0;
            return Int32.TryParse(oBox.Text, out n) ? n : 0;
        }

        private static bool IsValidPort(int nPort)
        {
            // Port 0 (from an empty box) fails, and so does 70000, which the five-character port
            // boxes still allow.
            return (nPort >= 1) && (nPort <= 65535);
        }

        private void EnableControls()
        {
            // The three groups follow the main check box only.
            bool bEnabled = CheckEnableFtpNotifications.Checked;
            groupServer.Enabled = bEnabled;
            groupAlternate.Enabled = bEnabled;
            groupImages.Enabled = bEnabled;

            // The alternate fields follow the group's own check, even while the whole group is
            // disabled. Turning notifications off does not clear that check.
            bool bAlternate = groupAlternate.Checked;
            lbAddress2.Enabled = bAlternate;
            tbAddress2.Enabled = bAlternate;
            lbPort2.Enabled = bAlternate;
            tbPort2.Enabled = bAlternate;
            lbUsername2.Enabled = bAlternate;
            tbUsername2.Enabled = bAlternate;
            lbPassword2.Enabled = bAlternate;
            tbPassword2.Enabled = bAlternate;
        }

        private void CheckEnableFtpNotifications_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void groupAlternate_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Ports are checked only where they are used. With notifications off, any ports pass.
            // With notifications on and no alternate server, an empty alternate port box still
            // passes, but a main port of 0 fails.
            bool bEnabled = CheckEnableFtpNotifications.Checked;
            if ((bEnabled && !IsValidPort(Port1)) || (bEnabled && groupAlternate.Checked && !IsValidPort(Port2)))
            {
                // On failure the message is shown and ButtonAccept is not raised, so the host
                // keeps the panel open with the entered values.
                ShowMessageBox(m_sOemMsgInvalidPort1, m_sOemMsgInvalidPort2, (int)MsgBox.enType.MT_ERROR);
                return;
            }
            OnButtonAccept(new EventArgs());
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonCancel(new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the labels, which are constructed with it in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Sets the defaults the host sees before setting anything: port 21 on both servers, 2
        /// images per second, 4 s before the alarm, 6 s after it, quality 22 and detection boxes
        /// on. The resolution list is empty here; the constructor fills it afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CheckEnableFtpNotifications = new GalraRo.VstCheckBoxV01();
            this.groupServer = new GalraRo.VstGroupBoxV01();
            this.lbAddress1 = new GalraRo.VstLabelV02(this.components);
            this.tbAddress1 = new GalraRo.VstTextBoxV01();
            this.lbPort1 = new GalraRo.VstLabelV02(this.components);
            this.tbPort1 = new GalraRo.VstTextBoxV01();
            this.lbUsername1 = new GalraRo.VstLabelV02(this.components);
            this.tbUsername1 = new GalraRo.VstTextBoxV01();
            this.lbPassword1 = new GalraRo.VstLabelV02(this.components);
            this.tbPassword1 = new GalraRo.VstTextBoxV01();
            this.groupAlternate = new GalraRo.VstGroupBoxV01();
            this.lbAddress2 = new GalraRo.VstLabelV02(this.components);
            this.tbAddress2 = new GalraRo.VstTextBoxV01();
            this.lbPort2 = new GalraRo.VstLabelV02(this.components);
            this.tbPort2 = new GalraRo.VstTextBoxV01();
            this.lbUsername2 = new GalraRo.VstLabelV02(this.components);
            this.tbUsername2 = new GalraRo.VstTextBoxV01();
            this.lbPassword2 = new GalraRo.VstLabelV02(this.components);
            this.tbPassword2 = new GalraRo.VstTextBoxV01();
            this.groupImages = new GalraRo.VstGroupBoxV01();
            this.lbImageSec = new GalraRo.VstLabelV02(this.components);
            this.tbImageSec = new GalraRo.VstTextBoxV01();
            this.lbPreAlarm = new GalraRo.VstLabelV02(this.components);
            this.tbPreAlarm = new GalraRo.VstTextBoxV01();
            this.lbPostAlarm = new GalraRo.VstLabelV02(this.components);
            this.tbPostAlarm = new GalraRo.VstTextBoxV01();
            this.lbResolution = new GalraRo.VstLabelV02(this.components);
            this.comboResolution = new GalraRo.VstComboBoxV03();
            this.lbCompression = new GalraRo.VstLabelV02(this.components);
            this.SliderCompression = new GalraRo.VstSliderV01();
            this.CheckIncludeBoxes = new GalraRo.VstCheckBoxV01();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.groupServer.SuspendLayout();
            this.groupAlternate.SuspendLayout();
            this.groupImages.SuspendLayout();
            this.SuspendLayout();
            // 
            // CheckEnableFtpNotifications
            // 
            this.CheckEnableFtpNotifications.Location = new System.Drawing.Point(0, 0);
            this.CheckEnableFtpNotifications.Name = "CheckEnableFtpNotifications";
            this.CheckEnableFtpNotifications.Size = new System.Drawing.Size(386, 22);
            this.CheckEnableFtpNotifications.TabIndex = 0;
            this.CheckEnableFtpNotifications.Tag = "LB_ENABLE_FTP";
            this.CheckEnableFtpNotifications.Text = "Enable FTP Notifications";
            this.CheckEnableFtpNotifications.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.CheckEnableFtpNotifications_CheckedChanged);
            // 
            // groupServer
            // 
            this.groupServer.Controls.Add(this.lbAddress1);
            this.groupServer.Controls.Add(this.tbAddress1);
            this.groupServer.Controls.Add(this.lbPort1);
            this.groupServer.Controls.Add(this.tbPort1);
            this.groupServer.Controls.Add(this.lbUsername1);
            this.groupServer.Controls.Add(this.tbUsername1);
            this.groupServer.Controls.Add(this.lbPassword1);
            this.groupServer.Controls.Add(this.tbPassword1);
            this.groupServer.Location = new System.Drawing.Point(0, 27);
            this.groupServer.Name = "groupServer";
            this.groupServer.Size = new System.Drawing.Size(337, 165);
            this.groupServer.TabIndex = 1;
            this.groupServer.TabStop = false;
            this.groupServer.Tag = "LB_FTP_SERVER";
            this.groupServer.Text = "FTP Server";
            // 
            // lbAddress1
            // 
            this.lbAddress1.Location = new System.Drawing.Point(19, 33);
            this.lbAddress1.Name = "lbAddress1";
            this.lbAddress1.Size = new System.Drawing.Size(101, 22);
            this.lbAddress1.TabIndex = 0;
            this.lbAddress1.Tag = "LB_ADDRESS";
            this.lbAddress1.Text = "Address:";
            // 
            // tbAddress1
            // 
            this.tbAddress1.Location = new System.Drawing.Point(121, 30);
            this.tbAddress1.MaxLength = 254;
            this.tbAddress1.Name = "tbAddress1";
            this.tbAddress1.Size = new System.Drawing.Size(200, 24);
            this.tbAddress1.TabIndex = 1;
            // 
            // lbPort1
            // 
            this.lbPort1.Location = new System.Drawing.Point(19, 66);
            this.lbPort1.Name = "lbPort1";
            this.lbPort1.Size = new System.Drawing.Size(101, 22);
            this.lbPort1.TabIndex = 2;
            this.lbPort1.Tag = "LB_PORT";
            this.lbPort1.Text = "Port:";
            // 
            // tbPort1
            // 
            this.tbPort1.Location = new System.Drawing.Point(121, 63);
            this.tbPort1.MaxLength = 5;
            this.tbPort1.Name = "tbPort1";
            this.tbPort1.NumericOnly = true;
            this.tbPort1.Size = new System.Drawing.Size(70, 24);
            this.tbPort1.TabIndex = 3;
            this.tbPort1.Text = "21";
            // 
            // lbUsername1
            // 
            this.lbUsername1.Location = new System.Drawing.Point(19, 99);
            this.lbUsername1.Name = "lbUsername1";
            this.lbUsername1.Size = new System.Drawing.Size(101, 22);
            this.lbUsername1.TabIndex = 4;
            this.lbUsername1.Tag = "LB_USERNAME";
            this.lbUsername1.Text = "Username:";
            // 
            // tbUsername1
            // 
            this.tbUsername1.Location = new System.Drawing.Point(121, 96);
            this.tbUsername1.MaxLength = 254;
            this.tbUsername1.Name = "tbUsername1";
            this.tbUsername1.Size = new System.Drawing.Size(200, 24);
            this.tbUsername1.TabIndex = 5;
            // 
            // lbPassword1
            // 
            this.lbPassword1.Location = new System.Drawing.Point(19, 132);
            this.lbPassword1.Name = "lbPassword1";
            this.lbPassword1.Size = new System.Drawing.Size(101, 22);
            this.lbPassword1.TabIndex = 6;
            this.lbPassword1.Tag = "LB_PASSWORD";
            this.lbPassword1.Text = "Password:";
            // 
            // tbPassword1
            // 
            this.tbPassword1.Location = new System.Drawing.Point(121, 129);
            this.tbPassword1.MaxLength = 254;
            this.tbPassword1.Name = "tbPassword1";
            this.tbPassword1.PasswordChar = '●';
            this.tbPassword1.Size = new System.Drawing.Size(200, 24);
            this.tbPassword1.TabIndex = 7;
            // 
            // groupAlternate
            // 
            this.groupAlternate.CheckBoxMode = true;
            this.groupAlternate.Controls.Add(this.lbAddress2);
            this.groupAlternate.Controls.Add(this.tbAddress2);
            this.groupAlternate.Controls.Add(this.lbPort2);
            this.groupAlternate.Controls.Add(this.tbPort2);
            this.groupAlternate.Controls.Add(this.lbUsername2);
            this.groupAlternate.Controls.Add(this.tbUsername2);
            this.groupAlternate.Controls.Add(this.lbPassword2);
            this.groupAlternate.Controls.Add(this.tbPassword2);
            this.groupAlternate.Location = new System.Drawing.Point(0, 200);
            this.groupAlternate.Name = "groupAlternate";
            this.groupAlternate.Size = new System.Drawing.Size(337, 165);
            this.groupAlternate.TabIndex = 2;
            this.groupAlternate.TabStop = false;
            this.groupAlternate.Tag = "LB_USE_ALTERNATE_SERVER";
            this.groupAlternate.Text = "Use Alternate Server";
            this.groupAlternate.CheckedChanged += new GalraRo.VstGroupBoxV01.CheckedChangedHandler(this.groupAlternate_CheckedChanged);
            // 
            // lbAddress2
            // 
            this.lbAddress2.Location = new System.Drawing.Point(19, 33);
            this.lbAddress2.Name = "lbAddress2";
            this.lbAddress2.Size = new System.Drawing.Size(101, 22);
            this.lbAddress2.TabIndex = 0;
            this.lbAddress2.Tag = "LB_ADDRESS";
            this.lbAddress2.Text = "Address:";
            // 
            // tbAddress2
            // 
            this.tbAddress2.Location = new System.Drawing.Point(121, 30);
            this.tbAddress2.MaxLength = 254;
            this.tbAddress2.Name = "tbAddress2";
            this.tbAddress2.Size = new System.Drawing.Size(200, 24);
            this.tbAddress2.TabIndex = 1;
            // 
            // lbPort2
            // 
            this.lbPort2.Location = new System.Drawing.Point(19, 66);
            this.lbPort2.Name = "lbPort2";
            this.lbPort2.Size = new System.Drawing.Size(101, 22);
            this.lbPort2.TabIndex = 2;
            this.lbPort2.Tag = "LB_PORT";
            this.lbPort2.Text = "Port:";
            // 
            // tbPort2
            // 
            this.tbPort2.Location = new System.Drawing.Point(121, 63);
            this.tbPort2.MaxLength = 5;
            this.tbPort2.Name = "tbPort2";
            this.tbPort2.NumericOnly = true;
            this.tbPort2.Size = new System.Drawing.Size(70, 24);
            this.tbPort2.TabIndex = 3;
            this.tbPort2.Text = "21";
            // 
            // lbUsername2
            // 
            this.lbUsername2.Location = new System.Drawing.Point(19, 99);
            this.lbUsername2.Name = "lbUsername2";
            this.lbUsername2.Size = new System.Drawing.Size(101, 22);
            this.lbUsername2.TabIndex = 4;
            this.lbUsername2.Tag = "LB_USERNAME";
            this.lbUsername2.Text = "Username:";
            // 
            // tbUsername2
            // 
            this.tbUsername2.Location = new System.Drawing.Point(121, 96);
            this.tbUsername2.MaxLength = 254;
            this.tbUsername2.Name = "tbUsername2";
            this.tbUsername2.Size = new System.Drawing.Size(200, 24);
            this.tbUsername2.TabIndex = 5;
            // 
            // lbPassword2
            // 
            this.lbPassword2.Location = new System.Drawing.Point(19, 132);
            this.lbPassword2.Name = "lbPassword2";
            this.lbPassword2.Size = new System.Drawing.Size(101, 22);
            this.lbPassword2.TabIndex = 6;
            this.lbPassword2.Tag = "LB_PASSWORD";
            this.lbPassword2.Text = "Password:";
            // 
            // tbPassword2
            // 
            this.tbPassword2.Location = new System.Drawing.Point(121, 129);
            this.tbPassword2.MaxLength = 254;
            this.tbPassword2.Name = "tbPassword2";
            this.tbPassword2.PasswordChar = '●';
            this.tbPassword2.Size = new System.Drawing.Size(200, 24);
            this.tbPassword2.TabIndex = 7;
            // 
            // groupImages
            // 
            this.groupImages.Controls.Add(this.lbImageSec);
            this.groupImages.Controls.Add(this.tbImageSec);
            this.groupImages.Controls.Add(this.lbPreAlarm);
            this.groupImages.Controls.Add(this.tbPreAlarm);
            this.groupImages.Controls.Add(this.lbPostAlarm);
            this.groupImages.Controls.Add(this.tbPostAlarm);
            this.groupImages.Controls.Add(this.lbResolution);
            this.groupImages.Controls.Add(this.comboResolution);
            this.groupImages.Controls.Add(this.lbCompression);
            this.groupImages.Controls.Add(this.SliderCompression);
            this.groupImages.Controls.Add(this.CheckIncludeBoxes);
            this.groupImages.Location = new System.Drawing.Point(348, 27);
            this.groupImages.Name = "groupImages";
            this.groupImages.Size = new System.Drawing.Size(330, 265);
            this.groupImages.TabIndex = 3;
            this.groupImages.TabStop = false;
            this.groupImages.Tag = "LB_IMAGES";
            this.groupImages.Text = "Images";
            // 
            // lbImageSec
            // 
            this.lbImageSec.Location = new System.Drawing.Point(19, 33);
            this.lbImageSec.Name = "lbImageSec";
            this.lbImageSec.Size = new System.Drawing.Size(150, 22);
            this.lbImageSec.TabIndex = 0;
            this.lbImageSec.Tag = "LB_IMAGES_PER_SEC";
            this.lbImageSec.Text = "Images per second:";
            // 
            // tbImageSec
            // 
            this.tbImageSec.Location = new System.Drawing.Point(175, 30);
            this.tbImageSec.MaxLength = 2;
            this.tbImageSec.Name = "tbImageSec";
            this.tbImageSec.NumericOnly = true;
            this.tbImageSec.Size = new System.Drawing.Size(60, 24);
            this.tbImageSec.TabIndex = 1;
            this.tbImageSec.Text = "2";
            // 
            // lbPreAlarm
            // 
            this.lbPreAlarm.Location = new System.Drawing.Point(19, 66);
            this.lbPreAlarm.Name = "lbPreAlarm";
            this.lbPreAlarm.Size = new System.Drawing.Size(150, 22);
            this.lbPreAlarm.TabIndex = 2;
            this.lbPreAlarm.Tag = "LB_PRE_ALARM";
            this.lbPreAlarm.Text = "Pre-alarm (s):";
            // 
            // tbPreAlarm
            // 
            this.tbPreAlarm.Location = new System.Drawing.Point(175, 63);
            this.tbPreAlarm.MaxLength = 3;
            this.tbPreAlarm.Name = "tbPreAlarm";
            this.tbPreAlarm.NumericOnly = true;
            this.tbPreAlarm.Size = new System.Drawing.Size(60, 24);
            this.tbPreAlarm.TabIndex = 3;
            this.tbPreAlarm.Text = "4";
            // 
            // lbPostAlarm
            // 
            this.lbPostAlarm.Location = new System.Drawing.Point(19, 99);
            this.lbPostAlarm.Name = "lbPostAlarm";
            this.lbPostAlarm.Size = new System.Drawing.Size(150, 22);
            this.lbPostAlarm.TabIndex = 4;
            this.lbPostAlarm.Tag = "LB_POST_ALARM";
            this.lbPostAlarm.Text = "Post-alarm (s):";
            // 
            // tbPostAlarm
            // 
            this.tbPostAlarm.Location = new System.Drawing.Point(175, 96);
            this.tbPostAlarm.MaxLength = 3;
            this.tbPostAlarm.Name = "tbPostAlarm";
            this.tbPostAlarm.NumericOnly = true;
            this.tbPostAlarm.Size = new System.Drawing.Size(60, 24);
            this.tbPostAlarm.TabIndex = 5;
            this.tbPostAlarm.Text = "6";
            // 
            // lbResolution
            // 
            this.lbResolution.Location = new System.Drawing.Point(19, 132);
            this.lbResolution.Name = "lbResolution";
            this.lbResolution.Size = new System.Drawing.Size(150, 22);
            this.lbResolution.TabIndex = 6;
            this.lbResolution.Tag = "LB_RESOLUTION";
            this.lbResolution.Text = "Resolution:";
            // 
            // comboResolution
            // 
            this.comboResolution.Location = new System.Drawing.Point(175, 129);
            this.comboResolution.Name = "comboResolution";
            this.comboResolution.Size = new System.Drawing.Size(140, 24);
            this.comboResolution.TabIndex = 7;
            // 
            // lbCompression
            // 
            this.lbCompression.Location = new System.Drawing.Point(19, 168);
            this.lbCompression.Name = "lbCompression";
            this.lbCompression.Size = new System.Drawing.Size(150, 22);
            this.lbCompression.TabIndex = 8;
            this.lbCompression.Tag = "LB_COMPRESSION";
            this.lbCompression.Text = "Quality:";
            // 
            // SliderCompression
            // 
            this.SliderCompression.Location = new System.Drawing.Point(175, 162);
            this.SliderCompression.Minimum = 1;
            this.SliderCompression.Name = "SliderCompression";
            this.SliderCompression.ShowCaption = true;
            this.SliderCompression.ShowCaptionPercentSign = true;
            this.SliderCompression.Size = new System.Drawing.Size(140, 53);
            this.SliderCompression.TabIndex = 9;
            this.SliderCompression.TickMode = true;
            this.SliderCompression.Value = 22;
            // 
            // CheckIncludeBoxes
            // 
            this.CheckIncludeBoxes.Checked = true;
            this.CheckIncludeBoxes.Location = new System.Drawing.Point(19, 228);
            this.CheckIncludeBoxes.Name = "CheckIncludeBoxes";
            this.CheckIncludeBoxes.Size = new System.Drawing.Size(296, 22);
            this.CheckIncludeBoxes.TabIndex = 10;
            this.CheckIncludeBoxes.Tag = "LB_DETECTION_BOXES";
            this.CheckIncludeBoxes.Text = "Include Detection Boxes";
            // 
            // BtnAccept
            // 
            this.BtnAccept.Location = new System.Drawing.Point(493, 363);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 4;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(588, 363);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 5;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // FtpSettingsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.CheckEnableFtpNotifications);
            this.Controls.Add(this.groupServer);
            this.Controls.Add(this.groupAlternate);
            this.Controls.Add(this.groupImages);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "FtpSettingsDlg";
            this.Size = new System.Drawing.Size(689, 413);
            this.groupServer.ResumeLayout(false);
            this.groupAlternate.ResumeLayout(false);
            this.groupImages.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
