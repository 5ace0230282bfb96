/*
 * Shows alarm events as rows of a ten-by-ten grid that is built once in the constructor. Each row
 * pairs an event caption with action check boxes, a relay check list, and drop-down lists for
 * input, minimum presence and maximum frequency. Callers move values in and out through
 * SetAlarmOutput and GetAlarmOutput, which turn bit masks and indexes into cell states and back.
 * The drop-down lists are filled only after the Load event sets m_bLoaded; setters called earlier
 * just store counts, names and flags, and Load fills the lists from them. SystemMode and
 * HealthMode choose how many rows show and, through AdjustIndex, which grid row each caller index
 * lands on.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using VstTools;

namespace DialogInterface
{
	/// <summary>
	/// Summary description for AlarmOutputGridFixed.
	/// </summary>
	public partial class AlarmOutputGridFixed : UserControl
	{
		// number of lines displayed always
		const int LINE_COUNT = 10;
		// column width in percentage
		private int[] m_nColWidths = new int[LINE_COUNT];
		// column control type
		private int[] m_nColControlType = new int[LINE_COUNT];
		// column alignment
		private int[] m_nColAlignment = new int[LINE_COUNT];
		// available alarm input count
		private int m_nAvailableInputCount = 4;
		// available alarm output count
		private int m_nAvailableOutputCount = 4;
		// lines enabled
		private bool[] m_bRowEnabled = new bool[LINE_COUNT];
		// columns enabled
		private bool[] m_bColEnabled = new bool[LINE_COUNT];
		// indicate if this control is loaded
		private bool m_bLoaded = false;
		// indicate if should display GUI for system
		private bool m_bSystemMode = false;
		// indicate if should display GUI for health
		private bool m_bHealthMode = false;
		// check if pin is enabled
		private bool[] m_bPinEnabled = new bool[64];
		// alarm output pin name
		private string[] m_sPinName = new string[64];
		// alarm input pin name
		private string[] m_sInputPinName = new string[64];
		// OEMed time unit strings
		private string m_sOemSecond = "sec";
		/// <summary>
		/// These captions stay in use until LoadOemSkin reads replacements. The fill methods read
		/// them each time they rebuild labels or lists, so a reload takes effect on the next fill.
		/// </summary>
		private string m_sOemMinute = "min";
		private string m_sOemHour = "hr";
		private string m_sOemOncePer = "once /";
		private string m_sOemNone = "None";
		private string m_sOemOnMotion = "On Motion Detection";
		private string m_sOemOnTracking = "On Tracking";
		private string m_sOemOnObject = "On Object Detection";
		private string m_sOemOnSignalLost = "On Video Signal Lost";
		private string m_sOemOnCommError = "On Communication Error";
		private string m_sOemOnDriveMissing = "On Recording Drive Missing";
		private string m_sOemOnCameraTampering = "On Camera Tampering";
		private string m_sOemOnBodyTemperature = "On High Body Temperature";
		private string m_sOemOnFaceUnmasked = "On Unmasked Face";
		private string m_sOemPerson = "Person";
		private string m_sOemVehicule = "Vehicule";
		private string m_sOemOther = "Other";
		private string m_sOemInputNo = "Input #";
		// OEMizable ini file
		CIniFileTools m_oIniFile = new CIniFileTools();

		/// <summary>
		/// Initialize the dynamic grid for CAM mode.
		/// In default mode, grid initialized by form designer.
		/// </summary>
		public AlarmOutputGridFixed()
		{
			// this call is required by the designer.
			InitializeComponent();

			// Every row, column and output pin starts enabled, and pin names default to 1-based
			// numbers. Pin index 0 therefore shows as "1" until SetAlarmOutputPinName or
			// SetAlarmInputPinName replaces it.
			for (int nIndex = 0; nIndex < LINE_COUNT; nIndex++)
			{
				m_bRowEnabled[nIndex] = true;
			}

			for (int nIndex = 0; nIndex < LINE_COUNT; nIndex++)
			{
				m_bColEnabled[nIndex] = true;
			}

			for (int nIndex = 0; nIndex < 64; nIndex++)
			{
				m_bPinEnabled[nIndex] = true;
				m_sPinName[nIndex] = (nIndex + 1).ToString();
				m_sInputPinName[nIndex] = (nIndex + 1).ToString();
			}

			// Fix the width in percentage - cam mode or cam/health mode
			m_nColWidths[0] = 25;
			// The ten percentages add up to 100, so GetColWidth hands out the whole available
			// width; changing one needs another changed to keep that total.
			m_nColWidths[1] = 10;
			m_nColWidths[9] = 14;
			m_nColWidths[2] = 5;
			m_nColWidths[3] = 10;
			m_nColWidths[6] = 4;
			m_nColWidths[7] = 4;
			m_nColWidths[8] = 4;
			m_nColWidths[4] = 10;
			m_nColWidths[5] = 14;

			// default cam mode
			m_nColControlType[0] = 1;
			// Columns 0 and 1 hold captions. Columns 2 and 6 to 8 are read with GetCheck, 3 to 5
			// with GetSelectedIndex, and 9 with GetChecks as a multi-check list.
			m_nColControlType[1] = 1;
			m_nColControlType[9] = 5;
			m_nColControlType[2] = 3;
			m_nColControlType[3] = 2;
			m_nColControlType[6] = 3;
			m_nColControlType[7] = 3;
			m_nColControlType[8] = 3;
			m_nColControlType[4] = 2;
			m_nColControlType[5] = 2;

			// Alignment 1 is given only to the check box columns; the rest use 0.
			m_nColAlignment[0] = 0;
			m_nColAlignment[1] = 0;
			m_nColAlignment[9] = 0;
			m_nColAlignment[2] = 1;
			m_nColAlignment[3] = 0;
			m_nColAlignment[6] = 1;
			m_nColAlignment[7] = 1;
			m_nColAlignment[8] = 1;
			m_nColAlignment[4] = 0;
			m_nColAlignment[5] = 0;

			// CreateGrid reads the width, type and alignment tables, so it has to run after they
			// are filled.
			CreateGrid();
		}

		/// <summary>
		/// Setting m_bLoaded first lets setters called after this point refill their lists at once
		/// instead of waiting.
		/// </summary>
		private void AlarmOutputGridFixed_Load(object sender, EventArgs e)
		{
			m_bLoaded = true;
			// The lists are built here from whatever counts, names and pin states the setters
			// stored before load. The enable pass then runs over the filled cells.
			FillCheckComboBoxes();
			FillAlarmInputConditionComboBoxes();
			FillMinPresenceComboBoxes();
			FillMaxOccurrenceComboBoxes();

			EnableControls();
		}

		/// <summary>
		/// Table control system mode (alarm for recording services)
		/// </summary>
		public bool SystemMode
		{
			// Before load only the flag changes; rows and captions follow on the next
			// FillGridLabels call, for example from LoadOemSkin. Values already written stay in
			// their old grid rows, because AdjustIndex reads this flag only when values are set or
			// read.
			set
			{
				m_bSystemMode = value;

				if (m_bLoaded)
				{
					FillGridLabels();
				}
			}

			get
			{
				return m_bSystemMode;
			}
		}

		/// <summary>
		/// Table control health mode (alarm for health (cam) services)
		/// </summary>
		public bool HealthMode
		{
			// In health mode only five rows show and AdjustIndex swaps rows. As with SystemMode,
			// before load only the flag is stored.
			set
			{
				m_bHealthMode = value;

				if (m_bLoaded)
				{
					FillGridLabels();
				}
			}

			get
			{
				return m_bHealthMode;
			}
		}

		private void EnableControls()
		{
			// Before load the cells have no lists, and Load runs this pass itself, so earlier
			// calls do nothing.
			if (!m_bLoaded)
			{
				return;
			}

			// A cell is enabled only when both its row and its column are enabled. Column 1 is
			// also kept disabled on row 0 and on rows 4 and up, so it stays usable only on rows 1
			// to 3, the rows that carry the three object-detection captions in camera mode.
			for (int nRow = 0; nRow < LINE_COUNT; nRow++)
			{
				for (int nCol = 0; nCol < LINE_COUNT; nCol++)
				{
					// check that cell is in a valide area - not on controls for system
					bool bDisabled = false;
					if (nCol == 1)
					{
						if (nRow <= 0)
						{
							bDisabled = true;
						}
						if (nRow >= 4)	// 5 lines available for health but only 4 to play with
						{
							bDisabled = true;
						}
					}
					grid1.EnableCell(nRow, nCol, m_bRowEnabled[nRow] && m_bColEnabled[nCol] && !bDisabled);
				}
			}
		}

		/// <summary>
		/// Set the number of available alarm inputs.
		/// </summary>
		/// <param name="nInputCount">Number of the available alarm input jacks. Maximum 64.</param>
		public void SetAvailableAlarmInputCount(int nInputCount)
		{
			// Counts above 64 are cut to 64, the size of the pin name tables, so the fill loop
			// stays within them. Zero or a negative count leaves only the None entry.
			if (nInputCount > 64)
			{
				nInputCount = 64;
			}

			m_nAvailableInputCount = nInputCount;

			if (m_bLoaded)
			{
				FillAlarmInputConditionComboBoxes();
			}
		}

		/// <summary>
		/// Set the number of available alarm outputs.
		/// </summary>
		/// <param name="nOutputCount">Number of the available alarm output jacks. Maximum 64.</param>
		public void SetAvailableAlarmOutputCount(int nOutputCount)
		{
			// The same 64 limit applies to outputs. The count sets how many relay names the column
			// 9 list shows, while the enable mask always covers all 64 pins.
			if (nOutputCount > 64)
			{
				nOutputCount = 64;
			}

			m_nAvailableOutputCount = nOutputCount;

			if (m_bLoaded)
			{
				FillCheckComboBoxes();
			}
		}

		/// <summary>
		/// Enable or disable an alarm output pin.
		/// </summary>
		/// <param name="nOutputNo">0-based output number.</param>
		/// <param name="bEnable">Enable status.</param>
		public void EnableAlarmOutputPin(int nOutputNo, bool bEnable)
		{
			// Numbers outside 0 to 63 are ignored without error. FillCheckComboBoxes reads this
			// state and turns all 64 flags into one enable mask.
			if (nOutputNo >= 0 && nOutputNo < 64)
			{
				m_bPinEnabled[nOutputNo] = bEnable;

				if (m_bLoaded)
				{
					FillCheckComboBoxes();
				}
			}
		}

		/// <summary>
		/// Set the name of an alarm output pin
		/// </summary>
		/// <param name="nOutputNo">0-based output number</param>
		/// <param name="sName">Output pin name</param>
		public void SetAlarmOutputPinName(int nOutputNo, string sName)
		{
			// Out-of-range numbers are ignored. After load the relay lists are rebuilt so the new
			// name shows, and the existing checks are kept.
			if (nOutputNo >= 0 && nOutputNo < 64)
			{
				m_sPinName[nOutputNo] = sName;

				if (m_bLoaded)
				{
					FillCheckComboBoxes();
				}
			}
		}

		/// <summary>
		/// Set the name of an alarm input pin
		/// </summary>
		/// <param name="nInputNo">0-based input number</param>
		/// <param name="sName">Input pin name</param>
		public void SetAlarmInputPinName(int nInputNo, string sName)
		{
			// The name shows as list entry nInputNo + 1, because entry 0 of each input list is
			// None.
			if (nInputNo >= 0 && nInputNo < 64)
			{
				m_sInputPinName[nInputNo] = sName;

				if (m_bLoaded)
				{
					FillAlarmInputConditionComboBoxes();
				}
			}
		}

		// create a 10 row grid. 
		// the dynamic controls are hard coded
		// copied from set alarm list
		private void CreateGrid()
		{
			// set some constant fixed parameters
			grid1.SetRowSpacing(4);
			// Spacing is fixed at 4 pixels. GetColWidth and GetColLeftLocation read it back from
			// the grid, so both depend on this value.
			grid1.SetColSpacing(4);

			int i = 0;
			// The grid stays hidden while its 100 cells are added and captioned, and is shown
			// again at the end.
			grid1.Visible = false;

			// create rows
			for (i = 0; i<LINE_COUNT; i++)
			{
				// Default line height is 20 - adjusted in auto adjust mode
				int nLineHeight = 20;

				// add a line
				grid1.AddLine(nLineHeight, false);

				// Each row gets one cell per column. Widths come from GetColWidth, so they follow
				// the control's width at construction and are redone in the SizeChanged handler.
				for (int j = 0; j < LINE_COUNT; j++)
				{
					// GetColWidth returns column width based on percentage of display area and column spacings
					int nColWidth = GetColWidth(j);
					grid1.AddCell(i, m_nColControlType[j], nColWidth, m_nColAlignment[j], false);
				}

				// For later use
				grid1.SetReadOnly(i, 0, true);
				// The two caption columns are made read-only on every row.
				grid1.SetReadOnly(i, 1, true);
			}

			// Fill row and column labels
			FillGridLabels();
			
			grid1.Visible = true;
		}

		// fill time unit and spec labels
		// not yet OEMized copies from set alarm
		private void FillGridLabels()
		{
			// Sets how many top rows stay visible: all 10 in camera mode, 5 in health mode, and 1
			// in system mode, which shows only the drive-missing caption on row 0.
			int nCamLineCount = LINE_COUNT;
			if (m_bSystemMode)
			{
				nCamLineCount = 1;
				grid1.SetText(0, 0, m_sOemOnDriveMissing);
				grid1.SetText(0, 1, "");
			}
			else
			{
				// visible lines account health service only or health + cam service
				if (m_bHealthMode)
				{
					nCamLineCount = 5;
				}
				// Captions are written through AdjustIndex so each one lands on the row that
				// event's data uses. In health mode, for example, the body temperature caption,
				// event 8, goes to row 0 and tracking, event 0, goes to hidden row 8.
				grid1.SetText(AdjustIndex(0), 0, m_sOemOnTracking);
				grid1.SetText(AdjustIndex(0), 1, "");
				grid1.SetText(AdjustIndex(1), 0, m_sOemOnObject);
				grid1.SetText(AdjustIndex(1), 1, m_sOemPerson);
				grid1.SetText(AdjustIndex(2), 0, m_sOemOnObject);
				grid1.SetText(AdjustIndex(2), 1, m_sOemVehicule);
				grid1.SetText(AdjustIndex(3), 0, m_sOemOnObject);
				grid1.SetText(AdjustIndex(3), 1, m_sOemOther);
				grid1.SetText(AdjustIndex(4), 0, m_sOemOnMotion);
				grid1.SetText(AdjustIndex(4), 1, "");
				grid1.SetText(AdjustIndex(5), 0, m_sOemOnSignalLost);
				grid1.SetText(AdjustIndex(5), 1, "");
				grid1.SetText(AdjustIndex(6), 0, m_sOemOnCommError);
				grid1.SetText(AdjustIndex(6), 1, "");
				grid1.SetText(AdjustIndex(7), 0, m_sOemOnCameraTampering);
				grid1.SetText(AdjustIndex(7), 1, "");
				grid1.SetText(AdjustIndex(8), 0, m_sOemOnBodyTemperature);
				grid1.SetText(AdjustIndex(8), 1, "");
				grid1.SetText(AdjustIndex(9), 0, m_sOemOnFaceUnmasked);
				grid1.SetText(AdjustIndex(9), 1, "");
			}

			// Show lines as they are available
			for (int i = 0; i < nCamLineCount; i++)
			{
				// Rows past the count are hidden, not removed, so SetAlarmOutput, GetAlarmOutput
				// and the fill methods still reach them.
				grid1.ShowLine(i, true);
			}

			// Do not show installed lines that we do not use
			for (int i = nCamLineCount; i < LINE_COUNT; i++)
			{
				grid1.ShowLine(i, false);
			}
		}

		// fill comboboxes with values
		// not yet OEMized - fill from form designer

		// fill alarm input number spec label
		private void FillAlarmInputConditionComboBoxes()
		{
            // Entry 0 is None and entry k names input k-1. The selected index is therefore the
            // input condition value that GetAlarmOutput returns.
            const int comboColumnNo = 3;

			// for each row
			for (int nRow = 0; nRow < LINE_COUNT; nRow++)
			{
				// remember selection and clear list
				int nSel = grid1.GetSelectedIndex(nRow, comboColumnNo);
                // The selection is read before the list is cleared and set back after the refill,
                // so a rebuild keeps each row's choice by position. A row with no selection, index
                // below 0, gets None.
                grid1.ListClear(nRow, comboColumnNo);

				// add both items
				grid1.ListAdd(nRow, comboColumnNo, m_sOemNone);
				for (int nIndex = 0; nIndex < m_nAvailableInputCount; nIndex++)
				{
					grid1.ListAdd(nRow, comboColumnNo, m_sInputPinName[nIndex]);
				}

				// restore selection
				if (nSel < 0)
				{
					nSel = 0;
				}
				grid1.SetSelectedIndex(nRow, comboColumnNo, nSel);
			}
		}

        // fill check boxes comboboxes
        private void FillCheckComboBoxes()
		{
            // Column 9 lists the relay outputs with one check per output; the checks are handled
            // as a 64-bit mask.
            const int comboColumnNo = 9;

            // for each row
            for (int nRow = 0; nRow < LINE_COUNT; nRow++)
			{
				// remember check status and clear no string and list
				ulong nChecks = grid1.GetChecks(nRow, comboColumnNo);
                // The mask is saved before the list is cleared and restored afterwards, so
                // renaming a pin or changing the count keeps which outputs are checked.
                grid1.ListClear(nRow, comboColumnNo);
				grid1.SetNoneString(nRow, comboColumnNo, m_sOemNone);

				// add items
				for (int nIndex = 0; nIndex < m_nAvailableOutputCount; nIndex++)
				{
					grid1.ListAdd(nRow, comboColumnNo, m_sPinName[nIndex]);
				}

				// restore check status
				grid1.SetChecks(nRow, comboColumnNo, nChecks);

				// set enabled out of pins
				ulong nEnableds = 0;
				// Bit n of the enable mask is set when pin n is enabled; with only pin 2 disabled,
				// the mask is every bit but bit 2, 0xFFFFFFFFFFFFFFFB. The loop covers all 64 pins
				// whatever m_nAvailableOutputCount is.
				ulong nMask = 0x1;
				for (int nIndex = 0; nIndex < 64; nIndex++)
				{
					if (m_bPinEnabled[nIndex])
					{
						nEnableds |= nMask;
					}
					nMask <<= 1;
				}
                grid1.SetEnableds(nRow, comboColumnNo, nEnableds);
			}
		}

		// fill alarm input number spec label
		// not yet OEMized
		private void FillMinPresenceComboBoxes()
		{
            // Entry 0 is None, and entries 1 to 20 show the seconds that
            // GlobalTools.MinPresenceIdxToSec gives for that index. The list index is what
            // SetAlarmOutput and GetAlarmOutput convert to and from seconds.
            const int comboColumnNo = 4;

			// for each row
			for (int nRow = 0; nRow < LINE_COUNT; nRow++)
			{
				// remember selection and clear list
				int nSel = grid1.GetSelectedIndex(nRow, comboColumnNo);
                grid1.ListClear(nRow, comboColumnNo);

				// add both items
				grid1.ListAdd(nRow, comboColumnNo, m_sOemNone);
				for (int nIndex = 1; nIndex <= 20; nIndex++)
				{
					int nSec = GlobalTools.MinPresenceIdxToSec(nIndex);
					grid1.ListAdd(nRow, comboColumnNo, nSec.ToString() + " " + m_sOemSecond);
				}

				// restore selection
				if (nSel < 0)
				{
					nSel = 0;
				}
				grid1.SetSelectedIndex(nRow, comboColumnNo, nSel);
			}
		}

		// fill alarm input number spec label
		// not yet OEMized
		private void FillMaxOccurrenceComboBoxes()
		{
            // The list holds None and 13 fixed periods from 5 seconds to 4 hours, and the index
            // itself is the occurrence value. Index 1 is once per 5 seconds and index 13 once per
            // 4 hours, so reordering these entries changes what stored values mean.
            const int comboColumnNo = 5;

			// for each row
			for (int nRow = 0; nRow < LINE_COUNT; nRow++)
			{
				// remember selection and clear list
				int nSel = grid1.GetSelectedIndex(nRow, comboColumnNo);
                grid1.ListClear(nRow, comboColumnNo);

				// add items
				grid1.ListAdd(nRow, comboColumnNo, m_sOemNone);
				// Each entry is the once-per caption, then the number, then the unit with no space
				// before it, giving "once / 5sec" with the built-in captions.
				grid1.ListAdd(nRow, comboColumnNo, m_sOemOncePer + " 5" + m_sOemSecond);
				grid1.ListAdd(nRow, comboColumnNo, m_sOemOncePer + " 10" + m_sOemSecond);
				grid1.ListAdd(nRow, comboColumnNo, m_sOemOncePer + " 15" + m_sOemSecond);
				grid1.ListAdd(nRow, comboColumnNo, m_sOemOncePer + " 30" + m_sOemSecond);
				grid1.ListAdd(nRow, comboColumnNo, m_sOemOncePer + " 1" + m_sOemMinute);
				grid1.ListAdd(nRow, comboColumnNo, m_sOemOncePer + " 5" + m_sOemMinute);
				grid1.ListAdd(nRow, comboColumnNo, m_sOemOncePer + " 10" + m_sOemMinute);
				grid1.ListAdd(nRow, comboColumnNo, m_sOemOncePer + " 15" + m_sOemMinute);
				grid1.ListAdd(nRow, comboColumnNo, m_sOemOncePer + " 30" + m_sOemMinute);
				grid1.ListAdd(nRow, comboColumnNo, m_sOemOncePer + " 1" + m_sOemHour);
				grid1.ListAdd(nRow, comboColumnNo, m_sOemOncePer + " 2" + m_sOemHour);
				grid1.ListAdd(nRow, comboColumnNo, m_sOemOncePer + " 3" + m_sOemHour);
				grid1.ListAdd(nRow, comboColumnNo, m_sOemOncePer + " 4" + m_sOemHour);

				// restore selection
				if (nSel < 0)
				{
					nSel = 0;
				}
				grid1.SetSelectedIndex(nRow, comboColumnNo, nSel);
			}
		}

		private void grid1_CellChanged(object sender, GarneNix.GridEventArgs e)
		{
		}


		/// <summary>
		/// Set alarm output.
		/// </summary>
		/// <param name="nIndex">A 0-based index. Normally 0 for System Settings page, 0 and 1 for Alarm page.</param>
		/// <param name="nAlarmInputCondition">Alarm input condition. 0: none, 1: Alarm input 1, 2: Alarm input 2, 3: Alarm inputs 1 or 2, 4: Alarm inputs 1 and 2</param>
		/// <param name="nRelays">Bit mask as relays.</param>
		/// <param name="nActions">A 8-bit mask, bit 0: recording, bit 1: pop up, bit 2: email, bit 3: FTP.</param>
		/// <param name="nMinPresence">Mulitple of 5 seconds.</param>
		/// <param name="nMaxOccurrence">Refer to occurence index.</param>
		public void SetAlarmOutput(int nIndex, int nAlarmInputCondition, ulong nRelays, uint nActions, int nMinPresence, int nMaxOccurrence)
		{			
			// Indexes outside 0 to 9 are ignored. A valid index is remapped by AdjustIndex so that
			// health mode writes to the row its caption sits on.
			if (nIndex < 0 || nIndex >= LINE_COUNT)
			{
				return;
			}

			nIndex = AdjustIndex(nIndex);
			// Each action bit goes to its own check column: bit 0 to column 8, bit 1 to 2, bit 2
			// to 6 and bit 3 to 7; other bits are dropped. For example, nActions 9 has bits 0 and
			// 3 set and checks columns 8 and 7.
			grid1.SetChecks(nIndex, 9, nRelays);
			grid1.SetCheck(nIndex, 2, (nActions & (1 << 1)) != 0);
			grid1.SetCheck(nIndex, 6, (nActions & (1 << 2)) != 0);
			grid1.SetCheck(nIndex, 7, (nActions & (1 << 3)) != 0);
			grid1.SetCheck(nIndex, 8, (nActions & (1 << 0)) != 0);
            // Minimum presence arrives in seconds and is turned into a list index. Max occurrence
            // and input condition are taken as list indexes unchanged.
            grid1.SetSelectedIndex(nIndex, 4, GlobalTools.MinPresenceSecToIdx(nMinPresence));
            grid1.SetSelectedIndex(nIndex, 5, nMaxOccurrence);
			grid1.SetSelectedIndex(nIndex, 3, nAlarmInputCondition);
		}

		/// <summary>
		/// Get alarm output.
		/// </summary>
		/// <param name="nIndex">A 0-based index. Normally 0 for System Settings page, 0 and 1 for Alarm page.</param>
		/// <param name="nAlarmInputCondition">Alarm input condition. 0: none, 1: Alarm input 1, 2: Alarm input 2, 3: Alarm inputs 1 or 2, 4: Alarm inputs 1 and 2</param>
		/// <param name="nRelays">Bit mask as relays.</param>
		/// <param name="nActions">A 8-bit mask, bit 0: recording, bit 1: pop up, bit 2: email, bit 3: FTP.</param>
		/// <param name="nMinPresence">Mulitple of 5 seconds.</param>
		/// <param name="nMaxOccurrence">Refer to occurence index.</param>
		public void GetAlarmOutput(int nIndex, ref int nAlarmInputCondition, ref ulong nRelays, ref uint nActions, ref int nMinPresence, ref int nMaxOccurrence)
		{
			// On an out-of-range index the ref arguments are left as they were passed in.
			if (nIndex < 0 || nIndex >= LINE_COUNT)
			{
				return;
			}

			nIndex = AdjustIndex(nIndex);
			// nActions is cleared first so only the four check columns add bits, using the same
			// bit-to-column map as SetAlarmOutput. A row written with 9 reads back as 9, while
			// bits above 3 do not come back.
			nActions = 0;
			nRelays = grid1.GetChecks(nIndex, 9);
			if (grid1.GetCheck(nIndex, 2))
			{
				nActions |= 1 << 1;
			}
			if (grid1.GetCheck(nIndex, 6))
			{
				nActions |= 1 << 2;
			}
			if (grid1.GetCheck(nIndex, 7))
			{
				nActions |= 1 << 3;
			}
			if (grid1.GetCheck(nIndex, 8))
			{
				nActions |= 1 << 0;
			}
            // Minimum presence comes back in seconds, converted from the list index, matching the
            // conversion in SetAlarmOutput.
            nMinPresence = GlobalTools.MinPresenceIdxToSec(grid1.GetSelectedIndex(nIndex, 4));
            nMaxOccurrence = grid1.GetSelectedIndex(nIndex, 5);
			nAlarmInputCondition = grid1.GetSelectedIndex(nIndex, 3);
		}

		/// <summary>
		/// Enable or disable a row in the table.
		/// </summary>
		/// <param name="nRow">0-based row number.</param>
		/// <param name="bEnable">Enable or disable.</param>
		public void EnableRow(int nRow, bool bEnable)
		{
			// Indexes outside 0 to 9 are ignored. The flag is stored under the row AdjustIndex
			// gives, and the cells update at once only after load; otherwise they update at Load.
			if (nRow >= 0 && nRow < LINE_COUNT)
			{
				nRow = AdjustIndex(nRow);
				m_bRowEnabled[nRow] = bEnable;

				if (m_bLoaded)
				{
					EnableControls();
				}
			}
		}

		/// <summary>
		/// Enable or disable a column in the table.
		/// </summary>
		/// <param name="nCol">0-based column number.</param>
		/// <param name="bEnable">Enable or disable.</param>
		public void EnableCol(int nCol, bool bEnable)
		{
			if (nCol >= 0 && nCol < LINE_COUNT)
			{
				// Column flags use grid column numbers directly, with no remapping, and disable
				// that column on every row.
				m_bColEnabled[nCol] = bEnable;

				if (m_bLoaded)
				{
					EnableControls();
				}
			}
		}

		/// <summary>
		/// Load Oem Captions.
		/// </summary>
		/// <param name="oPath">VMS options path.</param>
		/// <param name="sLang">Lang folder name.</param>
		public void LoadOemSkin(string oPath, string sLang)
		{
			// When the file setup returns false, nothing changes and the built-in captions stay.
			// On success, the child controls get their captions through LoadOemStringsFromTag, and
			// each caption field is read from the LABELS section.
			if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\" + sLang + @"\", "Alarm.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(Controls);
				m_sOemSecond = m_oIniFile.Read("LABELS", "LB_SECOND", "sec");
				m_sOemMinute = m_oIniFile.Read("LABELS", "LB_MINUTE", "min");
				m_sOemHour = m_oIniFile.Read("LABELS", "LB_HOUR", "hr");
				m_sOemOncePer = m_oIniFile.Read("LABELS", "LB_ONCE_PER", "once /");
				m_sOemNone = m_oIniFile.Read("LABELS", "LB_NONE", "None");
				m_sOemOnMotion = m_oIniFile.Read("LABELS", "LB_ON_MOTION", "On Motion");
				m_sOemOnTracking = m_oIniFile.Read("LABELS", "LB_ON_TRACKING", "On Tracking");
				m_sOemOnObject = m_oIniFile.Read("LABELS", "LB_ON_OBJECT", "On Object Detection");
				m_sOemOnSignalLost = m_oIniFile.Read("LABELS", "LB_ON_SIGNAL_LOST", "On Video Signal Lost");
				m_sOemOnCommError = m_oIniFile.Read("LABELS", "LB_ON_COMM_ERROR", "On Communication Error");
				m_sOemOnDriveMissing = m_oIniFile.Read("LABELS", "LB_ON_DRIVE_MISSING", "On Recording Drive Missing");
				m_sOemOnCameraTampering = m_oIniFile.Read("LABELS", "LB_ON_CAMERA_TAMPERING", "On Camera Tampering");
				m_sOemOnBodyTemperature = m_oIniFile.Read("LABELS", "LB_ON_BODY_TEMPERATURE", "On High Body Temperature");
				m_sOemOnFaceUnmasked = m_oIniFile.Read("LABELS", "LB_ON_FACE_UNMASKED", "On Unmasked Face");
				m_sOemPerson = m_oIniFile.Read("LABELS", "LB_PERSON", "Person");
				m_sOemVehicule = m_oIniFile.Read("LABELS", "LB_VEHICLE", "Vehicle");
				m_sOemOther = m_oIniFile.Read("LABELS", "LB_OTHER", "Other");
				m_sOemInputNo = m_oIniFile.Read("LABELS", "LB_INPUT_NO", "Input #");

				// Row captions are redone even before load, because the grid already exists from
				// the constructor. The lists are rebuilt only after load, once they have been
				// filled.
				FillGridLabels();
				if (m_bLoaded)
				{
					FillCheckComboBoxes();
					FillAlarmInputConditionComboBoxes();
					FillMinPresenceComboBoxes();
					FillMaxOccurrenceComboBoxes();
				}
			}
		}

		private void AlarmOutputGridFixed_SizeChanged(object sender, EventArgs e)
		{
			// The grid is stretched to the control, then every cell width is recomputed from the
			// new Width, so the percentages still hold after a resize.
			grid1.Width = Width;
			grid1.Height = Height;

			// If dynamic grid has been resized we need to recalculate the columns width
			int nLineCount = grid1.GetLineCount();
			int nColMax = m_nColWidths.Length;
			for (int nCol = 0; nCol < nColMax; nCol++)
			{
                int nColWidth = GetColWidth(nCol);

                for (int nLine = 0; nLine < nLineCount; nLine++)
				{
					grid1.SetWidth(nLine, nCol, nColWidth);
				}
			}
			grid1.Refresh();
		}

		/// <summary>
		/// Get the width of a column based on the control size and the HORZ_GAP.
		/// </summary>
		/// <param name="nCol">0 based column number</param>
		/// <returns>Width in number of pixels</returns>
		public int GetColWidth(int nCol)
		{
			// Get the number of columns
			int nColMax = m_nColWidths.Length;
			// Column numbers at or past the table size give 0. At the designer width of 913 with
			// spacing 4, the 10 columns take 40 pixels and 913 - 40 - 30 leaves 843. Column 0 at
			// 25 percent then gets 25 * 843 / 100 = 210, with the remainder dropped by integer
			// division.
			if (nCol >= nColMax)
			{
				return 0;
			}

			// Evaluate the total space we have
			int nColSpacing = grid1.GetColSpacing() * nColMax;

			// Remake evaluation based on size of visibility, 15 is value for left right area
			int nAvailableSpace = Width - nColSpacing - 30;

			// Return column width based on percentage
			return (m_nColWidths[nCol] * nAvailableSpace) / 100;
		}

		/// <summary>
		/// Get the x offset
		/// </summary>
		/// <param name="nCol">0 based column number</param>
		/// <returns>left location where to start a control</returns>
		public int GetColLeftLocation(int nCol)
        {
            // The offset is one spacing before the first column, plus each earlier column's width
            // and its trailing spacing. With the numbers above, column 2 starts at 4 + 210 + 4 +
            // 84 + 4 = 306.
            int nColSpacing = grid1.GetColSpacing();

			if (nCol >= m_nColWidths.Length)
			{
				return 0;
			}

			// First column is space starting from left
			int nColLocation = nColSpacing;

			// Adjust the left location
			for (int index = 0; index < nCol; index++)
			{
				nColLocation += GetColWidth(index);
				nColLocation += nColSpacing;
			}

			return nColLocation;
		}

        // Remap index to hide some lines that have been put to 0 width
        private int AdjustIndex(int nIndex)
        {
			// Adjust an index to match what is displayer on the grid
            if (m_bSystemMode)
            {
                // System mode and camera mode use the index unchanged.
                return nIndex;
            }

            if (!m_bHealthMode)
            {
                return nIndex;
            }

            // Health mode swaps four pairs of rows so the five health events fill visible rows 0
            // to 4: body temperature 8, person 1, unmasked face 9, signal lost 5 and camera
            // tampering 7. Each pair swaps both ways, so applying the map twice gives back the
            // index, and rows 1 and 6 keep their place.
            switch (nIndex)
            {
				// Health lines
                case (0): return 8;	// on tracking
                case (8): return 0;

                case (2): return 9;	// on object vehicle
                case (9): return 2;

                case (3): return 5; // on object other
                case (5): return 3;

                case (4): return 7; // on motion
                case (7): return 4;

                default: return nIndex;
            }
        }
    }
}
