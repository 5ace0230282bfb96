/*
 * Stand-in for the configurator's Module1: the native engine and C runtime functions that the
 * schedule, system, preset, profile, recording, user and activation forms and the configuration
 * base forms call by their obfuscated names. Each forwards to the one stand-in doing the work
 * (StandInObjects, ConfigConnection, ConfigLiveViewer, LinkedList, StandInConfig); the other
 * spellings of the same calls are in NativeMethods, Imports and CDorrezoWrappers.
 */
using System;
using System.Runtime.InteropServices;

internal static partial class Module1
{
    private static readonly Random m_oRandom = new Random();

    #region C runtime and Windows

    internal static unsafe void* @new(ulong nSize)
    {
        return CStandInObjects.Alloc(nSize);
    }

    internal static unsafe void delete(void* p, ulong nSize)
    {
        CStandInObjects.Release(p);
    }

    internal static unsafe void* cis(ulong nSize)
    {
        return CStandInObjects.Alloc(nSize);
    }

    internal static unsafe void cit(void* p)
    {
        CStandInObjects.Release(p);
    }

    /// <summary>
    /// Unlike the C runtime's strcpy_s, this returns no errno_t. The source is first read into a
    /// managed string, and CopyString then writes it into the nSize bytes at pDst.
    /// </summary>
    internal static unsafe void strcpy_s(sbyte* pDst, ulong nSize, sbyte* pSrc)
    {
        CStandInObjects.CopyString(pDst, nSize, CStandInObjects.ReadString(pSrc));
    }

    internal static unsafe void bde(sbyte* pDst, uint nSize, string sSrc)
    {
        CStandInObjects.CopyString(pDst, nSize, sSrc);
    }

    internal static uint GetTickCount()
    {
        return (uint)Environment.TickCount;
    }

    /// <summary>
    /// The range matches the C runtime's rand with RAND_MAX 0x7FFF (0 to 32767), but the sequence
    /// differs. The shared Random is seeded once per run and there is no srand, so each run gives
    /// different numbers, unlike rand, whose sequence stays fixed until srand is called.
    /// </summary>
    internal static int rand()
    {
        return m_oRandom.Next(0, 0x8000);
    }

    /// <summary>
    /// Activates the form of the handle.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetForegroundWindow(HWND__* hWnd)
    {
        // Unlike the Windows call, which takes any top-level window handle, this only finds a
        // handle that belongs to a WinForms Form in this process. Any other handle gives false,
        // and a form that is found is activated and reported as true.
        System.Windows.Forms.Form oForm = System.Windows.Forms.Control.FromHandle((IntPtr)hWnd) as System.Windows.Forms.Form;
        if (oForm == null)
        {
            return false;
        }
        oForm.Activate();
        return true;
    }

    #endregion

    #region Linked list

    internal static unsafe CLinkedList* ConstructLinkedList(CLinkedList* pList)
    {
        return CLinkedList.Construct(pList);
    }

    internal static unsafe void InitializeLinkedList(CLinkedList* pList, int nElementSize)
    {
        pList->Initialize(nElementSize);
    }

    /// <summary>
    /// Sets the list's export functions, which the managed list does not need.
    /// </summary>
    internal static unsafe void SetLinkedListExportFunctions(CLinkedList* pList)
    {
    }

