/*
 * Wraps a VstGridV01 grid as a control in which each line is one alarm rule, built from twelve
 * cells whose widths, cell kinds and alignments come from per-column tables filled in the
 * constructor. Callers first register zone patterns and zones into a zone-type tree, then push
 * rules in with AddLine and read them back with GetLine. Those two methods turn flag words and
 * relay bitmasks into cell states and back again. The Load event sets m_bLoaded; until then the
 * pin, count and column setters only store values. After Load the setters refill the Output and
 * AlarmInput lists of every line while keeping each line's selection. Changing a line's zone type
 * or pattern cascades into its dependent lists, and resizing recomputes every cell width from the
 * control width.
 */
namespace DialogInterface
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using GalraRo;
    using GarneNix;
    using VstTools;

    /// <summary>
    /// Each grid line is one rule; the line numbers taken by the public methods are grid line
    /// indexes starting at 0.
    /// </summary>
    public class AlarmOutputGridVariable : UserControl
    {
        public event SimpleEventHandler LineSelected;
        protected virtual void OnLineSelected(SimpleEventArgs e)
        {
            // Fires only when at least one handler is attached, and passes on the same
            // SimpleEventArgs instance the grid raised.
            if (LineSelected != null)
                LineSelected(this, e);
        }

        /// <summary>
        /// Top level of the zone tree: a zone type owns its patterns, and each pattern owns its
        /// zones; the list positions in this tree are the numbers stored in a rule.
        /// </summary>
        private class CZoneType
        {
            public string m_sName = "Zone Type";
            public List<CZonePattern> m_oPatternList = new List<CZonePattern>();
        }

        private class CZonePattern
        {
            public string m_sName = "Pattern";
            public List<CZone> m_oZoneList = new List<CZone>();
        }

        private class CZone
        {
            public string m_sName = "Zone";
        }

        /// <summary>
        /// Holds exactly two zone types after construction, at index 0 and index 1; LoadOemSkin
        /// renames those two positions directly, and ClearAll empties their patterns but never
        /// removes the types.
        /// </summary>
        private List<CZoneType> m_oZoneTypeList = new List<CZoneType>();

        /// <summary>
        /// Per-column tables indexed by the eAlarmOutputGridVariableCol value; widths are
        /// percentages of the usable control width, turned into pixels by GetColWidth.
        /// </summary>
        private int[] m_nColWidths = new int[12];
        private int[] m_nColControlType = new int[12];
        private int[] m_nColAlignment = new int[12];

        /// <summary>
        /// Number of entries offered in the AlarmInput and Output lists of every line; the setters
        /// cap both at 64, the size of the pin tables below.
        /// </summary>
        private int m_nAvailableInputCount = 64;
        private int m_nAvailableOutputCount = 4;

        /// <summary>
        /// Pin tables are indexed from 0 while the default names start at 1, so pin 0 shows as "1".
        /// </summary>
        private bool[] m_bColEnabled = new bool[12];
        private bool[] m_bPinEnabled = new bool[64];
        private string[] m_sPinName = new string[64];
        private string[] m_sInputPinName = new string[64];

        /// <summary>
        /// Caption defaults used until LoadOemSkin reads replacements; AddLine copies them into
        /// each new line's lists at the time it runs.
        /// </summary>
        private string m_sOemSecond = "sec";
        private string m_sOemMinute = "min";
        private string m_sOemHour = "hr";
        private string m_sOemOncePer = "une fois /";
        private string m_sOemNone = "None";
        private string m_sOemPerson = "Person";
        private string m_sOemVehicule = "Vehicule";
        private string m_sOemOther = "Other";
        private string m_sOemDetection = "Detection";
        private string m_sOemTransition = "Transition";

        int m_nLineHeight = 20;

        /// <summary>
        /// Set once by the Load event and never cleared; it gates every list refill and enable pass
        /// so none of them touches the grid before the control is loaded.
        /// </summary>
        private bool m_bLoaded;
        private CIniFileTools m_oIniFile = new CIniFileTools();

        private System.ComponentModel.IContainer components = null;
        private VstGridV01 grid1;

        /// <summary>
        /// Builds the grid and the default state before any caller can add lines: all columns and
        /// pins enabled, pin names 1 to 64, and the two zone types named with the default captions.
        /// </summary>
        public AlarmOutputGridVariable()
        {
            InitializeComponent();

            for (int i = 0; i < 12; i++)
                m_bColEnabled[i] = true;

            for (int i = 0; i < 64; i++)
            {
                m_bPinEnabled[i] = true;
                m_sPinName[i] = (i + 1).ToString();
                m_sInputPinName[i] = (i + 1).ToString();
            }

            // Detection is added first and Transition second, so zone type 0 is Detection and zone
            // type 1 is Transition in every rule.
            CZoneType oZoneTypeDetection = new CZoneType();
            oZoneTypeDetection.m_sName = m_sOemDetection;
            m_oZoneTypeList.Add(oZoneTypeDetection);

            CZoneType oZoneTypeTransition = new CZoneType();
            oZoneTypeTransition.m_sName = m_sOemTransition;
            m_oZoneTypeList.Add(oZoneTypeTransition);

            // The entries for column indexes 0 to 2 are not used for sizing, because GetColWidth
            // gives those three a shared 25 percent instead.
            m_nColWidths[(int)eAlarmOutputGridVariableCol.Object1] = 8; // Zone type
            m_nColWidths[(int)eAlarmOutputGridVariableCol.ZonePattern] = 8; // Pattern
            m_nColWidths[(int)eAlarmOutputGridVariableCol.Field] = 8; // Zone name
            m_nColWidths[(int)eAlarmOutputGridVariableCol.ObjectType] = 10; // ObjectType
            m_nColWidths[(int)eAlarmOutputGridVariableCol.Output] = 14; // Output (relays)
            m_nColWidths[(int)eAlarmOutputGridVariableCol.InputActive] = 5; // InputActive
            m_nColWidths[(int)eAlarmOutputGridVariableCol.AlarmInput] = 10; // Alarm Input Condition ("AX01")
            m_nColWidths[(int)eAlarmOutputGridVariableCol.Email] = 4; // Email
            m_nColWidths[(int)eAlarmOutputGridVariableCol.Buzzer] = 4; // Buzzer
            m_nColWidths[(int)eAlarmOutputGridVariableCol.Screen] = 4; // Screen popup
            m_nColWidths[(int)eAlarmOutputGridVariableCol.DurationMinPresence] = 10; // MinPresenceTime
            m_nColWidths[(int)eAlarmOutputGridVariableCol.RepeatPer] = 14; // RepeatPer

            m_nColControlType[(int)eAlarmOutputGridVariableCol.Object1] = 2; // ListVariable
            m_nColControlType[(int)eAlarmOutputGridVariableCol.ZonePattern] = 2;  // ListVariable
            m_nColControlType[(int)eAlarmOutputGridVariableCol.Field] = 2;  // ListVariable
            m_nColControlType[(int)eAlarmOutputGridVariableCol.ObjectType] = 2; // ListVariable
            m_nColControlType[(int)eAlarmOutputGridVariableCol.Output] = 5; // CheckList
            m_nColControlType[(int)eAlarmOutputGridVariableCol.InputActive] = 3; // CheckButton
            m_nColControlType[(int)eAlarmOutputGridVariableCol.AlarmInput] = 2; // ListVariable
            m_nColControlType[(int)eAlarmOutputGridVariableCol.Email] = 3; // CheckButton
            m_nColControlType[(int)eAlarmOutputGridVariableCol.Buzzer] = 3; // CheckButton
            m_nColControlType[(int)eAlarmOutputGridVariableCol.Screen] = 3; // CheckButton
            m_nColControlType[(int)eAlarmOutputGridVariableCol.DurationMinPresence] = 2;  // ListVariable
            m_nColControlType[(int)eAlarmOutputGridVariableCol.RepeatPer] = 2;  // ListVariable


            m_nColAlignment[(int)eAlarmOutputGridVariableCol.Object1] = 0; // Left
            m_nColAlignment[(int)eAlarmOutputGridVariableCol.ZonePattern] = 0;  // Left
            m_nColAlignment[(int)eAlarmOutputGridVariableCol.Field] = 0;  // Left
            m_nColAlignment[(int)eAlarmOutputGridVariableCol.ObjectType] = 0; // Left
            m_nColAlignment[(int)eAlarmOutputGridVariableCol.Output] = 0; // Left
            m_nColAlignment[(int)eAlarmOutputGridVariableCol.InputActive] = 1; // Center
            m_nColAlignment[(int)eAlarmOutputGridVariableCol.AlarmInput] = 0;  // Left
            m_nColAlignment[(int)eAlarmOutputGridVariableCol.Email] = 1; // Center
            m_nColAlignment[(int)eAlarmOutputGridVariableCol.Buzzer] = 1; // Center
            m_nColAlignment[(int)eAlarmOutputGridVariableCol.Screen] = 1; // Center
            m_nColAlignment[(int)eAlarmOutputGridVariableCol.DurationMinPresence] = 0; // Left
            m_nColAlignment[(int)eAlarmOutputGridVariableCol.RepeatPer] = 0;  // Left

            CreateGrid();
        }

        /// <summary>
        /// Marks the control loaded, then rebuilds every line's Output and AlarmInput lists from
        /// the counts and names set so far. It also applies the column enable flags, which lines
        /// added before this point still lack.
        /// </summary>
        private void AlarmOutputGridVariable_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;

            FillCheckComboBoxes();
            FillAlarmInputConditionComboBoxes();
            EnableControls();
        }

        /// <summary>
        /// Applies m_bColEnabled to every cell of every line; AddLine creates its cells disabled,
        /// so they stay disabled until this runs after Load.
        /// </summary>
        private void EnableControls()
        {
            if (!m_bLoaded)
                return;

            int nLines = grid1.GetLineCount();
            for (int i = 0; i < nLines; i++)
            {
                for (int j = 0; j < 12; j++)
                    grid1.EnableCell(i, j, m_bColEnabled[j]);
            }
        }

        /// <summary>
        /// Values above 64 are cut to 64 to stay inside the pin name tables; a zero or negative
        /// count leaves the Output list with no pins, since the fill loops then never run.
        /// </summary>
        public void SetAvailableAlarmOutputCount(int nOutputCount)
        {
            if (nOutputCount > 64)
                nOutputCount = 64;

            m_nAvailableOutputCount = nOutputCount;

            if (m_bLoaded)
                FillCheckComboBoxes();
        }

        /// <summary>
        /// Capped like the output count; the AlarmInput list keeps its None entry at index 0
        /// whatever the count.
        /// </summary>
        public void SetAvailableAlarmInputCount(int nInputCount)
        {
            if (nInputCount > 64)
                nInputCount = 64;

            m_nAvailableInputCount = nInputCount;

            if (m_bLoaded)
                FillAlarmInputConditionComboBoxes();
        }

        /// <summary>
        /// Sets the 4-pixel spacing that GetColWidth and GetColLeftLocation read back through
        /// GetColSpacing, and turns on line selection by click.
        /// </summary>
        void CreateGrid()
        {
            grid1.SetRowSpacing(4);
            grid1.SetColSpacing(4);

            m_nLineHeight = 20;

            grid1.EnableLineClickSelection(true);

            this.grid1.Visible = true;
        }

        /// <summary>
        /// For each line, saves the checked-relay bitmask, rebuilds the Output list from the
        /// current count and pin names, then restores the mask, so renaming or recounting pins
        /// keeps each rule's relays.
        /// </summary>
        void FillCheckComboBoxes()
        {
            int nLines = grid1.GetLineCount();
            for (int i = 0; i < nLines; i++)
            {
                ulong nChecks = grid1.GetChecks(i, (int)eAlarmOutputGridVariableCol.Output);

                grid1.ListClear(i, (int)eAlarmOutputGridVariableCol.Output);
                grid1.SetNoneString(i, (int)eAlarmOutputGridVariableCol.Output, m_sOemNone);
                for (int j = 0; j < m_nAvailableOutputCount; j++)
                    grid1.ListAdd(i, (int)eAlarmOutputGridVariableCol.Output, m_sPinName[j]);

                grid1.SetChecks(i, (int)eAlarmOutputGridVariableCol.Output, nChecks);

                // Builds the enable mask with bit j set when pin j is enabled; for example, if
                // only pins 0 and 2 are enabled the mask is binary 101, that is 5. All 64 bits are
                // computed whatever m_nAvailableOutputCount is.
                ulong nEnableds = 0;
                ulong nCurrentPin = 1;
                for (int j = 0; j < 64; j++)
                {
                    if (m_bPinEnabled[j])
                        nEnableds |= nCurrentPin;

                    nCurrentPin <<= 1;
                }

                grid1.SetEnableds(i, (int)eAlarmOutputGridVariableCol.Output, nEnableds);
            }
        }

        /// <summary>
        /// Uses the same save, rebuild and restore steps as FillCheckComboBoxes, for the
        /// single-choice AlarmInput list. Index 0 is None and input pin j sits at index j + 1, so a
        /// saved index keeps pointing at the same pin number after a rename.
        /// </summary>
        void FillAlarmInputConditionComboBoxes()
        {
            int nLines = grid1.GetLineCount();
            for (int i = 0; i < nLines; i++)
            {
                int nCol = (int)eAlarmOutputGridVariableCol.AlarmInput;
                int nIndex = grid1.GetSelectedIndex(i, nCol);

                grid1.ListClear(i, nCol);
                grid1.ListAdd(i, nCol, m_sOemNone);
                for (int j = 0; j < m_nAvailableInputCount; j++)
                    grid1.ListAdd(i, nCol, m_sInputPinName[j]);

                grid1.SetSelectedIndex(i, nCol, nIndex);
            }
        }

        /// <summary>
        /// Appends to the end of the type's pattern list, so the new pattern's number is the
        /// previous count; an out-of-range zone type is ignored. Lines already in the grid show the
        /// new pattern only after their zone type cell changes.
        /// </summary>
        public void AddZonePattern(int nZoneType, string sName)
        {
            if (!ValidZoneType(nZoneType))
                return;

            CZonePattern oZonePattern = new CZonePattern();
            oZonePattern.m_sName = sName;
            m_oZoneTypeList[nZoneType].m_oPatternList.Add(oZonePattern);
        }

        bool ValidZoneType(int nZoneType)
        {
            return ((nZoneType >= 0) && (nZoneType < m_oZoneTypeList.Count));
        }

        bool ValidZonePattern(int nZoneType, int nPatternNo)
        {
            if (ValidZoneType(nZoneType) &&
                (nPatternNo >= 0) &&
                (nPatternNo < m_oZoneTypeList[nZoneType].m_oPatternList.Count))
                return true;

            return false;
        }

        /// <summary>
        /// Appends a zone under an existing pattern, numbered by its position; an invalid type or
        /// pattern number makes the call do nothing.
        /// </summary>
        public void AddZone(int nZoneType, int nPatternNo, string sName)
        {
            if (!ValidZonePattern(nZoneType, nPatternNo))
                return;

            CZone oZone = new CZone();
            oZone.m_sName = sName;
            m_oZoneTypeList[nZoneType].m_oPatternList[nPatternNo].m_oZoneList.Add(oZone);
        }

        /// <summary>
        /// Removes all grid lines and every pattern, and with them their zones, but keeps the two
        /// zone types and all pin, count and caption settings. Callers must re-add patterns and
        /// zones before adding lines again.
        /// </summary>
        public void ClearAll()
        {
            grid1.Clear();

            int nSize = m_oZoneTypeList.Count();
            for (int i = 0; i < nSize; ++i)
                m_oZoneTypeList[i].m_oPatternList.Clear();
        }

        /// <summary>
        /// Appends one rule line by creating twelve cells sized for the current width and filling
        /// each cell's choices from the zone tree, pin tables and captions. It then selects the
        /// given values and finally applies the column enable flags. The zone tree must already
        /// hold the patterns and zones the values refer to.
        /// </summary>
        public void AddLine(int nZoneType,
            int nZonePatternNo,
            int nZoneNo,
            int nObjectType,
            int nAlarmInputCondition,
            ulong nRelays,
            uint nActions,
            int nMinPresence,
            int nMaxOccurrence)
        {
            int nCol, nSize;
            ulong nEnableds;
            ulong nCurrentPin;
            int nMinIdx;

            // The current count is the index the new line will get.
            int nLine = grid1.GetLineCount();
            grid1.AddLine(m_nLineHeight);

            bool bEnabled = false;

            // All cells start disabled; EnableControls at the end enables the columns allowed by
            // m_bColEnabled once the control is loaded.
            for (int i = 0; i < 12; i++)
            {
                int width = GetColWidth(i);
                grid1.AddCell(nLine, m_nColControlType[i], width, m_nColAlignment[i], bEnabled);
            }

            // Zone types (detection or transition)
            nCol = (int)eAlarmOutputGridVariableCol.Object1;
            nSize = m_oZoneTypeList.Count;
            for (int i = 0; i < nSize; ++i)
                grid1.ListAdd(nLine, nCol, m_oZoneTypeList[i].m_sName);

            // The index passes through GlobalTools.Clamp with bounds 0 and the last list index
            // before it is selected and used to pick the pattern list below.
            nZoneType = GlobalTools.Clamp<int>(nZoneType, 0, nSize - 1);
            grid1.SetSelectedIndex(nLine, nCol, nZoneType);

            // Zone patterns
            nCol = (int)eAlarmOutputGridVariableCol.ZonePattern;
            nSize = m_oZoneTypeList[nZoneType].m_oPatternList.Count;
            for (int i = 0; i < nSize; ++i)
                grid1.ListAdd(nLine, nCol, m_oZoneTypeList[nZoneType].m_oPatternList[i].m_sName);

            nZonePatternNo = GlobalTools.Clamp<int>(nZonePatternNo, 0, nSize - 1);
            grid1.SetSelectedIndex(nLine, nCol, nZonePatternNo);

            // Zones
            nCol = (int)eAlarmOutputGridVariableCol.Field;
            // nSize still holds the pattern count here; with no patterns the zone cell is left
            // with an empty list and no selection.
            if (nSize > 0)
            {
                nSize = m_oZoneTypeList[nZoneType].m_oPatternList[nZonePatternNo].m_oZoneList.Count;
                for (int i = 0; i < nSize; ++i)
                {
                    grid1.ListAdd(nLine, nCol, m_oZoneTypeList[nZoneType].m_oPatternList[nZonePatternNo].m_oZoneList[i].m_sName);
                }

                nZoneNo = GlobalTools.Clamp<int>(nZoneNo, 0, nSize - 1);
                grid1.SetSelectedIndex(nLine, nCol, nZoneNo);
            }

            nCol = (int)eAlarmOutputGridVariableCol.ObjectType;
            grid1.ListAdd(nLine, nCol, m_sOemPerson);
            grid1.ListAdd(nLine, nCol, m_sOemVehicule);
            grid1.ListAdd(nLine, nCol, m_sOemOther);
            // Object type indexes are 0 Person, 1 Vehicle and 2 Other, in the order of the ListAdd
            // calls above.
            nObjectType = GlobalTools.Clamp<int>(nObjectType, 0, 2);
            grid1.SetSelectedIndex(nLine, nCol, nObjectType);

            nCol = (int)eAlarmOutputGridVariableCol.Output;
            grid1.SetNoneString(nLine, nCol, m_sOemNone);
            for (int i = 0; i < m_nAvailableOutputCount; i++)
                grid1.ListAdd(nLine, nCol, m_sPinName[i]);
            // nRelays is a bitmask in which bit i checks list entry i, that is output pin i.
            grid1.SetChecks(nLine, nCol, nRelays);

            nEnableds = 0;
            nCurrentPin = 1;
            for (int j = 0; j < 64; j++)
            {
                if (m_bPinEnabled[j])
                    nEnableds |= nCurrentPin;

                nCurrentPin <<= 1;
            }
            grid1.SetEnableds(nLine, nCol, nEnableds);

            nCol = (int)eAlarmOutputGridVariableCol.InputActive;
            // Each check cell mirrors one eActionType bit of nActions; GetLine rebuilds the same
            // bits from them.
            grid1.SetCheck(nLine, nCol, ((nActions & (uint)eActionType.InputActiveHigh) != 0));

            nCol = (int)eAlarmOutputGridVariableCol.AlarmInput;
            grid1.ListAdd(nLine, nCol, m_sOemNone);
            for (int i = 0; i < m_nAvailableInputCount; i++)
                grid1.ListAdd(nLine, nCol, m_sInputPinName[i]);
            // Index 0 selects None and index n selects input pin n - 1, whose default name is n;
            // the given value is passed to the grid as it is.
            grid1.SetSelectedIndex(nLine, nCol, nAlarmInputCondition);

            nCol = (int)eAlarmOutputGridVariableCol.Email;
            grid1.SetCheck(nLine, nCol, ((nActions & (uint)eActionType.EmailNotification) != 0));

            nCol = (int)eAlarmOutputGridVariableCol.Buzzer;
            grid1.SetCheck(nLine, nCol, ((nActions & (uint)eActionType.BuzzerCheck) != 0));

            nCol = (int)eAlarmOutputGridVariableCol.Screen;
            grid1.SetCheck(nLine, nCol, ((nActions & (uint)eActionType.ScreenPopup) != 0));

            // Index 0 is None, and indexes 1 to 20 show the second counts that
            // GlobalTools.MinPresenceIdxToSec gives for them. The stored seconds are turned back
            // into an index with MinPresenceSecToIdx to pick the entry.
            nCol = (int)eAlarmOutputGridVariableCol.DurationMinPresence;
            grid1.ListAdd(nLine, nCol, m_sOemNone);

            for (int i = 1; i <= 20; i++)
            {
                int nSeconds = GlobalTools.MinPresenceIdxToSec(i);
                grid1.ListAdd(nLine, nCol, nSeconds.ToString() + " " + m_sOemSecond);
            }

            nMinIdx = GlobalTools.MinPresenceSecToIdx(nMinPresence);
            grid1.SetSelectedIndex(nLine, nCol, nMinIdx);

            // Fourteen entries, indexes 0 to 13: 0 is None, 1 to 4 are 5, 10, 15 and 30 seconds, 5
            // to 9 are 1, 5, 10, 15 and 30 minutes, and 10 to 13 are 1 to 4 hours. With the
            // default captions, index 5 reads "une fois / 1min".
            nCol = (int)eAlarmOutputGridVariableCol.RepeatPer;
            grid1.ListAdd(nLine, nCol, m_sOemNone);
            grid1.ListAdd(nLine, nCol, m_sOemOncePer + " 5" + m_sOemSecond);
            grid1.ListAdd(nLine, nCol, m_sOemOncePer + " 10" + m_sOemSecond);
            grid1.ListAdd(nLine, nCol, m_sOemOncePer + " 15" + m_sOemSecond);
            grid1.ListAdd(nLine, nCol, m_sOemOncePer + " 30" + m_sOemSecond);
            grid1.ListAdd(nLine, nCol, m_sOemOncePer + " 1" + m_sOemMinute);
            grid1.ListAdd(nLine, nCol, m_sOemOncePer + " 5" + m_sOemMinute);
            grid1.ListAdd(nLine, nCol, m_sOemOncePer + " 10" + m_sOemMinute);
            grid1.ListAdd(nLine, nCol, m_sOemOncePer + " 15" + m_sOemMinute);
            grid1.ListAdd(nLine, nCol, m_sOemOncePer + " 30" + m_sOemMinute);
            grid1.ListAdd(nLine, nCol, m_sOemOncePer + " 1" + m_sOemHour);
            grid1.ListAdd(nLine, nCol, m_sOemOncePer + " 2" + m_sOemHour);
            grid1.ListAdd(nLine, nCol, m_sOemOncePer + " 3" + m_sOemHour);
            grid1.ListAdd(nLine, nCol, m_sOemOncePer + " 4" + m_sOemHour);
            // nMaxOccurrence is this list index itself, and GetLine returns it unchanged.
            nMaxOccurrence = GlobalTools.Clamp<int>(nMaxOccurrence, 0, 13);
            grid1.SetSelectedIndex(nLine, nCol, nMaxOccurrence);

            EnableControls();
        }


        /// <summary>
        /// Reads one rule back into the ref arguments; an out-of-range index returns without
        /// touching any of them. List cells give their selected index, the Output cell gives its
        /// relay bitmask, and the check cells are folded into nActions.
        /// </summary>
        public void GetLine(int nIndex,
            ref int nZoneType,
            ref int nZonePatternNo,
            ref int nZoneNo,
            ref int nObjectType,
            ref int nAlarmInputCondition,
            ref ulong nRelays,
            ref uint nActions,
            ref int nMinPresence,
            ref int nMaxOccurrence)
        {
            if ((nIndex < 0) || (nIndex >= grid1.GetLineCount()))
                return;

            // Cleared first so that only the bits of currently checked cells come back, whatever
            // the caller passed in.
            nActions = 0;

            int nCol;

            nCol = (int)eAlarmOutputGridVariableCol.Object1;
            nZoneType = grid1.GetSelectedIndex(nIndex, nCol);

            nCol = (int)eAlarmOutputGridVariableCol.ZonePattern;
            nZonePatternNo = grid1.GetSelectedIndex(nIndex, nCol);

            nCol = (int)eAlarmOutputGridVariableCol.Field;
            nZoneNo = grid1.GetSelectedIndex(nIndex, nCol);

            nCol = (int)eAlarmOutputGridVariableCol.ObjectType;
            nObjectType = grid1.GetSelectedIndex(nIndex, nCol);

            nCol = (int)eAlarmOutputGridVariableCol.Output;
            nRelays = grid1.GetChecks(nIndex, nCol);

            nCol = (int)eAlarmOutputGridVariableCol.InputActive;
            if (grid1.GetCheck(nIndex, nCol))
                nActions |= (uint)eActionType.InputActiveHigh;

            nCol = (int)eAlarmOutputGridVariableCol.Email;
            if (grid1.GetCheck(nIndex, nCol))
                nActions |= (uint)eActionType.EmailNotification;

            nCol = (int)eAlarmOutputGridVariableCol.Screen;
            if (grid1.GetCheck(nIndex, nCol))
                nActions |= (uint)eActionType.ScreenPopup;

            nCol = (int)eAlarmOutputGridVariableCol.Buzzer;
            if (grid1.GetCheck(nIndex, nCol))
                nActions |= (uint)eActionType.BuzzerCheck;

            nCol = (int)eAlarmOutputGridVariableCol.DurationMinPresence;
            // Turned back into seconds through MinPresenceIdxToSec, while AddLine went from
            // seconds to index through MinPresenceSecToIdx.
            nMinPresence = GlobalTools.MinPresenceIdxToSec(grid1.GetSelectedIndex(nIndex, nCol));

            nCol = (int)eAlarmOutputGridVariableCol.RepeatPer;
            nMaxOccurrence = grid1.GetSelectedIndex(nIndex, nCol);

            nCol = (int)eAlarmOutputGridVariableCol.AlarmInput;
            nAlarmInputCondition = grid1.GetSelectedIndex(nIndex, nCol);
        }

        /// <summary>
        /// Returns the same value as GetLineCount.
        /// </summary>
        public int GetCount()
        {
            return grid1.GetLineCount();
        }

        /// <summary>
        /// Column indexes outside 0 to 11 are ignored. The flag is stored and applied to all lines
        /// at once if the control is loaded; otherwise it takes effect at Load and on each AddLine.
        /// </summary>
        public void EnableCol(int nCol, bool bEnable)
        {
            if ((nCol >= 0) && (nCol < 12))
            {
                m_bColEnabled[nCol] = bEnable;

                if (m_bLoaded)
                    EnableControls();
            }
        }

        /// <summary>
        /// Looks for Alarm.ini under the Captions subfolder for the language. When
        /// SetNewPathAndFileName succeeds, it loads the tagged control captions and the label
        /// strings, each falling back to its built-in default; when it fails, every caption stays
        /// as it was.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\" + sLang + @"\", "Alarm.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                m_sOemSecond = m_oIniFile.Read("LABELS", "LB_SECOND", "sec");
                m_sOemMinute = m_oIniFile.Read("LABELS", "LB_MINUTE", "min");
                m_sOemHour = m_oIniFile.Read("LABELS", "LB_HOUR", "hr");
                m_sOemOncePer = m_oIniFile.Read("LABELS", "LB_ONCE_PER", "une fois /");
                m_sOemNone = m_oIniFile.Read("LABELS", "LB_NONE", "None");
                m_sOemPerson = m_oIniFile.Read("LABELS", "LB_PERSON", "Person");
                m_sOemVehicule = m_oIniFile.Read("LABELS", "LB_VEHICLE", "Vehicle");
                m_sOemOther = m_oIniFile.Read("LABELS", "LB_OTHER", "Other");
                m_sOemDetection = m_oIniFile.Read("LABELS", "LB_DETECTION", "Detection");
                m_sOemTransition = m_oIniFile.Read("LABELS", "LB_TRANSITION", "Transition");

                // Positions 0 and 1 are the Detection and Transition types created in the
                // constructor. Only the Output and AlarmInput lists of existing lines are rebuilt
                // below, so other captions already in lines keep their old text and the new texts
                // reach only lines added later.
                m_oZoneTypeList[0].m_sName = m_sOemDetection;
                m_oZoneTypeList[1].m_sName = m_sOemTransition;

                if (m_bLoaded)
                {
                    FillCheckComboBoxes();
                    FillAlarmInputConditionComboBoxes();
                }
            }
        }

        /// <summary>
        /// Keeps a line's dependent lists in step with their parents: a new zone type refills the
        /// pattern list and selects pattern 0, and a new pattern refills the zone list and selects
        /// zone 0. Changes in any other column are ignored.
        /// </summary>
        private void grid1_CellChanged(object sender, GridEventArgs e)
        {
            int nCell = e.nCellNo;
            if (nCell != (int)eAlarmOutputGridVariableCol.Object1 && nCell != (int)eAlarmOutputGridVariableCol.ZonePattern)
                return;

            int nLine = e.nLineNo;

            int nZoneType = grid1.GetSelectedIndex(nLine, (int)eAlarmOutputGridVariableCol.Object1);
            int nZonePattern = grid1.GetSelectedIndex(nLine, (int)eAlarmOutputGridVariableCol.ZonePattern);

            if (nCell == (int)eAlarmOutputGridVariableCol.Object1)
            {
                // zone pattern
                nCell = (int)eAlarmOutputGridVariableCol.ZonePattern;
                grid1.ListClear(nLine, nCell);
                int nSize = m_oZoneTypeList[nZoneType].m_oPatternList.Count;
                for (int i = 0; i < nSize; ++i)
                    grid1.ListAdd(nLine, nCell, m_oZoneTypeList[nZoneType].m_oPatternList[i].m_sName);

                // nZonePattern is reset to 0 and nCell now equals ZonePattern, so the next block
                // also runs and refills the zone list for pattern 0 of the new type.
                nZonePattern = 0;
                grid1.SetSelectedIndex(nLine, nCell, nZonePattern);
            }

            if (nCell == (int)eAlarmOutputGridVariableCol.ZonePattern)
            {
                // zones
                nCell = (int)eAlarmOutputGridVariableCol.Field;
                grid1.ListClear(nLine, nCell);
                int nSize = 0;
                // With no patterns for this type, the zone list stays empty instead of indexing an
                // empty pattern list.
                if (m_oZoneTypeList[nZoneType].m_oPatternList.Count > 0)
                    nSize = m_oZoneTypeList[nZoneType].m_oPatternList[nZonePattern].m_oZoneList.Count;
                for (int i = 0; i < nSize; ++i)
                    grid1.ListAdd(nLine, nCell, m_oZoneTypeList[nZoneType].m_oPatternList[nZonePattern].m_oZoneList[i].m_sName);

                int nZoneNo = 0;
                grid1.SetSelectedIndex(nLine, nCell, nZoneNo);
            }
        }

        /// <summary>
        /// Both Resize and SizeChanged stretch the grid over the whole control; only SizeChanged
        /// recomputes the cell widths.
        /// </summary>
        private void AlarmOutputGridVariable_Resize(object sender, EventArgs e)
        {
            grid1.Size = this.Size;
        }

        public void SelectLine(int nLine)
        {
            grid1.SelectLine(nLine);
        }

        public int GetSelectedLine()
        {
            return grid1.GetSelectedLine();
        }

        public void DeleteLine(int nLine)
        {
            grid1.DeleteLine(nLine, true);
        }

        private void grid1_LineSelected(object sender, SimpleEventArgs e)
        {
            OnLineSelected(e); 
        }

        public int GetLineCount()
        {
            return grid1.GetLineCount();
        }

        /// <summary>
        /// Stores the flag only; the enable mask reaches a line when AddLine builds it or when
        /// FillCheckComboBoxes refills it, for example after a pin rename or count change once
        /// loaded.
        /// </summary>
        public void EnableAlarmOutputPin(int nOutputNo, bool bEnable)
        {
            if (nOutputNo >= 0 && nOutputNo < 64)
                m_bPinEnabled[nOutputNo] = bEnable;
        }

        public void SetAlarmOutputPinName(int nOutputNo, string sName)
        {
            if (nOutputNo >= 0 && nOutputNo < 64)
            {
                m_sPinName[nOutputNo] = sName;
                
                if (m_bLoaded)
                    FillCheckComboBoxes();
            }
        }

        public void SetAlarmInputPinName(int nInputNo, string sName)
        {
            if (nInputNo >= 0 && nInputNo < 64)
            {
                m_sInputPinName[nInputNo] = sName;

                if (m_bLoaded)
                    FillAlarmInputConditionComboBoxes();
            }
        }

        /// <summary>
        /// Recomputes every column width from the new control width, applies it to each cell of
        /// each line, then repaints; see GetColWidth for the formula.
        /// </summary>
        private void AlarmOutputGridVariable_SizeChanged(object sender, EventArgs e)
        {
            grid1.Width = this.Width;
            grid1.Height = this.Height;

            int nLines = grid1.GetLineCount();
            int nCols = m_nColWidths.Length;
            for (int nCol = 0; nCol < nCols; nCol++)
            {
                int nColWidth = GetColWidth(nCol);

                for (int nLine = 0; nLine < nLines; nLine++)
                {
                    grid1.SetWidth(nLine, nCol, nColWidth);
                }
            }

            grid1.Refresh();
        }

        /// <summary>
        /// Turns a column's percentage into pixels; the usable width is the control width minus
        /// spacing for ten gaps and 30 more pixels. For a 676-pixel control with 4-pixel spacing
        /// that is 676 - 40 - 30 = 606, so a 14 percent column gets 8484 / 100 = 84 pixels. Indexes
        /// 0 to 2 share 25 percent of that width minus seven more gaps: 606 - 28 = 578, 25 * 578 /
        /// 100 = 144, and 144 / 3 = 48 each. Indexes past the table give 0.
        /// </summary>
        public int GetColWidth(int nCol)
        {
            int nNoOfColumns = m_nColWidths.Length;
            if (nCol >= nNoOfColumns)
                return 0;

            int nColSpacing = grid1.GetColSpacing() * (nNoOfColumns - 2); // two automatic last extend columns

            int nAvailableWidth = this.Width - nColSpacing - 30;

            int nColWidth = (m_nColWidths[nCol] * nAvailableWidth) / 100;
            if (nCol <= 2)
            {
                nAvailableWidth -= (grid1.GetColSpacing() * 7);
                nColWidth = (25 * nAvailableWidth) / 100;
                nColWidth /= 3;
            }

            return nColWidth;
        }

        /// <summary>
        /// Computes a column's left edge as the leading spacing plus each earlier column's width
        /// and gap. With the figures in GetColWidth, column 0 starts at 4 and column 1 at 4 + 48 +
        /// 4 = 56; out-of-range columns give 0.
        /// </summary>
        public int GetColLeftLocation(int nCol)
        {
            int nColSpacing = grid1.GetColSpacing();

            if (nCol >= m_nColWidths.Length)
                return 0;

            int nLeftLocation = nColSpacing;
            for (int i = 0; i < nCol; i++)
            {
                nLeftLocation += GetColWidth(i);
                nLeftLocation += nColSpacing;
            }

            return nLeftLocation;
        }

        /// <summary>
        /// Disposes the designer container when disposing; the grid is a child in Controls, so the
        /// base Control.Dispose disposes it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid and wires its CellChanged and LineSelected events, plus the control's
        /// Load, SizeChanged and Resize events, to the handlers above. The constructor runs this
        /// before CreateGrid, which needs grid1 to exist.
        /// </summary>
        private void InitializeComponent()
        {
            this.grid1 = new VstGridV01();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.AutoAdjustLastColWidth = false;
            this.grid1.AutoAdjustLineHeight = true;
            this.grid1.AutoHideScrollbar = false;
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
            this.grid1.Size = new System.Drawing.Size(670, 262);
            this.grid1.TabIndex = 1;
            this.grid1.CellChanged += new GridEventHandler(this.grid1_CellChanged);
            this.grid1.LineSelected += new SimpleEventHandler(this.grid1_LineSelected);
            // 
            // AlarmOutputGridVariable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grid1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AlarmOutputGridVariable";
            this.Size = new System.Drawing.Size(676, 447);
            this.Load += new System.EventHandler(this.AlarmOutputGridVariable_Load);
            this.SizeChanged += new System.EventHandler(this.AlarmOutputGridVariable_SizeChanged);
            this.Resize += new System.EventHandler(this.AlarmOutputGridVariable_Resize);
            this.ResumeLayout(false);
        }
    }
}
