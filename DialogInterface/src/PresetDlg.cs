/*
 * PTZ preset panel hosted by the preset form: the camera header, the live video window
 * (GetVideoWnd; mouse PTZ, wheel zoom and box drawing with Ctrl), the PTZ pad and the camera's
 * preset list. The host fills the list (ClearPresetList, AddPreset) and reads the names back by
 * row (GetPresetCount, GetPresetName); a double-click renames a preset. Add appends "Preset n" and
 * raises PresetAdded (row, name); Set (store the camera's position), Test (go to it) and Delete
 * raise PresetSet, PresetTest and PresetDeleted with the selected row and are refused with a
 * message while no preset is selected; Up and Down swap the selected row with its neighbour and
 * raise SwitchOrder (row, other row), so the host can keep its own list in the same order.
 * Captions come from Preset.ini.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarneNix;

namespace DialogInterface
{
    /// <summary>
    /// Unlike the other panels, events are raised inline with a null check rather than through
    /// protected On methods. Most handlers just forward a child control's event, with this panel as
    /// sender and the child's arguments unchanged.
    /// </summary>
    public class PresetDlg : UserControl
    {
        public event EventHandler ButtonAccept;
        public event EventHandler ButtonCancel;
        /// <summary>
        /// ButtonSystem and ButtonCamera come from the camera header, the Ptz and Zoom events from
        /// the PTZ pad, and the Window and MousePtz events from the video window.
        /// </summary>
        public event EventHandler ButtonSystem;
        public event SimpleEventHandler ButtonCamera;
        public event StringEventHandler PresetAdded;
        public event SimpleEventHandler PresetDeleted;
        public event SimpleEventHandler PresetSet;
        public event SimpleEventHandler PresetTest;
        public event SimpleEventHandler SwitchOrder;
        public event SimpleEventHandler PtzStart;
        public event EventHandler PtzStop;
        public event SimpleEventHandler PtzAbsolutePositionning;
        public event SimpleEventHandler ZoomSliderChanged;
        /// <summary>
        /// Declared as EventHandler, yet it is raised with the video window's SimpleEventArgs
        /// passed on as a plain EventArgs, so a handler must cast to read its values.
        /// </summary>
        public event EventHandler WindowRectDrawBegin;
        public event PositionEventHandler WindowRectDrawn;
        public event PositionEventHandler WindowRightClick;
        public event PositionEventHandler MousePtzMoveBegin;
        public event PositionEventHandler MousePtzMove;
        public event PositionEventHandler MousePtzMoveDone;
        public event SimpleEventHandler MousePtzWheel;

        private ConfigCameraSelector configCameraSelector1;
        private GalraRo.VideoWnd videoWnd1;
        private GalraRo.PtzControl ptzControl1;
        private GalraRo.ConfigurableList listPresets;
        private GalraRo.VstButtonV04 BtnAccept;
        private GalraRo.VstButtonV04 BtnCancel;

        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// Prefix of the names made by Add; LoadOemSkin may replace it from LB_PRESET.
        /// </summary>
        private string m_sOemPreset = "Preset";
        /// <summary>
        /// Message shown by GetSelectedPreset when Delete, Set or Test finds no selection.
        /// </summary>
        private string m_sOemMsgNoPreset1 = "Presets";
        private string m_sOemMsgNoPreset2 = "Select a preset first.";

        public PresetDlg()
        {
            InitializeComponent();
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        /// <summary>
        /// Icon is narrowed to int; GetSelectedPreset ignores the result.
        /// </summary>
        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            return GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // The file is oPath + "\Captions\" + sLang + "\Preset.ini"; when that setup fails
            // nothing changes.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Preset.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                // Each read passes the current value as its default, so a missing key keeps the
                // design-time or earlier value rather than a fixed literal.
                listPresets.Header = m_oIniFile.Read("LABELS", "LB_PRESETS", listPresets.Header);
                m_sOemPreset = m_oIniFile.Read("LABELS", "LB_PRESET", m_sOemPreset);
                m_sOemMsgNoPreset1 = m_oIniFile.Read("MESSAGES", "MSG_NO_PRESET_SELECTED1", m_sOemMsgNoPreset1);
                m_sOemMsgNoPreset2 = m_oIniFile.Read("MESSAGES", "MSG_NO_PRESET_SELECTED2", m_sOemMsgNoPreset2);
            }
        }

        #region Cameras and video

        /// <summary>
        /// Passed straight to the header; the designer sets 16.
        /// </summary>
        public int CameraCount
        {
            get { return configCameraSelector1.CameraCount; }
            set { configCameraSelector1.CameraCount = value; }
        }

        /// <summary>
        /// This and the next camera methods pass straight through to the header with no checks
        /// here.
        /// </summary>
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
        /// Handle of the main video window; GetHeaderVideoWnd gives the header control's own window
        /// instead.
        /// </summary>
        public IntPtr GetVideoWnd()
        {
            return videoWnd1.GetHwnd();
        }

        public IntPtr GetHeaderVideoWnd()
        {
            return configCameraSelector1.GetVideoWnd();
        }

        /// <summary>
        /// Shows the camera's position on the PTZ pad; raises nothing.
        /// </summary>
        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
        }

        public void SetZoomLevel(int nPos)
        {
            ptzControl1.ZoomLevel = nPos;
        }

        #endregion

        #region Presets

        public void ClearPresetList()
        {
            // No PresetDeleted is raised for the cleared rows, so the host resets its own list
            // too.
            listPresets.Clear();
        }

        public void AddPreset(string sName)
        {
            // Appends at the end and raises nothing.
            listPresets.AddLine(sName);
        }

        public int GetPresetCount()
        {
            return listPresets.GetLineCount();
        }

        /// <summary>
        /// The name of the preset in row nIndex, as the user may have edited it; false when there
        /// is no such row.
        /// </summary>
        public bool GetPresetName(int nIndex, ref string sName)
        {
            // On false, sName keeps whatever the caller passed in.
            if (nIndex < 0 || nIndex >= listPresets.GetLineCount())
                return false;
            sName = listPresets.GetLine(nIndex);
            return true;
        }

        /// <summary>
        /// The selected row, or -1 after a refusal message when there is none.
        /// </summary>
        private int GetSelectedPreset()
        {
            int nSel = listPresets.GetSelectedIndex();
            // The count check also catches a selected index left past the end. Delete, Set and
            // Test share this method, so each shows the same message and the caller only tests for
            // a negative result.
            if (nSel < 0 || nSel >= listPresets.GetLineCount())
            {
                ShowMessageBox(m_sOemMsgNoPreset1, m_sOemMsgNoPreset2, 2L);
                return -1;
            }
            return nSel;
        }

        #endregion

        #region Control events

        /// <summary>
        /// The new name takes the number after the highest row, so with three presets the next one
        /// is "Preset 4".
        /// </summary>
        private void listPresets_ButtonAdd(object sender, SimpleEventArgs e)
        {
            // The row is the count before adding, and the prefix is the loaded LB_PRESET text. The
            // new row is selected before PresetAdded carries (row, 0, name), so the host inserts
            // at the same place. Because the number follows the count, a name already present can
            // come again after deletes.
            int nRow = listPresets.GetLineCount();
            string sName = m_sOemPreset + " " + (nRow + 1).ToString();
            listPresets.AddLine(sName);
            listPresets.SelectLine(nRow);
            if (PresetAdded != null) PresetAdded(this, new StringEventArgs(nRow, 0, sName));
        }

        private void listPresets_ButtonDelete(object sender, SimpleEventArgs e)
        {
            // Unlike PatternDlg, the row comes from the list's selection, not from the event's
            // parameters; PresetDeleted carries the row the preset had.
            int nSel = GetSelectedPreset();
            if (nSel < 0)
                return;
            listPresets.DeleteLine(nSel);
            if (PresetDeleted != null) PresetDeleted(this, new SimpleEventArgs(nSel, 0));
        }

        private void listPresets_ButtonCustom1(object sender, SimpleEventArgs e)
        {
            int nSel = GetSelectedPreset();
            // Custom1 is the Set button (BTN_SET). With no selection, the message shows even when
            // no handler is attached.
            if (nSel >= 0 && PresetSet != null) PresetSet(this, new SimpleEventArgs(nSel, 0));
        }

        private void listPresets_ButtonCustom2(object sender, SimpleEventArgs e)
        {
            int nSel = GetSelectedPreset();
            // Custom2 is the Test button (BTN_TEST); the same selection rule applies.
            if (nSel >= 0 && PresetTest != null) PresetTest(this, new SimpleEventArgs(nSel, 0));
        }

        /// <summary>
        /// Up and Down give the selected row and its neighbour; the rows are swapped first.
        /// </summary>
        private void listPresets_ButtonUpDown(object sender, SimpleEventArgs e)
        {
            listPresets.SwapLines((int)e.nParam1, (int)e.nParam2);
            // The list's arguments go out as they came, so nParam1 and nParam2 are the two swapped
            // rows.
            if (SwitchOrder != null) SwitchOrder(this, e);
        }

        private void configCameraSelector1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            if (ButtonCamera != null) ButtonCamera(this, e);
        }

        private void configCameraSelector1_ButtonSystem(object sender, ButtonEventArgs e)
        {
            // The header's ButtonEventArgs are dropped; handlers get a fresh EventArgs.
            if (ButtonSystem != null) ButtonSystem(this, new EventArgs());
        }

        private void ptzControl1_PtzStart(object sender, SimpleEventArgs e)
        {
            // The PTZ pad events pass through with their own arguments; this panel does not act on
            // them.
            if (PtzStart != null) PtzStart(this, e);
        }

        private void ptzControl1_PtzStop(object sender, EventArgs e)
        {
            if (PtzStop != null) PtzStop(this, e);
        }

        private void ptzControl1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            if (PtzAbsolutePositionning != null) PtzAbsolutePositionning(this, e);
        }

        private void ptzControl1_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            if (ZoomSliderChanged != null) ZoomSliderChanged(this, e);
        }

        private void videoWnd1_SelectionRectBegin(object sender, SimpleEventArgs e)
        {
            if (WindowRectDrawBegin != null) WindowRectDrawBegin(this, e);
        }

        private void videoWnd1_SelectionRectDone(object sender, PositionEventArgs e)
        {
            if (WindowRectDrawn != null) WindowRectDrawn(this, e);
        }

        private void videoWnd1_VideoWndRightClick(object sender, PositionEventArgs e)
        {
            if (WindowRightClick != null) WindowRightClick(this, e);
        }

        private void videoWnd1_MousePtzBegin(object sender, PositionEventArgs e)
        {
            if (MousePtzMoveBegin != null) MousePtzMoveBegin(this, e);
        }

        private void videoWnd1_MousePtzMove(object sender, PositionEventArgs e)
        {
            if (MousePtzMove != null) MousePtzMove(this, e);
        }

        private void videoWnd1_MousePtzDone(object sender, PositionEventArgs e)
        {
            if (MousePtzMoveDone != null) MousePtzMoveDone(this, e);
        }

        private void videoWnd1_MousePtzWheel(object sender, SimpleEventArgs e)
        {
            if (MousePtzWheel != null) MousePtzWheel(this, e);
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Accept carries no checks here; the host reads the names back through GetPresetName.
            if (ButtonAccept != null) ButtonAccept(this, new EventArgs());
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (ButtonCancel != null) ButtonCancel(this, new EventArgs());
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Mouse PTZ and box drawing are switched on here, so the MousePtz and SelectionRect events
        /// can fire. The header's LB_DIALOG_TITLE and the list's button Tags are the keys handed to
        /// LoadOemStringsFromTag. Controls are added in the reverse of their tab order.
        /// </summary>
        private void InitializeComponent()
        {
            this.configCameraSelector1 = new DialogInterface.ConfigCameraSelector();
            this.videoWnd1 = new GalraRo.VideoWnd();
            this.ptzControl1 = new GalraRo.PtzControl();
            this.listPresets = new GalraRo.ConfigurableList();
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
            this.configCameraSelector1.Size = new System.Drawing.Size(958, 86);
            this.configCameraSelector1.TabIndex = 0;
            this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
            this.configCameraSelector1.Text = "Presets";
            this.configCameraSelector1.ButtonCamera += new GarneNix.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
            this.configCameraSelector1.ButtonSystem += new GarneNix.ButtonEventHandler(this.configCameraSelector1_ButtonSystem);
            // 
            // videoWnd1
            // 
            this.videoWnd1.Location = new System.Drawing.Point(15, 96);
            this.videoWnd1.Name = "videoWnd1";
            this.videoWnd1.Size = new System.Drawing.Size(400, 300);
            this.videoWnd1.TabIndex = 1;
            this.videoWnd1.EnableMousePtz(true);
            this.videoWnd1.EnableSelectionRect(true);
            this.videoWnd1.SelectionRectBegin += new GarneNix.SimpleEventHandler(this.videoWnd1_SelectionRectBegin);
            this.videoWnd1.SelectionRectDone += new GarneNix.PositionEventHandler(this.videoWnd1_SelectionRectDone);
            this.videoWnd1.VideoWndRightClick += new GarneNix.PositionEventHandler(this.videoWnd1_VideoWndRightClick);
            this.videoWnd1.MousePtzBegin += new GarneNix.PositionEventHandler(this.videoWnd1_MousePtzBegin);
            this.videoWnd1.MousePtzMove += new GarneNix.PositionEventHandler(this.videoWnd1_MousePtzMove);
            this.videoWnd1.MousePtzDone += new GarneNix.PositionEventHandler(this.videoWnd1_MousePtzDone);
            this.videoWnd1.MousePtzWheel += new GarneNix.SimpleEventHandler(this.videoWnd1_MousePtzWheel);
            // 
            // ptzControl1
            // 
            this.ptzControl1.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ptzControl1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ptzControl1.Location = new System.Drawing.Point(425, 96);
            this.ptzControl1.Name = "ptzControl1";
            this.ptzControl1.Size = new System.Drawing.Size(137, 232);
            this.ptzControl1.TabIndex = 2;
            this.ptzControl1.PtzStart += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzStart);
            this.ptzControl1.PtzStop += new System.EventHandler(this.ptzControl1_PtzStop);
            this.ptzControl1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzAbsolutePositionning);
            this.ptzControl1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.ptzControl1_ZoomSliderChanged);
            // 
            // listPresets
            // 
            this.listPresets.BtnCustom1Visible = true;
            this.listPresets.BtnCustom2Visible = true;
            this.listPresets.BtnModifyVisible = false;
            this.listPresets.DoubleClickEditable = true;
            this.listPresets.Header = "Presets";
            this.listPresets.Location = new System.Drawing.Point(575, 96);
            this.listPresets.Name = "listPresets";
            this.listPresets.Size = new System.Drawing.Size(368, 300);
            this.listPresets.TabIndex = 3;
            this.listPresets.TagBtnAdd = "BTN_ADD";
            this.listPresets.TagBtnCustom1 = "BTN_SET";
            this.listPresets.TagBtnCustom2 = "BTN_TEST";
            this.listPresets.TagBtnDelete = "BTN_DELETE";
            this.listPresets.TextBtnAdd = "Add";
            this.listPresets.TextBtnCustom1 = "Set";
            this.listPresets.TextBtnCustom2 = "Test";
            this.listPresets.ButtonAdd += new GarneNix.SimpleEventHandler(this.listPresets_ButtonAdd);
            this.listPresets.ButtonDelete += new GarneNix.SimpleEventHandler(this.listPresets_ButtonDelete);
            this.listPresets.ButtonCustom1 += new GarneNix.SimpleEventHandler(this.listPresets_ButtonCustom1);
            this.listPresets.ButtonCustom2 += new GarneNix.SimpleEventHandler(this.listPresets_ButtonCustom2);
            this.listPresets.ButtonUp += new GarneNix.SimpleEventHandler(this.listPresets_ButtonUpDown);
            this.listPresets.ButtonDown += new GarneNix.SimpleEventHandler(this.listPresets_ButtonUpDown);
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnAccept.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnAccept.Location = new System.Drawing.Point(758, 404);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 4;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnCancel.Location = new System.Drawing.Point(853, 404);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 5;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // PresetDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.listPresets);
            this.Controls.Add(this.ptzControl1);
            this.Controls.Add(this.videoWnd1);
            this.Controls.Add(this.configCameraSelector1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = GalraRoDefines.SkinColor.Text;
            this.Name = "PresetDlg";
            this.Size = new System.Drawing.Size(958, 447);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
