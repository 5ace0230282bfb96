/*
 * Connects a playback dialog control to native playback, screenshot and preview objects held
 * through unmanaged pointers, and turns each dialog event into calls on them. Camera switches are
 * queued with BeginInvoke to UiAction. Callbacks from other threads are marshalled back with
 * Invoke before they refresh frame time or resolution. A Win32 semaphore serialises every
 * screenshot zoom, move and repaint. A 50 ms timer updates the log download progress, expires the
 * timed hourglass and feeds the preview object. m_bClosing and m_bSwitching make callbacks do
 * nothing while the form closes or a camera switch is pending.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElsaLix;
using System.Diagnostics;
using System.Threading;
using GarneNix;
using GalraRoDefines;
using ClientInterface;
using System.IO.Compression;

namespace ElsaLix
{        
    public partial class PlaybackForm : Form
    {        
        /// <summary>
        /// Ticks every 50 ms into timer1_Tick, which polls download progress, hourglass expiry and
        /// the preview object.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private ClientInterface.PlaybackDlg UIPlaybackDlg1;
        private System.Windows.Forms.Panel panelHider;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Kept even before the form has loaded; EnableLogPanel forwards it to the dialog only once
        /// m_bLoaded is set.
        /// </summary>
        protected bool m_bLogPanelEnabled = false;
        /// <summary>
        /// Target of BeginInvoke in InvokeSwitchCamera; the argument array holds the action code
        /// first and its parameter second.
        /// </summary>
        private delegate void OnUiAction(int nAction, int nParam1);
        private OnUiAction UiActionDelegate;
        private ProgressForm m_pProgressForm;
        private ExportForm m_pExportForm;

        private unsafe CMultiPlaybackViewer* m_pMultiPlaybackViewer;
        private unsafe CVideoDisplaySystem*[] m_pVideoDisplaySystem;
        private unsafe CScreenshotToolsWrapper* m_pScreenshotTools;
        private unsafe CVideoDisplaySystem* m_pVideoDisplaySystemScreenshot;
        private unsafe CVideoCallback* m_pVideoCallback;
        private unsafe VstObjectArray* m_pObjectArray;
        private unsafe CPlaybackPreview* m_pPlaybackPreview;

        private CFormPositionManager m_oFormPositionManager;
        private unsafe sbyte* m_pInstalledPath;

        private unsafe sbyte* m_pTemporaryFileName;
        private bool m_bDownloadingLog;
        private bool m_bDownloadingPreview;
        /// <summary>
        /// Single shared progress byte that timer1_Tick pushes to the progress form;
        /// ShowProgressDlg zeroes it before each dialog is shown.
        /// </summary>
        private unsafe byte* m_pCurrentProgress;
        private bool m_bMustCreatePlaybackPreviewVideoWindows;

        private int m_nScreenshotWndWidth;
        private int m_nScreenshotWndHeight;
        /// <summary>
        /// Compared with m_nWndPos when the screenshot panel is shown, to tell whether the selected
        /// window has changed since the last screenshot.
        /// </summary>
        private int m_nLastScreenshotWndPos;

        private bool m_bLoaded;
        private bool m_bClosing;
        private bool m_bSwitching;
        /// <summary>
        /// True between ResizeBegin and ResizeEnd, so a drag only relays out controls and the
        /// videos are resized once when it ends.
        /// </summary>
        private bool m_bResizeBeginned;
        private bool m_bGroupMode;
        private int m_nCameraCount;
        private unsafe stPlaybackCameraElement* m_pCameraElement;
        private int m_nWndPos;
        /// <summary>
        /// One camera index per window position, indexed by m_nWndPos; four slots match the four
        /// positions ValidateConnection polls.
        /// </summary>
        private int[] m_nCamIdx = new int[4];
        private bool m_bPreviewVisible;
        private bool m_bScreenshotVisible;
        private bool m_bMustResetScreenshotWnd;
        private bool m_bPreviewing;
        private bool m_bPreviewingHours;
        private bool m_bExporting;
        private long m_nExportByteCount;
        private bool m_bMustShowBoxes;
        private bool m_bMustShowTimestamp;
        private bool m_bMustReloadLog;
        private bool m_bMustDownloadLog;
        private unsafe CVstTime* m_pCurrentDay;
        private unsafe CVstTime* m_pDisplayTime;
        private unsafe CVstTime* m_pPreviewTime;
        /// <summary>
        /// m_pScrollingTime and m_bScrollingHours are set by OnSliderScrolling and passed to the
        /// preview object on each timer tick.
        /// </summary>
        private unsafe CVstTime* m_pScrollingTime;
        private bool m_bScrollingHours;
        private unsafe CVstTime*[] m_pCurrentFrameTime;
        private unsafe CVstTime* m_pExportStartTime;
        private unsafe CVstTime* m_pExportEndTime;
        private int m_nRgbBufSize;
        private unsafe byte* m_pRgbBuf;
        private bool m_bSyncMode;
        private EExportStatus m_eExportStatus;
        private unsafe stServerInfo* m_pServerInfo;

        private bool m_bCurrentFrameNull;
        private bool m_bLastFrameNull;
        private bool m_bLastFrameSyncMode;
        private int m_nCurrentFrameFlags;

        private int m_nCurrentWidth;
        private int m_nCurrentHeight;
        private EResolutionLevel m_eCurrentResolution;
        private int m_nCurrentQuality;

        // parameters
        private string m_sMsgConnectionFailed1;
        private string m_sMsgConnectionFailed2;
        private string m_sMsgAccessRefused1;
        private string m_sMsgAccessRefused2;
        private string m_sLbProgressTitle;
        private string m_sLbProgressDescLocal;
        private string m_sLbProgressDescRemote;
        private string m_sLbProgressDescFormatting;
        private string m_sBtnCancel;

        /// <summary>
        /// m_nHourglassAutoHideTime is a GetTickCount deadline in milliseconds and is used only
        /// while m_bHourglassAutoHide is set.
        /// </summary>
        private bool m_bShowHourglass;
        private uint m_nHourglassAutoHideTime;
        private bool m_bHourglassAutoHide;
        private bool m_bEmbeddedMode;
        private bool m_bIotMode;                
        private unsafe sbyte* m_pCameraName;
        private unsafe HWND__*[] m_hBigVideoWnd;
        private unsafe HWND__* m_hScreenshotWnd;

        /// <summary>
        /// Win32 semaphore handle; every screenshot operation waits on it and releases one count
        /// afterwards, so only one of them runs at a time.
        /// </summary>
        private unsafe void* m_hSemaphore;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaybackForm));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.UIPlaybackDlg1 = new ClientInterface.PlaybackDlg();
            this.panelHider = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // UIPlaybackDlg1
            // 
            this.UIPlaybackDlg1.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.UIPlaybackDlg1.EmbeddedMode = true;
            this.UIPlaybackDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UIPlaybackDlg1.Location = new System.Drawing.Point(0, 0);
            this.UIPlaybackDlg1.MinimumSize = new System.Drawing.Size(600, 412);
            this.UIPlaybackDlg1.Name = "UIPlaybackDlg1";
            this.UIPlaybackDlg1.Size = new System.Drawing.Size(934, 703);
            this.UIPlaybackDlg1.TabIndex = 0;
            this.UIPlaybackDlg1.WndPosChanged += new GarneNix.SimpleEventHandler(this.UIPlaybackDlg1_WndPosChanged);
            this.UIPlaybackDlg1.CheckShowDetectionBoxes += new GarneNix.SimpleEventHandler(this.UIPlaybackDlg1_CheckShowDetectionBoxes);
            this.UIPlaybackDlg1.ScreenshotWndRightClick += new GarneNix.PositionEventHandler(this.UIPlaybackDlg1_ScreenshotWndRightClick);
            this.UIPlaybackDlg1.PanelVisibilityChanged += new GarneNix.SimpleEventHandler(this.UIPlaybackDlg1_PanelVisibilityChanged);
            this.UIPlaybackDlg1.ButtonRefresh += new System.EventHandler(this.UIPlaybackDlg1_ButtonRefresh);
            this.UIPlaybackDlg1.ButtonCamera += new GarneNix.SimpleEventHandler(this.UIPlaybackDlg1_ButtonCamera);
            this.UIPlaybackDlg1.Load += new System.EventHandler(this.UIPlaybackDlg1_Load);
            this.UIPlaybackDlg1.SliderQualityChanged += new GarneNix.SimpleEventHandler(this.UIPlaybackDlg1_SliderQualityChanged);
            this.UIPlaybackDlg1.ButtonPlayback += new GarneNix.SimpleEventHandler(this.UIPlaybackDlg1_ButtonPlayback);
            this.UIPlaybackDlg1.DateTimeChanged += new GarneNix.DayTimeEventHandler(this.UIPlaybackDlg1_DateTimeChanged);
            this.UIPlaybackDlg1.ButtonImageMove += new GarneNix.SimpleEventHandler(this.UIPlaybackDlg1_ButtonImageMove);
            this.UIPlaybackDlg1.ComboResolutionChanged += new GarneNix.SimpleEventHandler(this.UIPlaybackDlg1_ComboResolutionChanged);
            this.UIPlaybackDlg1.PrepareDateTimeChange += new System.EventHandler(this.UIPlaybackDlg1_PrepareDateTimeChange);
            this.UIPlaybackDlg1.CheckShowTimestamp += new GarneNix.SimpleEventHandler(this.UIPlaybackDlg1_CheckShowTimestamp);
            this.UIPlaybackDlg1.ScreenshotWndRectDrawn += new GarneNix.PositionEventHandler(this.UIPlaybackDlg1_ScreenshotWndRectDrawn);
            this.UIPlaybackDlg1.SplitChanged += new GarneNix.SimpleEventHandler(this.UIPlaybackDlg1_SplitChanged);
            this.UIPlaybackDlg1.ButtonClose += new System.EventHandler(this.UIPlaybackDlg1_ButtonClose);
            this.UIPlaybackDlg1.ButtonExportImage += new System.EventHandler(this.UIPlaybackDlg1_ButtonExportImage);
            this.UIPlaybackDlg1.FilterChanged += new System.EventHandler(this.UIPlaybackDlg1_FilterChanged);
            this.UIPlaybackDlg1.CameraSwitchFromLog += new GarneNix.SimpleEventHandler(this.UIPlaybackDlg1_CameraSwitchFromLog);
            this.UIPlaybackDlg1.ButtonExportVideo += new System.EventHandler(this.UIPlaybackDlg1_ButtonExportVideo);
            this.UIPlaybackDlg1.PreviewHourCellClick += new GarneNix.SimpleEventHandler(this.OnPreviewHourCellClick);
            this.UIPlaybackDlg1.PreviewMinuteCellClick += new GarneNix.SimpleEventHandler(this.OnPreviewMinuteCellClick);
            this.UIPlaybackDlg1.SliderScrolling += new GarneNix.SimpleEventHandler(this.OnSliderScrolling);
            // 
            // panelHider
            // 
            this.panelHider.Location = new System.Drawing.Point(0, 0);
            this.panelHider.Name = "panelHider";
            this.panelHider.Size = new System.Drawing.Size(185, 120);
            this.panelHider.TabIndex = 1;
            // 
            // PlaybackForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ClientSize = new System.Drawing.Size(947, 702);
            this.Controls.Add(this.panelHider);
            this.Controls.Add(this.UIPlaybackDlg1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("VwPlayer")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(820, 550);
            this.Name = "PlaybackForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PlaybackForm";
            this.Load += new System.EventHandler(this.PlaybackForm_Load);
            this.ResizeBegin += new System.EventHandler(this.PlaybackForm_ResizeBegin);
            this.Move += new System.EventHandler(this.PlaybackForm_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlaybackForm_FormClosing);
            this.Resize += new System.EventHandler(this.PlaybackForm_Resize);
            this.ResizeEnd += new System.EventHandler(this.PlaybackForm_ResizeEnd);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Returns to single-camera mode with no cameras counted.
        /// </summary>
        public void ClearCameraList()
        {
            m_bGroupMode = false; //FALSE = SINGLE
            m_nCameraCount = 0;
        }
        /// <summary>
        /// Writes into the slot of the current window position, which FillUserInterface later reads
        /// to pick the first camera; m_nWndPos must be 0 to 3 or the array index throws.
        /// </summary>
        public void SetInitialCamera(int nCamIdx)
        {
            //mono cam only
            m_nCamIdx[m_nWndPos] = nCamIdx;
        }
        /// <summary>
        /// The preview object is optional, so it is checked for null; the viewer pointer is passed
        /// without a check. GC.KeepAlive keeps the form reachable until the native calls above have
        /// returned.
        /// </summary>
        public unsafe void CloseConnection()
        {
            if (m_pPlaybackPreview != null)
                Module1.ClosePlaybackPreview(m_pPlaybackPreview);

            Module1.ClosePlaybackConnections(m_pMultiPlaybackViewer);

            GC.KeepAlive(this);
        }
        public void ToggleSecretSection()
        {
            UIPlaybackDlg1.ToggleSecretSection();
            GC.KeepAlive(this);
        }
        public void EnableLogPanel(bool bEnable)
        {
            m_bLogPanelEnabled = bEnable;
            if (m_bLoaded)
                UIPlaybackDlg1.EnableLogPanel(bEnable);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Asks Module1.IsPlaybackPositionConnected about each of the four window positions and succeeds if any of them
        /// returns true. For example, false, false, true, false gives true. The loop never stops
        /// early, so all four positions are always queried. FillCameraInfo runs only on success.
        /// </summary>
        protected bool ValidateConnection()
        {
            unsafe
            {
                // Update to current list of cameras
                bool bConnectionValidated = false;

                for (int i=0; i<4; i++)
                {            
                    if (Module1.IsPlaybackPositionConnected(m_pMultiPlaybackViewer, i))
                    {
                        bConnectionValidated = true;
                    }
                }

                if (bConnectionValidated)
                    FillCameraInfo();

                return bConnectionValidated;
            } // unsafe
        }
        /// <summary>
        /// m_bSwitching is set before queuing so that frame and resolution callbacks arriving in
        /// the meantime return at once. BeginInvoke returns immediately; UiAction runs later on the
        /// UI thread and clears the flag. Action code 1 is the only one UiAction handles.
        /// </summary>
        protected void InvokeSwitchCamera(int nCamIdx)
        {
            m_bSwitching = true;

            Object[] oArgs = new Object[2];
            oArgs[0] = 1;
            oArgs[1] = nCamIdx;

            this.BeginInvoke(UiActionDelegate, oArgs);
        }
        /// <summary>
        /// Percent done is elapsed over total from the export start, times 100, using integer maths
        /// with the multiplication first. Differences of 600 and 150 give 15000 / 600 = 25. It
        /// stays 0 when the total is not positive or when Module1.IsTimeAtOrAfter returns false. Bytes are
        /// shown in KB, so 5,242,880 bytes shows as 5120. Any status other than IN_PROGRESS ends
        /// the export: abort is disabled, close is enabled, the bar is forced to 100 and the status
        /// is passed as a byte. ERROR_NO_DATA first resets the shown size to 0.
        /// </summary>
        protected unsafe void UpdateExportProgress(CVstTime* pFrameTime, long nExportByteCount, EExportStatus eExportStatus)
        {
            unsafe
            {
                long nTotalDiff = Module1.GetTimeDifferenceMs(m_pExportEndTime, m_pExportStartTime);
                long nCurrentDiff = Module1.GetTimeDifferenceMs(pFrameTime, m_pExportStartTime);
                long nPercentDone = 0;
                if (nTotalDiff > 0 && Module1.IsTimeAtOrAfter(pFrameTime, m_pExportStartTime))
                {
                    nPercentDone = (nCurrentDiff * 100) / nTotalDiff;
                }
                int nPercentDoneInt = (int)nPercentDone;
                m_pExportForm.SetProgress(nPercentDoneInt, (int)(nExportByteCount / 1024), Module1.GetTimeYear(pFrameTime), Module1.GetTimeMonth(pFrameTime), Module1.GetTimeDay(pFrameTime), Module1.GetTimeHour(pFrameTime), Module1.GetTimeMinute(pFrameTime), Module1.GetTimeSecond(pFrameTime), Module1.GetTimeMillisecond(pFrameTime));

                if (eExportStatus != EExportStatus.IN_PROGRESS)
                {
                    if (eExportStatus == EExportStatus.ERROR_NO_DATA)
                        m_pExportForm.SetProgress(nPercentDoneInt, 0, Module1.GetTimeYear(pFrameTime), Module1.GetTimeMonth(pFrameTime), Module1.GetTimeDay(pFrameTime), Module1.GetTimeHour(pFrameTime), Module1.GetTimeMinute(pFrameTime), Module1.GetTimeSecond(pFrameTime), Module1.GetTimeMillisecond(pFrameTime));

                    m_pExportForm.EnableAbortButton(false);
                    m_pExportForm.EnableCloseButton(true);
                    m_pExportForm.SetProgressPercent(100);
                    m_pExportForm.SetStatus((byte)eExportStatus);
                }
                GC.KeepAlive(this);
            } // unsafe
        }
        /// <summary>
        /// Does nothing once closing has started. 0xFFFFFFFF is an infinite wait, and 0 means the
        /// semaphore was acquired, so the screenshot is rebuilt and the count released only in that
        /// case.
        /// </summary>
        protected void RefreshResolution()
        {
            unsafe
            {
                if (m_bClosing) return;

                if (Module1.WaitForSingleObject(m_hSemaphore, 0xFFFFFFFF) == 0)
                {
                    CreateAndPaintScreenshot(false);
                    Module1.ReleaseSemaphore(m_hSemaphore, 1, 0);
                }
                GC.KeepAlive(this);
            } // unsafe
        }
        /// <summary>
        /// Same guarded repaint as RefreshResolution; the new quality is already stored in
        /// m_nCurrentQuality by the slider handler.
        /// </summary>
        protected void RefreshQuality()
        {
            unsafe
            {
                if (m_bClosing) return;

                if (Module1.WaitForSingleObject(m_hSemaphore, 0xFFFFFFFF) == 0)
                {
                    CreateAndPaintScreenshot(false);
                    Module1.ReleaseSemaphore(m_hSemaphore, 1, 0);
                }
                GC.KeepAlive(this);
            } // unsafe
        }        
        /// <summary>
        /// Called from a non-UI thread, it re-enters itself through Invoke, which blocks the caller
        /// until the UI thread has run it. There InvokeRequired is false, so RefreshFrameTime runs
        /// after the closing and switching flags have been checked again.
        /// </summary>
        protected void RefreshFrameTimeFromCallback()
        {
            if (m_bClosing) return;
            if (m_bSwitching) return;

            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.RefreshFrameTimeFromCallback));
            }
            else
            {
                RefreshFrameTime();
            }
        }
        /// <summary>
        /// Same marshalling pattern as RefreshFrameTimeFromCallback, ending in the
        /// semaphore-guarded RefreshResolution on the UI thread.
        /// </summary>
        protected void RefreshResolutionFromCallback()
        {
            if (m_bClosing) return;
            if (m_bSwitching) return;

            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.RefreshResolutionFromCallback));
            }
            else
            {
                RefreshResolution();
            }
        }
        unsafe protected void ExecuteButtonPlayback(EPlaybackCmd eButton, int nSpeed)
        {
            Module1.SendPlaybackCommand(m_pMultiPlaybackViewer, eButton, nSpeed);
            GC.KeepAlive(this);
        }        
        /// <summary>
        /// A timeout of 0 keeps the wait cursor until HideHourglass is called. Otherwise the
        /// deadline is now plus the timeout, for example 1,000,000 + 2000 = 1,002,000. When it
        /// passes, timer1_Tick clears the flags; the cursor itself is restored by HideHourglass.
        /// </summary>
        protected void ShowHourglass(uint nTimeout)
        {
            m_bShowHourglass = true;
            this.UseWaitCursor = true;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            if (nTimeout > 0)
            {
                unsafe {
                    m_nHourglassAutoHideTime = Module1.GetTickCount() + nTimeout;
                }
                m_bHourglassAutoHide = true;
            }
        }
        protected void HideHourglass()
        {
            m_bShowHourglass = false;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.UseWaitCursor = false;
        }
        /// <summary>
        /// Does nothing until the form has loaded. panelHider is sized to the whole form and the
        /// dialog to the client area. ResizeAllVideos is skipped while a drag is in progress.
        /// </summary>
        protected void ResizeInternal()
        {
            if (m_bLoaded)
            {
                panelHider.Size = this.Size;

                UIPlaybackDlg1.Size = new System.Drawing.Size(this.ClientRectangle.Width, this.ClientRectangle.Height);

                m_oFormPositionManager.Update(this);

                if (!m_bResizeBeginned)
                {
                    ResizeAllVideos();
                }
            }
        }
        /// <summary>
        /// Centres the dialog over this form. A form at X 100 with width 947 and a 400-wide dialog
        /// gives 100 + 473 - 200 = 373. The shared progress byte is zeroed so the timer never shows
        /// an old value. The playback dialog stays disabled until timer1_Tick sees the download
        /// finish.
        /// </summary>
        unsafe protected void ShowProgressDlg(string sDesc)
        {
            if (m_pProgressForm != null)
                m_pProgressForm.Dispose();
            m_pProgressForm = new ProgressForm(m_bEmbeddedMode);

            m_pProgressForm.SetTitle(m_sLbProgressTitle);
            m_pProgressForm.SetDesc(sDesc);
            m_pProgressForm.SetButtonLabel(m_sBtnCancel);
            m_pProgressForm.Location = new System.Drawing.Point(this.Location.X + (this.Width / 2 - m_pProgressForm.Width / 2), this.Location.Y + (this.Height / 2 - m_pProgressForm.Height / 2));
            m_pProgressForm.StartPosition = FormStartPosition.Manual;

            m_pProgressForm.SetProgress(0);
            *m_pCurrentProgress = 0;

            //************************************************
            //** Process dialog refresh is triggered here!
            //************************************************
            m_pProgressForm.Show(this);

            m_pProgressForm.SetProgress(0);

            UIPlaybackDlg1.Enabled = false;

            GC.KeepAlive(this);
        }
        /// <summary>
        /// Passes the given time with m_pPreviewTime to Module1.CopyTime. When bSelectInGrid is set, the
        /// hour and minute cells are selected from Module1.GetTimeHour and Module1.GetTimeMinute of m_pPreviewTime.
        /// The timer passes m_pPreviewTime to the preview object on each tick.
        /// </summary>
        unsafe protected void SetPreviewTime(CVstTime* pTime, bool bSelectInGrid)
        {
            Module1.CopyTime(m_pPreviewTime, pTime);

            if (bSelectInGrid)
            {
                UIPlaybackDlg1.SelectPreviewHour((int)Module1.GetTimeHour(m_pPreviewTime));
                UIPlaybackDlg1.SelectPreviewMinute((int)Module1.GetTimeMinute(m_pPreviewTime));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Only action code 1, a camera switch, is handled; other codes are ignored. m_bSwitching
        /// is cleared only after SwitchCamera returns, so callbacks resume against the new camera.
        /// </summary>
        private void UiAction(int nAction, int nParam1)
        {
            if (nAction == 1)
            {
                ShowHourglass(2000);
                SwitchCamera(nParam1);
                m_bSwitching = false;
                HideHourglass();
            }
        }
        /// <summary>
        /// Date, resolution and quality are set on the dialog before switching to the camera stored
        /// for the current window position.
        /// </summary>
        private void FillUserInterface()
        {
            UIPlaybackDlg1.SetDateToday();

            UIPlaybackDlg1.SetResolution((int)m_eCurrentResolution);
            UIPlaybackDlg1.SetQuality(m_nCurrentQuality);

            SwitchCamera(m_nCamIdx[m_nWndPos]);
                      
        }
        /// <summary>
        /// The export's progress dialog, modal until the export ends and the user closes it, or the
        /// user aborts it, which stops the export.
        /// </summary>
        private unsafe void ShowExportDialog()
        {
            m_pExportForm = new ExportForm(m_bEmbeddedMode);
            m_pExportForm.SetInstalledPath(m_pInstalledPath);
            m_pExportForm.SetStartTime(Module1.GetTimeYear(m_pExportStartTime), Module1.GetTimeMonth(m_pExportStartTime), Module1.GetTimeDay(m_pExportStartTime), Module1.GetTimeHour(m_pExportStartTime), Module1.GetTimeMinute(m_pExportStartTime), Module1.GetTimeSecond(m_pExportStartTime), Module1.GetTimeMillisecond(m_pExportStartTime));
            m_pExportForm.SetStopTime(Module1.GetTimeYear(m_pExportEndTime), Module1.GetTimeMonth(m_pExportEndTime), Module1.GetTimeDay(m_pExportEndTime), Module1.GetTimeHour(m_pExportEndTime), Module1.GetTimeMinute(m_pExportEndTime), Module1.GetTimeSecond(m_pExportEndTime), Module1.GetTimeMillisecond(m_pExportEndTime));
            m_pExportForm.ShowDialog(this);
            if (m_bExporting)
            {
                m_pMultiPlaybackViewer->AbortExport();
                m_bExporting = false;
            }
            m_pExportForm.Dispose();
            m_pExportForm = null;
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        /// <summary>
        /// The 5-second auto-hiding hourglass covers the time the form takes to close.
        /// </summary>
        private void UIPlaybackDlg1_ButtonClose(object sender, EventArgs e)
        {
            ShowHourglass(5000);
            this.Close();
        }

        /// <summary>
        /// Goes through BeginInvoke, so this handler returns before the switch itself runs.
        /// </summary>
        private void UIPlaybackDlg1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            InvokeSwitchCamera((int)e.nParam1);            
        }

        /// <summary>
        /// The jump happens only if at least one window position reports true in
        /// ValidateConnection.
        /// </summary>
        private void UIPlaybackDlg1_DateTimeChanged(object sender, DayTimeEventArgs e)
        {
            if (ValidateConnection())
            {
                JumpToDateTime((int)e.nYear, (int)e.nMonth, (int)e.nDay, e.nMilliseconds);
            }
        }

        /// <summary>
        /// The dialog's command index is offset by one before the cast, so parameter 0 becomes
        /// command 1; the byte cast keeps only the low 8 bits.
        /// </summary>
        private void UIPlaybackDlg1_ButtonPlayback(object sender, SimpleEventArgs e)
        {
            if (ValidateConnection())
            {
                ExecuteButtonPlayback((EPlaybackCmd)(byte)(e.nParam1+1), (int)e.nParam2);
            }            
        }

        /// <summary>
        /// Only a parameter of exactly 1 shows the boxes; any other value hides them. Invoke runs
        /// the refresh synchronously on the UI thread.
        /// </summary>
        private void UIPlaybackDlg1_CheckShowDetectionBoxes(object sender, SimpleEventArgs e)
        {
            bool bShow = (bool)(e.nParam1 == 1);
            m_bMustShowBoxes = bShow;
            this.Invoke(new MethodInvoker(this.RefreshResolution));
        }
        private void UIPlaybackDlg1_CheckShowTimestamp(object sender, SimpleEventArgs e)
        {
            bool bShow = (bool)(e.nParam1 == 1);
            m_bMustShowTimestamp = bShow;
            this.Invoke(new MethodInvoker(this.RefreshResolution));
        }

        /// <summary>
        /// Direction codes 0 to 5 each choose one screenshot-tool call; any other code skips to the
        /// repaint. All of it runs while the semaphore is held.
        /// </summary>
        private void UIPlaybackDlg1_ButtonImageMove(object sender, SimpleEventArgs e)
        {
            int nDirection = (int)e.nParam1;

            unsafe
            {
                if (Module1.WaitForSingleObject(m_hSemaphore, 0xFFFFFFFF) == 0)
                {
                    switch (nDirection)
                    {
                        case 0:
                            Module1.MoveScreenshotUp(m_pScreenshotTools);
                            break;
                        case 1:
                            Module1.MoveScreenshotDown(m_pScreenshotTools);
                            break;
                        case 2:
                            Module1.MoveScreenshotLeft(m_pScreenshotTools);
                            break;
                        case 3:
                            Module1.MoveScreenshotRight(m_pScreenshotTools);
                            break;
                        case 4:
                            Module1.ZoomScreenshotIn(m_pScreenshotTools);
                            break;
                        case 5:
                            Module1.ZoomScreenshotOut(m_pScreenshotTools);
                            break;
                    }
                    PaintScreenshot(false);
                    Module1.ReleaseSemaphore(m_hSemaphore, 1, 0);
                }
                GC.KeepAlive(this);
            } // unsafe
        } 
        
        /// <summary>
        /// Parameter 1 is the screenshot panel and parameter 2 the preview panel, each visible only
        /// when the value is 1. Module1.ResetScreenshotView is called before the repaint only if the window
        /// position changed since the last screenshot. m_bPreviewVisible is updated after the
        /// comparison, so videos are resized only on a real change. Showing the preview moves the
        /// preview time to the display time and selects it in the grid.
        /// </summary>
        private void UIPlaybackDlg1_PanelVisibilityChanged(object sender, SimpleEventArgs e)
        {
            unsafe
            {
                bool bScreenshotVisible = (e.nParam1 == 1);
                m_bScreenshotVisible = bScreenshotVisible;
                bool bPreviewVisible = (e.nParam2 == 1);
                if (bScreenshotVisible)
                {
                    Module1.RepaintVideoDisplay(m_pVideoDisplaySystemScreenshot);
                    if (m_nLastScreenshotWndPos != m_nWndPos)
                        Module1.ResetScreenshotView(m_pScreenshotTools);

                    PaintScreenshot(false);
                }
                if (bPreviewVisible != m_bPreviewVisible)
                    ResizeAllVideos();
                m_bPreviewVisible = bPreviewVisible;

                if (bPreviewVisible)
                {
                    SetPreviewTime(m_pDisplayTime, true);
                }
            } // unsafe
        }

        /// <summary>
        /// A rectangle at least 5 pixels wide and 5 pixels tall goes to Module1.ZoomScreenshotToRect. Anything
        /// smaller, such as 3 by 10, counts as a click and goes to Module1.CenterScreenshotOn with its first
        /// corner.
        /// </summary>
        private void UIPlaybackDlg1_ScreenshotWndRectDrawn(object sender, PositionEventArgs e)
        {
            int nX1 = (int)e.nX1;
            int nY1 = (int)e.nY1;
            int nX2 = (int)e.nX2;
            int nY2 = (int)e.nY2;
            
            unsafe
            {
                if (Module1.WaitForSingleObject(m_hSemaphore, 0xFFFFFFFF) == 0)
                {
                    if (Math.Abs(nX2-nX1) >= 5 && Math.Abs(nY2-nY1) >= 5)
                        Module1.ZoomScreenshotToRect(m_pScreenshotTools, nX1, nY1, nX2, nY2);
                    else
                        Module1.CenterScreenshotOn(m_pScreenshotTools, nX1, nY1);

                    PaintScreenshot(false);
                    Module1.ReleaseSemaphore(m_hSemaphore, 1, 0);
                }
                GC.KeepAlive(this);
            } // unsafe
        }
        /// <summary>
        /// Sends the point to Module1.CenterScreenshotOn, then makes the same Module1.ZoomScreenshotOut call as image-move
        /// direction 5, all under the semaphore.
        /// </summary>
        private void UIPlaybackDlg1_ScreenshotWndRightClick(object sender, PositionEventArgs e)
        {
            int nX1 = (int)e.nX1;
            int nY1 = (int)e.nY1;

            unsafe
            {
                if (Module1.WaitForSingleObject(m_hSemaphore, 0xFFFFFFFF) == 0)
                {
                    Module1.CenterScreenshotOn(m_pScreenshotTools, nX1, nY1);
                    Module1.ZoomScreenshotOut(m_pScreenshotTools);

                    PaintScreenshot(false);
                    Module1.ReleaseSemaphore(m_hSemaphore, 1, 0);
                }
                GC.KeepAlive(this);
            } // unsafe
        }

        /// <summary>
        /// The combo index is taken directly as the resolution level.
        /// </summary>
        private void UIPlaybackDlg1_ComboResolutionChanged(object sender, SimpleEventArgs e)
        {
            m_eCurrentResolution = (EResolutionLevel)(int)e.nParam1;

            this.Invoke(new MethodInvoker(this.RefreshResolution));
        }

        private void UIPlaybackDlg1_SliderQualityChanged(object sender, SimpleEventArgs e)
        {         
            m_nCurrentQuality = (int)e.nParam1;
    
            this.Invoke(new MethodInvoker(this.RefreshQuality));
        }

        /// <summary>
        /// Hourglass expiry compares the current tick count with the stored deadline. While a log
        /// downloads, the shared byte is shown; a cancel calls Module1.CancelLogDownload. When Module1.IsLogDownloading
        /// returns false the download has ended, so the progress form hides and the dialog is
        /// re-enabled. With the preview visible, the UI thread waits under the wait cursor until
        /// Module1.IsPlaybackPreviewBusy returns false. Whenever IsPlaybackPreviewBusy is false, the preview and scrolling state is
        /// passed to Module1.UpdatePlaybackPreview.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            unsafe
            {
                if (m_bHourglassAutoHide && Module1.GetTickCount() >= m_nHourglassAutoHideTime)
                {
                    m_bHourglassAutoHide = false;
                    m_bShowHourglass = false;
                }

                if (m_bDownloadingLog)
                {
                    m_pProgressForm.SetProgress((uint)(*m_pCurrentProgress));

                    if (m_pProgressForm.bWasCancelled())
                    {
                        Module1.CancelLogDownload(m_pMultiPlaybackViewer);
                        m_bMustDownloadLog = true;
                    }
                    if (!Module1.IsLogDownloading(m_pMultiPlaybackViewer))
                    {
                        m_bDownloadingLog = false;
                        m_pProgressForm.Hide();
                        UIPlaybackDlg1.Enabled = true;
                    }
                }
                if (m_pPlaybackPreview != null)
                {
                    if (m_bPreviewVisible && Module1.IsPlaybackPreviewBusy(m_pPlaybackPreview))
                    {
                        while (Module1.IsPlaybackPreviewBusy(m_pPlaybackPreview))
                        {
                            ShowHourglass(0);
                        }
                        HideHourglass();
                    }

                    if (!Module1.IsPlaybackPreviewBusy(m_pPlaybackPreview))
                        Module1.UpdatePlaybackPreview(m_pPlaybackPreview, m_pPreviewTime, m_pScrollingTime, m_bScrollingHours);
                }

                GC.KeepAlive(this);
            } // unsafe
        }

        private void UIPlaybackDlg1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both this handler and the filter change request the log of the current day. Refresh
        /// passes true for the last three flags; a filter change passes false.
        /// </summary>
        private void UIPlaybackDlg1_ButtonRefresh(object sender, EventArgs e)
        {
            unsafe
            {
                RequestLogFile(m_pCurrentDay, true, false, true, true);
            } // unsafe
        }

        private void UIPlaybackDlg1_FilterChanged(object sender, EventArgs e)
        {
            unsafe
            {
                RequestLogFile(m_pCurrentDay, true, false, false, false);             
            } // unsafe
        }

        /// <summary>
        /// Playback is paused before the dialog changes date or time, provided a window position
        /// validates.
        /// </summary>
        private void UIPlaybackDlg1_PrepareDateTimeChange(object sender, EventArgs e)
        {
            if (ValidateConnection())
            {
                unsafe { Module1.SendPlaybackCommand(m_pMultiPlaybackViewer, EPlaybackCmd.CMD_PAUSE, 0); }
                GC.KeepAlive(this);
            }
        }

        private void PlaybackForm_Resize(object sender, EventArgs e)
        {
            ResizeInternal();        
        }

        private void PlaybackForm_ResizeBegin(object sender, EventArgs e)
        {
            m_bResizeBeginned = true;
            UIPlaybackDlg1.ResizeBegin();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Videos are resized before the flag is cleared; they were skipped during the drag.
        /// </summary>
        private void PlaybackForm_ResizeEnd(object sender, EventArgs e)
        {
            UIPlaybackDlg1.ResizeEnd();
            ResizeAllVideos();
            m_bResizeBeginned = false;
        }

        /// <summary>
        /// Records the new position; ResizeInternal does the same after a resize.
        /// </summary>
        private void PlaybackForm_Move(object sender, EventArgs e)
        {            
            m_oFormPositionManager.Update(this);            
        }

        /// <summary>
        /// Hour and minute cells both pass their two parameters unchanged to PreviewJumpToDateTime.
        /// </summary>
        private void OnPreviewHourCellClick(object sender, SimpleEventArgs e)
        {
            if (ValidateConnection())
            {
                PreviewJumpToDateTime((int)e.nParam1, (int)e.nParam2);
            }
        }

        private void OnPreviewMinuteCellClick(object sender, SimpleEventArgs e)
        {
            if (ValidateConnection())
            {
                PreviewJumpToDateTime((int)e.nParam1, (int)e.nParam2);
            }
        }

        /// <summary>
        /// Only action types up to 2 are handled. The scrolling time starts from the current day,
        /// goes through Module1.SetTimeToStartOfDay, and then gets the offset in milliseconds, so 3600 seconds
        /// becomes 3,600,000. Type 2 sets hour scrolling; types 0 and 1 clear it. The next timer
        /// tick hands these values to the preview object.
        /// </summary>
        private void OnSliderScrolling(object sender, SimpleEventArgs e)
        {
            unsafe
            {
                int nActionType = (int)e.nParam1;
                int nSeekTimeInSeconds = (int)e.nParam2;
                int nScrollingHours;
                if (nActionType <= 2)
                {
                    Module1.CopyTime(m_pScrollingTime, m_pCurrentDay);
                    Module1.SetTimeToStartOfDay(m_pScrollingTime);
                    Module1.AddTimeMilliseconds(m_pScrollingTime, nSeekTimeInSeconds * 1000);
                    nScrollingHours = (nActionType == 2) ? 1 : 0;
                    m_bScrollingHours = (bool)(nScrollingHours != 0);
                }
            } // unsafe
        }
    }
}
