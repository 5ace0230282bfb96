/*
 * Shows a 64-row grid of alarm inputs and converts between list positions and action codes. Each
 * row has a label, record and e-mail check boxes, an action list, and preset and profile lists.
 * The constructor builds the grid hidden, and Load fills captions and action lists, then shows the
 * grid and applies enable states; before Load, the public setters only store values.
 * EnableControls is the one place that recomputes cell enabling, parameter column widths and
 * visible rows, and it runs after setters, after an action cell change and at the end of a batch.
 * The action list is shorter for fixed cameras, so the two conversion methods must get the camera
 * type the list was built with.
 */
namespace DialogInterface
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using GalraRo;
    using GarneNix;
    using VstTools;

    /// <summary>
    /// Alarm input editing control.
    /// </summary>
    public class AlarmInputGridFixed : UserControl
    {
        /// <summary>
        /// Column 0 is the input label, 1 the record check, 2 the e-mail check, 3 the action list,
        /// 4 the preset list and 5 the profile list; EnableCol accepts only 0 to 5.
        /// </summary>
        private const int COL_COUNT      = 6;

        //  ACTION_NONE must be zero in any case.
        private const int ACTION_NONE               = 0;
        /// <summary>
        /// Action codes equal list positions in the full list of a non-fixed camera. A fixed
        /// camera's list holds only None, Interrupt Detection and Apply Profile at positions 0, 1
        /// and 2, so codes must always pass through ListIndexToAction and ActionToListIndex.
        /// </summary>
        private const int ACTION_CALL_PRESET        = 1;
        private const int ACTION_INTERRUPT_PTZ      = 2;
        private const int ACTION_INTERRUPT_DETECTION = 3;
        private const int ACTION_APPLY_PROFILE      = 4;

        /// <summary>
        /// Bounds the full list: any code or index at or above 5 converts to None for a non-fixed
        /// camera.
        /// </summary>
        private const int ACTION_COUNT = 5;

        private const int COL_ACTION = 3;
        private const int COL_PARAM_PRESET = 4;
        private const int COL_PARAM_PROFILE = 5;

        /// <summary>
        /// Holds the camera type the action lists are currently built with. SetAsFixedCamera
        /// depends on the old value still being here while it rebuilds the lists.
        /// </summary>
        private bool m_bCameraFixed;    // No preset or PTZ actions in a fixed camera.

        /// <summary>
        /// While true, EnableControls returns at once, so a series of SetAlarmInput calls costs one
        /// full pass at BatchModeEnd instead of one per call.
        /// </summary>
        private bool m_bBatchMode;      // Avoid changing list contents while updating.

        /// <summary>
        /// Stays false until Load. Setters check it so that before Load they only store values and
        /// leave the empty grid alone.
        /// </summary>
        private bool m_bLoaded;
        private IContainer components = null;

        private VstGridV01 grid1;

        /// <summary>
        /// This is not a property to use in Set() and Get() because this control is drawn before all inputs are
        /// requested. It will be updated before drawing every column.
        /// </summary>
        private int m_nAvailableInputCount = 4;

        // These can be changed without calling methods so recheck before acting on them.
        private bool[] m_bRowEnabled = new bool[64];
        /// <summary>
        /// Row and column masks are combined with AND with the action-based state, so a cell is
        /// enabled only when its row, its column and the current action all allow it.
        /// </summary>
        private bool[] m_bColEnabled = new bool[COL_COUNT];

        // For most languages these do not change so the values used initially are the English defaults.
        private string[] m_sPinName = new string[64];
        /// <summary>
        /// Label prefix for column 0; with the default pin names, row 0 reads "Input 1:".
        /// </summary>
        private string m_sOemInput = "Input";
        private string m_sOemAction0 = "None";
        private string m_sOemAction1 = "Call Preset";
        private string m_sOemAction2 = "Interrupt PTZ";
        private string m_sOemAction3 = "Interrupt Detection";
        private string m_sOemAction4 = "Apply Profile";
        /// <summary>
        /// Selectiona a no parameter as if no selection was made resetting any passed value to zero.
        /// </summary>
        private string m_sOemParameterNone = "None";

        /// <summary>
        /// The language independent ini file.
        /// </summary>
        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

        /// <summary>
        /// Initializes a new instance of the <see cref="AlarmInputGridFixed"/> class.
        /// </summary>
        public AlarmInputGridFixed()
        {
            // Must run first, since grid1 is created here and CreateGrid uses it.
            this.InitializeComponent();

            // To avoid some checking is not necessary in AlarmInputGridFixed_Load().
            for (int i = 0; i < 64; i++)
            {
                this.m_bRowEnabled[i] = true;
                // Default pin names are one-based, so row 0 shows as "1" and row 63 as "64".
                this.m_sPinName[i] = (i + 1).ToString();
            }

            for (int i = 0; i < COL_COUNT; i++)
            {
                this.m_bColEnabled[i] = true;
            }

            // Builds all 64 lines while the grid is hidden; captions and action lists are written
            // only at Load.
            this.CreateGrid();
        }

        // Note that the control is hidden when FillGrid() is called and shown after the fill is done.
        private void AlarmInputGridFixed_Load(object sender, System.EventArgs e)
        {
            // Set before FillGrid and EnableControls, because EnableControls does nothing while
            // this flag is false.
            this.m_bLoaded = true;

            this.FillGrid();
            this.grid1.Visible = true;
            // Runs after the fill so the action lists exist and their selected indexes can be
            // read.
            this.EnableControls();
        }

        /// <summary>
        /// Set an alarm input name.
        /// </summary>
        /// <param name="nInputNo">Alarm input number (from zero).</param>
        /// <param name="sName">Name.</param>
        public void SetAlarmInputPinName(int nInputNo, string sName)
        {
            // Out-of-range input numbers are ignored without any error.
            if ((nInputNo >= 0) && (nInputNo < 64))
            {
                this.m_sPinName[nInputNo] = sName;
                if (this.m_bLoaded)
                {
                    // Rewrites all 64 labels, not only the changed row.
                    this.FillInputNames();
                }
            }
        }

        private void EnableControls()
        {
            // Returns without work before Load or during a batch; Load and BatchModeEnd later
            // recompute the whole state.
            if (this.m_bLoaded && !this.m_bBatchMode)
            {
                bool b;

                for (int nInput = 0; nInput < 64; nInput++)
                {
                    for (int nCol = 0; nCol < COL_COUNT; nCol++)
                    {
                        // Some controls depend on the current action so that value must be calculated and not just read.
                        // Some controls also change their width.

                        b = true;   // Cell enable state.

                        bool bEdit = false;         // Not an edit field.
                        int nWidth = 130;

                        if (nCol == COL_PARAM_PRESET)
                        {
                            // The action is decoded with the current camera type. For example, on
                            // a fixed camera list index 2 gives Apply Profile, while on a
                            // non-fixed camera it gives Interrupt PTZ.
                            int nListIndex = this.grid1.GetSelectedIndex(nInput, COL_ACTION);
                            int nAction = ListIndexToAction(this.m_bCameraFixed, nListIndex);

                            if (nAction != ACTION_CALL_PRESET)
                            {
                                b = false;          // Not valid for this action but do not change content.
                            }

                            // Both parameter columns share one slot: the preset list keeps width
                            // 130 except under Apply Profile, when it collapses to 0. With None it
                            // stays visible but disabled.
                            bEdit = true;
                            if (nAction == ACTION_APPLY_PROFILE)
                            {
                                nWidth = 0;
                            }
                        }

                        if (nCol == COL_PARAM_PROFILE)
                        {
                            int nListIndex = this.grid1.GetSelectedIndex(nInput, COL_ACTION);
                            int nAction = ListIndexToAction(this.m_bCameraFixed, nListIndex);

                            if (nAction != ACTION_APPLY_PROFILE)
                            {
                                b = false;          // Not valid for this action but do not change content.
                            }

                            // The profile list has width 0 under every action except Apply
                            // Profile, so exactly one parameter list takes space per row.
                            nWidth = 0;
                            bEdit = true;
                            if (nAction == ACTION_APPLY_PROFILE)
                            {
                                nWidth = 130;
                            }
                        }

                        // The enable state is set before any width change; a disabled list keeps
                        // its selected index.
                        this.grid1.EnableCell(nInput, nCol, this.m_bRowEnabled[nInput] && this.m_bColEnabled[nCol] && b);
                        if (bEdit)
                        {
                            this.grid1.SetWidth(nInput, nCol, nWidth);
                        }
                    }

                    // Rows at or past the available count are hidden, not just disabled. The
                    // default of 4 shows rows 0 to 3, and a negative count hides every row.
                    bool bEnabled = nInput < this.m_nAvailableInputCount;

                    this.grid1.ShowLine(nInput, bEnabled);
                }
            }
        }

        /// <summary>
        /// Set the number of alarm inputs on this specific unit.
        /// </summary>
        /// <param name="nInputCount">Alarmn input count.</param>
        public void SetAvailableAlarmInputCount(int nInputCount)
        {
            // Only the upper end is clamped to the 64 built rows.
            if (nInputCount > 64)
            {
                nInputCount = 64;
            }

            this.m_nAvailableInputCount = nInputCount;

            if (this.m_bLoaded)
            {
                this.EnableControls();
            }
        }

        private void AlarmInputGridFixed_Resize(object sender, System.EventArgs e)
        {
            // Keeps the grid covering the whole control.
            this.grid1.Size = this.Size;
        }

        private void CreateGrid()
        {
            this.grid1.SetRowSpacing(4);
            this.grid1.SetColSpacing(4);

            // Every line has a fixed height of 20.
            int nHeight = 20;   // No HiDpi support.

            // Build the grid and nothing else.
            this.grid1.Visible = false;

            for (int i = 0; i < 64; i++)
            {
                // Each of the 64 lines gets six cells; the preset cell's width is later replaced
                // by EnableControls with 130 or 0.
                this.grid1.AddLine(nHeight, false);
                this.grid1.AddCell(i, 0, 80, 0, false);             // Input number.
                this.grid1.AddCell(i, COL_ACTION, 45, 1,false);     // Record checkbox.
                this.grid1.AddCell(i, COL_ACTION, 45, 1,false);     // Email checkbox.
                this.grid1.AddCell(i, 2, 130, 0,false);             // Action.
                this.grid1.AddCell(i, 2, 10, 0, false);             // Preset parameter.
                this.grid1.AddCell(i, 2, 130, 0, false);            // Profile parameter.
            }
        }

        /// <summary>
        /// Call this method before setting an unit profile.
        /// </summary>
        /// <param name="bFixed">True for a fixed camera and false in any other case.</param>
        public void SetAsFixedCamera(bool bFixed)
        {
            // The lists are rebuilt before the field changes, so each selection is decoded with
            // the old mapping and encoded with the new one. Example: non-fixed index 4, Apply
            // Profile, becomes fixed index 2.
            if (this.m_bLoaded)
            {
                this.FillListActions(this.m_bCameraFixed, bFixed);
            }

            // Before Load only the flag is stored; Load builds the lists from it.
            this.m_bCameraFixed = bFixed;
        }

        private void FillGrid()
        {
            this.FillInputNames();
            // Passing the same type twice keeps each current selection under an unchanged mapping.
            // Any index of zero or below decodes to None.
            this.FillListActions(this.m_bCameraFixed, this.m_bCameraFixed);
        }

        // Called from FillGrid() at loading and from SetAsFixedCamera() after model change.
        private void FillListActions(bool bPreviousFixed, bool bNewFixed)
        {
            // There are now at least three cases: None, PTZ action and other actions.
            // PTZ action could be calling a preset and interrupting the ptz.

            for (int i = 0; i < 64; i++)
            {
                // The selection is read before ListClear, which can lose it.
                int nList = this.grid1.GetSelectedIndex(i, 3);
                int nAction = ListIndexToAction(bPreviousFixed, nList);

                // Subset sometimes erases the selected so keep the same action here.
                this.grid1.ListClear(i, 3);
                this.grid1.ListAdd(i, 3, this.m_sOemAction0);           // "None".
                // Call Preset and Interrupt PTZ are offered only when the camera is not fixed.
                if (!bNewFixed)
                {
                    this.grid1.ListAdd(i, 3, this.m_sOemAction1);       // "Call preset".
                    this.grid1.ListAdd(i, 3, this.m_sOemAction2);       // "Interrupt PTZ".
                }

                this.grid1.ListAdd(i, 3, this.m_sOemAction3);           // "Interrupt Detection".
                this.grid1.ListAdd(i, 3, this.m_sOemAction4);           // "Apply Profile".

                // Example: non-fixed index 1, Call Preset, has no fixed entry and becomes fixed
                // index 1, Interrupt Detection.
                nList = this.ActionToListIndex(bNewFixed, nAction);
                this.grid1.SetSelectedIndex(i, 3, nList);
            }
        }

        // This returns the action corresponding to the list index depending on the camera type.
        private int ListIndexToAction(bool bFixed, int nIdx)
        {
            // Zero and negative indexes, including no selection, give None.
            if (nIdx <= 0)
            {
                return ACTION_NONE;
            }

            if (bFixed)
            {
                // 1 for interrupt detection and 2 for apply profile.
                if (nIdx == 1)
                {
                    return ACTION_INTERRUPT_DETECTION;
                }
                else if (nIdx == 2)
                {
                    return ACTION_APPLY_PROFILE;
                }
                else
                {
                    // Any fixed-list index above 2 falls back to Interrupt Detection.
                    return ACTION_INTERRUPT_DETECTION;
                }
            }
            else
            {
                // None, call preset, interrupt PTZ, interrupt detection, apply profile are in this same sequence.
                if (nIdx >= ACTION_COUNT)
                {
                    // An index past the full list gives None instead of an undefined code.
                    return ACTION_NONE;
                }
            }

            return nIdx;
        }

        // This resturns the list index corresponding to the action depending on the camera type.
        // nAction must be passed as zero if there is no valid value or for no action.
        // That does not set the engine to no action.
        private int ActionToListIndex(bool bFixed, int nAction)
        {
            // Zero, negative and unknown-as-zero codes select the first entry, None.
            if (nAction <= ACTION_NONE)
            {
                return 0;
            }

            if (bFixed)
            {
                if (nAction == ACTION_INTERRUPT_DETECTION)
                {
                    return 1;
                }
                else if (nAction == ACTION_APPLY_PROFILE)
                {
                    return 2;
                }
                else
                {
                    // Call Preset, Interrupt PTZ and codes above 4 have no fixed entry and map to
                    // position 1, Interrupt Detection.
                    return 1;
                }
            }
            else
            {
                // None, call preset, interrupt PTZ, interrupt detection, apply profile are in this same sequence.
                if (nAction >= ACTION_COUNT)
                {
                    // Codes of 5 or more select position 0, None.
                    return ACTION_NONE;
                }
            }

            return nAction;
        }

        private void FillInputNames()
        {
            // "Input"/"Entrada"/Entrée/Eingang + " " + "1"/"2"...
            for (int i = 0; i < 64; i++)
            {
                // With default captions, row 2 reads "Input 3:".
                this.grid1.SetText(i, 0, this.m_sOemInput + " " + this.m_sPinName[i] + ":");
            }
        }

        /// <summary>
        /// Disable one parameter input pin row.
        /// </summary>
        /// <param name="nRow">Input pin.</param>
        /// <param name="bEnable">Enable/Disable.</param>
        public void EnableRow(int nRow, bool bEnable)
        {
            // Out-of-range rows are ignored.
            if (nRow >= 0 && nRow < 64)
            {
                this.m_bRowEnabled[nRow] = bEnable;
                if (this.m_bLoaded)
                {
                    this.EnableControls();
                }
            }
        }

        /// <summary>
        /// Disable an alarm input grid column.
        /// </summary>
        /// <param name="nCol">Column.</param>
        /// <param name="bEnable">Enable/Disable.</param>
        public void EnableCol(int nCol, bool bEnable)
        {
            if (nCol >= 0 && nCol < COL_COUNT)
            {
                this.m_bColEnabled[nCol] = bEnable;
                if (this.m_bLoaded)
                {
                    this.EnableControls();
                }
            }
        }

        /// <summary>
        /// Load all strings from skin referenced by PATH_OEM_LANG.
        /// </summary>
        /// <param name="oPath">Path to the main skin folder, PATH_OEM_LANG for the active language.</param>
        /// <param name="sLang">Language three letter suffix.</param>
        public void LoadOemSkin(string oPath, string sLang)
        {
            // Captions are replaced only when the path is accepted; otherwise the previous ones
            // stay. Each Read falls back to its third argument, and for LB_INPUT that is "Input
            // Pin", not the initial "Input".
            if (this.m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\" + sLang + @"\", "Alarm.ini"))
            {
                // All strings with a matching tag name are initialized.
                this.m_oIniFile.LoadOemStringsFromTag(this.Controls);

                // This is a custom method since the grid contents are bundled in an string array. This control has no CallBack() version of it.
                this.m_sOemInput = this.m_oIniFile.Read("LABELS", "LB_INPUT", "Input Pin");
                this.m_sOemAction0 = this.m_oIniFile.Read("LABELS", "LB_ACTION0", "None");
                this.m_sOemAction1 = this.m_oIniFile.Read("LABELS", "LB_ACTION1", "Call Preset");
                this.m_sOemAction2 = this.m_oIniFile.Read("LABELS", "LB_ACTION2", "Interrupt PTZ");
                this.m_sOemAction3 = this.m_oIniFile.Read("LABELS", "LB_ACTION3", "Interrupt Detection");
                this.m_sOemAction4 = this.m_oIniFile.Read("LABELS", "LB_ACTION4", "Apply Profile");
                this.m_sOemParameterNone = this.m_oIniFile.Read("LABELS", "LB_PARAMETER_NONE", "None");

                if (this.m_bLoaded)
                {
                    // Refills labels and action lists with the new captions. The selections are
                    // kept because FillGrid passes the same camera type twice.
                    this.FillGrid();
                }
            }
        }

        // The list contents identifier is not the preset or profile index perse so names are also shown.

        /// <summary>
        /// Clear the contents of the preset list.
        /// </summary>
        public void ClearPresetList()
        {
            // Names are added to every row in the same order, so after ClearPresetList a given
            // list position means the same preset on all 64 rows.
            for (int i = 0; i < 64; i++)
            {
                this.grid1.ListClear(i, COL_PARAM_PRESET);
            }
        }

        /// <summary>
        /// Add the next preset name to the list.
        /// </summary>
        /// <param name="sName">Preset name.</param>
        public void AddPreset(string sName)
        {
            for (int i = 0; i < 64; i++)
            {
                this.grid1.ListAdd(i, COL_PARAM_PRESET, sName);
            }
        }
        
        /// <summary>
        /// Clear the contents of the profile list.
        /// </summary>
        public void ClearProfileList()
        {
            for (int i = 0; i < 64; i++)
            {
                this.grid1.ListClear(i, COL_PARAM_PROFILE);
            }
        }

        /// <summary>
        /// Add the next profile name to the list.
        /// </summary>
        /// <param name="sName">Profile name.</param>
        public void AddProfile(string sName)
        {
            for (int i = 0; i < 64; i++)
            {
                // As with presets, profile positions follow the order of AddProfile calls after
                // ClearProfileList.
                this.grid1.ListAdd(i, COL_PARAM_PROFILE, sName);
            }
        }

        /// <summary>
        /// Set an alarm input line.
        /// </summary>
        /// <param name="nInputNo">Alarm input number.</param>
        /// <param name="bRecord">Record enabled.</param>
        /// <param name="bEmail">Email enabled.</param>
        /// <param name="nAction">Action.</param>
        /// <param name="nParameter">Preset or profiles index.</param>
        public void SetAlarmInput(int nInputNo, bool bRecord, bool bEmail, int nAction, int nParameter)
        {
            // Invalid input numbers leave the grid unchanged.
            if (nInputNo < 0 || nInputNo >= 64)
            {
                return;
            }

            this.grid1.SetCheck(nInputNo, 1, bRecord);
            this.grid1.SetCheck(nInputNo, 2, bEmail);

            // The code is encoded with the current camera type, so SetAsFixedCamera must come
            // first. On a fixed camera, Call Preset is stored as Interrupt Detection.
            int nList = this.ActionToListIndex(this.m_bCameraFixed, nAction);

            this.grid1.SetSelectedIndex(nInputNo, 3, nList);

            // Avoid out of range indexes. Zero in any case valid for no parameter.
            if (nParameter < 0)
            {
                // Negative parameters become 0, the first list entry.
                nParameter = 0;
            }

            // Store value in both child combo boxes. Each enables itself at EnableControls(), filters and hides.
            this.grid1.SetSelectedIndex(nInputNo, 4, nParameter);
            // The same index goes into both lists. EnableControls then enables and sizes only the
            // one the action uses, so the other keeps a stale value.
            this.grid1.SetSelectedIndex(nInputNo, 5, nParameter);

            // This has no effect before Load or inside a batch.
            this.EnableControls();
        }

        /// <summary>
        /// Retrieve an alarm input line.
        /// </summary>
        /// <param name="nInputNo">Alarm input number.</param>
        /// <param name="bRecord">Record enabled.</param>
        /// <param name="bEmail">Email enabled.</param>
        /// <param name="nAction">Action.</param>
        /// <param name="nParameter">Preset or profiles index.</param>
        /// <returns>The inlut number is valid.</returns>
        public bool GetAlarmInput(int nInputNo, ref bool bRecord, ref bool bEmail, ref int nAction, ref int nParameter)
        {
            if (nInputNo < 0 || nInputNo >= 64)
            {
                return false;
            }

            bRecord = this.grid1.GetCheck(nInputNo, 1);
            bEmail = this.grid1.GetCheck(nInputNo, 2);

            int nList = this.grid1.GetSelectedIndex(nInputNo, 3);

            // It is decoded with the same camera type used when the lists were filled; an index of
            // zero or below reads back as None.
            nAction = this.ListIndexToAction(this.m_bCameraFixed, nList);

            // Transparent to out of range ans action changed to NONE.
            nParameter = this.grid1.GetSelectedIndex(nInputNo, 4);

            // The parameter comes from the preset list unless the action is Apply Profile. For
            // None or Interrupt actions the preset list's index is still returned.
            if (nAction == ACTION_APPLY_PROFILE)
            {
                nParameter = this.grid1.GetSelectedIndex(nInputNo, 5);
            }

            return true;
        }

        private void grid1_CellChanged(object sender, GridEventArgs e)
        {
            // Only changes in the action column affect other cells, through the parameter columns'
            // enabling and widths.
            if (e.nCellNo == 3)
            {
                this.EnableControls();
            }
        }

        /// <summary>
        /// Disable visibility updates for a moment.
        /// </summary>
        public void BatchModeBegin()
        {
            this.m_bBatchMode = true;
        }

        /// <summary>
        /// Enable visibility updates and set correct state.
        /// </summary>
        public void BatchModeEnd()
        {
            this.m_bBatchMode = false;
            // One full pass restores every cell's enabling, widths and row visibility after the
            // batch.
            this.EnableControls();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.grid1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.grid1.BorderSize = 0;
            this.grid1.GridBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.grid1.GridFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid1.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.grid1.HeaderForeColor = System.Drawing.Color.Black;
            this.grid1.HighlightBackground = false;
            this.grid1.HotTrack = false;
            this.grid1.LineBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(670, 262);
            this.grid1.TabIndex = 1;
            this.grid1.CellChanged += new GarneNix.GridEventHandler(this.grid1_CellChanged);
            // 
            // AlarmInputGridFixed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grid1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AlarmInputGridFixed";
            this.Size = new System.Drawing.Size(687, 474);
            this.Load += new System.EventHandler(this.AlarmInputGridFixed_Load);
            this.Resize += new System.EventHandler(this.AlarmInputGridFixed_Resize);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
