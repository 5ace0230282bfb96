/*
 * Playback screen: a camera bar, a four-window video split with split and player buttons, a
 * screenshot window shown in its place while the export tab is set to image export, the hour and
 * minute preview grids below the video while Preview is pushed, and a right panel with either the
 * event log (day and time jump, category filters, refresh, print) or the export choices. The host
 * drives it through the setters (PlaybackDlg.Host.cs) and the three log loading steps, which may
 * come from another thread, and hears the user through events relayed from the child controls.
 * PanelVisibilityChanged carries 1 or 0 for the screenshot window in nParam1 and for the preview
 * grids in nParam2.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarneNix;
using VstTools;

namespace ClientInterface
{
    public partial class PlaybackDlg : UserControl
    {
        #region Events

        public event EventHandler ButtonClose;
        protected virtual void OnButtonClose(EventArgs e)
            { if (ButtonClose != null) ButtonClose(this, e); }

        public event EventHandler ButtonExportImage;
        protected virtual void OnButtonExportImage(EventArgs e)
            { if (ButtonExportImage != null) ButtonExportImage(this, e); }

        public event EventHandler ButtonExportVideo;
        protected virtual void OnButtonExportVideo(EventArgs e)
            { if (ButtonExportVideo != null) ButtonExportVideo(this, e); }

        /// <summary>
        /// The user asks for the log of the current day again.
        /// </summary>
        public event EventHandler ButtonRefresh;
        protected virtual void OnButtonRefresh(EventArgs e)
            { if (ButtonRefresh != null) ButtonRefresh(this, e); }

        /// <summary>
        /// Raised after a category filter of the log changed; the log file must be read again.
        /// </summary>
        public event EventHandler FilterChanged;
        protected virtual void OnFilterChanged(EventArgs e)
            { if (FilterChanged != null) FilterChanged(this, e); }

        /// <summary>
        /// Raised just before each DateTimeChanged, so the host can pause first.
        /// </summary>
        public event EventHandler PrepareDateTimeChange;
        protected virtual void OnPrepareDateTimeChange(EventArgs e)
            { if (PrepareDateTimeChange != null) PrepareDateTimeChange(this, e); }

        /// <summary>
        /// nParam1 is the camera index chosen in the camera bar.
        /// </summary>
        public event GarneNix.SimpleEventHandler ButtonCamera;
        protected virtual void OnButtonCamera(SimpleEventArgs e)
            { if (ButtonCamera != null) ButtonCamera(this, e); }

        /// <summary>
        /// nParam1 is the move or zoom direction (0 to 5) of the screenshot.
        /// </summary>
        public event GarneNix.SimpleEventHandler ButtonImageMove;
        protected virtual void OnButtonImageMove(SimpleEventArgs e)
            { if (ButtonImageMove != null) ButtonImageMove(this, e); }

        /// <summary>
        /// The player buttons' command in nParam1 (0 play, 1 pause, 2 rewind, 3 fast forward,
        /// 4 skip back, 5 skip forward) and speed in nParam2.
        /// </summary>
        public event GarneNix.SimpleEventHandler ButtonPlayback;
        protected virtual void OnButtonPlayback(SimpleEventArgs e)
            { if (ButtonPlayback != null) ButtonPlayback(this, e); }

        /// <summary>
        /// nParam1 is the camera of the log row the user double-clicked.
        /// </summary>
        public event GarneNix.SimpleEventHandler CameraSwitchFromLog;
        protected virtual void OnCameraSwitchFromLog(SimpleEventArgs e)
            { if (CameraSwitchFromLog != null) CameraSwitchFromLog(this, e); }

        /// <summary>
        /// nParam1 is 1 when the box is checked, 0 otherwise.
        /// </summary>
        public event GarneNix.SimpleEventHandler CheckShowDetectionBoxes;
        protected virtual void OnCheckShowDetectionBoxes(SimpleEventArgs e)
            { if (CheckShowDetectionBoxes != null) CheckShowDetectionBoxes(this, e); }

        public event GarneNix.SimpleEventHandler CheckShowTimestamp;
        protected virtual void OnCheckShowTimestamp(SimpleEventArgs e)
            { if (CheckShowTimestamp != null) CheckShowTimestamp(this, e); }

        /// <summary>
        /// nParam1 is the export resolution index.
        /// </summary>
        public event GarneNix.SimpleEventHandler ComboResolutionChanged;
        protected virtual void OnComboResolutionChanged(SimpleEventArgs e)
            { if (ComboResolutionChanged != null) ComboResolutionChanged(this, e); }

        public event GarneNix.SimpleEventHandler PanelVisibilityChanged;
        protected virtual void OnPanelVisibilityChanged(SimpleEventArgs e)
            { if (PanelVisibilityChanged != null) PanelVisibilityChanged(this, e); }

        /// <summary>
        /// Hour in nParam1 and minute in nParam2 (the minute grid's selection, or 0).
        /// </summary>
        public event GarneNix.SimpleEventHandler PreviewHourCellClick;
        protected virtual void OnPreviewHourCellClick(SimpleEventArgs e)
            { if (PreviewHourCellClick != null) PreviewHourCellClick(this, e); }

        /// <summary>
        /// Hour in nParam1 (the hour grid's selection, or 0) and minute in nParam2.
        /// </summary>
        public event GarneNix.SimpleEventHandler PreviewMinuteCellClick;
        protected virtual void OnPreviewMinuteCellClick(SimpleEventArgs e)
            { if (PreviewMinuteCellClick != null) PreviewMinuteCellClick(this, e); }

        /// <summary>
        /// nParam1 is the JPEG quality.
        /// </summary>
        public event GarneNix.SimpleEventHandler SliderQualityChanged;
        protected virtual void OnSliderQualityChanged(SimpleEventArgs e)
            { if (SliderQualityChanged != null) SliderQualityChanged(this, e); }

        /// <summary>
        /// The pointer over the preview grids: nParam1 is 1 over the minutes, 2 over the hours and
        /// 0 once it has left them; nParam2 is the time of day of the cell in seconds.
        /// </summary>
        public event GarneNix.SimpleEventHandler SliderScrolling;
        protected virtual void OnSliderScrolling(SimpleEventArgs e)
            { if (SliderScrolling != null) SliderScrolling(this, e); }

        /// <summary>
        /// nParam1 is the new split mode (0 single, 1 grid).
        /// </summary>
        public event GarneNix.SimpleEventHandler SplitChanged;
        protected virtual void OnSplitChanged(SimpleEventArgs e)
            { if (SplitChanged != null) SplitChanged(this, e); }

        /// <summary>
        /// nParam1 is the video window the user selected (0 to 3).
        /// </summary>
        public event GarneNix.SimpleEventHandler WndPosChanged;
        protected virtual void OnWndPosChanged(SimpleEventArgs e)
            { if (WndPosChanged != null) WndPosChanged(this, e); }

        /// <summary>
        /// A rectangle drawn on the screenshot (nX1, nY1, nX2, nY2 in pixels of the window); a
        /// plain click comes as a rectangle of no size at the clicked point.
        /// </summary>
        public event GarneNix.PositionEventHandler ScreenshotWndRectDrawn;
        protected virtual void OnScreenshotWndRectDrawn(PositionEventArgs e)
            { if (ScreenshotWndRectDrawn != null) ScreenshotWndRectDrawn(this, e); }

        public event GarneNix.PositionEventHandler ScreenshotWndRightClick;
        protected virtual void OnScreenshotWndRightClick(PositionEventArgs e)
            { if (ScreenshotWndRightClick != null) ScreenshotWndRightClick(this, e); }

        /// <summary>
        /// Jump to a local day (nYear, nMonth, nDay) and time of day in milliseconds.
        /// </summary>
        public event GarneNix.DayTimeEventHandler DateTimeChanged;
        protected virtual void OnDateTimeChanged(DayTimeEventArgs e)
            { if (DateTimeChanged != null) DateTimeChanged(this, e); }

        #endregion

        #region Member Variables

        /// <summary>
        /// Video windows of the split, the positions WndPosChanged reports.
        /// </summary>
        private const int MAX_WND_COUNT = 4;

        private CIniFileTools m_oIniFile = new CIniFileTools();
        private CIniFileTools m_oIniFileGlobal = new CIniFileTools();
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// EnableControls does nothing until Load, so states set earlier apply at Load.
        /// </summary>
        private bool m_bLoaded = false;
        private bool m_bLogPanelEnabled = true;
        private bool m_bExportTabSelected = false;
        private bool m_bShowSupportControls = false;
        /// <summary>
        /// Panel states last reported through PanelVisibilityChanged.
        /// </summary>
        private bool m_bScreenshotVisible = false;
        private bool m_bPreviewVisible = false;
        /// <summary>
        /// Day of the log and of the preview, the day a log row or a preview cell jumps to.
        /// </summary>
        private DateTime m_oLogDay = DateTime.Today;
        /// <summary>
        /// Set when a selection rectangle starts on the screenshot, so the mouse-up of a drag is
        /// not also reported as a click.
        /// </summary>
        private bool m_bScreenshotSelecting = false;
        /// <summary>
        /// Last SliderScrolling values, so the event is raised only when the hovered cell changes.
        /// </summary>
        private long m_nScrollingAction = 0;
        private long m_nScrollingSeconds = 0;

        #endregion

        public PlaybackDlg()
        {
            InitializeComponent();
            DTPickDate.Value = m_oLogDay;
            eventLogWnd1.SetDate(m_oLogDay.Year, m_oLogDay.Month, m_oLogDay.Day);
        }

        /// <summary>
        /// Four windows with no gesture but the click, single view; the screenshot window takes a
        /// cross hair and draws selection rectangles.
        /// </summary>
        private void PlaybackDlg_Load(object sender, EventArgs e)
        {
            videoSplitWnd1.SetCameraCount(MAX_WND_COUNT);
            for (int i = 0; i < MAX_WND_COUNT; i++)
            {
                videoSplitWnd1.SelectMouseCursor(i, 0);
                videoSplitWnd1.EnableSelectionRect(i, 0);
                videoSplitWnd1.EnableMousePtz(i, 0);
            }
            splitButtons1.SetSplitMode(0);
            videoSplitWnd1.SetViewMode(0);
            videoSplitWnd1.SelectCamera(0);

            screenshotWnd.SelectMouseCursor(2);
            screenshotWnd.EnableSelectionRect(true);

            m_bLoaded = true;
            EnableControls();
        }

        private void PlaybackDlg_Resize(object sender, EventArgs e)
        {
            LayoutMainArea();
        }

        /// <summary>
        /// Derives tabs, panels and the main area from the state, and tells the host when the
        /// screenshot window or the preview grids appear or disappear.
        /// </summary>
        private void EnableControls()
        {
            if (!m_bLoaded)
                return;

            BtnLogTab.Enabled = m_bLogPanelEnabled;
            BtnLogTab.Pushed = !m_bExportTabSelected;
            BtnExportTab.Pushed = m_bExportTabSelected;
            panelLog.Visible = !m_bExportTabSelected;
            panelExport.Visible = m_bExportTabSelected;
            checkShowDetectionBoxes.Visible = m_bShowSupportControls;

            bool bScreenshotVisible = m_bExportTabSelected && playbackPanelExport1.GetExportType() == 1;
            bool bPreviewVisible = BtnPreview.Pushed;

            videoSplitWnd1.Visible = !bScreenshotVisible;
            screenshotWnd.Visible = bScreenshotVisible;
            previewWnd1.Visible = bPreviewVisible;
            timerPreview.Enabled = bPreviewVisible;
            LayoutMainArea();

            if (bScreenshotVisible != m_bScreenshotVisible || bPreviewVisible != m_bPreviewVisible)
            {
                m_bScreenshotVisible = bScreenshotVisible;
                m_bPreviewVisible = bPreviewVisible;
                OnPanelVisibilityChanged(new SimpleEventArgs(bScreenshotVisible, bPreviewVisible));
            }
        }

        /// <summary>
        /// The area left of the right panel and between the bars holds the video (or screenshot)
        /// window; with the preview shown it keeps the upper two fifths and the grids take the rest.
        /// </summary>
        private void LayoutMainArea()
        {
            int nTop = panelTop.Height;
            int nWidth = Math.Max(0, this.Width - panelRight.Width);
            int nHeight = Math.Max(0, this.Height - panelTop.Height - panelBottom.Height);
            int nViewerHeight = nHeight;

            if (previewWnd1.Visible)
            {
                nViewerHeight = nHeight * 2 / 5;
                previewWnd1.Bounds = new Rectangle(0, nTop + nViewerHeight, nWidth, nHeight - nViewerHeight);
            }
            videoSplitWnd1.Bounds = new Rectangle(0, nTop, nWidth, nViewerHeight);
            screenshotWnd.Bounds = new Rectangle(0, nTop, nWidth, nViewerHeight);

            playerButtons1.Left = Math.Max(splitButtons1.Right + 10, (nWidth - playerButtons1.Width) / 2);
        }

        #region Public interface

        /// <summary>
        /// Passed on to the export and log panels, which use it for their message and print boxes.
        /// </summary>
        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set
            {
                m_bEmbeddedMode = value;
                playbackPanelExport1.EmbeddedMode = value;
                eventLogWnd1.EmbeddedMode = value;
            }
        }

        /// <summary>
        /// Shows or hides the support-only controls: the export format and the detection boxes.
        /// </summary>
        public void ToggleSecretSection()
        {
            m_bShowSupportControls = !m_bShowSupportControls;
            playbackPanelExport1.ToggleSecretSection();
            EnableControls();
        }

        /// <summary>
        /// A disabled log tab cannot be chosen; when it was shown, the export tab takes its place.
        /// </summary>
        public void EnableLogPanel(bool bEnable)
        {
            m_bLogPanelEnabled = bEnable;
            if (!bEnable)
                m_bExportTabSelected = true;
            EnableControls();
        }

        public void SelectPreviewHour(int nHour)
        {
            previewWnd1.SelectPreviewHour(nHour);
        }

        public void SelectPreviewMinute(int nMinute)
        {
            previewWnd1.SelectPreviewMinute(nMinute);
        }

        /// <summary>
        /// Today becomes the day of the log, of the jump pickers and of the export range.
        /// </summary>
        public void SetDateToday()
        {
            SetLogDay(DateTime.Today);
            DTPickDate.Value = DateTime.Today;
            playbackPanelExport1.SetDateToday();
        }

        public void SetResolution(int nResolution)
        {
            playbackPanelExport1.SetResolution(nResolution);
        }

        public void SetQuality(int nQuality)
        {
            playbackPanelExport1.SetQuality(nQuality);
        }

        /// <summary>
        /// Holds the video layout while the host's window is being resized.
        /// </summary>
        public void ResizeBegin()
        {
            videoSplitWnd1.ResizeBegin();
        }

        public void ResizeEnd()
        {
            videoSplitWnd1.ResizeEnd();
        }

        /// <summary>
        /// Log loading: SetLogFileName, LoadLogFileBegin, LoadLogFileContinue until it returns
        /// false, then LoadLogFileDone. Calls from another thread run on the control's thread.
        /// </summary>
        public void SetLogFileName(string sFileName)
        {
            eventLogWnd1.SetFileName(sFileName);
        }

        public bool LoadLogFileBegin()
        {
            return RunOnUiThread(() => eventLogWnd1.LoadFileBegin());
        }

        /// <summary>
        /// Reads at most nMaxLinePerCall lines; true while more lines remain.
        /// </summary>
        public bool LoadLogFileContinue(int nMaxLinePerCall)
        {
            return RunOnUiThread(() => eventLogWnd1.LoadFileContinue(nMaxLinePerCall));
        }

        public void LoadLogFileDone()
        {
            RunOnUiThread(() => { eventLogWnd1.LoadFileDone(); return true; });
        }

        /// <summary>
        /// Captions from Playback.ini and calendar names from Global.ini under
        /// oPath\Captions\sLang\; the child panels read their own strings.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            if (m_oIniFileGlobal.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Global.ini"))
            {
                m_oIniFileGlobal.ReadCalendarStrings();
                for (int nMonth = 0; nMonth < 12; ++nMonth)
                    DTPickDate.SetMonthName(nMonth, m_oIniFileGlobal.GetLongMonthName(nMonth));
                for (int nDay = 0; nDay < 7; ++nDay)
                    DTPickDate.SetShortDayName(nDay, m_oIniFileGlobal.GetShortWeekday(nDay));
            }

            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Playback.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
            }

            previewWnd1.LoadOemSkin(oPath, sLang);
            eventLogWnd1.LoadOemSkin(oPath, sLang);
            playbackPanelExport1.LoadOemSkin(oPath, sLang);
        }

        #endregion

        #region Internal helpers

        private bool RunOnUiThread(Func<bool> oAction)
        {
            if (this.InvokeRequired)
                return (bool)this.Invoke(oAction);
            return oAction();
        }

        private void SetLogDay(DateTime oDay)
        {
            m_oLogDay = oDay.Date;
            eventLogWnd1.SetDate(m_oLogDay.Year, m_oLogDay.Month, m_oLogDay.Day);
        }

        private void RaiseDateTimeChange(DateTime oDay, long nMilliseconds)
        {
            OnPrepareDateTimeChange(EventArgs.Empty);
            OnDateTimeChanged(new DayTimeEventArgs(0, 0, oDay.Year, oDay.Month, oDay.Day, nMilliseconds));
        }

        private void SelectTab(bool bExport)
        {
            m_bExportTabSelected = bExport || !m_bLogPanelEnabled;
            EnableControls();
        }

        /// <summary>
        /// Category slots of the log: 0 alarm or event, 1 access, 2 global, 3 relay.
        /// </summary>
        private void ChangeFilter(int nIndex, bool bChecked)
        {
            eventLogWnd1.SetFilterEvent(nIndex, bChecked);
            OnFilterChanged(EventArgs.Empty);
        }

        #endregion

        #region Child control events

        private void cameraSelector1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            OnButtonCamera(new SimpleEventArgs(e.nParam1, e.nParam2));
        }

        private void videoSplitWnd1_CameraClickEvent(object sender, SimpleEventArgs e)
        {
            int nWndPos = (int)e.nParam1;
            if (nWndPos < 0 || nWndPos >= MAX_WND_COUNT)
                return;
            videoSplitWnd1.SelectCamera(nWndPos);
            OnWndPosChanged(new SimpleEventArgs(nWndPos, 0));
        }

        /// <summary>
        /// A double-click swaps single and grid view, as the split buttons would.
        /// </summary>
        private void videoSplitWnd1_CameraDoubleClickEvent(object sender, SimpleEventArgs e)
        {
            ChangeSplitMode(splitButtons1.GetSplitMode() == 0 ? 1 : 0);
        }

        private void splitButtons1_SplitChanged(object sender, SimpleEventArgs e)
        {
            ChangeSplitMode((int)e.nParam1);
        }

        private void ChangeSplitMode(int nMode)
        {
            splitButtons1.SetSplitMode(nMode);
            videoSplitWnd1.SetViewMode(nMode);
            OnSplitChanged(new SimpleEventArgs(nMode, 0));
        }

        private void playerButtons1_PlayerButton(object sender, SimpleEventArgs e)
        {
            OnButtonPlayback(new SimpleEventArgs(e.nParam1, e.nParam2));
        }

        private void BtnPreview_ButtonClick(object sender, ButtonEventArgs e)
        {
            EnableControls();
        }

        private void BtnClose_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonClose(EventArgs.Empty);
        }

        private void BtnLogTab_ButtonClick(object sender, ButtonEventArgs e)
        {
            SelectTab(false);
        }

        private void BtnExportTab_ButtonClick(object sender, ButtonEventArgs e)
        {
            SelectTab(true);
        }

        /// <summary>
        /// Jumps to the picked day and time; that day becomes the day of the log.
        /// </summary>
        private void BtnGo_ButtonClick(object sender, ButtonEventArgs e)
        {
            DateTime oDay = DTPickDate.Value.Date;
            SetLogDay(oDay);
            RaiseDateTimeChange(oDay, (long)DTPickTime.Value.TimeOfDay.TotalMilliseconds);
        }

        private void BtnRefresh_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonRefresh(EventArgs.Empty);
        }

        /// <summary>
        /// Print preview of the log as listed.
        /// </summary>
        private void BtnPrint_ButtonClick(object sender, ButtonEventArgs e)
        {
            eventLogWnd1.ShowPrintDlg();
        }

        private void checkFilterEvent_CheckedChanged(object sender, EventArgs e)
        {
            ChangeFilter(0, checkFilterEvent.Checked);
        }

        private void checkFilterAccess_CheckedChanged(object sender, EventArgs e)
        {
            ChangeFilter(1, checkFilterAccess.Checked);
        }

        private void checkFilterGlobal_CheckedChanged(object sender, EventArgs e)
        {
            ChangeFilter(2, checkFilterGlobal.Checked);
        }

        private void checkFilterRelay_CheckedChanged(object sender, EventArgs e)
        {
            ChangeFilter(3, checkFilterRelay.Checked);
        }

        /// <summary>
        /// A selected log row jumps to its time on the day of the log.
        /// </summary>
        private void eventLogWnd1_EventSelected(object sender, SimpleEventArgs e)
        {
            RaiseDateTimeChange(m_oLogDay, e.nParam1);
        }

        private void eventLogWnd1_CameraSwitchFromLog(object sender, SimpleEventArgs e)
        {
            OnCameraSwitchFromLog(new SimpleEventArgs(e.nParam1, e.nParam2));
        }

        private void playbackPanelExport1_ButtonExportVideo(object sender, EventArgs e)
        {
            OnButtonExportVideo(e);
        }

        private void playbackPanelExport1_ButtonExportImage(object sender, EventArgs e)
        {
            OnButtonExportImage(e);
        }

        private void playbackPanelExport1_ButtonImageMove(object sender, SimpleEventArgs e)
        {
            OnButtonImageMove(new SimpleEventArgs(e.nParam1, e.nParam2));
        }

        private void playbackPanelExport1_ComboResolutionChanged(object sender, SimpleEventArgs e)
        {
            OnComboResolutionChanged(new SimpleEventArgs(e.nParam1, e.nParam2));
        }

        private void playbackPanelExport1_SliderQualityChanged(object sender, SimpleEventArgs e)
        {
            OnSliderQualityChanged(new SimpleEventArgs(e.nParam1, e.nParam2));
        }

        /// <summary>
        /// Switching between video and image export shows or hides the screenshot window.
        /// </summary>
        private void playbackPanelExport1_ExportTypeChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void checkShowTimestamp_CheckedChanged(object sender, EventArgs e)
        {
            OnCheckShowTimestamp(new SimpleEventArgs(checkShowTimestamp.Checked, false));
        }

        private void checkShowDetectionBoxes_CheckedChanged(object sender, EventArgs e)
        {
            OnCheckShowDetectionBoxes(new SimpleEventArgs(checkShowDetectionBoxes.Checked, false));
        }

        private void screenshotWnd_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                m_bScreenshotSelecting = false;
        }

        private void screenshotWnd_SelectionRectBegin(object sender, SimpleEventArgs e)
        {
            m_bScreenshotSelecting = true;
        }

        /// <summary>
        /// A left press and release without a drag is reported as a rectangle of no size.
        /// </summary>
        private void screenshotWnd_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && !m_bScreenshotSelecting)
                OnScreenshotWndRectDrawn(new PositionEventArgs(0, 0, e.X, e.Y, e.X, e.Y, screenshotWnd.Width, screenshotWnd.Height));
        }

        private void screenshotWnd_SelectionRectDone(object sender, PositionEventArgs e)
        {
            OnScreenshotWndRectDrawn(e);
        }

        private void screenshotWnd_VideoWndRightClick(object sender, PositionEventArgs e)
        {
            OnScreenshotWndRightClick(e);
        }

        private void previewWnd1_HourCellClick(object sender, SimpleEventArgs e)
        {
            OnPreviewHourCellClick(new SimpleEventArgs(e.nParam1, e.nParam2));
        }

        private void previewWnd1_MinuteCellClick(object sender, SimpleEventArgs e)
        {
            OnPreviewMinuteCellClick(new SimpleEventArgs(e.nParam1, e.nParam2));
        }

        /// <summary>
        /// A double-click on a minute plays from that minute of the log's day.
        /// </summary>
        private void previewWnd1_MinuteCellDblClick(object sender, SimpleEventArgs e)
        {
            RaiseDateTimeChange(m_oLogDay, (e.nParam1 * 3600 + e.nParam2 * 60) * 1000);
        }

        /// <summary>
        /// Polls the pointer while the preview is shown, since the cells take the mouse events.
        /// </summary>
        private void timerPreview_Tick(object sender, EventArgs e)
        {
            int nHour = 0;
            int nMinute = 0;
            bool bScrollingHours = false;
            long nAction = 0;
            long nSeconds = 0;

            if (previewWnd1.MustDisplayScrollingPreviewOnGrid(Control.MousePosition, ref nHour, ref nMinute, ref bScrollingHours))
            {
                nAction = bScrollingHours ? 2 : 1;
                nSeconds = nHour * 3600 + nMinute * 60;
            }

            if (nAction == m_nScrollingAction && nSeconds == m_nScrollingSeconds)
                return;

            m_nScrollingAction = nAction;
            m_nScrollingSeconds = nSeconds;
            OnSliderScrolling(new SimpleEventArgs(nAction, nSeconds));
        }

        #endregion
    }
}
