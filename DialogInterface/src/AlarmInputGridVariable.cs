/*
 * Grid of alarm input rules, one line per trigger: AlarmInputGridFixed's rows made variable. Each
 * line holds the two description labels, the trigger value in a hidden zero-width label, the
 * record, e-mail, CMS and push checks, the action list and the preset and profile lists, in the
 * aivc column order and widths. Actions are coded as in AlarmInputGridFixed (the fixed-camera
 * list lacks Call Preset and Interrupt PTZ), and the preset and profile lists share one slot:
 * the profile list takes it under Apply Profile, the preset list otherwise. EnableControls
 * recomputes enabling and widths after Load, outside batch mode.
 */
namespace DialogInterface
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BriveVan;
    using GalraRo;
    using GarneNix;
    using VstTools;

    public class AlarmInputGridVariable : UserControl
    {
        /// <summary>
        /// Raised when a click selects a line; nParam1 is the line.
        /// </summary>
        public event SimpleEventHandler LineSelected;
        protected virtual void OnLineSelected(SimpleEventArgs e)
        {
            if (LineSelected != null)
                LineSelected(this, e);
        }

        private const int ACTION_NONE               = 0;
        private const int ACTION_CALL_PRESET        = 1;
        private const int ACTION_INTERRUPT_PTZ      = 2;
        private const int ACTION_INTERRUPT_DETECTION = 3;
        private const int ACTION_APPLY_PROFILE      = 4;
        private const int ACTION_COUNT              = 5;

        private int[] m_nColWidths = new int[aivc.COL_COUNT];
        private int[] m_nColControlType = new int[aivc.COL_COUNT];
        private int[] m_nColAlignment = new int[aivc.COL_COUNT];
        private bool[] m_bColEnabled = new bool[aivc.COL_COUNT];

        private bool m_bCameraFixed;
        private bool m_bBatchMode;
        private bool m_bLoaded;
        private int m_nLineHeight = 20;

        /// <summary>
        /// Preset and profile names in list order, given to every line AddLine creates.
        /// </summary>
        private List<string> m_oPresetList = new List<string>();
        private List<string> m_oProfileList = new List<string>();

        private string m_sOemAction0 = "None";
        private string m_sOemAction1 = "Call Preset";
        private string m_sOemAction2 = "Interrupt PTZ";
        private string m_sOemAction3 = "Interrupt Detection";
        private string m_sOemAction4 = "Apply Profile";

        private CIniFileTools m_oIniFile = new CIniFileTools();

        private IContainer components = null;
        private VstGridV01 grid1;

        public AlarmInputGridVariable()
        {
            InitializeComponent();

            m_nColWidths[aivc.COL_DESC1] = aivc.COL_DESC1_WIDTH;
            m_nColWidths[aivc.COL_DESC2] = aivc.COL_DESC2_WIDTH;
            m_nColWidths[aivc.COL_TRIGGER] = aivc.COL_TRIGGER_WIDTH;
            m_nColWidths[aivc.COL_RECORD] = aivc.COL_RECORD_WIDTH;
            m_nColWidths[aivc.COL_EMAIL] = aivc.COL_EMAIL_WIDTH;
            m_nColWidths[aivc.COL_CMS] = aivc.COL_CMS_WIDTH;
            m_nColWidths[aivc.COL_PUSH] = aivc.COL_PUSH_WIDTH;
            m_nColWidths[aivc.COL_ACTION] = aivc.COL_ACTION_WIDTH;
            m_nColWidths[aivc.COL_PARAM_PRESET] = aivc.COL_PARAM_PRESET_WIDTH;
            m_nColWidths[aivc.COL_PARAM_PROFILE] = aivc.COL_PARAM_PROFILE_WIDTH;

            m_nColControlType[aivc.COL_DESC1] = aivc.COL_DESC1_CONTROL;
            m_nColControlType[aivc.COL_DESC2] = aivc.COL_DESC2_CONTROL;
            m_nColControlType[aivc.COL_TRIGGER] = aivc.COL_TRIGGER_CONTROL;
            m_nColControlType[aivc.COL_RECORD] = aivc.COL_RECORD_CONTROL;
            m_nColControlType[aivc.COL_EMAIL] = aivc.COL_EMAIL_CONTROL;
            m_nColControlType[aivc.COL_CMS] = aivc.COL_CMS_CONTROL;
            m_nColControlType[aivc.COL_PUSH] = aivc.COL_PUSH_CONTROL;
            m_nColControlType[aivc.COL_ACTION] = aivc.COL_ACTION_CONTROL;
            m_nColControlType[aivc.COL_PARAM_PRESET] = aivc.COL_PARAM_PRESET_CONTROL;
            m_nColControlType[aivc.COL_PARAM_PROFILE] = aivc.COL_PARAM_PROFILE_CONTROL;

            m_nColAlignment[aivc.COL_DESC1] = aivc.COL_DESC1_ALIGNMENT;
            m_nColAlignment[aivc.COL_DESC2] = aivc.COL_DESC2_ALIGNMENT;
            m_nColAlignment[aivc.COL_TRIGGER] = aivc.COL_TRIGGER_ALIGNMENT;
            m_nColAlignment[aivc.COL_RECORD] = aivc.COL_RECORD_ALIGNMENT;
            m_nColAlignment[aivc.COL_EMAIL] = aivc.COL_EMAIL_ALIGNMENT;
            m_nColAlignment[aivc.COL_CMS] = aivc.COL_CMS_ALIGNMENT;
            m_nColAlignment[aivc.COL_PUSH] = aivc.COL_PUSH_ALIGNMENT;
            m_nColAlignment[aivc.COL_ACTION] = aivc.COL_ACTION_ALIGNMENT;
            m_nColAlignment[aivc.COL_PARAM_PRESET] = aivc.COL_PARAM_PRESET_ALIGNMENT;
            m_nColAlignment[aivc.COL_PARAM_PROFILE] = aivc.COL_PARAM_PROFILE_ALIGNMENT;

            for (int i = 0; i < aivc.COL_COUNT; i++)
                m_bColEnabled[i] = true;

            grid1.SetRowSpacing(4);
            grid1.SetColSpacing(4);
            grid1.EnableLineClickSelection(true);
        }

        private void AlarmInputGridVariable_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;
            EnableControls();
        }

        private void AlarmInputGridVariable_Resize(object sender, EventArgs e)
        {
            grid1.Size = this.Size;
        }

        /// <summary>
        /// Applies the column flags and the current action of each line: the preset list is
        /// enabled only under Call Preset and the profile list only under Apply Profile, which
        /// also swaps their widths.
        /// </summary>
        private void EnableControls()
        {
            if (!m_bLoaded || m_bBatchMode)
                return;

            int nLines = grid1.GetLineCount();
            for (int nLine = 0; nLine < nLines; nLine++)
                EnableLine(nLine);
        }

        private void EnableLine(int nLine)
        {
            int nAction = ListIndexToAction(m_bCameraFixed, grid1.GetSelectedIndex(nLine, aivc.COL_ACTION));
            bool bProfile = (nAction == ACTION_APPLY_PROFILE);

            for (int nCol = 0; nCol < aivc.COL_COUNT; nCol++)
            {
                bool b = m_bColEnabled[nCol];
                if (nCol == aivc.COL_PARAM_PRESET)
                    b = b && (nAction == ACTION_CALL_PRESET);
                if (nCol == aivc.COL_PARAM_PROFILE)
                    b = b && bProfile;
                grid1.EnableCell(nLine, nCol, b);
            }

            grid1.SetWidth(nLine, aivc.COL_PARAM_PRESET, bProfile ? 0 : m_nColWidths[aivc.COL_PARAM_PRESET]);
            grid1.SetWidth(nLine, aivc.COL_PARAM_PROFILE, bProfile ? m_nColWidths[aivc.COL_PARAM_PROFILE] : 0);
        }

        /// <summary>
        /// Appends one line and selects the given values; nParameter goes to both parameter lists,
        /// and GetLine reads it back from the one the action uses.
        /// </summary>
        public void AddLine(string sDesc1, string sDesc2, string sTrigger, bool bRecord, bool bEmail, bool bCms, bool bPush, int nAction, int nParameter)
        {
            int nLine = grid1.GetLineCount();
            grid1.AddLine(m_nLineHeight);
            for (int nCol = 0; nCol < aivc.COL_COUNT; nCol++)
                grid1.AddCell(nLine, m_nColControlType[nCol], m_nColWidths[nCol], m_nColAlignment[nCol], false);

            grid1.SetText(nLine, aivc.COL_DESC1, sDesc1);
            grid1.SetText(nLine, aivc.COL_DESC2, sDesc2);
            grid1.SetText(nLine, aivc.COL_TRIGGER, sTrigger);
            grid1.SetCheck(nLine, aivc.COL_RECORD, bRecord);
            grid1.SetCheck(nLine, aivc.COL_EMAIL, bEmail);
            grid1.SetCheck(nLine, aivc.COL_CMS, bCms);
            grid1.SetCheck(nLine, aivc.COL_PUSH, bPush);

            FillActionList(nLine, m_bCameraFixed);
            grid1.SetSelectedIndex(nLine, aivc.COL_ACTION, ActionToListIndex(m_bCameraFixed, nAction));

            foreach (string sName in m_oPresetList)
                grid1.ListAdd(nLine, aivc.COL_PARAM_PRESET, sName);
            foreach (string sName in m_oProfileList)
                grid1.ListAdd(nLine, aivc.COL_PARAM_PROFILE, sName);

            if (nParameter < 0)
                nParameter = 0;
            grid1.SetSelectedIndex(nLine, aivc.COL_PARAM_PRESET, nParameter);
            grid1.SetSelectedIndex(nLine, aivc.COL_PARAM_PROFILE, nParameter);

            if (m_bLoaded && !m_bBatchMode)
                EnableLine(nLine);
        }

        /// <summary>
        /// Reads one line back; an index out of range leaves the ref arguments as passed.
        /// </summary>
        public void GetLine(int nLine, ref string sTrigger, ref bool bRecord, ref bool bEmail, ref bool bCms, ref bool bPush, ref int nAction, ref int nParameter)
        {
            if ((nLine < 0) || (nLine >= grid1.GetLineCount()))
                return;

            sTrigger = grid1.GetText(nLine, aivc.COL_TRIGGER);
            bRecord = grid1.GetCheck(nLine, aivc.COL_RECORD);
            bEmail = grid1.GetCheck(nLine, aivc.COL_EMAIL);
            bCms = grid1.GetCheck(nLine, aivc.COL_CMS);
            bPush = grid1.GetCheck(nLine, aivc.COL_PUSH);
            nAction = ListIndexToAction(m_bCameraFixed, grid1.GetSelectedIndex(nLine, aivc.COL_ACTION));

            if (nAction == ACTION_APPLY_PROFILE)
                nParameter = grid1.GetSelectedIndex(nLine, aivc.COL_PARAM_PROFILE);
            else
                nParameter = grid1.GetSelectedIndex(nLine, aivc.COL_PARAM_PRESET);
        }

        public int GetCount()
        {
            return grid1.GetLineCount();
        }

        public int GetLineCount()
        {
            return grid1.GetLineCount();
        }

        public int GetSelectedLine()
        {
            return grid1.GetSelectedLine();
        }

        public void SelectLine(int nLine)
        {
            grid1.SelectLine(nLine);
        }

        public void DeleteLine(int nLine)
        {
            grid1.DeleteLine(nLine, true);
        }

        public void ClearAll()
        {
            grid1.Clear();
        }

        /// <summary>
        /// Exchanges the contents of two lines; a selection on one of them moves with its content.
        /// Lines out of range leave the grid unchanged.
        /// </summary>
        public void SwapLines(int nLine1, int nLine2)
        {
            int nCount = grid1.GetLineCount();
            if ((nLine1 < 0) || (nLine1 >= nCount) || (nLine2 < 0) || (nLine2 >= nCount) || (nLine1 == nLine2))
                return;

            for (int nCol = 0; nCol < aivc.COL_COUNT; nCol++)
            {
                if (m_nColControlType[nCol] == (int)GalraRoDefines.VstGridCellType.CELL_CHECK)
                {
                    bool b = grid1.GetCheck(nLine1, nCol);
                    grid1.SetCheck(nLine1, nCol, grid1.GetCheck(nLine2, nCol));
                    grid1.SetCheck(nLine2, nCol, b);
                }
                else if (m_nColControlType[nCol] == (int)GalraRoDefines.VstGridCellType.CELL_LIST)
                {
                    int n = grid1.GetSelectedIndex(nLine1, nCol);
                    grid1.SetSelectedIndex(nLine1, nCol, grid1.GetSelectedIndex(nLine2, nCol));
                    grid1.SetSelectedIndex(nLine2, nCol, n);
                }
                else
                {
                    string s = grid1.GetText(nLine1, nCol);
                    grid1.SetText(nLine1, nCol, grid1.GetText(nLine2, nCol));
                    grid1.SetText(nLine2, nCol, s);
                }
            }

            int nSelected = grid1.GetSelectedLine();
            if (nSelected == nLine1)
                grid1.SelectLine(nLine2);
            else if (nSelected == nLine2)
                grid1.SelectLine(nLine1);

            if (m_bLoaded && !m_bBatchMode)
            {
                EnableLine(nLine1);
                EnableLine(nLine2);
            }
        }

        public void BatchModeBegin()
        {
            m_bBatchMode = true;
        }

        public void BatchModeEnd()
        {
            m_bBatchMode = false;
            EnableControls();
        }

        /// <summary>
        /// Rebuilds every action list for the new camera type, keeping each line's action where
        /// the new list has it (see AlarmInputGridFixed.SetAsFixedCamera).
        /// </summary>
        public void SetAsFixedCamera(bool bFixed)
        {
            int nLines = grid1.GetLineCount();
            for (int nLine = 0; nLine < nLines; nLine++)
            {
                int nAction = ListIndexToAction(m_bCameraFixed, grid1.GetSelectedIndex(nLine, aivc.COL_ACTION));
                FillActionList(nLine, bFixed);
                grid1.SetSelectedIndex(nLine, aivc.COL_ACTION, ActionToListIndex(bFixed, nAction));
            }

            m_bCameraFixed = bFixed;
            EnableControls();
        }

        /// <summary>
        /// The lines are triggers, not pins, so the pin count of the devices shows or hides no
        /// line here (AlarmDlg gives it to every grid alike).
        /// </summary>
        public void SetAvailableAlarmInputCount(int nInputCount)
        {
        }

        public void EnableCol(int nCol, bool bEnable)
        {
            if ((nCol >= 0) && (nCol < aivc.COL_COUNT))
            {
                m_bColEnabled[nCol] = bEnable;
                EnableControls();
            }
        }

        public void ClearPresetList()
        {
            m_oPresetList.Clear();
            for (int nLine = 0; nLine < grid1.GetLineCount(); nLine++)
                grid1.ListClear(nLine, aivc.COL_PARAM_PRESET);
        }

        public void AddPreset(string sName)
        {
            m_oPresetList.Add(sName);
            for (int nLine = 0; nLine < grid1.GetLineCount(); nLine++)
                grid1.ListAdd(nLine, aivc.COL_PARAM_PRESET, sName);
        }

        public void ClearProfileList()
        {
            m_oProfileList.Clear();
            for (int nLine = 0; nLine < grid1.GetLineCount(); nLine++)
                grid1.ListClear(nLine, aivc.COL_PARAM_PROFILE);
        }

        public void AddProfile(string sName)
        {
            m_oProfileList.Add(sName);
            for (int nLine = 0; nLine < grid1.GetLineCount(); nLine++)
                grid1.ListAdd(nLine, aivc.COL_PARAM_PROFILE, sName);
        }

        /// <summary>
        /// Left edge of a column for the header labels: the spacing plus each earlier column and
        /// its gap; the hidden zero-width trigger column takes no room.
        /// </summary>
        public int GetColLeftLocation(int nCol)
        {
            int nColSpacing = grid1.GetColSpacing();
            int nLeft = nColSpacing;
            for (int i = 0; (i < nCol) && (i < aivc.COL_COUNT); i++)
            {
                if (m_nColWidths[i] > 0)
                    nLeft += m_nColWidths[i] + nColSpacing;
            }
            return nLeft;
        }

        /// <summary>
        /// Reads the action captions from Alarm.ini and rebuilds the action lists of the lines,
        /// keeping their actions.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\" + sLang + @"\", "Alarm.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                m_sOemAction0 = m_oIniFile.Read("LABELS", "LB_ACTION0", "None");
                m_sOemAction1 = m_oIniFile.Read("LABELS", "LB_ACTION1", "Call Preset");
                m_sOemAction2 = m_oIniFile.Read("LABELS", "LB_ACTION2", "Interrupt PTZ");
                m_sOemAction3 = m_oIniFile.Read("LABELS", "LB_ACTION3", "Interrupt Detection");
                m_sOemAction4 = m_oIniFile.Read("LABELS", "LB_ACTION4", "Apply Profile");

                SetAsFixedCamera(m_bCameraFixed);
            }
        }

        private void FillActionList(int nLine, bool bFixed)
        {
            grid1.ListClear(nLine, aivc.COL_ACTION);
            grid1.ListAdd(nLine, aivc.COL_ACTION, m_sOemAction0);
            if (!bFixed)
            {
                grid1.ListAdd(nLine, aivc.COL_ACTION, m_sOemAction1);
                grid1.ListAdd(nLine, aivc.COL_ACTION, m_sOemAction2);
            }
            grid1.ListAdd(nLine, aivc.COL_ACTION, m_sOemAction3);
            grid1.ListAdd(nLine, aivc.COL_ACTION, m_sOemAction4);
        }

        /// <summary>
        /// List position to action code: the full list is in code order; the fixed-camera list
        /// holds None, Interrupt Detection and Apply Profile.
        /// </summary>
        private int ListIndexToAction(bool bFixed, int nIdx)
        {
            if (nIdx <= 0)
                return ACTION_NONE;
            if (bFixed)
                return (nIdx == 2) ? ACTION_APPLY_PROFILE : ACTION_INTERRUPT_DETECTION;
            return (nIdx < ACTION_COUNT) ? nIdx : ACTION_NONE;
        }

        /// <summary>
        /// Action code to list position; a code the fixed-camera list lacks takes Interrupt
        /// Detection, as in AlarmInputGridFixed.
        /// </summary>
        private int ActionToListIndex(bool bFixed, int nAction)
        {
            if (nAction <= ACTION_NONE)
                return 0;
            if (bFixed)
                return (nAction == ACTION_APPLY_PROFILE) ? 2 : 1;
            return (nAction < ACTION_COUNT) ? nAction : 0;
        }

        private void grid1_CellChanged(object sender, GridEventArgs e)
        {
            if ((e.nCellNo == aivc.COL_ACTION) && m_bLoaded && !m_bBatchMode)
                EnableLine(e.nLineNo);
        }

        private void grid1_LineSelected(object sender, SimpleEventArgs e)
        {
            OnLineSelected(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grid1 = new GalraRo.VstGridV01();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.AutoAdjustLastColWidth = false;
            this.grid1.AutoAdjustLineHeight = true;
            this.grid1.AutoHideScrollbar = true;
            this.grid1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.grid1.BorderSize = 0;
            this.grid1.GridBackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.grid1.GridFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid1.HeaderBackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.grid1.HeaderForeColor = System.Drawing.Color.Black;
            this.grid1.HighlightBackground = true;
            this.grid1.HotTrack = false;
            this.grid1.LineBackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(783, 350);
            this.grid1.TabIndex = 1;
            this.grid1.CellChanged += new GarneNix.GridEventHandler(this.grid1_CellChanged);
            this.grid1.LineSelected += new GarneNix.SimpleEventHandler(this.grid1_LineSelected);
            // 
            // AlarmInputGridVariable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grid1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AlarmInputGridVariable";
            this.Size = new System.Drawing.Size(783, 350);
            this.Load += new System.EventHandler(this.AlarmInputGridVariable_Load);
            this.Resize += new System.EventHandler(this.AlarmInputGridVariable_Resize);
            this.ResumeLayout(false);
        }
    }
}
