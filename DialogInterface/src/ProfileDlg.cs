/*
 * Analysis profile panel of a camera: the camera header (ConfigCameraSelector), the live video,
 * the profile (pattern) list with its Patterns and Reset buttons, the analysis settings of the
 * profile (tracking mode of a fixed and of a PTZ camera, six times in seconds) and the home
 * preset, then Accept / Cancel. Calls from the host change the controls silently; only user
 * actions raise events: ButtonCamera (nParam1 the camera), PatternChanged (nParam1 the profile),
 * AnalysisModeChanged (nParam1 the mode, nParam2 0 for the fixed camera mode, 1 for the PTZ one),
 * HomePresetChanged (nParam1 the list position: 0 the first entry, the host's "no home" line,
 * n preset n), ButtonPattern, ButtonResetPattern, ButtonAccept and ButtonCancel. A time box left
 * empty reads as -1 (no time), and -1 shows an empty box. Captions come from Profile.ini.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalraRo;
using GarneNix;
using VstTools;

namespace DialogInterface
{
    public class ProfileDlg : UserControl
    {
        /// <summary>
        /// Caption reader. LoadOemSkin points it at the language folder, and it is read only after
        /// that path has been set successfully.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// This flag is used only by ShowMessageBox, which hands it to MsgBox.ShowModal. It starts
        /// as true until the host sets EmbeddedMode.
        /// </summary>
        private bool m_bEmbeddedMode = true;

        /// <summary>
        /// Designer container. The labels are created with it, so disposing it in Dispose releases
        /// them.
        /// </summary>
        private IContainer components = null;
        private ConfigCameraSelector configCameraSelector1;
        private VideoWnd videoWnd1;
        private VstLabelV02 lbPattern;
        private VstComboBoxV03 comboPattern;
        private VstButtonV04 BtnPattern;
        private VstButtonV04 BtnResetPattern;
        private VstGroupBoxV01 groupAnalysis;
        private VstLabelV02 lbTrackingModeFixed;
        private VstComboBoxV03 comboTrackingModeFixed;
        private VstLabelV02 lbTrackingModePtz;
        private VstComboBoxV03 comboTrackingModePtz;
        private VstLabelV02 lbManualPtzTime;
        private VstTextBoxV01 tbManualPtzTime;
        private VstLabelV02 lbExternalPtzTime;
        private VstTextBoxV01 tbExternalPtzTime;
        private VstLabelV02 lbTourPresetTime;
        private VstTextBoxV01 tbTourPresetTime;
        private VstLabelV02 lbReturnHomeTime;
        private VstTextBoxV01 tbReturnHomeTime;
        private VstLabelV02 lbUnzoomTime;
        private VstTextBoxV01 tbUnzoomTime;
        private VstLabelV02 lbTrackingLimit;
        private VstTextBoxV01 tbTrackingLimit;
        private VstGroupBoxV01 groupHome;
        private VstLabelV02 lbHomePreset;
        private VstComboBoxV03 comboHomePreset;
        private VstButtonV04 BtnAccept;
        private VstButtonV04 BtnCancel;

        #region Events

        public event EventHandler ButtonAccept;
        /// <summary>
        /// Each On method below raises its event only when a handler is attached. They are virtual,
        /// so a derived panel can intercept a user action before the host sees it.
        /// </summary>
        protected virtual void OnButtonAccept(EventArgs e)
        {
            if (ButtonAccept != null)
                ButtonAccept(this, e);
        }

        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (ButtonCancel != null)
                ButtonCancel(this, e);
        }

        public event SimpleEventHandler ButtonCamera;
        protected virtual void OnButtonCamera(SimpleEventArgs e)
        {
            if (ButtonCamera != null)
                ButtonCamera(this, e);
        }

        public event SimpleEventHandler PatternChanged;
        protected virtual void OnPatternChanged(SimpleEventArgs e)
        {
            if (PatternChanged != null)
                PatternChanged(this, e);
        }

        public event EventHandler ButtonPattern;
        protected virtual void OnButtonPattern(EventArgs e)
        {
            if (ButtonPattern != null)
                ButtonPattern(this, e);
        }

        public event EventHandler ButtonResetPattern;
        protected virtual void OnButtonResetPattern(EventArgs e)
        {
            if (ButtonResetPattern != null)
                ButtonResetPattern(this, e);
        }

        public event SimpleEventHandler AnalysisModeChanged;
        protected virtual void OnAnalysisModeChanged(SimpleEventArgs e)
        {
            if (AnalysisModeChanged != null)
                AnalysisModeChanged(this, e);
        }

        public event SimpleEventHandler HomePresetChanged;
        protected virtual void OnHomePresetChanged(SimpleEventArgs e)
        {
            if (HomePresetChanged != null)
                HomePresetChanged(this, e);
        }

        #endregion

        public ProfileDlg()
        {
            // InitializeComponent must run first, because FillTrackingModes works on the two mode
            // combo boxes it creates.
            InitializeComponent();
            // The mode lists get English captions here so that they hold two entries before the
            // host sets any mode, since the mode setters clamp to the entry count. LoadOemSkin
            // later refills them with translated captions.
            FillTrackingModes("No Tracking", "Tracking");
        }

        /// <summary>
        /// Only the message box shown by ShowMessageBox depends on this value.
        /// </summary>
        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        #region Cameras

        public int CameraCount
        {
            // The camera count lives in the header selector; this panel keeps no copy.
            get { return configCameraSelector1.CameraCount; }
            set { configCameraSelector1.CameraCount = value; }
        }

        public void SelectCamera(int nIndex)
        {
            configCameraSelector1.SelectCamera(nIndex);
        }

        public void LockCamera(int nIndex, bool bLocked)
        {
            configCameraSelector1.LockCamera(nIndex, bLocked);
        }

        /// <summary>
        /// nType: 0 none, 1 PTZ, 2 fixed.
        /// </summary>
        public void SetCameraType(int nIndex, int nType)
        {
            configCameraSelector1.SetCameraType(nIndex, nType);
        }

        /// <summary>
        /// Returns the native handle of the panel's 480x360 video window, which is distinct from
        /// the header's own video window returned by GetHeaderVideoWnd.
        /// </summary>
        public IntPtr GetVideoWnd()
        {
            return videoWnd1.GetHwnd();
        }

        public IntPtr GetHeaderVideoWnd()
        {
            return configCameraSelector1.GetVideoWnd();
        }

        #endregion

        #region Profiles and home preset

        public void ClearPatternList()
        {
            comboPattern.Clear();
        }

        public void AddPattern(string sName)
        {
            comboPattern.AddString(sName);
        }

        public void SetPattern(int nIndex)
        {
            // Unlike the tracking modes, the index is passed to the combo box as given, with no
            // clamping.
            comboPattern.SelectedIndex = nIndex;
        }

        public int GetPattern()
        {
            return comboPattern.SelectedIndex;
        }

        public void ClearHomePresetList()
        {
            comboHomePreset.Clear();
        }

        public void AddHomePreset(string sName)
        {
            // Entries are appended in call order, so the host must add its first line and then
            // presets in ascending order for HomePreset positions to match preset numbers.
            comboHomePreset.AddString(sName);
        }

        /// <summary>
        /// Position in the home preset list: 0 the first entry, n preset n.
        /// </summary>
        public int HomePreset
        {
            get { return comboHomePreset.SelectedIndex; }
            set { comboHomePreset.SelectedIndex = value; }
        }

        #endregion

        #region Analysis settings

        /// <summary>
        /// Mode of a fixed camera: 0 no tracking, 1 tracking; clamped to it.
        /// </summary>
        public int TrackingModeFixed
        {
            get { return comboTrackingModeFixed.SelectedIndex; }
            // The upper bound comes from the current entry count. With the two mode entries,
            // GetCount() - 1 is 1, so setting 5 selects 1 and setting -3 selects 0.
            set { comboTrackingModeFixed.SelectedIndex = GlobalTools.Clamp(value, 0, comboTrackingModeFixed.GetCount() - 1); }
        }

        /// <summary>
        /// Mode of a PTZ camera: 0 no tracking, 1 tracking; clamped to it.
        /// </summary>
        public int TrackingModePtz
        {
            get { return comboTrackingModePtz.SelectedIndex; }
            set { comboTrackingModePtz.SelectedIndex = GlobalTools.Clamp(value, 0, comboTrackingModePtz.GetCount() - 1); }
        }

        public int ManualPtzTime
        {
            // Each time property converts through GetTime and SetTime, so -1 means no time in both
            // directions.
            get { return GetTime(tbManualPtzTime); }
            set { SetTime(tbManualPtzTime, value); }
        }

        public int ExternalPtzTime
        {
            get { return GetTime(tbExternalPtzTime); }
            set { SetTime(tbExternalPtzTime, value); }
        }

        public int TourPresetTime
        {
            get { return GetTime(tbTourPresetTime); }
            set { SetTime(tbTourPresetTime, value); }
        }

        public int ReturnHomeTime
        {
            get { return GetTime(tbReturnHomeTime); }
            set { SetTime(tbReturnHomeTime, value); }
        }

        public int UnzoomTime
        {
            get { return GetTime(tbUnzoomTime); }
            set { SetTime(tbUnzoomTime, value); }
        }

        public int TrackingLimit
        {
            get { return GetTime(tbTrackingLimit); }
            set { SetTime(tbTrackingLimit, value); }
        }

        /// <summary>
        /// Any text that Int32.TryParse rejects reads as -1, not only an empty box. For example,
        /// "30" gives 30, while "" gives -1. The boxes are set in InitializeComponent with
        /// MaxLength 5 and NumericOnly.
        /// </summary>
        private static int GetTime(VstTextBoxV01 oBox)
        {
            int n = 0;
            return Int32.TryParse(oBox.Text, out n) ? n : -1;
        }

        private static void SetTime(VstTextBoxV01 oBox, int nSeconds)
        {
            // Every negative value, not only -1, shows an empty box. So setting -7 reads back as
            // -1.
            oBox.Text = (nSeconds < 0) ? "" : nSeconds.ToString();
        }

        /// <summary>
        /// Refills both mode lists, keeping their selections.
        /// </summary>
        private void FillTrackingModes(string sNoTracking, string sTracking)
        {
            // Both lists receive the same two captions in the same order, so index 0 stays "no
            // tracking" and index 1 stays "tracking" in either combo box.
            foreach (VstComboBoxV03 oCombo in new VstComboBoxV03[] { comboTrackingModeFixed, comboTrackingModePtz })
            {
                int n = oCombo.SelectedIndex;
                // Clearing before adding keeps each list at exactly two entries when this method
                // runs again from LoadOemSkin.
                oCombo.Clear();
                oCombo.AddString(sNoTracking);
                oCombo.AddString(sTracking);
                // This restores the index saved before Clear, so a language change does not reset
                // the mode the host set.
                oCombo.SelectedIndex = n;
            }
        }

        #endregion

        /// <summary>
        /// The panel opens no sub form of its own.
        /// </summary>
        public void CloseSubForms()
        {
        }

        public int GetDlgWidth()
        {
            // Uses the video window's left offset as the right margin. With the designer layout,
            // 782 + 90 + 9 = 881, which equals the panel width.
            return BtnCancel.Right + videoWnd1.Left;
        }

        public int GetDlgHeight()
        {
            // Uses the same left offset as the bottom margin: 546 + 38 + 9 = 593.
            return BtnAccept.Bottom + videoWnd1.Left;
        }

        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // The long icon code is cast to int. The panel is passed as the owner, together with
            // the embedded flag.
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // The caption file is looked up as oPath + "\Captions\" + sLang + "\Profile.ini". If
            // setting that path fails, nothing is reloaded and the current captions stay.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Profile.ini"))
            {
                // The controls carry their caption keys in Tag, for example "LB_PROFILE" on
                // lbPattern. The mode list entries have no Tag, so they are handled separately
                // below.
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                // Mode captions come from the LABELS section. The English defaults apply when a
                // key is absent, and the current selections are kept.
                FillTrackingModes(m_oIniFile.Read("LABELS", "LB_NO_TRACKING", "No Tracking"), m_oIniFile.Read("LABELS", "LB_TRACKING", "Tracking"));
            }
        }

        #region Control events

        private void configCameraSelector1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            // The header's camera event is forwarded unchanged, so nParam1 is the camera index
            // from the selector.
            OnButtonCamera(e);
        }

        private void comboPattern_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // Only nParam1 is kept. nParam2 is forced to 0 whatever the combo box sent.
            OnPatternChanged(new SimpleEventArgs(e.nParam1, 0));
        }

        private void comboTrackingModeFixed_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // nParam2 is 0 here and 1 in the PTZ handler below. That is the only way a host
            // handler with one AnalysisModeChanged subscription tells the two lists apart.
            OnAnalysisModeChanged(new SimpleEventArgs(e.nParam1, 0));
        }

        private void comboTrackingModePtz_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            OnAnalysisModeChanged(new SimpleEventArgs(e.nParam1, 1));
        }

        private void comboHomePreset_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // nParam1 is the list position, not a preset number read from the entry text.
            OnHomePresetChanged(new SimpleEventArgs(e.nParam1, 0));
        }

        private void BtnPattern_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The button's ButtonEventArgs is dropped. The host gets an empty EventArgs for this
            // button and for the three below.
            OnButtonPattern(new EventArgs());
        }

        private void BtnResetPattern_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonResetPattern(new EventArgs());
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonAccept(new EventArgs());
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonCancel(new EventArgs());
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here. The child controls in Controls are left to
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. Event handlers are attached here, and group boxes suspend layout until
        /// their children are added. The Tag strings set here are the keys LoadOemSkin looks up in
        /// Profile.ini.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.configCameraSelector1 = new DialogInterface.ConfigCameraSelector();
            this.videoWnd1 = new GalraRo.VideoWnd();
            this.lbPattern = new GalraRo.VstLabelV02(this.components);
            this.comboPattern = new GalraRo.VstComboBoxV03();
            this.BtnPattern = new GalraRo.VstButtonV04();
            this.BtnResetPattern = new GalraRo.VstButtonV04();
            this.groupAnalysis = new GalraRo.VstGroupBoxV01();
            this.lbTrackingModeFixed = new GalraRo.VstLabelV02(this.components);
            this.comboTrackingModeFixed = new GalraRo.VstComboBoxV03();
            this.lbTrackingModePtz = new GalraRo.VstLabelV02(this.components);
            this.comboTrackingModePtz = new GalraRo.VstComboBoxV03();
            this.lbManualPtzTime = new GalraRo.VstLabelV02(this.components);
            this.tbManualPtzTime = new GalraRo.VstTextBoxV01();
            this.lbExternalPtzTime = new GalraRo.VstLabelV02(this.components);
            this.tbExternalPtzTime = new GalraRo.VstTextBoxV01();
            this.lbTourPresetTime = new GalraRo.VstLabelV02(this.components);
            this.tbTourPresetTime = new GalraRo.VstTextBoxV01();
            this.lbReturnHomeTime = new GalraRo.VstLabelV02(this.components);
            this.tbReturnHomeTime = new GalraRo.VstTextBoxV01();
            this.lbUnzoomTime = new GalraRo.VstLabelV02(this.components);
            this.tbUnzoomTime = new GalraRo.VstTextBoxV01();
            this.lbTrackingLimit = new GalraRo.VstLabelV02(this.components);
            this.tbTrackingLimit = new GalraRo.VstTextBoxV01();
            this.groupHome = new GalraRo.VstGroupBoxV01();
            this.lbHomePreset = new GalraRo.VstLabelV02(this.components);
            this.comboHomePreset = new GalraRo.VstComboBoxV03();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.groupAnalysis.SuspendLayout();
            this.groupHome.SuspendLayout();
            this.SuspendLayout();
            // 
            // configCameraSelector1
            // 
            this.configCameraSelector1.Location = new System.Drawing.Point(0, 0);
            this.configCameraSelector1.Name = "configCameraSelector1";
            this.configCameraSelector1.Size = new System.Drawing.Size(881, 86);
            this.configCameraSelector1.TabIndex = 0;
            this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
            this.configCameraSelector1.Text = "Profiles";
            this.configCameraSelector1.ButtonCamera += new GarneNix.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
            // 
            // videoWnd1
            // 
            this.videoWnd1.Location = new System.Drawing.Point(9, 95);
            this.videoWnd1.Name = "videoWnd1";
            this.videoWnd1.Size = new System.Drawing.Size(480, 360);
            this.videoWnd1.TabIndex = 1;
            // 
            // lbPattern
            // 
            this.lbPattern.Location = new System.Drawing.Point(505, 98);
            this.lbPattern.Name = "lbPattern";
            this.lbPattern.Size = new System.Drawing.Size(90, 22);
            this.lbPattern.TabIndex = 2;
            this.lbPattern.Tag = "LB_PROFILE";
            this.lbPattern.Text = "Profile:";
            // 
            // comboPattern
            // 
            this.comboPattern.Location = new System.Drawing.Point(600, 95);
            this.comboPattern.Name = "comboPattern";
            this.comboPattern.Size = new System.Drawing.Size(170, 24);
            this.comboPattern.TabIndex = 3;
            this.comboPattern.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboPattern_SelectedIndexChanged);
            // 
            // BtnPattern
            // 
            this.BtnPattern.Location = new System.Drawing.Point(776, 89);
            this.BtnPattern.Name = "BtnPattern";
            this.BtnPattern.Size = new System.Drawing.Size(96, 36);
            this.BtnPattern.TabIndex = 4;
            this.BtnPattern.Tag = "BTN_PATTERN";
            this.BtnPattern.Text = "Profiles...";
            this.BtnPattern.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnPattern_ButtonClick);
            // 
            // BtnResetPattern
            // 
            this.BtnResetPattern.Location = new System.Drawing.Point(776, 129);
            this.BtnResetPattern.Name = "BtnResetPattern";
            this.BtnResetPattern.Size = new System.Drawing.Size(96, 36);
            this.BtnResetPattern.TabIndex = 5;
            this.BtnResetPattern.Tag = "BTN_RESET";
            this.BtnResetPattern.Text = "Reset";
            this.BtnResetPattern.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnResetPattern_ButtonClick);
            // 
            // groupAnalysis
            // 
            this.groupAnalysis.Controls.Add(this.lbTrackingModeFixed);
            this.groupAnalysis.Controls.Add(this.comboTrackingModeFixed);
            this.groupAnalysis.Controls.Add(this.lbTrackingModePtz);
            this.groupAnalysis.Controls.Add(this.comboTrackingModePtz);
            this.groupAnalysis.Controls.Add(this.lbManualPtzTime);
            this.groupAnalysis.Controls.Add(this.tbManualPtzTime);
            this.groupAnalysis.Controls.Add(this.lbExternalPtzTime);
            this.groupAnalysis.Controls.Add(this.tbExternalPtzTime);
            this.groupAnalysis.Controls.Add(this.lbTourPresetTime);
            this.groupAnalysis.Controls.Add(this.tbTourPresetTime);
            this.groupAnalysis.Controls.Add(this.lbReturnHomeTime);
            this.groupAnalysis.Controls.Add(this.tbReturnHomeTime);
            this.groupAnalysis.Controls.Add(this.lbUnzoomTime);
            this.groupAnalysis.Controls.Add(this.tbUnzoomTime);
            this.groupAnalysis.Controls.Add(this.lbTrackingLimit);
            this.groupAnalysis.Controls.Add(this.tbTrackingLimit);
            this.groupAnalysis.Location = new System.Drawing.Point(505, 175);
            this.groupAnalysis.Name = "groupAnalysis";
            this.groupAnalysis.Size = new System.Drawing.Size(367, 280);
            this.groupAnalysis.TabIndex = 6;
            this.groupAnalysis.TabStop = false;
            this.groupAnalysis.Tag = "LB_ANALYSIS";
            this.groupAnalysis.Text = "Analysis";
            // 
            // lbTrackingModeFixed
            // 
            this.lbTrackingModeFixed.Location = new System.Drawing.Point(12, 33);
            this.lbTrackingModeFixed.Name = "lbTrackingModeFixed";
            this.lbTrackingModeFixed.Size = new System.Drawing.Size(200, 22);
            this.lbTrackingModeFixed.TabIndex = 0;
            this.lbTrackingModeFixed.Tag = "LB_TRACKING_MODE_FIXED";
            this.lbTrackingModeFixed.Text = "Fixed camera mode:";
            // 
            // comboTrackingModeFixed
            // 
            this.comboTrackingModeFixed.Location = new System.Drawing.Point(220, 30);
            this.comboTrackingModeFixed.Name = "comboTrackingModeFixed";
            this.comboTrackingModeFixed.Size = new System.Drawing.Size(135, 24);
            this.comboTrackingModeFixed.TabIndex = 1;
            this.comboTrackingModeFixed.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboTrackingModeFixed_SelectedIndexChanged);
            // 
            // lbTrackingModePtz
            // 
            this.lbTrackingModePtz.Location = new System.Drawing.Point(12, 65);
            this.lbTrackingModePtz.Name = "lbTrackingModePtz";
            this.lbTrackingModePtz.Size = new System.Drawing.Size(200, 22);
            this.lbTrackingModePtz.TabIndex = 2;
            this.lbTrackingModePtz.Tag = "LB_TRACKING_MODE_PTZ";
            this.lbTrackingModePtz.Text = "PTZ camera mode:";
            // 
            // comboTrackingModePtz
            // 
            this.comboTrackingModePtz.Location = new System.Drawing.Point(220, 62);
            this.comboTrackingModePtz.Name = "comboTrackingModePtz";
            this.comboTrackingModePtz.Size = new System.Drawing.Size(135, 24);
            this.comboTrackingModePtz.TabIndex = 3;
            this.comboTrackingModePtz.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboTrackingModePtz_SelectedIndexChanged);
            // 
            // lbManualPtzTime
            // 
            this.lbManualPtzTime.Location = new System.Drawing.Point(12, 103);
            this.lbManualPtzTime.Name = "lbManualPtzTime";
            this.lbManualPtzTime.Size = new System.Drawing.Size(200, 22);
            this.lbManualPtzTime.TabIndex = 4;
            this.lbManualPtzTime.Tag = "LB_MANUAL_PTZ_TIME";
            this.lbManualPtzTime.Text = "Manual PTZ time (s):";
            // 
            // tbManualPtzTime
            // 
            this.tbManualPtzTime.Location = new System.Drawing.Point(220, 100);
            this.tbManualPtzTime.MaxLength = 5;
            this.tbManualPtzTime.Name = "tbManualPtzTime";
            this.tbManualPtzTime.NumericOnly = true;
            this.tbManualPtzTime.Size = new System.Drawing.Size(70, 24);
            this.tbManualPtzTime.TabIndex = 5;
            // 
            // lbExternalPtzTime
            // 
            this.lbExternalPtzTime.Location = new System.Drawing.Point(12, 133);
            this.lbExternalPtzTime.Name = "lbExternalPtzTime";
            this.lbExternalPtzTime.Size = new System.Drawing.Size(200, 22);
            this.lbExternalPtzTime.TabIndex = 6;
            this.lbExternalPtzTime.Tag = "LB_EXTERNAL_PTZ_TIME";
            this.lbExternalPtzTime.Text = "External PTZ time (s):";
            // 
            // tbExternalPtzTime
            // 
            this.tbExternalPtzTime.Location = new System.Drawing.Point(220, 130);
            this.tbExternalPtzTime.MaxLength = 5;
            this.tbExternalPtzTime.Name = "tbExternalPtzTime";
            this.tbExternalPtzTime.NumericOnly = true;
            this.tbExternalPtzTime.Size = new System.Drawing.Size(70, 24);
            this.tbExternalPtzTime.TabIndex = 7;
            // 
            // lbTourPresetTime
            // 
            this.lbTourPresetTime.Location = new System.Drawing.Point(12, 163);
            this.lbTourPresetTime.Name = "lbTourPresetTime";
            this.lbTourPresetTime.Size = new System.Drawing.Size(200, 22);
            this.lbTourPresetTime.TabIndex = 8;
            this.lbTourPresetTime.Tag = "LB_TOUR_PRESET_TIME";
            this.lbTourPresetTime.Text = "Tour preset time (s):";
            // 
            // tbTourPresetTime
            // 
            this.tbTourPresetTime.Location = new System.Drawing.Point(220, 160);
            this.tbTourPresetTime.MaxLength = 5;
            this.tbTourPresetTime.Name = "tbTourPresetTime";
            this.tbTourPresetTime.NumericOnly = true;
            this.tbTourPresetTime.Size = new System.Drawing.Size(70, 24);
            this.tbTourPresetTime.TabIndex = 9;
            // 
            // lbReturnHomeTime
            // 
            this.lbReturnHomeTime.Location = new System.Drawing.Point(12, 193);
            this.lbReturnHomeTime.Name = "lbReturnHomeTime";
            this.lbReturnHomeTime.Size = new System.Drawing.Size(200, 22);
            this.lbReturnHomeTime.TabIndex = 10;
            this.lbReturnHomeTime.Tag = "LB_RETURN_HOME_TIME";
            this.lbReturnHomeTime.Text = "Return home time (s):";
            // 
            // tbReturnHomeTime
            // 
            this.tbReturnHomeTime.Location = new System.Drawing.Point(220, 190);
            this.tbReturnHomeTime.MaxLength = 5;
            this.tbReturnHomeTime.Name = "tbReturnHomeTime";
            this.tbReturnHomeTime.NumericOnly = true;
            this.tbReturnHomeTime.Size = new System.Drawing.Size(70, 24);
            this.tbReturnHomeTime.TabIndex = 11;
            // 
            // lbUnzoomTime
            // 
            this.lbUnzoomTime.Location = new System.Drawing.Point(12, 223);
            this.lbUnzoomTime.Name = "lbUnzoomTime";
            this.lbUnzoomTime.Size = new System.Drawing.Size(200, 22);
            this.lbUnzoomTime.TabIndex = 12;
            this.lbUnzoomTime.Tag = "LB_UNZOOM_TIME";
            this.lbUnzoomTime.Text = "Unzoom time (s):";
            // 
            // tbUnzoomTime
            // 
            this.tbUnzoomTime.Location = new System.Drawing.Point(220, 220);
            this.tbUnzoomTime.MaxLength = 5;
            this.tbUnzoomTime.Name = "tbUnzoomTime";
            this.tbUnzoomTime.NumericOnly = true;
            this.tbUnzoomTime.Size = new System.Drawing.Size(70, 24);
            this.tbUnzoomTime.TabIndex = 13;
            // 
            // lbTrackingLimit
            // 
            this.lbTrackingLimit.Location = new System.Drawing.Point(12, 253);
            this.lbTrackingLimit.Name = "lbTrackingLimit";
            this.lbTrackingLimit.Size = new System.Drawing.Size(200, 22);
            this.lbTrackingLimit.TabIndex = 14;
            this.lbTrackingLimit.Tag = "LB_TRACKING_LIMIT";
            this.lbTrackingLimit.Text = "Tracking limit (s):";
            // 
            // tbTrackingLimit
            // 
            this.tbTrackingLimit.Location = new System.Drawing.Point(220, 250);
            this.tbTrackingLimit.MaxLength = 5;
            this.tbTrackingLimit.Name = "tbTrackingLimit";
            this.tbTrackingLimit.NumericOnly = true;
            this.tbTrackingLimit.Size = new System.Drawing.Size(70, 24);
            this.tbTrackingLimit.TabIndex = 15;
            // 
            // groupHome
            // 
            this.groupHome.Controls.Add(this.lbHomePreset);
            this.groupHome.Controls.Add(this.comboHomePreset);
            this.groupHome.Location = new System.Drawing.Point(505, 465);
            this.groupHome.Name = "groupHome";
            this.groupHome.Size = new System.Drawing.Size(367, 68);
            this.groupHome.TabIndex = 7;
            this.groupHome.TabStop = false;
            this.groupHome.Tag = "LB_HOME_POSITION";
            this.groupHome.Text = "Home Position";
            // 
            // lbHomePreset
            // 
            this.lbHomePreset.Location = new System.Drawing.Point(12, 33);
            this.lbHomePreset.Name = "lbHomePreset";
            this.lbHomePreset.Size = new System.Drawing.Size(200, 22);
            this.lbHomePreset.TabIndex = 0;
            this.lbHomePreset.Tag = "LB_HOME_PRESET";
            this.lbHomePreset.Text = "Home preset:";
            // 
            // comboHomePreset
            // 
            this.comboHomePreset.Location = new System.Drawing.Point(220, 30);
            this.comboHomePreset.Name = "comboHomePreset";
            this.comboHomePreset.Size = new System.Drawing.Size(135, 24);
            this.comboHomePreset.TabIndex = 1;
            this.comboHomePreset.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboHomePreset_SelectedIndexChanged);
            // 
            // BtnAccept
            // 
            this.BtnAccept.Location = new System.Drawing.Point(686, 546);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 8;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(782, 546);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 9;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // ProfileDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.configCameraSelector1);
            this.Controls.Add(this.videoWnd1);
            this.Controls.Add(this.lbPattern);
            this.Controls.Add(this.comboPattern);
            this.Controls.Add(this.BtnPattern);
            this.Controls.Add(this.BtnResetPattern);
            this.Controls.Add(this.groupAnalysis);
            this.Controls.Add(this.groupHome);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "ProfileDlg";
            this.Size = new System.Drawing.Size(881, 596);
            this.groupAnalysis.ResumeLayout(false);
            this.groupHome.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
