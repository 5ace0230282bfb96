/*
 * Stand-in for the engine's video renderer. It is given the live video window of the main window
 * (monitor 0) and the secondary monitor windows (1 to 8), finds the camera split window
 * (GalraRo.VideoSplitWnd) each holds, lays it out for the engine's cameras of that monitor, split
 * mode and selection, and paints every camera's frame, drawn by the recorder, into the video
 * window GetVideoWnd hands out (Control.FromHandle, as there are no native windows here). It
 * repaints twice a second, shows the secondary monitor windows that have cameras and hides the
 * others, and reports the meters every two seconds while connected. A click on a camera selects
 * it (CALLBACK_SELECTED_CAMERA); a mouse drag on a PTZ camera's video is kept for the engine's
 * drag-end command.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using GarneNix;

internal class CStandInRenderer
{
    private const int FRAME_INTERVAL = 500;
    private const int METERS_EVERY = 4;

    private readonly CStandInEngine m_oEngine;
    private readonly IntPtr[] m_hWindows = new IntPtr[CStandInEngine.MAX_MONITOR];
    /// <summary>
    /// View mode last given to each split window.
    /// </summary>
    private readonly Dictionary<VideoSplitWnd, int[]> m_oLayouts = new Dictionary<VideoSplitWnd, int[]>();
    private Timer m_oTimer;
    private int m_nTicks;
    public bool m_bEnabled = true;
    private bool m_bDragging;
    private float m_fDragX;
    private float m_fDragY;

    public CStandInRenderer(CStandInEngine oEngine)
    {
        m_oEngine = oEngine;
        m_oTimer = new Timer();
        m_oTimer.Interval = FRAME_INTERVAL;
        m_oTimer.Tick += new EventHandler(Timer_Tick);
        m_oTimer.Start();
    }

    public void Stop()
    {
        if (m_oTimer != null)
        {
            m_oTimer.Stop();
            m_oTimer.Dispose();
            m_oTimer = null;
        }
        for (int m = 1; m < m_hWindows.Length; m++)
        {
            Form oForm = Control.FromHandle(m_hWindows[m]) as Form;
            if (oForm != null && !oForm.IsDisposed)
            {
                oForm.Visible = false;
            }
        }
        Array.Clear(m_hWindows, 0, m_hWindows.Length);
    }

    public void SetWindow(int nMonitor, IntPtr hWnd)
    {
        if (nMonitor >= 0 && nMonitor < m_hWindows.Length)
        {
            m_hWindows[nMonitor] = hWnd;
            Render();
        }
    }

    private void Timer_Tick(object sender, EventArgs e)
    {
        Render();
        m_nTicks++;
        if (m_oEngine.m_bConnected && (m_nTicks % METERS_EVERY) == 0)
        {
            m_oEngine.Notify(ENotify.CALLBACK_SERVER_METERS_INFO, 0u);
        }
    }

    private static VideoSplitWnd FindSplit(Control oControl)
    {
        if (oControl == null)
        {
            return null;
        }
        if (oControl is VideoSplitWnd)
        {
            return (VideoSplitWnd)oControl;
        }
        foreach (Control c in oControl.Controls)
        {
            VideoSplitWnd o = FindSplit(c);
            if (o != null)
            {
                return o;
            }
        }
        return null;
    }

    /// <summary>
    /// Lays out and paints every window; nothing while the camera order is held for a reorder.
    /// </summary>
    public void Render()
    {
        if (m_oEngine.m_bIndirectionLocked)
        {
            return;
        }
        for (int m = 0; m < m_hWindows.Length; m++)
        {
            if (m_hWindows[m] != IntPtr.Zero)
            {
                RenderMonitor(m);
            }
        }
    }

    private void RenderMonitor(int nMonitor)
    {
        Control oWindow = Control.FromHandle(m_hWindows[nMonitor]);
        if (oWindow == null || oWindow.IsDisposed)
        {
            return;
        }
        int[] oCameras = m_oEngine.m_bConnected ? m_oEngine.MonitorCameras(nMonitor) : new int[0];
        if (nMonitor > 0)
        {
            Form oForm = oWindow as Form;
            if (oForm != null)
            {
                if (oCameras.Length == 0)
                {
                    oForm.Visible = false;
                    return;
                }
                if (!oForm.Visible)
                {
                    PlaceOnMonitor(oForm, nMonitor);
                    oForm.Visible = true;
                }
            }
        }
        VideoSplitWnd oSplit = FindSplit(oWindow);
        if (oSplit == null)
        {
            return;
        }
        int[] oLayout = Subscribe(oSplit, nMonitor);
        int nSelectedTile = Array.IndexOf(oCameras, m_oEngine.m_nSelectedCamera);
        int nViewMode = (nMonitor == 0) ? (int)m_oEngine.m_eSplitMode : (int)VideoSplitWnd.SplitViewModeId.vstViewModeSplit;
        int n = oCameras.Length;
        if ((n > 0 && oSplit.GetVideoWnd(n - 1) == IntPtr.Zero) || oSplit.GetVideoWnd(n) != IntPtr.Zero)
        {
            oSplit.SetCameraCount(n);
        }
        if (oLayout[0] != nViewMode)
        {
            oLayout[0] = nViewMode;
            oSplit.SetViewMode(nViewMode);
        }
        if (nSelectedTile >= 0 && oSplit.GetSelectedCamera() != nSelectedTile)
        {
            oSplit.SelectCamera(nSelectedTile);
        }
        for (int i = 0; i < oCameras.Length; i++)
        {
            string sName = m_oEngine.Camera(oCameras[i]).m_sName;
            if (oSplit.GetCameraName(i) != sName)
            {
                oSplit.SetCameraName(i, sName);
            }
            bool bPtz = m_oEngine.Camera(oCameras[i]).m_bPtz;
            oSplit.EnableMousePtz(i, bPtz ? 1 : 0);
            Paint(oSplit.GetVideoWnd(i), oCameras[i]);
        }
        if (nSelectedTile >= 0 && nViewMode == (int)VideoSplitWnd.SplitViewModeId.vstViewModePlusVertical)
        {
            Paint(oSplit.GetDuplicateVideoWnd(), oCameras[nSelectedTile]);
        }
    }

    /// <summary>
    /// Puts a secondary monitor window on the screen of its monitor, or beside the main window
    /// when there are fewer screens.
    /// </summary>
    private static void PlaceOnMonitor(Form oForm, int nMonitor)
    {
        Screen[] oScreens = Screen.AllScreens;
        if (nMonitor < oScreens.Length)
        {
            oForm.Bounds = oScreens[nMonitor].WorkingArea;
        }
        else
        {
            oForm.Bounds = new Rectangle(40 * nMonitor, 40 * nMonitor, 640, 480);
        }
    }

    /// <summary>
    /// Paints a camera's current frame into a video window; nothing while painting is off.
    /// </summary>
    private void Paint(IntPtr hVideoWnd, int nCamIdx)
    {
        Control oVideo = Control.FromHandle(hVideoWnd);
        if (oVideo == null || oVideo.IsDisposed || !m_bEnabled || oVideo.Width <= 0 || oVideo.Height <= 0)
        {
            return;
        }
        Image oOld = oVideo.BackgroundImage;
        oVideo.BackgroundImageLayout = ImageLayout.Stretch;
        oVideo.BackgroundImage = m_oEngine.m_oRecorder.DrawFrame(m_oEngine.RecorderCamera(nCamIdx), oVideo.Width, oVideo.Height, DateTime.Now);
        if (oOld != null)
        {
            oOld.Dispose();
        }
    }

    /// <summary>
    /// The layout last given to a split window; on first sight the window's clicks and mouse
    /// drags are followed.
    /// </summary>
    private int[] Subscribe(VideoSplitWnd oSplit, int nMonitor)
    {
        int[] oLayout;
        if (m_oLayouts.TryGetValue(oSplit, out oLayout))
        {
            return oLayout;
        }
        oLayout = new int[] { -1 };
        m_oLayouts[oSplit] = oLayout;
        oSplit.CameraClickEvent += delegate (object sender, SimpleEventArgs e)
        {
            int[] oCameras = m_oEngine.MonitorCameras(nMonitor);
            if (m_oEngine.m_bConnected && e.nParam1 >= 0 && e.nParam1 < oCameras.Length)
            {
                m_oEngine.m_nSelectedCamera = oCameras[(int)e.nParam1];
                m_oEngine.Notify(ENotify.CALLBACK_SELECTED_CAMERA, (uint)m_oEngine.m_nSelectedCamera);
            }
        };
        oSplit.CameraDraggedEvent += delegate (object sender, CameraDraggedEventArgs e)
        {
            // A title dropped on another tile of the same window swaps the two cameras.
            int[] oCameras = m_oEngine.MonitorCameras(nMonitor);
            if (m_oEngine.m_bConnected && e.nSrcCam >= 0 && e.nSrcCam < oCameras.Length && e.nDstCam >= 0 && e.nDstCam < oCameras.Length)
            {
                int nSrc = Array.IndexOf(m_oEngine.m_nDisplayOrder, oCameras[(int)e.nSrcCam]);
                int nDst = Array.IndexOf(m_oEngine.m_nDisplayOrder, oCameras[(int)e.nDstCam]);
                m_oEngine.m_nDisplayOrder[nSrc] = oCameras[(int)e.nDstCam];
                m_oEngine.m_nDisplayOrder[nDst] = oCameras[(int)e.nSrcCam];
                Render();
            }
        };
        oSplit.MousePtzBeginEvent += delegate (object sender, PositionEventArgs e)
        {
            m_bDragging = true;
            m_fDragX = 0f;
            m_fDragY = 0f;
        };
        oSplit.MousePtzMoveEvent += delegate (object sender, PositionEventArgs e)
        {
            if (m_bDragging && e.nWidth > 0 && e.nHeight > 0)
            {
                m_fDragX = (float)((e.nX1 - e.nX2) / e.nWidth);
                m_fDragY = (float)((e.nY1 - e.nY2) / e.nHeight);
            }
        };
        return oLayout;
    }

    /// <summary>
    /// The mouse drag since MousePtzBegin, as fractions of the window's width and height (right
    /// and down positive); false when there was none. The drag is forgotten.
    /// </summary>
    public bool TakeMouseDrag(out float fX, out float fY)
    {
        fX = m_fDragX;
        fY = m_fDragY;
        bool bDragged = m_bDragging;
        m_bDragging = false;
        m_fDragX = m_fDragY = 0f;
        return bDragged;
    }
}
