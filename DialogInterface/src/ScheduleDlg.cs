/*
 * Schedule panel hosted by the schedule form: for the selected camera, the week of 96 quarter
 * hours by 7 days (ScheduleGrid) in which each quarter hour runs one profile, and the special days,
 * whole dates that run one profile instead. The host fills the profile names (ClearProfileList,
 * AddProfile), the week (SetSchedule with a [96, 7] array, quarter first) and the special days,
 * and reads them back with GetSchedule and GetSpecialDay. The user paints the selected quarter
 * hours with the chosen profile (Apply; refused with a message while nothing is selected), adds a
 * date with its profile (refused when the date is already listed) or deletes one, and can ask to
 * duplicate the camera's schedule to the cameras checked in the "duplicate to" row (refused while
 * none is checked). The panel keeps its own copy of the week, so values set before the grid is
 * shown reach it when it loads. Captions come from Schedule.ini.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarneNix;

namespace DialogInterface
{
    /// <summary>
    /// Holds the week and the special days itself and fills the grid and list from them.
    /// GetSchedule and GetSpecialDay read these copies, not the controls.
    /// </summary>
    public class ScheduleDlg : UserControl
    {
        /// <summary>
        /// 24 hours × 4 quarters; quarter q starts q × 15 minutes after midnight.
        /// </summary>
        private const int QUARTER_COUNT = 96;
        private const int DAY_COUNT = 7;

        public event EventHandler ButtonAccept;
        public event EventHandler ButtonCancel;
        public event EventHandler ButtonDuplicate;
        public event SimpleEventHandler ButtonCamera;

        private System.ComponentModel.IContainer components = null;
        private ConfigCameraSelector configCameraSelector1;
        private ScheduleGrid scheduleGrid1;
        private GalraRo.VstLabelV02 lbProfile;
        private GalraRo.VstComboBoxV03 comboProfile;
        private GalraRo.VstButtonV04 BtnApply;
        private CameraDuplicateSelector duplicateSelector1;
        private GalraRo.VstLabelV02 lbSpecialDay;
        private GalraRo.VstDateTimePickerV01 dateSpecialDay;
        private GalraRo.VstComboBoxV03 comboSpecialProfile;
        private GalraRo.ConfigurableList listSpecialDays;
        private GalraRo.VstButtonV04 BtnAccept;
        private GalraRo.VstButtonV04 BtnCancel;

        /// <summary>
        /// Colours of the profiles in the grid, by profile number modulo their count.
        /// </summary>
        private static readonly Color[] m_oProfileColors =
        {
            Color.FromArgb(0, 122, 204), Color.FromArgb(0, 153, 0), Color.FromArgb(204, 102, 0), Color.FromArgb(153, 51, 204),
            Color.FromArgb(204, 0, 0), Color.FromArgb(0, 153, 153), Color.FromArgb(153, 153, 0), Color.FromArgb(204, 0, 153)
        };

        /// <summary>
        /// Indexed [quarter, day] and zero at start, so every quarter hour runs profile 0 until
        /// SetSchedule.
        /// </summary>
        private int[,] m_nSchedule = new int[QUARTER_COUNT, DAY_COUNT];
        /// <summary>
        /// Names in profile-number order, filled in step with both combos, so a combo index is a
        /// profile number.
        /// </summary>
        private List<string> m_sProfiles = new List<string>();
        /// <summary>
        /// Parallel with m_nSpecialProfiles and with the lines of listSpecialDays: entry i of each
        /// is the same day. Add, delete and clear change all three together.
        /// </summary>
        private List<DateTime> m_oSpecialDates = new List<DateTime>();
        private List<int> m_nSpecialProfiles = new List<int>();

        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
        private bool m_bEmbeddedMode = true;
        private string m_sOemMsgNoSelection1 = "Schedule";
        private string m_sOemMsgNoSelection2 = "Select the quarter hours and the profile to set first.";
        private string m_sOemMsgDayExists1 = "Special days";
        private string m_sOemMsgDayExists2 = "This date is already a special day.";
        private string m_sOemMsgNoCamera1 = "Duplicate";
        private string m_sOemMsgNoCamera2 = "Check the cameras to duplicate to first.";

        public ScheduleDlg()
        {
            InitializeComponent();
            // Starts the date picker on today, not on the designer value.
            dateSpecialDay.Value = DateTime.Today;
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            return GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // The grid reads its own captions first, then this panel reads Schedule.ini.
            scheduleGrid1.LoadOemSkin(oPath, sLang);
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Schedule.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                // The list header is not a tagged top-level control, so it is read here, keeping
                // the designer header as the fallback.
                listSpecialDays.Header = m_oIniFile.Read("LABELS", "LB_SPECIAL_DAYS", listSpecialDays.Header);
                m_sOemMsgNoSelection1 = m_oIniFile.Read("MESSAGES", "MSG_NO_SELECTION1", m_sOemMsgNoSelection1);
                m_sOemMsgNoSelection2 = m_oIniFile.Read("MESSAGES", "MSG_NO_SELECTION2", m_sOemMsgNoSelection2);
                m_sOemMsgDayExists1 = m_oIniFile.Read("MESSAGES", "MSG_SPECIAL_DAY_EXISTS1", m_sOemMsgDayExists1);
                m_sOemMsgDayExists2 = m_oIniFile.Read("MESSAGES", "MSG_SPECIAL_DAY_EXISTS2", m_sOemMsgDayExists2);
                m_sOemMsgNoCamera1 = m_oIniFile.Read("MESSAGES", "MSG_NO_DUPLICATE_CAMERA1", m_sOemMsgNoCamera1);
                m_sOemMsgNoCamera2 = m_oIniFile.Read("MESSAGES", "MSG_NO_DUPLICATE_CAMERA2", m_sOemMsgNoCamera2);
            }
        }

        #region Cameras

        /// <summary>
        /// Keeps both camera rows at the same count; the getter reads only the header.
        /// </summary>
        public int CameraCount
        {
            get { return configCameraSelector1.CameraCount; }
            set
            {
                configCameraSelector1.CameraCount = value;
                duplicateSelector1.CameraCount = value;
            }
        }

        /// <summary>
        /// Moves both camera rows but leaves the week and special days untouched; the host must set
        /// them for the new camera.
        /// </summary>
        public void SelectCamera(int nIndex)
        {
            configCameraSelector1.SelectCamera(nIndex);
            duplicateSelector1.SelectCamera(nIndex);
        }

        public int GetSelectedCamera()
        {
            return configCameraSelector1.GetSelectedCamera();
        }

        public void LockCamera(int nIndex, bool bLocked)
        {
            configCameraSelector1.LockCamera(nIndex, bLocked);
            duplicateSelector1.LockCamera(nIndex, bLocked);
        }

        /// <summary>
        /// nType: 0 none, 1 PTZ, 2 fixed.
        /// </summary>
        public void SetCameraType(int nIndex, int nType)
        {
            configCameraSelector1.SetCameraType(nIndex, nType);
        }

        public IntPtr GetHeaderVideoWnd()
        {
            return configCameraSelector1.GetVideoWnd();
        }

        /// <summary>
        /// Cameras checked in the "duplicate to" row, bit n for camera n.
        /// </summary>
        public ulong GetDuplicateCameras()
        {
            return duplicateSelector1.GetDuplicateCameras();
        }

        #endregion

        #region Profiles and week

        /// <summary>
        /// Does not repaint the grid. Cells keep their old names until the next PaintGrid, for
        /// example from SetSchedule.
        /// </summary>
        public void ClearProfileList()
        {
            m_sProfiles.Clear();
            comboProfile.Clear();
            comboSpecialProfile.Clear();
        }

        /// <summary>
        /// Only the first name added selects index 0 in both combos; later adds keep the current
        /// choice. Add profiles before SetSchedule so the grid shows names, not numbers.
        /// </summary>
        public void AddProfile(string sName)
        {
            m_sProfiles.Add(sName);
            comboProfile.AddString(sName);
            comboSpecialProfile.AddString(sName);
            if (comboProfile.SelectedIndex < 0)
                comboProfile.SelectedIndex = 0;
            if (comboSpecialProfile.SelectedIndex < 0)
                comboSpecialProfile.SelectedIndex = 0;
        }

        /// <summary>
        /// oSchedule[quarter, day]: the profile of each quarter hour, quarter 0 to 95 from
        /// midnight, day 0 to 6 as the grid rows.
        /// </summary>
        public void SetSchedule(int[,] oSchedule)
        {
            // Copies only the overlap: a [48, 7] array sets quarters 0 to 47, midnight to noon,
            // and leaves the afternoons as they were. Extra rows or columns are ignored.
            for (int q = 0; q < Math.Min(QUARTER_COUNT, oSchedule.GetLength(0)); q++)
                for (int d = 0; d < Math.Min(DAY_COUNT, oSchedule.GetLength(1)); d++)
                    m_nSchedule[q, d] = oSchedule[q, d];
            // Repaints at once; before the grid has loaded this does nothing, and the grid's Load
            // handler paints later.
            PaintGrid();
        }

        /// <summary>
        /// The caller supplies the array, normally [96, 7]; cells outside the overlap are left
        /// unchanged.
        /// </summary>
        public void GetSchedule(int[,] oSchedule)
        {
            for (int q = 0; q < Math.Min(QUARTER_COUNT, oSchedule.GetLength(0)); q++)
                for (int d = 0; d < Math.Min(DAY_COUNT, oSchedule.GetLength(1)); d++)
                    oSchedule[q, d] = m_nSchedule[q, d];
        }

        /// <summary>
        /// Falls back to the number plus one when no name exists: with three names, profile 4 shows
        /// "5" and profile -1 shows "0".
        /// </summary>
        private string ProfileName(int nProfile)
        {
            return (nProfile >= 0 && nProfile < m_sProfiles.Count) ? m_sProfiles[nProfile] : (nProfile + 1).ToString();
        }

        /// <summary>
        /// Wraps over the eight colours: profile 9 uses colour 1, and profile -3 uses colour 3.
        /// </summary>
        private static Color ProfileColor(int nProfile)
        {
            return m_oProfileColors[Math.Abs(nProfile) % m_oProfileColors.Length];
        }

        /// <summary>
        /// Shows the week in the grid; does nothing until the grid has loaded, which calls it again.
        /// </summary>
        private void PaintGrid()
        {
            // Each cell's value is the profile number as text. BtnApply_ButtonClick parses this
            // value back, so it must stay a plain integer.
            for (int q = 0; q < QUARTER_COUNT; q++)
                for (int d = 0; d < DAY_COUNT; d++)
                {
                    int nProfile = m_nSchedule[q, d];
                    scheduleGrid1.SetCell(q, d, nProfile.ToString(), ProfileName(nProfile), GalraRoDefines.SkinColor.Text, ProfileColor(nProfile));
                }
        }

        #endregion

        #region Special days

        /// <summary>
        /// Clears the two lists and the visible list together to keep their indexes aligned.
        /// </summary>
        public void ClearSpecialDays()
        {
            m_oSpecialDates.Clear();
            m_nSpecialProfiles.Clear();
            listSpecialDays.Clear();
        }

        /// <summary>
        /// Stores only the date part. No duplicate check is made here; the Add button does that.
        /// The line text uses the profile name known at this moment and is not updated later.
        /// </summary>
        public void AddSpecialDay(DateTime oDate, int nProfile)
        {
            m_oSpecialDates.Add(oDate.Date);
            m_nSpecialProfiles.Add(nProfile);
            listSpecialDays.AddLine(oDate.ToShortDateString() + "  " + ProfileName(nProfile));
        }

        public int GetSpecialDayCount()
        {
            return m_oSpecialDates.Count;
        }

        /// <summary>
        /// Returns false and leaves both refs unchanged for an index outside 0 to
        /// GetSpecialDayCount() − 1.
        /// </summary>
        public bool GetSpecialDay(int nIndex, ref DateTime oDate, ref int nProfile)
        {
            if (nIndex < 0 || nIndex >= m_oSpecialDates.Count)
                return false;
            oDate = m_oSpecialDates[nIndex];
            nProfile = m_nSpecialProfiles[nIndex];
            return true;
        }

        #endregion

        #region Control events

        private void scheduleGrid1_Load(object sender, EventArgs e)
        {
            PaintGrid();
        }

        private void BtnApply_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The combo index is the profile number, because the combo is filled in m_sProfiles
            // order.
            int nProfile = comboProfile.SelectedIndex;
            if (nProfile < 0 || scheduleGrid1.IsSelectionEmpty())
            {
                ShowMessageBox(m_sOemMsgNoSelection1, m_sOemMsgNoSelection2, 2L);
                return;
            }

            // Paints the selection in the grid first, then reads all 96 × 7 = 672 cells back into
            // m_nSchedule. A cell whose value does not parse as an int keeps its stored profile.
            scheduleGrid1.ModifySelection(nProfile.ToString(), ProfileName(nProfile), GalraRoDefines.SkinColor.Text, ProfileColor(nProfile));
            int nValue;
            for (int q = 0; q < QUARTER_COUNT; q++)
                for (int d = 0; d < DAY_COUNT; d++)
                    if (int.TryParse(scheduleGrid1.GetCell(q, d), out nValue))
                        m_nSchedule[q, d] = nValue;
            // Clears the selection so that the next Apply needs a new one.
            scheduleGrid1.ClearSelection();
        }

        private void listSpecialDays_ButtonAdd(object sender, SimpleEventArgs e)
        {
            // With no profile chosen, the click is ignored without a message.
            int nProfile = comboSpecialProfile.SelectedIndex;
            if (nProfile < 0)
                return;

            // Uses the date part only, matching AddSpecialDay, so two clicks on the same day count
            // as the same date whatever the time.
            DateTime oDate = dateSpecialDay.Value.Date;
            if (m_oSpecialDates.Contains(oDate))
            {
                ShowMessageBox(m_sOemMsgDayExists1, m_sOemMsgDayExists2, 2L);
                return;
            }
            AddSpecialDay(oDate, nProfile);
            // AddSpecialDay appends, so the new day is the last line.
            listSpecialDays.SelectLine(m_oSpecialDates.Count - 1);
        }

        private void listSpecialDays_ButtonDelete(object sender, SimpleEventArgs e)
        {
            // nParam1 is taken as the line index. An index out of range is ignored so that the
            // three lists stay aligned.
            int nIndex = (int)e.nParam1;
            if (nIndex < 0 || nIndex >= m_oSpecialDates.Count)
                return;
            m_oSpecialDates.RemoveAt(nIndex);
            m_nSpecialProfiles.RemoveAt(nIndex);
            listSpecialDays.DeleteLine(nIndex);
        }

        /// <summary>
        /// Unlike the recording panel, there is no system mode to leave here; the duplicate row
        /// only follows the click.
        /// </summary>
        private void configCameraSelector1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            duplicateSelector1.SelectCamera((int)e.nParam1);
            if (ButtonCamera != null)
                ButtonCamera(this, e);
        }

        private void duplicateSelector1_ButtonDuplicate(object sender, EventArgs e)
        {
            // A zero mask means no camera is checked; the host is not told and a message is shown
            // instead.
            if (duplicateSelector1.GetDuplicateCameras() == 0)
            {
                ShowMessageBox(m_sOemMsgNoCamera1, m_sOemMsgNoCamera2, 2L);
                return;
            }
            if (ButtonDuplicate != null)
                ButtonDuplicate(this, new EventArgs());
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (ButtonAccept != null)
                ButtonAccept(this, new EventArgs());
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (ButtonCancel != null)
                ButtonCancel(this, new EventArgs());
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Here the grid's Load event is wired to repaint the week, and Accept and
        /// Cancel are anchored Top and Right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.configCameraSelector1 = new DialogInterface.ConfigCameraSelector();
            this.scheduleGrid1 = new DialogInterface.ScheduleGrid();
            this.lbProfile = new GalraRo.VstLabelV02(this.components);
            this.comboProfile = new GalraRo.VstComboBoxV03();
            this.BtnApply = new GalraRo.VstButtonV04();
            this.duplicateSelector1 = new DialogInterface.CameraDuplicateSelector();
            this.lbSpecialDay = new GalraRo.VstLabelV02(this.components);
            this.dateSpecialDay = new GalraRo.VstDateTimePickerV01();
            this.comboSpecialProfile = new GalraRo.VstComboBoxV03();
            this.listSpecialDays = new GalraRo.ConfigurableList();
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
            this.configCameraSelector1.Size = new System.Drawing.Size(938, 86);
            this.configCameraSelector1.TabIndex = 0;
            this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
            this.configCameraSelector1.Text = "Schedule";
            this.configCameraSelector1.ButtonCamera += new GarneNix.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
            // 
            // scheduleGrid1
            // 
            this.scheduleGrid1.Location = new System.Drawing.Point(15, 96);
            this.scheduleGrid1.Name = "scheduleGrid1";
            this.scheduleGrid1.Size = new System.Drawing.Size(908, 240);
            this.scheduleGrid1.TabIndex = 1;
            this.scheduleGrid1.Load += new System.EventHandler(this.scheduleGrid1_Load);
            // 
            // lbProfile
            // 
            this.lbProfile.Location = new System.Drawing.Point(15, 356);
            this.lbProfile.Name = "lbProfile";
            this.lbProfile.Size = new System.Drawing.Size(80, 22);
            this.lbProfile.TabIndex = 2;
            this.lbProfile.Tag = "LB_PROFILE";
            this.lbProfile.Text = "Profile:";
            // 
            // comboProfile
            // 
            this.comboProfile.Location = new System.Drawing.Point(100, 353);
            this.comboProfile.Name = "comboProfile";
            this.comboProfile.Size = new System.Drawing.Size(200, 24);
            this.comboProfile.TabIndex = 3;
            // 
            // BtnApply
            // 
            this.BtnApply.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnApply.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnApply.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnApply.Location = new System.Drawing.Point(310, 346);
            this.BtnApply.Name = "BtnApply";
            this.BtnApply.Size = new System.Drawing.Size(150, 38);
            this.BtnApply.TabIndex = 4;
            this.BtnApply.Tag = "BTN_APPLY";
            this.BtnApply.Text = "Apply to selection";
            this.BtnApply.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnApply_ButtonClick);
            // 
            // duplicateSelector1
            // 
            this.duplicateSelector1.CameraCount = 16;
            this.duplicateSelector1.Location = new System.Drawing.Point(15, 400);
            this.duplicateSelector1.Name = "duplicateSelector1";
            this.duplicateSelector1.Size = new System.Drawing.Size(352, 38);
            this.duplicateSelector1.TabIndex = 5;
            this.duplicateSelector1.ButtonDuplicate += new System.EventHandler(this.duplicateSelector1_ButtonDuplicate);
            // 
            // lbSpecialDay
            // 
            this.lbSpecialDay.Location = new System.Drawing.Point(480, 356);
            this.lbSpecialDay.Name = "lbSpecialDay";
            this.lbSpecialDay.Size = new System.Drawing.Size(110, 22);
            this.lbSpecialDay.TabIndex = 6;
            this.lbSpecialDay.Tag = "LB_SPECIAL_DAY";
            this.lbSpecialDay.Text = "Special day:";
            // 
            // dateSpecialDay
            // 
            this.dateSpecialDay.Location = new System.Drawing.Point(590, 354);
            this.dateSpecialDay.Name = "dateSpecialDay";
            this.dateSpecialDay.Size = new System.Drawing.Size(120, 24);
            this.dateSpecialDay.TabIndex = 7;
            // 
            // comboSpecialProfile
            // 
            this.comboSpecialProfile.Location = new System.Drawing.Point(720, 353);
            this.comboSpecialProfile.Name = "comboSpecialProfile";
            this.comboSpecialProfile.Size = new System.Drawing.Size(203, 24);
            this.comboSpecialProfile.TabIndex = 8;
            // 
            // listSpecialDays
            // 
            this.listSpecialDays.BtnModifyVisible = false;
            this.listSpecialDays.BtnUpDownVisible = false;
            this.listSpecialDays.Header = "Special days";
            this.listSpecialDays.IndiceColVisible = false;
            this.listSpecialDays.Location = new System.Drawing.Point(480, 386);
            this.listSpecialDays.Name = "listSpecialDays";
            this.listSpecialDays.Size = new System.Drawing.Size(230, 154);
            this.listSpecialDays.TabIndex = 9;
            this.listSpecialDays.TagBtnAdd = "BTN_ADD";
            this.listSpecialDays.TagBtnDelete = "BTN_DELETE";
            this.listSpecialDays.TextBtnAdd = "Add";
            this.listSpecialDays.UseSmallButtons = true;
            this.listSpecialDays.ButtonAdd += new GarneNix.SimpleEventHandler(this.listSpecialDays_ButtonAdd);
            this.listSpecialDays.ButtonDelete += new GarneNix.SimpleEventHandler(this.listSpecialDays_ButtonDelete);
            // 
            // BtnAccept
            // 
            this.BtnAccept.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BtnAccept.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnAccept.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnAccept.Location = new System.Drawing.Point(738, 502);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 10;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BtnCancel.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnCancel.Location = new System.Drawing.Point(833, 502);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 11;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // ScheduleDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.listSpecialDays);
            this.Controls.Add(this.comboSpecialProfile);
            this.Controls.Add(this.dateSpecialDay);
            this.Controls.Add(this.lbSpecialDay);
            this.Controls.Add(this.duplicateSelector1);
            this.Controls.Add(this.BtnApply);
            this.Controls.Add(this.comboProfile);
            this.Controls.Add(this.lbProfile);
            this.Controls.Add(this.scheduleGrid1);
            this.Controls.Add(this.configCameraSelector1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = GalraRoDefines.SkinColor.Text;
            this.Name = "ScheduleDlg";
            this.Size = new System.Drawing.Size(938, 585);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
