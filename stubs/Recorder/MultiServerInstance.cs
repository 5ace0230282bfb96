/*
 * Stand-in for the native client engine (VstClient's CMultiServerInstance): it connects to the
 * servers and groups of the client configuration and to the command line's server, keeps the
 * live view state (cameras, display order and monitors, selected camera, split mode), forwards
 * PTZ, preset and alarm output commands to the recorder, and reports through the notify callback
 * (Module1.NotifyCallbackTrampoline). The only recorder it reaches is the stand-in recorder of this machine
 * (CStandInRecorder): a server entry answers when its address and port are that recorder's. Its
 * renderer paints each camera's frames into the video windows it is given (CStandInRenderer). The
 * struct holds a handle to the managed CStandInEngine doing the work.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal class CStandInEngine
{
    public const int MAX_MONITOR = 10;
    /// <summary>
    /// Version of this client, which a newer recorder offers to upgrade.
    /// </summary>
    public const int CLIENT_VERSION = 4400;

    public unsafe CNotifyCallback* m_pNotify;
    public unsafe CConfigClientSystem* m_pConfig;
    public unsafe CUserPermissionManager* m_pPermissions;
    public CStandInRecorder m_oRecorder;
    public CStandInRenderer m_oRenderer;
    public bool m_bClientIot;
    public bool m_bConnected;
    public int m_nServerNo = -1;
    public CStandInUser m_oUser;
    public string m_sError = "";
    /// <summary>
    /// Recorder camera of each engine camera index.
    /// </summary>
    public List<int> m_oCameras = new List<int>();
    /// <summary>
    /// Engine camera indexes in display order, and how many of them each display monitor shows
    /// (0 the main window, 1 to 8 the secondary monitor windows).
    /// </summary>
    public int[] m_nDisplayOrder = new int[0];
    public int[] m_nMonitorCameraCount = new int[MAX_MONITOR];
    public int m_nSelectedCamera;
    public ESplitMode m_eSplitMode = ESplitMode.SPLIT_QUAD;
    public bool m_bIndirectionLocked;
    public bool m_bSecretCommands;
    public bool m_bHybridMode;
    public bool m_bTranscodingMode;
    public int m_nJoystickCamera = -1;
    /// <summary>
    /// Address and port of the command line's server (SetCmdLineConnection), whose number comes
    /// after the configuration's servers and groups; null while there is none.
    /// </summary>
    public string m_sCmdLineAddress;
    public int m_nCmdLinePort;

    public unsafe void Notify(ENotify eType, uint nSubType)
    {
        if (m_pNotify != null && *(void**)m_pNotify != null)
        {
            Module1.NotifyCallbackTrampoline(m_pNotify, eType, nSubType);
        }
    }

    public int RecorderCamera(int nCamIdx)
    {
        return (nCamIdx >= 0 && nCamIdx < m_oCameras.Count) ? m_oCameras[nCamIdx] : -1;
    }

    public CStandInCamera Camera(int nCamIdx)
    {
        return m_bConnected ? m_oRecorder.Camera(RecorderCamera(nCamIdx)) : null;
    }

    /// <summary>
    /// Display monitors in use: the main window always, and one secondary window for each further
    /// monitor the local setup enables.
    /// </summary>
    public unsafe bool[] MonitorEnabled()
    {
        bool[] b = new bool[MAX_MONITOR];
        b[0] = true;
        if (m_pConfig->bGetUseMultiMonitor())
        {
            int nDisplay = 0;
            for (int i = 0; i < 9; i++)
            {
                if (m_pConfig->bGetMonitor(i))
                {
                    if (nDisplay > 0)
                    {
                        b[nDisplay] = true;
                    }
                    nDisplay++;
                }
            }
        }
        return b;
    }

    /// <summary>
    /// Keeps the display order a permutation of the cameras and the monitor counts within the
    /// enabled monitors; cameras not given to a secondary monitor stay on the main window.
    /// </summary>
    public void NormalizeLayout(int[] nOrder, int[] nCounts)
    {
        int n = m_oCameras.Count;
        List<int> oOrder = new List<int>();
        foreach (int i in nOrder)
        {
            if (i >= 0 && i < n && !oOrder.Contains(i))
            {
                oOrder.Add(i);
            }
        }
        for (int i = 0; i < n; i++)
        {
            if (!oOrder.Contains(i))
            {
                oOrder.Add(i);
            }
        }
        m_nDisplayOrder = oOrder.ToArray();
        bool[] bEnabled = MonitorEnabled();
        m_nMonitorCameraCount = new int[MAX_MONITOR];
        int nLeft = n;
        for (int m = 1; m < MAX_MONITOR; m++)
        {
            int nCount = (bEnabled[m] && nCounts != null && m < nCounts.Length) ? Math.Max(0, Math.Min(nCounts[m], nLeft)) : 0;
            m_nMonitorCameraCount[m] = nCount;
            nLeft -= nCount;
        }
        m_nMonitorCameraCount[0] = nLeft;
    }

    /// <summary>
    /// Engine cameras shown on a display monitor, in display order: the main window takes the
    /// first m_nMonitorCameraCount[0] of the order, monitor 1 the next ones, and so on.
    /// </summary>
    public int[] MonitorCameras(int nMonitor)
    {
        int nStart = 0;
        for (int m = 0; m < nMonitor; m++)
        {
            nStart += m_nMonitorCameraCount[m];
        }
        int nCount = m_nMonitorCameraCount[nMonitor];
        int[] o = new int[Math.Max(0, Math.Min(nCount, m_nDisplayOrder.Length - nStart))];
        Array.Copy(m_nDisplayOrder, nStart, o, 0, o.Length);
        return o;
    }

    /// <summary>
    /// Address and port of a server number: the command line's server, else the configuration's
    /// server entry.
    /// </summary>
    public unsafe void ServerAddress(int nServer, out string sAddress, out int nPort)
    {
        CStandInConfig oConfig = m_pConfig->Config();
        if (m_sCmdLineAddress != null && nServer == oConfig.ServerCount() + oConfig.GroupCount())
        {
            sAddress = m_sCmdLineAddress;
            nPort = m_nCmdLinePort;
            return;
        }
        sAddress = oConfig.m_oIni.Read("Server" + nServer, "Address", "");
        nPort = oConfig.m_oIni.ReadInt("Server" + nServer, "Port", 9393);
    }

    public void Disconnect()
    {
        m_bConnected = false;
        m_nServerNo = -1;
        m_oUser = null;
        m_oCameras.Clear();
        m_nDisplayOrder = new int[0];
        m_nMonitorCameraCount = new int[MAX_MONITOR];
        m_nSelectedCamera = 0;
        m_oRenderer.Render();
    }
}

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct CMultiServerInstance
{
    internal int m_nHandle;

    internal CStandInEngine Engine()
    {
        return (CStandInEngine)CStandInHandles.Get(m_nHandle);
    }

    /// <summary>
    /// Builds the engine in memory the caller allocated (Module1.@new, freed through
    /// Module1.DeleteMultiServerInstance): it reads the client configuration, reports through pNotify and, once given
    /// its windows, starts painting.
    /// </summary>
    internal static CMultiServerInstance* Construct(CMultiServerInstance* self, CConfigClientSystem* pConfig, CNotifyCallback* pNotify, bool bClientIot)
    {
        CStandInEngine o = new CStandInEngine();
        o.m_pConfig = pConfig;
        o.m_pNotify = pNotify;
        o.m_bClientIot = bClientIot;
        o.m_oRecorder = CStandInRecorder.Instance();
        o.m_oRenderer = new CStandInRenderer(o);
        self->m_nHandle = CStandInHandles.Add(o);
        o.m_pPermissions = (CUserPermissionManager*)Marshal.AllocHGlobal(sizeof(CUserPermissionManager)).ToPointer();
        o.m_pPermissions->m_nHandle = self->m_nHandle;
        return self;
    }

    /// <summary>
    /// Destructor (Module1.gwk): stops the engine and forgets it.
    /// </summary>
    internal void Destruct()
    {
        CStandInEngine o = Engine();
        if (o != null)
        {
            o.m_oRenderer.Stop();
            Marshal.FreeHGlobal(new IntPtr(o.m_pPermissions));
            o.m_pPermissions = null;
            CStandInHandles.Remove(m_nHandle);
        }
    }

    /// <summary>
    /// The live video window (MainDlg2.GetVideoWindow) and, for nMonitor 1 to 8, the secondary
    /// monitor windows (MainDlg2.GetSecondaryMonitorWndHandle(nMonitor - 1)).
    /// </summary>
    internal void SetVideoWindow(int nMonitor, HWND__* hWnd)
    {
        Engine().m_oRenderer.SetWindow(nMonitor, new IntPtr(hWnd));
    }

    /// <summary>
    /// Connects to a server or group number of the configuration with the given credentials;
    /// the result is reported through CALLBACK_INTERNAL_INTERFACE_CHANGED, and on success the
    /// first camera of the display order through CALLBACK_SELECTED_CAMERA.
    /// </summary>
    public bool Connect(int nServerNo, string sUser, string sPassword)
    {
        CStandInEngine o = Engine();
        o.Disconnect();
        // The recorder as it is now: the configurator may have saved its state since.
        o.m_oRecorder = CStandInRecorder.Instance();
        CStandInConfig oConfig = o.m_pConfig->Config();
        string sSection = oConfig.EntrySection(nServerNo);
        List<int> oCameras = new List<int>();
        bool bReached = false;
        if (!oConfig.IsGroup(nServerNo))
        {
            bReached = Answers(o, nServerNo);
            if (bReached)
            {
                for (int i = 0; i < o.m_oRecorder.m_oCameras.Count; i++)
                {
                    oCameras.Add(i);
                }
            }
        }
        else if (sSection != null)
        {
            // Members=server:camera,...: the cameras of the servers that answer.
            foreach (string sMember in oConfig.m_oIni.Read(sSection, "Members", "").Split(','))
            {
                string[] oParts = sMember.Split(':');
                int nServer, nCamera;
                if (oParts.Length == 2 && int.TryParse(oParts[0], out nServer) && int.TryParse(oParts[1], out nCamera) && Answers(o, nServer) && o.m_oRecorder.Camera(nCamera) != null)
                {
                    bReached = true;
                    oCameras.Add(nCamera);
                }
            }
        }
        CStandInUser oUser = bReached ? o.m_oRecorder.Authenticate(sUser, sPassword) : null;
        if (!bReached)
        {
            o.m_sError = "Connection failed: no recorder answers at this address";
        }
        else if (oUser == null)
        {
            o.m_sError = "Connection failed: wrong user name or password";
        }
        else
        {
            o.m_sError = "";
            o.m_bConnected = true;
            o.m_nServerNo = nServerNo;
            o.m_oUser = oUser;
            o.m_oCameras = oCameras;
            int[] nOrder, nCounts;
            o.m_pConfig->vGetDisplayOrder(nServerNo, out nOrder, out nCounts);
            o.NormalizeLayout(nOrder, nCounts);
            o.m_nSelectedCamera = (o.m_nDisplayOrder.Length > 0) ? o.m_nDisplayOrder[0] : 0;
        }
        o.m_oRenderer.Render();
        o.Notify(ENotify.CALLBACK_INTERNAL_INTERFACE_CHANGED, 0u);
        if (o.m_bConnected)
        {
            o.Notify(ENotify.CALLBACK_SELECTED_CAMERA, (uint)o.m_nSelectedCamera);
            o.Notify(ENotify.CALLBACK_ALARM_PINS, 0u);
            o.Notify(ENotify.CALLBACK_SERVER_METERS_INFO, 0u);
            if (o.m_oRecorder.m_nVersion > CStandInEngine.CLIENT_VERSION)
            {
                o.Notify(ENotify.CALLBACK_VERSION, (uint)o.m_oRecorder.m_nVersion);
            }
        }
        return o.m_bConnected;
    }

    /// <summary>
    /// True when the engine's recorder answers at a server number's address and port.
    /// </summary>
    private static bool Answers(CStandInEngine o, int nServer)
    {
        string sAddress;
        int nPort;
        o.ServerAddress(nServer, out sAddress, out nPort);
        return o.m_oRecorder.Answers(sAddress, nPort);
    }

    /// <summary>
    /// The command line's server, which the client opens under the number after its servers and
    /// groups, at this address and port, for this run (the configuration doesn't keep it).
    /// </summary>
    public void SetCmdLineConnection(stConnectionInfo* pInfo)
    {
        CStandInEngine o = Engine();
        o.m_sCmdLineAddress = new string(pInfo->sAddress);
        o.m_nCmdLinePort = pInfo->nPort;
    }

    public void Disconnect()
    {
        CStandInEngine o = Engine();
        o.m_sError = "";
        o.Disconnect();
        o.Notify(ENotify.CALLBACK_INTERNAL_INTERFACE_CHANGED, 0u);
    }

    /// <summary>
    /// Back to the state of a fresh start (idle logoff): disconnected, login shown.
    /// </summary>
    public void RestartFromZero()
    {
        Disconnect();
    }

    /// <summary>
    /// Stops painting and disconnects; the secondary monitor windows are hidden.
    /// </summary>
    public void ShutDown()
    {
        CStandInEngine o = Engine();
        o.Disconnect();
        o.m_oRenderer.Stop();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsConnected()
    {
        return Engine().m_bConnected;
    }

    /// <summary>
    /// Server or group number connected to, -1 when disconnected.
    /// </summary>
    public int GetServerNo()
    {
        return Engine().m_nServerNo;
    }

    public string GetLastError()
    {
        return Engine().m_sError;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsClientIot()
    {
        return Engine().m_bClientIot;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsClientSetupWizardDone()
    {
        CStandInEngine o = Engine();
        return !o.m_bConnected || o.m_oRecorder.m_bWizardDone;
    }

    /// <summary>
    /// The recorder still needs its setup wizard and the user may run it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsClientSetupWizardNeeded(int nServerNo)
    {
        CStandInEngine o = Engine();
        return o.m_bConnected && !o.m_oRecorder.m_bWizardDone && o.m_oUser.HasRight("General");
    }

    public int GetCameraCount()
    {
        return Engine().m_oCameras.Count;
    }

    public string GetCameraName(int nCamIdx)
    {
        CStandInCamera o = Engine().Camera(nCamIdx);
        return (o != null) ? o.m_sName : "";
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsCameraPtz(int nCamIdx)
    {
        CStandInCamera o = Engine().Camera(nCamIdx);
        return o != null && o.m_bPtz;
    }

    public void GetCameraStatus(int nCamIdx, stCameraStatus* pStatus)
    {
        CStandInCamera o = Engine().Camera(nCamIdx);
        pStatus->bConnected = (o != null) ? 1 : 0;
        pStatus->bRecording = (o != null && o.m_nFps > 0) ? 1 : 0;
        pStatus->nFps = (o != null) ? o.m_nFps : 0;
    }

    /// <summary>
    /// The connection's last error (a failed login), or none.
    /// </summary>
    public void GetCameraStatusDetails(int nCamIdx, stCameraStatusDetails* pDetails)
    {
        string sError = Engine().m_sError;
        pDetails->bError = (sError.Length > 0) ? 1 : 0;
        byte[] oText = System.Text.Encoding.Default.GetBytes(sError);
        int n = Math.Min(oText.Length, 255);
        for (int i = 0; i < n; i++)
        {
            pDetails->sError[i] = (sbyte)oText[i];
        }
        pDetails->sError[n] = 0;
    }

    public string GetLastAction(int nCamIdx)
    {
        CStandInCamera o = Engine().Camera(nCamIdx);
        return (o != null) ? o.m_sLastAction : "";
    }

    #region Selection, split, order

    public ESplitMode GetSplitMode()
    {
        return Engine().m_eSplitMode;
    }

    public void SetSplitMode(ESplitMode eSplitMode)
    {
        CStandInEngine o = Engine();
        o.m_eSplitMode = eSplitMode;
        o.m_oRenderer.Render();
    }

    private int Step(int nDirection)
    {
        CStandInEngine o = Engine();
        int n = o.m_nDisplayOrder.Length;
        if (n == 0)
        {
            return o.m_nSelectedCamera;
        }
        int nPos = Math.Max(0, Array.IndexOf(o.m_nDisplayOrder, o.m_nSelectedCamera));
        o.m_nSelectedCamera = o.m_nDisplayOrder[(nPos + nDirection + n) % n];
        o.m_oRenderer.Render();
        return o.m_nSelectedCamera;
    }

    /// <summary>
    /// Selects the camera after the selected one in display order and returns it.
    /// </summary>
    public int NextCamera()
    {
        return Step(1);
    }

    public int PreviousCamera()
    {
        return Step(-1);
    }

    /// <summary>
    /// Camera at a display position (as the connector process numbers them), which becomes the
    /// selected camera; the selection stays for a position out of range.
    /// </summary>
    public int GetCamIdx(int nDisplayPos)
    {
        CStandInEngine o = Engine();
        if (nDisplayPos >= 0 && nDisplayPos < o.m_nDisplayOrder.Length)
        {
            o.m_nSelectedCamera = o.m_nDisplayOrder[nDisplayPos];
            o.m_oRenderer.Render();
        }
        return o.m_nSelectedCamera;
    }

    /// <summary>
    /// Takes (bGet) or releases the camera order while the user reorders; painting waits for the
    /// release.
    /// </summary>
    public void IndirectionCriticaSection([MarshalAs(UnmanagedType.U1)] bool bGet)
    {
        CStandInEngine o = Engine();
        o.m_bIndirectionLocked = bGet;
        if (!bGet)
        {
            o.m_oRenderer.Render();
        }
    }

    /// <summary>
    /// Copies the display order (camera count entries) and the camera count of each of the ten
    /// display monitors.
    /// </summary>
    public void GetDisplayOrder(int[] pDisplayOrder, int[] pMonitorCameraCount)
    {
        CStandInEngine o = Engine();
        Array.Copy(o.m_nDisplayOrder, pDisplayOrder, Math.Min(o.m_nDisplayOrder.Length, pDisplayOrder.Length));
        Array.Copy(o.m_nMonitorCameraCount, pMonitorCameraCount, Math.Min(o.m_nMonitorCameraCount.Length, pMonitorCameraCount.Length));
    }

    public void SetDisplayOrder(int[] pDisplayOrder, int[] pMonitorCameraCount)
    {
        CStandInEngine o = Engine();
        o.NormalizeLayout(pDisplayOrder, pMonitorCameraCount);
        o.m_oRenderer.Render();
    }

    /// <summary>
    /// Which of the ten display monitors are in use (the main window is monitor 0).
    /// </summary>
    public bool[] GetMonitorEnabled()
    {
        return Engine().MonitorEnabled();
    }

    /// <summary>
    /// Paints (nEnable 1) or stops painting the video; nothing is painted under a configuration
    /// dialog.
    /// </summary>
    public void RefreshCameraVisibility(int nEnable, [MarshalAs(UnmanagedType.U1)] bool bInConfigDialog)
    {
        CStandInRenderer oRenderer = Engine().m_oRenderer;
        oRenderer.m_bEnabled = (nEnable != 0) && !bInConfigDialog;
        oRenderer.Render();
    }

    public void Resize(uint nWidth, uint nHeight)
    {
        Engine().m_oRenderer.Render();
    }

    public void SetHybridMode([MarshalAs(UnmanagedType.U1)] bool bHybrid)
    {
        Engine().m_bHybridMode = bHybrid;
    }

    public void SetTranscodingMode([MarshalAs(UnmanagedType.U1)] bool bTranscoding)
    {
        Engine().m_bTranscodingMode = bTranscoding;
    }

    /// <summary>
    /// The diagnostic commands: while on, camera names carry their frame rate and bit rate.
    /// </summary>
    public void SecretCommandsEnableState([MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        Engine().m_bSecretCommands = bEnable;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetSecretCommandsEnableState()
    {
        return Engine().m_bSecretCommands;
    }

    /// <summary>
    /// Bit rate of a camera in kbit/s.
    /// </summary>
    public int GetCameraBitrate(int nCamIdx)
    {
        CStandInCamera o = Engine().Camera(nCamIdx);
        return (o != null) ? o.m_nBitrateKbps : 0;
    }

    #endregion

    #region PTZ, presets, alarms

    private void PtzChanged()
    {
        CStandInEngine o = Engine();
        o.m_oRenderer.Render();
        o.Notify(ENotify.CALLBACK_PTZ_STATUS, 0u);
        o.Notify(ENotify.CALLBACK_INTERNAL_INTERFACE_CHANGED, 0u);
    }

    /// <summary>
    /// Starts a continuous move: nCode is PtzControl's direction (1 to 8, 9 zoom in, 10 zoom out).
    /// </summary>
    public void PtzStart(int nCamIdx, byte nCode)
    {
        CStandInEngine o = Engine();
        if (o.m_bConnected && o.m_oUser.HasCameraRight("Ptz", o.RecorderCamera(nCamIdx)))
        {
            o.m_oRecorder.PtzStart(o.RecorderCamera(nCamIdx), nCode);
        }
    }

    public void PtzStop(int nCamIdx)
    {
        CStandInEngine o = Engine();
        if (o.m_bConnected && o.m_oRecorder.PtzStop(o.RecorderCamera(nCamIdx)))
        {
            PtzChanged();
        }
    }

    public void PtzAbsolutePosition(int nCamIdx, float fPan, float fTilt, float fZoom, [MarshalAs(UnmanagedType.U1)] bool B_PAN, [MarshalAs(UnmanagedType.U1)] bool B_TILT, [MarshalAs(UnmanagedType.U1)] bool B_ZOOM)
    {
        CStandInEngine o = Engine();
        if (o.m_bConnected && o.m_oUser.HasCameraRight("Ptz", o.RecorderCamera(nCamIdx)) && o.m_oRecorder.PtzAbsolute(o.RecorderCamera(nCamIdx), fPan, fTilt, fZoom, B_PAN, B_TILT, B_ZOOM))
        {
            PtzChanged();
        }
    }

    public void EnableManual(int nCamIdx, [MarshalAs(UnmanagedType.U1)] bool bManual)
    {
        CStandInEngine o = Engine();
        if (o.m_bConnected && o.m_oUser.HasCameraRight("Ptz", o.RecorderCamera(nCamIdx)) && o.m_oRecorder.SetManual(o.RecorderCamera(nCamIdx), bManual))
        {
            PtzChanged();
        }
    }

    public void GetPtzState(int nCamIdx, out bool bManual, out float fPan, out float fTilt, out float fZoom)
    {
        CStandInEngine o = Engine();
        CStandInCamera oCamera = o.Camera(nCamIdx);
        bManual = oCamera != null && oCamera.m_bManual;
        o.m_oRecorder.PtzPosition(o.RecorderCamera(nCamIdx), out fPan, out fTilt, out fZoom);
    }

    public int GetPresetCount(int nCamIdx)
    {
        CStandInCamera o = Engine().Camera(nCamIdx);
        return (o != null && o.m_bPtz) ? o.m_oPresetNames.Count : 0;
    }

    public string GetPresetName(int nCamIdx, int nPreset)
    {
        CStandInCamera o = Engine().Camera(nCamIdx);
        return (o != null && nPreset >= 0 && nPreset < o.m_oPresetNames.Count) ? o.m_oPresetNames[nPreset] : "";
    }

    public void CallPreset(int nCamIdx, int nPreset)
    {
        CStandInEngine o = Engine();
        if (o.m_bConnected && o.m_oUser.HasCameraRight("Ptz", o.RecorderCamera(nCamIdx)) && o.m_oRecorder.CallPreset(o.RecorderCamera(nCamIdx), nPreset))
        {
            PtzChanged();
        }
    }

    /// <summary>
    /// Joystick: a move session starts on a camera, then each move deflects it by the axes
    /// (-100 to 100 for pan, tilt and zoom, 5 degrees or zoom steps at full deflection).
    /// </summary>
    public void StartJoystickPtzMove(int nCamIdx)
    {
        Engine().m_nJoystickCamera = nCamIdx;
    }

    public void JoystickPtzMove(int nCamIdx, int nPan, int nTilt, int nZoom)
    {
        CStandInEngine o = Engine();
        if (o.m_bConnected && o.m_nJoystickCamera == nCamIdx && o.m_oUser.HasCameraRight("Ptz", o.RecorderCamera(nCamIdx)) && o.m_oRecorder.PtzMoveBy(o.RecorderCamera(nCamIdx), nPan * 0.05f, nTilt * 0.05f, nZoom * 0.05f))
        {
            PtzChanged();
        }
    }

    /// <summary>
    /// Commands for a camera of the recorder: 9 ends a mouse PTZ drag on the video (the drag
    /// moves the camera by its length, a whole window width being 90 degrees of pan and a height
    /// 45 of tilt), 10 is a mouse wheel turn (nParam1 the signed delta, 120 per notch, 5 zoom
    /// steps a notch). Other commands are not the recorder's.
    /// </summary>
    public void SendMessageToServer(int nCamIdx, uint nMessage, uint nParam1, uint nParam2, double dParam1, double dParam2, void* pData1, void* pData2)
    {
        CStandInEngine o = Engine();
        if (!o.m_bConnected || !o.m_oUser.HasCameraRight("Ptz", o.RecorderCamera(nCamIdx)))
        {
            return;
        }
        bool bDone = false;
        if (nMessage == 9u)
        {
            float fPan, fTilt;
            if (o.m_oRenderer.TakeMouseDrag(out fPan, out fTilt))
            {
                bDone = o.m_oRecorder.PtzMoveBy(o.RecorderCamera(nCamIdx), fPan * 90f, -fTilt * 45f, 0f);
            }
        }
        else if (nMessage == 10u)
        {
            bDone = o.m_oRecorder.PtzMoveBy(o.RecorderCamera(nCamIdx), 0f, 0f, (int)nParam1 / 120f * 5f);
        }
        if (bDone)
        {
            PtzChanged();
        }
    }

    public int GetAlarmInputCount()
    {
        return Engine().m_bConnected ? Engine().m_oRecorder.m_oInputNames.Count : 0;
    }

    public int GetAlarmOutputCount()
    {
        return Engine().m_bConnected ? Engine().m_oRecorder.m_oOutputNames.Count : 0;
    }

    public string GetAlarmInputName(int nInput)
    {
        return Engine().m_oRecorder.m_oInputNames[nInput];
    }

    public string GetAlarmOutputName(int nOutput)
    {
        return Engine().m_oRecorder.m_oOutputNames[nOutput];
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetAlarmOutputReliability(int nOutput)
    {
        return Engine().m_oRecorder.m_oOutputReliability[nOutput];
    }

    /// <summary>
    /// Pin states as bit masks: outputs 0-31 and 32-63, inputs 0-31 and 32-63.
    /// </summary>
    public void GetAlarmStates(uint* pOutputLow, uint* pOutputHi, uint* pInputLow, uint* pInputHi)
    {
        CStandInEngine o = Engine();
        *pOutputLow = o.m_bConnected ? o.m_oRecorder.m_nOutputStates : 0u;
        *pOutputHi = 0u;
        *pInputLow = o.m_bConnected ? o.m_oRecorder.m_nInputStates : 0u;
        *pInputHi = 0u;
    }

    /// <summary>
    /// Switches an alarm output of the recorder (nType 0: a plain output) for a user with the
    /// output right; the new pin states are reported through CALLBACK_ALARM_PINS.
    /// </summary>
    public void DigitalIO(int nCamIdx, int nOutput, int nType, [MarshalAs(UnmanagedType.U1)] bool bState)
    {
        CStandInEngine o = Engine();
        if (o.m_bConnected && o.m_oUser.HasRight("Output") && o.m_oRecorder.SetOutput(nOutput, bState))
        {
            o.Notify(ENotify.CALLBACK_ALARM_PINS, 0u);
        }
    }

    #endregion

    #region Meters and licence

    /// <summary>
    /// The recorder's meters in percent, and the frame rate of each camera.
    /// </summary>
    public void GetMeters(out int nMemory, out int nCpu, out int nNetwork, out int nHdd, out int nFpsLoad, out int[] nFpsDetail)
    {
        CStandInEngine o = Engine();
        CStandInRecorder r = o.m_oRecorder;
        nMemory = o.m_bConnected ? r.m_nMemoryUsage : 0;
        nCpu = o.m_bConnected ? r.m_nCpuUsage : 0;
        nNetwork = o.m_bConnected ? r.NetworkUsagePercent() : 0;
        nHdd = o.m_bConnected ? r.DiskUsagePercent() : 0;
        nFpsLoad = o.m_bConnected ? r.FpsLoadPercent() : 0;
        nFpsDetail = new int[o.m_oCameras.Count];
        for (int i = 0; i < nFpsDetail.Length; i++)
        {
            nFpsDetail[i] = o.Camera(i).m_nFps;
        }
    }

    /// <summary>
    /// The recorder's licence: 0 in its trial (with the days left), 2 expired.
    /// </summary>
    public int GetLicenseState(out int nDaysLeft)
    {
        return Engine().m_oRecorder.LicenseState(out nDaysLeft);
    }

    /// <summary>
    /// Asks the recorder to activate its licence with a key; it always refuses.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool RequestActivation(string sKey)
    {
        return Engine().m_oRecorder.Activate(sKey);
    }

    /// <summary>
    /// Permissions of the logged-in user (none while disconnected); the pointer stays valid for
    /// the engine's life.
    /// </summary>
    public CUserPermissionManager* GetUserPermissionManager()
    {
        return Engine().m_pPermissions;
    }

    #endregion
}
