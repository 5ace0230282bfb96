/*
 * PTZ tour panel hosted by the tour form: the camera header, the live video window (GetVideoWnd),
 * the tour pattern being edited (list filled by the host, Patterns button to edit the list), the
 * camera's presets to pick from and the tour, the presets visited in order. The host fills the
 * lists (ClearPresetList/AddPreset, ClearTourList/AddTourPreset). Add appends the picked preset to
 * the tour and raises PresetAdded (preset index, tour row, name); Delete and Test raise
 * PresetDeleted and PresetTest with the selected tour row and are refused with a message while no
 * row is selected; Up and Down swap the selected row with its neighbour and raise SwitchOrder
 * (row, other row). The Test tour button stays pushed while the tour runs: pushing it raises
 * TourTest (refused while the tour is empty), releasing it raises TourStop, and the host releases
 * it with SetTestTourButtonState(0). Captions come from Tour.ini.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarneNix;

namespace DialogInterface
{
    public class TourDlg : UserControl
    {
        /// <summary>
        /// These events are raised only by the control handlers further down, and each is
        /// null-checked first, so any event the host leaves unsubscribed is simply skipped.
        /// ButtonAccept, ButtonCancel, ButtonPattern, TourTest and TourStop carry empty EventArgs,
        /// so the host reads any state it needs through the public getters.
        /// </summary>
        public event EventHandler ButtonAccept;
        public event EventHandler ButtonCancel;
        public event EventHandler ButtonPattern;
        public event SimpleEventHandler ButtonCamera;
        public event SimpleEventHandler PatternChanged;
        public event StringEventHandler PresetAdded;
        public event SimpleEventHandler PresetDeleted;
        public event SimpleEventHandler PresetTest;
        public event SimpleEventHandler SwitchOrder;
        public event EventHandler TourTest;
        public event EventHandler TourStop;

        private System.ComponentModel.IContainer components = null;
        private ConfigCameraSelector configCameraSelector1;
        private GalraRo.VideoWnd videoWnd1;
        private GalraRo.VstLabelV02 lbPattern;
        private GalraRo.VstComboBoxV03 comboPattern;
        private GalraRo.VstButtonV04 BtnPattern;
        private GalraRo.VstLabelV02 lbPreset;
        private GalraRo.VstComboBoxV03 comboPreset;
        private GalraRo.ConfigurableList listTour;
        private GalraRo.VstButtonV04 BtnTestTour;
        private GalraRo.VstButtonV04 BtnAccept;
        private GalraRo.VstButtonV04 BtnCancel;

        /// <summary>
        /// Reader for Tour.ini; LoadOemSkin points it at the caption folder of the chosen language
        /// before any string is read.
        /// </summary>
        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
        /// <summary>
        /// Handed to every message box through ShowMessageBox; it stays true until the host sets
        /// EmbeddedMode.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// Each pair is the title and text of one refusal message. These defaults stay in use
        /// unless LoadOemSkin finds Tour.ini, and each Read passes the current value as its
        /// fallback, so a missing key keeps the default.
        /// </summary>
        private string m_sOemMsgNoPreset1 = "Tour";
        private string m_sOemMsgNoPreset2 = "Select a preset to add first.";
        private string m_sOemMsgNoStop1 = "Tour";
        private string m_sOemMsgNoStop2 = "Select a preset of the tour first.";
        private string m_sOemMsgEmptyTour1 = "Tour";
        private string m_sOemMsgEmptyTour2 = "Add presets to the tour first.";

        public TourDlg()
        {
            InitializeComponent();
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        /// <summary>
        /// Icon is narrowed from long to int for MsgBox. The refusal paths below pass 2L and ignore
        /// the returned bool.
        /// </summary>
        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            return GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // The file is looked up as oPath + "\Captions\" + sLang + "\Tour.ini", so sLang "en"
            // gives ...\Captions\en\Tour.ini; when that fails, every caption and message keeps its
            // current text.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Tour.ini"))
            {
                // This fills the captions of controls whose Tag holds a key, such as
                // BTN_TEST_TOUR. listTour has no Tag, so its header is read by key on the next
                // line instead.
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                listTour.Header = m_oIniFile.Read("LABELS", "LB_TOUR", listTour.Header);
                m_sOemMsgNoPreset1 = m_oIniFile.Read("MESSAGES", "MSG_NO_PRESET1", m_sOemMsgNoPreset1);
                m_sOemMsgNoPreset2 = m_oIniFile.Read("MESSAGES", "MSG_NO_PRESET2", m_sOemMsgNoPreset2);
                m_sOemMsgNoStop1 = m_oIniFile.Read("MESSAGES", "MSG_NO_TOUR_PRESET_SELECTED1", m_sOemMsgNoStop1);
                m_sOemMsgNoStop2 = m_oIniFile.Read("MESSAGES", "MSG_NO_TOUR_PRESET_SELECTED2", m_sOemMsgNoStop2);
                m_sOemMsgEmptyTour1 = m_oIniFile.Read("MESSAGES", "MSG_EMPTY_TOUR1", m_sOemMsgEmptyTour1);
                m_sOemMsgEmptyTour2 = m_oIniFile.Read("MESSAGES", "MSG_EMPTY_TOUR2", m_sOemMsgEmptyTour2);
            }
        }

        #region Cameras and video

        /// <summary>
        /// Forwarded to the header selector, which the designer starts at 16 cameras.
        /// </summary>
        public int CameraCount
        {
            get { return configCameraSelector1.CameraCount; }
            set { configCameraSelector1.CameraCount = value; }
        }

        public void SelectCamera(int nIndex)
        {
            configCameraSelector1.SelectCamera(nIndex);
        }

        public int GetSelectedCamera()
        {
            return configCameraSelector1.GetSelectedCamera();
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
        /// Two video windows exist: this one is the panel's own 400x300 video area, while
        /// GetHeaderVideoWnd returns the one inside the header selector.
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

        #region Patterns, presets and tour

        public void ClearPatternList()
        {
            comboPattern.Clear();
        }

        public void AddPattern(string sName)
        {
            comboPattern.AddString(sName);
        }

        /// <summary>
        /// nIndex and GetPattern's result are positions in the list the host built with AddPattern.
        /// </summary>
        public void SetPattern(int nIndex)
        {
            comboPattern.SelectedIndex = nIndex;
        }

        public int GetPattern()
        {
            return comboPattern.SelectedIndex;
        }

        /// <summary>
        /// The camera's presets offered for the tour; PresetAdded gives the index in this list.
        /// </summary>
        public void ClearPresetList()
        {
            comboPreset.Clear();
        }

        public void AddPreset(string sName)
        {
            // Selecting the first entry once the list is non-empty lets Add work without the user
            // picking a preset. Later AddPreset calls leave the current selection alone.
            comboPreset.AddString(sName);
            if (comboPreset.SelectedIndex < 0)
                comboPreset.SelectedIndex = 0;
        }

        public void ClearTourList()
        {
            listTour.Clear();
        }

        public void AddTourPreset(string sName)
        {
            // Unlike the Add button, this raises no PresetAdded, so the host can rebuild the tour
            // without its own rows being echoed back.
            listTour.AddLine(sName);
        }

        public int GetTourPresetCount()
        {
            return listTour.GetLineCount();
        }

        /// <summary>
        /// 0 releases the Test tour button, any other value pushes it; raises nothing.
        /// </summary>
        public void SetTestTourButtonState(int nState)
        {
            BtnTestTour.Pushed = (nState != 0);
        }

        /// <summary>
        /// The selected tour row, or -1 after a refusal message when there is none.
        /// </summary>
        private int GetSelectedTourPreset()
        {
            // Both bounds are checked, so an index past the last row is refused just like no
            // selection.
            int nSel = listTour.GetSelectedIndex();
            if (nSel < 0 || nSel >= listTour.GetLineCount())
            {
                ShowMessageBox(m_sOemMsgNoStop1, m_sOemMsgNoStop2, 2L);
                return -1;
            }
            return nSel;
        }

        #endregion

        #region Control events

        private void listTour_ButtonAdd(object sender, SimpleEventArgs e)
        {
            // nPreset is the position in comboPreset that PresetAdded reports. nRow is read before
            // AddLine, so it is the index of the new last row: with 3 rows in the tour, the added
            // row is row 3.
            int nPreset = comboPreset.SelectedIndex;
            if (nPreset < 0)
            {
                ShowMessageBox(m_sOemMsgNoPreset1, m_sOemMsgNoPreset2, 2L);
                return;
            }
            int nRow = listTour.GetLineCount();
            string sName = comboPreset.GetString(nPreset);
            listTour.AddLine(sName);
            // Selecting the new row makes a following Delete, Test, Up or Down act on it.
            listTour.SelectLine(nRow);
            if (PresetAdded != null) PresetAdded(this, new StringEventArgs(nPreset, nRow, sName));
        }

        private void listTour_ButtonDelete(object sender, SimpleEventArgs e)
        {
            int nSel = GetSelectedTourPreset();
            if (nSel < 0)
                return;
            // The row is removed before PresetDeleted is raised. The reported index therefore
            // names the row as it stood before deletion, and every later row has since moved up by
            // one. nParam2 is always 0.
            listTour.DeleteLine(nSel);
            if (PresetDeleted != null) PresetDeleted(this, new SimpleEventArgs(nSel, 0));
        }

        private void listTour_ButtonCustom1(object sender, SimpleEventArgs e)
        {
            int nSel = GetSelectedTourPreset();
            // Test leaves the tour list unchanged; it only reports the selected row.
            if (nSel >= 0 && PresetTest != null) PresetTest(this, new SimpleEventArgs(nSel, 0));
        }

        /// <summary>
        /// Up and Down give the selected row and its neighbour; the rows are swapped first.
        /// </summary>
        private void listTour_ButtonUpDown(object sender, SimpleEventArgs e)
        {
            // nParam1 and nParam2 come from listTour and are swapped here first. The same args are
            // then forwarded to SwitchOrder, so the host applies the identical swap to its own
            // data.
            listTour.SwapLines((int)e.nParam1, (int)e.nParam2);
            if (SwitchOrder != null) SwitchOrder(this, e);
        }

        private void BtnTestTour_ButtonClick(object sender, ButtonEventArgs e)
        {
            // BtnTestTour is in PushMode, and e.bPushed is false when the click left the button
            // released, which means the running tour should stop.
            if (!e.bPushed)
            {
                if (TourStop != null) TourStop(this, new EventArgs());
                return;
            }
            if (listTour.GetLineCount() == 0)
            {
                // The button is released again so it does not appear pushed while no tour runs. No
                // TourTest is raised in this case.
                BtnTestTour.Pushed = false;
                ShowMessageBox(m_sOemMsgEmptyTour1, m_sOemMsgEmptyTour2, 2L);
                return;
            }
            if (TourTest != null) TourTest(this, new EventArgs());
        }

        private void comboPattern_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // The combo's own args are forwarded unchanged to PatternChanged.
            if (PatternChanged != null) PatternChanged(this, e);
        }

        private void BtnPattern_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (ButtonPattern != null) ButtonPattern(this, new EventArgs());
        }

        /// <summary>
        /// The selector's args are forwarded unchanged, so the host sees the selector's parameters
        /// as they are.
        /// </summary>
        private void configCameraSelector1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            if (ButtonCamera != null) ButtonCamera(this, e);
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (ButtonAccept != null) ButtonAccept(this, new EventArgs());
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (ButtonCancel != null) ButtonCancel(this, new EventArgs());
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// components holds the labels created with this.components. The other controls sit in
        /// Controls and are disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Tag values set here are the keys LoadOemSkin looks up, and each Text is the fallback
        /// caption. ButtonUp and ButtonDown share one handler because both report the two rows to
        /// swap.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.configCameraSelector1 = new DialogInterface.ConfigCameraSelector();
            this.videoWnd1 = new GalraRo.VideoWnd();
            this.lbPattern = new GalraRo.VstLabelV02(this.components);
            this.comboPattern = new GalraRo.VstComboBoxV03();
            this.BtnPattern = new GalraRo.VstButtonV04();
            this.lbPreset = new GalraRo.VstLabelV02(this.components);
            this.comboPreset = new GalraRo.VstComboBoxV03();
            this.listTour = new GalraRo.ConfigurableList();
            this.BtnTestTour = new GalraRo.VstButtonV04();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.SuspendLayout();
            // 
            // configCameraSelector1
            // 
            this.configCameraSelector1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.configCameraSelector1.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.configCameraSelector1.CameraCount = 16;
            this.configCameraSelector1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.configCameraSelector1.Location = new System.Drawing.Point(0, 0);
            this.configCameraSelector1.Name = "configCameraSelector1";
            this.configCameraSelector1.Size = new System.Drawing.Size(864, 86);
            this.configCameraSelector1.TabIndex = 0;
            this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
            this.configCameraSelector1.Text = "Tours";
            this.configCameraSelector1.ButtonCamera += new GarneNix.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
            // 
            // videoWnd1
            // 
            this.videoWnd1.Location = new System.Drawing.Point(15, 96);
            this.videoWnd1.Name = "videoWnd1";
            this.videoWnd1.Size = new System.Drawing.Size(400, 300);
            this.videoWnd1.TabIndex = 1;
            // 
            // lbPattern
            // 
            this.lbPattern.Location = new System.Drawing.Point(430, 103);
            this.lbPattern.Name = "lbPattern";
            this.lbPattern.Size = new System.Drawing.Size(85, 22);
            this.lbPattern.TabIndex = 2;
            this.lbPattern.Tag = "LB_PATTERN";
            this.lbPattern.Text = "Pattern:";
            // 
            // comboPattern
            // 
            this.comboPattern.Location = new System.Drawing.Point(520, 100);
            this.comboPattern.Name = "comboPattern";
            this.comboPattern.Size = new System.Drawing.Size(220, 24);
            this.comboPattern.TabIndex = 3;
            this.comboPattern.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboPattern_SelectedIndexChanged);
            // 
            // BtnPattern
            // 
            this.BtnPattern.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnPattern.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnPattern.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnPattern.Location = new System.Drawing.Point(750, 93);
            this.BtnPattern.Name = "BtnPattern";
            this.BtnPattern.Size = new System.Drawing.Size(99, 38);
            this.BtnPattern.TabIndex = 4;
            this.BtnPattern.Tag = "BTN_PATTERN";
            this.BtnPattern.Text = "Patterns...";
            this.BtnPattern.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnPattern_ButtonClick);
            // 
            // lbPreset
            // 
            this.lbPreset.Location = new System.Drawing.Point(430, 143);
            this.lbPreset.Name = "lbPreset";
            this.lbPreset.Size = new System.Drawing.Size(85, 22);
            this.lbPreset.TabIndex = 5;
            this.lbPreset.Tag = "LB_PRESET";
            this.lbPreset.Text = "Preset:";
            // 
            // comboPreset
            // 
            this.comboPreset.Location = new System.Drawing.Point(520, 140);
            this.comboPreset.Name = "comboPreset";
            this.comboPreset.Size = new System.Drawing.Size(220, 24);
            this.comboPreset.TabIndex = 6;
            // 
            // listTour
            // 
            this.listTour.BtnCustom1Visible = true;
            this.listTour.BtnModifyVisible = false;
            this.listTour.Header = "Tour";
            this.listTour.Location = new System.Drawing.Point(430, 176);
            this.listTour.Name = "listTour";
            this.listTour.Size = new System.Drawing.Size(419, 264);
            this.listTour.TabIndex = 7;
            this.listTour.TagBtnAdd = "BTN_ADD";
            this.listTour.TagBtnCustom1 = "BTN_TEST";
            this.listTour.TagBtnDelete = "BTN_DELETE";
            this.listTour.TextBtnAdd = "Add";
            this.listTour.TextBtnCustom1 = "Test";
            this.listTour.ButtonAdd += new GarneNix.SimpleEventHandler(this.listTour_ButtonAdd);
            this.listTour.ButtonDelete += new GarneNix.SimpleEventHandler(this.listTour_ButtonDelete);
            this.listTour.ButtonCustom1 += new GarneNix.SimpleEventHandler(this.listTour_ButtonCustom1);
            this.listTour.ButtonUp += new GarneNix.SimpleEventHandler(this.listTour_ButtonUpDown);
            this.listTour.ButtonDown += new GarneNix.SimpleEventHandler(this.listTour_ButtonUpDown);
            // 
            // BtnTestTour
            // 
            this.BtnTestTour.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnTestTour.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnTestTour.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnTestTour.Location = new System.Drawing.Point(15, 404);
            this.BtnTestTour.Name = "BtnTestTour";
            this.BtnTestTour.PushMode = true;
            this.BtnTestTour.Unpushable = true;
            this.BtnTestTour.Size = new System.Drawing.Size(120, 38);
            this.BtnTestTour.TabIndex = 8;
            this.BtnTestTour.Tag = "BTN_TEST_TOUR";
            this.BtnTestTour.Text = "Test tour";
            this.BtnTestTour.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnTestTour_ButtonClick);
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnAccept.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnAccept.Location = new System.Drawing.Point(664, 497);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 9;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnCancel.Location = new System.Drawing.Point(759, 497);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 10;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // TourDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnTestTour);
            this.Controls.Add(this.listTour);
            this.Controls.Add(this.comboPreset);
            this.Controls.Add(this.lbPreset);
            this.Controls.Add(this.BtnPattern);
            this.Controls.Add(this.comboPattern);
            this.Controls.Add(this.lbPattern);
            this.Controls.Add(this.videoWnd1);
            this.Controls.Add(this.configCameraSelector1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = GalraRoDefines.SkinColor.Text;
            this.Name = "TourDlg";
            this.Size = new System.Drawing.Size(864, 575);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
