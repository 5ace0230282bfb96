/*
 * The station's own work in its main window: building the engine objects (configuration, server
 * connections, live and playback viewers with their video callbacks, audio players for the alert
 * sound and the alarms' alert files, one display per video window) and loading (captions, server
 * list, saved position, connections, timer); the timer's work (alarms received into the list with
 * the alert sound, connection states, the recorders' audio alert files, frame times); a selected
 * alarm's cameras shown live and played back from the alarm time less its pre-buffer; mouse PTZ;
 * the options; opening an alarm in the client; the password asked to close; e-mails of lost
 * connections; and the release of all it holds.
 */
namespace VeldeLia
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using ClientCms;
    using ClientInterface;
    using GarneNix;
    using VstDefines;
    using VstTools;

    public partial class NotificationForm
    {
        private const int MAX_PATH = 260;

        /// <summary>
        /// Seconds of the setup panel's communication-lost delays, by index.
        /// </summary>
        private static readonly int[] COMM_LOST_DELAYS = { 5, 10, 15, 20, 25, 30, 45, 60, 90, 120 };

        /// <summary>
        /// Server of the alarm on show, -1 for none.
        /// </summary>
        protected int m_nServerNo = -1;

        /// <summary>
        /// Per server: DateTime.MaxValue while connected, the time the connection was lost until
        /// that is reported, DateTime.MinValue once reported or when it never was connected.
        /// </summary>
        protected DateTime[] m_oCommLostSince = new DateTime[0];

        /// <summary>
        /// Plays the audio alert files chosen on alarms, beside the alert sound's player.
        /// </summary>
        protected unsafe CAudioPlayerInstance* m_pAudioAlertFilePlayer;

        public unsafe NotificationForm()
        {
            // The form moves and resizes during InitializeComponent already.
            m_oFormPositionManager = new CFormPositionManager();
            InitializeComponent();

            m_pInstalledPath = (sbyte*)Module1.AllocateMemory(MAX_PATH);
            CStandInAnsi.Set(m_pInstalledPath, MAX_PATH, AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            m_pDisplayTime = CDorrezoTime.Create();
            for (int i = 0; i < 4; i++)
            {
                m_pCurrentFrameTime[i] = CDorrezoTime.Create();
            }

            m_pConfigCmsSystem = CConfigCmsSystem.Create();
            m_pConfigCmsSystem->bLoad();
            m_pGlobalSettings = (stCmsCfgFileGlobal*)Module1.AllocateMemory(sizeof(stCmsCfgFileGlobal));
            m_pConfigCmsSystem->vGetGlobalSettings(m_pGlobalSettings);

            m_pLiveVideoCallback = CVideoCallback.Create(new MethodInvoker(RefreshFrameTimeFromCallback));
            m_pPlaybackVideoCallback = CVideoCallback.Create(new MethodInvoker(RefreshFrameTimeFromCallback));
            m_pMultiLiveViewer = CMultiLiveViewer.Create(m_pLiveVideoCallback);
            m_pMultiPlaybackViewer = CMultiPlaybackViewer.Create(m_pPlaybackVideoCallback);
            m_pAudioPlayerInstance = CAudioPlayerInstance.Create();
            m_pAudioAlertFilePlayer = CAudioPlayerInstance.Create();
        }

        protected unsafe string InstalledPath()
        {
            return CStandInAnsi.Get(m_pInstalledPath);
        }

        protected unsafe string SoundFile(string sName)
        {
            return Path.Combine(Path.Combine(InstalledPath(), "Sounds"), sName + ".wav");
        }

        protected unsafe void LoadInternal()
        {
            string sPath = InstalledPath();
            string sLang = CStandInAnsi.Get(m_pGlobalSettings->szLanguage);
            UINotificationDlg1.LoadOemSkin(sPath, sLang);
            m_sOemCmsCommunicationLost = "Communication lost";
            CIniFileTools oIniFile = new CIniFileTools();
            if (oIniFile.SetNewPathAndFileName(sPath, "\\Captions\\" + sLang + "\\", "CMS.ini"))
            {
                m_sOemCmsCommunicationLost = oIniFile.Read("MESSAGES", "MSG_COMMUNICATION_LOST", m_sOemCmsCommunicationLost);
            }
            UINotificationDlg1.SetIgnoreDisplayMode(m_pConfigCmsSystem->bGetHideIgnoredEvents());
            UINotificationDlg1.SetMicrophoneDevice(m_pConfigCmsSystem->sGetMicrophoneDevice());

            // The panel lays out its four video windows when it loads, which it does now.
            UINotificationDlg1.CreateControl();
            for (int i = 0; i < 4; i++)
            {
                m_hBigVideoWnd[i] = (HWND__*)UINotificationDlg1.GetVideoWnd(i).ToPointer();
                m_pVideoDisplaySystem[i] = CVideoDisplaySystem.Create(m_hBigVideoWnd[i]);
            }

            int nSplitPos = 0;
            int nPrimaryMonitor = 0;
            m_oFormPositionManager.RestoreWindowPositionning(this, null, (CConfigSystemBase*)m_pConfigCmsSystem, ref nSplitPos, ref nPrimaryMonitor, false);
            // The panel fills the window (Resize keeps its size).
            UINotificationDlg1.Bounds = this.ClientRectangle;
            if (nSplitPos > 0)
            {
                UINotificationDlg1.SetSplitPos(nSplitPos);
            }
            ResizeAllVideos();

            // Alarms from before the station started arrive acknowledged.
            UINotificationDlg1.ListSetMinUtcTime(DateTime.UtcNow.ToFileTimeUtc());
            StartServerConnections();
            OpenCameraConnections();

            timer1.Interval = 500;
            timer1.Start();
        }

        /// <summary>
        /// Connects to the servers of the configuration and lists them; StopServerConnections
        /// undoes it.
        /// </summary>
        protected unsafe void StartServerConnections()
        {
            m_pNotifMultiServerInstance = CNotifMultiServerInstance.Create(m_pConfigCmsSystem);
            UINotificationDlg1.ServerListClear();
            int nCount = m_pConfigCmsSystem->nGetTotalServer();
            for (int i = 0; i < nCount; i++)
            {
                stNotifServerElement oServer = new stNotifServerElement();
                m_pConfigCmsSystem->vGetServer(i, ref oServer);
                UINotificationDlg1.ServerListAdd(ref oServer);
            }
            m_oCommLostSince = new DateTime[nCount];
            CNotifMultiServerInstance.OpenAll(m_pNotifMultiServerInstance);
        }

        protected unsafe void ReleaseResources()
        {
            if (components != null)
            {
                components.Dispose();
            }
            if (m_pMultiLiveViewer != null)
            {
                CMultiLiveViewer.Delete(m_pMultiLiveViewer);
                m_pMultiLiveViewer = null;
            }
            if (m_pMultiPlaybackViewer != null)
            {
                CMultiPlaybackViewer.Delete(m_pMultiPlaybackViewer);
                m_pMultiPlaybackViewer = null;
            }
            if (m_pNotifMultiServerInstance != null)
            {
                CMultiServerInstance.CloseAll(m_pNotifMultiServerInstance);
                CMultiServerInstance.Delete(m_pNotifMultiServerInstance);
                m_pNotifMultiServerInstance = null;
            }
            if (m_pLiveVideoCallback != null)
            {
                CVideoCallback.Delete(m_pLiveVideoCallback);
                m_pLiveVideoCallback = null;
            }
            if (m_pPlaybackVideoCallback != null)
            {
                CVideoCallback.Delete(m_pPlaybackVideoCallback);
                m_pPlaybackVideoCallback = null;
            }
            if (m_pAudioPlayerInstance != null)
            {
                CAudioPlayerInstance.Delete(m_pAudioPlayerInstance);
                m_pAudioPlayerInstance = null;
            }
            if (m_pAudioAlertFilePlayer != null)
            {
                CAudioPlayerInstance.Delete(m_pAudioAlertFilePlayer);
                m_pAudioAlertFilePlayer = null;
            }
            DeleteVideoWindows();
            for (int i = 0; i < 4; i++)
            {
                if (m_pCurrentFrameTime[i] != null)
                {
                    CDorrezoTime.Delete(m_pCurrentFrameTime[i]);
                    m_pCurrentFrameTime[i] = null;
                }
            }
            if (m_pDisplayTime != null)
            {
                CDorrezoTime.Delete(m_pDisplayTime);
                m_pDisplayTime = null;
            }
            if (m_pConfigCmsSystem != null)
            {
                CConfigCmsSystem.Destroy(m_pConfigCmsSystem);
                m_pConfigCmsSystem = null;
            }
            Module1.FreeMemory(m_pGlobalSettings);
            m_pGlobalSettings = null;
            Module1.FreeMemory(m_pInstalledPath);
            m_pInstalledPath = null;
            Module1.FreeMemory(m_pTempRgb);
            m_pTempRgb = null;
        }

        /// <summary>
        /// Puts the alarms the recorders sent into the list, new or updated; a new or changed alarm
        /// not acknowledged starts the alert sound, and an alarm on show whose cameras changed is
        /// shown again.
        /// </summary>
        protected unsafe void AddPendingNotifications()
        {
            if (m_pNotifMultiServerInstance == null)
            {
                return;
            }
            stCmsNotification o;
            while (CNotifMultiServerInstance.GetPendingNotification(m_pNotifMultiServerInstance, out o))
            {
                stNotificationResult oResult = UINotificationDlg1.ListAddOrUpdate(o.nUtcTimeID, o.nServerNo, o.nEventNos, o.nSubEventNo, o.sTriggerDesc, o.nCamNo1, o.nCamNo2, o.nDurationInSeconds, o.nPrebufferInSeconds);
                if (!oResult.bAcked && (oResult.bAddedNew || oResult.bExistingEventModified))
                {
                    PlayAlertSound();
                }
                if (oResult.bSelected && oResult.bExistingCamModified)
                {
                    UINotificationDlg1.ListForceReselect(true);
                }
            }
        }

        protected unsafe void PlayAlertSound()
        {
            string sAudio = m_pConfigCmsSystem->sGetAudio();
            if (sAudio.Length > 0)
            {
                CAudioPlayerInstance.Play(m_pAudioPlayerInstance, SoundFile(sAudio), m_pConfigCmsSystem->bGetAudioLoop());
            }
        }

        /// <summary>
        /// Shows each server's state and how many are connected. A server that stays disconnected
        /// for the configured delay after being connected is reported once in the list, and by
        /// e-mail when the options say so.
        /// </summary>
        protected unsafe void UpdateConnectionStates()
        {
            if (m_pNotifMultiServerInstance == null)
            {
                return;
            }
            int nCount = CNotifMultiServerInstance.GetServerCount(m_pNotifMultiServerInstance);
            int nConnected = 0;
            int nDelayIndex = Math.Max(0, Math.Min(COMM_LOST_DELAYS.Length - 1, m_pConfigCmsSystem->nGetCommLostDelay()));
            for (int i = 0; i < nCount; i++)
            {
                ECmsConnectionState eState = CNotifMultiServerInstance.GetConnectionState(m_pNotifMultiServerInstance, i);
                UINotificationDlg1.ServerListSetState(i, (int)eState);
                if (eState == ECmsConnectionState.CS_CONNECTED)
                {
                    nConnected++;
                    m_oCommLostSince[i] = DateTime.MaxValue;
                }
                else if (m_oCommLostSince[i] == DateTime.MaxValue)
                {
                    m_oCommLostSince[i] = DateTime.UtcNow;
                }
                else if (m_oCommLostSince[i] != DateTime.MinValue && (DateTime.UtcNow - m_oCommLostSince[i]).TotalSeconds >= COMM_LOST_DELAYS[nDelayIndex])
                {
                    m_oCommLostSince[i] = DateTime.MinValue;
                    UINotificationDlg1.ListAddOrUpdate(DateTime.UtcNow.ToFileTimeUtc(), i, 0, 0, m_sOemCmsCommunicationLost, -1, -1, 0, 0);
                    PlayAlertSound();
                    if (m_pConfigCmsSystem->bGetCommLostEmail())
                    {
                        SendCommLostEmail(i);
                    }
                }
            }
            UINotificationDlg1.SetConnectionCount(nConnected, nCount);
        }

        /// <summary>
        /// Mails a server's lost connection through the e-mail settings, when they are enabled, off
        /// the UI thread; a mail that can't be sent is dropped.
        /// </summary>
        protected unsafe void SendCommLostEmail(int nServerNo)
        {
            stCfgFileEmailSettings oRead;
            m_pConfigCmsSystem->vGetEmailSettings(&oRead);
            if (oRead.bEnableEmailNotifications == 0)
            {
                return;
            }
            // The sending thread gets a copy of its own.
            stCfgFileEmailSettings oSettings = oRead;
            stNotifServerElement oServer = new stNotifServerElement();
            m_pConfigCmsSystem->vGetServer(nServerNo, ref oServer);
            string sSubject = oServer.sName + ": " + m_sOemCmsCommunicationLost;
            string sBody = sSubject + " (" + oServer.sAddressV4 + ":" + oServer.nPort + ", " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ")";
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    EmailForm.SendEmail(oSettings, sSubject, sBody);
                }
                catch (Exception)
                {
                }
            });
        }

        /// <summary>
        /// Gives the list each server's audio alert files when they change.
        /// </summary>
        protected unsafe void UpdateAudioAlertFiles()
        {
            if (m_pNotifMultiServerInstance == null)
            {
                return;
            }
            int nCount = CNotifMultiServerInstance.GetServerCount(m_pNotifMultiServerInstance);
            for (int i = 0; i < nCount; i++)
            {
                if (CNotifMultiServerInstance.GetAudioAlertFiles(m_pNotifMultiServerInstance, i, m_sAudioAlertFiles))
                {
                    UINotificationDlg1.SetAudioAlertFiles(i, m_sAudioAlertFiles);
                }
            }
        }

        /// <summary>
        /// Window of a played-back camera: with one camera window 1, with two windows 2 and 3 (the
        /// live ones are 0, and 1 for the second camera).
        /// </summary>
        protected int PlaybackWnd(int nCamera)
        {
            return (m_nCameraCount == 1) ? 1 : 2 + nCamera;
        }

        /// <summary>
        /// Shows the cameras of an alarm (none for an empty selection): live, and played back
        /// paused from the alarm time less its pre-buffer, with the UI locked for the switch.
        /// Ignored while switching or locked; with bMustInvoke it runs later from the message loop.
        /// </summary>
        protected unsafe void ExecuteNotification(GarneNix.NotificationEventArgs e, bool bMustInvoke)
        {
            if (m_bSwitching || m_bLockedUI)
            {
                return;
            }
            if (bMustInvoke)
            {
                object[] oParams = new object[2];
                oParams[0] = e;
                oParams[1] = false;
                BeginInvoke(new ExecuteNotificationDelegate(ExecuteNotification), oParams);
                return;
            }

            m_bSwitching = true;
            LockUI();
            int[] nCameras = { e.nCamNo1, (e.nCamNo1 < 0) ? -1 : e.nCamNo2 };
            m_nCameraCount = (nCameras[0] < 0) ? 0 : (nCameras[1] < 0) ? 1 : 2;
            m_nServerNo = e.nServerNo;
            for (int i = 0; i < 2; i++)
            {
                CMultiLiveViewer.SetCamera(m_pMultiLiveViewer, i, m_pNotifMultiServerInstance, e.nServerNo, nCameras[i], m_pVideoDisplaySystem[i]);
                CMultiPlaybackViewer.SetCamera(m_pMultiPlaybackViewer, i, m_pNotifMultiServerInstance, e.nServerNo, nCameras[i], m_pVideoDisplaySystem[PlaybackWnd(i)]);
            }
            FillWithBlack();
            ResizeAllVideos();
            if (!ValidateCameraConnections())
            {
                FillCameraInfo();
            }

            // The panel has put the split layout (mode 1) for the alarm.
            long nStart = e.nUtcTimeID - (e.nPrebufferInSeconds * 10000000L);
            CDorrezoTime.SetUtcTime(m_pDisplayTime, nStart);
            PrepareSyncMode(1, m_nCameraCount, nStart, true);
            m_bSwitching = false;
            UnlockUI(0);
            RefreshFrameTime();
        }

        /// <summary>
        /// Names and types of the cameras in their windows, live and played back.
        /// </summary>
        protected unsafe void FillCameraInfo()
        {
            ClearCameraInfo();
            stNotifServerElement oServer = new stNotifServerElement();
            if (m_nServerNo >= 0 && m_nServerNo < m_pConfigCmsSystem->nGetTotalServer())
            {
                m_pConfigCmsSystem->vGetServer(m_nServerNo, ref oServer);
            }
            for (int i = 0; i < 4; i++)
            {
                UINotificationDlg1.SetServerName(i, "");
            }
            for (int i = 0; i < m_nCameraCount; i++)
            {
                // Type 1 is a PTZ camera, which takes mouse PTZ and the zoom rectangle live.
                int nType = CMultiLiveViewer.IsCameraPtz(m_pMultiLiveViewer, i) ? 1 : 0;
                int nWnd = PlaybackWnd(i);
                UINotificationDlg1.SetCameraName(i, CMultiLiveViewer.GetCameraName(m_pMultiLiveViewer, i));
                UINotificationDlg1.SetCameraType(i, nType);
                UINotificationDlg1.SetServerName(i, oServer.sName ?? "");
                UINotificationDlg1.SetCameraName(nWnd, CMultiPlaybackViewer.GetCameraName(m_pMultiPlaybackViewer, i));
                UINotificationDlg1.SetCameraType(nWnd, nType);
                UINotificationDlg1.SetServerName(nWnd, oServer.sName ?? "");
            }
        }

        /// <summary>
        /// Shows the time of the last frame in each window; the display time follows the
        /// playback.
        /// </summary>
        protected unsafe void RefreshFrameTime()
        {
            if (m_pMultiLiveViewer == null)
            {
                return;
            }
            for (int i = 0; i < m_nCameraCount; i++)
            {
                if (CMultiLiveViewer.GetFrameTime(m_pMultiLiveViewer, i, m_pCurrentFrameTime[i]))
                {
                    ShowFrameTime(i);
                }
                int nWnd = PlaybackWnd(i);
                if (CMultiPlaybackViewer.GetFrameTime(m_pMultiPlaybackViewer, i, m_pCurrentFrameTime[nWnd]))
                {
                    ShowFrameTime(nWnd);
                    if (i == 0)
                    {
                        CDorrezoTime.SetUtcTime(m_pDisplayTime, CDorrezoTime.GetUtcTime(m_pCurrentFrameTime[nWnd]));
                    }
                }
            }
        }

        private unsafe void ShowFrameTime(int nWnd)
        {
            DateTime oTime = DateTime.FromFileTimeUtc(CDorrezoTime.GetUtcTime(m_pCurrentFrameTime[nWnd]));
            UINotificationDlg1.SetUtcCameraTime(nWnd, oTime.Year, oTime.Month, oTime.Day, oTime.Hour, oTime.Minute, oTime.Second, oTime.Millisecond);
        }

        /// <summary>
        /// Frames are drawn at the size of their windows.
        /// </summary>
        protected unsafe void ResizeAllVideos()
        {
            for (int i = 0; i < 4; i++)
            {
                Control oWnd = (m_pVideoDisplaySystem[i] != null) ? Control.FromHandle(new IntPtr(m_hBigVideoWnd[i])) : null;
                if (oWnd != null)
                {
                    m_nCurrentPaintWidth[i] = oWnd.ClientSize.Width;
                    m_nCurrentPaintHeight[i] = oWnd.ClientSize.Height;
                    CVideoDisplaySystem.Resize(m_pVideoDisplaySystem[i], m_nCurrentPaintWidth[i], m_nCurrentPaintHeight[i]);
                }
            }
        }

        protected unsafe void FillWithBlack()
        {
            for (int i = 0; i < 4; i++)
            {
                if (m_pVideoDisplaySystem[i] != null)
                {
                    CVideoDisplaySystem.FillBlack(m_pVideoDisplaySystem[i]);
                }
            }
        }

        /// <summary>
        /// Drops the displays; the windows themselves belong to the panel.
        /// </summary>
        protected unsafe void DeleteVideoWindows()
        {
            for (int i = 0; i < 4; i++)
            {
                if (m_pVideoDisplaySystem[i] != null)
                {
                    CVideoDisplaySystem.Delete(m_pVideoDisplaySystem[i]);
                    m_pVideoDisplaySystem[i] = null;
                }
                m_hBigVideoWnd[i] = null;
            }
        }

        /// <summary>
        /// Asks for the configured password; true when none is set or the right one is typed.
        /// </summary>
        protected unsafe bool ShowPasswordBox()
        {
            string sPassword = m_pConfigCmsSystem->sGetPassword();
            if (sPassword.Length == 0)
            {
                return true;
            }
            using (PasswordForm oForm = new PasswordForm(false))
            {
                oForm.ShowDialog(this);
                return oForm.bAccepted() && oForm.Password == sPassword;
            }
        }

        /// <summary>
        /// Opens the options, once the password is given, on a copy of the configuration; accepted
        /// options are saved, the servers reconnected and the alarm on show shown again.
        /// </summary>
        private unsafe void UINotificationDlg1_ButtonOptions(object sender, EventArgs e)
        {
            if (!ShowPasswordBox())
            {
                return;
            }
            NotificationSetupForm oForm = new NotificationSetupForm();
            oForm.SetInstalledPath(m_pInstalledPath);
            oForm.SetVersionString(Application.ProductVersion);
            oForm.SetOriginalConfig(m_pConfigCmsSystem);
            oForm.ShowDialog(this);
            if (oForm.bSelectedAccept())
            {
                CConfigCmsSystem* pModified;
                oForm.GetModifiedConfig(&pModified);
                pModified->vCopyTo(m_pConfigCmsSystem);
                m_pConfigCmsSystem->vSave();

                CloseCameraConnections();
                StopServerConnections();
                StartServerConnections();
                OpenCameraConnections();
                UINotificationDlg1.SetIgnoreDisplayMode(m_pConfigCmsSystem->bGetHideIgnoredEvents());
                UINotificationDlg1.SetMicrophoneDevice(m_pConfigCmsSystem->sGetMicrophoneDevice());
                UINotificationDlg1.ListForceReselect(true);
            }
            oForm.Dispose();
        }

        /// <summary>
        /// The client program started on a server (nParam1) and camera (nParam2, -1 for none).
        /// </summary>
        private void UINotificationDlg1_OpenWithClient(object sender, SimpleEventArgs e)
        {
            ProcessStartInfo oStartInfo = ClientStartInfo((int)e.nParam1, (int)e.nParam2);
            if (oStartInfo == null)
            {
                return;
            }
            try
            {
                Process.Start(oStartInfo);
            }
            catch (Win32Exception)
            {
                // No client program where the configuration says: nothing opens.
            }
        }

        /// <summary>
        /// The client's command line: the server's name, address and port, and the camera (1 for
        /// the first) when there is one; null for a server not configured. The login stays out of
        /// the command line, where other users of the machine could read it.
        /// </summary>
        protected unsafe ProcessStartInfo ClientStartInfo(int nServerNo, int nCamNo)
        {
            if (nServerNo < 0 || nServerNo >= m_pConfigCmsSystem->nGetTotalServer())
            {
                return null;
            }
            stNotifServerElement oServer = new stNotifServerElement();
            m_pConfigCmsSystem->vGetServer(nServerNo, ref oServer);
            string sArguments = "-server \"" + oServer.sName + "\" -address " + oServer.sAddressV4 + " -port " + oServer.nPort;
            if (nCamNo >= 0)
            {
                sArguments += " -camera " + (nCamNo + 1);
            }
            ProcessStartInfo oStartInfo = new ProcessStartInfo(Path.Combine(InstalledPath(), m_pConfigCmsSystem->sGetClientProgram()), sArguments);
            oStartInfo.UseShellExecute = false;
            return oStartInfo;
        }

        /// <summary>
        /// Plays an audio alert file chosen on an alarm, once, while the alert sound goes on.
        /// </summary>
        private unsafe void UINotificationDlg1_PlayAudioAlert(object sender, StringEventArgs e)
        {
            CAudioPlayerInstance.Play(m_pAudioAlertFilePlayer, SoundFile(e.oString), false);
        }

        private unsafe void UINotificationDlg1_MousePtzBegin(object sender, PositionEventArgs e)
        {
            // The point pressed and the window size.
            CMultiLiveViewer.SendPtzCommand(m_pMultiLiveViewer, (int)e.nParam1, 7, (int)e.nX1, (int)e.nY1, 0, 0, (int)e.nWidth, (int)e.nHeight);
        }

        private unsafe void UINotificationDlg1_MousePtzMove(object sender, PositionEventArgs e)
        {
            // The pointer, the point pressed and the window size.
            CMultiLiveViewer.SendPtzCommand(m_pMultiLiveViewer, (int)e.nParam1, 8, (int)e.nX1, (int)e.nY1, (int)e.nX2, (int)e.nY2, (int)e.nWidth, (int)e.nHeight);
        }

        private unsafe void UINotificationDlg1_SelectionRectDone(object sender, PositionEventArgs e)
        {
            // Zooms the live PTZ camera onto the rectangle drawn.
            CMultiLiveViewer.SendPtzCommand(m_pMultiLiveViewer, (int)e.nParam1, 11, (int)e.nX1, (int)e.nY1, (int)e.nX2, (int)e.nY2, (int)e.nWidth, (int)e.nHeight);
        }

        private unsafe void UINotificationDlg1_VideoWndRightClick(object sender, PositionEventArgs e)
        {
            // Centres the live PTZ camera on the point clicked.
            CMultiLiveViewer.SendPtzCommand(m_pMultiLiveViewer, (int)e.nParam1, 12, (int)e.nX1, (int)e.nY1, 0, 0, (int)e.nWidth, (int)e.nHeight);
        }
    }
}
