/*
 * Hosts a camera-or-system alarm configuration panel whose state lives in four grid controls:
 * gridIn2 for input trigger rules, gridOut for per-camera fixed event outputs, gridOut2 for
 * zone-based variable outputs, and gridOutSys for the system-wide outputs. The host fills it in a
 * fixed order: SetDevices (which also supplies pin counts and names to the grids), then
 * LoadOemSkin, then the rows through Add/Set calls, usually wrapped in BeginFillGUI/EndFillGUI.
 * Afterwards it reads the rows back through the Get methods. EnableControls is the single place
 * that recomputes visibility and enabled state from m_bSystemMode, m_bHealthMode,
 * m_bInputsAvailable, the Input/Output push buttons and the grid selections, and nearly every
 * handler ends by calling it. Trigger strings built in BtnAddInput_ButtonClick are parsed back by
 * TriggerToDesc to produce the two description columns shown in gridIn2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalraRo;
using BriveVan;
using GarneNix;
using VstTools;

namespace DialogInterface
{
    public partial class AlarmDlg : UserControl
    {
        public AlarmDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Captions folder root and language passed on to the trigger picker; both are set by
        /// LoadOemSkin.
        /// </summary>
        private string m_sOemPath = "";
        private string m_sOemLang = "English";

        /// <summary>
        /// Starts true so the input grid shows before SetDevices runs; SetDevices recomputes it
        /// from the pin, event trigger and Maxibus counts.
        /// </summary>
        bool m_bInputsAvailable = true;
        
        /// <summary>
        /// True while the System button is active; it hides every per-camera control and shows
        /// gridOutSys instead of gridOut.
        /// </summary>
        bool m_bSystemMode = false;
       
        /// <summary>
        /// This list and the four below are parallel lists indexed by device number, so entry n of
        /// each list describes device n. Code that loops over m_alarmDevices indexes the others
        /// with the same n and needs them to be at least as long.
        /// </summary>
        private List<stAlarmDevice> m_alarmDevices = new List<stAlarmDevice>();

        private List<AlarmPins> m_inputPins = new List<AlarmPins>();
        private List<AlarmPins> m_outputPins = new List<AlarmPins>();
        private List<EventTriggers> m_oEventTriggersList = new List<EventTriggers>();
        private List<Maxibus> m_oMaxibusList = new List<Maxibus>();

        /// <summary>
        /// Holds the trigger picker only while it is shown modally, so that CloseSubForms can close
        /// it from outside; it is null at all other times.
        /// </summary>
        private Form m_oSubForm = null;

        /// <summary>
        /// Set by EnableAlarmOutputVariable; when false, gridOut2, its buttons and its header
        /// labels stay visible but are disabled.
        /// </summary>
        bool m_bGridVariableEnabled = true;

        /// <summary>
        /// Reused by every LoadOemSkin call, which repoints it at the caption file of the requested
        /// language.
        /// </summary>
        CIniFileTools m_oIniFile = new CIniFileTools();

        /// <summary>
        /// Both panels are moved to the same left position so they overlap like tabs;
        /// EnableControls then shows only the one whose button is pushed.
        /// </summary>
        private void AlarmDlg_Load(object sender, EventArgs e)
        {
            panelAlarmInput.Left = panelAlarmOutput.Left;
            
            // gridOutSys takes the place of gridOut, so switching to system mode swaps the grids
            // without the layout moving.
            gridOutSys.Location = gridOut.Location;
            gridOutSys.Size = gridOut.Size;
            EnableControls();
            ResizeControls();
        }

        /// <summary>
        /// Passed to the trigger picker and to MsgBox.ShowModal; the default is true.
        /// </summary>
        private bool m_bEmbeddedMode = true;

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }
        #region control events

        /// <summary>
        /// Accept and Cancel only raise events; reading the grid values back and closing the panel
        /// is left to the host's handlers.
        /// </summary>
        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            EventArgs oEventArgs = new EventArgs();
            this.OnButtonAccept(oEventArgs);
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            EventArgs oEventArgs = new EventArgs();
            this.OnButtonCancel(oEventArgs);
        }

        public IntPtr GetHeaderVideoWnd()
        {
            return configCameraSelector1.GetVideoWnd();
        }

        /// <summary>
        /// The event is raised before m_bSystemMode is cleared, so a handler that queries this
        /// panel still sees the previous mode.
        /// </summary>
        private void configCameraSelector1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            this.OnButtonCamera(e);
            m_bSystemMode = false;
            EnableControls();
        }

        /// <summary>
        /// Recomputes the whole UI state from the mode flags and the grid selections, and is
        /// therefore safe to call after any change. Controls specific to variable outputs need both
        /// !m_bSystemMode and !m_bHealthMode, while the rest depend only on system mode. For
        /// example, in health mode on a camera gridOut is shown but gridOut2, its group box, its
        /// labels and Add/Delete are hidden.
        /// </summary>
        private void EnableControls()
        {
            //video
            configCameraSelector1.VideoVisible = !m_bSystemMode;

            //grids
            gridIn2.Visible = (!m_bSystemMode && m_bInputsAvailable);
            gridOut.Visible = !m_bSystemMode;
            gridOut2.Visible = !m_bSystemMode && !m_bHealthMode;
            gridOutSys.Visible = m_bSystemMode;
            groupOutputVariable.Visible = !m_bSystemMode && !m_bHealthMode;
            lbZoneType.Visible = !m_bSystemMode && !m_bHealthMode;
            lbPattern.Visible = !m_bSystemMode && !m_bHealthMode;
            lbZone.Visible = !m_bSystemMode && !m_bHealthMode;
            lbOutAlarmInput2.Visible = !m_bSystemMode && !m_bHealthMode;
            lbOutEmail2.Visible = !m_bSystemMode && !m_bHealthMode;
            lbOutMaxOccurrence2.Visible = !m_bSystemMode && !m_bHealthMode;
            lbOutMinPresence2.Visible = !m_bSystemMode && !m_bHealthMode;
            lbOutCms2.Visible = !m_bSystemMode && !m_bHealthMode;
            lbOutPush2.Visible = !m_bSystemMode && !m_bHealthMode;
            lbOutObjectType2.Visible = !m_bSystemMode && !m_bHealthMode;
            lbOutRec2.Visible = !m_bSystemMode && !m_bHealthMode;
            lbOutRelay2.Visible = !m_bSystemMode && !m_bHealthMode;
            BtnAdd.Visible = !m_bSystemMode && !m_bHealthMode;
            BtnDelete.Visible = !m_bSystemMode && !m_bHealthMode;
            lbInAction.Visible = !m_bSystemMode;
            lbInEmail.Visible = !m_bSystemMode;
            lbInCms.Visible = !m_bSystemMode;
            lbInPush.Visible = !m_bSystemMode;
            lbInParameter.Visible = !m_bSystemMode;
            lbInRec.Visible = !m_bSystemMode;

            //pattern
            comboPattern.Visible = !m_bSystemMode;
            BtnPattern.Visible = !m_bSystemMode;
            BtnOutput.Visible = !m_bSystemMode;
            BtnInput.Visible = !m_bSystemMode;

            // A selection is forced onto the first variable-output row when rows exist but none is
            // selected, so Delete has a target; with zero rows nIndex stays -1 and Delete is
            // disabled.
            int nIndex = gridOut2.GetSelectedLine();
            int nCount = gridOut2.GetLineCount();
            if ((nIndex < 0) && (nCount > 0))
            {
                gridOut2.SelectLine(0);
            }

            nIndex = gridOut2.GetSelectedLine();

            gridOut2.Enabled = m_bGridVariableEnabled;
            BtnAdd.Enabled = m_bGridVariableEnabled;
            // The selection is read again because SelectLine above may have changed it.
            BtnDelete.Enabled = (nIndex >= 0) && m_bGridVariableEnabled;
            lbZoneType.Enabled = m_bGridVariableEnabled;
            lbPattern.Enabled = m_bGridVariableEnabled;
            lbZone.Enabled = m_bGridVariableEnabled;
            lbOutObjectType2.Enabled = m_bGridVariableEnabled;
            lbOutRelay2.Enabled = m_bGridVariableEnabled;
            lbOutRec2.Enabled = m_bGridVariableEnabled;
            lbOutEmail2.Enabled = m_bGridVariableEnabled;
            lbOutCms2.Enabled = m_bGridVariableEnabled;
            lbOutPush2.Enabled = m_bGridVariableEnabled;
            lbOutMinPresence2.Enabled = m_bGridVariableEnabled;
            lbOutMaxOccurrence2.Enabled = m_bGridVariableEnabled;
            lbOutAlarmInput2.Enabled = m_bGridVariableEnabled;

            //input
            BtnDeleteInput.Enabled = (gridIn2.GetSelectedLine() >= 0);

            // BtnInput and BtnOutput act as a tab pair. In system mode the input panel is always
            // hidden, which is why ButtonSystem forces Output to be pushed.
            panelAlarmInput.Visible = BtnInput.Pushed && !m_bSystemMode;
            panelAlarmOutput.Visible = BtnOutput.Pushed;

            int nCurrLine = gridIn2.GetSelectedLine();
            // Up needs a row above and Down a row below. For example, with 3 rows and row 2
            // selected, Up is enabled (2 > 0) and Down is disabled (2 < 2 fails); with nothing
            // selected (-1) both are disabled.
            BtnUp.Enabled = (nCurrLine > 0);
            BtnDown.Enabled = (nCurrLine >= 0) && (nCurrLine < (gridIn2.GetLineCount() - 1));

            //no device
            BtnAddInput.Enabled = m_bInputsAvailable;
        }

        /// <summary>
        /// Must be paired with EndFillGUI: it hides all four grids and puts gridIn2 into batch mode
        /// while the host adds many rows.
        /// </summary>
        public void BeginFillGUI()
        {
            gridIn2.Visible = false;
            gridOut.Visible = false;
            gridOut2.Visible = false;
            gridOutSys.Visible = false;

            gridIn2.BatchModeBegin();
        }

        /// <summary>
        /// Ends batch mode on gridIn2 first, then restores grid visibility from the mode flags. For
        /// gridOut2 only system mode is checked here, whereas EnableControls also checks health
        /// mode.
        /// </summary>
        public void EndFillGUI()
        {
            gridIn2.BatchModeEnd();

            gridIn2.Visible = (!m_bSystemMode && m_bInputsAvailable);
            gridOut.Visible = !m_bSystemMode;
            gridOut2.Visible = !m_bSystemMode;
            gridOutSys.Visible = m_bSystemMode;
        }

        #endregion

        #region public interface

        public int CameraCount
        {
            get { return configCameraSelector1.CameraCount; }
            set { configCameraSelector1.CameraCount = value; }
        }

        public void SetAllCameraNames(string[] arr)
        {
            configCameraSelector1.SetAllCameraNames(arr);
        }

        /// <summary>
        /// Clears system mode but does not call EnableControls, so the visibility of the controls
        /// is only reapplied the next time EnableControls runs, for example through ResizeEnd or
        /// LoadOemSkin.
        /// </summary>
        public void SelectCamera(int nIndex)
        {
            configCameraSelector1.SelectCamera(nIndex);
            m_bSystemMode = false;
        }

        public int GetSelectedCamera()
        {
            return configCameraSelector1.GetSelectedCamera();
        }

        public void LockCamera(int nIndex, bool bLocked)
        {
            configCameraSelector1.LockCamera(nIndex, bLocked);
        }

        public void SetCameraType(int nIndex, int nType)
        {
            configCameraSelector1.SetCameraType(nIndex, nType);
        }

        public void SetAsFixedCamera(bool bFixed)
        {
            gridIn2.SetAsFixedCamera(bFixed);
        }

        /// <summary>
        /// Set only by LoadOemSkin; it is forwarded to gridOut and hides the variable-output
        /// section in EnableControls.
        /// </summary>
        private bool m_bHealthMode = false;

        /// <summary>
        /// Only the physical pin count is passed to the grids. The event trigger and Maxibus counts
        /// only decide whether any input source exists at all, which in turn controls whether the
        /// input grid is shown.
        /// </summary>
        private void SetAvailableAlarmInputCount(int nInputCount, int nEventTriggersCount, int nMaxibusCount)
        {
            gridOut.SetAvailableAlarmInputCount(nInputCount);
            gridOut2.SetAvailableAlarmInputCount(nInputCount);
            gridOutSys.SetAvailableAlarmInputCount(nInputCount);
            gridIn2.SetAvailableAlarmInputCount( nInputCount );
            
            // Any one source is enough: for example, 0 pins, 0 event trigger entries and 1 Maxibus
            // entry still make inputs available and hide the "no input device" message.
            m_bInputsAvailable = (nInputCount > 0) || (nEventTriggersCount > 0) || (nMaxibusCount > 0);

            lbNoInputDevice.Visible = !m_bInputsAvailable;
            lbInRec.Visible = m_bInputsAvailable;
            lbInEmail.Visible = m_bInputsAvailable;
            lbInCms.Visible = m_bInputsAvailable;
            lbInPush.Visible = m_bInputsAvailable;
            lbInAction.Visible = m_bInputsAvailable;
            lbInParameter.Visible = m_bInputsAvailable;
            gridIn2.Visible = (!m_bSystemMode && m_bInputsAvailable);
        }

        /// <summary>
        /// Gives the same output-pin total to all three output grids so their relay columns match.
        /// </summary>
        private void SetAvailableAlarmOutputCount(int nOutputCount)
        {
            gridOut.SetAvailableAlarmOutputCount(nOutputCount);
            gridOut2.SetAvailableAlarmOutputCount(nOutputCount);
            gridOutSys.SetAvailableAlarmOutputCount(nOutputCount);
        }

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
            comboPattern.SelectedIndex = nIndex;
        }

        public int GetPattern()
        {
            return comboPattern.SelectedIndex;
        }

        /// <summary>
        /// The nIndex rows address gridOut for the selected camera, while the System variants below
        /// address gridOutSys; the argument layout is the same in both.
        /// </summary>
        public void SetAlarmOutputFixed(int nIndex, int nInputCondition, ulong nRelays, uint nActions, int nMinPresence, int nMaxOccurrence)
        {
            gridOut.SetAlarmOutput(nIndex, nInputCondition, nRelays, nActions, nMinPresence, nMaxOccurrence);
        }

        public void GetAlarmOutputFixed(int nIndex, ref int nInputCondition, ref ulong nRelays, ref uint nActions, ref int nMinPresence, ref int nMaxOccurrence)
        {
            gridOut.GetAlarmOutput(nIndex, ref nInputCondition, ref nRelays, ref nActions, ref nMinPresence, ref nMaxOccurrence);
        }

        public void SetAlarmOutputSystem(int nIndex, int nInputCondition, ulong nRelays, uint nActions, int nMinPresence, int nMaxOccurrence)
        {
            gridOutSys.SetAlarmOutput(nIndex, nInputCondition, nRelays, nActions, nMinPresence, nMaxOccurrence);
        }

        public void GetAlarmOutputSystem(int nIndex, ref int nInputCondition, ref ulong nRelays, ref uint nActions, ref int nMinPresence, ref int nMaxOccurrence)
        {
            gridOutSys.GetAlarmOutput(nIndex, ref nInputCondition, ref nRelays, ref nActions, ref nMinPresence, ref nMaxOccurrence);
        }

        public void ClearAllAlarmOutputVariable()
        {
            gridOut2.ClearAll();
        }

        public int GetAlarmOutputVariableCount()
        {
            return gridOut2.GetLineCount();
        }

        public void AddZonePattern(int nZoneType, string sName)
        {
            gridOut2.AddZonePattern( nZoneType, sName );
        }

        public void AddZone(int nZoneType, int nPatternNo, string sName)
        {
            gridOut2.AddZone(nZoneType, nPatternNo, sName);
        }

        /// <summary>
        /// Reads back a row of gridOut2 in the same field order that AddAlarmOutputVariable uses to
        /// write it, so the values round-trip.
        /// </summary>
        public void GetAlarmOutputVariable(int nIndex, 
                                            ref int nZoneType,
                                            ref int nZonePatternNo, 
                                            ref int nZoneNo, 
                                            ref int nObjectType, 
                                            ref int nInputCondition, 
                                            ref ulong nRelays, 
                                            ref uint nActions, 
                                            ref int nMinPresence, 
                                            ref int nMaxOccurrence)
        {
            gridOut2.GetLine(nIndex, 
                                ref nZoneType,
                                ref nZonePatternNo, 
                                ref nZoneNo, 
                                ref nObjectType, 
                                ref nInputCondition, 
                                ref nRelays, 
                                ref nActions, 
                                ref nMinPresence, 
                                ref nMaxOccurrence);
        }

        /// <summary>
        /// Pin numbers are flat across all devices, as assigned in SetDevices, and each pin is
        /// applied to all three output grids so they stay consistent.
        /// </summary>
        private void EnableAlarmOutputPin(int nOutputNo, bool bEnable)
        {
            gridOut.EnableAlarmOutputPin( nOutputNo, bEnable);
            gridOut2.EnableAlarmOutputPin(nOutputNo, bEnable);
            gridOutSys.EnableAlarmOutputPin(nOutputNo, bEnable);
        }

        private void SetAlarmOutputPinName(int nOutputNo, string sName)
        {
            gridOut.SetAlarmOutputPinName( nOutputNo, sName);
            gridOut2.SetAlarmOutputPinName(nOutputNo, sName);
            gridOutSys.SetAlarmOutputPinName(nOutputNo, sName);
        }

        /// <summary>
        /// Only the medium-length label reaches the grids; the short and long labels are accepted
        /// but not used here.
        /// </summary>
        private void SetAlarmInputPinName(int nInputNo, string sShortName, string sMediumName, string sLongName)
        {
            gridOut.SetAlarmInputPinName(nInputNo, sMediumName);
            gridOut2.SetAlarmInputPinName(nInputNo, sMediumName);
            gridOutSys.SetAlarmInputPinName(nInputNo, sMediumName);
        }

        

        public void EnableRowOutputSystem(int nRow,bool bEnable)
        {
            gridOutSys.EnableRow(nRow, bEnable);
        }

        public void EnableColOutputSystem(int nCol, bool bEnable)
        {
            gridOutSys.EnableCol(nCol, bEnable);
        }

        public void EnableRowOutputFixed(int nRow, bool bEnable)
        {
            gridOut.EnableRow( nRow, bEnable);
        }

        public void EnableColOutputFixed(int nCol, bool bEnable)
        {
            gridOut.EnableCol(nCol, bEnable);
        }

        public void EnableColOutputVariable(int nCol, bool bEnable)
        {
            gridOut2.EnableCol(nCol, bEnable);
        }
        
        public void EnableColInput(int nCol, bool bEnable)
        {
            gridIn2.EnableCol(nCol, bEnable);
        }

        /// <summary>
        /// Stores the flag and refreshes at once, because the enabled state is applied only inside
        /// EnableControls.
        /// </summary>
        public void EnableAlarmOutputVariable(bool bEnable)
        {
            m_bGridVariableEnabled = bEnable;
            EnableControls();
        }

        public void ClearAlarmInputs()
        {
            gridIn2.ClearAll();
        }

        /// <summary>
        /// The trigger string is stored unchanged in the row, and the two descriptions are derived
        /// from it at add time using the current device lists. SetDevices must therefore run first,
        /// or the descriptions fall back to the raw trigger.
        /// </summary>
        public void AddAlarmInput(string sTrigger, bool bRecord, bool bEmail, bool bCms, bool bPush, int nAction, int nParameter)
        {
            string sDesc1 = "";
            string sDesc2 = "";
            TriggerToDesc(sTrigger, ref sDesc1, ref sDesc2);

            gridIn2.AddLine(sDesc1, 
                            sDesc2,
                            sTrigger,
                            bRecord,
                            bEmail,
                            bCms,
                            bPush,
                            nAction,
                            nParameter);
        }

        public int GetAlarmInputCount()
        {
            return gridIn2.GetCount();
        }

        /// <summary>
        /// Returns the raw trigger string, not the descriptions, so a host can save it and pass it
        /// back to AddAlarmInput later.
        /// </summary>
        public void GetAlarmInput(int nIdx, ref string sTrigger, ref bool bRecord, ref bool bEmail, ref bool bCms, ref bool bPush, ref int nAction, ref int nParameter)
        {
            gridIn2.GetLine(nIdx, ref sTrigger, ref bRecord, ref bEmail, ref bCms, ref bPush, ref nAction, ref nParameter);
        }

        #endregion

        /// <summary>
        /// The line count taken before adding equals the index of the new row, which is then
        /// selected. The row starts with every field set to zero.
        /// </summary>
        private void BtnAdd_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nLine = gridOut2.GetLineCount();

            gridOut2.AddLine(0, 0, 0, 0, 0, 0, 0, 0, 0);
            gridOut2.SelectLine(nLine);
            EnableControls();
        }

        /// <summary>
        /// Does nothing when no row is selected; EnableControls then selects row 0 again if any
        /// rows remain.
        /// </summary>
        private void BtnDelete_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nLine = gridOut2.GetSelectedLine();
            if (nLine >= 0)
            {
                gridOut2.DeleteLine( nLine );
            }
            EnableControls();
        }

        private void gridOut2_LineSelected(object sender, SimpleEventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// Pushing one tab button releases the other before the panels are recomputed.
        /// </summary>
        private void BtnInput_ButtonClick(object sender, ButtonEventArgs e)
        {
            BtnOutput.Pushed = false;
            EnableControls();
        }

        private void BtnOutput_ButtonClick(object sender, ButtonEventArgs e)
        {
            BtnInput.Pushed = false;
            EnableControls();
        }

        public void ClearPresetList()
        {
            gridIn2.ClearPresetList();
        }

        public void AddPreset(string sName)
        {
            gridIn2.AddPreset(sName);
        }

        public void ClearProfileList()
        {
            gridIn2.ClearProfileList();
        }

        public void AddProfile(string sName)
        {
            gridIn2.AddProfile( sName );
        }

        public void AddAlarmOutputVariable(int nZoneType, int nZonePatternNo, int nZoneNo, int nObjectType, int nInputCondition, ulong nRelays, uint nActions, int nMinPresence, int nMaxOccurrence)
        {
            gridOut2.AddLine(nZoneType,
                             nZonePatternNo,
                             nZoneNo,
                             nObjectType,
                             nInputCondition,
                             nRelays,
                             nActions,
                             nMinPresence,
                             nMaxOccurrence);
        }

        public void BatchModeBegin()
        {
            gridIn2.BatchModeBegin();
        }

        public void BatchModeEnd()
        {
            gridIn2.BatchModeEnd();
        }

        /// <summary>
        /// System mode has no input panel, so the output tab is forced on and the input tab
        /// released before the refresh.
        /// </summary>
        private void configCameraSelector1_ButtonSystem(object sender, ButtonEventArgs e)
        {
            m_bSystemMode = true;
            BtnOutput.Pushed = true;
            BtnInput.Pushed = false;
            EnableControls();
        }

        /// <summary>
        /// Appends the bus address only when it is nonzero: name "Door" with address 12 gives "Door
        /// [Addr: 12]", and with address 0 just "Door".
        /// </summary>
        private string FormatMaxibusTreeNodeLabel(string sNodeName, int nNodeAddr)
        {
            string sResult = sNodeName;
            if (nNodeAddr != 0)
                sResult += " [Addr: " + nNodeAddr.ToString() + "]";
            return sResult;
        }

        /// <summary>
        /// Fills the trigger picker from the device lists, shows it modally, and adds the chosen
        /// trigger as a new input row. Trigger values take three forms,
        /// "DEV&lt;n&gt;|PIN&lt;m&gt;", "DEV&lt;n&gt;|&lt;event&gt;" and "DEV&lt;n&gt;|&lt;com
        /// name&gt;|NODEID&lt;id&gt;|&lt;event&gt;", and TriggerToDesc parses these same forms
        /// back.
        /// </summary>
        private void BtnAddInput_ButtonClick(object sender, ButtonEventArgs e)
        {
            AlarmAddTriggerForm oDlg = new AlarmAddTriggerForm(m_bEmbeddedMode);
            // Recorded so that CloseSubForms can close the modal picker while ShowDialog is
            // blocking.
            m_oSubForm = oDlg;

            int nCount = 0;
            for (int n=0 ; n<m_alarmDevices.Count ; n++)
            {
                oDlg.AddDevice(m_alarmDevices[n].Name);

                for (int n2 = 0; n2 < m_inputPins[n].nCount; n2++)
                {
                    // nCount runs across all devices, so only the first 64 input pins in total are
                    // offered. For example, with device 0 having 60 pins and device 1 having 8,
                    // device 1 offers pins 0 to 3 only.
                    if (nCount < 64)
                    {
                        string sValue = "DEV" + n.ToString() + "|PIN" + n2.ToString();
                        oDlg.AddInput(m_inputPins[n].sMediumLabel[n2], sValue);
                    }
                    ++nCount;
                }

                // Device events use the event text itself as the second field of the trigger
                // value.
                for (int n2 = 0; m_oEventTriggersList != null && n2 < m_oEventTriggersList[n].eventList.Count; n2++)
                {
                    string sValue = "DEV" + n.ToString() + "|" + m_oEventTriggersList[n].eventList[n2];
                    oDlg.AddDeviceEvent(m_oEventTriggersList[n].eventList[n2], sValue);
                }

                // A device with no com ports contributes neither its global Maxibus triggers nor
                // any node events.
                if (m_oMaxibusList != null && m_oMaxibusList[n].comList.Count > 0)
                {
                    for (int n2 = 0; n2 < m_oMaxibusList[n].globalTriggers.eventList.Count; n2++)
                    {
                        string sValue = "DEV" + n.ToString() + "|" + m_oMaxibusList[n].globalTriggers.eventList[n2];
                        oDlg.AddDeviceEvent(m_oMaxibusList[n].globalTriggers.eventList[n2], sValue);
                    }
                    for (int com = 0; com < m_oMaxibusList[n].comList.Count; com++)
                    {
                        oDlg.AddMaxibusCom(m_oMaxibusList[n].comList[com].oCom.sName);
                        for (int node = 0; node < m_oMaxibusList[n].comList[com].nodeList.Count; node++)
                        {
                            string sNodeLabel = FormatMaxibusTreeNodeLabel(m_oMaxibusList[n].comList[com].nodeList[node].sName,
                                                                           m_oMaxibusList[n].comList[com].nodeList[node].nAddr);
                            oDlg.AddMaxibusNode(sNodeLabel);
                            for (int eventNo = 0; eventNo < m_oMaxibusList[n].comList[com].nodeList[node].eventList.Count; eventNo++)
                            {
                                // The node is identified by nId rather than by its list position
                                // or bus address, so a saved trigger still resolves after the node
                                // list is reordered.
                                string sValue = "DEV" + n.ToString() + "|" + m_oMaxibusList[n].comList[com].oCom.sName +
                                                  "|NODEID" + m_oMaxibusList[n].comList[com].nodeList[node].nId.ToString() +
                                                  "|" + m_oMaxibusList[n].comList[com].nodeList[node].eventList[eventNo];
                                oDlg.AddMaxibusEvent(m_oMaxibusList[n].comList[com].nodeList[node].eventList[eventNo], sValue);
                            }
                        }
                    }
                }
            }

            // The picker gets the same caption path and language as this panel.
            oDlg.LoadOemSkin(m_sOemPath, m_sOemLang); 
            oDlg.ShowDialog(this);
            // Cleared right after the modal call returns, which happens whether the picker was
            // accepted or closed.
            m_oSubForm = null;

            if (oDlg.m_bAccepted)
            {
                string sTrigger = oDlg.GetSelectedTrigger();
                if (sTrigger != null)
                {
                    string sDesc1 = "";
                    string sDesc2 = "";
                    TriggerToDesc(sTrigger, ref sDesc1, ref sDesc2);

                    int nLine = gridIn2.GetLineCount();
                    // A new input row is added at the end with recording on and email, Cms, push,
                    // action and parameter off or zero, and is then selected.
                    gridIn2.AddLine(sDesc1, sDesc2, sTrigger, true, false, false, false, 0, 0);

                    gridIn2.SelectLine( nLine );
                    EnableControls();
                }
            }
        }

        private void BtnDeleteInput_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nLine = gridIn2.GetSelectedLine();
            if (nLine >= 0)
            {
                gridIn2.DeleteLine( nLine );
            }
            EnableControls();
        }

        /// <summary>
        /// Does nothing unless the trigger picker is currently open.
        /// </summary>
        public void CloseSubForms()
        {
            if (m_oSubForm != null)
            {
                m_oSubForm.Close();
            }
        }

        /// <summary>
        /// Stores the lists by reference (no copies) and derives from them the counts, flat pin
        /// numbering and names that the grids need. Each list is indexed by the device number used
        /// for m_alarmDevices, so inputPins and outputPins must have an entry for every device.
        /// </summary>
        public void SetDevices(List<stAlarmDevice> alarmDevices,
                               List<AlarmPins> inputPins,
                               List<AlarmPins> outputPins,
                               List<EventTriggers> eventTriggers,
                               List<Maxibus> maxibuses)
        {
            m_alarmDevices = alarmDevices;
            m_inputPins = inputPins;
            m_outputPins = outputPins;
            m_oEventTriggersList = eventTriggers;
            m_oMaxibusList = maxibuses;

            // The total pin count is the sum of nCount over all devices, for example 4 + 2 = 6.
            int nInputCount = 0;
            for (int nDev = 0; nDev < m_alarmDevices.Count; nDev++)
            {
                for (int n = 0; n < inputPins[nDev].nCount; n++)
                {
                    nInputCount++;
                }
            }

            // These count list entries, not the events inside them; a null list counts as zero.
            int nEvenTriggerCount = 0;
            if (eventTriggers != null)
            {
                nEvenTriggerCount = eventTriggers.Count();
            }

            int nMaxibusCount = 0;
            if (maxibuses != null)
            {
                nMaxibusCount = maxibuses.Count();
            }

            SetAvailableAlarmInputCount(nInputCount, nEvenTriggerCount, nMaxibusCount);

            
            int nOutputCount = 0;
            for (int nDev = 0; nDev < m_alarmDevices.Count; nDev++)
            {
                for (int n = 0; n < outputPins[nDev].nCount; n++)
                {
                    nOutputCount++;
                }
            }

            SetAvailableAlarmOutputCount(nOutputCount);

            // Input pins are numbered consecutively across devices. For example, device 0 with 4
            // pins gives pins 0 to 3, and device 1 with 2 pins gives pins 4 and 5.
            int nPin = 0;
            for (int nDev = 0; nDev < m_alarmDevices.Count; nDev++)
            {
                for (int nPins = 0; nPins < inputPins[nDev].nCount; nPins++)
                {
                    SetAlarmInputPinName(nPin, inputPins[nDev].sShortLabel[nPins], inputPins[nDev].sMediumLabel[nPins], inputPins[nDev].sLongLabel[nPins]);
                    nPin++;
                }
            }

            // Output numbering restarts at 0 and follows the same flat scheme as the inputs.
            nPin = 0;
            for (int nDev = 0; nDev < m_alarmDevices.Count; nDev++)
            {
                for (int nPins = 0; nPins < outputPins[nDev].nCount; nPins++)
                {
                    bool bEnabled = true;
                    
                    // Output pins of the three Reliability types are disabled in every output
                    // grid, but they still keep their pin number and name, so the numbering of
                    // later pins does not shift.
                    switch (outputPins[nDev].nType[nPins])
                    {
                        case EAlarmType.NormallyOpenReliability:
                        case EAlarmType.NormallyCloseReliability:
                        case EAlarmType.HeartbeatReliability:
                            bEnabled = false;
                            break;
                    }
                    EnableAlarmOutputPin(nPin, bEnabled );
                    SetAlarmOutputPinName( nPin, outputPins[nDev].sMediumLabel[nPins]);
                    nPin++;
                }
            }
        }

        /// <summary>
        /// Reorders trigger rows; the button is enabled only when a row exists above (or, for Down,
        /// below) the selected one.
        /// </summary>
        private void BtnUp_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nCur = gridIn2.GetSelectedLine();
            gridIn2.SwapLines(nCur, nCur - 1);
            EnableControls();
        }

        private void BtnDown_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nCur = gridIn2.GetSelectedLine();
            gridIn2.SwapLines(nCur, nCur + 1);
            EnableControls();
        }

        private void gridIn2_LineSelected(object sender, SimpleEventArgs e)
        {
            EnableControls();
        }
        
        /// <summary>
        /// Splits a trigger string into up to four '|' fields and produces a bracketed source text
        /// (sDesc1) and a detail text (sDesc2). A trigger without '|' is shown unchanged as sDesc1
        /// with an empty sDesc2, and a null trigger gives two empty strings.
        /// </summary>
        private void TriggerToDesc(string sTrigger, ref string sDesc1, ref string sDesc2)
        {
            sDesc1 = "";
            sDesc2 = "";

            if (sTrigger == null)
            {
                return;
            }

            sDesc1 = sTrigger;
            
            // Branches run in a fixed order: a pin match wins over a Maxibus match, which wins
            // over a device event.
            string[] arr = sTrigger.Split(new char[] { '|' });
            int nCount = arr.Length;
            // A trigger with only one field keeps the raw text as sDesc1.
            if (nCount <= 1)
            {
                return;
            }

            int nDev = -1;
            int nPin = -1;
            int nCom = -1;
            int nNodeId = -1;
            string sEvent = "";
            for (int n = 0; n < nCount; n++)
            {
                if ((n == 0) && arr[n].StartsWith("DEV"))
                {
                    int.TryParse(arr[n].Substring(3), out nDev);
                }
                if ((n == 1) && arr[n].StartsWith("PIN"))
                {
                    int.TryParse(arr[n].Substring(3), out nPin);
                }
                if ((n == 1) && arr[n].StartsWith("COM") && (nDev >= 0) && (m_oMaxibusList != null) && (nDev < m_oMaxibusList.Count))
                {
                    nCom = m_oMaxibusList[nDev].comList.FindIndex(c => c.oCom.sName == arr[n]) + 1;
                }
                if ((n == 2) && arr[n].StartsWith ("NODEID"))
                {
                    int.TryParse(arr[n].Substring(6), out nNodeId);
                }
                // For two fields the last field becomes the event, so "DEV1|Motion" gives nDev 1
                // and sEvent "Motion". For four fields the event is field 3, so
                // "DEV0|COM2|NODEID5|Door" gives nDev 0, nCom the 1-based position of the port
                // named COM2 in device 0's comList (0 if none has that name), nNodeId 5 and
                // sEvent "Door".
                if ((n == 3) || (nCount == 2))
                {
                    sEvent = arr[n];
                }
            }

            // "DEV0|PIN3" also sets sEvent to "PIN3", so the pin branch has to be tested first.
            if ((nDev >= 0) && (nPin >= 0))
            {
                DevicePinToDesc(nDev, nPin, ref sDesc1, ref sDesc2);
                return;
            }

            // A com position below 1 (no port of that name) falls through to the device-event
            // case, because MaxibusToDesc subtracts one from it to get a list index.
            if ((nDev >= 0) && (nCom >= 1))
            {
                MaxibusToDesc(nDev, nCom, nNodeId, sEvent, ref sDesc1, ref sDesc2);
                return;
            }

            if ((nDev >= 0) && (sEvent != ""))
            {
                DeviceEventToDesc(nDev, sEvent, ref sDesc1, ref sDesc2);
                return;
            }
        }

        /// <summary>
        /// An out-of-range device keeps the raw trigger as sDesc1 and an empty sDesc2.
        /// </summary>
        private void DevicePinToDesc(int nDev, int nPin, ref string sDesc1, ref string sDesc2)
        {
            if (nDev >= m_alarmDevices.Count)
            {
                return;
            }

            sDesc1 = "[" + m_alarmDevices[nDev].Name + "]";
            sDesc2 = m_inputPins[nDev].sMediumLabel[nPin];
        }

        private void DeviceEventToDesc(int nDev, string sEvent, ref string sDesc1, ref string sDesc2)
        {
            if (nDev >= m_alarmDevices.Count)
            {
                return;
            }

            sDesc1 = "[" + m_alarmDevices[nDev].Name + "]";
            sDesc2 = sEvent;
        }

        /// <summary>
        /// Builds "[device com]" followed by the node label, and uses the event text as the detail.
        /// For example, position 2 maps to comList[1], and node 5 at address 7 gives "[Dev ComName]
        /// Node [Addr: 7]".
        /// </summary>
        private void MaxibusToDesc(int nDev, int nCom, int nNodeId, string sEvent, ref string sDesc1, ref string sDesc2)
        {
            // Turns the 1-based com position found from the port name into a 0-based index into
            // comList.
            nCom--;

            if (nDev >= m_alarmDevices.Count)
            {
                return;
            }

            if (nCom >= m_oMaxibusList[nDev].comList.Count)
            {
                return;
            }

            string sCom = "[" + m_alarmDevices[nDev].Name + " " + m_oMaxibusList[nDev].comList[nCom].oCom.sName + "]";
            string sNode = "";
            // If no node has the given id the node part is left out; if several match, the last
            // one wins.
            foreach (MaxibusNode node in m_oMaxibusList[nDev].comList[nCom].nodeList)
            {
                if (node.nId == nNodeId)
                {
                    sNode = " " + FormatMaxibusTreeNodeLabel(node.sName, node.nAddr);
                }
            }

            sCom += sNode;

            sDesc1 = sCom;
            sDesc2 = sEvent;
        }

        private void AlarmDlg_Resize(object sender, EventArgs e)
        {
            
        }

        private void AlarmDlg_SizeChanged(object sender, EventArgs e)
        {
            ResizeControls();
        }

        /// <summary>
        /// Lays out the panel from its current size. Cancel sits 10 pixels from the right edge at
        /// the bottom, Accept 5 pixels to its left, and both panels stretch to 5 pixels from the
        /// right edge and 10 pixels above the buttons. For example, a width of 925 and 90-pixel
        /// buttons put Cancel at 825 and Accept at 730.
        /// </summary>
        private void ResizeControls()
        {
            configCameraSelector1.Width = this.Width;
            
            BtnCancel.Left = this.Width - BtnCancel.Width-10;
            BtnCancel.Top = this.Height - BtnCancel.Height;

            BtnAccept.Left = BtnCancel.Left - BtnAccept.Width - 5;
            BtnAccept.Top = BtnCancel.Top;

            // Both panels use panelAlarmOutput.Left because the Load handler placed them on top of
            // each other.
            panelAlarmInput.Width = this.Width - panelAlarmOutput.Left - 5;
            panelAlarmInput.Height = BtnAccept.Top - panelAlarmInput.Top - 10;

            panelAlarmOutput.Width = this.Width - panelAlarmOutput.Left - 5;
            panelAlarmOutput.Height = BtnAccept.Top - panelAlarmOutput.Top - 10;
        }

        /// <summary>
        /// Keeps the input-side buttons in a right-hand column and aligns the header labels with
        /// the grid columns. Grid columns 0 and 3 to 8 have labels; columns 1 and 2 have none.
        /// </summary>
        private void panelAlarmInput_SizeChanged(object sender, EventArgs e)
        {
            BtnAddInput.Left = panelAlarmInput.Width - BtnAddInput.Width - 5;
            BtnDeleteInput.Left = BtnAddInput.Left; 
            BtnUp.Left = BtnAddInput.Left;
            BtnDown.Left = BtnAddInput.Left;

            groupGridIn2.Width = BtnAddInput.Left - groupGridIn2.Left - 10;
            groupGridIn2.Height = panelAlarmInput.Height - groupGridIn2.Top;

            lbInTrigger.Left = gridIn2.GetColLeftLocation(0)+8;
            lbInRec.Left = gridIn2.GetColLeftLocation(3)-5;
            lbInEmail.Left = gridIn2.GetColLeftLocation(4);
            lbInCms.Left = gridIn2.GetColLeftLocation(5);
            lbInPush.Left = gridIn2.GetColLeftLocation(6);
            lbInAction.Left = gridIn2.GetColLeftLocation(7);
            lbInParameter.Left = gridIn2.GetColLeftLocation(8);
        }

        private void groupGridIn2_SizeChanged(object sender, EventArgs e)
        {
            gridIn2.Width = groupGridIn2.Width - gridIn2.Left - 5;
            gridIn2.Height = groupGridIn2.Height - gridIn2.Top - 5;
        }

        /// <summary>
        /// Aligns the fixed-output header labels with gridOut columns 0 to 9, then groups them
        /// under three category captions. The second-row labels copy those positions so the
        /// gridOut2 headers line up with the same columns.
        /// </summary>
        private void panelAlarmOutput_SizeChanged(object sender, EventArgs e)
        {
            BtnAdd.Left = panelAlarmOutput.Width - BtnAdd.Width - 5;
            BtnDelete.Left = BtnAdd.Left;

            gridOut.Width = BtnAddInput.Left - gridOut.Left - 10;

            groupOutputVariable.Width = BtnAddInput.Left - groupOutputVariable.Left - 5;
            groupOutputVariable.Height = panelAlarmOutput.Height - groupOutputVariable.Top;

            lbOutEventType.Left = gridOut.GetColLeftLocation(0) + 5;
            lbOutEventType.Width = gridOut.GetColWidth(0);
            lbOutObjectType.Left = gridOut.GetColLeftLocation(1) + 5;
            lbOutObjectType.Width = gridOut.GetColWidth(1);
            lbOutRec.Left = gridOut.GetColLeftLocation(2) + 5;
            lbOutRec.Width = gridOut.GetColWidth(2);
            lbOutAlarmInput.Left = gridOut.GetColLeftLocation(3)+5;
            lbOutAlarmInput.Width = gridOut.GetColWidth(3);
            lbOutMinPresence.Left = gridOut.GetColLeftLocation(4) + 5;
            lbOutMinPresence.Width = gridOut.GetColWidth(4);
            lbOutMaxOccurrence.Left = gridOut.GetColLeftLocation(5) + 5;
            lbOutMaxOccurrence.Width = gridOut.GetColWidth(5);
            lbOutEmail.Left = gridOut.GetColLeftLocation(6) + 5;
            lbOutEmail.Width = gridOut.GetColWidth(6);
            lbOutCms.Left = gridOut.GetColLeftLocation(7) + 5;
            lbOutCms.Width = gridOut.GetColWidth(7);
            lbOutPush.Left = gridOut.GetColLeftLocation(8) + 5;
            lbOutPush.Width = gridOut.GetColWidth(8);
            lbOutRelay.Left = gridOut.GetColLeftLocation(9);
            lbOutRelay.Width = gridOut.GetColWidth(9);

            // Category 1 spans the columns from event type to object type, category 2 from alarm
            // input to max occurrence, and category 3 from email to relay.
            panelCat1.Left = lbOutEventType.Left + 5;
            panelCat1.Width = lbOutObjectType.Right - panelCat1.Left;
            groupCat1.Width = panelCat1.Width - 5;
            // Centres each category caption within its panel. For example, with a panel width of
            // 267 and a label width of 74, the label's left edge is 133 - 37 = 96.
            lbCat1.Left = (panelCat1.Width/2) - (lbCat1.Width/2);

            panelCat2.Left = lbOutAlarmInput.Left + 5;
            panelCat2.Width = lbOutMaxOccurrence.Right - panelCat2.Left;
            groupCat2.Width = panelCat2.Width - 5;
            lbCat2.Left = (panelCat2.Width/2) - (lbCat2.Width/2);

            panelCat3.Left = lbOutEmail.Left + 5;
            panelCat3.Width = lbOutRelay.Right - panelCat3.Left;
            groupCat3.Width = panelCat3.Width - 5;
            lbCat3.Left = (panelCat3.Width/2) - (lbCat3.Width/2);

            lbZoneType.Left = gridOut2.GetColLeftLocation(0);
            lbZoneType.Width = gridOut2.GetColWidth(0);

            lbPattern.Left = gridOut2.GetColLeftLocation(1) + 5;
            lbPattern.Width = gridOut2.GetColWidth(1);
            // The pattern header is kept at least 68 pixels wide, which is its width in the
            // designer, even when the grid column is narrower.
            if (lbPattern.Width < 68)
            {
                lbPattern.Width = 68;
            }

            lbZone.Left = gridOut2.GetColLeftLocation(2) + 5;
            lbZone.Width = gridOut2.GetColWidth(2);

            // Only the zone-specific columns (zone type, pattern, zone) have their own positions
            // from gridOut2; every other second-row header reuses the gridOut column geometry.
            lbOutObjectType2.Left = lbOutObjectType.Left;
            lbOutObjectType2.Width = lbOutObjectType.Width;
            lbOutRec2.Left = lbOutRec.Left;
            lbOutRec2.Width = lbOutRec.Width;
            lbOutAlarmInput2.Left = lbOutAlarmInput.Left;
            lbOutAlarmInput2.Width = lbOutAlarmInput.Width;
            lbOutMinPresence2.Left = lbOutMinPresence.Left;
            lbOutMinPresence2.Width = lbOutMinPresence.Width;
            lbOutMaxOccurrence2.Left = lbOutMaxOccurrence.Left;
            lbOutMaxOccurrence2.Width = lbOutMaxOccurrence.Width;
            lbOutEmail2.Left = lbOutEmail.Left;
            lbOutEmail2.Width = lbOutEmail.Width;
            lbOutCms2.Left = lbOutCms.Left;
            lbOutCms2.Width = lbOutCms.Width;
            lbOutPush2.Left = lbOutPush.Left;
            lbOutPush2.Width = lbOutPush.Width;
            lbOutRelay2.Left = lbOutRelay.Left;
            lbOutRelay2.Width = lbOutRelay.Width;

            // Keeps the system grid the same size as gridOut, since both occupy the same spot.
            gridOutSys.Size = gridOut.Size;
        }

        private void groupOutputVariable_SizeChanged(object sender, EventArgs e)
        {
            gridOut2.Width = groupOutputVariable.Width - gridOut2.Left - 5;
            gridOut2.Height = groupOutputVariable.Height - gridOut2.Top - 5; 
        }

        /// <summary>
        /// Hides all grids during an outer resize; ResizeEnd must follow, because it is what shows
        /// them again through EnableControls.
        /// </summary>
        public void ResizeBegin()
        {
            gridIn2.Visible = false;
            gridOut.Visible = false;
            gridOut2.Visible = false;
            gridOutSys.Visible = false;
        }

        public void ResizeEnd()
        {
            EnableControls();
        }

        #region protected virtual raise event methods

        /// <summary>
        /// Each event is raised synchronously through its On method, which does nothing when no
        /// handler is attached.
        /// </summary>
        public event EventHandler ButtonAccept;
        protected virtual void OnButtonAccept(EventArgs e)
        {
            if (ButtonAccept != null)
            {
                ButtonAccept(this, e);
            }
        }

        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (ButtonCancel != null)
            {
                ButtonCancel(this, e);
            }
        }

        public event SimpleEventHandler ButtonCamera;
        protected virtual void OnButtonCamera(SimpleEventArgs e)
        {
            if (ButtonCamera != null)
            {
                ButtonCamera(this, e);
            }
        }

        public event EventHandler ButtonPattern;
        protected virtual void OnButtonPattern(EventArgs e)
        {
            if (ButtonPattern != null)
            {
                ButtonPattern(this, e);
            }
        }

        public event SimpleEventHandler PatternChanged;
        protected virtual void OnPatternChanged(SimpleEventArgs e)
        {
            if (PatternChanged != null)
            {
                PatternChanged(this, e);
            }
        }

        #endregion

        /// <summary>
        /// Health mode is stored and applied to gridOut before the captions load, and
        /// EnableControls runs even when the caption file cannot be opened, so the health-mode
        /// visibility takes effect either way.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang, bool bHealthMode)
        {
            m_sOemPath = oPath;
            m_sOemLang = sLang;
            m_bHealthMode = bHealthMode;

            gridOut.HealthMode = m_bHealthMode;
            
            // The caption file is looked up as <oPath>\Captions\<sLang>\Alarm.ini. The text of the
            // System button falls back to "System" when the key is absent.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Alarm.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                configCameraSelector1.SystemLabel = m_oIniFile.Read("BUTTONS", "BTN_SYSTEM", "System");

                gridIn2.LoadOemSkin(oPath, sLang);
                gridOut.LoadOemSkin(oPath, sLang);
                gridOut2.LoadOemSkin(oPath, sLang);
                gridOutSys.LoadOemSkin(oPath, sLang);
            }
            EnableControls();
        }

        /// <summary>
        /// Shows a modal message owned by this panel; the long icon value is cast to int before it
        /// is passed on.
        /// </summary>
        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            return MsgBox.ShowModal( Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        private void BtnPattern_ButtonClick(object sender, ButtonEventArgs e)
        {
            EventArgs oEventArgs = new EventArgs();
            this.OnButtonPattern(oEventArgs);
        }

        private void comboPattern_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            this.OnPatternChanged(e);
        }
    }
}
