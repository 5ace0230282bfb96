/*
 * Hosts a camera settings panel that wraps three child selectors: a header camera picker, a
 * brand/model/protocol selector and a communication settings panel. Most public members pass
 * values straight through to one of these selectors, while this class keeps the camera type,
 * license type and auto-reset controls consistent with each other. Changes flow through
 * EnableControls, ApplyProtocolSelectionChanged and EnableAutoResetFields, which re-read the
 * current selection and push it into the communication panel and the reset group. The Load handler
 * must run before the layout logic does anything, because m_bLoaded gates EnableControls. Button
 * presses and selection changes are re-raised as this control's own events, and the discovery
 * dialog is opened here on request.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DialogInterface
{
	/// <summary>
	/// Summary description for GeneralDlg.
	/// </summary>
	public class GeneralDlg : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Container passed to the label constructors in InitializeComponent; Dispose releases it,
        /// and through it those labels.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Header strip whose camera picker, icon per camera, video window and advanced button are
        /// driven through SelectCamera, SetSelectorCameraType, CameraCount and GetHeaderVideoWnd.
        /// </summary>
        private ConfigCameraSelector configCameraSelector1;
        private GalraRo.VstGroupBoxV01 groupCamera;
        private GalraRo.VstLabelV02 lbLicenseType;
        private GalraRo.VstComboBoxV03 comboCameraType;
        private GalraRo.VstLabelV02 lbCameraType;
        private GalraRo.VstTextBoxV01 tbCameraName;
        private GalraRo.VstLabelV02 lbCameraName;
        private GalraRo.VstGroupBoxV01 groupCameraCommunication;
        private GalraRo.VstGroupBoxV01 groupCameraReset;
        private GalraRo.VstComboBoxV03 comboDailyAutoReset;
        private GalraRo.VstRadioButtonV01 radioEveryday;
        private GalraRo.VstCheckBoxV01 CheckBoxAutoReset;
        private GalraRo.VstComboBoxV03 comboTimeAutoReset;
        private GalraRo.VstRadioButtonV01 radioAtEvery;
        private GalraRo.VstButtonV04 BtnAccept;
        private GalraRo.VstButtonV04 BtnCancel;
        /// <summary>
        /// Holds two item lists that share one visible slot: list 0 backs PTZ cameras and list 1
        /// backs Fixed and Thermal cameras. EnableControls chooses which list is shown, and the
        /// change handler mirrors each pick into the other list.
        /// </summary>
        private VstDualComboBox DualComboTrackingType;
        /// <summary>
        /// Brand, model and protocol selector; GetSelectionCurrent on it is the single source for
        /// connection type, protocol index and the camera reset capability.
        /// </summary>
        private CamSettingsSelector camSettingsSelector1;
        /// <summary>
        /// Communication panel that owns every serial, network, stream and video source value
        /// exposed by the pass-through properties below.
        /// </summary>
        private CommSettingsSelector commSettingsSelector1;
        /// <summary>
        /// Only its Top is used, as the row that camSettingsSelector1 moves up to in the health
        /// mode layout.
        /// </summary>
        private System.Windows.Forms.Panel anchor2;

        public event System.EventHandler ButtonAccept;
        protected virtual void OnButtonAccept(System.EventArgs e)
        {
            // Each On... method raises its event only when at least one handler is attached, so
            // forwarding from a child control with no subscriber does nothing.
            if (ButtonAccept != null) ButtonAccept(this, e);
        }

        public event System.EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(System.EventArgs e)
        {
            if (ButtonCancel != null) ButtonCancel(this, e);
        }
        
        /// <summary>
        /// Carries the header picker's SimpleEventArgs through unchanged, so subscribers see the
        /// same parameters the picker produced.
        /// </summary>
        public event GarneNix.SimpleEventHandler ButtonCamera;
        protected virtual void OnButtonCamera(GarneNix.SimpleEventArgs e)
        {
            if (ButtonCamera != null) ButtonCamera(this, e);
        }

        /// <summary>
        /// Raised after the camera type combo or the brand/model/protocol selection changes, once
        /// the dependent controls have already been refreshed.
        /// </summary>
        public event System.EventHandler CaptureTypeChanged;
        protected virtual void OnCaptureTypeChanged(System.EventArgs e)
        {
            if (CaptureTypeChanged != null) CaptureTypeChanged(this, e);
        }

        public event System.EventHandler ButtonAdjust;
        protected virtual void OnButtonAdjust(System.EventArgs e)
        {
            if (ButtonAdjust != null) ButtonAdjust(this, e);
        }

        public event System.EventHandler ButtonConnectCamera;
        protected virtual void OnButtonConnectCamera(System.EventArgs e)
        {
            if (ButtonConnectCamera != null) ButtonConnectCamera(this, e);
        }

        /// <summary>
        /// Raised when the discovery button is pressed, and raised again through the discovery
        /// form's refresh button while that form is open.
        /// </summary>
        public event System.EventHandler ButtonDiscovery;
        protected virtual void OnButtonDiscovery(System.EventArgs e)
        {
            if (ButtonDiscovery != null) ButtonDiscovery(this, e);
        }
        
        public event GarneNix.SimpleEventHandler VideoSourceChanged;
        protected virtual void OnVideoSourceChanged(GarneNix.SimpleEventArgs e)
        {
            if (VideoSourceChanged != null) VideoSourceChanged(this, e);
        }
        
        public event System.EventHandler ButtonCameraAdvanced;
        protected virtual void OnButtonCameraAdvanced(System.EventArgs e)
        {
            if (ButtonCameraAdvanced != null) ButtonCameraAdvanced(this, e);
        }

        /// <summary>
        /// Non-null only while the discovery dialog is open: it is created just before ShowDialog
        /// and cleared as soon as the dialog returns.
        /// </summary>
        private DiscoveryForm m_oDiscoveryForm = null;
        
		/// <summary>
		/// Stored by LoadOemSkin so the discovery form can be skinned with the same path and
		/// language later.
		/// </summary>
		private string m_sOemPath       = "";
		private string m_sOemLang       = "English";
        /// <summary>
        /// When true, the type combo lists only None and Fixed, the license and reset controls are
        /// hidden, and GetTrackingType always returns 2.
        /// </summary>
        private bool m_bHealthMode = false;
        /// <summary>
        /// Set only in the Load handler; until then EnableControls returns at once, so setters
        /// called earlier change state but not the layout.
        /// </summary>
        private bool m_bLoaded = false;

        /// <summary>
        /// Unit words appended to the interval combo entries; LoadOemSkin replaces them and
        /// rebuilds the list.
        /// </summary>
        private string m_sLabelHours = "Hours";
        private string m_sLabelDays  = "Days";

		/// <summary>
		/// Reads the localized General.ini captions; its path is set by LoadOemSkin, and every Read
		/// call supplies an English default.
		/// </summary>
		private VstTools.CIniFileTools m_oIniFile          = new VstTools.CIniFileTools();
        private System.Drawing.Color   m_oEnabledColor     = System.Drawing.Color.White;
        /// <summary>
        /// Uses the same RGB as the labels' DisabledForeColor in the designer, so disabled group
        /// titles match disabled labels.
        /// </summary>
        private System.Drawing.Color   m_oDisabledColor    = System.Drawing.Color.FromArgb(0xAC, 0xA8, 0x99);
        /// <summary>
        /// Defaults to true, matching the designer value on commSettingsSelector1; it is passed on
        /// to the message box and the communication panel.
        /// </summary>
        private bool                   m_bEmbeddedMode     = true;

        public GeneralDlg()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Fills every list with built-in entries, applies default selections, then lays the
        /// controls out for the initial PTZ type.
        /// </summary>
        private void GeneralDlg_Load(object sender, System.EventArgs e)
        {
            // Set first so that SetCameraType and the other calls below run EnableControls instead
            // of returning early.
            m_bLoaded= true;

            // set communication tab fields
            // communication tab: camera type
            comboCameraType.Clear();
            // The list position equals the numeric ECameraType value, because GetCameraType casts
            // the selected index directly outside health mode.
            comboCameraType.AddString("None"); // index 0    disable
            comboCameraType.AddString("PTZ");  // index 1    ViewPtz
            comboCameraType.AddString("Fixed"); // index 2    ViewFixed
            comboCameraType.AddString("Thermal"); // index 3   ViewThermal

            // add stream profile
            ClearStreamProfileList();

            // List 0 holds the PTZ license choices; its index 2 is the analytics entry for PTZ
            // cameras.
            DualComboTrackingType.AddString(0, "None");
            DualComboTrackingType.AddString(0, "Recording Camera");
            DualComboTrackingType.AddString(0, "PTZ Analytics");

            // List 1 holds the Fixed/Thermal license choices and has a fourth entry at index 3,
            // which GetTrackingType reports as 4.
            DualComboTrackingType.AddString(1, "None");
            DualComboTrackingType.AddString(1, "Recording Camera");
            DualComboTrackingType.AddString(1, "Fixed Analytics");
            DualComboTrackingType.AddString(1, "Edge Analytics");

            // Selects index 1 in the type combo, so the panel first opens as a PTZ camera.
            SetCameraType(BriveVan.ECameraType.Ptz);

            // communication tab: provideo list
            ClearLocalVideoSourceList();
            AddLocalVideoSource("Provideo 1");
            AddLocalVideoSource("Provideo 2");
            // Selects the second of the two sources just added.
            SetLocalVideoSource(1);

            // communication tab: net server list
            ClearNetServerList();
            // Each net server is stored with a protocol id, here 5 and 2.
            AddNetServer("Axis", 5);
            AddNetServer("Panasonic", 2);
            

            // Loads a sample catalogue so the selector has content; the host can rebuild it
            // through the Begin/Add/Done methods.
            FillTestProtocolInfos();

            // camera reset
            comboDailyAutoReset.Clear();
            // Entry index equals the hour of day from 0 to 23, so SetAutoResetDailyHour and
            // GetAutoResetDailyHour use the index as the hour directly; for example, index 13
            // shows 01:00 PM.
            comboDailyAutoReset.AddString("12:00 AM");  //0
            comboDailyAutoReset.AddString("01:00 AM");  //1
            comboDailyAutoReset.AddString("02:00 AM");  //2
            comboDailyAutoReset.AddString("03:00 AM");  //3
            comboDailyAutoReset.AddString("04:00 AM");  //4
            comboDailyAutoReset.AddString("05:00 AM");  //5
            comboDailyAutoReset.AddString("06:00 AM");  //6
            comboDailyAutoReset.AddString("07:00 AM");  //7
            comboDailyAutoReset.AddString("08:00 AM");  //8
            comboDailyAutoReset.AddString("09:00 AM");  //9
            comboDailyAutoReset.AddString("10:00 AM");  //10
            comboDailyAutoReset.AddString("11:00 AM");  //11
            comboDailyAutoReset.AddString("12:00 PM");  //12
            comboDailyAutoReset.AddString("01:00 PM");  //13
            comboDailyAutoReset.AddString("02:00 PM");  //14
            comboDailyAutoReset.AddString("03:00 PM");  //15
            comboDailyAutoReset.AddString("04:00 PM");  //16
            comboDailyAutoReset.AddString("05:00 PM");  //17
            comboDailyAutoReset.AddString("06:00 PM");  //18
            comboDailyAutoReset.AddString("07:00 PM");  //19
            comboDailyAutoReset.AddString("08:00 PM");  //20
            comboDailyAutoReset.AddString("09:00 PM");  //21
            comboDailyAutoReset.AddString("10:00 PM");  //22
            comboDailyAutoReset.AddString("11:00 PM");  //23
            // Index 2 is 02:00 AM; SetAutoResetDailyHour(2) below selects the same entry again.
            comboDailyAutoReset.SelectedIndex = 2;

            // Index 2 of the interval list is 24 hours, the same entry that
            // SetAutoResetEveryHour(24) selects below.
            FillComboTimeAutoReset();
            comboTimeAutoReset.SelectedIndex = 2;

            // Auto Reset
            SetAutoResetCheck(false);
            // Default schedule: mode 0 (every day), at hour 2, with a 24-hour interval kept ready
            // for the other mode; the checkbox was cleared just before, so these controls stay
            // disabled.
            SetAutoResetMode(0);
            SetAutoResetDailyHour(2);
            SetAutoResetEveryHour(24);

            // Called last so the icon, visibility and protocol settings reflect every default set
            // above.
            EnableControls();
        }

        /// <summary>
        /// Setting it re-runs EnableControls, which copies the flag into the communication panel;
        /// before Load the value is only stored.
        /// </summary>
        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode;}
            set 
            { 
                m_bEmbeddedMode = value; 

                // camera 
                EnableControls();		
            }
        }

        /// <summary>
        /// Has an effect only while the modal discovery dialog is open, since the field is cleared
        /// once ShowDialog returns.
        /// </summary>
        public void CloseSubForms()
        {
            if (m_oDiscoveryForm != null) m_oDiscoveryForm.Close();
        }


        /// <summary>
        /// Index to interval table: 0..2 are 6, 12 and 24 hours, 3..8 are 2 to 7 days, and 9 is 14
        /// days. Get/SetAutoResetEveryHour depend on this order, so the order must not change.
        /// </summary>
        private void FillComboTimeAutoReset()
        {
            comboTimeAutoReset.Clear();
            comboTimeAutoReset.AddString("06 " + m_sLabelHours);  //0
            comboTimeAutoReset.AddString("12 " + m_sLabelHours);  //1
            comboTimeAutoReset.AddString("24 " + m_sLabelHours);  //2
            comboTimeAutoReset.AddString("02 " + m_sLabelDays);   //3
            comboTimeAutoReset.AddString("03 " + m_sLabelDays);   //4
            comboTimeAutoReset.AddString("04 " + m_sLabelDays);   //5
            comboTimeAutoReset.AddString("05 " + m_sLabelDays);   //6
            comboTimeAutoReset.AddString("06 " + m_sLabelDays);   //7
            comboTimeAutoReset.AddString("07 " + m_sLabelDays);   //8
            comboTimeAutoReset.AddString("14 " + m_sLabelDays);  //9
        }

        /// <summary>
        /// Forwards the header picker's camera click as ButtonCamera without any other handling.
        /// </summary>
        private void configCameraSelector1_ButtonCamera(object sender, GarneNix.SimpleEventArgs e)
        {
            OnButtonCamera(e);
        }

        /// <summary>
        /// ButtonEventArgs is passed on as plain EventArgs, so ButtonAccept subscribers receive the
        /// same object.
        /// </summary>
        private void BtnAccept_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            OnButtonAccept(e);
        }

        private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            OnButtonCancel(e);
        }

        public System.IntPtr GetHeaderVideoWnd()
        {
            return configCameraSelector1.GetVideoWnd();
        }

        /// <summary>
        /// Narrows the icon code from long to int and shows the box modally, using the embedded
        /// flag to choose how it is hosted.
        /// </summary>
        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            return GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);            
        }

        /// <summary>
        /// Stores the skin settings, then applies the localized captions only if the ini file path
        /// can be set; otherwise the current texts stay. Call it after Load, because Load refills
        /// the type combo with all four entries and would undo a health-mode list built here.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang, bool bHealthMode)
        {
            m_sOemPath = oPath;
            m_sOemLang = sLang;

            m_bHealthMode = bHealthMode;
         
            // Builds the path as oPath + \Captions\ + language + \ with General.ini as the file
            // name.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "General.ini"))
            {
                // general ini file
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                // common ini file
                camSettingsSelector1.LoadOemSkin(oPath, sLang);
                // Both child selectors take the same path and language and load their own
                // captions.
                commSettingsSelector1.LoadOemSkin(oPath, sLang);

                // health mode

                comboCameraType.Clear();
                // In health mode only None and Fixed are added, giving two entries; GetCameraType
                // and SetCameraType translate between this short list and ECameraType.
                comboCameraType.AddString(m_oIniFile.Read("LABELS", "LB_CAMERA_TYPE_NONE", "None"));
                if (m_bHealthMode == false) comboCameraType.AddString(m_oIniFile.Read("LABELS", "LB_CAMERA_TYPE_PTZ", "PTZ"));
                comboCameraType.AddString(m_oIniFile.Read("LABELS", "LB_CAMERA_TYPE_FIXED", "Fixed"));
                if (m_bHealthMode == false) comboCameraType.AddString(m_oIniFile.Read("LABELS", "LB_CAMERA_TYPE_THERMAL", "Thermal"));
                // Index 1 is PTZ in the full list and Fixed in the health-mode list.
                comboCameraType.SelectedIndex = 1;                

                // Both license lists are rebuilt in the same order as in Load, so the tracking
                // indexes keep their meaning.
                DualComboTrackingType.Clear(0);
                DualComboTrackingType.AddString(0, m_oIniFile.Read("LABELS", "LB_LICENSE_NONE", "None"));
                DualComboTrackingType.AddString(0, m_oIniFile.Read("LABELS", "LB_LICENSE_RECORD", "Recording License"));
                DualComboTrackingType.AddString(0, m_oIniFile.Read("LABELS", "LB_LICENSE_PTZ", "PTZ Analytics"));

                DualComboTrackingType.Clear(1);
                DualComboTrackingType.AddString(1, m_oIniFile.Read("LABELS", "LB_LICENSE_NONE", "None"));
                DualComboTrackingType.AddString(1, m_oIniFile.Read("LABELS", "LB_LICENSE_RECORD", "Recording License"));
                DualComboTrackingType.AddString(1, m_oIniFile.Read("LABELS", "LB_LICENSE_FIXED", "Fixed Analytics"));
                DualComboTrackingType.AddString(1, m_oIniFile.Read("LABELS", "LB_LICENSE_EDGE", "Edge Analytics"));

                // The unit words must be read before FillComboTimeAutoReset runs, so the rebuilt
                // entries use the localized text.
                m_sLabelHours = m_oIniFile.Read("LABELS", "LB_HOURS", "Hours");
                m_sLabelDays  = m_oIniFile.Read("LABELS", "LB_DAYS", "Days");
                
                // Rebuilding clears the list, so the selection is saved and restored; -1 (nothing
                // selected) becomes 2, the 24-hour entry.
                int nSelIndex = comboTimeAutoReset.SelectedIndex;
                FillComboTimeAutoReset();
                if (nSelIndex < 0) nSelIndex = 2;
                comboTimeAutoReset.SelectedIndex = nSelIndex;
            }

            // Does nothing if Load has not yet run.
            EnableControls();
        }

        public void SelectCamera(int nIndex)
        {
            configCameraSelector1.SelectCamera(nIndex);
        }

        /// <summary>
        /// Setting it also shows the advanced button only when there is more than one camera; for
        /// example, 1 hides it and 16 shows it.
        /// </summary>
        public int CameraCount
        {
            set 
            { 
                configCameraSelector1.CameraCount = value; 

                // advanced camera dialog
                configCameraSelector1.AdvancedButtonVisible = (value > 1);	
            }

            get { return configCameraSelector1.CameraCount;    }
        }

        public void LockCamera(int nIndex, bool bLocked)
        {
            configCameraSelector1.LockCamera(nIndex, bLocked);
        }

        /// <summary>
        /// Converts the type to the header icon index: None 0, PTZ 1, and both Fixed and Thermal 2.
        /// Any other value keeps 0.
        /// </summary>
        public void SetSelectorCameraType(int nIndex, BriveVan.ECameraType eType)
        {   
              int nSel = 0;              
              if (eType == BriveVan.ECameraType.None) nSel = 0;
              else if (eType == BriveVan.ECameraType.Ptz)     nSel = 1;
              else if (eType == BriveVan.ECameraType.Fixed)   nSel = 2;
              else if (eType == BriveVan.ECameraType.Thermal) nSel = 2;

              configCameraSelector1.SetCameraType(nIndex, nSel);
        }

        /// <summary>
        /// Refreshes the layout and the reset group for the new type before telling subscribers, so
        /// handlers of CaptureTypeChanged read updated controls.
        /// </summary>
        private void comboCameraType_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {            
            // camera
            EnableControls();

            // Camera Reset
            EnableAutoResetFields();
            
            OnCaptureTypeChanged(e);
        }

        /// <summary>
        /// nParam1 tells which list changed and nParam2 is the new index. The value is copied into
        /// the other list so both lists agree whichever one is shown later.
        /// </summary>
        private void DualComboTrackingType_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            int nIndexPrev = (int) e.nParam1;
            int nIndex     = (int) e.nParam2;

            if (nIndexPrev == 0)
            {                                
                // List 0 has only indexes 0 to 2, so a list 1 pick of 3 is stored as 2 there; for
                // example, choosing index 3 in list 1 sets list 0 to 2.
                if (nIndex > 2) nIndex = 2;
                DualComboTrackingType.SetSelectedItem(1, nIndex); 
            }
            else 
            {
                if (nIndex > 2) nIndex = 2;
                DualComboTrackingType.SetSelectedItem(0, nIndex); 
            }
        }

        /// <summary>
        /// Each radio button's handler clears the other one, so the two behave as a pair.
        /// </summary>
        private void radioEveryday_CheckedChanged(object sender, System.EventArgs e)
        {
            radioAtEvery.Checked = false;
        }

        private void radioAtEvery_CheckedChanged(object sender, System.EventArgs e)
        {
            radioEveryday.Checked = false;
        }

        /// <summary>
        /// The properties below read and write the communication panel directly and keep no copy
        /// here.
        /// </summary>
        public int CameraID
        {
            set { commSettingsSelector1.CameraID = value; }
            get { return commSettingsSelector1.CameraID; }
        }

        public int Port
        {
            set { commSettingsSelector1.Port = value; }
            get { return commSettingsSelector1.Port; }
        }

        public int BaudRate
        {
            set { commSettingsSelector1.BaudRate = value; }
            get { return commSettingsSelector1.BaudRate; }
        }

        public int DataBits
        {
            set { commSettingsSelector1.DataBits = value; }
            get { return commSettingsSelector1.DataBits; }
        }

        public int Parity
        {
            set { commSettingsSelector1.Parity = value; }
            get { return commSettingsSelector1.Parity; }
        }

        public int StopBits
        {
            set { commSettingsSelector1.StopBits = value; }
            get { return commSettingsSelector1.StopBits; }
        }

        public int FlowControl
        {
            set { commSettingsSelector1.FlowControl = value; }
            get { return commSettingsSelector1.FlowControl; }
        }

        /// <summary>
        /// The video source list lives in the communication panel; Load fills it with two entries
        /// and selects index 1.
        /// </summary>
        public void ClearLocalVideoSourceList()
        {
            commSettingsSelector1.ClearLocalVideoSourceList();
        }

        public void AddLocalVideoSource(string sName)
        {
            commSettingsSelector1.AddLocalVideoSource(sName);
        }

        public int GetLocalVideoSource()
        {
            return commSettingsSelector1.GetLocalVideoSource();
        }

        public int SetLocalVideoSource(int nIndex)
        {
            return commSettingsSelector1.SetLocalVideoSource(nIndex);
        }
        
        public int GetLocalVideoStandard()
        {
            return commSettingsSelector1.GetLocalVideoStandard();
        }
        public void SetLocalVideoStandard(int nIndex)
        {
            commSettingsSelector1.SetLocalVideoStandard(nIndex);
        }
        
        
        /// <summary>
        /// Stream profiles are grouped by protocol id; FillTestProtocolInfos adds one profile for
        /// id 2 and three for id 5.
        /// </summary>
        public void ClearStreamProfileList()
        {
            commSettingsSelector1.ClearStreamProfileList();
        }
        public void AddStreamProfile(int nProtocolId, string sName)
        {
            commSettingsSelector1.AddStreamProfile(nProtocolId, sName);
        }
        public void SetStreamProfileDesc(int nProtocolId, int nIndex, string sDesc)
        {
            commSettingsSelector1.SetStreamProfileDesc(nProtocolId, nIndex, sDesc);
        }
        public void ClearAllStreamProfileDesc()
        {
            commSettingsSelector1.ClearAllStreamProfileDesc();
        }

        public int GetNetCamStreamProfile()
        {
            return commSettingsSelector1.GetNetCamStreamProfile();
        }
        public void SetNetCamStreamProfile(int nIndex)
        {
            commSettingsSelector1.SetNetCamStreamProfile(nIndex);
        }
        public int GetNetCamSubStreamProfile()
        {
            return commSettingsSelector1.GetNetCamSubStreamProfile();
        }
        public void SetNetCamSubStreamProfile(int nIndex)
        {
            commSettingsSelector1.SetNetCamSubStreamProfile(nIndex);
        }
        public int GetNetCamStreamID()
        {
            return commSettingsSelector1.GetNetCamStreamID();
        }
        public void SetNetCamStreamID(int nIndex)
        {
            commSettingsSelector1.SetNetCamStreamID(nIndex);
        }


        /// <summary>
        /// PTZ mode is stored only in the brand/model/protocol selector.
        /// </summary>
        public void SetPtzMode(int nMode)
        {
            camSettingsSelector1.SetPtzMode(nMode);
        }

        public int GetPtzModeEx()
        {
            return camSettingsSelector1.GetPtzMode();
        }

        /// <summary>
        /// Outside health mode the combo index is cast to ECameraType. In health mode index 0 gives
        /// None and any other index gives Fixed, because that list holds only those two entries.
        /// </summary>
        public BriveVan.ECameraType GetCameraType()
        {
            int nSel = comboCameraType.SelectedIndex;
            if (m_bHealthMode==true)
            {                
                if (nSel == 0) return BriveVan.ECameraType.None;
                else return BriveVan.ECameraType.Fixed;
            }
            else return (BriveVan.ECameraType) nSel;
        }

        /// <summary>
        /// In health mode any type other than None selects index 1, which is Fixed in that list;
        /// for example, PTZ (1) and Thermal (3) both select 1. The layout and reset fields are then
        /// refreshed.
        /// </summary>
        public void SetCameraType(BriveVan.ECameraType eType)
        {
            int nSel = (int)eType;
            if ((m_bHealthMode==true) && (nSel!=0)) nSel = 1;
            comboCameraType.SelectedIndex = nSel;
            
            EnableControls();
            EnableAutoResetFields();
        }

        /// <summary>
        /// Converts the license pick into a tracking code: 0 none, 1 recording, 2 from list 1 index
        /// 2, 3 from list 0 index 2, and 4 from list 1 index 3.
        /// </summary>
        public int GetTrackingType()
        {

            BriveVan.ECameraType eType = GetCameraType();
             
            // List 0 is read by default, which covers PTZ and None; Fixed and Thermal read list 1
            // instead.
            int nSel = DualComboTrackingType.GetSelectedItem(0);

            if ((eType == BriveVan.ECameraType.Fixed) || (eType == BriveVan.ECameraType.Thermal))          
            {
                nSel =  DualComboTrackingType.GetSelectedItem(1);
            }

            // For PTZ, list 0 index 2 becomes 3. For Fixed/Thermal, index 3 becomes 4 and index 2
            // stays 2. For example, a Fixed camera with list 1 index 3 returns 4.
            if (eType == BriveVan.ECameraType.Ptz)
            {
                if (nSel == 3) nSel = 4; // edge analytics case
                else if (nSel == 2) nSel = 3; // fixed analytics case
            }
            else if ((eType == BriveVan.ECameraType.Fixed) || (eType == BriveVan.ECameraType.Thermal))
            {
                if (nSel == 3) nSel = 4;  // edge analytics case
                else if (nSel > 2) nSel = 2;  // ptz analytics case
            }

            // Health mode overrides whatever was read above.
            if (m_bHealthMode == true) nSel = 2;

            return nSel;
        }

        /// <summary>
        /// Sets both lists together so the value survives a later change of camera type. Codes 2
        /// and 3 both map to index 2, so a Fixed camera set to 3 reads back as 2.
        /// </summary>
        public void SetTrackingType(int nIndex)
        {
            // health mode
            if (m_bHealthMode == true) nIndex = 2;

            // ptz camera
            if (nIndex<=0) // since we don't have analytics
            {                
                DualComboTrackingType.SetSelectedItem(0, 0);
                DualComboTrackingType.SetSelectedItem(1, 0);
            }
            else if (nIndex==1)
            {
                DualComboTrackingType.SetSelectedItem(0, 1);
                DualComboTrackingType.SetSelectedItem(1, 1);
            }
            else if (nIndex==2)
            {
                DualComboTrackingType.SetSelectedItem(0, 2);
                DualComboTrackingType.SetSelectedItem(1, 2);
            }
            else if (nIndex==3)
            {
                // Code 3 selects the same entries as code 2.
                DualComboTrackingType.SetSelectedItem(0, 2);
                DualComboTrackingType.SetSelectedItem(1, 2);
            }
            else if (nIndex==4)
            {
                // Code 4 selects list 1 index 3; list 0 can hold at most 2, so it gets 2.
                DualComboTrackingType.SetSelectedItem(0, 2);
                DualComboTrackingType.SetSelectedItem(1, 3);
            }
            else
            {
                // Codes above 4 are treated like 0 and clear both lists.
                DualComboTrackingType.SetSelectedItem(0, 0);
                DualComboTrackingType.SetSelectedItem(1, 0);
            }
        }

        public void SetAllCameraNames(string[] arr)
        {
            configCameraSelector1.SetAllCameraNames(arr);
        }

        /// <summary>
        /// Reads and writes the text box directly; the designer starts it with the text Camera and
        /// limits it to 254 characters.
        /// </summary>
        public string CameraName
        {
            get { return tbCameraName.Text; }
            set { tbCameraName.Text = value; }
        }

        /// <summary>
        /// Enables or disables the schedule controls whenever the checkbox is toggled.
        /// </summary>
        private void CheckBoxAutoReset_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableAutoResetFields();
        }

        // ================================
        // camera reset
        public bool GetAutoResetCheck()
        {
            return CheckBoxAutoReset.Checked;
        }
        /// <summary>
        /// Also refreshes the schedule controls, because they depend on the checked state.
        /// </summary>
        public void SetAutoResetCheck(bool bChecked)
        {
            CheckBoxAutoReset.Checked = bChecked;
            EnableAutoResetFields();
        }


        /// <summary>
        /// Sets the checkbox and refreshes exactly like SetAutoResetCheck; despite its name it
        /// returns nothing.
        /// </summary>
        public void GetAutoResetCheck(bool bEnable)
        {
            CheckBoxAutoReset.Checked = bEnable;
            EnableAutoResetFields();
        }


        /// <summary>
        /// Mode 0 checks every-day; any other value checks the interval option.
        /// </summary>
        public void SetAutoResetMode(int nMode)
        {
            radioEveryday.Checked = (nMode == 0);
            radioAtEvery.Checked = (nMode != 0);
        }
        /// <summary>
        /// Returns 0 only when every-day is checked, otherwise 1, including when neither button is
        /// checked.
        /// </summary>
        public int GetAutoResetMode()
        {
            if (radioEveryday.Checked) return 0;
            else return 1;
        }

        /// <summary>
        /// Clamps the hour to 0..23 so it is always a valid index into the 24-entry list; for
        /// example, -5 becomes 0 and 30 becomes 23.
        /// </summary>
        public void SetAutoResetDailyHour(int nEveryDayHour)
        {
            if (nEveryDayHour <= 0) nEveryDayHour = 0;
            else if (nEveryDayHour >= 23) nEveryDayHour = 23;
            comboDailyAutoReset.SelectedIndex = nEveryDayHour;    
        }
        public int GetAutoResetDailyHour()
        {
            return comboDailyAutoReset.SelectedIndex;
        }

        /// <summary>
        /// Rounds up to the next available interval; for example, 30 hours selects index 3 (2
        /// days), zero or negative selects 6 hours, and anything above 168 selects 14 days.
        /// </summary>
        public void SetAutoResetEveryHour(int nAtEveryHours)
        {
            if (nAtEveryHours <= 6)  comboTimeAutoReset.SelectedIndex = 0;
            else if (nAtEveryHours <= 12)  comboTimeAutoReset.SelectedIndex = 1;
            else if (nAtEveryHours <= 24)  comboTimeAutoReset.SelectedIndex = 2;
            else if (nAtEveryHours <= 48)  comboTimeAutoReset.SelectedIndex = 3;
            else if (nAtEveryHours <= 72)  comboTimeAutoReset.SelectedIndex = 4;
            else if (nAtEveryHours <= 96)  comboTimeAutoReset.SelectedIndex = 5;
            else if (nAtEveryHours <= 120) comboTimeAutoReset.SelectedIndex = 6;
            else if (nAtEveryHours <= 144) comboTimeAutoReset.SelectedIndex = 7;
            else if (nAtEveryHours <= 168) comboTimeAutoReset.SelectedIndex = 8;
            else comboTimeAutoReset.SelectedIndex = 9;
        }
        /// <summary>
        /// Reverses the table in FillComboTimeAutoReset; for example, index 4 returns 72 hours.
        /// </summary>
        public int GetAutoResetEveryHour()
        {
            switch (comboTimeAutoReset.SelectedIndex)
            {
                case 0:  return 6;
                case 1:  return 12;
                case 2:  return 24;
                case 3:  return 48;
                case 4:  return 72;
                case 5:  return 96;
                case 6:  return 120;
                case 7:  return 144;
                case 8:  return 168;
                case 9:  return 336;
            }

            // Reached when nothing is selected (-1), which is reported as 24 hours.
            return 24;
        }

        /// <summary>
        /// Network address and credentials are held only by the communication panel; the discovery
        /// dialog writes the address and port here when accepted.
        /// </summary>
        public string NetworkAddress
        {
            set { commSettingsSelector1.NetworkAddress = value;}
            get { return commSettingsSelector1.NetworkAddress;}
        }

        public int NetworkPort
        {
            set { commSettingsSelector1.NetworkPort = value;}
            get { return commSettingsSelector1.NetworkPort;}
        }

        public int NetworkDataPort
        {
            set { commSettingsSelector1.NetworkDataPort = value; }
            get { return commSettingsSelector1.NetworkDataPort; }
        }

        public string NetworkUsername
        {
            set { commSettingsSelector1.NetworkUsername = value;}
            get { return commSettingsSelector1.NetworkUsername;}
        }

        public string NetworkPassword
        {
            set { commSettingsSelector1.NetworkPassword = value;}
            get { return commSettingsSelector1.NetworkPassword;}
        }

        public string RtspUrl
        {
            set { commSettingsSelector1.RtspUrl = value; }
            get { return commSettingsSelector1.RtspUrl; }
        }

        public string RtspSubUrl
        {
            set { commSettingsSelector1.RtspSubUrl = value; }
            get { return commSettingsSelector1.RtspSubUrl; }
        }

        public bool RtspUseSubStream
        {
            set { commSettingsSelector1.RtspUseSubStream = value; }
            get { return commSettingsSelector1.RtspUseSubStream; }
        }

        public bool ForceRtpOverTcp
        {
            set { commSettingsSelector1.ForceRtpOverTcp = value; }
            get { return commSettingsSelector1.ForceRtpOverTcp; }
        }

        /// <summary>
        /// Catalogue loading runs in bracketed phases: brands, then models, then protocols, each
        /// closed by its Done call. Models refer to brand ids and protocols refer to model ids.
        /// </summary>
        public void BeginAddBrand()
        {
            camSettingsSelector1.BeginAddBrand();
        }

        public void AddBrand(int nBrandId, string sName, bool bNetworkCam, bool bPtzCam, bool bFixedCam)
        {
             camSettingsSelector1.AddBrand(nBrandId, sName, bNetworkCam, bPtzCam, bFixedCam);
        }

	    public void DoneAddBrand(bool bSort)
        {
             camSettingsSelector1.DoneAddBrand(bSort);
        }
        
        public void BeginAddModel()
        {
             camSettingsSelector1.BeginAddModel();
        }

		/// <summary>
		/// nBrandId links the model to a brand added earlier; the two flags tell whether the entry
		/// belongs to the PTZ list, the Fixed list or both.
		/// </summary>
		public void AddModel(int nBrandId, int nModelId, string sName, bool bPtzCam, bool bFixedCam)
        {
             camSettingsSelector1.AddModel(nBrandId, nModelId, sName, bPtzCam, bFixedCam);
        }

	    public void DoneAddModel()
        {
             camSettingsSelector1.DoneAddModel();
        }	

        public void BeginAddProtocol()
        {
             camSettingsSelector1.BeginAddProtocol();
        }

		/// <summary>
		/// nModelId links the protocol to a model. bSupportCameraReset is what later enables the
		/// auto-reset checkbox for PTZ cameras.
		/// </summary>
		public void AddProtocol(int nModelId, int nProtocolId, string sName, bool bAllowAbsolute, bool bAllowRelative, bool bAllowUnidirAbsolute, bool bSupportCameraReset, bool bAsynchronous, bool bPtzCam, bool bFixedCam)
        {
             camSettingsSelector1.AddProtocol(nModelId, nProtocolId, sName, bAllowAbsolute, bAllowRelative, bAllowUnidirAbsolute, bSupportCameraReset, bAsynchronous, bPtzCam, bFixedCam);
        }

	    public void DoneAddProtocol()
        {
             camSettingsSelector1.DoneAddProtocol();
        }


        /// <summary>
        /// Sample catalogue loaded from Load. Its ids show the linking rules: a brand or model id
        /// can appear once per camera kind, and one protocol id can be shared by several models.
        /// </summary>
        private void FillTestProtocolInfos()
        {
            // brands
            BeginAddBrand();
            AddBrand(0, "Generic (Analog)", false, true, false);
            AddBrand(1, "Pelco", false, true, false);
            AddBrand(2, "Panasonic", true, true, false);
            AddBrand(3, "Elmo", false, true, false);
            AddBrand(4, "Sony", false, true, false);
            AddBrand(5, "Axis", true, true, false);
            // The same id and name are added a second time with the fixed flag instead of the PTZ
            // flag, so each brand is listed separately for each camera kind.
            AddBrand(5, "Axis", true, false, true);            
            AddBrand(4, "Sony", false, false, true);
            DoneAddBrand(true);
            
            // models
            BeginAddModel();
            // Models are added in no particular id order; nothing here sorts them.
            AddModel(2, 3, "Panamodel A", true, false);
            AddModel(2, 5, "Panamodel C", true, false);
            AddModel(2, 4, "Panamodel B", true, false);
            AddModel(2, 6, "Panamodel D", true, false);
            AddModel(1, 0, "Spectra III v1.13", true, false);
            AddModel(1, 1, "Spectra III v1.1", true, false);
            AddModel(1, 2, "Spectra III v1.2", true, false);
            AddModel(4, 7, "Sony Comm Z", true, false);
            AddModel(4, 8, "Sony Comm Y", true, false);
            AddModel(4, 9, "Sony Comm X", true, false);
            AddModel(4, 7, "Sony Comm Z", false, true);
            AddModel(4, 8, "Sony Comm Y", false, true);
            AddModel(5, 10, "AXa", true, false);
            AddModel(5, 11, "AXb", true, false);
            AddModel(5, 10, "AXa", false, true);
            AddModel(5, 11, "AXb", false, true);            
            DoneAddModel();

            // protocol
            BeginAddProtocol();
            // The first argument is the model id; for example, protocol id 0 is attached to models
            // 0, 1 and 2.
            AddProtocol(0, 0,  "Pelco D", true, true, true, true, false, true, false);
            AddProtocol(0, 1,  "Pelco P", true, true, true, false, false, true, false);
            AddProtocol(1, 0,  "Pelco D", true, true, false, false, false, true, false);
            AddProtocol(2, 0,  "Pelco D", true, false, false, false, false, true, false);
            AddProtocol(2, 1,  "Pelco P", false, true, false, false, false, true, false);
            AddProtocol(3, 2,  "Panaprot A", true, true, false, false, false, true, false);
            AddProtocol(4, 3,  "Panaprot B", true, true, false, false, false, true, false);
            AddProtocol(5, 2,  "Panaprot A", true, true, false, false, false, true, false);
            AddProtocol(6, 3,  "Panaprot B", true, true, false, false, false, true, false);
            AddProtocol(9, 4,  "Ipela", false, true, false, true, false, true, false);
            AddProtocol(9, 4,  "Ipela", false, true, false, true, false, false, true);            
            AddProtocol(10, 5,  "Axis proto", false, true, false, true, false, true, false);
            AddProtocol(11, 5,  "Axis proto", false, true, false, true, false, true, false);
            AddProtocol(10, 5,  "Axis proto", false, true, false, true, false, false, true);
            AddProtocol(11, 5,  "Axis proto", false, true, false, true, false, false, true);
            DoneAddProtocol();

            // The stream profiles are keyed by the protocol ids used by the net servers added in
            // Load.
            AddStreamProfile(2, "MJPEG");
            AddStreamProfile(5, "MJPEG");
            AddStreamProfile(5, "MP4 A");
            AddStreamProfile(5, "MP4 B");
        }

        /// <summary>
        /// A new brand, model or protocol can change the connection type, the protocol id and the
        /// reset support, so all of these are re-applied before CaptureTypeChanged is raised.
        /// </summary>
        private void camSettingsSelector1_SelectionChanged(object sender, System.EventArgs e)
        {
            ApplyProtocolSelectionChanged();

            EnableAutoResetFields();

            OnCaptureTypeChanged(e);
        }

        /// <summary>
        /// Central layout pass. It derives enable, visible and position states from the camera type
        /// and health mode, then pushes the current protocol into the communication panel. Calls
        /// are ignored until Load has run.
        /// </summary>
        private void EnableControls()
        {    
            if (m_bLoaded == false) return;

            // Copied here on every pass, so the EmbeddedMode setter takes effect through this
            // method.
            commSettingsSelector1.EmbeddedMode = m_bEmbeddedMode;

            BriveVan.ECameraType eType = GetCameraType();    

            // Keeps the header strip as wide as the panel; running on VisibleChanged repeats this
            // whenever the panel is shown.
            configCameraSelector1.Width = this.Width;

            //==========================================================================================
            // Select Icon Image
            SetSelectorCameraType(configCameraSelector1.GetSelectedCamera(), eType);
                                  
                        
            //==========================================================================================                        
            // Camera 

            // 1) common
            bool bEnableCamera = (eType != BriveVan.ECameraType.None);
            bool bIsPtz        = (eType == BriveVan.ECameraType.Ptz);
            // True for Fixed and Thermal, because it relies on ECameraType ordering None, PTZ,
            // Fixed, Thermal, the same order cast from the combo index.
            bool bIsAnalog     = (eType >= BriveVan.ECameraType.Fixed);

            // 2) ptz selector            
			// Camera Model tab reference, it's PTZ or FIXED, not "Provideo 1" or "Provideo 2"
            camSettingsSelector1.Visible = bEnableCamera;
            camSettingsSelector1.PtzCamera = bIsPtz;

            // 3) camera name
            tbCameraName.Enabled = bEnableCamera;

            // 4) tracking type

            DualComboTrackingType.Enable(0, bEnableCamera);
            DualComboTrackingType.Enable(1, bEnableCamera);
                        
            // Shows list 1 for Fixed/Thermal and list 0 for None and PTZ, matching the list that
            // GetTrackingType reads.
            if (bIsAnalog)
            {
                DualComboTrackingType.SelectCombo(1);
            }
            else
            {
               DualComboTrackingType.SelectCombo(0);
            }

            lbLicenseType.Enabled = bEnableCamera;
            lbCameraName.Enabled  = bEnableCamera;


            // 5) camera reset
            groupCameraReset.Visible = (m_bHealthMode == false);

            // The reset group, license label and license combo are hidden in health mode and shown
            // otherwise.
            lbLicenseType.Visible      = (m_bHealthMode == false);
            DualComboTrackingType.Visible = (m_bHealthMode == false);
            
            // Moves the camera name into the license row, moves the selector up to anchor2, and
            // places the buttons under the communication group. Nothing here moves them back when
            // health mode is turned off.
            if (m_bHealthMode)
            {
                // The group's left offset (13 in the designer) is used as the standard vertical
                // gap.
                int nVerticalSpace = groupCamera.Left;

                lbCameraName.Top = lbLicenseType.Top;
                tbCameraName.Top = DualComboTrackingType.Top;
                camSettingsSelector1.Top = anchor2.Top;
                // With designer sizes the buttons go to 103 + 290 + 13 = 406.
                BtnAccept.Top = groupCameraCommunication.Top + groupCameraCommunication.Height + nVerticalSpace;
			    BtnCancel.Top = BtnAccept.Top;			    
            }

            // Only the group title colour changes; the panel inside is enabled or disabled
            // separately below.
            if (bEnableCamera==true)
            {
                groupCameraCommunication.ForeColor = m_oEnabledColor;
            }
            else
            {
                groupCameraCommunication.ForeColor = m_oDisabledColor;               
            }     

            // set modes
            commSettingsSelector1.PtzCamera = bIsPtz;            
            // Disabling the whole communication panel for None blocks every connection field at
            // once.
            commSettingsSelector1.Enabled   = bEnableCamera;

            // select protocols
            ApplyProtocolSelectionChanged();
        }

        /// <summary>
        /// Reads the current connection type and protocol from the selector and applies them to the
        /// communication panel. Every path that can change the selection or the camera kind calls
        /// this.
        /// </summary>
        private void ApplyProtocolSelectionChanged()
        {
            BriveVan.ECamConnectionType eConnectionType = BriveVan.ECamConnectionType.Network;
            int nBrandIndex = 0;
            int nModelIndex = 0;
            int nProtocolIndex = 0;
            bool bAllowAbsolute = false;
            bool bAllowRelative = false;
            bool bAllowUnidirAbsolute = false;
            bool bAsynchronous = false;
            bool bSupportCameraReset = false;
            bool bPtzCam = false;

            camSettingsSelector1.GetSelectionCurrent(
                ref eConnectionType, 
                ref nBrandIndex,
                ref nModelIndex,
                ref nProtocolIndex,
                ref bAllowAbsolute, 
                ref bAllowRelative,
                ref bAllowUnidirAbsolute,
                ref bAsynchronous,
                ref bSupportCameraReset,
                ref bPtzCam
                );

            // For analog cameras reached through a net server, the selector's protocol is replaced
            // by the fixed id 21 before it is passed on.
            if (eConnectionType == BriveVan.ECamConnectionType.AnalogViaNetServer)
            {
                nProtocolIndex = 21; // RTSP
            }

            // The connection type is applied before the protocol id, so the panel switches mode
            // first and then receives the protocol for that mode.
            commSettingsSelector1.ConnectionType = eConnectionType;
            commSettingsSelector1.SetProtocolId(nProtocolIndex);
        }

        /// <summary>
        /// Only the selector's reset capability is used from the selection; the other outputs are
        /// discarded.
        /// </summary>
        private void EnableAutoResetFields()
        {
            BriveVan.ECamConnectionType eConnectionType = BriveVan.ECamConnectionType.Network;
            int nBrandIndex = 0;
            int nModelIndex = 0;
            int nProtocolIndex = 0;
            bool bAllowAbsolute = false;
            bool bAllowRelative = false;
            bool bAllowUnidirAbsolute = false;
            bool bAsynchronous = false;
            bool bSupportCameraReset = false;
            bool bPtzCam = false;

            camSettingsSelector1.GetSelectionCurrent(
                ref eConnectionType, 
                ref nBrandIndex,
                ref nModelIndex,
                ref nProtocolIndex,
                ref bAllowAbsolute, 
                ref bAllowRelative,
                ref bAllowUnidirAbsolute,
                ref bAsynchronous,
                ref bSupportCameraReset,
                ref bPtzCam
                );

            EnableAutoResetFields2(bSupportCameraReset);
        }

        /// <summary>
        /// The checkbox needs a PTZ camera and a protocol that supports reset. The schedule
        /// controls also need the box to be checked, so unchecking it disables them while the box
        /// itself stays usable.
        /// </summary>
        private void EnableAutoResetFields2(bool bSupportReset)
        {
            // Auto Reset Is Enabled only for PTZ Cameras
            bool bEnablePtzReset = false;
            if (GetCameraType() == BriveVan.ECameraType.Ptz) bEnablePtzReset = true;

            CheckBoxAutoReset.Enabled = bEnablePtzReset && bSupportReset;

            // For example, PTZ with reset support but unchecked enables the checkbox and disables
            // the radio buttons and both combos.
            bool bEnable = bEnablePtzReset && CheckBoxAutoReset.Checked && bSupportReset;
            radioEveryday.Enabled = bEnable;            
            radioAtEvery.Enabled = bEnable;            
            comboDailyAutoReset.Enabled = bEnable;
            comboTimeAutoReset.Enabled = bEnable;

            if (bEnablePtzReset && bSupportReset)
            {
                groupCameraReset.ForeColor = m_oEnabledColor;
            }
            else
            {
                groupCameraReset.ForeColor = m_oDisabledColor;
            }  
        }


        /// <summary>
        /// Returns only the brand index from the current selection; the other ref outputs are
        /// ignored. GetModelCurrent, GetProtocolCurrent and GetConnectionTypeCurrent follow the
        /// same pattern.
        /// </summary>
        public int GetBrandCurrent()
        {
            BriveVan.ECamConnectionType eConnectionType = BriveVan.ECamConnectionType.Network;
            int nBrandIndex = 0;
            int nModelIndex = 0;
            int nProtocolIndex = 0;
            bool bAllowAbsolute = false;
            bool bAllowRelative = false;
            bool bAllowUnidirAbsolute = false;
            bool bAsynchronous = false;
            bool bSupportCameraReset = false;
            bool bPtzCam = false;

            camSettingsSelector1.GetSelectionCurrent(
                ref eConnectionType, 
                ref nBrandIndex,
                ref nModelIndex,
                ref nProtocolIndex,
                ref bAllowAbsolute, 
                ref bAllowRelative,
                ref bAllowUnidirAbsolute,
                ref bAsynchronous,
                ref bSupportCameraReset,
                ref bPtzCam
                );

            return nBrandIndex;
        }

        /// <summary>
        /// Per-kind getters read the stored choice for one camera kind and connection type,
        /// whichever kind is currently shown.
        /// </summary>
        public int GetBrandPtzNetwork()
        {   
            return camSettingsSelector1.GetBrandPtzNetwork();
        }

        public int GetBrandPtzAnalog()
        {   
            return camSettingsSelector1.GetBrandPtzAnalog();
        }

        public int GetBrandFixedNetwork()
        {   
            return camSettingsSelector1.GetBrandFixedNetwork();
        }

        public int GetBrandFixedAnalog()
        {   
            return camSettingsSelector1.GetBrandFixedAnalog();
        }

        public int GetModelPtzNetwork()
        {   
            return camSettingsSelector1.GetModelPtzNetwork();
        }

        public int GetModelPtzAnalog()
        {   
            return camSettingsSelector1.GetModelPtzAnalog();
        }

        public int GetModelFixedNetwork()
        {   
            return camSettingsSelector1.GetModelFixedNetwork();
        }

        public int GetModelFixedAnalog()
        {   
            return camSettingsSelector1.GetModelFixedAnalog();
        }

        public int GetProtocolPtzNetwork()
        {   
            return camSettingsSelector1.GetProtocolPtzNetwork();
        }

        public int GetProtocolPtzAnalog()
        {   
            return camSettingsSelector1.GetProtocolPtzAnalog();
        }

        public int GetProtocolFixedNetwork()
        {   
            return camSettingsSelector1.GetProtocolFixedNetwork();
        }

        public int GetProtocolFixedAnalog()
        {   
            return camSettingsSelector1.GetProtocolFixedAnalog();
        }

        /// <summary>
        /// Restores all four stored selections (PTZ/Fixed × network/analog) by id, then re-applies
        /// the protocol and reset state. Within each kind, brands are selected before models and
        /// models before protocols, the same order the catalogue is built in.
        /// </summary>
        public void SetCamera(
            int nBrandIdPtzNetwork,
            int nModelIdPtzNetwork, 
            int nProtocolIdPtzNetwork, 
            int nBrandIdPtzAnalog, 
            int nModelIdPtzAnalog, 
            int nProtocolIdPtzAnalog, 
            int nBrandIdFixedNetwork, 
            int nModelIdFixedNetwork, 
            int nProtocolIdFixedNetwork, 
            int nBrandIdFixedAnalog, 
            int nModelIdFixedAnalog, 
            int nProtocolIdFixedAnalog)
        {
            // brands
            camSettingsSelector1.SelectBrandByIdPtzNetwork(nBrandIdPtzNetwork);
            camSettingsSelector1.SelectBrandByIdPtzAnalog(nBrandIdPtzAnalog);
            camSettingsSelector1.SelectModelByIdPtzNetwork(nModelIdPtzNetwork);
            camSettingsSelector1.SelectModelByIdPtzAnalog(nModelIdPtzAnalog);
            camSettingsSelector1.SelectProtocolByIdPtzNetwork(nProtocolIdPtzNetwork);
            camSettingsSelector1.SelectProtocolByIdPtzAnalog(nProtocolIdPtzAnalog);

            camSettingsSelector1.SelectBrandByIdFixedNetwork(nBrandIdFixedNetwork);
            camSettingsSelector1.SelectBrandByIdFixedAnalog(nBrandIdFixedAnalog);
            camSettingsSelector1.SelectModelByIdFixedNetwork(nModelIdFixedNetwork);
            camSettingsSelector1.SelectModelByIdFixedAnalog(nModelIdFixedAnalog);
            camSettingsSelector1.SelectProtocolByIdFixedNetwork(nProtocolIdFixedNetwork);
            camSettingsSelector1.SelectProtocolByIdFixedAnalog(nProtocolIdFixedAnalog);

            // Pushes whichever selection is now current into the communication panel, followed by
            // the reset group.
            ApplyProtocolSelectionChanged();

            EnableAutoResetFields();
        }

        /// <summary>
        /// Tells the communication panel which protocol ids mean RTSP and ONVIF; the ids are
        /// supplied by the host.
        /// </summary>
        public void SetRtspProtocolId(int nProtocolId)
        {
            commSettingsSelector1.SetRtspProtocolId(nProtocolId);
        }

        public void SetOnvifProtocolId(int nProtocolId)
        {
            commSettingsSelector1.SetOnvifProtocolId(nProtocolId);
        }

        /// <summary>
        /// Records per protocol id whether a stream id field applies.
        /// </summary>
        public void SetProtocolSupportStreamID(int nProtocolId, bool bSupportStreamID)
        {
            commSettingsSelector1.SetProtocolSupportStreamID(nProtocolId, bSupportStreamID);
        }

        public int GetModelCurrent()
        {
            BriveVan.ECamConnectionType eConnectionType = BriveVan.ECamConnectionType.Network;
            int nBrandIndex = 0;
            int nModelIndex = 0;
            int nProtocolIndex = 0;
            bool bAllowAbsolute = false;
            bool bAllowRelative = false;
            bool bAllowUnidirAbsolute = false;
            bool bAsynchronous = false;
            bool bSupportCameraReset = false;
            bool bPtzCam = false;

            camSettingsSelector1.GetSelectionCurrent(
                ref eConnectionType, 
                ref nBrandIndex,
                ref nModelIndex,
                ref nProtocolIndex,
                ref bAllowAbsolute, 
                ref bAllowRelative,
                ref bAllowUnidirAbsolute,
                ref bAsynchronous,
                ref bSupportCameraReset,
                ref bPtzCam
                );

            return nModelIndex;
        }

        public int GetProtocolCurrent()
        {
            BriveVan.ECamConnectionType eConnectionType = BriveVan.ECamConnectionType.Network;
            int nBrandIndex = 0;
            int nModelIndex = 0;
            int nProtocolIndex = 0;
            bool bAllowAbsolute = false;
            bool bAllowRelative = false;
            bool bAllowUnidirAbsolute = false;
            bool bAsynchronous = false;
            bool bSupportCameraReset = false;
            bool bPtzCam = false;

            camSettingsSelector1.GetSelectionCurrent(
                ref eConnectionType, 
                ref nBrandIndex,
                ref nModelIndex,
                ref nProtocolIndex,
                ref bAllowAbsolute, 
                ref bAllowRelative,
                ref bAllowUnidirAbsolute,
                ref bAsynchronous,
                ref bSupportCameraReset,
                ref bPtzCam
                );

            return nProtocolIndex;
        }

        /// <summary>
        /// Net server entries pair a display name with a protocol id, as in Load.
        /// </summary>
        public void ClearNetServerList()
        {
            commSettingsSelector1.ClearNetServerList();
        }

        public void AddNetServer(string sName, int nProtocolId)
        {
            commSettingsSelector1.AddNetServer(sName, nProtocolId);
        }

        public int GetNetServer()
        {
            return commSettingsSelector1.GetNetServer();
        }

        public void SetNetServer(int nIndex)
        {
            commSettingsSelector1.SetNetServer(nIndex);
        }

        /// <summary>
        /// Changing the PTZ connection type can change the current protocol, so the communication
        /// panel is refreshed right away.
        /// </summary>
        public void SetCamConnectionTypePtz(BriveVan.ECamConnectionType eConnectionType)
        {
            camSettingsSelector1.SetConnectionTypePtz(eConnectionType);

            ApplyProtocolSelectionChanged();
        }

        public void SetCamConnectionTypeFixed(BriveVan.ECamConnectionType eConnectionType)
        {
            camSettingsSelector1.SetConnectionTypeFixed(eConnectionType);

            ApplyProtocolSelectionChanged();
        }

        public BriveVan.ECamConnectionType GetConnectionTypeCurrent()
        {
            BriveVan.ECamConnectionType eConnectionType = BriveVan.ECamConnectionType.Network;
            int nBrandIndex = 0;
            int nModelIndex = 0;
            int nProtocolIndex = 0;
            bool bAllowAbsolute = false;
            bool bAllowRelative = false;
            bool bAllowUnidirAbsolute = false;
            bool bAsynchronous = false;
            bool bSupportCameraReset = false;
            bool bPtzCam = false;

            camSettingsSelector1.GetSelectionCurrent(
                ref eConnectionType, 
                ref nBrandIndex,
                ref nModelIndex,
                ref nProtocolIndex,
                ref bAllowAbsolute, 
                ref bAllowRelative,
                ref bAllowUnidirAbsolute,
                ref bAsynchronous,
                ref bSupportCameraReset,
                ref bPtzCam
                );

            return eConnectionType;  
        }

        /// <summary>
        /// Unlike GetConnectionTypeCurrent, these return the stored value for one kind whether or
        /// not that kind is shown.
        /// </summary>
        public BriveVan.ECamConnectionType GetConnectionTypePtz()
        {
            return camSettingsSelector1.GetConnectionTypePtz();
        }

        public BriveVan.ECamConnectionType GetConnectionTypeFixed()
        {   
            return camSettingsSelector1.GetConnectionTypeFixed();
        }   

        /// <summary>
        /// Net server stream settings are separate from the network camera ones above and are kept
        /// in the communication panel.
        /// </summary>
        public int GetNetServerStreamProfile()
        {
            return commSettingsSelector1.GetNetServerStreamProfile();
        }

        public void SetNetServerStreamProfile(int nIndex)
        {
            commSettingsSelector1.SetNetServerStreamProfile(nIndex);
        }
        
        public int GetNetServerSubStreamProfile()
        {
            return commSettingsSelector1.GetNetServerSubStreamProfile();
        }

        public void SetNetServerSubStreamProfile(int nIndex)
        {
            commSettingsSelector1.SetNetServerSubStreamProfile(nIndex);
        }

        public int GetNetServerStreamID()
        {
            return commSettingsSelector1.GetNetServerStreamID();
        }

        public void SetNetServerStreamID(int nIndex)
        {
            commSettingsSelector1.SetNetServerStreamID(nIndex);
        }
        /// <summary>
        /// Forwards the communication panel's adjust button with its original args.
        /// </summary>
        private void commSettingsSelector1_ButtonAdjust(object sender, System.EventArgs e)
        {
            OnButtonAdjust(e);
        }

        private void commSettingsSelector1_ButtonConnectCamera(object sender, System.EventArgs e)
        {
            OnButtonConnectCamera(e);
        }

        /// <summary>
        /// A new video source can change the connection mode, so the protocol is re-applied before
        /// subscribers are told.
        /// </summary>
        private void commSettingsSelector1_VideoSourceChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            ApplyProtocolSelectionChanged();

            OnVideoSourceChanged(e);
        }

        /// <summary>
        /// Wired in the designer but performs no action.
        /// </summary>
        private void camSettingsSelector1_Load(object sender, EventArgs e)
        {

        }   
        /// <summary>
        /// Re-runs the full layout pass every time visibility changes, including when the panel is
        /// hidden.
        /// </summary>
        private void GeneralDlg_VisibleChanged(object sender, EventArgs e)
        {
            EnableControls();
        }
           
        
        /// <summary>
        /// Forwards the header's advanced button as ButtonCameraAdvanced.
        /// </summary>
        private void configCameraSelector1_ButtonAdvanced(object sender, GarneNix.ButtonEventArgs e)
        {
            OnButtonCameraAdvanced(e);        
        }

        /// <summary>
        /// Bottom of the Accept button plus one gap; with designer values this is 499 + 38 + 13 =
        /// 550, or 406 + 38 + 13 = 457 after the health mode layout.
        /// </summary>
        public int GetDlgHeight()
        {
            int nVerticalSpace = groupCamera.Left;
            return BtnAccept.Top+BtnAccept.Height+nVerticalSpace;
        }

        /// <summary>
        /// Opens a modal discovery dialog. If the user accepts, it copies the chosen address and
        /// port into the communication panel and raises ButtonConnectCamera.
        /// </summary>
        private void commSettingsSelector1_ButtonDiscovery(object sender, System.EventArgs e)
        {             
            // Raised before the form is created, so DiscoveryAdd calls made by these handlers at
            // this point find no form and do nothing.
            OnButtonDiscovery(e);

            // we have to show the OEM version
            if (m_oDiscoveryForm == null) m_oDiscoveryForm = new DiscoveryForm();
            // The skin values stored by LoadOemSkin are applied on every open, since a new form is
            // created each time.
            m_oDiscoveryForm.LoadOemSkin(m_sOemPath, m_sOemLang);
            // Subscribes the current ButtonDiscovery handlers directly to the form's refresh
            // button, so a refresh calls them with the form as sender while the form is open.
            m_oDiscoveryForm.ButtonRefresh += this.ButtonDiscovery;
            m_oDiscoveryForm.Clear();            
                   
            // Blocks until the dialog closes; during this time DiscoveryClear and DiscoveryAdd
            // reach the form through the field.
            m_oDiscoveryForm.ShowDialog(this);
        
            // The address and port are taken only when the dialog reports acceptance; otherwise
            // the panel keeps its values.
            if (m_oDiscoveryForm.m_bAccepted)
            {      
                commSettingsSelector1.NetworkAddress = m_oDiscoveryForm.m_sNetworkAddress;
                commSettingsSelector1.NetworkPort    = m_oDiscoveryForm.m_nNetworkPort;

                OnButtonConnectCamera(e);        
            }

            // Clearing the field ends the window in which CloseSubForms, DiscoveryClear and
            // DiscoveryAdd have an effect.
            m_oDiscoveryForm.Dispose();
            m_oDiscoveryForm = null;
        }

        /// <summary>
        /// Takes effect only while the discovery dialog is open; otherwise the call is ignored.
        /// </summary>
        public void DiscoveryClear()
        {
            if (m_oDiscoveryForm != null) m_oDiscoveryForm.Clear();                    
        }

        public void DiscoveryAdd(string s)
        {   
            if (m_oDiscoveryForm != null) m_oDiscoveryForm.Add(s);                    
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Builds the controls, their designer defaults and all event wiring. The handlers are
        /// therefore attached before Load runs, and Load then overwrites the list contents and
        /// selections set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupCamera = new GalraRo.VstGroupBoxV01();
            this.anchor2 = new System.Windows.Forms.Panel();
            this.camSettingsSelector1 = new CamSettingsSelector();
            this.DualComboTrackingType = new VstDualComboBox();
            this.tbCameraName = new GalraRo.VstTextBoxV01();
            this.comboCameraType = new GalraRo.VstComboBoxV03();
            this.lbCameraType = new GalraRo.VstLabelV02(this.components);
            this.lbLicenseType = new GalraRo.VstLabelV02(this.components);
            this.lbCameraName = new GalraRo.VstLabelV02(this.components);
            this.groupCameraCommunication = new GalraRo.VstGroupBoxV01();
            this.commSettingsSelector1 = new CommSettingsSelector();
            this.groupCameraReset = new GalraRo.VstGroupBoxV01();
            this.radioAtEvery = new GalraRo.VstRadioButtonV01();
            this.comboDailyAutoReset = new GalraRo.VstComboBoxV03();
            this.radioEveryday = new GalraRo.VstRadioButtonV01();
            this.CheckBoxAutoReset = new GalraRo.VstCheckBoxV01();
            this.comboTimeAutoReset = new GalraRo.VstComboBoxV03();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.configCameraSelector1 = new ConfigCameraSelector();
            this.groupCamera.SuspendLayout();
            this.groupCameraCommunication.SuspendLayout();
            this.groupCameraReset.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupCamera
            // 
            this.groupCamera.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.groupCamera.CheckBoxMode = false;
            this.groupCamera.Checked = false;
            this.groupCamera.Controls.Add(this.anchor2);
            this.groupCamera.Controls.Add(this.camSettingsSelector1);
            this.groupCamera.Controls.Add(this.DualComboTrackingType);
            this.groupCamera.Controls.Add(this.tbCameraName);
            this.groupCamera.Controls.Add(this.comboCameraType);
            this.groupCamera.Controls.Add(this.lbCameraType);
            this.groupCamera.Controls.Add(this.lbLicenseType);
            this.groupCamera.Controls.Add(this.lbCameraName);
            this.groupCamera.ForeColor = System.Drawing.Color.White;
            this.groupCamera.Location = new System.Drawing.Point(13, 103);
            this.groupCamera.Name = "groupCamera";
            this.groupCamera.RadioButtonMode = false;
            this.groupCamera.Size = new System.Drawing.Size(387, 290);
            this.groupCamera.TabIndex = 0;
            this.groupCamera.TabStop = false;
            this.groupCamera.Tag = "LB_CAMERA";
            this.groupCamera.Text = "Camera";
            this.groupCamera.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // anchor2
            // 
            this.anchor2.Location = new System.Drawing.Point(-1, 95);
            this.anchor2.Name = "anchor2";
            this.anchor2.Size = new System.Drawing.Size(20, 20);
            this.anchor2.TabIndex = 9;
            // 
            // camSettingsSelector1
            // 
            this.camSettingsSelector1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.camSettingsSelector1.Location = new System.Drawing.Point(19, 125);
            this.camSettingsSelector1.Name = "camSettingsSelector1";
            this.camSettingsSelector1.PtzCamera = true;
            this.camSettingsSelector1.Size = new System.Drawing.Size(362, 152);
            this.camSettingsSelector1.TabIndex = 8;
            this.camSettingsSelector1.SelectionChanged += new System.EventHandler(this.camSettingsSelector1_SelectionChanged);
            this.camSettingsSelector1.Load += new System.EventHandler(this.camSettingsSelector1_Load);
            // 
            // DualComboTrackingType
            // 
            this.DualComboTrackingType.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DualComboTrackingType.Location = new System.Drawing.Point(131, 65);
            this.DualComboTrackingType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DualComboTrackingType.MaximumSize = new System.Drawing.Size(9999, 24);
            this.DualComboTrackingType.Name = "DualComboTrackingType";
            this.DualComboTrackingType.SelectedIndexCur = -1;
            this.DualComboTrackingType.Size = new System.Drawing.Size(245, 24);
            this.DualComboTrackingType.TabIndex = 1;
            this.DualComboTrackingType.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.DualComboTrackingType_SelectedIndexChanged);
            // 
            // tbCameraName
            // 
            this.tbCameraName.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbCameraName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbCameraName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCameraName.Hint = "Type Camera Name";
            this.tbCameraName.LabelModeBackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.tbCameraName.Location = new System.Drawing.Point(131, 95);
            this.tbCameraName.Margin = new System.Windows.Forms.Padding(6);
            this.tbCameraName.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbCameraName.MaxLength = 254;
            this.tbCameraName.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbCameraName.Name = "tbCameraName";
            this.tbCameraName.Padding = new System.Windows.Forms.Padding(6);
            this.tbCameraName.PasswordChar = '\0';
            this.tbCameraName.ReadOnly = false;
            this.tbCameraName.Size = new System.Drawing.Size(244, 24);
            this.tbCameraName.TabIndex = 2;
            this.tbCameraName.Tag = "HINT_CAMERA_NAME";
            this.tbCameraName.Text = "Camera";
            this.tbCameraName.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // comboCameraType
            // 
            this.comboCameraType.AllString = "All";
            this.comboCameraType.CheckBoxMode = false;
            this.comboCameraType.CheckBoxModeRaiseEvent = false;
            this.comboCameraType.CheckBoxShowAll = false;
            this.comboCameraType.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboCameraType.ForeColor = System.Drawing.Color.White;
            this.comboCameraType.Highlighted = false;
            this.comboCameraType.ImageList = null;
            this.comboCameraType.Location = new System.Drawing.Point(131, 35);
            this.comboCameraType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboCameraType.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboCameraType.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboCameraType.Name = "comboCameraType";
            this.comboCameraType.NoneString = "None";
            this.comboCameraType.SelectedIndex = -1;
            this.comboCameraType.Size = new System.Drawing.Size(245, 24);
            this.comboCameraType.TabIndex = 0;
            this.comboCameraType.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboCameraType.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboCameraType_SelectedIndexChanged);
            // 
            // lbCameraType
            // 
            this.lbCameraType.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbCameraType.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbCameraType.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCameraType.ForeColor = System.Drawing.Color.White;
            this.lbCameraType.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbCameraType.Highlighted = false;
            this.lbCameraType.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbCameraType.HotTracked = false;
            this.lbCameraType.Location = new System.Drawing.Point(19, 38);
            this.lbCameraType.Margin = new System.Windows.Forms.Padding(4);
            this.lbCameraType.Name = "lbCameraType";
            this.lbCameraType.Size = new System.Drawing.Size(110, 22);
            this.lbCameraType.TabIndex = 2;
            this.lbCameraType.Tag = "LB_CAMERA_TYPE";
            this.lbCameraType.Text = "Camera Type:";
            // 
            // lbLicenseType
            // 
            this.lbLicenseType.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbLicenseType.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbLicenseType.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLicenseType.ForeColor = System.Drawing.Color.White;
            this.lbLicenseType.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbLicenseType.Highlighted = false;
            this.lbLicenseType.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbLicenseType.HotTracked = false;
            this.lbLicenseType.Location = new System.Drawing.Point(19, 68);
            this.lbLicenseType.Margin = new System.Windows.Forms.Padding(4);
            this.lbLicenseType.Name = "lbLicenseType";
            this.lbLicenseType.Size = new System.Drawing.Size(110, 22);
            this.lbLicenseType.TabIndex = 4;
            this.lbLicenseType.Tag = "LB_LICENSE_TYPE";
            this.lbLicenseType.Text = "License Type:";
            // 
            // lbCameraName
            // 
            this.lbCameraName.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbCameraName.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbCameraName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCameraName.ForeColor = System.Drawing.Color.White;
            this.lbCameraName.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbCameraName.Highlighted = false;
            this.lbCameraName.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbCameraName.HotTracked = false;
            this.lbCameraName.Location = new System.Drawing.Point(19, 98);
            this.lbCameraName.Margin = new System.Windows.Forms.Padding(4);
            this.lbCameraName.Name = "lbCameraName";
            this.lbCameraName.Size = new System.Drawing.Size(110, 22);
            this.lbCameraName.TabIndex = 7;
            this.lbCameraName.Tag = "LB_CAMERA_NAME";
            this.lbCameraName.Text = "Camera Name:";
            // 
            // groupCameraCommunication
            // 
            this.groupCameraCommunication.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.groupCameraCommunication.CheckBoxMode = false;
            this.groupCameraCommunication.Checked = false;
            this.groupCameraCommunication.Controls.Add(this.commSettingsSelector1);
            this.groupCameraCommunication.ForeColor = System.Drawing.Color.White;
            this.groupCameraCommunication.Location = new System.Drawing.Point(407, 103);
            this.groupCameraCommunication.Name = "groupCameraCommunication";
            this.groupCameraCommunication.RadioButtonMode = false;
            this.groupCameraCommunication.Size = new System.Drawing.Size(390, 290);
            this.groupCameraCommunication.TabIndex = 1;
            this.groupCameraCommunication.TabStop = false;
            this.groupCameraCommunication.Tag = "LB_CAMERA_COMMUNICATION";
            this.groupCameraCommunication.Text = "Camera Communication";
            this.groupCameraCommunication.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // commSettingsSelector1
            // 
            this.commSettingsSelector1.BaudRate = 4;
            this.commSettingsSelector1.CameraID = 1;
            this.commSettingsSelector1.ConnectionType = BriveVan.ECamConnectionType.AnalogViaNetServer;
            this.commSettingsSelector1.DataBits = 3;
            this.commSettingsSelector1.EmbeddedMode = true;
            this.commSettingsSelector1.FlowControl = 2;
            this.commSettingsSelector1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.commSettingsSelector1.ForceRtpOverTcp = false;
            this.commSettingsSelector1.Location = new System.Drawing.Point(19, 35);
            this.commSettingsSelector1.Name = "commSettingsSelector1";
            this.commSettingsSelector1.NetworkAddress = "192.168.1.25";
            this.commSettingsSelector1.NetworkDataPort = 4000;
            this.commSettingsSelector1.NetworkPassword = "root";
            this.commSettingsSelector1.NetworkPort = 80;
            this.commSettingsSelector1.NetworkUsername = "root";
            this.commSettingsSelector1.Parity = 2;
            this.commSettingsSelector1.Port = 0;
            this.commSettingsSelector1.PtzCamera = true;
            this.commSettingsSelector1.RtspSubUrl = "127.0.0.1";
            this.commSettingsSelector1.RtspUrl = "127.0.0.1";
            this.commSettingsSelector1.RtspUseSubStream = false;
            this.commSettingsSelector1.Size = new System.Drawing.Size(366, 244);
            this.commSettingsSelector1.StopBits = 0;
            this.commSettingsSelector1.TabIndex = 1;
            this.commSettingsSelector1.VideoSourceChanged += new GarneNix.SimpleEventHandler(this.commSettingsSelector1_VideoSourceChanged);
            this.commSettingsSelector1.ButtonAdjust += new System.EventHandler(this.commSettingsSelector1_ButtonAdjust);
            this.commSettingsSelector1.ButtonConnectCamera += new System.EventHandler(this.commSettingsSelector1_ButtonConnectCamera);
            this.commSettingsSelector1.ButtonDiscovery += new System.EventHandler(this.commSettingsSelector1_ButtonDiscovery);
            // 
            // groupCameraReset
            // 
            this.groupCameraReset.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.groupCameraReset.CheckBoxMode = false;
            this.groupCameraReset.Checked = false;
            this.groupCameraReset.Controls.Add(this.radioAtEvery);
            this.groupCameraReset.Controls.Add(this.comboDailyAutoReset);
            this.groupCameraReset.Controls.Add(this.radioEveryday);
            this.groupCameraReset.Controls.Add(this.CheckBoxAutoReset);
            this.groupCameraReset.Controls.Add(this.comboTimeAutoReset);
            this.groupCameraReset.ForeColor = System.Drawing.Color.White;
            this.groupCameraReset.Location = new System.Drawing.Point(13, 402);
            this.groupCameraReset.Name = "groupCameraReset";
            this.groupCameraReset.RadioButtonMode = false;
            this.groupCameraReset.Size = new System.Drawing.Size(387, 134);
            this.groupCameraReset.TabIndex = 2;
            this.groupCameraReset.TabStop = false;
            this.groupCameraReset.Tag = "LB_CAMERA_RESET";
            this.groupCameraReset.Text = "Camera Reset";
            this.groupCameraReset.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // radioAtEvery
            // 
            this.radioAtEvery.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.radioAtEvery.Checked = true;
            this.radioAtEvery.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioAtEvery.Location = new System.Drawing.Point(48, 97);
            this.radioAtEvery.MaximumSize = new System.Drawing.Size(9999, 22);
            this.radioAtEvery.MinimumSize = new System.Drawing.Size(14, 22);
            this.radioAtEvery.Name = "radioAtEvery";
            this.radioAtEvery.Size = new System.Drawing.Size(117, 22);
            this.radioAtEvery.TabIndex = 7;
            this.radioAtEvery.Tag = "BTN_RADIO_AT_EVERY";
            this.radioAtEvery.Text = "At Every";
            this.radioAtEvery.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.radioAtEvery_CheckedChanged);
            // 
            // comboDailyAutoReset
            // 
            this.comboDailyAutoReset.AllString = "All";
            this.comboDailyAutoReset.CheckBoxMode = false;
            this.comboDailyAutoReset.CheckBoxModeRaiseEvent = false;
            this.comboDailyAutoReset.CheckBoxShowAll = false;
            this.comboDailyAutoReset.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboDailyAutoReset.ForeColor = System.Drawing.Color.White;
            this.comboDailyAutoReset.Highlighted = false;
            this.comboDailyAutoReset.ImageList = null;
            this.comboDailyAutoReset.Location = new System.Drawing.Point(171, 66);
            this.comboDailyAutoReset.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboDailyAutoReset.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboDailyAutoReset.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboDailyAutoReset.Name = "comboDailyAutoReset";
            this.comboDailyAutoReset.NoneString = "None";
            this.comboDailyAutoReset.SelectedIndex = -1;
            this.comboDailyAutoReset.Size = new System.Drawing.Size(134, 24);
            this.comboDailyAutoReset.TabIndex = 6;
            this.comboDailyAutoReset.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // radioEveryday
            // 
            this.radioEveryday.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.radioEveryday.Checked = true;
            this.radioEveryday.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioEveryday.Location = new System.Drawing.Point(48, 67);
            this.radioEveryday.MaximumSize = new System.Drawing.Size(9999, 22);
            this.radioEveryday.MinimumSize = new System.Drawing.Size(14, 22);
            this.radioEveryday.Name = "radioEveryday";
            this.radioEveryday.Size = new System.Drawing.Size(117, 22);
            this.radioEveryday.TabIndex = 1;
            this.radioEveryday.Tag = "BTN_RADIO_EVERY_DAY";
            this.radioEveryday.Text = "Every Day At";
            this.radioEveryday.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.radioEveryday_CheckedChanged);
            // 
            // CheckBoxAutoReset
            // 
            this.CheckBoxAutoReset.Alignment = 0;
            this.CheckBoxAutoReset.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.CheckBoxAutoReset.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.CheckBoxAutoReset.Checked = true;
            this.CheckBoxAutoReset.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxAutoReset.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckBoxAutoReset.Highlighted = false;
            this.CheckBoxAutoReset.Location = new System.Drawing.Point(22, 38);
            this.CheckBoxAutoReset.MaximumSize = new System.Drawing.Size(9999, 22);
            this.CheckBoxAutoReset.MinimumSize = new System.Drawing.Size(11, 22);
            this.CheckBoxAutoReset.Name = "CheckBoxAutoReset";
            this.CheckBoxAutoReset.RadioButtonMode = false;
            this.CheckBoxAutoReset.Size = new System.Drawing.Size(255, 22);
            this.CheckBoxAutoReset.TabIndex = 0;
            this.CheckBoxAutoReset.Tag = "BTN_CHECK_AUTO_RESET";
            this.CheckBoxAutoReset.Text = "Auto Reset Camera";
            this.CheckBoxAutoReset.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.CheckBoxAutoReset_CheckedChanged);
            // 
            // comboTimeAutoReset
            // 
            this.comboTimeAutoReset.AllString = "All";
            this.comboTimeAutoReset.CheckBoxMode = false;
            this.comboTimeAutoReset.CheckBoxModeRaiseEvent = false;
            this.comboTimeAutoReset.CheckBoxShowAll = false;
            this.comboTimeAutoReset.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboTimeAutoReset.ForeColor = System.Drawing.Color.White;
            this.comboTimeAutoReset.Highlighted = false;
            this.comboTimeAutoReset.ImageList = null;
            this.comboTimeAutoReset.Location = new System.Drawing.Point(171, 96);
            this.comboTimeAutoReset.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboTimeAutoReset.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboTimeAutoReset.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboTimeAutoReset.Name = "comboTimeAutoReset";
            this.comboTimeAutoReset.NoneString = "None";
            this.comboTimeAutoReset.SelectedIndex = -1;
            this.comboTimeAutoReset.Size = new System.Drawing.Size(134, 24);
            this.comboTimeAutoReset.TabIndex = 8;
            this.comboTimeAutoReset.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnAccept.CustomInt1 = 0;
            this.BtnAccept.CustomInt2 = 0;
            this.BtnAccept.CustomInt3 = 0;
            this.BtnAccept.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAccept.FontUseCustom = false;
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnAccept.Location = new System.Drawing.Point(612, 499);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 3;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnCancel.CustomInt1 = 0;
            this.BtnCancel.CustomInt2 = 0;
            this.BtnCancel.CustomInt3 = 0;
            this.BtnCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.FontUseCustom = false;
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnCancel.Location = new System.Drawing.Point(707, 499);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // configCameraSelector1
            // 
            this.configCameraSelector1.AdvancedButtonVisible = true;
            this.configCameraSelector1.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.configCameraSelector1.CameraCount = 16;
            this.configCameraSelector1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.configCameraSelector1.Location = new System.Drawing.Point(0, 0);
            this.configCameraSelector1.Name = "configCameraSelector1";
            this.configCameraSelector1.Size = new System.Drawing.Size(815, 86);
            this.configCameraSelector1.SystemButtonVisible = false;
            this.configCameraSelector1.SystemLabel = "System";
            this.configCameraSelector1.TabIndex = 5;
            this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
            this.configCameraSelector1.Text = "General";
            this.configCameraSelector1.TitleVisible = true;
            this.configCameraSelector1.VideoVisible = true;
            this.configCameraSelector1.ButtonCamera += new GarneNix.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
            this.configCameraSelector1.ButtonAdvanced += new GarneNix.ButtonEventHandler(this.configCameraSelector1_ButtonAdvanced);
            // 
            // GeneralDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.groupCamera);
            this.Controls.Add(this.configCameraSelector1);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.groupCameraReset);
            this.Controls.Add(this.groupCameraCommunication);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "GeneralDlg";
            this.Size = new System.Drawing.Size(818, 560);
            this.Load += new System.EventHandler(this.GeneralDlg_Load);
            this.VisibleChanged += new System.EventHandler(this.GeneralDlg_VisibleChanged);
            this.groupCamera.ResumeLayout(false);
            this.groupCamera.PerformLayout();
            this.groupCameraCommunication.ResumeLayout(false);
            this.groupCameraCommunication.PerformLayout();
            this.groupCameraReset.ResumeLayout(false);
            this.groupCameraReset.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

	}
}
