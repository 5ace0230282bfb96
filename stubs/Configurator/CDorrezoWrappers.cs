/*
 * Stand-in for the engine wrapper functions that the camera form calls unqualified
 * (CDorrezoLiveViewerWrapper_*, CDorrezoSystemConnectionWrapper_*,
 * CDorrezoUserPermissionManagerWrapper_*; ConfiguratorDefines.cs imports them for every file).
 * Each forwards to the stand-in doing the work, the same one Module1's spelling reaches.
 */
using System;
using System.Runtime.InteropServices;

internal static class CDorrezoWrappers
{
    internal static unsafe void CDorrezoLiveViewerWrapper_Connect(CVstLiveViewer* pViewer, ENetworkType eNetworkType, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword, ERtspTunneling eRtspTunneling)
    {
        Module1.ConnectLiveViewer(pViewer, eNetworkType, pAddress, nPort, nCamNo, pUsername, pPassword, eRtspTunneling);
    }

    internal static unsafe void CDorrezoLiveViewerWrapper_LiveView(CVstLiveViewer* pViewer)
    {
        Module1.StartLiveViewer(pViewer);
    }

    internal static unsafe void CDorrezoLiveViewerWrapper_Disconnect(CVstLiveViewer* pViewer)
    {
        Module1.StopLiveViewer(pViewer);
    }

    internal static unsafe void CDorrezoLiveViewerWrapper_StartPtzContinuous(CVstLiveViewer* pViewer, byte nDirection)
    {
        Module1.StartContinuousPtz(pViewer, nDirection);
    }

    internal static unsafe void CDorrezoLiveViewerWrapper_StopPtzContinuous(CVstLiveViewer* pViewer)
    {
        Module1.StopContinuousPtz(pViewer);
    }

    internal static unsafe void CDorrezoLiveViewerWrapper_SetPtzPositions(CVstLiveViewer* pViewer, float fPan, float fTilt, float fZoom, [MarshalAs(UnmanagedType.U1)] bool bPan, [MarshalAs(UnmanagedType.U1)] bool bTilt, [MarshalAs(UnmanagedType.U1)] bool bZoom)
    {
        Module1.SetPtzAbsolutePosition(pViewer, fPan, fTilt, fZoom, bPan, bTilt, bZoom);
    }

    internal static unsafe void CDorrezoLiveViewerWrapper_ExecuteCamOsdMenu(CVstLiveViewer* pViewer, ECamOsdMenu eKey)
    {
        pViewer->Object().CameraCommand("OSD " + eKey);
    }

    internal static unsafe void CDorrezoLiveViewerWrapper_ExecuteLensControl(CVstLiveViewer* pViewer, ELensCmd eCommand)
    {
        pViewer->Object().CameraCommand("Lens " + eCommand);
    }

    internal static unsafe ECamType CDorrezoSystemConnectionWrapper_GetCameraType(CVstSystemConnectionWrapper* pConnection, int nCamNo)
    {
        return Module1.GetSystemCameraType(pConnection, nCamNo);
    }

    internal static unsafe void CDorrezoSystemConnectionWrapper_TestWatchdog(CVstSystemConnectionWrapper* pConnection)
    {
        pConnection->Object().TestWatchdog();
    }

    internal static unsafe int CDorrezoUserPermissionManagerWrapper_EnableSingleCameraView(CUserPermissionManager* pManager, int nPreferredCamNo)
    {
        return pManager->Connection().FirstAllowedCamera("Ptz", nPreferredCamNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CDorrezoUserPermissionManagerWrapper_IsUserPermitted(CUserPermissionManager* pManager, int nCamNo)
    {
        return pManager->Connection().CameraAllowed("Ptz", nCamNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CDorrezoUserPermissionManagerWrapper_IsCameraAvailable(CUserPermissionManager* pManager, int nCamNo)
    {
        return Module1.bvj(pManager, nCamNo);
    }
}
