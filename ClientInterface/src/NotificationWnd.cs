/*
 * Keeps a capped, owner-drawn list of event notifications keyed by time id and server number, and
 * turns operator actions on it into events for the host. Live events enter through AddNew and
 * UpdateExisting, backlog records through AddLogs; the minimum time, the per-server last time id
 * and timed ignore rules decide whether each starts acked, ignored or out of order. OnTimer must
 * be called periodically to drive blinking and log cleanup. m_nListTimeCount, shared by every
 * path, separates real rows from the placeholder that Clear inserts. New, old, modified and
 * acknowledged rows are written through CmsLogWriter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalraRo;

using GalraRoDefines;
using VstDefines;
using GarneNix;
using VstTools;

namespace ClientInterface
{
    public partial class NotificationWnd : UserControl
    {
        /// <summary>
        /// One row of the list. The pair of m_nUtcTimeID and m_nServerNo is the key that
        /// ReplaceInternal, Select and IsAcked search for, and a camera number of -1 means no
        /// camera, which MustBeIgnored skips.
        /// </summary>
        public class CListElement
        {
            /// <summary>
            /// Compared with the ignore-rule windows built from ToFileTimeUtc, with the system
            /// minimum time and with the per-server last time id, so it has to use the same
            /// FILETIME UTC scale.
            /// </summary>
            public long m_nUtcTimeID;
            public int m_nServerNo;
            public long m_nEventNos;
            public int m_nSubEventNo;
            public int m_nCamNo1;
            public int m_nCamNo2;
            public int m_nDurationInSeconds;
            public int m_nPrebufferInSeconds;
            /// <summary>
            /// Set by operator acknowledgement, or at creation for old, pre-minimum or ignored
            /// events; unacked rows are drawn bold and blink.
            /// </summary>
            public bool m_bAcked;
            /// <summary>
            /// Set when an ignore rule matched at add or replace time; such rows are drawn as acked
            /// with a struck-out description.
            /// </summary>
            public bool m_bIgnored;
            public string m_sDate;
            public string m_sTime;
            public string m_sDesc;
            public CListElement()
            {
            }
            public CListElement(long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, bool bAcked, bool bIgnored, ref string sDate, ref string sTime, ref string sDesc)
            {
                InitElement(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, bAcked, bIgnored, ref sDate, ref sTime, ref sDesc);
            }
            /// <summary>
            /// Same as the ref overload; the strings are passed on by ref only so that both
            /// overloads can share InitElement.
            /// </summary>
            public CListElement(long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, bool bAcked, bool bIgnored, string sDate, string sTime, string sDesc)
            {
                InitElement(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, bAcked, bIgnored, ref sDate, ref sTime, ref sDesc);
            }
            private void InitElement(long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, bool bAcked, bool bIgnored, ref string sDate, ref string sTime, ref string sDesc)
            {
                m_nUtcTimeID = nUtcTimeID;
                m_nServerNo = nServerNo;
                m_nEventNos = nEventNos;
                m_nSubEventNo = nSubEventNo;
                m_nCamNo1 = nCamNo1;
                m_nCamNo2 = nCamNo2;
                m_nDurationInSeconds = nDurationInSeconds;
                m_nPrebufferInSeconds = nPrebufferInSeconds;
                m_bAcked = bAcked;
                m_bIgnored = bIgnored;
                m_sDate = sDate;
                m_sTime = sTime;
                m_sDesc = sDesc;
            }
            /// <summary>
            /// Joins date, time and description with single spaces, e.g. "2011-12-24", "12:34:56"
            /// and "Motion" give "2011-12-24 12:34:56 Motion".
            /// </summary>
            public override String ToString()
            {
                return m_sDate + " " + m_sTime + " " + m_sDesc;
            }
        }

        #region public stuff

        /// <summary>
        /// Upper bound on live rows: AddInternal drops the oldest row once m_nListTimeCount reaches
        /// this, except in log-file mode.
        /// </summary>
        private const int MAX_LIST_COUNT = 300;
        /// <summary>
        /// Bounds the server numbers accepted by the per-server arrays below, which are sized with
        /// the same 256.
        /// </summary>
        private const int MAX_SERVER_COUNT = 256;

        public event GarneNix.NotificationEventHandler NotificationSelected;
        /// <summary>
        /// Each On* method raises its event only when a handler is attached, so the control also
        /// works with no subscribers.
        /// </summary>
        protected virtual void OnNotificationSelected(GarneNix.NotificationEventArgs e)
        {
            if(NotificationSelected != null)
            {
                NotificationSelected(this, e);
            }
        }
        public event GarneNix.NotificationEventHandler OpenWithClient;
        protected virtual void OnOpenWithClient(GarneNix.NotificationEventArgs e)
        {
            if(OpenWithClient != null)
            {
                OpenWithClient(this, e);
            }
        }
        public event GarneNix.NotificationEventHandler IgnoreEvents;
        protected virtual void OnIgnoreEvents(GarneNix.NotificationEventArgs e)
        {
            if(IgnoreEvents != null)
            {
                IgnoreEvents(this, e);
            }
        }
        public event GarneNix.NotificationEventHandler PlayAudioAlert;
        protected virtual void OnPlayAudioAlert(GarneNix.NotificationEventArgs e)
        {
            if(PlayAudioAlert != null)
            {
                PlayAudioAlert(this, e);
            }
        }
        public event GarneNix.NotificationEventHandler AudioTalkback;
        protected virtual void OnAudioTalkback(GarneNix.NotificationEventArgs e)
        {
            if(AudioTalkback != null)
            {
                AudioTalkback(this, e);
            }
        }

        /// <summary>
        /// Receives one line per NEW, OLD, MOD and ACK entry, and gets PeriodicCleanup from OnTimer
        /// about once a minute.
        /// </summary>
        CmsLogWriter m_oCmsLogWriter = new CmsLogWriter();
        /// <summary>
        /// Flipped by Blink on each timer tick; unacked rows are drawn gray while true and white
        /// while false.
        /// </summary>
        private bool m_bBlinkState = true;
        /// <summary>
        /// Cached result of RefreshAllAcked, returned by IsAllAcked without a scan; true for an
        /// empty list.
        /// </summary>
        private bool m_bAllAcked = true;
        /// <summary>
        /// Column widths in pixels, replaced in NotificationWnd_Load by measured text widths.
        /// </summary>
        private int m_nWidthCol1 = 10;
        private int m_nWidthCol2 = 10;
        private Font m_oBoldFont = new Font("Lucida Console", 7.5f, FontStyle.Bold);
        private Font m_oRegularFont = new Font("Lucida Console", 7.5f, FontStyle.Regular);
        private Font m_oStrikeoutFont = new Font("Lucida Console", 7.5f, FontStyle.Strikeout);
        private SolidBrush m_oBrushIgnored = new SolidBrush(Color.FromArgb(160, 160, 160));
        private SolidBrush m_oBrushWhite = new SolidBrush(Color.White);
        private SolidBrush m_oBrushBlack = new SolidBrush(Color.Black);
        private SolidBrush m_oBrushGray = new SolidBrush(Color.FromArgb(160, 160, 160));
        private SolidBrush m_oHighlightBrush = new SolidBrush(SkinColor.Highlight());
        private SolidBrush m_oHotItemBrush = new SolidBrush(Color.FromArgb(64, 64, 64));
        private bool m_bLoaded = false;
        /// <summary>
        /// In log-file mode the list is not trimmed to MAX_LIST_COUNT, multiple selection is off,
        /// and Ack and Ignore are disabled in the context menu.
        /// </summary>
        private bool m_bLogFileMode = false;
        /// <summary>
        /// Milliseconds counted by OnTimer, which adds 500 per call.
        /// </summary>
        private int m_nTimerCount = 0;

        #endregion public stuff

        #region private stuff

        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// List-empty caption read by LoadOemSkin; stays null if that never ran or its ini path
        /// could not be set.
        /// </summary>
        private string m_oOemListEmpty;
        /// <summary>
        /// Timed ignore rules, normally one per server, because SetIgnoreRule overwrites an
        /// existing rule for the same server.
        /// </summary>
        private List<stNotifServerIgnoreRule> m_oIgnoreRuleList = new List<stNotifServerIgnoreRule>();
        private bool m_bHideIgnoredEvents = false;
        /// <summary>
        /// Number of real rows. Zero means the list is empty or holds only the placeholder, so the
        /// next add clears it, and selection, context menu and ack handling do nothing.
        /// </summary>
        private int m_nListTimeCount = 0;
        /// <summary>
        /// Highest time id seen per server; AddInternal treats any event not above it as old. Reset
        /// to 0 by Clear.
        /// </summary>
        private long[] m_nLastUtcTimeID = new long[256];
        /// <summary>
        /// Set by SetMinUtcTime; events with a smaller time id start acked.
        /// </summary>
        private long m_nMinUtcTime = 0;
        /// <summary>
        /// Audio alert file names per server (first index) in menu order (second index); an empty
        /// string ends a server's list.
        /// </summary>
        private string[,] m_sAudioAlertFiles = new string[256, 256];

        public NotificationWnd()
        {
            InitializeComponent();
            // init audio alert file names to empty strings
            for(int i = 0; i < MAX_SERVER_COUNT; i++)
            {
                for(int j = 0; j < MAX_SERVER_COUNT; j++)
                {
                    // Empty strings rather than null are needed because FillAudioAlertsMenu stops
                    // at the first entry equal to ""; a null slot would not end that scan.
                    m_sAudioAlertFiles[i, j] = "";
                }
            }
        }

        /// <summary>
        /// Runs once, when the control is first shown: hooks owner drawing, sizes the columns from
        /// sample strings and fills the list with the placeholder row, so LoadOemSkin has to run
        /// before this for the placeholder to carry its caption.
        /// </summary>
        private void NotificationWnd_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;

            contextMenuStrip1.Renderer = new MyToolStripRenderer();

            ListBox1.Left = 0;
            ListBox1.Top = 0;
            ListBox1.EnableMultipleSelection(true);

            emptyListBox1.Location = ListBox1.Location;

            m_nListTimeCount = 0;
            ListBox1.DrawItem += new DrawItemEventHandler(ListBox1_DrawItem);

            // measure column 1 width (date)
            Graphics oGraphics = ListBox1.CreateGraphics();
            SizeF oStringWidth = oGraphics.MeasureString("2011-12-24", this.Font);
            // The date column is the width of a sample date plus 14 pixels of padding; the time
            // column below adds 20 pixels instead.
            m_nWidthCol1 = (int)oStringWidth.Width + 14;

            // measure column 2 width (time)
            oStringWidth = oGraphics.MeasureString("12:34:56", this.Font);
            m_nWidthCol2 = (int)oStringWidth.Width + 20;
            oGraphics.Dispose();

            // init whole list
            Clear(1L);
        }
        /// <summary>
        /// Multiple selection is turned off here in log-file mode; AddInternal and the context menu
        /// read the same flag.
        /// </summary>
        public void SetLogFileMode(bool bLogFileMode)
        {
            m_bLogFileMode = bLogFileMode;
            ListBox1.EnableMultipleSelection(!m_bLogFileMode);
        }
        /// <summary>
        /// Owner-draws one row: the background follows selection or hover, then date, time and
        /// description go into three columns whose font and brush follow the ack, ignore and blink
        /// state.
        /// </summary>
        private void ListBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            Boolean bSelected = ((e.State & DrawItemState.Selected) == DrawItemState.Selected);

            if(bSelected)
            {
                // selected
                e.Graphics.FillRectangle(m_oHighlightBrush, e.Bounds);
            }
            else if(ListBox1.HotItem == e.Index && e.Index > -1)
            {
                // cursor hovering over
                e.Graphics.FillRectangle(m_oHotItemBrush, e.Bounds);
            }
            else
            {
                // idle
                e.DrawBackground();
            }

            // A negative index still gets its background painted above, but there is no element to
            // render.
            if(e.Index < 0)
                return;

            CListElement oItem = (CListElement)ListBox1.Get(e.Index);

            // draw text
            Rectangle oRect = e.Bounds;
            // Moves the text down one pixel inside the row bounds.
            oRect.Y++;
            oRect.Height--;

            // inspect 'Ack' state. ignored items are always considered as acked, the acked state is no longer saved in the persistent storage
            bool bAcked = oItem.m_bAcked;
            bool bIgnored = oItem.m_bIgnored;
            // Ignored rows are drawn as acked whatever m_bAcked says, so they never blink.
            if(bIgnored)
                bAcked = true;

            // select font
            Font theFont1, theFont2;
            if(bAcked)
            {
                theFont1 = m_oRegularFont;
                theFont2 = m_oRegularFont;
            }
            else
            {
                theFont1 = m_oBoldFont;
                theFont2 = m_oBoldFont;
            }
            // Only the description column gets the strikeout font; date and time stay regular or
            // bold.
            if(bIgnored)
            {
                theFont2 = m_oStrikeoutFont;
            }

            // select color
            SolidBrush theBrush;
            // Acked rows are gray, or white when selected. Unacked rows alternate between gray and
            // white as Blink flips m_bBlinkState on every tick, which is the blinking; selection
            // does not change their colour.
            if(bAcked)
            {
                if(bSelected)
                {
                    theBrush = m_oBrushWhite;
                }
                else
                {
                    theBrush = m_oBrushGray;
                }
            }
            else if(m_bBlinkState)
            {
                theBrush = m_oBrushGray;
            }
            else
            {
                theBrush = m_oBrushWhite;
            }

            // draw event date
            e.Graphics.DrawString(oItem.m_sDate, theFont1, theBrush, oRect);
            // Each column starts at the sum of the previous widths, e.g. with m_nWidthCol1 = 80
            // and m_nWidthCol2 = 70 the time starts at X + 80 and the description at X + 150, with
            // the width reduced to match.
            oRect.X = e.Bounds.X + m_nWidthCol1;
            oRect.Width = e.Bounds.Width - m_nWidthCol1;

            e.Graphics.DrawString(oItem.m_sTime, theFont1, theBrush, oRect);
            oRect.X = e.Bounds.X + m_nWidthCol1 + m_nWidthCol2;
            oRect.Width = e.Bounds.Width - (m_nWidthCol1 + m_nWidthCol2);
            e.Graphics.DrawString(oItem.m_sDesc, theFont2, theBrush, oRect);

            e.DrawFocusRectangle();
        }
        /// <summary>
        /// ResizeBegin and ResizeEnd swap the list for the blank picture box while a resize runs,
        /// so only the plain box repaints as the size changes; calls should come in pairs.
        /// </summary>
        public void ResizeBegin()
        {
            emptyListBox1.Visible = true;
            ListBox1.Visible = false;
        }
        public void ResizeEnd()
        {
            ListBox1.Visible = true;
            emptyListBox1.Visible = false;
        }
        /// <summary>
        /// Keeps the list and the blank picture box the same size as the control.
        /// </summary>
        private void NotificationWnd_Resize(object sender, EventArgs e)
        {
            ListBox1.Width = this.Width;
            ListBox1.Height = this.Height;

            emptyListBox1.Size = ListBox1.Size;
            ListBox1.Refresh();
        }
        /// <summary>
        /// Empties the list and resets the per-server last time ids, so any later event counts as
        /// new. With nMsgNo 1 a placeholder row is added that has the list-empty caption in its
        /// date column, server -1 and no cameras; any other value leaves the list empty.
        /// m_nListTimeCount goes to 0 either way, so the next add removes the placeholder.
        /// </summary>
        public void Clear(long nMsgNo)
        {
            for(int i = 0; i < MAX_SERVER_COUNT; i++)
            {
                m_nLastUtcTimeID[i] = 0;
            }
            ListBox1.Clear();
            if(nMsgNo == 1)
            {
                // INI_MSG_LIST_EMPTY
                CListElement oItem = new CListElement(0L, -1, 0, 0, -1, -1, 0, 0, false, false, m_oOemListEmpty, "", "");
                ListBox1.Add(oItem);
            }
            m_nListTimeCount = 0;
            RefreshAllAcked();
            ListBox1.Visible = true;
        }
        /// <summary>
        /// Events whose time id is below this value are marked acked by AddInternal and
        /// ReplaceInternal, and logged as OLD by AddInternal.
        /// </summary>
        public void SetMinUtcTime(Int64 nUtcTime)
        {
            m_nMinUtcTime = nUtcTime;
        }
        /// <summary>
        /// Replaces the row with the same time id and server; ReplaceInternal sets the returned
        /// flags.
        /// </summary>
        public stNotificationResult UpdateExisting(Int64 nUtcTimeID, int nServerNo, Int64 nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, ref string sDate, ref string sTime, ref string sDesc)
        {
            return ReplaceInternal(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref sDate, ref sTime, ref sDesc);
        }
        /// <summary>
        /// Loads a batch of log records between BatchModeBegin and BatchModeEnd. The records carry
        /// no duration or prebuffer, so every row gets fixed values of 15 and 5 seconds. Records
        /// flagged ignored are left out only while ignored events are hidden; otherwise they are
        /// added as plain rows.
        /// </summary>
        public void AddLogs(ref List<stLogEvent> events)
        {
            //batch mode during this function because we add a lot of items at once
            ListBox1.BatchModeBegin();
            foreach(stLogEvent e in events)
            {
                int nDurationInSeconds = 15;
                int nPrebufferInSeconds = 5;
                bool bIgnore = false;
                if(e.bIgnored && m_bHideIgnoredEvents)
                {
                    bIgnore = true;
                }

                string date = e.sDate;
                string time = e.sTime;
                string desc = e.sDesc;
                if(!bIgnore)
                {
                    AddLogInternal(e.nUtcTimeID, e.nServerNo, e.nEventNos, e.nSubEventNo, e.nCamNo1, e.nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref date, ref time, ref desc);
                }
            }
            ListBox1.BatchModeEnd();
        }
        /// <summary>
        /// Both AddNew overloads feed AddInternal; the value overload serves callers that have no
        /// string variables to pass by ref.
        /// </summary>
        public stNotificationResult AddNew(Int64 nUtcTimeID, int nServerNo, Int64 nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, ref string sDate, ref string sTime, ref string sDesc)
        {
            return AddInternal(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref sDate, ref sTime, ref sDesc);
        }
        public stNotificationResult AddNew(Int64 nUtcTimeID, int nServerNo, Int64 nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, string sDate, string sTime, string sDesc)
        {
            return AddInternal(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref sDate, ref sTime, ref sDesc);
        }
        #endregion

        #region internal stuff

        /// <summary>
        /// Finds the first row with the same time id and server and replaces it in place, reporting
        /// what changed. The old ack state is kept unless the event or sub-event number differs;
        /// then the row becomes unacked again and blinks. A time id below the minimum, or a
        /// matching ignore rule, forces it acked. With no matching row, bExisted stays false and
        /// nothing changes.
        /// </summary>
        private stNotificationResult ReplaceInternal(Int64 nUtcTimeID, int nServerNo, Int64 nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, ref string sDate, ref string sTime, ref string sDesc)
        {
            // search for a list entry with same time id and server number and replace it with the new entry
            stNotificationResult stRes = new stNotificationResult();
            stRes.bAddedNew = false;
            stRes.bExisted = false;
            stRes.bExistingEventModified = false;
            stRes.bExistingCamModified = false;
            stRes.bAcked = false;
            stRes.bSelected = false;
            stRes.bIgnored = false;
            int nCount = ListBox1.GetCount();
            for(int i = 0; i < nCount; i++)
            {
                CListElement oItem = (CListElement)ListBox1.Get(i);
                if((oItem.m_nUtcTimeID == nUtcTimeID) && (oItem.m_nServerNo == nServerNo))
                {
                    stRes.bExisted = true;
                    stRes.bSelected = false;
                    // Only the primary SelectedIndex counts here, so a row that is one of several
                    // selected rows is reported as not selected.
                    if(this.ListBox1.SelectedIndex == i)
                    {
                        stRes.bSelected = true;
                    }
                    stRes.bAcked = oItem.m_bAcked;
                    if((oItem.m_nEventNos != nEventNos) || (oItem.m_nSubEventNo != nSubEventNo))
                    {
                        stRes.bExistingEventModified = true;
                        stRes.bAcked = false;
                    }
                    // Swapped camera numbers count as unchanged, e.g. cameras 2 and 5 replaced by
                    // 5 and 2.
                    if(!CamerasAreTheSame(oItem.m_nCamNo1, oItem.m_nCamNo2, nCamNo1, nCamNo2))
                    {
                        stRes.bExistingCamModified = true;
                    }

                    // items that are older than 'system minimum start date' (set at system startup) are always acked
                    if(nUtcTimeID < m_nMinUtcTime)
                        stRes.bAcked = true;
                    bool bIgnoreResult = MustBeIgnored(nUtcTimeID, nServerNo, nCamNo1, nCamNo2);
                    if(bIgnoreResult)
                    {
                        stRes.bAcked = true;
                    }
                    stRes.bIgnored = bIgnoreResult;

                    // When the new version is ignored and ignored events are hidden, the existing
                    // row stays as it was instead of being removed.
                    if(!(bIgnoreResult && m_bHideIgnoredEvents)) //do not add ignored events
                    {
                        CListElement oListElement = new CListElement(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, stRes.bAcked, bIgnoreResult, ref sDate, ref sTime, ref sDesc);
                        // Inserting before the old row and then removing it at i + 1 gives the new
                        // row the same index, so the list order is unchanged.
                        ListBox1.Insert(i, oListElement);
                        ListBox1.RemoveAt(i + 1, false);
                        // The selection is restored without raising NotificationSelected, because
                        // the selected event has not moved.
                        if(stRes.bSelected)
                        {
                            ListBoxSelectInternal(i, false);
                        }
                    }

                    // log update to text file
                    if(stRes.bExistingCamModified || (oItem.m_sDesc != sDesc))
                    {
                        // log as *mod
                        string sExtEvent = "MOD";
                        m_oCmsLogWriter.LogToFile(nUtcTimeID, nServerNo, nCamNo1, nCamNo2, sDate, sTime, sExtEvent, bIgnoreResult, sDesc);
                    }

                    RefreshAllAcked();
                    return stRes;
                }
            }

            RefreshAllAcked();
            return stRes;
        }
        /// <summary>
        /// Adds a live event. It first clears the placeholder when there are no real rows and trims
        /// the oldest row at MAX_LIST_COUNT. The minimum time and the per-server last time id then
        /// decide whether the event is old, and the ignore rules decide whether it is ignored. Old
        /// events start acked, are logged as OLD and are inserted by time; all others are appended.
        /// bAddedNew is set even when the row stays hidden.
        /// </summary>
        private stNotificationResult AddInternal(Int64 nUtcTimeID, int nServerNo, Int64 nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, ref string sDate, ref string sTime, ref string sDesc)
        {
            stNotificationResult stRes = new stNotificationResult();
            stRes.bAddedNew = false;
            stRes.bExisted = false;
            stRes.bExistingEventModified = false;
            stRes.bExistingCamModified = false;
            stRes.bAcked = false;
            stRes.bSelected = false;
            stRes.bIgnored = false;

            string sExtMsg = "NEW";

            if(m_nListTimeCount <= 0)
            {
                m_nListTimeCount = 0;
                ListBox1.Clear();
            }

            if(!m_bLogFileMode)
            {
                // Example: with 300 rows, the row at index 0 is dropped and the count goes to 299
                // before the new row is added. The trim comes before the hide check, so a hidden
                // ignored event also removes one row.
                if(m_nListTimeCount >= MAX_LIST_COUNT)
                {
                    ListBox1.RemoveAt(0, false);
                    m_nListTimeCount--;
                }
            }

            // check: min start time
            bool bPseudoAck = false;
            if(nUtcTimeID < m_nMinUtcTime)
            {
                bPseudoAck = true;
                stRes.bAcked = true;
                sExtMsg = "OLD";
            }

            // check: last utc time per server
            if((nServerNo >= 0) && (nServerNo < MAX_SERVER_COUNT))
            {
                // Time ids must rise per server: after 1000, an event at 1000 or at 900 is old and
                // the last id stays 1000. Server numbers outside 0 to 255 skip this check.
                if(nUtcTimeID > m_nLastUtcTimeID[nServerNo])
                {
                    m_nLastUtcTimeID[nServerNo] = nUtcTimeID;
                }
                else
                {
                    bPseudoAck = true;
                    stRes.bAcked = true;
                    sExtMsg = "OLD";
                }
            }

            // check: ignore rules
            bool bIgnoreResult = MustBeIgnored(nUtcTimeID, nServerNo, nCamNo1, nCamNo2);
            // An ignored event is acked at once but keeps its NEW or OLD label in the log.
            if(bIgnoreResult)
            {
                stRes.bAcked = true;
            }
            stRes.bIgnored = bIgnoreResult;

            if(!(bIgnoreResult && m_bHideIgnoredEvents)) //do not add ignored events
            {
                CListElement oListElement = new CListElement(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, stRes.bAcked, bIgnoreResult, ref sDate, ref sTime, ref sDesc);
                // insert backlogged (old) entries sorted by time, append new ones at the bottom
                if(bPseudoAck)
                {
                    // Old events go among the existing rows by time id instead of at the bottom,
                    // so a late backlog still lands in order.
                    AddSortedInternal(ref oListElement);
                }
                else
                {
                    // Only this appending path counts here; AddSortedInternal counts its own
                    // insert.
                    ListBox1.Add(oListElement);
                    m_nListTimeCount++;
                }
            }

            stRes.bAddedNew = true;

            // log to text file
            m_oCmsLogWriter.LogToFile(nUtcTimeID, nServerNo, nCamNo1, nCamNo2, sDate, sTime, sExtMsg, bIgnoreResult, sDesc);

            // command: refresh AllAcked
            RefreshAllAcked();

            return stRes;
        }
        /// <summary>
        /// Adds one log record during AddLogs: always acked, never marked ignored, not written to
        /// the log again and not trimmed to MAX_LIST_COUNT. It overwrites the server's last time id
        /// without comparing, so after a batch that value comes from the last record, and a later
        /// live event at or below it is treated as old.
        /// </summary>
        private stNotificationResult AddLogInternal(Int64 nUtcTimeID, int nServerNo, Int64 nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, ref string sDate, ref string sTime, ref string sDesc)
        {
            stNotificationResult stRes = new stNotificationResult();
            stRes.bAddedNew = false;
            stRes.bExisted = false;
            stRes.bExistingEventModified = false;
            stRes.bExistingCamModified = false;
            stRes.bAcked = false;
            stRes.bSelected = false;
            stRes.bIgnored = false;

            if(m_nListTimeCount <= 0)
            {
                m_nListTimeCount = 0;
                ListBox1.Clear();
            }

            //LOG DATA is all old, no checks needed
            stRes.bAcked = true;
            if((nServerNo >= 0) && (nServerNo < MAX_SERVER_COUNT))
            {
                m_nLastUtcTimeID[nServerNo] = nUtcTimeID;
            }

            //LOG DATA in always not ignored
            stRes.bIgnored = false;

            CListElement oItem = new CListElement(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, stRes.bAcked, stRes.bIgnored, ref sDate, ref sTime, ref sDesc);
            // BatchAdd matches the batch mode that AddLogs has opened on the list.
            ListBox1.BatchAdd(oItem);
            m_nListTimeCount++;
            stRes.bAddedNew = true;

            return stRes;
        }
        /// <summary>
        /// A linear scan inserts before the first row whose time id is greater or equal; e.g. rows
        /// 100, 200, 300 and a new 200 give 100, the new 200, the old 200, 300. When no row is
        /// later, the element is appended. Rows of all servers share the scan, so the order is by
        /// time id alone.
        /// </summary>
        private void AddSortedInternal(ref CListElement oElement)
        {
            int nCount = ListBox1.GetCount();
            for(int i = 0; i < nCount; i++)
            {
                CListElement cmp = (CListElement)ListBox1.Get(i);
                if(cmp.m_nUtcTimeID >= oElement.m_nUtcTimeID)
                {
                    ListBox1.Insert(i, oElement);
                    m_nListTimeCount++;
                    return;
                }
            }
            ListBox1.Add(oElement);
            m_nListTimeCount++;
        }
        /// <summary>
        /// Treats each camera pair as unordered: equal in the same order or swapped.
        /// </summary>
        private Boolean CamerasAreTheSame(int nCurCamNo1, int nCurCamNo2, int nNewCamNo1, int nNewCamNo2)
        {
            if((nCurCamNo1 == nNewCamNo1) && (nCurCamNo2 == nNewCamNo2))
            {
                return true;
            }
            if((nCurCamNo1 == nNewCamNo2) && (nCurCamNo2 == nNewCamNo1))
            {
                return true;
            }
            return false;
        }
        private String StringRight(ref string s, int nLen)
        {
            int nStart = s.Length - nLen;
            if(nStart < 0)
                nStart = 0;

            return s.Substring(nStart);
        }
        /// <summary>
        /// Reads captions for the child controls, the context menu and the list-empty text from
        /// CMS.ini, in the Captions folder for sLang under oPath. Nothing changes when the path
        /// cannot be set. It has to run before the control loads for the placeholder row to get the
        /// caption.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            if(m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "CMS.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                m_oIniFile.LoadOemContextMenuStrip(contextMenuStrip1);

                m_oOemListEmpty = m_oIniFile.Read("MESSAGES", "MSG_LIST_EMPTY", "Notification list empty.");
            }
        }
        /// <summary>
        /// Passes list selection on to NotificationSelected. e.nParam2 is used as the number of
        /// selected rows: for one row its data is sent, for more an empty notification with cameras
        /// -1 is sent. Nothing is raised while only the placeholder is shown.
        /// </summary>
        private void ListBox1_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            int nIndex = ListBox1.SelectedIndex;
            if(nIndex < 0)
                return;

            long nCount = e.nParam2;

            if(m_nListTimeCount > 0)
            {
                if(nCount <= 1)
                {
                    // single selection
                    NotificationEventArgs notificationData = PrepareEventNotification(nIndex);
                    OnNotificationSelected(notificationData);
                }
                else
                {
                    // multiple selection
                    NotificationEventArgs notificationData = new NotificationEventArgs(0, 0, "", 0, 0, -1, -1, 0, 0);
                    OnNotificationSelected(notificationData);
                }
            }
        }
        /// <summary>
        /// Sets the list selection and raises NotificationSelected for that row only when asked;
        /// index -1 clears the selection.
        /// </summary>
        private void ListBoxSelectInternal(int nIndex, bool bRaiseEvent)
        {
            ListBox1.SelectedIndex = nIndex;

            if(bRaiseEvent)
            {
                NotificationEventArgs notificationData = PrepareEventNotification(nIndex);
                OnNotificationSelected(notificationData);
            }
        }
        /// <summary>
        /// Maps context menu clicks by item name, and does nothing with no selection or with only
        /// the placeholder. Open and Ignore raise their events with the selected row. The Audio
        /// Alert parent item does nothing, because its files have their own handler. Any other
        /// item, Ack and Audio Talkback included, acknowledges the selected rows.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int nIndex = ListBox1.SelectedIndex;
            if(nIndex < 0)
                return;

            if(m_nListTimeCount > 0)
            {
                if(e.ClickedItem.Name == "MenuOpen")
                {
                    NotificationEventArgs containerData = PrepareEventNotification(nIndex);
                    OnOpenWithClient(containerData);
                }
                else if(e.ClickedItem.Name == "MenuIgnore")
                {
                    contextMenuStrip1.Close(); // before the modal dialog opens
                    NotificationEventArgs containerData = PrepareEventNotification(nIndex);
                    OnIgnoreEvents(containerData);
                }
                else
                {
                    // default: ACK
                    if(e.ClickedItem.Name != "MenuAudioAlert")
                    {
                        AckCurrent(false);
                    }
                }
            }
        }
        /// <summary>
        /// The submenu item's text is the alert file name added by FillAudioAlertsMenu; a menu
        /// item's ToString returns that text, which is passed on in oString.
        /// </summary>
        private void AudioAlertSubmenuItem_Click(object sender, EventArgs e)
        {
            int nIndex = ListBox1.SelectedIndex;
            if(nIndex < 0)
                return;

            string sFileName = sender.ToString();
            NotificationEventArgs notificationData = PrepareEventNotification(nIndex);
            notificationData.oString = sFileName;
            OnPlayAudioAlert(notificationData);
        }
        /// <summary>
        /// Builds event arguments from one row: the first two time values are always 0 and the date
        /// string is always empty. Only time id, server, cameras, duration and prebuffer come from
        /// the element.
        /// </summary>
        private NotificationEventArgs PrepareEventNotification(int nIndex)
        {
            CListElement oElement = (NotificationWnd.CListElement)ListBox1.Get(nIndex);

            long nUtcTime1 = 0;
            long nUtcTime2 = 0;
            String sDate = "";
            long nUtcTimeID = oElement.m_nUtcTimeID;
            int nServerNo = oElement.m_nServerNo;
            int nCamNo1 = oElement.m_nCamNo1;
            int nCamNo2 = oElement.m_nCamNo2;
            int nDurationInSeconds = oElement.m_nDurationInSeconds;
            int nPrebufferInSeconds = oElement.m_nPrebufferInSeconds;

            NotificationEventArgs containerData = new NotificationEventArgs(nUtcTime1, nUtcTime2, sDate, nUtcTimeID, nServerNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds);
            return containerData;
        }
        /// <summary>
        /// Returns false with the outputs 0, 0, -1, -1 when nothing is selected; otherwise gives
        /// the primary selected row's key and cameras.
        /// </summary>
        public Boolean GetSelected(out Int64 nUtcTimeID, out int nServerNo, out int nCamNo1, out int nCamNo2)
        {
            nUtcTimeID = 0;
            nServerNo = 0;
            nCamNo1 = -1;
            nCamNo2 = -1;

            int nIndex = ListBox1.SelectedIndex;
            if(nIndex < 0)
                return false;
            CListElement oElement = (NotificationWnd.CListElement)ListBox1.Get(nIndex);

            nUtcTimeID = oElement.m_nUtcTimeID;
            nServerNo = oElement.m_nServerNo;
            nCamNo1 = oElement.m_nCamNo1;
            nCamNo2 = oElement.m_nCamNo2;
            return true;
        }
        /// <summary>
        /// Moves down one row and stays on the last row at the end; with no selection it selects
        /// row 0. Does nothing on an empty list.
        /// </summary>
        public void SelectNext(Boolean bRaiseEvent)
        {
            int nIndex = ListBox1.SelectedIndex + 1;
            if(nIndex >= ListBox1.GetCount())
            {
                nIndex = ListBox1.GetCount() - 1;
            }
            if(nIndex >= 0)
            {
                ListBoxSelectInternal(nIndex, bRaiseEvent);
            }
        }
        /// <summary>
        /// Moves up one row and stays on row 0; with no selection it also lands on row 0.
        /// </summary>
        public void SelectPrev(Boolean bRaiseEvent)
        {
            int nIndex = ListBox1.SelectedIndex - 1;
            if(nIndex < 0)
            {
                nIndex = 0;
            }
            if(ListBox1.GetCount() > 0)
            {
                ListBoxSelectInternal(nIndex, bRaiseEvent);
            }
        }
        public void SelectLast(Boolean bRaiseEvent)
        {
            int nIndex = ListBox1.GetCount() - 1;
            if(nIndex < 0)
            {
                return;
            }
            ListBoxSelectInternal(nIndex, bRaiseEvent);
        }
        public void SelectNone()
        {
            ListBoxSelectInternal(-1, false);
        }
        /// <summary>
        /// Hides an open context menu first, then selects the first row with the given key; returns
        /// false when no row matches.
        /// </summary>
        public Boolean Select(Int64 nUtcTimeID, int nServerNo, Boolean bRaiseEvent)
        {
            //this might be a problem if we click an item, but then close the menu
            contextMenuStrip1.Visible = false;

            int nCount = ListBox1.GetCount();
            for(int i = 0; i < nCount; i++)
            {
                CListElement oItem = (CListElement)ListBox1.Get(i);
                if((oItem.m_nUtcTimeID == nUtcTimeID) && (oItem.m_nServerNo == nServerNo))
                {
                    ListBoxSelectInternal(i, bRaiseEvent);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// With bRaiseEvent false it returns true at once and does nothing else. Otherwise it
        /// raises NotificationSelected again for the current row, if there is one, and returns
        /// false.
        /// </summary>
        public bool ForceReselect(Boolean bRaiseEvent)
        {
            if(!bRaiseEvent) return true;

            int nIndex = ListBox1.SelectedIndex;
            if(nIndex != -1)
            {
                NotificationEventArgs containerData = PrepareEventNotification(nIndex);
                OnNotificationSelected(containerData);
            }
            return false;
        }
        /// <summary>
        /// Rows not in the list count as acked, so an unknown or trimmed event is reported as
        /// needing no action.
        /// </summary>
        public Boolean IsAcked(Int64 nUtcTimeID, int nServerNo)
        {
            int nCount = ListBox1.GetCount();
            for(int i = 0; i < nCount; i++)
            {
                CListElement oItem = (CListElement)ListBox1.Get(i);
                if((oItem.m_nUtcTimeID == nUtcTimeID) && (oItem.m_nServerNo == nServerNo))
                {
                    return oItem.m_bAcked;
                }
            }
            return true;
        }
        public Boolean IsAckedSelected()
        {
            int nIndex = ListBox1.SelectedIndex;
            if(nIndex < 0)
                return true;
            CListElement oItem = (CListElement)ListBox1.Get(nIndex);
            return oItem.m_bAcked;
        }
        public Boolean IsAllAcked()
        {
            return m_bAllAcked;
        }
        /// <summary>
        /// Recomputes m_bAllAcked by scanning every row; it runs after adds, clears and acks.
        /// </summary>
        private void RefreshAllAcked()
        {
            Boolean bAllAcked = true;
            int nCount = ListBox1.GetCount();
            for(int i = 0; i < nCount; i++)
            {
                CListElement oItem = (CListElement)ListBox1.Get(i);
                if(!oItem.m_bAcked)
                {
                    bAllAcked = false;
                }
            }
            m_bAllAcked = bAllAcked;
        }
        /// <summary>
        /// Acknowledges every selected row, redraws the list and can move to the next unacked row.
        /// With more than one row selected the move is skipped. If the move finds no new row to
        /// select, an empty NotificationSelected is raised so the host drops its current event.
        /// </summary>
        public void AckCurrent(Boolean bMoveToNextUnacked)
        {
            //determine number of selected items
            ListBox.SelectedIndexCollection selectedItems = ListBox1.GetSelectedIndexCollection();
            if(selectedItems.Count > 1)
            {
                //no moving to the next unacked item in multiple selection mode
                bMoveToNextUnacked = false;
            }
            for(int i = 0; i < selectedItems.Count; i++)
            {
                AckInternal(selectedItems[i]);
            }

            ListBox1.Refresh();

            bool bTryEmptySelection = false;
            if(bMoveToNextUnacked)
            {
                if(!MoveToNextUnackedOrEnd())
                {
                    bTryEmptySelection = true;
                }
            }

            if(bTryEmptySelection)
            {
                NotificationEventArgs notificationData = new NotificationEventArgs(0, 0, "", 0, 0, -1, -1, 0, 0);
                OnNotificationSelected(notificationData);
            }
            RefreshAllAcked();
        }
        /// <summary>
        /// Only the first acknowledgement writes an ACK line, stamped with the local time of the
        /// ack, not the event time; rows already acked are written back unchanged. Skipped for
        /// negative indexes and while only the placeholder is shown.
        /// </summary>
        private void AckInternal(int nIndex)
        {
            if(nIndex >= 0)
            {
                if(m_nListTimeCount > 0)
                {
                    CListElement oListElement = (CListElement)ListBox1.Get(nIndex);
                    if(!oListElement.m_bAcked)
                    {
                        // acknowledge event by operator
                        DateTime dt = System.DateTime.Now;
                        string date = dt.ToString("yyyy-MM-dd");
                        string time = dt.ToString("HH:mm:ss");
                        m_oCmsLogWriter.LogToFile(oListElement.m_nUtcTimeID, oListElement.m_nServerNo,
                            oListElement.m_nCamNo1, oListElement.m_nCamNo2, date, time, "ACK", oListElement.m_bIgnored, oListElement.m_sDesc);
                    }

                    oListElement.m_bAcked = true;
                    ListBox1.ReplaceAt(nIndex, oListElement);
                }
            }
        }
        /// <summary>
        /// Searches from the current row, inclusive, for the first unacked row and falls back to
        /// the last row. Example: selection 3, rows 3 and 4 acked and 5 not, so row 5 is selected
        /// with an event. It returns false when the target is the current row, e.g. no unacked rows
        /// and the last row already selected.
        /// </summary>
        private bool MoveToNextUnackedOrEnd()
        {
            int nIndex = ListBox1.SelectedIndex;
            int nCount = ListBox1.GetCount();
            int nStartIndex = nIndex;
            if(nStartIndex < 0)
            {
                nStartIndex = 0;
            }
            //find next unacked
            int nFoundNext = -1;
            for(int i = nStartIndex; i < nCount; i++)
            {
                CListElement oListElement = (CListElement)ListBox1.Get(i);
                if(!oListElement.m_bAcked)
                {
                    nFoundNext = i;
                    break;
                }
            }
            //if non found, select last item
            if(nFoundNext == -1)
            {
                nFoundNext = nCount - 1;
            }

            if(nFoundNext == nIndex)
            {
                return false;
            }

            ListBoxSelectInternal(nFoundNext, true);
            return true;
        }
        private bool MoveToEnd()
        {
            int nIndex = ListBox1.SelectedIndex;
            int nCount = ListBox1.GetCount();
            int nFoundNext = nCount - 1;
            if(nFoundNext == nIndex)
            {
                return false;
            }

            ListBoxSelectInternal(nFoundNext, true);
            return true;
        }
        /// <summary>
        /// Expects to be called every 500 ms: each call blinks, and PeriodicCleanup runs once the
        /// counter passes 60000, on the 121st call, after which the count starts again from 0.
        /// </summary>
        public void OnTimer()
        {
            Blink();

            // CMS: periodic cleanup
            m_nTimerCount += 500;
            if(m_nTimerCount > 60000)
            {
                m_nTimerCount = 0;
                m_oCmsLogWriter.PeriodicCleanup();
            }
        }
        /// <summary>
        /// Only unacked rows are invalidated, so they alone are redrawn with the new brush; acked
        /// rows keep their colour.
        /// </summary>
        private void Blink()
        {
            m_bBlinkState = !m_bBlinkState;

            int nCount = ListBox1.GetCount();
            for(int i = 0; i < nCount; i++)
            {
                CListElement oListElement = (CListElement)ListBox1.Get(i);
                if(!oListElement.m_bAcked)
                {
                    // a little bit rude: short invalidate of notification window area every 500ms in each line
                    Rectangle oRect = ListBox1.GetItemRectangle(i);
                    ListBox1.Invalidate(oRect, true);
                }
            }
        }
        /// <summary>
        /// e.nParam1 is the clicked row. If that row is already part of the selection, the
        /// selection is kept so the menu acts on all selected rows; otherwise that row alone is
        /// selected, with an event. The menu then opens at the mouse position.
        /// </summary>
        private void ListBox1_RightClick(object sender, SimpleEventArgs e)
        {
            int nSelIndex = (int)e.nParam1;
            bool bSelect = true;

            ListBox.SelectedIndexCollection selected = ListBox1.GetSelectedIndexCollection();
            for(int i = 0; i < selected.Count; i++)
            {
                if(selected[i] == nSelIndex)
                {
                    bSelect = false;
                    break;
                }
            }
            if(bSelect)
            {
                ListBoxSelectInternal((int)e.nParam1, true);
            }

            contextMenuStrip1.Show(Control.MousePosition);
        }
        /// <summary>
        /// Sets which menu items can be used, by position: 0 Ack, 1 Open, 2 Ignore, 3 Audio Alert,
        /// 4 Audio Talkback, which is never changed here. The audio submenu is filled from the
        /// first selected row's server.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            ListBox.SelectedIndexCollection selected = ListBox1.GetSelectedIndexCollection();

            //add audio alert submenu
            CListElement oItem = (CListElement)ListBox1.Get(selected[0]);
            int nServerNo = oItem.m_nServerNo;

            bool bSubmenuValid = FillAudioAlertsMenu(nServerNo);

            // for one item selected
            if(selected.Count <= 1)
            {
                this.contextMenuStrip1.Items[1].Enabled = true;
                this.contextMenuStrip1.Items[2].Enabled = true;
                this.contextMenuStrip1.Items[3].Enabled = bSubmenuValid;
                if(m_bLogFileMode)
                {
                    //disable ACK menu in log-file mode
                    this.contextMenuStrip1.Items[0].Enabled = false;

                    //disable IGNORE menu in log-file mode
                    this.contextMenuStrip1.Items[2].Enabled = false;
                }
                return;
            }

            // more than one items selected; two possible cases: 
            //   - all selected items are from same server, can enable server specific items
            //   - disable server specific items
            bool bSameServer = true;
            // With several rows, Open, Ignore and the audio submenu stay enabled only when all
            // rows share the first row's server; rows from servers 2, 2 and 7 disable them.
            for(int i = 1; i < selected.Count; i++)
            {
                oItem = (CListElement)ListBox1.Get(selected[i]);
                if(nServerNo != oItem.m_nServerNo)
                {
                    bSameServer = false;
                    break;
                }
            }
            this.contextMenuStrip1.Items[1].Enabled = bSameServer;
            this.contextMenuStrip1.Items[2].Enabled = bSameServer;
            this.contextMenuStrip1.Items[3].Enabled = bSameServer && bSubmenuValid;
            if(m_bLogFileMode)
            {
                //disable ACK menu in log-file mode
                this.contextMenuStrip1.Items[0].Enabled = false;

                //disable IGNORE menu in log-file mode
                this.contextMenuStrip1.Items[2].Enabled = false;
            }
        }
        /// <summary>
        /// True when any rule for the server covers one of the event's cameras and the time id lies
        /// between the rule's start and end, both inclusive. Camera n matches when bit n of
        /// nCameras is set: camera 3 tests 1 &lt;&lt; 3 = 8, so a mask of 10 (cameras 1 and 3)
        /// matches events with camera 1 or 3.
        /// </summary>
        private Boolean MustBeIgnored(Int64 nUtcTimeID, int nServerNo, int nCamNo1, int nCamNo2)
        {
            Boolean bIgnore = false;
            int nCount = this.m_oIgnoreRuleList.Count;
            for(int i = 0; i < nCount; i++)
            {
                if(m_oIgnoreRuleList[i].nServerNo == nServerNo)
                {
                    bool bMatchCams = false;
                    ulong nTest = 0;
                    if(nCamNo1 >= 0)
                    {
                        nTest = 1;
                        nTest <<= nCamNo1;
                        if((m_oIgnoreRuleList[i].nCameras & nTest) != 0)
                        {
                            bMatchCams = true;
                        }
                    }
                    if(nCamNo2 >= 0)
                    {
                        nTest = 1;
                        nTest <<= nCamNo2;
                        if((m_oIgnoreRuleList[i].nCameras & nTest) != 0)
                        {
                            bMatchCams = true;
                        }
                    }

                    // An event with no cameras matches only a rule whose mask equals exactly
                    // 0xFFFFFFFF.
                    if((m_oIgnoreRuleList[i].nCameras == 0xFFFFFFFF) && (nCamNo1 == -1) && (nCamNo2 == -1))
                    {
                        // special: all cams
                        bMatchCams = true;
                    }

                    if(bMatchCams && (nUtcTimeID >= m_oIgnoreRuleList[i].nUtcStartTime) && (nUtcTimeID <= m_oIgnoreRuleList[i].nUtcEndTime))
                    {
                        bIgnore = true;
                    }
                }
            }
            return bIgnore;
        }
        public void ClearIgnoreRules()
        {
            m_oIgnoreRuleList.Clear();
        }
        /// <summary>
        /// Starts a rule for one server now, ending nDelayAsSec seconds later; 600 gives a
        /// ten-minute window. A negative index or delay gives a twenty-year window. Start and end
        /// come from ToFileTimeUtc and are compared directly with event time ids.
        /// </summary>
        public void SetIgnoreRule(int nServerNo, ulong nCameras, int nDelayIndex, int nDelayAsSec)
        {
            stNotifServerIgnoreRule rule;
            rule.nServerNo = nServerNo;
            rule.nCameras = nCameras;
            rule.nDelayIndex = nDelayIndex;
            rule.nDelayAsSec = nDelayAsSec;

            DateTime oDateTime = DateTime.Now;
            rule.nUtcStartTime = oDateTime.ToFileTimeUtc();
            if((nDelayIndex >= 0) && (nDelayAsSec >= 0))
            {
                rule.nUtcEndTime = oDateTime.AddSeconds(nDelayAsSec).ToFileTimeUtc();
            }
            else
            {
                // -1: user clicked cancel -> set ignore time to a far future value (20 years)
                rule.nUtcEndTime = oDateTime.AddYears(20).ToFileTimeUtc();
            }

            // replace existing rule or add new
            int nCount = this.m_oIgnoreRuleList.Count;
            // An existing rule for the server is overwritten; otherwise the new rule is appended.
            for(int i = 0; i < nCount; i++)
            {
                if(m_oIgnoreRuleList[i].nServerNo == nServerNo)
                {
                    m_oIgnoreRuleList[i] = rule;
                    return;
                }
            }
            m_oIgnoreRuleList.Add(rule);
        }
        /// <summary>
        /// Without a rule for the server, the defaults are no cameras, delay index 1 and 600
        /// seconds; with several rules, the last one wins.
        /// </summary>
        public void GetIgnoreRule(int nServerNo, out ulong nCameras, out int nDelayIndex, out int nDelayAsSec)
        {
            nCameras = 0;
            nDelayIndex = 1;
            nDelayAsSec = 60 * 10;
            int nCount = this.m_oIgnoreRuleList.Count;
            for(int i = 0; i < nCount; i++)
            {
                if(m_oIgnoreRuleList[i].nServerNo == nServerNo)
                {
                    nCameras = m_oIgnoreRuleList[i].nCameras;
                    nDelayIndex = m_oIgnoreRuleList[i].nDelayIndex;
                    nDelayAsSec = m_oIgnoreRuleList[i].nDelayAsSec;
                }
            }
        }
        /// <summary>
        /// A rule with an empty camera mask never counts; otherwise the server is ignoring events
        /// while the current UTC time lies inside the rule's window.
        /// </summary>
        public bool IsCurrentlyIgnoring(int nServerNo)
        {
            //check if server is currently ignoring events
            bool bIgnoring = false;
            int nCount = this.m_oIgnoreRuleList.Count;
            for(int i = 0; i < nCount; i++)
            {
                if(m_oIgnoreRuleList[i].nServerNo == nServerNo)
                {
                    if(m_oIgnoreRuleList[i].nCameras != 0)
                    {
                        DateTime oDateTime = DateTime.Now;
                        Int64 nUtcNow = oDateTime.ToFileTimeUtc();
                        if((nUtcNow >= m_oIgnoreRuleList[i].nUtcStartTime) && (nUtcNow <= m_oIgnoreRuleList[i].nUtcEndTime))
                        {
                            bIgnoring = true;
                        }
                    }
                }
            }
            return bIgnoring;
        }
        public void SetIgnoreDisplayMode(bool bHideIgnoredEvents)
        {
            m_bHideIgnoredEvents = bHideIgnoredEvents;
        }
        /// <summary>
        /// Replaces the server's alert file list; out-of-range servers are ignored and null leaves
        /// the list empty. Clearing first removes names left over from a longer earlier list.
        /// </summary>
        public void SetAudioAlertFiles(int nServerNo, string[] arr)
        {
            if(nServerNo < 0 || nServerNo >= MAX_SERVER_COUNT)
                return;

            // clear
            for(int i = 0; i < MAX_SERVER_COUNT; i++)
                m_sAudioAlertFiles[nServerNo, i] = "";

            if(arr != null)
            {
                // set
                for(int i = 0; i < arr.Count(); i++)
                {
                    m_sAudioAlertFiles[nServerNo, i] = arr[i];
                }
            }
        }
        /// <summary>
        /// Rebuilds the Audio Alert submenu (item 3) from the server's names in order, stops at the
        /// first empty name and reports whether any item was added; servers outside 0 to 255 get an
        /// empty submenu.
        /// </summary>
        private bool FillAudioAlertsMenu(int nServerNo)
        {
            ToolStripMenuItem audioAlerts = this.contextMenuStrip1.Items[3] as ToolStripMenuItem;
            audioAlerts.DropDownItems.Clear();
            int nIndex = 0;

            if(nServerNo >= 0 && nServerNo < MAX_SERVER_COUNT)
            {
                for(int i = 0; i < MAX_SERVER_COUNT; i++)
                {
                    if(m_sAudioAlertFiles[nServerNo, i] == "")
                    {
                        break;
                    }
                    else
                    {
                        audioAlerts.DropDownItems.Add(m_sAudioAlertFiles[nServerNo, i], null, this.AudioAlertSubmenuItem_Click);
                        nIndex++;
                    }
                }
            }
            return (nIndex > 0);
        }

        /// <summary>
        /// Raises AudioTalkback with the data of the primary selected row.
        /// </summary>
        private void MenuAudioTalkback_Click(object sender, EventArgs e)
        {
            int nIndex = ListBox1.SelectedIndex;
            if(nIndex < 0)
                return;

            NotificationEventArgs notificationData = PrepareEventNotification(nIndex);
            OnAudioTalkback(notificationData);
        }

        #endregion internal stuff
    }
}
