/*
 * Stand-in for the configurator's Imports and Native classes: the engine and heap calls of the
 * general and video adjust forms under their own names. Each forwards to the stand-in doing the
 * work, the same one Module1's spelling of the call reaches.
 */
using System;
using System.Runtime.InteropServices;

internal static class Native
{
    internal static unsafe void* @new(ulong nSize)
    {
        return Module1.@new(nSize);
    }

    internal static unsafe void delete(void* p, ulong nSize)
    {
        Module1.delete(p, nSize);
    }

    internal static unsafe void* Alloc(ulong nSize)
    {
        return Module1.cis(nSize);
    }
}

internal static class Imports
{
    /// <summary>
    /// Unlike the C runtime's strcpy_s, which returns an errno_t, this returns nothing, so a copy
    /// that does not fit cannot be reported to the caller. Module1.strcpy_s does the copying.
    /// </summary>
    internal static unsafe void strcpy_s(sbyte* pDst, ulong nSize, sbyte* pSrc)
    {
        Module1.strcpy_s(pDst, nSize, pSrc);
    }

    #region Configuration records

    internal static unsafe CConfigServerValidator* ConstructConfigServerValidator(CConfigServerValidator* pValidator)
    {
        return CConfigServerValidator.Construct(pValidator);
    }

    internal static unsafe int GetMaxCameraCount(CConfigServerValidator* pValidator)
    {
        return pValidator->MaxCameraCount();
    }

    internal static unsafe CConfigServerSystem* ConstructConfigServerSystem(CConfigServerSystem* pConfig)
    {
        return CConfigServerSystem.Construct(pConfig);
    }

    /// <summary>
    /// Empties a configuration: no cameras, every record at its default.
    /// </summary>
    internal static unsafe void InitConfigServerSystem(CConfigServerSystem* pConfig)
    {
        new CStandInConfig().CopyTo(pConfig->Object());
    }

    internal static unsafe void CopyConfigServerSystem(CConfigServerSystem* pSource, CConfigServerSystem* pDestination, [MarshalAs(UnmanagedType.U1)] bool bKeepAppendices)
    {
        Module1.CopyServerConfiguration(pSource, pDestination, bKeepAppendices);
    }

    #endregion

    #region System connection and permissions

    internal static unsafe ECamType GetCameraType(CVstSystemConnectionWrapper* pConnection, int nCamNo)
    {
        return Module1.GetSystemCameraType(pConnection, nCamNo);
    }

    /// <summary>
    /// Discovery of network cameras; no camera answers on this machine's network, so none is
    /// reported.
    /// </summary>
    internal static unsafe void StartCameraDiscovery(CVstSystemConnectionWrapper* pConnection)
    {
    }

    internal static unsafe void SetVideoAdjustment(CVstSystemConnectionWrapper* pConnection, int nCamNo, [MarshalAs(UnmanagedType.U1)] bool bBrightness, int nBrightness,
        [MarshalAs(UnmanagedType.U1)] bool bContrast, int nContrast, [MarshalAs(UnmanagedType.U1)] bool bSaturation, int nSaturation)
    {
        pConnection->Object().SetVideoAdjustment(nCamNo, bBrightness, nBrightness, bContrast, nContrast, bSaturation, nSaturation);
    }

    internal static unsafe int GetAccessibleCamera(CUserPermissionManager* pManager, int nPreferredCamNo)
    {
        return pManager->Connection().FirstAllowedCamera("General", nPreferredCamNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasCameraAccess(CUserPermissionManager* pManager, int nCamNo)
    {
        return pManager->Connection().CameraAllowed("General", nCamNo);
    }

    #endregion

    #region Live viewer

    internal static unsafe void LiveViewerSetServer(CVstLiveViewer* pViewer, ENetworkType eNetworkType, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword, ERtspTunneling eRtspTunneling)
    {
        Module1.ConnectLiveViewer(pViewer, eNetworkType, pAddress, nPort, nCamNo, pUsername, pPassword, eRtspTunneling);
    }

    internal static unsafe void LiveViewerStart(CVstLiveViewer* pViewer)
    {
        Module1.StartLiveViewer(pViewer);
    }

    internal static unsafe void LiveViewerStop(CVstLiveViewer* pViewer)
    {
        Module1.StopLiveViewer(pViewer);
    }

    internal static unsafe void LiveViewerSetVideoSource(CVstLiveViewer* pViewer, int nCamNo)
    {
        NativeMethods.LiveViewerSetVideoSource(pViewer, nCamNo);
    }

    #endregion
}
