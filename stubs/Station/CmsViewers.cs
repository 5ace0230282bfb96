/*
 * Stand-in for the station's video objects (ClientCms): the live and playback viewers of an
 * alarm's cameras (CMultiLiveViewer, CMultiPlaybackViewer), the video callback through which they
 * reach the main window (CVideoCallback), the video display of one window (CVideoDisplaySystem)
 * and the engine's time value (CDorrezoTime, a UTC FILETIME). Each viewer has four camera slots;
 * SetCamera gives a slot a server's camera and the display it shows in, and ValidateCamera makes
 * the change take effect. While open, a viewer draws a frame of each of its cameras four times a
 * second (the recorder draws it: camera name, time and PTZ position) into the slot's display, and
 * then calls its video callback. Live frames are of now; playback frames are of the viewer's clock,
 * which play, pause, rewind, fast forward (the speed the player buttons give) and skip (10 s)
 * move, never past now. The live viewer's PTZ commands drive the recorder camera of a slot: mouse
 * drag (begin, move, done), wheel zoom, zoom to a rectangle and centre on a point.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ClientCms
{
    public enum EDisplayResolution
    {
        Low,
        Medium,
        High
    }

    /// <summary>
    /// Player buttons, one more than PlayerButtons' command numbers.
    /// </summary>
    public enum EPlaybackCmd : byte
    {
        CMD_PLAY = 1,
        CMD_PAUSE = 2,
        CMD_REWIND = 3,
        CMD_FAST_FORWARD = 4,
        CMD_SKIP_PREVIOUS = 5,
        CMD_SKIP_NEXT = 6
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CDorrezoTime
    {
        internal long m_nUtcTime;

        public static CDorrezoTime* Create()
        {
            return (CDorrezoTime*)Module1.AllocateMemory(sizeof(CDorrezoTime));
        }

        public static void Delete(CDorrezoTime* p)
        {
            Module1.FreeMemory(p);
        }

        public static void SetUtcTime(CDorrezoTime* p, long nUtcTime)
        {
            p->m_nUtcTime = nUtcTime;
        }

        public static long GetUtcTime(CDorrezoTime* p)
        {
            return p->m_nUtcTime;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CVideoCallback
    {
        internal int m_nHandle;

        /// <summary>
        /// A callback that runs oTarget for every frame.
        /// </summary>
        public static CVideoCallback* Create(MethodInvoker oTarget)
        {
            CVideoCallback* p = (CVideoCallback*)Module1.AllocateMemory(sizeof(CVideoCallback));
            p->m_nHandle = CStandInHandles.Add(oTarget);
            return p;
        }

        public static void Delete(CVideoCallback* p)
        {
            CStandInHandles.Remove(p->m_nHandle);
            Module1.FreeMemory(p);
        }

        internal static void Invoke(CVideoCallback* p)
        {
            MethodInvoker o = (MethodInvoker)CStandInHandles.Get(p->m_nHandle);
            if (o != null)
            {
                o();
            }
        }
    }

    internal class CStandInDisplay
    {
        public IntPtr m_hWnd;
        public int m_nWidth;
        public int m_nHeight;

        public Control Window()
        {
            Control o = Control.FromHandle(m_hWnd);
            return (o != null && !o.IsDisposed) ? o : null;
        }

        public void Show(Image oFrame)
        {
            Control o = Window();
            if (o == null)
            {
                if (oFrame != null)
                {
                    oFrame.Dispose();
                }
                return;
            }
            Image oOld = o.BackgroundImage;
            o.BackgroundImageLayout = ImageLayout.Stretch;
            o.BackgroundImage = oFrame;
            if (oOld != null)
            {
                oOld.Dispose();
            }
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CVideoDisplaySystem
    {
        internal int m_nHandle;

        /// <summary>
        /// The display of one video window.
        /// </summary>
        public static CVideoDisplaySystem* Create(HWND__* hWnd)
        {
            CVideoDisplaySystem* p = (CVideoDisplaySystem*)Module1.AllocateMemory(sizeof(CVideoDisplaySystem));
            CStandInDisplay o = new CStandInDisplay();
            o.m_hWnd = new IntPtr(hWnd);
            p->m_nHandle = CStandInHandles.Add(o);
            return p;
        }

        public static void Delete(CVideoDisplaySystem* p)
        {
            CStandInHandles.Remove(p->m_nHandle);
            Module1.FreeMemory(p);
        }

        internal static CStandInDisplay Display(CVideoDisplaySystem* p)
        {
            return (p != null) ? (CStandInDisplay)CStandInHandles.Get(p->m_nHandle) : null;
        }

        /// <summary>
        /// Size the frames are drawn at.
        /// </summary>
        public static void Resize(CVideoDisplaySystem* p, int nWidth, int nHeight)
        {
            CStandInDisplay o = Display(p);
            o.m_nWidth = nWidth;
            o.m_nHeight = nHeight;
        }

        public static void FillBlack(CVideoDisplaySystem* p)
        {
            Display(p).Show(null);
        }
    }

    internal class CStandInViewerSlot
    {
        public CStandInRecorder m_oRecorder;
        public int m_nServer = -1;
        public int m_nCamera = -1;
        public IntPtr m_pDisplay;

        public bool SameAs(CStandInViewerSlot o)
        {
            return m_oRecorder == o.m_oRecorder && m_nServer == o.m_nServer && m_nCamera == o.m_nCamera && m_pDisplay == o.m_pDisplay;
        }

        public CStandInCamera Camera()
        {
            return (m_oRecorder != null) ? m_oRecorder.Camera(m_nCamera) : null;
        }
    }

    internal class CStandInViewer
    {
        public const int SLOT_COUNT = 4;
        private const int FRAME_INTERVAL = 250;
        private const long SKIP = 10L * 10000000L;
        private const float FIELD_OF_VIEW_PAN = 60f;
        private const float FIELD_OF_VIEW_TILT = 40f;
        private const float ZOOM_STEP = 10f;

        private readonly bool m_bPlayback;
        private readonly IntPtr m_pCallback;
        private readonly CStandInViewerSlot[] m_oSlots = new CStandInViewerSlot[SLOT_COUNT];
        private readonly CStandInViewerSlot[] m_oNewSlots = new CStandInViewerSlot[SLOT_COUNT];
        public readonly EDisplayResolution[] m_eResolutions = new EDisplayResolution[SLOT_COUNT];
        private Timer m_oTimer;

        private long m_nUtcTime;
        private EPlaybackCmd m_eState = EPlaybackCmd.CMD_PAUSE;
        private int m_nSpeed;
        private DateTime m_oLastTick = DateTime.UtcNow;

        private float m_fDragPan;
        private float m_fDragTilt;

        public unsafe CStandInViewer(bool bPlayback, CVideoCallback* pCallback)
        {
            m_bPlayback = bPlayback;
            m_pCallback = new IntPtr(pCallback);
            for (int i = 0; i < SLOT_COUNT; i++)
            {
                m_oSlots[i] = new CStandInViewerSlot();
                m_oNewSlots[i] = new CStandInViewerSlot();
            }
            m_oTimer = new Timer();
            m_oTimer.Interval = FRAME_INTERVAL;
            m_oTimer.Tick += new EventHandler(Timer_Tick);
        }

        public void Open()
        {
            m_oLastTick = DateTime.UtcNow;
            m_oTimer.Start();
        }

        public void Close()
        {
            m_oTimer.Stop();
        }

        public void Delete()
        {
            m_oTimer.Stop();
            m_oTimer.Dispose();
        }

        public void SetCamera(int nSlot, CStandInRecorder oRecorder, int nServer, int nCamera, IntPtr pDisplay)
        {
            CStandInViewerSlot o = m_oNewSlots[nSlot];
            o.m_oRecorder = (nCamera >= 0) ? oRecorder : null;
            o.m_nServer = nServer;
            o.m_nCamera = nCamera;
            o.m_pDisplay = pDisplay;
        }

        public bool Validate(int nSlot)
        {
            if (nSlot < 0 || nSlot >= SLOT_COUNT || m_oSlots[nSlot].SameAs(m_oNewSlots[nSlot]))
            {
                return false;
            }
            CStandInViewerSlot o = m_oNewSlots[nSlot];
            m_oSlots[nSlot] = o;
            m_oNewSlots[nSlot] = new CStandInViewerSlot { m_oRecorder = o.m_oRecorder, m_nServer = o.m_nServer, m_nCamera = o.m_nCamera, m_pDisplay = o.m_pDisplay };
            return true;
        }

        public CStandInCamera Camera(int nSlot)
        {
            return (nSlot >= 0 && nSlot < SLOT_COUNT) ? m_oSlots[nSlot].Camera() : null;
        }

        /// <summary>
        /// Time of the frames: now for live, the clock for playback.
        /// </summary>
        public long FrameTime()
        {
            return m_bPlayback ? m_nUtcTime : DateTime.UtcNow.ToFileTimeUtc();
        }

        private void SetClock(long nUtcTime)
        {
            m_nUtcTime = Math.Min(nUtcTime, DateTime.UtcNow.ToFileTimeUtc());
        }

        public void SetUtcTime(long nUtcTime)
        {
            SetClock(nUtcTime);
        }

        public void Button(EPlaybackCmd eButton, int nSpeed)
        {
            Advance();
            switch (eButton)
            {
                case EPlaybackCmd.CMD_PLAY:
                    m_eState = eButton;
                    m_nSpeed = 1;
                    break;
                case EPlaybackCmd.CMD_PAUSE:
                    m_eState = eButton;
                    m_nSpeed = 0;
                    break;
                case EPlaybackCmd.CMD_REWIND:
                    m_eState = eButton;
                    m_nSpeed = -nSpeed;
                    break;
                case EPlaybackCmd.CMD_FAST_FORWARD:
                    m_eState = eButton;
                    m_nSpeed = nSpeed;
                    break;
                case EPlaybackCmd.CMD_SKIP_PREVIOUS:
                    SetClock(m_nUtcTime - SKIP);
                    break;
                case EPlaybackCmd.CMD_SKIP_NEXT:
                    SetClock(m_nUtcTime + SKIP);
                    break;
            }
        }

        /// <summary>
        /// Moves the playback clock on by the time since the last frame at the current speed.
        /// </summary>
        private void Advance()
        {
            DateTime oNow = DateTime.UtcNow;
            if (m_bPlayback && m_nSpeed != 0)
            {
                SetClock(m_nUtcTime + (oNow - m_oLastTick).Ticks * m_nSpeed);
            }
            m_oLastTick = oNow;
        }

        private unsafe void Timer_Tick(object sender, EventArgs e)
        {
            Advance();
            DateTime oTime = DateTime.FromFileTimeUtc(FrameTime()).ToLocalTime();
            bool bPainted = false;
            foreach (CStandInViewerSlot o in m_oSlots)
            {
                CStandInDisplay oDisplay = CVideoDisplaySystem.Display((CVideoDisplaySystem*)o.m_pDisplay.ToPointer());
                if (o.Camera() == null || oDisplay == null || oDisplay.Window() == null)
                {
                    continue;
                }
                Size oSize = (oDisplay.m_nWidth > 0 && oDisplay.m_nHeight > 0) ? new Size(oDisplay.m_nWidth, oDisplay.m_nHeight) : oDisplay.Window().ClientSize;
                oDisplay.Show(o.m_oRecorder.DrawFrame(o.m_nCamera, oSize.Width, oSize.Height, oTime));
                bPainted = true;
            }
            if (bPainted)
            {
                CVideoCallback.Invoke((CVideoCallback*)m_pCallback.ToPointer());
            }
        }

        /// <summary>
        /// Mouse PTZ of a slot's camera: 7 drag begins, 8 drag moves (a1, a2 the pointer, a3, a4
        /// where it was pressed, a5, a6 the window size), 9 drag done, 10 wheel (a1 the wheel
        /// delta), 11 zoom to the rectangle a1, a2 - a3, a4 of an a5 x a6 window, 12 centre on the
        /// point a1, a2 of an a5 x a6 window.
        /// </summary>
        public void Ptz(int nSlot, int nCmd, int a1, int a2, int a3, int a4, int a5, int a6)
        {
            CStandInCamera oCamera = Camera(nSlot);
            if (oCamera == null || !oCamera.m_bPtz)
            {
                return;
            }
            CStandInRecorder oRecorder = m_oSlots[nSlot].m_oRecorder;
            int nCamera = m_oSlots[nSlot].m_nCamera;
            float fPan, fTilt, fZoom;
            oRecorder.PtzPosition(nCamera, out fPan, out fTilt, out fZoom);
            float fWidth = Math.Max(1, a5);
            float fHeight = Math.Max(1, a6);
            switch (nCmd)
            {
                case 7:
                    m_fDragPan = fPan;
                    m_fDragTilt = fTilt;
                    break;
                case 8:
                    oRecorder.PtzAbsolute(nCamera, m_fDragPan + ((a1 - a3) / fWidth * FIELD_OF_VIEW_PAN), m_fDragTilt - ((a2 - a4) / fHeight * FIELD_OF_VIEW_TILT), 0f, true, true, false);
                    break;
                case 10:
                    oRecorder.PtzMoveBy(nCamera, 0f, 0f, a1 / 120f * ZOOM_STEP);
                    break;
                case 11:
                    float fCoverage = Math.Max(Math.Abs(a3 - a1) / fWidth, Math.Abs(a4 - a2) / fHeight);
                    oRecorder.PtzAbsolute(nCamera, fPan + ((((a1 + a3) / 2f) / fWidth) - 0.5f) * FIELD_OF_VIEW_PAN, fTilt - ((((a2 + a4) / 2f) / fHeight) - 0.5f) * FIELD_OF_VIEW_TILT,
                        fZoom + ((1f - Math.Min(1f, fCoverage)) * (100f - fZoom)), true, true, true);
                    break;
                case 12:
                    oRecorder.PtzAbsolute(nCamera, fPan + ((a1 / fWidth) - 0.5f) * FIELD_OF_VIEW_PAN, fTilt - ((a2 / fHeight) - 0.5f) * FIELD_OF_VIEW_TILT, 0f, true, true, false);
                    break;
            }
        }
    }

    /// <summary>
    /// What the live and playback viewers share.
    /// </summary>
    internal static unsafe class CStandInViewers
    {
        public static void* Create(bool bPlayback, CVideoCallback* pCallback)
        {
            int* p = (int*)Module1.AllocateMemory(sizeof(int));
            *p = CStandInHandles.Add(new CStandInViewer(bPlayback, pCallback));
            return p;
        }

        public static CStandInViewer Viewer(void* p)
        {
            return (CStandInViewer)CStandInHandles.Get(*(int*)p);
        }

        public static void Delete(void* p)
        {
            Viewer(p).Delete();
            CStandInHandles.Remove(*(int*)p);
            Module1.FreeMemory(p);
        }

        /// <summary>
        /// Gives a slot camera nCamNo of server nServerNo (-1 for none), shown in pDisplay.
        /// </summary>
        public static void SetCamera(void* p, int nSlot, CNotifMultiServerInstance* pServers, int nServerNo, int nCamNo, CVideoDisplaySystem* pDisplay)
        {
            CStandInRecorder oRecorder = (pServers != null) ? CNotifMultiServerInstance.Engine(pServers).Recorder(nServerNo) : null;
            Viewer(p).SetCamera(nSlot, oRecorder, nServerNo, nCamNo, new IntPtr(pDisplay));
        }

        public static bool GetFrameTime(void* p, int nSlot, CDorrezoTime* pTime)
        {
            CStandInViewer o = Viewer(p);
            if (o.Camera(nSlot) == null)
            {
                return false;
            }
            pTime->m_nUtcTime = o.FrameTime();
            return true;
        }

        public static string GetCameraName(void* p, int nSlot)
        {
            CStandInCamera o = Viewer(p).Camera(nSlot);
            return (o != null) ? o.m_sName : "";
        }

        public static bool IsCameraPtz(void* p, int nSlot)
        {
            CStandInCamera o = Viewer(p).Camera(nSlot);
            return o != null && o.m_bPtz;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CMultiLiveViewer
    {
        internal int m_nHandle;

        public static CMultiLiveViewer* Create(CVideoCallback* pCallback)
        {
            return (CMultiLiveViewer*)CStandInViewers.Create(false, pCallback);
        }

        public static void Delete(CMultiLiveViewer* p)
        {
            CStandInViewers.Delete(p);
        }

        public static EErr Open(CMultiLiveViewer* p)
        {
            CStandInViewers.Viewer(p).Open();
            return EErr.OK;
        }

        public static void Close(CMultiLiveViewer* p)
        {
            CStandInViewers.Viewer(p).Close();
        }

        public static void SetCamera(CMultiLiveViewer* p, int nCamera, CNotifMultiServerInstance* pServers, int nServerNo, int nCamNo, CVideoDisplaySystem* pDisplay)
        {
            CStandInViewers.SetCamera(p, nCamera, pServers, nServerNo, nCamNo, pDisplay);
        }

        /// <summary>
        /// Puts the camera given to a slot in use; true when it changed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ValidateCamera(CMultiLiveViewer* p, int nCamera)
        {
            return CStandInViewers.Viewer(p).Validate(nCamera);
        }

        public static void SetPreferredResolution(CMultiLiveViewer* p, int nCamera, EDisplayResolution eResolution)
        {
            CStandInViewers.Viewer(p).m_eResolutions[nCamera] = eResolution;
        }

        public static void SendPtzCommand(CMultiLiveViewer* p, int nCamera, int nCmd, int a1, int a2, int a3, int a4, int a5, int a6)
        {
            CStandInViewers.Viewer(p).Ptz(nCamera, nCmd, a1, a2, a3, a4, a5, a6);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool GetFrameTime(CMultiLiveViewer* p, int nCamera, CDorrezoTime* pTime)
        {
            return CStandInViewers.GetFrameTime(p, nCamera, pTime);
        }

        public static string GetCameraName(CMultiLiveViewer* p, int nCamera)
        {
            return CStandInViewers.GetCameraName(p, nCamera);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsCameraPtz(CMultiLiveViewer* p, int nCamera)
        {
            return CStandInViewers.IsCameraPtz(p, nCamera);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CMultiPlaybackViewer
    {
        internal int m_nHandle;

        public static CMultiPlaybackViewer* Create(CVideoCallback* pCallback)
        {
            return (CMultiPlaybackViewer*)CStandInViewers.Create(true, pCallback);
        }

        public static void Delete(CMultiPlaybackViewer* p)
        {
            CStandInViewers.Delete(p);
        }

        public static EErr Open(CMultiPlaybackViewer* p)
        {
            CStandInViewers.Viewer(p).Open();
            return EErr.OK;
        }

        public static void Close(CMultiPlaybackViewer* p)
        {
            CStandInViewers.Viewer(p).Close();
        }

        public static void SetCamera(CMultiPlaybackViewer* p, int nCamera, CNotifMultiServerInstance* pServers, int nServerNo, int nCamNo, CVideoDisplaySystem* pDisplay)
        {
            CStandInViewers.SetCamera(p, nCamera, pServers, nServerNo, nCamNo, pDisplay);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ValidateCamera(CMultiPlaybackViewer* p, int nCamera)
        {
            return CStandInViewers.Viewer(p).Validate(nCamera);
        }

        /// <summary>
        /// Moves the playback to a UTC time (now at the latest).
        /// </summary>
        public static void SetUtcTime(CMultiPlaybackViewer* p, long nUtcTime)
        {
            CStandInViewers.Viewer(p).SetUtcTime(nUtcTime);
        }

        public static void ExecutePlaybackButton(CMultiPlaybackViewer* p, EPlaybackCmd eButton, int nSpeed)
        {
            CStandInViewers.Viewer(p).Button(eButton, nSpeed);
        }

        /// <summary>
        /// Stops the replay of every stream.
        /// </summary>
        public static void SetAllStreamsBehavior(CMultiPlaybackViewer* p)
        {
            CStandInViewers.Viewer(p).Button(EPlaybackCmd.CMD_PAUSE, 0);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool GetFrameTime(CMultiPlaybackViewer* p, int nCamera, CDorrezoTime* pTime)
        {
            return CStandInViewers.GetFrameTime(p, nCamera, pTime);
        }

        public static string GetCameraName(CMultiPlaybackViewer* p, int nCamera)
        {
            return CStandInViewers.GetCameraName(p, nCamera);
        }
    }
}
