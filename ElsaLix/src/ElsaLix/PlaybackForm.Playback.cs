/*
 * PlaybackForm's start and end, the video callback and the rest of its dialog handlers. The
 * constructor builds the native objects: the viewer, whose video callback reaches this form
 * (Module1.ConstructVideoCallback, SetPlaybackFormHandleTarget), a display for each window position and one for the screenshot, the
 * screenshot tools, the preview, the times and buffers, and the semaphore of the screenshot. The
 * owner then names the cameras (ClearCameraList, AddCamera, SetInitialCamera; none: all of the
 * source's) and whether the event log is offered (EnableLogPanel). Load opens the viewer on the
 * source of stServerInfo, hands it the windows and the log, and asks for the day's event log.
 * Frames reach OnVideoCallback on the UI thread: a playback frame is shown in its window and, for
 * the selected window, kept for the screenshot and shown as the frame time; an export report
 * moves the export dialog's progress.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GarneNix;
using VstTools;

namespace ElsaLix
{
    public partial class PlaybackForm
    {
        private const int MAX_WND = 4;
        private const int MAX_CAMERA = 64;
        private const int MAX_PATH = 260;
        private const int MAX_TEMP_PATH = 520;
        /// <summary>
        /// The selected window has shown a frame since the screenshot's picture was made.
        /// </summary>
        private bool m_bNewFrameSinceScreenshot;

        /// <summary>
        /// pServerInfo is the source: a recorder, or with port 0 a recording file or folder. The
        /// captions come from pInstalledPath\Captions\pLang\Playback.ini.
        /// </summary>
        public unsafe PlaybackForm(bool bEmbeddedMode, bool bIotMode, sbyte* pInstalledPath, sbyte* pLang, stServerInfo* pServerInfo)
        {
            InitializeComponent();
            m_bEmbeddedMode = bEmbeddedMode;
            m_bIotMode = bIotMode;
            UIPlaybackDlg1.EmbeddedMode = bEmbeddedMode;
            ControlBox = !bEmbeddedMode;
            UiActionDelegate = new OnUiAction(UiAction);
            m_oFormPositionManager = new CFormPositionManager();

            m_pInstalledPath = (sbyte*)Module1.ntdll_malloc(MAX_PATH);
            Module1.strcpy_s(m_pInstalledPath, MAX_PATH, pInstalledPath);
            m_pServerInfo = (stServerInfo*)Module1.ntdll_malloc((ulong)sizeof(stServerInfo));
            *m_pServerInfo = *pServerInfo;
            m_pCameraElement = (stPlaybackCameraElement*)Module1.ntdll_malloc((ulong)(MAX_CAMERA * sizeof(stPlaybackCameraElement)));
            ClearCameraList();
            m_pCurrentProgress = (byte*)Module1.ntdll_malloc(1uL);
            *m_pCurrentProgress = 0;
            m_pTemporaryFileName = (sbyte*)Module1.ntdll_malloc(MAX_TEMP_PATH);
            StringToCharPtr(m_pTemporaryFileName, MAX_TEMP_PATH, Path.Combine(Path.GetTempPath(), "playback-" + Guid.NewGuid().ToString("N") + ".log"));
            m_hSemaphore = Module1.CreateSemaphoreW(null, 1, 1, null);

            m_pCurrentDay = NewTime();
            m_pDisplayTime = NewTime();
            m_pPreviewTime = NewTime();
            m_pScrollingTime = NewTime();
            m_pExportStartTime = NewTime();
            m_pExportEndTime = NewTime();
            m_pCurrentFrameTime = new CVstTime*[MAX_WND];
            m_pVideoDisplaySystem = new CVideoDisplaySystem*[MAX_WND];
            m_hBigVideoWnd = new HWND__*[MAX_WND];
            for (int i = 0; i < MAX_WND; i++)
            {
                m_pCurrentFrameTime[i] = NewTime();
                m_pVideoDisplaySystem[i] = CVideoDisplaySystem.Create();
            }

            // The callback holder reaches this form through its handle (Module1.VideoCallbackTrampoline).
            CVideoCallback* pVideoCallback = (CVideoCallback*)Module1.@new(8uL);
            m_pVideoCallback = (pVideoCallback != null) ? Module1.ConstructVideoCallback(pVideoCallback) : null;
            Module1.SetPlaybackFormHandleTarget(*(uf**)m_pVideoCallback, this);
            m_pMultiPlaybackViewer = CMultiPlaybackViewer.Create(m_pVideoCallback);
            m_pVideoDisplaySystemScreenshot = CVideoDisplaySystem.Create();
            m_pScreenshotTools = CScreenshotToolsWrapper.Create();
            m_pPlaybackPreview = CPlaybackPreview.Create(m_pMultiPlaybackViewer);
            m_bMustCreatePlaybackPreviewVideoWindows = true;

            m_nLastScreenshotWndPos = -1;
            m_bMustDownloadLog = true;
            m_eCurrentResolution = EResolutionLevel.eResolutionLevelQuarterSize;
            m_nCurrentQuality = 85;
            LoadOemSkin(new string(m_pInstalledPath), new string(pLang));
            timer1.Start();
        }

        private static unsafe CVstTime* NewTime()
        {
            CVstTime* pTime = (CVstTime*)Module1.ntdll_malloc((ulong)sizeof(CVstTime));
            pTime->SetTime(2000, 1, 1, 0, 0, 0, 0);
            return pTime;
        }

        private unsafe void StringToCharPtr(sbyte* pStr, int nDim, string sString)
        {
            IntPtr ip = Marshal.StringToHGlobalAnsi(sString);
            Module1.strcpy_s(pStr, (ulong)nDim, (sbyte*)ip.ToPointer());
            Marshal.FreeHGlobal(ip);
        }

        /// <summary>
        /// Captions of the dialog, and the texts of the messages and of the progress dialog.
        /// </summary>
        private void LoadOemSkin(string sPath, string sLang)
        {
            UIPlaybackDlg1.LoadOemSkin(sPath, sLang);
            CIniFileTools oIniFile = new CIniFileTools();
            oIniFile.SetNewPathAndFileName(sPath, "\\Captions\\" + sLang + "\\", "Playback.ini");
            Text = oIniFile.Read("LABELS", "LB_PLAYBACK_TITLE", "Playback");
            m_sMsgConnectionFailed1 = oIniFile.Read("MESSAGES", "MSG_CONNECTION_FAILED1", "Connection Failed");
            m_sMsgConnectionFailed2 = oIniFile.Read("MESSAGES", "MSG_CONNECTION_FAILED2", "The recordings could not be opened.");
            m_sMsgAccessRefused1 = oIniFile.Read("MESSAGES", "MSG_ACCESS_REFUSED1", "Access Refused");
            m_sMsgAccessRefused2 = oIniFile.Read("MESSAGES", "MSG_ACCESS_REFUSED2", "The user name or the password is not correct.");
            m_sLbProgressTitle = oIniFile.Read("LABELS", "LB_PROGRESS_TITLE", "Event Log");
            m_sLbProgressDescLocal = oIniFile.Read("LABELS", "LB_PROGRESS_DESC_LOCAL", "Reading the event log...");
            m_sLbProgressDescRemote = oIniFile.Read("LABELS", "LB_PROGRESS_DESC_REMOTE", "Downloading the event log...");
            m_sLbProgressDescFormatting = oIniFile.Read("LABELS", "LB_PROGRESS_DESC_FORMATTING", "Formatting the event log...");
            m_sBtnCancel = oIniFile.Read("BUTTONS", "BTN_CANCEL", "Cancel");
        }

        /// <summary>
        /// Adds a camera of the source to play; cameras of more than one server make a group, whose
        /// log names no camera numbers.
        /// </summary>
        public unsafe void AddCamera(stPlaybackCameraElement* pCameraElement)
        {
            if (m_nCameraCount >= MAX_CAMERA)
                return;
            if (m_nCameraCount > 0 && pCameraElement->nServerNo != m_pCameraElement[0].nServerNo)
                m_bGroupMode = true;
            m_pCameraElement[m_nCameraCount++] = *pCameraElement;
        }

        /// <summary>
        /// A source that can't be opened is reported and the form closes. Otherwise the windows
        /// get their cameras (the initial one in the selected window, the next ones in the others)
        /// and the playback starts where the viewer stands.
        /// </summary>
        private unsafe void PlaybackForm_Load(object sender, EventArgs e)
        {
            m_pMultiPlaybackViewer->Open(m_pServerInfo, m_pCameraElement, m_nCameraCount);
            if (!m_pMultiPlaybackViewer->IsConnected())
            {
                bool bRefused = m_pMultiPlaybackViewer->IsAccessRefused();
                BeginInvoke(new MethodInvoker(delegate
                {
                    GalraRo.MsgBox.ShowModal(bRefused ? m_sMsgAccessRefused1 : m_sMsgConnectionFailed1, bRefused ? m_sMsgAccessRefused2 : m_sMsgConnectionFailed2, (int)GalraRoDefines.MessageBoxIcon.Error, this, m_bEmbeddedMode);
                    Close();
                }));
                return;
            }
            m_pMultiPlaybackViewer->SetLogTarget(UIPlaybackDlg1, m_pCurrentProgress, m_pTemporaryFileName);
            m_pMultiPlaybackViewer->GetTime(m_pDisplayTime);
            Module1.CopyTime(m_pCurrentDay, m_pDisplayTime);
            Module1.SetTimeToStartOfDay(m_pCurrentDay);
            int nCount = m_pMultiPlaybackViewer->GetCameraCount();
            if (m_nCamIdx[0] < 0 || m_nCamIdx[0] >= nCount)
                m_nCamIdx[0] = 0;
            for (int i = 1; i < MAX_WND; i++)
                m_nCamIdx[i] = (m_nCamIdx[0] + i) % nCount;

            m_bLoaded = true;
            panelHider.Visible = false;
            UIPlaybackDlg1.EnableLogPanel(m_bLogPanelEnabled);
            ResizeInternal();
            FillUserInterface();
            UIPlaybackDlg1.SetLogDay(Module1.GetTimeYear(m_pCurrentDay), Module1.GetTimeMonth(m_pCurrentDay), Module1.GetTimeDay(m_pCurrentDay));
            SetPreviewTime(m_pDisplayTime, false);
            RequestLogFile(m_pCurrentDay, true, false, true, true);
        }

        /// <summary>
        /// Stops everything that calls into the form, then releases the native objects.
        /// </summary>
        private unsafe void PlaybackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_pMultiPlaybackViewer == null)
                return;
            m_bClosing = true;
            m_bLoaded = false;
            timer1.Stop();
            CloseConnection();
            if (m_pProgressForm != null)
            {
                m_pProgressForm.Dispose();
                m_pProgressForm = null;
            }
            CPlaybackPreview.Destroy(m_pPlaybackPreview);
            m_pPlaybackPreview = null;
            CMultiPlaybackViewer.Destroy(m_pMultiPlaybackViewer);
            m_pMultiPlaybackViewer = null;
            CScreenshotToolsWrapper.Destroy(m_pScreenshotTools);
            m_pScreenshotTools = null;
            CVideoDisplaySystem.Destroy(m_pVideoDisplaySystemScreenshot);
            m_pVideoDisplaySystemScreenshot = null;
            for (int i = 0; i < MAX_WND; i++)
            {
                CVideoDisplaySystem.Destroy(m_pVideoDisplaySystem[i]);
                m_pVideoDisplaySystem[i] = null;
                Module1.strdel(m_pCurrentFrameTime[i]);
                m_pCurrentFrameTime[i] = null;
            }
            if (m_pVideoCallback != null)
            {
                Module1.DeleteVideoCallback(m_pVideoCallback, 1u);
                m_pVideoCallback = null;
            }
            Module1.strdel(m_pCurrentDay);
            Module1.strdel(m_pDisplayTime);
            Module1.strdel(m_pPreviewTime);
            Module1.strdel(m_pScrollingTime);
            Module1.strdel(m_pExportStartTime);
            Module1.strdel(m_pExportEndTime);
            Module1.strdel(m_pRgbBuf);
            Module1.strdel(m_pCurrentProgress);
            Module1.strdel(m_pTemporaryFileName);
            Module1.strdel(m_pServerInfo);
            Module1.strdel(m_pCameraElement);
            Module1.strdel(m_pInstalledPath);
            m_pCurrentDay = m_pDisplayTime = m_pPreviewTime = m_pScrollingTime = m_pExportStartTime = m_pExportEndTime = null;
            m_pRgbBuf = null;
            m_pCurrentProgress = null;
            m_pTemporaryFileName = null;
            m_pServerInfo = null;
            m_pCameraElement = null;
            m_pInstalledPath = null;
            Module1.CloseHandle(m_hSemaphore);
            m_hSemaphore = null;
        }

        /// <summary>
        /// Called by the engine's video callback (Module1.VideoCallbackTrampoline) for each frame of a window position
        /// (pFrame null where nothing was recorded at nUtcSyncTime), and for each step of an export
        /// (eExportStatus other than EXPORT_NONE, pFrame giving the time reached).
        /// </summary>
        internal unsafe void OnVideoCallback(int nPos, FrameInfo* pFrame, EExportStatus eExportStatus, long nExportFileSize, long nUtcSyncTime)
        {
            if (m_bClosing)
                return;
            if (eExportStatus != EExportStatus.EXPORT_NONE)
            {
                if (m_bExporting && pFrame != null && m_pExportForm != null)
                {
                    m_nExportByteCount = nExportFileSize;
                    m_eExportStatus = eExportStatus;
                    UpdateExportProgress(&pFrame->oTime, nExportFileSize, eExportStatus);
                    if (eExportStatus != EExportStatus.IN_PROGRESS)
                        m_bExporting = false;
                }
                return;
            }
            if (m_bSwitching || nPos < 0 || nPos >= MAX_WND)
                return;

            m_pVideoDisplaySystem[nPos]->DisplayFrame(pFrame);
            if (pFrame != null)
                Module1.CopyTime(m_pCurrentFrameTime[nPos], &pFrame->oTime);
            if (nPos != m_nWndPos)
            {
                CVstTime* pTime = m_pCurrentFrameTime[nPos];
                UIPlaybackDlg1.SetFrameTime(nPos, pFrame != null, Module1.GetTimeYear(pTime), Module1.GetTimeMonth(pTime), Module1.GetTimeDay(pTime), Module1.GetTimeHour(pTime), Module1.GetTimeMinute(pTime), Module1.GetTimeSecond(pTime), Module1.GetTimeMillisecond(pTime));
                return;
            }

            m_bLastFrameNull = m_bCurrentFrameNull;
            m_bLastFrameSyncMode = m_bSyncMode;
            m_bCurrentFrameNull = (pFrame == null);
            m_pDisplayTime->SetUtcTime(nUtcSyncTime);
            if (pFrame != null)
            {
                m_nCurrentFrameFlags = 0;
                bool bSizeChanged = (pFrame->nWidth != m_nCurrentWidth || pFrame->nHeight != m_nCurrentHeight);
                int nSize = pFrame->nStride * pFrame->nHeight;
                if (nSize > m_nRgbBufSize)
                {
                    Module1.strdel(m_pRgbBuf);
                    m_pRgbBuf = (byte*)Module1.ntdll_malloc((ulong)nSize);
                    m_nRgbBufSize = nSize;
                }
                Buffer.MemoryCopy(pFrame->pData, m_pRgbBuf, m_nRgbBufSize, nSize);
                m_nCurrentWidth = pFrame->nWidth;
                m_nCurrentHeight = pFrame->nHeight;
                m_bNewFrameSinceScreenshot = true;
                if (bSizeChanged || m_bScreenshotVisible)
                    RefreshResolutionFromCallback();
            }
            else if (!m_bLastFrameNull)
            {
                m_bNewFrameSinceScreenshot = true;
                if (m_bScreenshotVisible)
                    RefreshResolutionFromCallback();
            }
            RefreshFrameTimeFromCallback();
        }

        /// <summary>
        /// The camera bar from the viewer's cameras, the camera of each window and the log's
        /// camera of the selected window.
        /// </summary>
        private unsafe void FillCameraInfo()
        {
            int nCount = m_pMultiPlaybackViewer->GetCameraCount();
            UIPlaybackDlg1.SetCameraCount(nCount);
            for (int i = 0; i < nCount; i++)
                UIPlaybackDlg1.SetCameraName(i, m_pMultiPlaybackViewer->GetCameraName(i));
            UIPlaybackDlg1.SelectCamera(m_nCamIdx[m_nWndPos]);
            for (int i = 0; i < MAX_WND; i++)
                UIPlaybackDlg1.SetWndCameraName(i, m_pMultiPlaybackViewer->GetCameraName(m_nCamIdx[i]));
            UIPlaybackDlg1.SetLogGroupMode(m_bGroupMode);
            UIPlaybackDlg1.SetLogCurrentCamera(m_pMultiPlaybackViewer->GetCameraNo(m_nCamIdx[m_nWndPos]) + 1);
        }

        /// <summary>
        /// Plays a camera in the selected window.
        /// </summary>
        private unsafe void SwitchCamera(int nCamIdx)
        {
            if (nCamIdx < 0 || nCamIdx >= m_pMultiPlaybackViewer->GetCameraCount())
                return;
            m_nCamIdx[m_nWndPos] = nCamIdx;
            m_pMultiPlaybackViewer->SetCamera(m_nWndPos, nCamIdx);
            m_pPlaybackPreview->SetCamera(nCamIdx);
            FillCameraInfo();
        }

        /// <summary>
        /// Pauses and moves the playback to a local day and time of day; a new day's log is asked
        /// for.
        /// </summary>
        private unsafe void JumpToDateTime(int nYear, int nMonth, int nDay, long nMilliseconds)
        {
            Module1.SendPlaybackCommand(m_pMultiPlaybackViewer, EPlaybackCmd.CMD_PAUSE, 0);
            UIPlaybackDlg1.PausePlayer();
            m_pDisplayTime->SetTime(nYear, nMonth, nDay, 0, 0, 0, 0);
            Module1.AddTimeMilliseconds(m_pDisplayTime, (int)nMilliseconds);
            if (Module1.GetTimeYear(m_pCurrentDay) != nYear || Module1.GetTimeMonth(m_pCurrentDay) != nMonth || Module1.GetTimeDay(m_pCurrentDay) != nDay)
                m_bMustDownloadLog = true;
            Module1.CopyTime(m_pCurrentDay, m_pDisplayTime);
            Module1.SetTimeToStartOfDay(m_pCurrentDay);
            m_pMultiPlaybackViewer->Seek(m_pDisplayTime);
            SetPreviewTime(m_pDisplayTime, m_bPreviewVisible);
            RequestLogFile(m_pCurrentDay, true, true, true, true);
        }

        /// <summary>
        /// Jumps to an hour (nParam1) and minute (nParam2) of the preview's day.
        /// </summary>
        private unsafe void PreviewJumpToDateTime(int nParam1, int nParam2)
        {
            JumpToDateTime(Module1.GetTimeYear(m_pPreviewTime), Module1.GetTimeMonth(m_pPreviewTime), Module1.GetTimeDay(m_pPreviewTime), (nParam1 * 3600L + nParam2 * 60L) * 1000L);
        }

        /// <summary>
        /// Shows the log of pDay's day: bDownload (or a day not downloaded yet) downloads it again,
        /// otherwise the downloaded file is shown again through the filters. bOnlyIfNewDay asks
        /// only when the day is not downloaded yet, bRefreshCameraNames names the cameras in the
        /// tool tips first. With bShowProgress the dialog waits behind the progress dialog.
        /// </summary>
        private unsafe void RequestLogFile(CVstTime* pDay, bool bShowProgress, bool bOnlyIfNewDay, bool bDownload, bool bRefreshCameraNames)
        {
            if (!m_bLogPanelEnabled || m_bDownloadingLog || (bOnlyIfNewDay && !m_bMustDownloadLog))
                return;
            bool bMustDownload = bDownload || m_bMustDownloadLog;
            if (bRefreshCameraNames)
            {
                for (int i = 0; i < m_pMultiPlaybackViewer->GetCameraCount(); i++)
                    UIPlaybackDlg1.SetLogCameraName(m_pMultiPlaybackViewer->GetCameraNo(i), m_pMultiPlaybackViewer->GetCameraName(i));
            }
            UIPlaybackDlg1.SetLogDay(Module1.GetTimeYear(pDay), Module1.GetTimeMonth(pDay), Module1.GetTimeDay(pDay));
            m_pMultiPlaybackViewer->RequestLogFile(pDay, bMustDownload);
            m_bMustDownloadLog = false;
            if (bShowProgress)
            {
                m_bDownloadingLog = true;
                ShowProgressDlg(bMustDownload ? m_sLbProgressDescRemote : m_sLbProgressDescFormatting);
            }
        }

        /// <summary>
        /// Gives the displays the windows of the dialog as they are now, and the preview its cells
        /// the first time; the screenshot is painted again at its new size.
        /// </summary>
        private unsafe void ResizeAllVideos()
        {
            if (!m_bLoaded)
                return;
            for (int i = 0; i < MAX_WND; i++)
            {
                m_hBigVideoWnd[i] = (HWND__*)UIPlaybackDlg1.GetVideoWnd(i).ToPointer();
                Module1.SetVideoDisplayWindow(m_pVideoDisplaySystem[i], m_hBigVideoWnd[i]);
                Module1.RepaintVideoDisplay(m_pVideoDisplaySystem[i]);
            }
            m_hScreenshotWnd = (HWND__*)UIPlaybackDlg1.GetScreenshotWnd().ToPointer();
            Module1.SetVideoDisplayWindow(m_pVideoDisplaySystemScreenshot, m_hScreenshotWnd);
            Control oScreenshotWnd = Control.FromHandle(new IntPtr(m_hScreenshotWnd));
            if (oScreenshotWnd != null && (oScreenshotWnd.Width != m_nScreenshotWndWidth || oScreenshotWnd.Height != m_nScreenshotWndHeight))
            {
                m_nScreenshotWndWidth = oScreenshotWnd.Width;
                m_nScreenshotWndHeight = oScreenshotWnd.Height;
                m_bMustResetScreenshotWnd = true;
            }
            if (m_bMustCreatePlaybackPreviewVideoWindows)
            {
                for (int i = 0; i < 24; i++)
                    m_pPlaybackPreview->SetHourWindow(i, (HWND__*)UIPlaybackDlg1.GetPreviewHourWnd(i).ToPointer());
                for (int i = 0; i < 60; i++)
                    m_pPlaybackPreview->SetMinuteWindow(i, (HWND__*)UIPlaybackDlg1.GetPreviewMinuteWnd(i).ToPointer());
                m_bMustCreatePlaybackPreviewVideoWindows = false;
            }
            if (m_bScreenshotVisible && Module1.WaitForSingleObject(m_hSemaphore, 0xFFFFFFFF) == 0)
            {
                PaintScreenshot(false);
                Module1.ReleaseSemaphore(m_hSemaphore, 1, 0);
            }
        }

        /// <summary>
        /// The screenshot's picture from the selected window's last frame (with its time written
        /// in when asked), none while that window shows nothing, then painted. Runs under the
        /// semaphore.
        /// </summary>
        private unsafe void CreateAndPaintScreenshot(bool bReset)
        {
            if (m_pRgbBuf != null)
            {
                string sTimestamp = m_bMustShowTimestamp ? m_pDisplayTime->Value().ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : null;
                m_pScreenshotTools->SetPicture(m_bCurrentFrameNull ? null : m_pRgbBuf, m_nCurrentWidth, m_nCurrentHeight, (m_nCurrentWidth * 3 + 3) & ~3, sTimestamp);
                m_nLastScreenshotWndPos = m_nWndPos;
                m_bNewFrameSinceScreenshot = false;
            }
            PaintScreenshot(bReset);
        }

        /// <summary>
        /// Paints the part of the screenshot the tools show into the screenshot window (bReset:
        /// the whole picture); a picture is made first when there is none of this window's last
        /// frame. Runs under the semaphore.
        /// </summary>
        private unsafe void PaintScreenshot(bool bReset)
        {
            if (!m_bScreenshotVisible)
                return;
            if (m_pRgbBuf != null && ((!m_pScreenshotTools->HasPicture() && !m_bCurrentFrameNull) || m_nLastScreenshotWndPos != m_nWndPos || m_bNewFrameSinceScreenshot))
            {
                CreateAndPaintScreenshot(bReset);
                return;
            }
            if (bReset)
                Module1.ResetScreenshotView(m_pScreenshotTools);
            if (m_bMustResetScreenshotWnd)
            {
                m_pScreenshotTools->SetWindowSize(m_nScreenshotWndWidth, m_nScreenshotWndHeight);
                m_bMustResetScreenshotWnd = false;
            }
            m_pScreenshotTools->Paint(m_pVideoDisplaySystemScreenshot);
        }

        /// <summary>
        /// The selected window's frame time on the dialog, "--" while it shows nothing.
        /// </summary>
        private unsafe void RefreshFrameTime()
        {
            if (m_bClosing || m_pDisplayTime == null)
                return;
            CVstTime* pTime = m_pDisplayTime;
            UIPlaybackDlg1.SetFrameTime(m_nWndPos, !m_bCurrentFrameNull, Module1.GetTimeYear(pTime), Module1.GetTimeMonth(pTime), Module1.GetTimeDay(pTime), Module1.GetTimeHour(pTime), Module1.GetTimeMinute(pTime), Module1.GetTimeSecond(pTime), Module1.GetTimeMillisecond(pTime));
        }

        /// <summary>
        /// nParam1 is the window the user selected; the camera bar, preview and log follow its
        /// camera.
        /// </summary>
        private unsafe void UIPlaybackDlg1_WndPosChanged(object sender, SimpleEventArgs e)
        {
            int nWndPos = (int)e.nParam1;
            if (nWndPos < 0 || nWndPos >= MAX_WND)
                return;
            m_nWndPos = nWndPos;
            m_pPlaybackPreview->SetCamera(m_nCamIdx[m_nWndPos]);
            m_pMultiPlaybackViewer->SetCamera(m_nWndPos, m_nCamIdx[m_nWndPos]);
            FillCameraInfo();
        }

        /// <summary>
        /// nParam1 0 plays the selected window alone, 1 the four windows at the same time.
        /// </summary>
        private unsafe void UIPlaybackDlg1_SplitChanged(object sender, SimpleEventArgs e)
        {
            m_bSyncMode = (e.nParam1 != 0);
            for (int i = 0; i < MAX_WND; i++)
                m_pMultiPlaybackViewer->SetCamera(i, (m_bSyncMode || i == m_nWndPos) ? m_nCamIdx[i] : -1);
            ResizeAllVideos();
        }

        /// <summary>
        /// nParam1 is the camera number (from 1) of the log row double-clicked.
        /// </summary>
        private unsafe void UIPlaybackDlg1_CameraSwitchFromLog(object sender, SimpleEventArgs e)
        {
            for (int i = 0; i < m_pMultiPlaybackViewer->GetCameraCount(); i++)
            {
                if (m_pMultiPlaybackViewer->GetCameraNo(i) == (int)e.nParam1 - 1)
                {
                    InvokeSwitchCamera(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Exports the chosen range of the selected window's camera into a file the user names:
        /// the video file (an AVI here), or a REC file in the support section.
        /// </summary>
        private unsafe void UIPlaybackDlg1_ButtonExportVideo(object sender, EventArgs e)
        {
            if (m_bExporting || !ValidateConnection())
                return;
            int nYear = 0, nMonth = 0, nDay = 0, nHour = 0, nMinute = 0, nSecond = 0, nMilliseconds = 0;
            UIPlaybackDlg1.GetExportStartUtcTime(ref nYear, ref nMonth, ref nDay, ref nHour, ref nMinute, ref nSecond, ref nMilliseconds);
            m_pExportStartTime->SetUtcTime(new DateTime(nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilliseconds, DateTimeKind.Utc).Ticks);
            UIPlaybackDlg1.GetExportEndUtcTime(ref nYear, ref nMonth, ref nDay, ref nHour, ref nMinute, ref nSecond, ref nMilliseconds);
            m_pExportEndTime->SetUtcTime(new DateTime(nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilliseconds, DateTimeKind.Utc).Ticks);

            int nFormat = UIPlaybackDlg1.GetExportFormat();
            string sFileName = AskExportFileName(m_pExportStartTime, nFormat == 1 ? "rec" : "avi", nFormat == 1 ? "REC (*.rec)|*.rec" : "AVI (*.avi)|*.avi");
            if (sFileName == null)
                return;
            if (!m_pMultiPlaybackViewer->StartExport(m_nWndPos, m_pExportStartTime, m_pExportEndTime, sFileName, nFormat, UIPlaybackDlg1.GetResolution(), UIPlaybackDlg1.GetQuality()))
            {
                GalraRo.MsgBox.ShowModal(m_sMsgConnectionFailed1, sFileName, (int)GalraRoDefines.MessageBoxIcon.Error, this, m_bEmbeddedMode);
                return;
            }
            m_bExporting = true;
            m_nExportByteCount = 0;
            m_eExportStatus = EExportStatus.IN_PROGRESS;
            ShowExportDialog();
        }

        /// <summary>
        /// Writes the part of the screenshot shown as a JPEG image the user names, at the export
        /// resolution and quality.
        /// </summary>
        private unsafe void UIPlaybackDlg1_ButtonExportImage(object sender, EventArgs e)
        {
            if (!m_pScreenshotTools->HasPicture())
                return;
            string sFileName = AskExportFileName(m_pDisplayTime, "jpg", "JPEG (*.jpg)|*.jpg");
            if (sFileName == null)
                return;
            bool bSaved = false;
            if (Module1.WaitForSingleObject(m_hSemaphore, 0xFFFFFFFF) == 0)
            {
                bSaved = m_pScreenshotTools->SaveImage(sFileName, UIPlaybackDlg1.GetResolution(), UIPlaybackDlg1.GetQuality());
                Module1.ReleaseSemaphore(m_hSemaphore, 1, 0);
            }
            if (!bSaved)
                GalraRo.MsgBox.ShowModal(m_sMsgConnectionFailed1, sFileName, (int)GalraRoDefines.MessageBoxIcon.Error, this, m_bEmbeddedMode);
        }

        /// <summary>
        /// The file an export goes to, named after the selected window's camera and pTime; null
        /// when the user cancels.
        /// </summary>
        private unsafe string AskExportFileName(CVstTime* pTime, string sExtension, string sFilter)
        {
            string sName = m_pMultiPlaybackViewer->GetCameraName(m_nCamIdx[m_nWndPos]);
            foreach (char c in Path.GetInvalidFileNameChars())
                sName = sName.Replace(c, '_');
            using (SaveFileDialog oDialog = new SaveFileDialog())
            {
                oDialog.Filter = sFilter;
                oDialog.DefaultExt = sExtension;
                oDialog.FileName = sName + " " + pTime->Value().ToString("yyyy-MM-dd HHmmss", CultureInfo.InvariantCulture) + "." + sExtension;
                return (oDialog.ShowDialog(this) == DialogResult.OK) ? oDialog.FileName : null;
            }
        }
    }
}