    internal static unsafe int GetLinkedListCount(CLinkedList* pList)
    {
        return pList->Count();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetLinkedListItem(CLinkedList* pList, int nIndex, void* pElement)
    {
        return pList->GetAt(nIndex, pElement);
    }

    internal static unsafe void SetLinkedListItem(CLinkedList* pList, int nIndex, void* pElement)
    {
        pList->SetAt(nIndex, pElement);
    }

    internal static unsafe void RemoveLinkedListItem(CLinkedList* pList, int nIndex)
    {
        pList->RemoveAt(nIndex);
    }

    internal static unsafe void SwapLinkedListItems(CLinkedList* pList, int nIndex1, int nIndex2)
    {
        pList->Swap(nIndex1, nIndex2);
    }

    #endregion

    #region Configuration records

    internal static unsafe void CopyServerConfiguration(CConfigServerSystem* pSource, CConfigServerSystem* pDestination, [MarshalAs(UnmanagedType.U1)] bool bKeepAppendices)
    {
        pSource->Object().CopyTo(pDestination->Object());
    }

    /// <summary>
    /// Reads the e-mail, push and FTP notification settings of a configuration (SystemRecords).
    /// </summary>
    internal static unsafe void ReadEmailSettings(CConfigServerSystem* pConfig, stCfgFileEmailSettings* pSettings)
    {
        pConfig->Object().Email(pSettings, false);
    }

    internal static unsafe void ReadPushSettings(CConfigServerSystem* pConfig, stCfgFilePushSettings* pSettings)
    {
        pConfig->Object().Push(pSettings, false);
    }

    internal static unsafe void ReadFtpSettings(CConfigServerSystem* pConfig, stCfgFileFtpSettings* pSettings)
    {
        pConfig->Object().Ftp(pSettings, false);
    }

    /// <summary>
    /// Clears a camera's presets, adds one and resets its profiles (CameraPlanRecords).
    /// </summary>
    internal static unsafe void ClearCameraPresets(CConfigServerSystem* pConfig, int nCamNo)
    {
        pConfig->Object().Plan(nCamNo).m_oPresets.Clear();
    }

    internal static unsafe void AddCameraPreset(CConfigServerSystem* pConfig, int nCamNo, stCfgFilePreset* pPreset)
    {
        pConfig->Object().Plan(nCamNo).m_oPresets.Add(CStandInPreset.FromRecord(pPreset));
    }

    internal static unsafe void ResetCameraProfiles(CConfigServerSystem* pConfig, int nCamNo)
    {
        pConfig->Object().Plan(nCamNo).ResetProfiles();
    }

    #endregion

    #region System connection

    internal static unsafe void SetSystemConnectionInfo(CVstSystemConnectionWrapper* pConnection, ENetworkType eNetworkType, sbyte* pAddress, int nPort, sbyte* pUsername, sbyte* pPassword,
        [MarshalAs(UnmanagedType.U1)] bool b1, [MarshalAs(UnmanagedType.U1)] bool b2, [MarshalAs(UnmanagedType.U1)] bool b3)
    {
        pConnection->SetServer(pAddress, nPort, pUsername, pPassword);
    }

    internal static unsafe ECamType GetSystemCameraType(CVstSystemConnectionWrapper* pConnection, int nCamNo)
    {
        return pConnection->Object().CameraType(nCamNo);
    }

    /// <summary>
    /// The recorder's licence: unregistered, with the days left of its trial, and its registration
    /// data (SystemServices).
    /// </summary>
    internal static unsafe EErr bmk(CVstSystemConnectionWrapper* pConnection, stLicenseInfo* pLicenseInfo, stRegInfo* pRegInfo)
    {
        bni(pConnection, pLicenseInfo);
        CStandInSystemServices.RegInfo(pRegInfo);
        return EErr.OK;
    }

    /// <summary>
    /// The licence's limits of fixed, PTZ and analytics (recording) cameras: every camera while
    /// the trial runs, none once it has expired.
    /// </summary>
    internal static unsafe void bni(CVstSystemConnectionWrapper* pConnection, stLicenseInfo* pLicenseInfo)
    {
        if (pLicenseInfo != null)
        {
            bool bExpired = CStandInRecorder.Instance().LicenseState(out pLicenseInfo->nDaysLeft) == CStandInRecorder.LICENSE_EXPIRED;
            pLicenseInfo->bRegistered = 0;
            pLicenseInfo->nCameraCount = bExpired ? 0 : CStandInConfig.MAX_CAMERAS;
            pLicenseInfo->nPtzCount = pLicenseInfo->nCameraCount;
            pLicenseInfo->nAnalyticsCount = pLicenseInfo->nCameraCount;
        }
    }

    /// <summary>
    /// Record resolutions a camera supports (CameraPlanRecords).
    /// </summary>
    internal static unsafe EErr GetSupportedRecordResolutions(CVstSystemConnectionWrapper* pConnection, int nCamNo, stSupportedRecordRes* pResolutions)
    {
        return CStandInCameraPlan.SupportedRecordRes(nCamNo, pResolutions);
    }

    /// <summary>
    /// The recorder's ports as its configuration holds them (SystemRecords).
    /// </summary>
    internal static unsafe void GetNetworkSettings(CVstSystemConnectionWrapper* pConnection, stNetworkSettings* pNetworkSettings)
    {
        if (pNetworkSettings != null)
        {
            pConnection->Object().m_oServerConfig.Network(pNetworkSettings, false);
        }
    }

    internal static unsafe CVstErrorMessage* bws(CVstErrorMessage* pErrorMessage)
    {
        return pErrorMessage;
    }

    #endregion

    #region Live viewer

    internal static unsafe void ConnectLiveViewer(CVstLiveViewer* pViewer, ENetworkType eNetworkType, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword, ERtspTunneling eRtspTunneling)
    {
        pViewer->Connect(pAddress, nPort, nCamNo, pUsername, pPassword);
    }

    internal static unsafe void StartLiveViewer(CVstLiveViewer* pViewer)
    {
        pViewer->Object().Start();
    }

    internal static unsafe void StopLiveViewer(CVstLiveViewer* pViewer)
    {
        pViewer->Object().Stop();
    }

    internal static unsafe void SetLiveViewerWizardMode(CVstLiveViewer* pViewer, [MarshalAs(UnmanagedType.U1)] bool bWizardMode)
    {
        pViewer->Object().m_bWizardMode = bWizardMode;
    }

    /// <summary>
    /// The stand-in recorder's cameras move continuously, so the viewer never asks for the
    /// unidirectional PTZ mode.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsUnidirectionalPtzMode(CVstLiveViewer* pViewer)
    {
        return false;
    }

    internal static unsafe void SendJoystickPtz(CVstLiveViewer* pViewer, int nPan, int nTilt, int nZoom)
    {
        pViewer->Object().Joystick(nPan, nTilt, nZoom);
    }

    /// <summary>
    /// Joystick event 0: the stick is back at rest.
    /// </summary>
    internal static unsafe void StopJoystickPtz(CVstLiveViewer* pViewer)
    {
        pViewer->Object().PtzStop();
    }

    internal static unsafe void StartContinuousPtz(CVstLiveViewer* pViewer, byte nDirection)
    {
        pViewer->Object().PtzStart(nDirection);
    }

    internal static unsafe void StopContinuousPtz(CVstLiveViewer* pViewer)
    {
        pViewer->Object().PtzStop();
    }

    internal static unsafe void CallPtzPreset(CVstLiveViewer* pViewer, int nPreset)
    {
        pViewer->Object().CallPreset(nPreset);
    }

    internal static unsafe void SetPtzAbsolutePosition(CVstLiveViewer* pViewer, float fPan, float fTilt, float fZoom, [MarshalAs(UnmanagedType.U1)] bool bPan, [MarshalAs(UnmanagedType.U1)] bool bTilt, [MarshalAs(UnmanagedType.U1)] bool bZoom)
    {
        pViewer->Object().PtzAbsolute(fPan, fTilt, fZoom, bPan, bTilt, bZoom);
    }

    internal static unsafe void SendMousePtzCommand(CVstLiveViewer* pViewer, int nCmd, int x1, int y1, int x2, int y2, int nWidth, int nHeight)
    {
        pViewer->Object().MouseCommand(nCmd, x1, y1, x2, y2, nWidth, nHeight);
    }

    #endregion

    #region Display windows and joystick

    internal static unsafe void SetJoystickWindow(CVstJoystickWrapper* pJoystick, HWND__* hWnd)
    {
        pJoystick->m_hWnd = (IntPtr)hWnd;
    }

    internal static unsafe void AddDisplayWindow(CDisplayWindowList* pList, HWND__* hWnd, [MarshalAs(UnmanagedType.U1)] bool bKeepRatio, [MarshalAs(UnmanagedType.U1)] bool bEnableTextOverlay)
    {
        CStandInLiveViewer o = pList->Viewer();
        if (!o.m_oWindows.Contains((IntPtr)hWnd))
        {
            o.m_oWindows.Add((IntPtr)hWnd);
        }
        o.Render();
    }

    internal static unsafe void RemoveDisplayWindow(CDisplayWindowList* pList, HWND__* hWnd)
    {
        pList->Viewer().m_oWindows.Remove((IntPtr)hWnd);
    }

    internal static unsafe void RemoveAllDisplayWindows(CDisplayWindowList* pList)
    {
        pList->Viewer().m_oWindows.Clear();
    }

    internal static unsafe void PaintAllDisplayWindowsBlack(CDisplayWindowList* pList)
    {
        pList->Viewer().PaintBlack();
    }

    #endregion

    #region User permissions

    /// <summary>
    /// The camera is licensed and exists.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bvj(CUserPermissionManager* pManager, int nCamNo)
    {
        return pManager->Connection().CameraAvailable(nCamNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCameraAllowedForSchedule(CUserPermissionManager* pManager, int nCamNo)
    {
        return pManager->Connection().CameraAllowed("Schedule", nCamNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCameraAllowedForPreset(CUserPermissionManager* pManager, int nCamNo)
    {
        return pManager->Connection().CameraAllowed("Preset", nCamNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCameraAllowedForProfile(CUserPermissionManager* pManager, int nCamNo)
    {
        return pManager->Connection().CameraAllowed("Profile", nCamNo);
    }

    internal static unsafe int GetScheduleCamera(CUserPermissionManager* pManager, int nPreferredCamNo)
    {
        return pManager->Connection().FirstAllowedCamera("Schedule", nPreferredCamNo);
    }

    internal static unsafe int GetPresetCamera(CUserPermissionManager* pManager, int nPreferredCamNo)
    {
        return pManager->Connection().FirstAllowedCamera("Preset", nPreferredCamNo);
    }

    internal static unsafe int GetProfileCamera(CUserPermissionManager* pManager, int nPreferredCamNo)
    {
        return pManager->Connection().FirstAllowedCamera("Profile", nPreferredCamNo);
    }

    #endregion
}
