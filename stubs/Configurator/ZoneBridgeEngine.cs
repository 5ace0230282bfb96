/*
 * Stand-in for the engine pieces that only the zone and bridge forms use, in the namespaces those
 * forms import: the managed views of the connection, live viewer and permission manager that the
 * zone form calls (VstConnectionObject), its display system and zone collection (VstCommon,
 * VstServerFileDll), the bridge form's display systems, bridge, mutex and frame callback helper
 * and the Win32 and C runtime calls of its base library (DorrezoInterfaceManager,
 * DorrezoPublicDataStructs, DorrezoCommonDefines), and the message box codes of the tour form
 * (GuiDefines). The views forward to the stand-ins the other spellings reach; the zone and
 * bridge editing itself (display systems, zones, bridge points) belongs to the zone and bridge
 * work and is kept here in the smallest form the forms compile against.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace VstConnectionObject.SystemConnection
{
    /// <summary>
    /// The zone form's view of its live viewer.
    /// </summary>
    public unsafe struct CLiveViewerObject
    {
        private readonly CVstLiveViewer* m_pViewer;

        internal CLiveViewerObject(CVstLiveViewer* pViewer)
        {
            m_pViewer = pViewer;
        }

        public void InitEx(ENetworkType eNetworkType, IntPtr pAddress, int nPort, int nCamNo, IntPtr pUsername, IntPtr pPassword, ERtspTunneling eRtspTunneling)
        {
            Module1.bkt(m_pViewer, eNetworkType, (sbyte*)pAddress, nPort, nCamNo, (sbyte*)pUsername, (sbyte*)pPassword, eRtspTunneling);
        }

        public void Start()
        {
            Module1.bkw(m_pViewer);
        }

        public void StartPanTilt(byte nDirection)
        {
            Module1.bli(m_pViewer, nDirection);
        }

        public void StopPanTilt()
        {
            Module1.blj(m_pViewer);
        }

        public void SetAbsolutePanTiltZoom(float fPan, float fTilt, float fZoom, bool bPan, bool bTilt, bool bZoom)
        {
            Module1.bll(m_pViewer, fPan, fTilt, fZoom, bPan, bTilt, bZoom);
        }

        public void CallPreset(int nPreset)
        {
            Module1.blk(m_pViewer, nPreset);
        }
    }

    /// <summary>
    /// The zone form's view of its system connection.
    /// </summary>
    public unsafe struct CSystemConnectionObject
    {
        private readonly CVstSystemConnectionWrapper* m_pConnection;

        internal CSystemConnectionObject(CVstSystemConnectionWrapper* pConnection)
        {
            m_pConnection = pConnection;
        }

        public ECamType GetCamTypeEx(int nCamNo)
        {
            return Module1.bmb(m_pConnection, nCamNo);
        }
    }
}

namespace VstConnectionObject.ConfigClient
{
    /// <summary>
    /// The zone form's view of its permission manager (the zone right).
    /// </summary>
    public unsafe struct CUserPermissionObject
    {
        private readonly CUserPermissionManager* m_pManager;

        internal CUserPermissionObject(CUserPermissionManager* pManager)
        {
            m_pManager = pManager;
        }

        public int RemoveUnavailableCameras(int nPreferredCamNo)
        {
            return m_pManager->Connection().FirstAllowedCamera("Zone", nPreferredCamNo);
        }

        public bool VideoAvailable(int nCamNo)
        {
            return m_pManager->Connection().CameraAllowed("Zone", nCamNo);
        }

        public bool AnyPermissionAvailable(int nCamNo)
        {
            return Module1.bvj(m_pManager, nCamNo);
        }
    }
}

namespace VstCommon.Systems
{
    /// <summary>
    /// The zone form's display system of its main video window.
    /// </summary>
    public class CVideoDisplaySystem
    {
        public void InitEx(IntPtr hWnd, int x, int y, int nWidth, int nHeight)
        {
        }

        public void EnableStretchDIBits(bool bEnable, bool bHalftone)
        {
        }

        public bool Supports422DirectToVMemoryGPU()
        {
            return false;
        }

        public void Enable422DirectToVMemoryGPU(bool bEnable)
        {
        }

        public void Move(int x, int y, int nWidth, int nHeight)
        {
        }

        public void PausePainting()
        {
        }

        public void SetPaintMode(int nMode, bool bEnable)
        {
        }
    }
}

namespace VstCommon.Misc
{
    public enum EPerspectiveType
    {
        T_PERSPECTIVE_NONE = 0,
        T_PERSPECTIVE_DOME
    }
}

namespace VstCommon.Products
{
    /// <summary>
    /// Camera licence kind of the zone form's perspective query.
    /// </summary>
    public enum ECamLicense
    {
    }
}

namespace VstServerFileDll
{
    /// <summary>
    /// The zones of a camera as the zone editor draws them.
    /// </summary>
    public struct CZonesPtr
    {
        internal IntPtr m_hZones;

        public static readonly CZonesPtr Empty = new CZonesPtr();

        public static bool operator ==(CZonesPtr a, CZonesPtr b)
        {
            return a.m_hZones == b.m_hZones;
        }

        public static bool operator !=(CZonesPtr a, CZonesPtr b)
        {
            return !(a == b);
        }

        public override bool Equals(object o)
        {
            return o is CZonesPtr && (CZonesPtr)o == this;
        }

        public override int GetHashCode()
        {
            return m_hZones.GetHashCode();
        }

        public void Reset() { }
        public void SetGridSizeExclusive(int nZoneType) { }
        public void SetDrawingModeExclusive(int nZoneType) { }
        public void SetErasingModeExclusive(int nZoneType) { }
        public void SetCloseModeExclusive(int nZoneType) { }
        public void SetDoingClosableZoneExclusive() { }
        public void SetDrawingModeTemp() { }
        public void AddZoneExclusive(int nZoneType, int nSubType) { }
        public void DeleteZoneExclusive(int nPos) { }
        public void MakeOnlyZoneVisible(int nPos) { }
        public void SwitchZonesExclusive(int nPos, int nDirection) { }
        public void ToggleArrows() { }
        public void ChangeZoneScaleHorExclusive(int nPos) { }
        public void ChangeZoneScaleVerExclusive(int nPos) { }
        public void OnMouseMove(int x, int y) { }
        public void OnMouseUp(int x, int y) { }
    }
}

namespace DorrezoInterfaceManager
{
    /// <summary>
    /// A bridge form's display system of one video window.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CVideoDisplaySystem
    {
        internal IntPtr m_hWnd;
    }

    /// <summary>
    /// Registers the bridge form's handler of the fixed camera's frames.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CFixedVideoCallbackHelper
    {
        internal IntPtr m_hCallback;
    }
}

namespace DorrezoPublicDataStructs
{
    /// <summary>
    /// The calibration that bridges a fixed camera to a PTZ camera.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CBridgeFixedToPtz
    {
        internal byte m_bTestMode;
        internal byte m_bEditing;
    }

    /// <summary>
    /// A native mutex; its first field is the handle that BaseDLL waits on.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CDorrezoMutex
    {
        internal void* m_hMutex;
    }
}

namespace DorrezoCommonDefines
{
    public enum ButtonTypes
    {
        Ok = 2
    }

    /// <summary>
    /// Results of the bridge form's own; a form that cannot open returns one as its EErr.
    /// </summary>
    public enum EClient
    {
        BRIDGE_FORM_FORM_OPENED = 100
    }

    /// <summary>
    /// The Win32 and C runtime calls of the base library: semaphores and mutexes are handles of
    /// managed semaphores (CreateSemaphore), memory comes from the process heap.
    /// </summary>
    internal static class BaseDLL
    {
        public const uint INFINITE = uint.MaxValue;

        public static unsafe void* CreateSemaphore(int nInitialCount, int nMaximumCount)
        {
            return (void*)CStandInObjects.Add(new SemaphoreSlim(nInitialCount, nMaximumCount));
        }

        /// <summary>
        /// 0 once the semaphore or mutex is acquired, 0x102 on time-out.
        /// </summary>
        public static unsafe uint WaitForSingleObject(void* hHandle, uint nMilliseconds)
        {
            SemaphoreSlim o = CStandInObjects.Get<SemaphoreSlim>((IntPtr)hHandle);
            if (o == null)
            {
                return 0xFFFFFFFF;
            }
            return o.Wait(nMilliseconds == INFINITE ? Timeout.Infinite : (int)nMilliseconds) ? 0u : 0x102u;
        }

        public static unsafe bool ReleaseSemaphore(void* hHandle, int nReleaseCount, void* pPreviousCount)
        {
            SemaphoreSlim o = CStandInObjects.Get<SemaphoreSlim>((IntPtr)hHandle);
            if (o == null)
            {
                return false;
            }
            o.Release(nReleaseCount);
            return true;
        }

        public static unsafe bool ReleaseMutex(void* hHandle)
        {
            return ReleaseSemaphore(hHandle, 1, null);
        }

        public static unsafe bool CloseHandle(void* hHandle)
        {
            IntPtr h = (IntPtr)hHandle;
            CStandInObjects.Free(ref h);
            return true;
        }

        public static unsafe void* malloc(long nSize)
        {
            return CStandInObjects.Alloc((ulong)Math.Max(0L, nSize));
        }

        public static unsafe void free(void* p)
        {
            CStandInObjects.Release(p);
        }
    }
}

namespace GuiDefines
{
    public enum EMBOX
    {
        BOX2OK = 2
    }
}
