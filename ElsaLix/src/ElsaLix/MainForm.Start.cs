/*
 * Start, refresh and shutdown of the main window. The constructor builds the native objects (the
 * client configuration, event logger, connector link, notify and joystick callbacks and the
 * multi-server instance), the message filter with the delegates it invokes, the position manager
 * and the interface thread, which turns the flags the notify callback raises into one
 * InterfaceThreadEvent call on the UI thread. Load hands the video windows to the instance,
 * restores the window, shows the splash with the recorder's licence (an expired one leaves the
 * window disabled behind it) and starts the timer. The Fill* and Refresh* methods copy the
 * instance's state into UIMainDlg; the handlers here connect, remember credentials and reorder
 * cameras.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ElsaLix
{
    public partial class MainForm
    {
        private const int MAX_PATH = 260;
        private const int MAX_LANG = 64;
        /// <summary>
        /// Display monitors of the camera order: this window (0) and the eight secondary ones,
        /// plus one.
        /// </summary>
        private const int MAX_MONITOR = 10;
        /// <summary>
        /// Configuration dialog numbers whose buttons follow the user's rights (11, the camera
        /// button, is always allowed).
        /// </summary>
        private static readonly int[] m_nConfigDialogs = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 };
        /// <summary>
        /// Set while an InterfaceThreadEvent call is queued, so the thread queues one at a time.
        /// </summary>
        private bool m_bInterfaceThreadEventQueued;

        /// <summary>
        /// bAutoLogoffEnabled and bLaunchFullScreen come from the command line; full screen is also
        /// asked for by the local setup.
        /// </summary>
        public unsafe MainForm(bool bAutoLogoffEnabled, bool bLaunchFullScreen)
        {
            InitializeComponent();

            m_bAutoLogoffEnabled = bAutoLogoffEnabled;
            m_bAutoWizardLaunchAllowed = true;
            m_nCurrentCamIdx = 0;
            m_nTooltipCamIdx = -1;
            m_oFormWindowState = WindowState;

            m_pInstalledPath = (sbyte*)Module1.ntdll_malloc(MAX_PATH);
            StringToCharPtr(m_pInstalledPath, MAX_PATH, Application.StartupPath);
            m_sLang = (sbyte*)Module1.ntdll_malloc(MAX_LANG);
            StringToCharPtr(m_sLang, MAX_LANG, "English");

            m_pAppMessageFilter = new CAppMessageFilter();
            m_pAppMessageFilter.Initialize(this);
            AutoLogoffDelegate = new OnAutoLogoff(AutoLogoff);
            SecretStringTypedDelegate = new OnSecretStringTyped(SecretStringTyped);
            HideSecretStuffDelegate = new OnHideSecretStuff(HideSecretStuff);
            EscKeyTypedDelegate = new OnEscKeyTyped(EscKeyTyped);
            MouseWheelScrolledDelegate = new OnMouseWheelScrolled(MouseWheelScrolled);
            InterfaceThreadEventDelegate = new OnInterfaceThreadEvent(InterfaceThreadEvent);

            m_oFormPositionManager = new CFormPositionManager();
            m_pMutex = new Mutex();
            m_pConfiguratorLauncher = new CConfiguratorLauncher();

            m_pConfigClientSystem = CConfigClientSystem.Create();
            m_pConfigClientSystem->bLoad();
            m_bLaunchFullScreen = bLaunchFullScreen || m_pConfigClientSystem->bGetLaunchFullScreen();

            CDorrezoEventLogger2* pEventLogger = (CDorrezoEventLogger2*)Module1.@new(24uL);
            m_pEventLogger = (pEventLogger != null) ? CDorrezoEventLogger2.Construct(pEventLogger) : null;
            TilConnectorProcess* pTilConnectorProcess = (TilConnectorProcess*)Module1.@new(112uL);
            m_pTilConnectorProcess = (pTilConnectorProcess != null) ? TilConnectorProcess.Construct(pTilConnectorProcess) : null;
            // The notify holder reaches this form through its handle (Module1.NotifyCallbackTrampoline).
            CNotifyCallback* pNotifyCallback = (CNotifyCallback*)Module1.@new(8uL);
            m_pNotifyCallback = (pNotifyCallback != null) ? Module1.ConstructNotifyCallback(pNotifyCallback) : null;
            Module1.SetMainFormHandleTarget(*(ql**)m_pNotifyCallback, this);
            CMultiServerInstance* pMultiServerInstance = (CMultiServerInstance*)Module1.@new(584600uL);
            m_pMultiServerInstance = (pMultiServerInstance != null) ? CMultiServerInstance.Construct(pMultiServerInstance, m_pConfigClientSystem, m_pNotifyCallback, m_bClientIotMode) : null;
            CJoystickCallback* pJoystickCallback = (CJoystickCallback*)Module1.@new(88uL);
            m_pJoystickCallback = (pJoystickCallback != null) ? CJoystickCallback.Construct(pJoystickCallback) : null;
            Module1.SetMainFormHandleTarget(*(ql**)m_pJoystickCallback, this);
            m_pCameraStatus = (stCameraStatus*)Module1.@new((ulong)sizeof(stCameraStatus));
            m_pCameraStatusDetails = (stCameraStatusDetails*)Module1.@new((ulong)sizeof(stCameraStatusDetails));

            SystemEvents.DisplaySettingsChanged += new EventHandler(SystemEvents_DisplaySettingsChanged);

            m_bThreadStop = false;
            m_pInterfaceThread = new Thread(new ThreadStart(InterfaceThread));
            m_pInterfaceThread.IsBackground = true;
            m_pInterfaceThread.Start();

            m_oSplashForm = new SplashForm();
            m_oSplashForm.ButtonActivate += new EventHandler(SplashForm_ButtonActivate);
            m_oSplashForm.ButtonExit += new EventHandler(SplashForm_ButtonExit);
        }

        unsafe private void MainForm_Load(object sender, EventArgs e)
        {
            UIMainDlg.LoadOemSkin(new string(m_pInstalledPath), new string(m_sLang), m_bClientHealthMode, false);
            InitMainFormPosition();
            int nSplitMode = 0;
            int nSplitTotalHeight = 0;
            m_oFormPositionManager.RestoreWindowPositionning(this, null, (CConfigSystemBase*)m_pConfigClientSystem, ref nSplitMode, ref nSplitTotalHeight, false);

            // The servers, then the groups, in the order the configuration numbers them.
            UIMainDlg.ClearServerList();
            for (int i = 0; i < m_pConfigClientSystem->nGetTotalServer(); i++)
            {
                UIMainDlg.AddServer(m_pConfigClientSystem->sGetServerName(i), m_pConfigClientSystem->bGetServerHidden(i));
            }
            for (int i = 0; i < m_pConfigClientSystem->nGetTotalGroup(); i++)
            {
                UIMainDlg.AddGroup(m_pConfigClientSystem->sGetGroupName(i));
            }
            AddCmdLineServer();
            UIMainDlg.SelectServer(CmdLineServerNo());
            FillRememberMe(UIMainDlg.GetSelectedServer());

            // Monitor 0 is the live video of this window, 1 to 8 the secondary monitor windows.
            m_pMultiServerInstance->SetVideoWindow(0, (HWND__*)UIMainDlg.GetVideoWindow().ToPointer());
            for (int i = 1; i < 9; i++)
            {
                m_pMultiServerInstance->SetVideoWindow(i, (HWND__*)UIMainDlg.GetSecondaryMonitorWndHandle(i - 1).ToPointer());
            }
            RefreshInterface();

            int nDaysLeft;
            int nLicenseState = m_pMultiServerInstance->GetLicenseState(out nDaysLeft);
            m_oSplashForm.LoadOemSkin(new string(m_pInstalledPath), new string(m_sLang));
            m_oSplashForm.ShowLicense(nLicenseState, nDaysLeft);
            // The designer leaves the window disabled: it is enabled unless the licence has expired,
            // when only the splash's Activate and Exit remain.
            Enabled = (nLicenseState != SplashForm.LICENSE_EXPIRED);
            RefreshTrialInfo();

            // The hider covers the window until it is laid out; the debug close button is for
            // debugging only.
            panelHider.Visible = false;
            BtnDebugClose.Visible = false;
            m_bLoaded = true;
            ResizeInternal();
            timer1.Start();
        }

        /// <summary>
        /// Releases the native objects in the reverse order of their creation; the interface
        /// thread is stopped first.
        /// </summary>
        unsafe private void Cleanup()
        {
            SystemEvents.DisplaySettingsChanged -= new EventHandler(SystemEvents_DisplaySettingsChanged);
            timer1.Enabled = false;
            m_bThreadStop = true;
            if (m_pInterfaceThread != null && m_pInterfaceThread.IsAlive)
            {
                m_pInterfaceThread.Join();
            }
            if (m_pJoystickCallback != null)
            {
                Module1.DeleteJoystickCallback(m_pJoystickCallback, 1u);
                m_pJoystickCallback = null;
            }
            if (m_pMultiServerInstance != null)
            {
                Module1.DeleteMultiServerInstance(m_pMultiServerInstance, 1u);
                m_pMultiServerInstance = null;
            }
            if (m_pNotifyCallback != null)
            {
                Module1.DeleteNotifyCallback(m_pNotifyCallback, 1u);
                m_pNotifyCallback = null;
            }
            if (m_pTilConnectorProcess != null)
            {
                Module1.DeleteTilConnectorProcess(m_pTilConnectorProcess, 1u);
                m_pTilConnectorProcess = null;
            }
            if (m_pEventLogger != null)
            {
                Module1.DeleteDorrezoEventLogger2(m_pEventLogger, 1u);
                m_pEventLogger = null;
            }
            CConfigClientSystem.Destroy(m_pConfigClientSystem);
            m_pConfigClientSystem = null;
            Module1.strdel(m_pCameraStatus);
            Module1.strdel(m_pCameraStatusDetails);
            Module1.strdel(m_pInstalledPath);
            Module1.strdel(m_sLang);
            m_pCameraStatus = null;
            m_pCameraStatusDetails = null;
            m_pInstalledPath = null;
            m_sLang = null;
            m_oSplashForm?.Dispose();
            m_pMutex?.Close();
        }

        /// <summary>
        /// Body of m_pInterfaceThread: while a refresh flag is set, queues one InterfaceThreadEvent
        /// on the UI thread, until m_bThreadStop.
        /// </summary>
        private void InterfaceThread()
        {
            while (!m_bThreadStop)
            {
                Thread.Sleep(50);
                bool bMust = m_bMustRefreshInterface || m_bMustRefreshAlarmPins || m_bMustRefreshBandwidthTransmission
                    || m_bMustRefreshBandwidthInfo || m_bMustRefreshMetersInfo || m_bMustRefreshTrialInfo
                    || m_bMustRefreshSelectedCamera || m_bMustShowContextMenu || m_bMustHideContextMenu
                    || m_bMustShowTooltip || m_bMustHideTooltip || m_nMustUpgradeToVersion != 0;
                if (bMust && m_bLoaded && !m_bInterfaceThreadEventQueued && !m_bThreadStop && IsHandleCreated)
                {
                    m_bInterfaceThreadEventQueued = true;
                    try
                    {
                        BeginInvoke(InterfaceThreadEventDelegate);
                    }
                    catch (InvalidOperationException)
                    {
                        m_bInterfaceThreadEventQueued = false;
                    }
                }
            }
            // Stopped by an accepted close: the second close takes the shutdown branch.
            if (m_bClosing)
            {
                BeginInvoke(new MethodInvoker(PerformLegitClose));
            }
        }

        /// <summary>
        /// Runs on the UI thread: each raised flag is cleared and its refresh done.
        /// </summary>
        public unsafe void InterfaceThreadEvent()
        {
            m_bInterfaceThreadEventQueued = false;
            if (m_bClosing || m_pMultiServerInstance == null)
            {
                return;
            }
            if (m_bMustRefreshInterface)
            {
                m_bMustRefreshInterface = false;
                RefreshInterface();
            }
            if (m_bMustRefreshSelectedCamera)
            {
                m_bMustRefreshSelectedCamera = false;
                RefreshSelectedCamera();
            }
            if (m_bMustRefreshAlarmPins)
            {
                m_bMustRefreshAlarmPins = false;
                RefreshAlarmPins();
            }
            if (m_bMustRefreshMetersInfo)
            {
                m_bMustRefreshMetersInfo = false;
                RefreshMetersInfo();
            }
            if (m_bMustRefreshTrialInfo)
            {
                m_bMustRefreshTrialInfo = false;
                RefreshTrialInfo();
            }
            if (m_bMustRefreshBandwidthTransmission || m_bMustRefreshBandwidthInfo)
            {
                // The bandwidth figures are part of the camera names of the diagnostic section.
                m_bMustRefreshBandwidthTransmission = false;
                m_bMustRefreshBandwidthInfo = false;
                FillCameraNames();
            }
            if (m_bMustShowContextMenu)
            {
                m_bMustShowContextMenu = false;
                UIMainDlg.ShowCameraContextMenu();
            }
            if (m_bMustHideContextMenu)
            {
                m_bMustHideContextMenu = false;
                UIMainDlg.HideCameraContextMenu();
            }
            if (m_bMustShowTooltip)
            {
                m_bMustShowTooltip = false;
                UIMainDlg.ShowToolTip(m_pMultiServerInstance->GetCameraName(m_nTooltipCamIdx));
            }
            if (m_bMustHideTooltip)
            {
                m_bMustHideTooltip = false;
                UIMainDlg.HideToolTip();
            }
            if (m_nMustUpgradeToVersion != 0)
            {
                m_nUpgradeToVersion = m_nMustUpgradeToVersion;
                m_nMustUpgradeToVersion = 0;
                UIMainDlg.ShowUpgradeVersion((int)m_nUpgradeToVersion);
            }
        }

        /// <summary>
        /// Whole-window refresh: connection state, cameras, rights, PTZ state, status and split
        /// mode of the instance; while disconnected the alarms and meters are emptied too.
        /// </summary>
        public unsafe void RefreshInterface()
        {
            bool bConnected = m_pMultiServerInstance->IsConnected();
            UIMainDlg.SetConnectionState(bConnected);
            RefreshConfigurator();
            FillCameraNames();
            // The video area shows the cameras of monitor 0.
            int[] nDisplayOrder = new int[m_pMultiServerInstance->GetCameraCount()];
            int[] nMonitorCameraCount = new int[MAX_MONITOR];
            m_pMultiServerInstance->GetDisplayOrder(nDisplayOrder, nMonitorCameraCount);
            UIMainDlg.SetCameraCount(nMonitorCameraCount[0]);
            FillPermissions();
            FillPermissionsSelectedCamera(m_nCurrentCamIdx);
            FillPresetListBox();
            bool bManual;
            float fPan, fTilt, fZoom;
            m_pMultiServerInstance->GetPtzState(m_nCurrentCamIdx, out bManual, out fPan, out fTilt, out fZoom);
            m_bManualMode = bManual;
            m_nPanPosRound = Module1.RoundToInt(fPan);
            m_nTiltPosRound = Module1.RoundToInt(fTilt);
            m_nZoomPosRound = Module1.RoundToInt(fZoom);
            RefreshManualMode();
            RefreshPanTiltPos();
            RefreshZoomPos();
            if (!bConnected)
            {
                FillAlarmNames();
                RefreshAlarmPins();
                RefreshMetersInfo();
            }
            RefreshStatus();
            RefreshErrorStatus();
            RefreshSplitMode();
        }

        /// <summary>
        /// Camera list of the side panel; with the diagnostic section shown, each name carries its
        /// frame rate and bit rate.
        /// </summary>
        public unsafe void FillCameraNames()
        {
            UIMainDlg.ClearCameraList();
            int nCount = m_pMultiServerInstance->GetCameraCount();
            for (int i = 0; i < nCount; i++)
            {
                string sName = m_pMultiServerInstance->GetCameraName(i);
                if (m_bSecretStuffVisible)
                {
                    m_pMultiServerInstance->GetCameraStatus(i, m_pCameraStatus);
                    sName += " (" + m_pCameraStatus->nFps + " fps, " + m_pMultiServerInstance->GetCameraBitrate(i) + " kbps)";
                }
                UIMainDlg.AddCamera(sName);
            }
            if (nCount > 0)
            {
                UIMainDlg.SelectCamera(m_nCurrentCamIdx);
            }
        }

        public unsafe void FillPresetListBox()
        {
            UIMainDlg.ClearPresetList();
            int nCount = m_pMultiServerInstance->GetPresetCount(m_nCurrentCamIdx);
            for (int i = 0; i < nCount; i++)
            {
                UIMainDlg.AddPreset(m_pMultiServerInstance->GetPresetName(m_nCurrentCamIdx, i));
            }
        }

        public unsafe void FillAlarmNames()
        {
            int nInputCount = m_pMultiServerInstance->GetAlarmInputCount();
            int nOutputCount = m_pMultiServerInstance->GetAlarmOutputCount();
            UIMainDlg.AlarmInputCount = nInputCount;
            UIMainDlg.AlarmOutputCount = nOutputCount;
            for (int i = 0; i < nInputCount; i++)
            {
                UIMainDlg.SetAlarmInputName((short)i, m_pMultiServerInstance->GetAlarmInputName(i));
            }
            for (int i = 0; i < nOutputCount; i++)
            {
                UIMainDlg.SetAlarmOutputName((short)i, m_pMultiServerInstance->GetAlarmOutputName(i));
                UIMainDlg.SetAlarmOutputType(i, m_pMultiServerInstance->GetAlarmOutputReliability(i));
            }
        }

        public unsafe void RefreshAlarmPins()
        {
            uint nOutputLow, nOutputHi, nInputLow, nInputHi;
            m_pMultiServerInstance->GetAlarmStates(&nOutputLow, &nOutputHi, &nInputLow, &nInputHi);
            UIMainDlg.SetAlarmStates(nOutputLow, nOutputHi, nInputLow, nInputHi);
        }

        public unsafe void RefreshMetersInfo()
        {
            int nMemory, nCpu, nNetwork, nHdd, nFpsLoad;
            int[] nFpsDetail;
            m_pMultiServerInstance->GetMeters(out nMemory, out nCpu, out nNetwork, out nHdd, out nFpsLoad, out nFpsDetail);
            UIMainDlg.SetMeters(m_pMultiServerInstance->IsConnected(), nMemory, nCpu, nNetwork, nHdd, nFpsLoad, nFpsDetail.Length, nFpsDetail);
        }

        /// <summary>
        /// The recorder's licence line: the days left of its trial, or expired.
        /// </summary>
        public unsafe void RefreshTrialInfo()
        {
            int nDaysLeft;
            int nLicenseState = m_pMultiServerInstance->GetLicenseState(out nDaysLeft);
            UIMainDlg.SetLicenseState(nLicenseState, nDaysLeft);
        }

        /// <summary>
        /// Status of the selected camera and its last action.
        /// </summary>
        public unsafe void RefreshStatus()
        {
            if (!m_pMultiServerInstance->IsConnected())
            {
                UIMainDlg.Status = "Disconnected";
                UIMainDlg.Action = "";
                return;
            }
            m_pMultiServerInstance->GetCameraStatus(m_nCurrentCamIdx, m_pCameraStatus);
            string sStatus = (m_pCameraStatus->bRecording != 0) ? "Recording" : "Live";
            if (m_bSecretStuffVisible)
            {
                sStatus += " " + m_pCameraStatus->nFps + " fps";
            }
            UIMainDlg.Status = sStatus;
            UIMainDlg.Action = m_pMultiServerInstance->GetLastAction(m_nCurrentCamIdx);
        }

        /// <summary>
        /// Error banner: the instance's last error (a failed login), hidden when there is none.
        /// </summary>
        public unsafe void RefreshErrorStatus()
        {
            m_pMultiServerInstance->GetCameraStatusDetails(m_nCurrentCamIdx, m_pCameraStatusDetails);
            UIMainDlg.SetErrorStatus(m_pCameraStatusDetails->bError != 0, new string(m_pCameraStatusDetails->sError));
        }

        /// <summary>
        /// Settings buttons by the user's rights (Module1.IsDialogAllowed), the settings section
        /// when any dialog may open, and the manual alarm outputs.
        /// </summary>
        public unsafe void FillPermissions()
        {
            bool bConnected = m_pMultiServerInstance->IsConnected();
            CUserPermissionManager* pPermissions = m_pMultiServerInstance->GetUserPermissionManager();
            foreach (int nDialog in m_nConfigDialogs)
            {
                UIMainDlg.EnableCfgButton(nDialog, bConnected && Module1.IsDialogAllowed(pPermissions, nDialog));
            }
            UIMainDlg.EnableButtonSettings(bConnected && Module1.CanOpenAnyDialog(pPermissions));
            // Right number 4 is the alarm output right.
            UIMainDlg.EnableSetAlarmPinStates(Module1.HasGeneralRight(pPermissions, 4));
        }

        /// <summary>
        /// PTZ, manual mode, preset call and playback for one camera, by its type and the user's
        /// rights on it.
        /// </summary>
        public unsafe void FillPermissionsSelectedCamera(int nCamIdx)
        {
            if (nCamIdx < 0)
            {
                return;
            }
            CUserPermissionManager* pPermissions = m_pMultiServerInstance->GetUserPermissionManager();
            bool bPtz = m_pMultiServerInstance->IsCameraPtz(nCamIdx) && Module1.IsCameraAllowedForPtz(pPermissions, nCamIdx);
            UIMainDlg.EnablePtzControls(nCamIdx, bPtz, bPtz);
            UIMainDlg.EnableButtonPtz(bPtz);
            UIMainDlg.EnableButtonManual(bPtz);
            UIMainDlg.EnableManualPresetCall(bPtz && m_pMultiServerInstance->GetPresetCount(nCamIdx) > 0);
            UIMainDlg.EnableButtonPlayback(m_pMultiServerInstance->IsConnected() && Module1.IsCameraAllowedForPlayback(pPermissions, nCamIdx));
        }

        /// <summary>
        /// Credentials remembered for a server or group number, or empty fields.
        /// </summary>
        public unsafe void FillRememberMe(int nServerNo)
        {
            bool bRemember = m_pConfigClientSystem->bGetRememberMe(nServerNo);
            UIMainDlg.SetCheckRemember(bRemember);
            UIMainDlg.Username = bRemember ? m_pConfigClientSystem->sGetRememberedUser(nServerNo) : "";
            UIMainDlg.Password = bRemember ? m_pConfigClientSystem->sGetRememberedPassword(nServerNo) : "";
        }

        /// <summary>
        /// Saves the camera order and the cameras of each monitor for the connected server or group.
        /// </summary>
        public unsafe void SaveDisplayOrder()
        {
            int nServerNo = m_pMultiServerInstance->GetServerNo();
            int nCount = m_pMultiServerInstance->GetCameraCount();
            if (nServerNo < 0 || nCount == 0)
            {
                return;
            }
            int[] nDisplayOrder = new int[nCount];
            int[] nMonitorCameraCount = new int[MAX_MONITOR];
            m_pMultiServerInstance->GetDisplayOrder(nDisplayOrder, nMonitorCameraCount);
            m_pConfigClientSystem->vSetDisplayOrder(nServerNo, nDisplayOrder, nCount, nMonitorCameraCount);
            m_pConfigClientSystem->vSave();
        }

        /// <summary>
        /// Enters or leaves full screen: the position manager reshapes the window, and UIMainDlg
        /// switches to its full screen layout.
        /// </summary>
        public void SetFullScreen(bool bFullScreen)
        {
            m_bFullScreen = bFullScreen;
            m_bSkipResize = true;
            if (bFullScreen)
            {
                m_oFormPositionManager.EnterFullScreen(this);
            }
            else
            {
                m_oFormPositionManager.LeaveFullScreen(this);
            }
            m_bSkipResize = false;
            UIMainDlg.SetFullScreen(bFullScreen);
            ResizeInternal();
        }

        /// <summary>
        /// Asks for the client's password when the local setup requires it to quit (bQuit); true
        /// when no password is required or the right one was typed.
        /// </summary>
        public unsafe bool ShowPasswordBox(bool bQuit)
        {
            if (bQuit && !m_pConfigClientSystem->bGetPasswordToQuit())
            {
                return true;
            }
            using (PasswordForm oPasswordForm = new PasswordForm(m_bEmbeddedMode))
            {
                oPasswordForm.ShowDialog(this);
                if (!oPasswordForm.bAccepted())
                {
                    return false;
                }
                if (oPasswordForm.Password != m_pConfigClientSystem->sGetPassword())
                {
                    GalraRo.MsgBox.ShowModal("Password", "The password is not correct.", (int)GalraRoDefines.MessageBoxIcon.Error, this, m_bEmbeddedMode);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// nParam1 is the server or group number (-1 when none is chosen); remembered credentials
        /// are saved once they have logged in.
        /// </summary>
        unsafe private void UIMainDlg_ButtonConnectServer(object sender, GarneNix.SimpleEventArgs e)
        {
            int nServerNo = (int)e.nParam1;
            if (nServerNo < 0)
            {
                return;
            }
            string sUser = UIMainDlg.Username;
            string sPassword = UIMainDlg.Password;
            ShowHourglass(5000u);
            bool bConnected = m_pMultiServerInstance->Connect(nServerNo, sUser, sPassword);
            if (bConnected)
            {
                SelectCmdLineCamera(nServerNo);
            }
            if (bConnected && UIMainDlg.GetCheckRemember())
            {
                m_pConfigClientSystem->vSetRememberMe(nServerNo, true, sUser, sPassword);
                m_pConfigClientSystem->vSave();
            }
            HideHourglass();
        }

        /// <summary>
        /// Unchecking forgets the credentials of the selected server at once; checking remembers
        /// them at the next login, or now if they are the ones logged in with.
        /// </summary>
        unsafe private void UIMainDlg_CheckBoxRememberMe(object sender, GarneNix.SimpleEventArgs e)
        {
            bool bChecked = (e.nParam1 == 1);
            int nServerNo = UIMainDlg.GetSelectedServer();
            if (!bChecked)
            {
                m_pConfigClientSystem->vSetRememberMe(nServerNo, false, "", "");
                m_pConfigClientSystem->vSave();
            }
            else if (m_pMultiServerInstance->IsConnected() && m_pMultiServerInstance->GetServerNo() == nServerNo)
            {
                m_pConfigClientSystem->vSetRememberMe(nServerNo, true, UIMainDlg.Username, UIMainDlg.Password);
                m_pConfigClientSystem->vSave();
            }
        }

        /// <summary>
        /// Opens the camera order dialog over the monitors in use; an accepted order goes to the
        /// instance, is saved and shown.
        /// </summary>
        unsafe private void UIMainDlg_MenuOrganizeClicked(object sender, GarneNix.SimpleEventArgs e)
        {
            int nCount = m_pMultiServerInstance->GetCameraCount();
            if (nCount == 0)
            {
                return;
            }
            int[] nDisplayOrder = new int[nCount];
            int[] nMonitorCameraCount = new int[MAX_MONITOR];
            m_pMultiServerInstance->GetDisplayOrder(nDisplayOrder, nMonitorCameraCount);
            string[] oCameraName = new string[nCount];
            for (int i = 0; i < nCount; i++)
            {
                oCameraName[i] = m_pMultiServerInstance->GetCameraName(i);
            }
            int[] pResultDisplayOrder = null;
            int[] pResultMonitorCameraCount = null;
            if (UIMainDlg.ShowOrganizeCamOrderForm(nCount, nDisplayOrder, oCameraName, m_pMultiServerInstance->GetMonitorEnabled(), nMonitorCameraCount, ref pResultDisplayOrder, ref pResultMonitorCameraCount, m_pConfigClientSystem->nGetSpotMonitor()))
            {
                m_pMultiServerInstance->SetDisplayOrder(pResultDisplayOrder, pResultMonitorCameraCount);
                SaveDisplayOrder();
                RefreshInterface();
            }
        }

        /// <summary>
        /// The recorder is asked to activate its licence; it refuses, and the splash stays.
        /// </summary>
        unsafe private void SplashForm_ButtonActivate(object sender, EventArgs e)
        {
            if (!m_pMultiServerInstance->RequestActivation(""))
            {
                GalraRo.MsgBox.ShowModal("Activation", "The licence could not be activated.", (int)GalraRoDefines.MessageBoxIcon.Error, m_oSplashForm, m_bEmbeddedMode);
            }
        }

        private void SplashForm_ButtonExit(object sender, EventArgs e)
        {
            m_oSplashForm.HideSplash();
            PerformLegitClose();
        }
    }
}
