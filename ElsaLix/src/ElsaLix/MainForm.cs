/*
 * Hosts the main surveillance window around one UIMainDlg control and a native multi-server
 * instance. UI events are turned into calls on that instance using the selected camera index, and
 * native notifications only set flags and indices for later refresh. A 300 ms timer handles
 * deferred work: the setup wizard, the hourglass timeout, display-change recovery, the trial
 * refresh and camera changes coming from the connector process. Closing takes two passes through
 * FormClosing: the first asks for a password, saves state and sets m_bClosing, and a later close
 * shuts down the instance under m_pMutex and joins the interface thread.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace ElsaLix
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Disposed first in DisposeResources, before Cleanup and CoUninitialize run.
        /// </summary>
        CAppMessageFilter m_pAppMessageFilter;
        /// <summary>
        /// Null-checked at every use, so the Move, Resize and close handlers still work while it is
        /// unset.
        /// </summary>
        CFormPositionManager m_oFormPositionManager;
        /// <summary>
        /// Set to 300 ms by the designer; timer1_Tick uses that interval both as a tick count and
        /// as a millisecond step.
        /// </summary>
        System.Windows.Forms.Timer timer1;
        //
        private ClientInterface.MainDlg2 UIMainDlg;
        /// <summary>
        /// MainForm_Resize sizes it to the whole outer Size of the form, not the ClientSize.
        /// </summary>
        private System.Windows.Forms.Panel panelHider;
        /// <summary>
        /// Closes the window through PerformLegitClose, so it passes the embedded-mode guard in
        /// FormClosing.
        /// </summary>
        private System.Windows.Forms.Button BtnDebugClose;
        /// <summary>
        /// Disposed last in DisposeResources, after the native cleanup and COM uninitialisation.
        /// </summary>
        private System.ComponentModel.IContainer components;
        //------------------------------------------------------------
        // Memoires
        unsafe CMultiServerInstance* m_pMultiServerInstance; // VstClient instance
        /// <summary>
        /// Read in InitMainFormPosition for unicast and dragging options, and handed to the
        /// position manager when the window closes.
        /// </summary>
        unsafe CConfigClientSystem* m_pConfigClientSystem;
        unsafe CVstEventLogger2* m_pEventLogger;
        CConfiguratorLauncher m_pConfiguratorLauncher;
        /// <summary>
        /// Polled on each timer tick for a camera index requested from outside; that index is
        /// mapped through GetCamIdx before it is used.
        /// </summary>
        unsafe TilConnectorProcess* m_pTilConnectorProcess;
        unsafe stCameraStatus* m_pCameraStatus;
        unsafe stCameraStatusDetails* m_pCameraStatusDetails;
        //
        bool m_bCmdLineServer;
        /// <summary>
        /// Like the other sbyte* buffers, it can be filled from a managed string with
        /// StringToCharPtr.
        /// </summary>
        unsafe sbyte* m_pCmdLineServerName;
        int m_nCmdLineDefaultCam;
        unsafe stConnectionInfo* m_pCmdLineConnectionInfo;
        bool m_bShowSettingsButton;
        bool m_bShowUserButton;
        bool m_bShowPlaybackButton;
        /// <summary>
        /// In AutoLogoff, when this is true together with m_bCmdLineServer, the application closes
        /// instead of restarting.
        /// </summary>
        bool m_bShowCloseButton;
        unsafe sbyte* m_pInstalledPath;
        unsafe sbyte* m_sLang;
        SplashForm m_oSplashForm;
        PlaybackForm m_pPlaybackForm;
        //
        // Valeurs
        bool m_bShowHourglass;
        /// <summary>
        /// Absolute GetTickCount deadline, only meaningful while m_bHourglassAutoHide is true.
        /// </summary>
        uint m_nHourglassAutoHideTime;
        bool m_bHourglassAutoHide;
        /// <summary>
        /// Small code that records which path last changed m_nCurrentCamIdx: 2 for the notify
        /// callback, 5 for the connector, 6 for next and 7 for previous.
        /// </summary>
        int m_nDebugPrevPos;
        int m_nDebugPrevCamIdx;
        /// <summary>
        /// Index of the selected camera; every PTZ, preset, alarm and joystick call is aimed at it.
        /// </summary>
        int m_nCurrentCamIdx;
        /// <summary>
        /// Set from the tooltip notification and reset to -1 when the tooltip is hidden.
        /// </summary>
        int m_nTooltipCamIdx;
        int m_nAutoLogonGroup;
        int m_nInterfaceMode;
        /// <summary>
        /// Countdown in timer ticks; a display change sets it to 5, and the screen is re-laid-out
        /// when it reaches 0.
        /// </summary>
        int m_nTimerDisplayChanged;
        /// <summary>
        /// Display-change events are ignored until this is set, and so are resize events in
        /// MainForm_Resize.
        /// </summary>
        bool m_bLoaded;
        bool m_bLocalMode;
        /// <summary>
        /// True between ResizeBegin and ResizeEnd; while it is set, MainForm_Resize skips
        /// ResizeInternal.
        /// </summary>
        bool m_bResizing;
        bool m_bSkipResize;
        bool m_bFullScreen;
        /// <summary>
        /// While it is set, mouse-wheel messages are dropped, auto logoff does not restart, and the
        /// wizard check is not requested.
        /// </summary>
        bool m_bInConfigDialog;
        /// <summary>
        /// Set by the first accepted close; from then on native notifications and joystick events
        /// are ignored, and the next FormClosing runs the shutdown branch.
        /// </summary>
        bool m_bClosing;
        bool m_bMustClearPassword;
        // Votes
        bool m_bMustRefreshInterface;
        bool m_bMustRefreshAlarmPins;
        bool m_bMustRefreshBandwidthTransmission;
        bool m_bMustRefreshBandwidthInfo;
        bool m_bMustRefreshMetersInfo;
        bool m_bMustRefreshTrialInfo;
        /// <summary>
        /// Milliseconds gathered by the timer; once it passes 60000 it is reset and a trial-info
        /// refresh is requested.
        /// </summary>
        int m_nRefreshTrialInfoCounter;
        bool m_bMustRefreshSelectedCamera;
        bool m_bMustShowContextMenu;
        bool m_bMustHideContextMenu;
        bool m_bMustShowTooltip;
        bool m_bMustHideTooltip;
        uint m_nMustUpgradeToVersion;
        uint m_nUpgradeToVersion;
        unsafe stNotificationEvent* m_pNotificationEvent;
        int m_nNotificationEventServerNo;
        bool m_bMustShowWizard;
        bool m_bMustCheckShowWizard;
        /// <summary>
        /// Must be true before an embedded-mode window can be closed by a user request.
        /// </summary>
        bool m_bLegitCloseButtonClicked;
        //
        //
        bool m_bDbgRandomTest;
        bool m_bLaunchFullScreen;
        int m_nInterfaceThreadEventNo;
        int m_nInterfaceThreadEventSubNo;
        FormWindowState m_oFormWindowState;
        int m_nMainMonitor;
        /// <summary>
        /// Taken by the final close branch before the native shutdown, and released before the
        /// interface thread is joined.
        /// </summary>
        Mutex m_pMutex;
        /// <summary>
        /// Set together with m_bClosing so the interface thread can finish before
        /// m_pInterfaceThread.Join is called.
        /// </summary>
        bool m_bThreadStop;
        Thread m_pInterfaceThread;

        public delegate void OnInterfaceThreadEvent();
        public OnInterfaceThreadEvent InterfaceThreadEventDelegate;

        // Callback ptr (force lifetime)
        unsafe CNotifyCallback* m_pNotifyCallback;
        public unsafe CJoystickCallback* m_pJoystickCallback;
        //
        [DllImport("ole32.dll")]
        private static extern void CoUninitialize();

        /// <summary>
        /// Only called when Dispose runs with disposing true. Order: the message filter first, then
        /// Cleanup, then COM uninitialisation, and the designer components last.
        /// </summary>
        private void DisposeResources()
        {
            ((IDisposable)m_pAppMessageFilter)?.Dispose();
            Cleanup();
            CoUninitialize();
            components?.Dispose();
            GC.KeepAlive(this);
        }
        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            // Events before load are dropped. Each event after load resets the countdown to 5, so
            // a burst of changes leads to one re-layout about 1.5 s (5 × 300 ms) after the last
            // one.
            if (m_bLoaded)
            {
                m_nTimerDisplayChanged = 5;
            }
        }
        unsafe private void InitMainFormPosition()
        {
            m_nMainMonitor = 0;
            bool bUnicastMode = m_pConfigClientSystem->bGetUnicastMode();
            // Hybrid display in the UI is the opposite of unicast mode: unicast false gives b = 1
            // and hybrid enabled.
            byte b = ((!bUnicastMode) ? ((byte)1) : ((byte)0));
            UIMainDlg.EnableHybridMode(b != 0);
            bool flag = m_pConfigClientSystem->bGetShowDragging();
            UIMainDlg.EnableDragging(flag);
            if (m_pMultiServerInstance != null)
            {
                // The show-dragging setting also drives the transcoding mode, and the engine gets
                // the same hybrid mode as the UI.
                m_pMultiServerInstance->SetTranscodingMode(flag);
                m_pMultiServerInstance->SetHybridMode(b != 0);
            }
            GC.KeepAlive(this);
        }
        // Du callback natif vers VstClient
        public void OnNotifyCallback(ENotify nNotifyType, uint nNotifySubType)
        {
            // After closing has begun, notifications are dropped so that no refresh is requested
            // against a form that is shutting down.
            if (m_bClosing)
            {
                return;
            }
            switch (nNotifyType)
            {
                case ENotify.CALLBACK_INTERNAL_INTERFACE_CHANGED:
                    if (!m_bInConfigDialog)
                    {
                        m_bMustCheckShowWizard = true;
                    }
                    // The bandwidth transmission refresh is asked for only while the diagnostic
                    // section is visible.
                    m_bMustRefreshBandwidthTransmission = m_bSecretStuffVisible;
                    m_bMustRefreshInterface = true;
                    break;
                case ENotify.CALLBACK_VERSION:
                    m_bMustRefreshInterface = true;
                    // The notification sub-type carries the version number that an upgrade should
                    // target.
                    m_nMustUpgradeToVersion = nNotifySubType;
                    break;
                case ENotify.CALLBACK_INFO_OPENED:
                    break;
                case ENotify.CALLBACK_INFO_CLOSED:
                    break;
                case ENotify.CALLBACK_INFO_DURATION:
                    break;
                case ENotify.CALLBACK_RECORD_STATS:
                    break;
                case ENotify.CALLBACK_RECORD_ALARM:
                    break;
                case ENotify.CALLBACK_RECORD_SIZE:
                    break;
                case ENotify.CALLBACK_RECORD_FRAMES:
                    break;
                case ENotify.CALLBACK_RECORD_EVENT:
                    break;
                case ENotify.CALLBACK_SOCKET_ERROR:
                    break;
                case ENotify.CALLBACK_CAMERA_STATUS:
                    break;
                case ENotify.CALLBACK_ALARM_PINS:
                    m_bMustRefreshAlarmPins = true;
                    break;
                case ENotify.CALLBACK_PTZ_STATUS:
                    break;
                case ENotify.CALLBACK_BANDWIDTH_INFO:
                    m_bMustRefreshBandwidthInfo = m_bSecretStuffVisible;
                    break;
                case ENotify.CALLBACK_HEALTH_INFO:
                    break;
                case ENotify.CALLBACK_SERVER_EVENT:
                    break;
                case ENotify.CALLBACK_SERVER_RECORD:
                    break;
                case ENotify.CALLBACK_SERVER_METERS_INFO:
                    m_bMustRefreshMetersInfo = true;
                    break;
                case ENotify.CALLBACK_TUNNEL_STATUS:
                    break;
                case ENotify.CALLBACK_READY_TO_RECORD:
                    m_bMustRefreshSelectedCamera = true;
                    break;
                case ENotify.CALLBACK_SELECTED_CAMERA:
                    m_nDebugPrevPos = 2;
                    m_nDebugPrevCamIdx = m_nCurrentCamIdx;
                    // The sub-type is taken as the new camera index; the previous index is kept
                    // for diagnostics before it is overwritten.
                    m_nCurrentCamIdx = (int)nNotifySubType;
                    m_bMustRefreshSelectedCamera = true;
                    break;
                case ENotify.CALLBACK_SHOW_CONTEXT_MENU:
                    m_bMustShowContextMenu = true;
                    break;
                case ENotify.CALLBACK_HIDE_CONTEXT_MENU:
                    m_bMustHideContextMenu = true;
                    break;
                case ENotify.CALLBACK_SHOW_TOOLTIP:
                    m_nTooltipCamIdx = (int)nNotifySubType;
                    m_bMustShowTooltip = true;
                    break;
                case ENotify.CALLBACK_HIDE_TOOLTIP:
                    // -1 means no camera tooltip is active.
                    m_nTooltipCamIdx = -1;
                    m_bMustHideTooltip = true;
                    break;
            }
        }
        /// <summary>
        /// Event codes: 0 starts a joystick move, 1 moves with three axis values, 2 calls the
        /// preset given in nParam1, and 3 restarts the move and then switches the UI to camera
        /// nParam1. Events arriving after closing has begun are ignored.
        /// </summary>
        unsafe public void OnJoystickCallback(int nEvent, int nParam1, int nParam2, int nParam3)
        {
            if (!m_bClosing)
            {
                if (nEvent == 0)
                {
                    m_pMultiServerInstance->StartJoystickPtzMove(m_nCurrentCamIdx);
                }
                else if (nEvent == 1)
                {
                    m_pMultiServerInstance->JoystickPtzMove(m_nCurrentCamIdx, nParam1, nParam2, nParam3);
                }
                else if (nEvent == 2)
                {
                    m_pMultiServerInstance->CallPreset(m_nCurrentCamIdx, nParam1);
                }
                else if (nEvent == 3)
                {
                    m_pMultiServerInstance->StartJoystickPtzMove(m_nCurrentCamIdx);
                    UIMainDlg.JoystickSwitchCam(nParam1);
                }
                GC.KeepAlive(this);
            }
        }
        // Appelé depuis le callback, ne doit pas être inlinée
        public void RefreshSelectedCamera()
        {
            // Visibility is refreshed natively first, then every UI part that depends on the
            // selected camera is filled again.
            RefreshCameraVisibility(1);
            RefreshSelectedCameraUiOnly();
        }
        /// <summary>
        /// Order matters: the camera is selected in the UI before the presets, alarms, meters,
        /// split mode and permissions that belong to it are filled.
        /// </summary>
        public void RefreshSelectedCameraUiOnly()
        {
            UIMainDlg.SelectCamera(m_nCurrentCamIdx);
            FillPresetListBox();
            FillAlarmNames();
            RefreshAlarmPins();
            RefreshMetersInfo();
            RefreshTrialInfo();
            RefreshSplitMode();
            FillPermissions();
            FillPermissionsSelectedCamera(m_nCurrentCamIdx);
        }

        unsafe public void RefreshSplitMode()
        {
            if (m_pMultiServerInstance != null)
            {
                ESplitMode nSplitMode = m_pMultiServerInstance->GetSplitMode();
                UIMainDlg.SetViewMode((int)nSplitMode);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// A timeout of 0 shows the hourglass until HideHourglass is called. Otherwise the deadline
        /// is now plus the timeout, so 5000 at tick 1000 gives a deadline of 6000, which the timer
        /// checks.
        /// </summary>
        unsafe public void ShowHourglass(uint nTimeout)
        {
            m_bHourglassAutoHide = false;
            m_bShowHourglass = true;
            UseWaitCursor = true;
            Cursor = Cursors.WaitCursor;
            UIMainDlg.ShowHourglass();

            if (nTimeout > 0)
            {
                // The deadline is set before the auto-hide flag, so the timer never compares
                // against a stale deadline.
                m_nHourglassAutoHideTime = CVstBasicTools.GetTickCount() + nTimeout;
                m_bHourglassAutoHide = true;
            }
        }

        /// <summary>
        /// Restores the cursor state and the control's indicator that ShowHourglass set, and clears
        /// the flag WndProc reads for WM_SETCURSOR.
        /// </summary>
        unsafe public void HideHourglass()
        {
            m_bShowHourglass = false;
            UIMainDlg.HideHourglass();
            this.Cursor = Cursors.Default;
            this.UseWaitCursor = false;
        }

        public void OnMessageHideDialog(long nParam)
        {
            ToggleNotificationDialog(false, true);
        }
        public void OnMessageShowDialog(long nParam)
        {
            ToggleNotificationDialog(true, false);
        }

        public void RefreshManualMode()
        {
            UIMainDlg.PushManualButton(m_bManualMode);
            GC.KeepAlive(this);
        }

        public void RefreshZoomPos()
        {
            UIMainDlg.SetZoomLevel(m_nZoomPosRound);
            GC.KeepAlive(this);
        }

        public void RefreshPanTiltPos()
        {
            UIMainDlg.SetAbsolutePanTilt(m_nPanPosRound, m_nTiltPosRound);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// On success the downloaded file is started with the "-s" argument and this form closes;
        /// on failure only the progress form is hidden.
        /// </summary>
        public void OnDownloadDoneEventHandler(bool bSuccess, string sFilename)
        {
            m_pSoftwareUpgradeProgressForm.Hide();

            if (bSuccess)
            {
                Process.Start(sFilename, "-s");
                Close();
            }
        }

        /// <summary>
        /// Does nothing unless auto logoff is enabled. A command-line server with a close button
        /// closes the application; otherwise the instance restarts from zero, except while a config
        /// dialog is open.
        /// </summary>
        unsafe public void AutoLogoff() // ClientHealth
        {
            if (m_bAutoLogoffEnabled)
            {
                if (m_bCmdLineServer && m_bShowCloseButton)
                {
                    PerformLegitClose();
                }
                else
                {
                    if (!m_bInConfigDialog && m_pMultiServerInstance != null)
                    {
                        m_pMultiServerInstance->RestartFromZero();
                    }
                    GC.KeepAlive(this);
                }

            }
        }

        public delegate void OnAutoLogoff();
        public OnAutoLogoff AutoLogoffDelegate;

        public bool m_bSecretStuffVisible;
        public delegate void OnSecretStringTyped();
        public OnSecretStringTyped SecretStringTypedDelegate;
        /// <summary>
        /// While the playback form exists, only its secret section is toggled and this form's flag
        /// stays unchanged.
        /// </summary>
        unsafe public void SecretStringTyped()
        {
            if (m_pPlaybackForm != null)
            {
                m_pPlaybackForm.ToggleSecretSection();
                GC.KeepAlive(this);
            }
            else
            {
                // Flips visibility; false becomes true, and true becomes false.
                byte b = ((!m_bSecretStuffVisible) ? ((byte)1) : ((byte)0));
                m_bSecretStuffVisible = b != 0;
                // In client-health mode the UI section stays hidden, but the flag, the names, the
                // status and the native secret commands still follow the toggle.
                if (!m_bClientHealthMode)
                {
                    UIMainDlg.ShowSecretSection(b != 0);
                }
                FillCameraNames();
                RefreshStatus();
                RefreshErrorStatus();
                m_pMultiServerInstance->SecretCommandsEnableState(m_bSecretStuffVisible);
                GC.KeepAlive(this);
            }
        }
        public delegate void OnHideSecretStuff();
        public OnHideSecretStuff HideSecretStuffDelegate;
        /// <summary>
        /// Unlike SecretStringTyped, this always forces the hidden state and skips the native call
        /// when no instance exists.
        /// </summary>
        unsafe public void HideSecretStuff()
        {
            m_bSecretStuffVisible = false;
            if (m_pMultiServerInstance != null)
            {
                m_pMultiServerInstance->SecretCommandsEnableState(false);
            }
            UIMainDlg.ShowSecretSection(false);
            FillCameraNames();
            RefreshStatus();
            RefreshErrorStatus();
        }

        public delegate void OnEscKeyTyped();
        public OnEscKeyTyped EscKeyTypedDelegate;
        public void EscKeyTyped()
        {
            SetFullScreen(false);
        }

        public delegate void OnMouseWheelScrolled(int nDelta);
        public OnMouseWheelScrolled MouseWheelScrolledDelegate;
        /// <summary>
        /// Dropped while a config dialog is open. The signed delta is sent as a uint, so a delta of
        /// -120 arrives as 4294967176.
        /// </summary>
        unsafe public void MouseWheelScrolled(int nDelta)
        {
            if (!m_bInConfigDialog)
            {
                m_pMultiServerInstance->SendMessageToServer(m_nCurrentCamIdx, 10u, (uint)nDelta, 0u, 0.0, 0.0, null, null);
                GC.KeepAlive(this);
            }
        }


        public void CreateNotificationDialog()
        {
        }

        public void ToggleNotificationDialog(bool bForceShow, bool bForceHide)
        {
        }

        /// <summary>
        /// The control fills the client area, and the video-area size it reports is then passed to
        /// the native renderer.
        /// </summary>
        unsafe public void ResizeInternal()
        {
            Size size = ClientSize;
            UIMainDlg.Size = size;
            Size videoWindowSize = UIMainDlg.GetVideoWindowSize();
            // When minimized, the reported size grows by one pixel in each direction before it is
            // passed on.
            if (WindowState == FormWindowState.Minimized)
            {
                videoWindowSize.Width++;
                videoWindowSize.Height++;
            }
            if (m_pMultiServerInstance != null)
            {
                m_pMultiServerInstance->Resize((uint)videoWindowSize.Width, (uint)videoWindowSize.Height);
            }
            GC.KeepAlive(this);
        }
        unsafe public void RefreshCameraVisibility(int nEnable)
        {
            if (m_pMultiServerInstance != null)
            {
                m_pMultiServerInstance->RefreshCameraVisibility(nEnable, m_bInConfigDialog);
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Converts through an unmanaged ANSI copy and copies at most nDim bytes into pStr with
        /// strcpy_s. A null string gives a null pointer, so the buffer becomes empty; the temporary
        /// copy is always freed.
        /// </summary>
        unsafe public void StringToCharPtr(sbyte* pStr, int nDim, String oString)
        {
            IntPtr ip = Marshal.StringToHGlobalAnsi(oString);
            sbyte* ptrstr = (sbyte*)ip.ToPointer();
            if (ptrstr != null)
            {
                CVstBasicTools.strcpy_s(pStr, (ulong)nDim, ptrstr);
            }
            else
            {
                *pStr = 0;
            }
            Marshal.FreeHGlobal(ip);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// The flag must be set before posting, because FormClosing checks it in embedded mode. The
        /// message is posted, not sent, so the close runs later from the message loop.
        /// </summary>
        unsafe public void PerformLegitClose()
        {
            m_bLegitCloseButtonClicked = true;
            // Reading Handle creates the window handle if it does not exist yet, so the post
            // always has a valid target.
            IntPtr hWnd = Handle; // force la creation du handle
            CWinUserMethods.PostMessageW((HWND__*)hWnd.ToPointer(), 16u, 0uL, 0L);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The background is not erased; UIMainDlg covers the client area, and erasing first would
        /// only add flicker.
        /// </summary>
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
        {
        }
        protected override void WndProc(ref Message m)
        {
            const int WM_SETCURSOR = 0x20;
            const int UM_HIDE_DIALOG_REQUESTED = 1143;
            const int UM_SHOW_DIALOG_REQUESTED = 1144;
            // Both custom messages pass the WParam value on as the parameter.
            if (m.Msg == UM_HIDE_DIALOG_REQUESTED)
            {
                IntPtr lParam = m.WParam;
                OnMessageHideDialog(lParam.ToInt64());
            }
            else if (m.Msg == UM_SHOW_DIALOG_REQUESTED)
            {
                IntPtr lParam = m.WParam;
                OnMessageShowDialog(lParam.ToInt64());
            }
            else if (m.Msg == WM_SETCURSOR)
            {
                // Returning early while the hourglass is shown skips the default WM_SETCURSOR
                // handling, which would otherwise put the normal cursor back whenever the mouse
                // moves.
                if (m_bShowHourglass)
                {
                    Cursor _ = Cursor;
                    Cursor.Current = Cursors.WaitCursor;
                    return;
                }
                else
                {
                    Cursor _ = Cursor;
                    Cursor.Current = Cursors.Default;
                }
            }
            base.WndProc(ref m);
        }
        private void UIMainDlg_Load(object sender, EventArgs e)
        {
        }
        private void UIMainDlg_ButtonConfig(object sender, ClientInterface.ButtonConfigEventArgs e)
        {
            OpenExternDialog((int)e.DialogNo);
            GC.KeepAlive(this);
        }
        unsafe private void UIMainDlg_ButtonDisconnectServer(object sender, EventArgs e)
        {
            // The hourglass hides itself after 5 seconds, so a disconnect that never reports back
            // cannot leave the wait cursor on.
            ShowHourglass(5000u);
            // For IoT clients the camera display order is saved before the disconnect, while the
            // order is still available.
            if (m_pMultiServerInstance != null && m_pMultiServerInstance->IsClientIot())
            {
                SaveDisplayOrder();
            }
            if (m_pMultiServerInstance != null)
            {
                m_pMultiServerInstance->Disconnect();
            }
            GC.KeepAlive(this);
        }
        unsafe private void UIMainDlg_ButtonCallPreset(object sender, GarneNix.SimpleEventArgs e)
        {
            m_pMultiServerInstance->CallPreset(m_nCurrentCamIdx, (int)e.nParam1);
            GC.KeepAlive(this);
        }
        unsafe private void MainForm_Resize(object sender, EventArgs e)
        {
            // The panel follows the outer Size even before load or while resizing is skipped.
            Size panelHiderSize = Size;
            panelHider.Size = panelHiderSize;
            if (!m_bSkipResize && m_bLoaded)
            {
                Size size = ClientSize;
                UIMainDlg.Size = size;
                CFormPositionManager pFormPositionManager = m_oFormPositionManager;
                if (pFormPositionManager != null)
                {
                    pFormPositionManager.Update(this);
                }
                // During a user drag ResizeInternal is skipped, and only the direct native resize
                // below runs on each step.
                if (!m_bResizing)
                {
                    ResizeInternal();
                }
                Size videoWindowSize = UIMainDlg.GetVideoWindowSize();
                if (m_pMultiServerInstance != null)
                {
                    m_pMultiServerInstance->Resize((uint)videoWindowSize.Width, (uint)videoWindowSize.Height);
                }
                GC.KeepAlive(this);
            }
        }
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Reacts only when the window state changes, for example Normal to Maximized, because
            // plain size changes are handled by MainForm_Resize.
            if (WindowState != m_oFormWindowState)
            {
                m_oFormWindowState = WindowState;
                ResizeInternal();
            }
        }
        /// <summary>
        /// Branches in order: cancel while the splash is still visible; in embedded mode, cancel a
        /// user close that did not come through PerformLegitClose; on the first accepted close,
        /// save state, start stopping and cancel; on a later close, shut down.
        /// </summary>
        unsafe private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_oSplashForm != null && m_oSplashForm.bStillVisible())
            {
                e.Cancel = true;
                GC.KeepAlive(this);
            }
            else if (m_bEmbeddedMode && e.CloseReason == CloseReason.UserClosing && !m_bLegitCloseButtonClicked)
            {
                e.Cancel = true;
                GC.KeepAlive(this);
            }
            else if (!m_bClosing)
            {
                // A refused password box cancels the close and leaves the form running.
                if (!ShowPasswordBox(true))
                {
                    e.Cancel = true;
                    GC.KeepAlive(this);
                }
                else
                {
                    // The display order is saved either when the live instance is an IoT client or
                    // when IoT mode came from the command line.
                    if (m_pMultiServerInstance != null && m_pMultiServerInstance->IsClientIot())
                    {
                        SaveDisplayOrder();
                    }
                    else if (m_bClientIotMode && m_bCmdLineServer)
                    {
                        SaveDisplayOrder();
                    }
                    CFormPositionManager pFormPositionManager = m_oFormPositionManager;
                    if (pFormPositionManager != null)
                    {
                        pFormPositionManager.SaveWindowPositionning(this, 0L, (CConfigSystemBase*)m_pConfigClientSystem, 0, 0);
                    }
                    // The close is cancelled even here; setting m_bClosing and m_bThreadStop makes
                    // the next FormClosing take the shutdown branch: the interface thread issues
                    // that close once it has stopped.
                    m_bClosing = true;
                    m_bThreadStop = true;
                    e.Cancel = true;
                    GC.KeepAlive(this);
                }
            }
            else
            {
                // The timer is stopped first, so ticks do not call into the instance while it
                // shuts down.
                timer1.Enabled = false;
                Mutex pMutex = m_pMutex;
                // Tries to take the mutex for 1 second and then waits with no limit; with no mutex
                // at all, the shutdown runs unguarded.
                if (pMutex != null && !pMutex.WaitOne(1000) && !m_pMutex.WaitOne())
                {
                    GC.KeepAlive(this);
                }
                else
                {
                    UIMainDlg.PrepareClose();
                    Hide();
                    if (m_pMultiServerInstance != null)
                    {
                        // The window is hidden before the native shutdown, which runs while the
                        // mutex is held, and the thread is joined only after the mutex is
                        // released.
                        m_pMultiServerInstance->ShutDown();
                    }
                    pMutex = m_pMutex;
                    pMutex?.ReleaseMutex();
                    m_pInterfaceThread.Join();
                    GC.KeepAlive(this);
                }
            }
        }
        unsafe private void UIMainDlg_ViewChanged(object sender, GarneNix.ViewChangedEventArgs e)
        {
            ESplitMode nSplitMode = ESplitMode.SPLIT_UNDEFINED;
            // View mode 1 maps to quad and 2 to full screen; any other value sends
            // SPLIT_UNDEFINED.
            if (e.ViewMode == 1)
            {
                nSplitMode = ESplitMode.SPLIT_QUAD;
            }
            else
            {
                nSplitMode = ((e.ViewMode != 2) ? nSplitMode : ESplitMode.SPLIT_FULL);
            }
            m_pMultiServerInstance->SetSplitMode(nSplitMode);
            RefreshSelectedCamera();
        }

        private void UIMainDlg_ComboServerChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            FillRememberMe((int)e.nParam1);
        }

        unsafe private void UIMainDlg_AlarmOutputClicked(object sender, GarneNix.SimpleEventArgs e)
        {
            int nAlarmOutputNo = (int)e.nParam1;
            // nParam2 equal to 1 switches the output on; any other value switches it off.
            byte b = ((e.nParam2 == 1) ? ((byte)1) : ((byte)0));
            m_pMultiServerInstance->DigitalIO(m_nCurrentCamIdx, nAlarmOutputNo, 0, b != 0);
            GC.KeepAlive(this);
        }
        unsafe private void UIMainDlg_PtzStart(object sender, GarneNix.SimpleEventArgs e)
        {
            m_pMultiServerInstance->PtzStart(m_nCurrentCamIdx, (byte)e.nParam1);
            GC.KeepAlive(this);
        }
        unsafe private void UIMainDlg_PtzStop(object sender, EventArgs e)
        {
            m_pMultiServerInstance->PtzStop(m_nCurrentCamIdx);
            GC.KeepAlive(this);
        }
        unsafe private void UIMainDlg_PtzAbsolutePositionning(object sender, GarneNix.SimpleEventArgs e)
        {
            // Only pan and tilt are applied; the zoom value 0 is ignored because B_ZOOM is false.
            m_pMultiServerInstance->PtzAbsolutePosition(m_nCurrentCamIdx, (int)e.nParam1, (int)e.nParam2, 0f, B_PAN: true, B_TILT: true, B_ZOOM: false);
            GC.KeepAlive(this);
        }
        unsafe private void UIMainDlg_ZoomSliderChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            // Only zoom is applied, from nParam1; the pan and tilt zeros are masked out by their
            // flags.
            m_pMultiServerInstance->PtzAbsolutePosition(m_nCurrentCamIdx, 0f, 0f, (int)e.nParam1, B_PAN: false, B_TILT: false, B_ZOOM: true);
            GC.KeepAlive(this);
        }
        private void UIMainDlg_WindowRightClick(object sender, GarneNix.PositionEventArgs e)
        {
        }
        private void UIMainDlg_WindowRectDrawBegin(object sender, EventArgs e)
        {
        }
        private void UIMainDlg_WindowRectDrawn(object sender, GarneNix.PositionEventArgs e)
        {
        }
        unsafe private void UIMainDlg_ButtonManual(object sender, GarneNix.SimpleEventArgs e)
        {
            // nParam1 equal to 1 enables manual mode; any other value disables it.
            int nValue = ((e.nParam1 == 1) ? 1 : 0);
            m_pMultiServerInstance->EnableManual(m_nCurrentCamIdx, (byte)nValue != 0);
            GC.KeepAlive(this);
        }
        private void UIMainDlg_MonitorResized(object sender, GarneNix.SimpleEventArgs e)
        {
        }
        unsafe private void UIMainDlg_CameraOrderChangeBegin(object sender, GarneNix.SimpleEventArgs e)
        {
            if (m_pMultiServerInstance != null)
            {
                // The indirection lock is taken when a reorder starts, so the camera mapping does
                // not change during the drag.
                m_pMultiServerInstance->IndirectionCriticaSection(bGet: true);
            }
            GC.KeepAlive(this);
        }
        unsafe private void UIMainDlg_CameraOrderChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            // If nParam1 is not 1, the new order is saved and the interface refreshed under the
            // lock. In every case the lock is released and visibility refreshed at the end.
            if (e.nParam1 != 1)
            {
                m_pMultiServerInstance->IndirectionCriticaSection(bGet: true);
                SaveDisplayOrder();
                RefreshInterface();
                m_pMultiServerInstance->IndirectionCriticaSection(bGet: false);
            }
            m_pMultiServerInstance->IndirectionCriticaSection(bGet: false);
            RefreshCameraVisibility(1);
        }

        public bool m_bManualMode;
        public int m_nZoomPosRound;
        public int m_nPanPosRound;
        public int m_nTiltPosRound;
        public bool m_bEmbeddedMode;
        public bool m_bClientHealthMode;
        public bool m_bClientIotMode;
        public bool m_bMatrixView;
        private bool m_bAutoWizardLaunchAllowed;
        public bool m_bAutoLogoffEnabled; // ClientHealth
        public uint m_nTimerStartTimer;
        public uint m_nTimerStopTimer;
        public SoftwareUpgradeProgressForm m_pSoftwareUpgradeProgressForm;
        public EventHandler m_ProgressFormClosedEventHandler;
        public int m_nLastAutologinLocalPort;
        /// <summary>
        /// The progress form is created and subscribed once, then reused, so later clicks never add
        /// a second download handler.
        /// </summary>
        unsafe private void UIMainDlg_ButtonUpgradeVersion(object sender, GarneNix.SimpleEventArgs e)
        {
            int nVersion = (int)e.nParam1;
            if (m_pSoftwareUpgradeProgressForm == null)
            {
                SoftwareUpgradeProgressForm pSoftwareUpgradeProgressForm = (m_pSoftwareUpgradeProgressForm = new SoftwareUpgradeProgressForm(m_bEmbeddedMode));
                m_pSoftwareUpgradeProgressForm.LoadOemSkin(m_pInstalledPath, m_sLang);
                m_pSoftwareUpgradeProgressForm.OnDownloadDone += OnDownloadDoneEventHandler;
            }
            m_pSoftwareUpgradeProgressForm.OpenForUpdate(this, nVersion);
        }
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        private void UIMainDlg_ButtonClose(object sender, EventArgs e)
        {
            PerformLegitClose();
        }
        private void UIMainDlg_ButtonFullscreen(object sender, EventArgs e)
        {
            byte b = ((!m_bFullScreen) ? ((byte)1) : ((byte)0));
            SetFullScreen(b != 0);
        }
        private void UIMainDlg_ButtonCamera(object sender, EventArgs e)
        {
            OpenExternDialog(11);
        }
        unsafe private void timer1_Tick(object sender, EventArgs e)
        {
            // The wizard check runs once per request, and auto launch is allowed only on the first
            // check, because the flag is cleared afterwards.
            if (m_bMustCheckShowWizard)
            {
                m_bMustCheckShowWizard = false;
                bool flag = false;
                if (!m_pMultiServerInstance->IsClientSetupWizardDone() && m_bAutoWizardLaunchAllowed)
                {
                    flag = m_pMultiServerInstance->IsClientSetupWizardNeeded(0);
                }
                m_bAutoWizardLaunchAllowed = false;
                if (flag)
                {
                    m_bMustShowWizard = true;
                }
            }
            // The wizard stays pending until a splash form exists and is no longer visible, so it
            // never opens over the splash.
            if (m_bMustShowWizard)
            {
                SplashForm oSplashForm = m_oSplashForm;
                if (oSplashForm != null && !oSplashForm.bStillVisible())
                {
                    m_bMustShowWizard = false;
                    OpenExternDialog(0);
                }
            }
            // Once the deadline passes, the hourglass is hidden the same way HideHourglass does it.
            if (m_bHourglassAutoHide && CVstBasicTools.GetTickCount() >= m_nHourglassAutoHideTime)
            {
                m_bHourglassAutoHide = false;
                HideHourglass();
            }
            int timerDisplayChanged = m_nTimerDisplayChanged;
            if (timerDisplayChanged > 0)
            {
                // Counts down one per tick. At 5 the re-layout runs on the fifth tick; the window
                // is then brought to the foreground.
                int num2 = (m_nTimerDisplayChanged = timerDisplayChanged - 1);
                if (num2 == 0)
                {
                    ResizeInternal();
                    UIMainDlg.PerformMove();
                    RefreshInterface();
                    IntPtr h = Handle;
                    CWinUserMethods.SetForegroundWindow((HWND__*)h.ToPointer());
                }
            }
            // Adds the 300 ms interval on each tick. It reaches 60000 after 200 ticks, but the
            // test is strictly greater, so the reset and refresh happen on tick 201, at 60300.
            int num3 = timer1.Interval + m_nRefreshTrialInfoCounter;
            m_nRefreshTrialInfoCounter = num3;
            if (num3 > 60000)
            {
                m_nRefreshTrialInfoCounter = 0;
                m_bMustRefreshTrialInfo = true;
            }
            if (m_bDbgRandomTest)
            {
                UIMainDlg.TestRandomAction();
            }
            if (m_bLaunchFullScreen)
            {
                // Cleared before use, so full screen is applied only once.
                m_bLaunchFullScreen = false;
                SetFullScreen(true);
            }
            if (m_pTilConnectorProcess->bHaveNewCamIdx())
            {
                m_nDebugPrevPos = 5;
                m_nDebugPrevCamIdx = m_nCurrentCamIdx;
                // The index from the connector process is converted with GetCamIdx before it
                // becomes the selected camera.
                m_nCurrentCamIdx = m_pMultiServerInstance->GetCamIdx(m_pTilConnectorProcess->GetNewCamIdx());
                RefreshSelectedCamera();
            }
        }
        unsafe private void UIMainDlg_ButtonNextCamera(object sender, EventArgs e)
        {
            m_nDebugPrevPos = 6;
            m_nDebugPrevCamIdx = m_nCurrentCamIdx;
            // The native instance moves the selection and returns the new index, which is stored
            // before the refresh.
            m_nCurrentCamIdx = m_pMultiServerInstance->NextCamera();
            RefreshSelectedCamera();
        }
        unsafe private void UIMainDlg_ButtonPreviousCamera(object sender, EventArgs e)
        {
            m_nDebugPrevPos = 7;
            m_nDebugPrevCamIdx = m_nCurrentCamIdx;
            m_nCurrentCamIdx = m_pMultiServerInstance->PreviousCamera();
            RefreshSelectedCamera();
        }
        private void UIMainDlg_Load_2(object sender, EventArgs e)
        {
        }
        private void MainForm_Move(object sender, EventArgs e)
        {
            // Window moves are recorded by the position manager, and UIMainDlg is told to follow.
            CFormPositionManager pFormPositionManager = m_oFormPositionManager;
            if (pFormPositionManager != null)
            {
                pFormPositionManager.Update(this);
            }
            UIMainDlg.PerformMove();
            GC.KeepAlive(this);
        }
        private void UIMainDlg_MousePtzMove(object sender, GarneNix.PositionEventArgs e)
        {
        }
        private void UIMainDlg_MousePtzMoveBegin(object sender, GarneNix.PositionEventArgs e)
        {
        }
        unsafe private void UIMainDlg_MousePtzMoveDone(object sender, GarneNix.PositionEventArgs e)
        {
            // Sent once when a mouse PTZ drag ends; the begin and move events have no handler
            // here.
            m_pMultiServerInstance->SendMessageToServer(m_nCurrentCamIdx, 9u, 0u, 0u, 0.0, 0.0, null, null);
            GC.KeepAlive(this);
        }
        private void MainForm_ResizeBegin(object sender, EventArgs e)
        {
            // Tells MainForm_Resize to skip ResizeInternal until ResizeEnd.
            m_bResizing = true;
            UIMainDlg.ResizeBegin();
            GC.KeepAlive(this);
        }
        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            m_bResizing = false;
            UIMainDlg.ResizeEnd();
            GC.KeepAlive(this);
        }
        private void MainForm_Activated(object sender, EventArgs e)
        {
            // ClientHealth: to address strange ToolTip sizing issue and behaviour
            // (used to happen when user clicks on the desktop and hit its arrow keys then alt-tab to get back to the app).
            // resizeEnd should help: but became: display the login UI when hitting the arrows keys,
            // so let's keep it simple
            if (m_bResizing)
            {
                // Clearing the flag here also lets MainForm_Resize call ResizeInternal again when
                // a drag was left unfinished.
                m_bResizing = false;
                UIMainDlg.ResizeEnd();
            }
            GC.KeepAlive(this);
        }

        private void BtnDebugClose_Click(object sender, EventArgs e)
        {
            // Goes through the legit-close path, so the embedded-mode guard accepts this close.
            PerformLegitClose();
        }
    }
}
