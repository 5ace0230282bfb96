/*
 * Shows one day's recorder event log as a list whose rows carry a camera number, a millisecond
 * time of day, display text and tooltip text. Loading runs in three steps that must come in order:
 * LoadFileBegin, then LoadFileContinue called repeatedly until it returns false, then
 * LoadFileDone. CVstLogFile parses and filters the lines, and AddToListInternal turns them into
 * rows. Playback position arrives through SyncWithTime and moves the selection. User selection
 * goes out through EventSelected, a double-click goes out through CameraSwitchFromLog, and the
 * selection and sync code share the skip flag and the current index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalraRoDefines;
using GarneNix;
using VstTools;
using VstLogTools;
using GalraRo;

namespace ClientInterface
{
    public class EventLogWnd : UserControl
    {
        public EventLogWnd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Highest camera number handled here: Load enables filters for cameras 0 through this
        /// value inclusive, and a double-click on a row with a higher camera number raises nothing.
        /// </summary>
        private const long MAX_CAM = 64;

        /// <summary>
        /// One list row. The time field is left public and mutable because GenerateMillisecondTimes
        /// rewrites it after the row is added; both filled constructors store the same four values.
        /// </summary>
        public class CListElement
        {
            public int m_nCamNo;
            public long m_nTimeInMilliseconds;
            public string m_sString;
            public string m_sToolTip;
            public CListElement()
            {
            }
            public CListElement(int nCamNo, long nTimeInMilliseconds, ref string sString, ref string sToolTip)
            {
                m_nCamNo = nCamNo;
                m_nTimeInMilliseconds = nTimeInMilliseconds;
                m_sString = sString;
                m_sToolTip = sToolTip;
            }
            public CListElement(int nCamNo, long nTimeInMilliseconds, string sString, string sToolTip)
            {
                m_nCamNo = nCamNo;
                m_nTimeInMilliseconds = nTimeInMilliseconds;
                m_sString = sString;
                m_sToolTip = sToolTip;
            }
            public override string ToString()
            {
                return m_sString;
            }
            public string ToToolTipString()
            {
                return m_sToolTip;
            }
        }
        /// <summary>
        /// Camera shown in white when not in group mode; rows of other cameras are drawn gray.
        /// </summary>
        private long m_nCamNo = 1;
        /// <summary>
        /// Index of the row the last sync or selection chose; -1 makes the next SyncWithTime do a
        /// full search instead of a neighbour check.
        /// </summary>
        private int m_nListTimeIndex = 0;
        /// <summary>
        /// Counts only log rows added by AddToListInternal, not message rows, so sync, selection,
        /// double-click and PrintLineGetCount ignore lists that hold only a message.
        /// </summary>
        private int m_nListTimeCount = 0;
        private CVstLogFile m_oVstLogFile = new CVstLogFile();
        private bool m_bGroupMode = false;
        private bool m_bEnableCameraSwitchFromLog = true;
        /// <summary>
        /// Index and time of the first row in the current run of rows sharing the same whole
        /// second, used to spread that run across the second.
        /// </summary>
        private int m_nLastAddIndex = -1;
        private long m_nLastAddTimeInMs = 0;
        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
        private string m_oOemInvalidLog;
        private string m_oOemLogEmpty;
        private string m_oOemNoMatch;
        private string m_oOemFileTooBig;
        private string m_oOemPrintHeader;
        private string m_sOemPath = "";
        private string m_sOemLang = "English";
        private System.Drawing.SolidBrush m_oBrushBlack = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
        private System.Drawing.SolidBrush m_oBrushWhite = new System.Drawing.SolidBrush(System.Drawing.Color.White);
        private System.Drawing.SolidBrush m_oBrushGray = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(160, 160, 160));
        private System.Drawing.SolidBrush m_oHighlightBrush = new System.Drawing.SolidBrush(SkinColor.Highlight());
        private System.Drawing.SolidBrush m_oHotItemBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(96, 96, 96));
        private bool m_bLoaded = false;
        /// <summary>
        /// Date used only for the print header; it stays at its initial value until SetDate is
        /// called.
        /// </summary>
        private long m_nYear = 2011;
        private long m_nMonth = 1;
        private long m_nDay = 1;
        private System.Windows.Forms.ToolTip m_oToolTip = new System.Windows.Forms.ToolTip();

        private System.ComponentModel.IContainer components = null;
        private GalraRo.VstListBoxV01 ListBox1;

        private void EventLogWnd_Load(Object sender, EventArgs e)
        {
            m_bLoaded = true;

            // Replaces the font set in InitializeComponent with a smaller one.
            ListBox1.Font = new System.Drawing.Font("Lucida Console", 7.5f, FontStyle.Regular);

            // align horizontally left border with player
            ListBox1.Left = 0;
            ListBox1.Top = 0;

            // Resets sync state so the first SyncWithTime after load performs a full search.
            m_nListTimeIndex = -1;
            m_nListTimeCount = 0;
            m_nLastAddIndex = -1;
            m_nLastAddTimeInMs = 0;


            SetGroupMode(false);

            EnableCameraSwitchFromLog(true);

            // Enables every camera filter from 0 to MAX_CAM inclusive and event filters 0 to 3, so
            // nothing is filtered until the host changes it.
            for (int i = 0; i <= MAX_CAM; i++)
            {
                SetFilterCamera(i, true);
            }
            for (int i = 0; i <= 3; i++)
            {
                SetFilterEvent(i, true);
            }

            ListBox1.DrawItem += new DrawItemEventHandler(this.ListBox1_DrawItem);
            ListBox1.MouseMoveOverEmptySpace += new SimpleEventHandler(this.ListBox1_MouseMoveOverEmptySpace);

            // Only in the designer, a fixed sample log path is given to the log file object.
            if (DesignMode)
            {
                SetFileName("C:\\15.log");
            }
        }

        /// <summary>
        /// Owner draw: the background shows selected, then hot, then normal in that priority; text
        /// color follows group mode and the current camera; the hot row also feeds the shared
        /// tooltip.
        /// </summary>
        private void ListBox1_DrawItem(Object sender, DrawItemEventArgs e)
        {
            bool bSelected = ((e.State & DrawItemState.Selected) > 0);
            bool bHotItem = (ListBox1.HotItem == e.Index) && (e.Index > -1);

            if (bSelected == true)
            {
                e.Graphics.FillRectangle(m_oHighlightBrush, e.Bounds);
            }
            else if (bHotItem == true)
            {
                e.Graphics.FillRectangle(m_oHotItemBrush, e.Bounds);
            }
            else
            {
                e.DrawBackground();
            }

            if (e.Index < 0)
            {
                return;
            }

            // Rows are always CListElement, including message rows, whose camera is 0.
            CListElement oElement = (CListElement)ListBox1.Get(e.Index);
            Rectangle oRect = e.Bounds;
            oRect.Y += 1;
            oRect.Height -= 1;

            if (m_bGroupMode == true)
            {
                // in group mode, everything is white
                e.Graphics.DrawString(oElement.ToString(), ListBox1.Font, m_oBrushWhite, oRect, ListBox1.StringFormat);
            }
            else if (oElement.m_nCamNo == m_nCamNo)
            {
                // same cam, so draw as WHITE
                e.Graphics.DrawString(oElement.ToString(), ListBox1.Font, m_oBrushWhite, oRect, ListBox1.StringFormat);
            }
            else
            {
                // diff cam, so draw as GRAY
                e.Graphics.DrawString(oElement.ToString(), ListBox1.Font, m_oBrushGray, oRect, ListBox1.StringFormat);
            }
            e.DrawFocusRectangle();

            // tooltip
            if (bHotItem == true)
            {
                // The tooltip is cleared and then set again with the hot row's text on every
                // repaint of that row.
                m_oToolTip.SetToolTip(ListBox1.m_oListBox, null);

                m_oToolTip.InitialDelay = 200;
                m_oToolTip.ReshowDelay = 200;
                m_oToolTip.UseFading = false;
                m_oToolTip.UseAnimation = false;
                String sToolTip = oElement.ToToolTipString();
                m_oToolTip.SetToolTip(ListBox1.m_oListBox, sToolTip);
            }
        }

        private void ListBox1_MouseMoveOverEmptySpace(object sender, SimpleEventArgs e)
        {
            // Hides the tooltip when the pointer leaves all rows, since DrawItem only sets it for
            // a hot row.
            m_oToolTip.SetToolTip(ListBox1.m_oListBox, null);
        }

        public void SetDate(long nYear, long nMonth, long nDay)
        {
            m_nYear = nYear;
            m_nMonth = nMonth;
            m_nDay = nDay;
            m_oVstLogFile.SetDate(nYear, nMonth, nDay);
        }

        public void SetFileName(string pFileName)
        {
            String sFileName = pFileName;
            m_oVstLogFile.SetFileName(sFileName);
        }

        /// <summary>
        /// Changing the camera only alters which rows draw white versus gray; the list content is
        /// unchanged.
        /// </summary>
        public void SetCurrentCamNo(long nCamNo)
        {
            m_nCamNo = nCamNo;
            // repaint may not get called, so we need explicit refresh
            //if we remove explicit refresh, sometimes repaint will not get called intime
            //such case happens when using Player's timebar to move position, playback, then press VU event log's button.
            ListBox1.Refresh();
        }

        public void SetGroupMode(bool bGroupMode)
        {
            m_bGroupMode = bGroupMode;
            m_oVstLogFile.SetGroupMode(bGroupMode);
        }

        public void EnableCameraSwitchFromLog(bool bEnable)
        {
            m_bEnableCameraSwitchFromLog = bEnable;
        }

        public void SetFilterCamera(long Index, bool bValue)
        {
            m_oVstLogFile.SetFilterCamera(Index, bValue);
        }

        public void SetFilterEvent(long Index, bool bValue)
        {
            m_oVstLogFile.SetFilterEvent(Index, bValue);
        }

        private void EventLogWnd_Resize(object sender, EventArgs e)
        {
            // Keeps the list filling the whole control, overriding the designer size and location.
            ListBox1.Width = this.Width;
            ListBox1.Height = this.Height;
            ListBox1.Refresh();
        }

        /// <summary>
        /// nMsgNo 1 shows the too-big message, 2 shows the empty-log message, and any other value
        /// leaves the list blank. Because the log row count is reset to zero, the message row is
        /// never treated as an event.
        /// </summary>
        public void Clear(long nMsgNo)
        {

            m_oToolTip.SetToolTip(ListBox1.m_oListBox, null);
            ListBox1.Clear();
            if (nMsgNo == 1)
            {
                CListElement oElement = new CListElement(0, 0, m_oOemFileTooBig, m_oOemFileTooBig);
                ListBox1.Add(oElement);
            }
            else if (nMsgNo == 2)
            {
                CListElement oElement = new CListElement(0, 0, m_oOemLogEmpty, m_oOemLogEmpty);
                ListBox1.Add(oElement);
            }

            m_nListTimeCount = 0;
            m_nLastAddIndex = -1;
            m_nLastAddTimeInMs = 0;
            ListBox1.Visible = true;
        }

        public bool LoadFileBegin()
        {
            // Sync state is reset here so rows from a previous load are never searched.
            ListBox1.Clear();

            m_nListTimeIndex = -1;
            m_nListTimeCount = 0;
            m_nLastAddIndex = -1;
            m_nLastAddTimeInMs = 0;

            bool bResult = m_oVstLogFile.LoadFileBegin();
            // On success the list stays hidden and in batch mode until LoadFileDone; on failure it
            // is shown with the invalid-log message.
            ListBox1.Visible = !bResult;

            if (bResult)
            {
                ListBox1.BatchModeBegin();
            }
            else
            {
                CListElement oElement = new CListElement(0, 0, m_oOemInvalidLog, m_oOemInvalidLog);
                ListBox1.Add(oElement);
            }
            return bResult;
        }

        /// <summary>
        /// Reads at most nMaxLinePerCall results per call and returns true while the limit was
        /// reached, so the caller can spread a large log over several calls. It returns false once
        /// the log reports 0, meaning no more lines. A limit of 0 or less still processes one
        /// result.
        /// </summary>
        public bool LoadFileContinue(long nMaxLinePerCall)
        {
            string sDisplayLine = "";
            string sToolTipLine = "";
            long nLineTimeInSeconds = 0;
            long nCam = 1;
            long nCount = 0;
            long nResult = m_oVstLogFile.LoadFileContinue(ref sDisplayLine, ref sToolTipLine, ref nLineTimeInSeconds, ref nCam);
            while (nResult != 0)
            {
                // Only result 1 adds a row; other nonzero results still count toward the per-call
                // limit.
                if (nResult == 1)
                {
                    AddToListInternal(nCam, nLineTimeInSeconds, ref sDisplayLine, ref sToolTipLine);
                }
                nCount += 1;
                if (nCount >= nMaxLinePerCall)
                {
                    return true;
                }
                nResult = m_oVstLogFile.LoadFileContinue(ref sDisplayLine, ref sToolTipLine, ref nLineTimeInSeconds, ref nCam);
            }
            return false;
        }

        /// <summary>
        /// Must follow the last LoadFileContinue call: it ends the batch mode started in
        /// LoadFileBegin and shows the list.
        /// </summary>
        public void LoadFileDone()
        {
            m_oVstLogFile.LoadFileDone();

            // 2010/07/30, fix spec item #101, if no match, add "no match" message.
            if (ListBox1.GetCount() <= 0)
            {
                CListElement oElement = new CListElement(0, 0, ref m_oOemNoMatch, ref m_oOemNoMatch);
                ListBox1.Add(oElement);
            }

            ListBox1.BatchModeEnd();
            ListBox1.Visible = true;
        }

        /// <summary>
        /// Appends a row and keeps runs of equal-second rows spread over that second.
        /// m_nListTimeCount is read before it is incremented, so it is the new row's index.
        /// Example: rows at 3600 s arrive at indexes 4, 5 and 6; the run starts at 4, and the
        /// spread is redone for 4..5 and then for 4..6.
        /// </summary>
        private void AddToListInternal(long nCam, long nLineTimeInSeconds, ref string oDisplayLine, ref string sToolTip)
        {
            // Log times are whole seconds; 3600 becomes 3600000 ms.
            long nTimeInMilliseconds = nLineTimeInSeconds * 1000; //diff in milliseconds
            CListElement oElement = new CListElement((int)nCam, nTimeInMilliseconds, ref oDisplayLine, ref sToolTip);
            ListBox1.Add(oElement);


            // fix item #258.
            if (nTimeInMilliseconds == m_nLastAddTimeInMs && m_nLastAddIndex >= 0)
            {
                GenerateMillisecondTimes(nTimeInMilliseconds, m_nLastAddIndex, m_nListTimeCount);
            }
            else
            {
                m_nLastAddIndex = m_nListTimeCount;
                m_nLastAddTimeInMs = nTimeInMilliseconds;
            }

            m_nListTimeCount += 1;

        }

        /// <summary>
        /// Gives the rows of a same-second run evenly spaced times inside that second, so sync can
        /// order them. Example: base 3600000 with rows 4..6 gives nCount 3 and nInc 333, so the
        /// times are 3600000, 3600333 and 3600666.
        /// </summary>
        private void GenerateMillisecondTimes(long nBaseTimeInMilliseconds, int nFirstIndex, int nLastIndex)
        {
            //320 20 20 20 10 10 10 10 10 10
            int nCount = nLastIndex - nFirstIndex + 1;
            long nInc = 1000 / nCount; // integer division.
            long nOffset = 0;
            for (int i = nFirstIndex; i <= nLastIndex; i++)
            {
                CListElement oElement = (CListElement)ListBox1.Get(i);
                oElement.m_nTimeInMilliseconds = nBaseTimeInMilliseconds + nOffset;
                ListBox1.Modify(i, oElement);
                nOffset += nInc;
            }
        }

        /// <summary>
        /// Returns the last nLen characters, or the whole string when it is shorter: "abcdef" with
        /// 3 gives "def".
        /// </summary>
        private string StringRight(ref string s, int nLen)
        {
            int nStart = s.Length - nLen;
            if (nStart < 0)
            {
                nStart = 0;
            }
            return s.Substring(nStart);
        }

        /// <summary>
        /// Print header text comes from OEM.ini, and the messages and the control captions come
        /// from Playback.ini under Captions\&lt;language&gt;. The third Read argument is the
        /// English text passed along with each key. When a file cannot be selected, the related
        /// strings keep their earlier values.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            m_sOemPath = oPath;
            m_sOemLang = sLang;

            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "OEM.ini"))
            {
                m_oOemPrintHeader = m_oIniFile.Read("LABELS", "LB_PRINT_HEADER", "VideoWave OneTrack Event Log: ");
            }

            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Playback.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                m_oVstLogFile.LoadOemSkin(oPath, sLang);

                m_oOemLogEmpty = m_oIniFile.Read("MESSAGES", "MSG_LOG_EMPTY", "Log empty for the specified date.");
                m_oOemFileTooBig = m_oIniFile.Read("MESSAGES", "MSG_FILE_TOO_BIG", "File Too Big. Press Refresh button to download.");
                m_oOemNoMatch = m_oIniFile.Read("MESSAGES", "MSG_NO_MATCH", "No match for the specified criterias.");
                m_oOemInvalidLog = m_oIniFile.Read("MESSAGES", "MSG_INVALID_LOG", "The log file is invalid.");
            }
        }

        /// <summary>
        /// Raised when the user selects a log row; the args carry the row time in milliseconds and
        /// then the camera.
        /// </summary>
        public event SimpleEventHandler EventSelected;
        protected virtual void OnEventSelected(SimpleEventArgs e)
        {
            if (EventSelected != null)
            {
                EventSelected(this, e);
            }
        }

        /// <summary>
        /// Raised on double-click with the camera number as the first argument and 0 as the second.
        /// </summary>
        public event SimpleEventHandler CameraSwitchFromLog;
        protected virtual void OnCameraSwitchFromLog(SimpleEventArgs e)
        {
            if (CameraSwitchFromLog != null)
            {
                CameraSwitchFromLog(this, e);
            }
        }

        private void ListBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // when use click listbox, the user control will not be focused.
            // so we need to provide the message to receiving form manually.
            this.OnKeyDown(e);
        }

        private void ListBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // when use click listbox, the user control will not be focused.
            // so we need to provide the message to receiving form manually.
            this.OnKeyPress(e);
        }

        private void ListBox1_KeyUp(object sender, KeyEventArgs e)
        {
            // when use click listbox, the user control will not be focused.
            // so we need to provide the message to receiving form manually.
            this.OnKeyUp(e);
        }

        /// <summary>
        /// Setting the skip flag makes the next SyncWithTime call return without searching, so that
        /// sync does not move the selection away from the row the user just picked. Message-only
        /// lists raise nothing because the row count is zero.
        /// </summary>
        private void ListBox1_SelectedIndexChanged(Object sender, SimpleEventArgs e)
        {
            m_nListTimeIndex = ListBox1.SelectedIndex;
            if (m_nListTimeIndex < 0)
            {
                return;
            }
            if (m_nListTimeCount > 0)
            {
                m_bSkipNextSync = true;
                CListElement oElement = (CListElement)ListBox1.Get(m_nListTimeIndex);
                if (oElement != null)
                {
                    long nTimeInMilliseconds = oElement.m_nTimeInMilliseconds;
                    int nCam = oElement.m_nCamNo;
                    SimpleEventArgs oEvent = new SimpleEventArgs(nTimeInMilliseconds, nCam);
                    this.OnEventSelected(oEvent);
                }
            }
        }

        /// <summary>
        /// Camera switching is refused in group mode, when disabled by the host, on an empty
        /// selection, or for camera numbers above MAX_CAM.
        /// </summary>
        private void ListBox1_DoubleClick(Object sender, EventArgs e)
        {

            if (m_bGroupMode)
                return;

            if (!m_bEnableCameraSwitchFromLog)
                return;

            int nIndexToRaise = ListBox1.SelectedIndex;
            int nListCount = m_nListTimeCount;

            if (nIndexToRaise < 0 || nListCount <= 0)
            {
                return;
            }
            int nCam = ((CListElement)ListBox1.Get(nIndexToRaise)).m_nCamNo;
            if (nCam > MAX_CAM)
            {
                return;
            }
            SimpleEventArgs oEvent = new SimpleEventArgs(nCam, 0);
            this.OnCameraSwitchFromLog(oEvent);
        }
        /// <summary>
        /// One-shot flag set by user selection and cleared by the next SyncWithTime.
        /// </summary>
        bool m_bSkipNextSync = false;

        /// <summary>
        /// Moves the selection to the log row for a playback time given as seconds of day plus
        /// milliseconds. When there is no current index it scans the whole list; otherwise it tries
        /// the neighbouring rows first.
        /// </summary>
        public void SyncWithTime(long nDayTimeInSeconds, long nMilliseconds)
        {
            if (m_bSkipNextSync)
            {
                m_bSkipNextSync = false;
                return;
            }
            if (m_nListTimeCount <= 0)
            {
                return;
            }
            if (m_nListTimeIndex == -1)
            {
                SyncWithTimeFullSearch(nDayTimeInSeconds, nMilliseconds);
            }
            else
            {
                SyncWithTimePartialSearch(nDayTimeInSeconds, nMilliseconds);
            }
        }


        /// <summary>
        /// Finds the row nearest the playback time, then steps back one row when that row lies
        /// after the time. nBestDiff holds the best row time, not a difference, and starts at 0.
        /// </summary>
        private void SyncWithTimeFullSearch(long nDayTimeInSeconds, long nMilliseconds)
        {
            long nBestDiff = 0;
            long nBestIndex = 0;
            long nListCount = m_nListTimeCount;
            long nTime = 0;
            long nCurrentTime = nDayTimeInSeconds * 1000 + nMilliseconds;

            for (int i = 0; i < nListCount; i++)
            {
                nTime = ((CListElement)ListBox1.Get(i)).m_nTimeInMilliseconds;
                // Example: current time 10000 with rows 8000 and 10500. Row 8000 is 2000 away,
                // which beats 10000, so it becomes best; row 10500 is 500 away, so it replaces it
                // as best at index 1.
                if (System.Math.Abs(nTime - nCurrentTime) < System.Math.Abs(nBestDiff - nCurrentTime))
                {
                    nBestDiff = nTime;
                    nBestIndex = i;
                }
            }
            // Continuing the example: 10500 is after 10000 and the index is above 0, so index 0
            // (8000) is chosen. The result is the row at or before the time whenever one exists.
            if (nBestIndex > 0)
            {
                if (nBestDiff > nCurrentTime)
                {
                    nBestIndex--;
                }
            }

            m_nListTimeIndex = (int)nBestIndex;
            ListBox1.SelectedIndex = (int)nBestIndex;
        }

        /// <summary>
        /// Cheap check for continuous playback: stay on the current row, advance one row, or go
        /// back one row; anything else falls back to the full search.
        /// </summary>
        private void SyncWithTimePartialSearch(long nDayTimeInSeconds, long nMilliseconds)
        {
            long nCurrTime = nDayTimeInSeconds * 1000 + nMilliseconds;
            long nCurrIndexTime = ((CListElement)ListBox1.Get(m_nListTimeIndex)).m_nTimeInMilliseconds;
            // Outside sentinels: when there is no next or previous row, these far-off times make
            // the range tests treat the missing neighbour as lying beyond any row time.
            long nNextIndexTime = 86400000000L;
            long nNextNextIndexTime = nNextIndexTime + 1;

            int nNextIndex = m_nListTimeIndex + 1;
            int nNextNextIndex = nNextIndex + 1;

            if (nNextIndex < m_nListTimeCount)
            {
                nNextIndexTime = ((CListElement)ListBox1.Get(nNextIndex)).m_nTimeInMilliseconds;
            }
            if (nNextNextIndex < m_nListTimeCount)
            {
                nNextNextIndexTime = ((CListElement)ListBox1.Get(nNextNextIndex)).m_nTimeInMilliseconds;
            }

            long nPrevIndexTime = -86400000000L; // fix item#243.
            int nPrevIndex = m_nListTimeIndex - 1;

            // fix item#243.
            if (nPrevIndex >= 0)
            {
                nPrevIndexTime = ((CListElement)ListBox1.Get(nPrevIndex)).m_nTimeInMilliseconds;
            }

            // Example: current row 10000 and next row 12000 with time 11000 keeps the selection.
            // At 13000 with the row after next at 15000, the selection advances one row.
            if (nCurrIndexTime <= nCurrTime && nNextIndexTime > nCurrTime)
            {
                return;
            }
            else if (nNextIndexTime <= nCurrTime && nNextNextIndexTime > nCurrTime && nNextIndex < m_nListTimeCount) // fix item #242, added check for nNextNextIndex overflow.
            {
                m_nListTimeIndex = nNextIndex;
                ListBox1.SelectedIndex = nNextIndex;
                return;
            }
            if (nPrevIndexTime <= nCurrTime && nCurrIndexTime > nCurrTime && nPrevIndex >= 0) // fix item #242
            {
                m_nListTimeIndex = nPrevIndex;
                ListBox1.SelectedIndex = nPrevIndex;
                return;
            }
            // if unsuccessful, do a full search.
            SyncWithTimeFullSearch(nDayTimeInSeconds, nMilliseconds);
        }

        /// <summary>
        /// Time zone data is passed straight to the log parser.
        /// </summary>
        public void SetTimeZoneInfo(ref TIME_ZONE_INFORMATION pTimeZoneInfo)
        {
            m_oVstLogFile.SetTimeZoneInfo(ref pTimeZoneInfo);
        }

        /// <summary>
        /// Counts log rows only; PrintLineGetAt indexes the list directly, so indexes must stay
        /// below this count to avoid message rows.
        /// </summary>
        public long PrintLineGetCount() { return m_nListTimeCount; }

        public string PrintLineGetAt(int nIndex)
        {
            return ((CListElement)ListBox1.Get(nIndex)).m_sString;
        }

        /// <summary>
        /// Builds a print document with a header of the OEM caption plus the long-format date from
        /// SetDate in the current culture, then one line per list row, message rows included. An
        /// invalid stored date makes the DateTime constructor throw. The dialog is modal.
        /// </summary>
        public void ShowPrintDlg()
        {
            EventLogPrintForm oForm = new EventLogPrintForm(m_bEmbeddedMode);

            oForm.DocumentClear();
            Font oHeaderFont = new Font("Arial", 18, FontStyle.Bold);
            oForm.DocumentSetFont(oHeaderFont);
            System.DateTime oStartDate = new DateTime((int)m_nYear, (int)m_nMonth, (int)m_nDay);
            System.Globalization.CultureInfo oCultureInfo = System.Globalization.CultureInfo.CurrentCulture;
            string sLongDate = oStartDate.ToString(oCultureInfo.DateTimeFormat.LongDatePattern, oCultureInfo.DateTimeFormat);
            string sHeader = m_oOemPrintHeader + sLongDate;
            oForm.DocumentAddText(sHeader);
            oForm.DocumentAddLine();

            Font oLogFont = new Font("Lucida Console", 8, FontStyle.Regular);
            oForm.DocumentSetFont(oLogFont);
            oForm.DocumentAddLine();
            int nCount = ListBox1.GetCount();
            string sLineText = "";
            for (int i = 0; i < nCount; i++)
            {
                sLineText = ((CListElement)ListBox1.Get(i)).ToString();
                oForm.DocumentAddText(sLineText);
                oForm.DocumentAddLine();
            }
            oForm.LoadOemSkin(m_sOemPath, m_sOemLang);
            oForm.ShowDialog(this);
            oForm.Dispose();
            oHeaderFont.Dispose();
            oLogFont.Dispose();
        }

        public void SetServerCameraName(int nCamera, string oName)
        {
            m_oVstLogFile.SetServerCameraName(nCamera, oName);
        }

        /// <summary>
        /// Passed to the print form when it is created; defaults to true.
        /// </summary>
        bool m_bEmbeddedMode = true;
        public bool EmbeddedMode { get { return m_bEmbeddedMode; } set { m_bEmbeddedMode = value; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                m_oBrushBlack.Dispose();
                m_oBrushWhite.Dispose();
                m_oBrushGray.Dispose();
                m_oHighlightBrush.Dispose();
                m_oHotItemBrush.Dispose();
                m_oToolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. The location and size set here are replaced at load
        /// and on resize, which pin the list to 0,0 at full control size.
        /// </summary>
        private void InitializeComponent()
        {
            this.ListBox1 = new GalraRo.VstListBoxV01();
            this.SuspendLayout();
            // 
            // ListBox1
            // 
            this.ListBox1.AllString = "All";
            this.ListBox1.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.ListBox1.CheckBoxMode = false;
            this.ListBox1.CheckBoxShowAll = false;
            this.ListBox1.Font = new System.Drawing.Font("Lucida Console", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListBox1.HotItem = -1;
            this.ListBox1.HotTrack = true;
            this.ListBox1.HotTrackKeepFocus = false;
            this.ListBox1.ListBackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.ListBox1.Location = new System.Drawing.Point(175, 102);
            this.ListBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ListBox1.Name = "ListBox1";
            this.ListBox1.PopupMode = false;
            this.ListBox1.RightClickSelectable = false;
            this.ListBox1.SelectedIndex = -1;
            this.ListBox1.Size = new System.Drawing.Size(427, 234);
            this.ListBox1.TabIndex = 1;
            this.ListBox1.UseToolTip = false;
            this.ListBox1.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ListBox1_SelectedIndexChanged);
            this.ListBox1.DoubleClick += new System.EventHandler(this.ListBox1_DoubleClick);
            this.ListBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListBox1_KeyDown);
            this.ListBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ListBox1_KeyPress);
            this.ListBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ListBox1_KeyUp);
            // 
            // EventLogWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ListBox1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "EventLogWnd";
            this.Size = new System.Drawing.Size(738, 454);
            this.Load += new System.EventHandler(this.EventLogWnd_Load);
            this.Resize += new System.EventHandler(this.EventLogWnd_Resize);
            this.ResumeLayout(false);
        }

    }
}
