/*
 * Stand-in for the configurator's NativeMethods: the engine calls of the wizard, alarm, tour,
 * bridge and pattern forms under their own names. Each forwards to the stand-in doing the work,
 * the same one Module1's spelling of the call reaches.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Several engine spellings share one target, so LiveViewerConnect, DorrezoLiveViewer_Attach and
/// showAccessPtz all open a viewer through Module1.ConnectLiveViewer, and the Start, Stop and PTZ
/// groups pair up the same way. Camera permissions are checked by right name: the UserPermission
/// calls use "Alarm" (bridging uses "Bridge"), and the CDorrezoUserPermissionManager calls use
/// "Tour", while both availability-for-licence checks go to Module1.bvj. The bridge calls only set
/// the struct's byte flags to 1 or 0. The display system calls do nothing when they are given a
/// null pointer.
/// </summary>
internal static class NativeMethods
{
    #region Memory and strings

    internal static unsafe void* @new(ulong nSize)
    {
        return Module1.@new(nSize);
    }

    internal static unsafe void delete(void* p, ulong nSize)
    {
        Module1.delete(p, nSize);
    }

    internal static unsafe void strcpy_s(sbyte* pDst, ulong nSize, sbyte* pSrc)
    {
        Module1.strcpy_s(pDst, nSize, pSrc);
    }

    internal static unsafe CConfigServerValidator* CreateConfigValidator()
    {
        return CConfigServerValidator.Construct((CConfigServerValidator*)Module1.@new((ulong)sizeof(CConfigServerValidator)));
    }

    #endregion

    #region Live viewer

    internal static unsafe void LiveViewerConnect(CVstLiveViewer* pViewer, ENetworkType eNetworkType, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword, ERtspTunneling eRtspTunneling)
    {
        Module1.ConnectLiveViewer(pViewer, eNetworkType, pAddress, nPort, nCamNo, pUsername, pPassword, eRtspTunneling);
    }

    internal static unsafe void DorrezoLiveViewer_Attach(CVstLiveViewer* pViewer, ENetworkType eNetworkType, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword, ERtspTunneling eRtspTunneling)
    {
        Module1.ConnectLiveViewer(pViewer, eNetworkType, pAddress, nPort, nCamNo, pUsername, pPassword, eRtspTunneling);
    }

    internal static unsafe void showAccessPtz(CVstLiveViewer* pViewer, ENetworkType eNetworkType, sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword, ERtspTunneling eRtspTunneling)
    {
        Module1.ConnectLiveViewer(pViewer, eNetworkType, pAddress, nPort, nCamNo, pUsername, pPassword, eRtspTunneling);
    }

    internal static unsafe void LiveViewerStart(CVstLiveViewer* pViewer)
    {
        Module1.StartLiveViewer(pViewer);
    }

    internal static unsafe void DorrezoLiveViewer_Initialize(CVstLiveViewer* pViewer)
    {
        Module1.StartLiveViewer(pViewer);
    }

    internal static unsafe void enterPtzCamera(CVstLiveViewer* pViewer)
    {
        Module1.StartLiveViewer(pViewer);
    }

    internal static unsafe void LiveViewerDisconnect(CVstLiveViewer* pViewer)
    {
        Module1.StopLiveViewer(pViewer);
    }

    internal static unsafe void LiveViewerDeleteCamera(CVstLiveViewer* pViewer)
    {
        Module1.StopLiveViewer(pViewer);
    }

    internal static unsafe void DorrezoLiveViewer_Detach(CVstLiveViewer* pViewer)
    {
        Module1.StopLiveViewer(pViewer);
    }

    internal static unsafe void LiveViewerPtzStart(CVstLiveViewer* pViewer, byte nDirection)
    {
        Module1.StartContinuousPtz(pViewer, nDirection);
    }

    internal static unsafe void ptzControl(CVstLiveViewer* pViewer, byte nDirection)
    {
        Module1.StartContinuousPtz(pViewer, nDirection);
    }

    internal static unsafe void LiveViewerPtzStop(CVstLiveViewer* pViewer)
    {
        Module1.StopContinuousPtz(pViewer);
    }

    internal static unsafe void ptzStop(CVstLiveViewer* pViewer)
    {
        Module1.StopContinuousPtz(pViewer);
    }

    internal static unsafe void LiveViewerPtzAbsolute(CVstLiveViewer* pViewer, float fPan, float fTilt, float fZoom, [MarshalAs(UnmanagedType.U1)] bool bPan, [MarshalAs(UnmanagedType.U1)] bool bTilt, [MarshalAs(UnmanagedType.U1)] bool bZoom)
    {
        Module1.SetPtzAbsolutePosition(pViewer, fPan, fTilt, fZoom, bPan, bTilt, bZoom);
    }

    internal static unsafe void ptzGotoAbsoluteSimple(CVstLiveViewer* pViewer, float fPan, float fTilt, float fZoom, [MarshalAs(UnmanagedType.U1)] bool bPan, [MarshalAs(UnmanagedType.U1)] bool bTilt, [MarshalAs(UnmanagedType.U1)] bool bZoom)
    {
        Module1.SetPtzAbsolutePosition(pViewer, fPan, fTilt, fZoom, bPan, bTilt, bZoom);
    }

    /// <summary>
    /// The camera whose video source a settings form describes now; -1 for none.
    /// </summary>
    internal static unsafe void LiveViewerSetVideoSource(CVstLiveViewer* pViewer, int nCamNo)
    {
        pViewer->Object().SetSource(nCamNo);
    }

    /// <summary>
    /// The PTZ line settings of the camera being set up; the stand-in recorder's cameras are
    /// reached without them, so the viewer keeps none.
    /// </summary>
    internal static unsafe void LiveViewerSetPtzSettings(CVstLiveViewer* pViewer, int nProtocolId, int nSerialPort, int nBaudRate)
    {
    }

    #endregion

    #region System connection and permissions

    internal static unsafe void SystemConnectionGetBrands(CVstSystemConnectionWrapper* pConnection, Action<int, string, bool, bool, bool> fnAdd)
    {
        pConnection->Object().Brands(fnAdd);
    }

    internal static unsafe void SystemConnectionGetModels(CVstSystemConnectionWrapper* pConnection, Action<int, int, string, bool, bool> fnAdd)
    {
        pConnection->Object().Models(fnAdd);
    }

    internal static unsafe void SystemConnectionGetProtocols(CVstSystemConnectionWrapper* pConnection, Action<int, int, string, bool, bool, bool, bool, bool, bool, bool> fnAdd)
    {
        pConnection->Object().Protocols(fnAdd);
    }

    internal static unsafe ECamType SystemConnectionGetCameraType(CVstSystemConnectionWrapper* pConnection, int nCamNo)
    {
        return Module1.GetSystemCameraType(pConnection, nCamNo);
    }

    internal static unsafe ECamType CDorrezoSystemConnectionWrapper_GetOemType(CVstSystemConnectionWrapper* pConnection, int nCamNo)
    {
        return Module1.GetSystemCameraType(pConnection, nCamNo);
    }

    /// <summary>
    /// Stops a camera's tour: the camera stops moving.
    /// </summary>
    internal static unsafe void CDorrezoSystemConnectionWrapper_TourStop(CVstSystemConnectionWrapper* pConnection, int nCamNo)
    {
        CStandInRecorder.Instance().PtzStop(nCamNo);
    }

    internal static unsafe int UserPermissionGetValidCamera(CUserPermissionManager* pManager, int nPreferredCamNo)
    {
        return pManager->Connection().FirstAllowedCamera("Alarm", nPreferredCamNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UserPermissionIsCameraAllowed(CUserPermissionManager* pManager, int nCamNo)
    {
        return pManager->Connection().CameraAllowed("Alarm", nCamNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UserPermissionIsCameraAvailable(CUserPermissionManager* pManager, int nCamNo)
    {
        return Module1.bvj(pManager, nCamNo);
    }

    /// <summary>
    /// The user may bridge the camera (the bridge right on it).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UserPermissionIsBridgeAllowed(CUserPermissionManager* pManager, int nCamNo)
    {
        return pManager->Connection().CameraAllowed("Bridge", nCamNo);
    }

    internal static unsafe int CDorrezoUserPermissionManager_GetAvailableCameraNo(CUserPermissionManager* pManager, int nPreferredCamNo)
    {
        return pManager->Connection().FirstAllowedCamera("Tour", nPreferredCamNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CDorrezoUserPermissionManager_IsCameraAvailableForRolesAndNW(CUserPermissionManager* pManager, int nCamNo)
    {
        return pManager->Connection().CameraAllowed("Tour", nCamNo);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CDorrezoUserPermissionManager_IsCameraAvailableForLicense(CUserPermissionManager* pManager, int nCamNo)
    {
        return Module1.bvj(pManager, nCamNo);
    }

    #endregion

    #region Linked list

    internal static unsafe CLinkedList* CLinkedList_CTor(CLinkedList* pList)
    {
        return Module1.ConstructLinkedList(pList);
    }

    internal static unsafe void CLinkedList_Initialize(CLinkedList* pList, int nElementSize)
    {
        Module1.InitializeLinkedList(pList, nElementSize);
    }

    internal static unsafe void LinkedListSetElementSize(CLinkedList* pList, int nElementSize)
    {
        Module1.InitializeLinkedList(pList, nElementSize);
    }

    internal static unsafe void CLinkedList_SetExportFunctions(CLinkedList* pList)
    {
        Module1.SetLinkedListExportFunctions(pList);
    }

    internal static unsafe int CLinkedList_GetSize(CLinkedList* pList)
    {
        return Module1.GetLinkedListCount(pList);
    }

    internal static unsafe int LinkedListGetCount(CLinkedList* pList)
    {
        return Module1.GetLinkedListCount(pList);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CLinkedList_GetElementValueAt(CLinkedList* pList, int nIndex, void* pElement)
    {
        return Module1.GetLinkedListItem(pList, nIndex, pElement);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LinkedListGetAt(CLinkedList* pList, int nIndex, void* pElement)
    {
        return Module1.GetLinkedListItem(pList, nIndex, pElement);
    }

    internal static unsafe void LinkedListAdd(CLinkedList* pList, void* pElement)
    {
        pList->Add(pElement);
    }

    internal static unsafe void CLinkedList_EraseXthElement(CLinkedList* pList, int nIndex)
    {
        Module1.RemoveLinkedListItem(pList, nIndex);
    }

    internal static unsafe void LinkedListRemoveAt(CLinkedList* pList, int nIndex)
    {
        Module1.RemoveLinkedListItem(pList, nIndex);
    }

    internal static unsafe void CLinkedList_SwitchTwoElements(CLinkedList* pList, int nIndex1, int nIndex2)
    {
        Module1.SwapLinkedListItems(pList, nIndex1, nIndex2);
    }

    internal static unsafe void LinkedListSwap(CLinkedList* pList, int nIndex1, int nIndex2)
    {
        Module1.SwapLinkedListItems(pList, nIndex1, nIndex2);
    }

    internal static unsafe void LinkedListRemoveAll(CLinkedList* pList)
    {
        pList->RemoveAll();
    }

    #endregion

    #region Bridge and display systems

    internal static unsafe void enableTestMode(DorrezoPublicDataStructs.CBridgeFixedToPtz* pBridge)
    {
        pBridge->m_bTestMode = 1;
    }

    internal static unsafe void enableBridgeEditing(DorrezoPublicDataStructs.CBridgeFixedToPtz* pBridge)
    {
        pBridge->m_bEditing = 1;
    }

    internal static unsafe void disableBridgeEditing(DorrezoPublicDataStructs.CBridgeFixedToPtz* pBridge)
    {
        pBridge->m_bEditing = 0;
    }

    /// <summary>
    /// The display system takes its window's new size; none yet is skipped.
    /// </summary>
    internal static unsafe void vdsResize(DorrezoInterfaceManager.CVideoDisplaySystem* pDisplaySystem)
    {
        if (pDisplaySystem != null)
        {
            pDisplaySystem->System().Resize();
        }
    }

    /// <summary>
    /// Painting mode nMode off while a resize runs, on again with bUnlock.
    /// </summary>
    internal static unsafe void vdsLockWhileResize(DorrezoInterfaceManager.CVideoDisplaySystem* pDisplaySystem, int nMode, [MarshalAs(UnmanagedType.U1)] bool bUnlock)
    {
        if (pDisplaySystem != null)
        {
            pDisplaySystem->System().SetPaintMode(nMode, bUnlock);
        }
    }

    /// <summary>
    /// A locked window keeps its last picture until it is unlocked.
    /// </summary>
    internal static unsafe void vdsLockWindow(DorrezoInterfaceManager.CVideoDisplaySystem* pDisplaySystem, [MarshalAs(UnmanagedType.U1)] bool bLock, [MarshalAs(UnmanagedType.U1)] bool bRedraw)
    {
        if (pDisplaySystem != null)
        {
            pDisplaySystem->System().Lock(bLock);
        }
    }

    #endregion
}
