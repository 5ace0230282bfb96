/*
 * Stand-in for the configuration engine's live viewer (CVstLiveViewer), its display window list,
 * joystick wrapper and the callback helpers of its frames, positions and joystick events. The
 * viewer connects to a camera of the stand-in recorder of this machine (the user must log in to
 * it); while started it paints that camera's frames, drawn by the recorder (name, time, PTZ
 * position) and toned by the connection's video adjustment preview, twice a second into every
 * window of its display list (Control.FromHandle, as there are no native windows here), hands the
 * frame to the frame callback as RGB24 and the PTZ position to the notify callback. A video source
 * chosen by a settings form (SetSource) replaces the connected camera's video. PTZ, on-screen menu
 * and lens commands go to the recorder camera (its position, or its last action).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal class CStandInLiveViewer
{
    private const int FRAME_INTERVAL = 500;
    private const int FRAME_WIDTH = 320;
    private const int FRAME_HEIGHT = 240;
    /// <summary>
    /// SetSource value that keeps the connected camera's video.
    /// </summary>
    public const int SOURCE_CONNECTED = -2;

    public CStandInConfigConnection m_oConnection;
    public List<IntPtr> m_oWindows = new List<IntPtr>();
    public bool m_bWizardMode;
    public int m_nCamera = -1;
    public int m_nSource = SOURCE_CONNECTED;
    public bool m_bLoggedIn;
    public bool m_bStarted;
    public Action<IntPtr, int, int, int, EErr, EPixelFormat> m_fnFrame;
    public Action<float, float, float, int, int> m_fnPosition;
    private Timer m_oTimer;
    private IntPtr m_pFrame = IntPtr.Zero;
    private int m_nMouseX;
    private int m_nMouseY;

    public void Connect(string sAddress, int nPort, int nCamNo, string sUsername, string sPassword)
    {
        CStandInRecorder oRecorder = CStandInRecorder.Instance();
        m_bLoggedIn = oRecorder.Answers(sAddress, nPort) && oRecorder.Authenticate(sUsername, sPassword) != null;
        m_nCamera = nCamNo;
        m_nSource = SOURCE_CONNECTED;
    }

    public void Start()
    {
        m_bStarted = true;
        if (m_oTimer == null)
        {
            m_oTimer = new Timer();
            m_oTimer.Interval = FRAME_INTERVAL;
            m_oTimer.Tick += delegate { Render(); };
        }
        m_oTimer.Start();
        Render();
    }

    public void Stop()
    {
        m_bStarted = false;
        if (m_oTimer != null)
        {
            m_oTimer.Stop();
        }
    }

    public void Destroy()
    {
        Stop();
        if (m_oTimer != null)
        {
            m_oTimer.Dispose();
            m_oTimer = null;
        }
        if (m_pFrame != IntPtr.Zero)
        {
            Marshal.FreeHGlobal(m_pFrame);
            m_pFrame = IntPtr.Zero;
        }
    }

    /// <summary>
    /// The recorder camera whose video is shown: the chosen source, else the connected camera; -1
    /// for none.
    /// </summary>
    public int Camera()
    {
        if (!m_bLoggedIn)
        {
            return -1;
        }
        return (m_nSource != SOURCE_CONNECTED) ? m_nSource : m_nCamera;
    }

    public void SetSource(int nCamNo)
    {
        m_nSource = nCamNo;
        if (nCamNo < 0)
        {
            PaintBlack();
        }
        Render();
    }

    #region Painting

    public void PaintBlack()
    {
        foreach (IntPtr hWnd in m_oWindows.ToArray())
        {
            Control oWnd = Control.FromHandle(hWnd);
            if (oWnd != null && !oWnd.IsDisposed)
            {
                Image oOld = oWnd.BackgroundImage;
                oWnd.BackgroundImage = null;
                oWnd.BackColor = Color.Black;
                if (oOld != null)
                {
                    oOld.Dispose();
                }
            }
        }
    }

    /// <summary>
    /// The colour matrix of a brightness, contrast and saturation preview (50, 50 and 75 leave
    /// the picture as it is).
    /// </summary>
    private static ImageAttributes Adjustment(int[] nAdjust)
    {
        float b = (nAdjust[0] - 50) / 100f;
        float c = nAdjust[1] / 50f;
        float s = nAdjust[2] / 75f;
        float r = 0.299f * (1 - s), g = 0.587f * (1 - s), bl = 0.114f * (1 - s);
        ColorMatrix oMatrix = new ColorMatrix(new float[][]
        {
            new float[] { c * (r + s), c * r, c * r, 0, 0 },
            new float[] { c * g, c * (g + s), c * g, 0, 0 },
            new float[] { c * bl, c * bl, c * (bl + s), 0, 0 },
            new float[] { 0, 0, 0, 1, 0 },
            new float[] { b, b, b, 0, 1 }
        });
        ImageAttributes oAttributes = new ImageAttributes();
        oAttributes.SetColorMatrix(oMatrix);
        return oAttributes;
    }

    private Bitmap Frame(int nCamNo, int nWidth, int nHeight)
    {
        Bitmap oFrame = CStandInRecorder.Instance().DrawFrame(nCamNo, nWidth, nHeight, DateTime.Now);
        int[] nAdjust = (m_oConnection != null && m_nCamera >= 0 && m_nCamera < CStandInConfig.MAX_CAMERAS) ? m_oConnection.m_oPreviewAdjust[m_nCamera] : null;
        if (nAdjust == null)
        {
            return oFrame;
        }
        Bitmap oAdjusted = new Bitmap(oFrame.Width, oFrame.Height);
        using (Graphics g = Graphics.FromImage(oAdjusted))
        using (ImageAttributes oAttributes = Adjustment(nAdjust))
        {
            g.DrawImage(oFrame, new Rectangle(0, 0, oFrame.Width, oFrame.Height), 0, 0, oFrame.Width, oFrame.Height, GraphicsUnit.Pixel, oAttributes);
        }
        oFrame.Dispose();
        return oAdjusted;
    }

    /// <summary>
    /// Paints the current frame into every window, then hands it and the PTZ position to the
    /// callbacks.
    /// </summary>
    public void Render()
    {
        int nCamNo = Camera();
        if (!m_bStarted || nCamNo < 0 || CStandInRecorder.Instance().Camera(nCamNo) == null)
        {
            return;
        }
        foreach (IntPtr hWnd in m_oWindows.ToArray())
        {
            Control oWnd = Control.FromHandle(hWnd);
            if (oWnd == null || oWnd.IsDisposed || oWnd.Width <= 0 || oWnd.Height <= 0)
            {
                continue;
            }
            Image oOld = oWnd.BackgroundImage;
            oWnd.BackgroundImageLayout = ImageLayout.Stretch;
            oWnd.BackgroundImage = Frame(nCamNo, oWnd.Width, oWnd.Height);
            if (oOld != null)
            {
                oOld.Dispose();
            }
        }
        if (m_fnFrame != null)
        {
            using (Bitmap oFrame = Frame(nCamNo, FRAME_WIDTH, FRAME_HEIGHT))
            {
                int nSize = FRAME_WIDTH * FRAME_HEIGHT * 3;
                if (m_pFrame == IntPtr.Zero)
                {
                    m_pFrame = Marshal.AllocHGlobal(nSize);
                }
                BitmapData oData = oFrame.LockBits(new Rectangle(0, 0, FRAME_WIDTH, FRAME_HEIGHT), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                byte[] oRow = new byte[FRAME_WIDTH * 3];
                for (int y = 0; y < FRAME_HEIGHT; y++)
                {
                    Marshal.Copy(oData.Scan0 + (y * oData.Stride), oRow, 0, oRow.Length);
                    Marshal.Copy(oRow, 0, m_pFrame + (y * oRow.Length), oRow.Length);
                }
                oFrame.UnlockBits(oData);
                m_fnFrame(m_pFrame, nSize, FRAME_WIDTH, FRAME_HEIGHT, EErr.OK, EPixelFormat.PIX_FMT_RGB24);
            }
        }
        if (m_fnPosition != null && CStandInRecorder.Instance().Camera(nCamNo).m_bPtz)
        {
            float fPan, fTilt, fZoom;
            CStandInRecorder.Instance().PtzPosition(nCamNo, out fPan, out fTilt, out fZoom);
            m_fnPosition(fPan, fTilt, fZoom, FRAME_WIDTH, FRAME_HEIGHT);
        }
    }

    #endregion

    #region Commands

    public void PtzStart(int nDirection)
    {
        CStandInRecorder.Instance().PtzStart(Camera(), nDirection);
    }

    public void PtzStop()
    {
        CStandInRecorder.Instance().PtzStop(Camera());
    }

    public void PtzAbsolute(float fPan, float fTilt, float fZoom, bool bPan, bool bTilt, bool bZoom)
    {
        CStandInRecorder.Instance().PtzAbsolute(Camera(), fPan, fTilt, fZoom, bPan, bTilt, bZoom);
    }

    public void CallPreset(int nPreset)
    {
        CStandInRecorder.Instance().CallPreset(Camera(), nPreset);
    }

    /// <summary>
    /// A joystick deflection (-100 to 100 per axis) moves the camera by a tenth of it.
    /// </summary>
    public void Joystick(int nPan, int nTilt, int nZoom)
    {
        CStandInRecorder.Instance().PtzMoveBy(Camera(), nPan / 10f, -nTilt / 10f, nZoom / 10f);
    }

    /// <summary>
    /// Mouse PTZ on the video: 1 press at (x1, y1), 2 drag to (x2, y2) (moves the camera toward
    /// the drag), 3 and 5 a box to zoom out of and into (centres the camera on it), 9 release
    /// (stops), 10 wheel (x1 the wheel delta); positions are in a window of w by h pixels.
    /// </summary>
    public void MouseCommand(int nCmd, int x1, int y1, int x2, int y2, int w, int h)
    {
        CStandInRecorder oRecorder = CStandInRecorder.Instance();
        int nCamNo = Camera();
        w = Math.Max(1, w);
        h = Math.Max(1, h);
        switch (nCmd)
        {
            case 1:
                m_nMouseX = x1;
                m_nMouseY = y1;
                break;
            case 2:
                oRecorder.PtzMoveBy(nCamNo, (x2 - m_nMouseX) * 45f / w, (m_nMouseY - y2) * 30f / h, 0f);
                m_nMouseX = x2;
                m_nMouseY = y2;
                break;
            case 3:
            case 5:
                float fCenterX = ((x1 + x2) / 2f / w) - 0.5f;
                float fCenterY = ((y1 + y2) / 2f / h) - 0.5f;
                float fBox = Math.Max(Math.Abs(x2 - x1) / (float)w, 1f / w);
                float fZoom = (nCmd == 5 ? 1 : -1) * Math.Min(50f, 10f / fBox);
                oRecorder.PtzMoveBy(nCamNo, fCenterX * 45f, -fCenterY * 30f, fZoom);
                break;
            case 9:
                oRecorder.PtzStop(nCamNo);
                break;
            case 10:
                oRecorder.PtzMoveBy(nCamNo, 0f, 0f, x1 / 24f);
                break;
        }
    }

    /// <summary>
    /// An on-screen menu key or lens command reaches the camera; the recorder keeps it as the
    /// camera's last action.
    /// </summary>
    public void CameraCommand(string sCommand)
    {
        CStandInRecorder oRecorder = CStandInRecorder.Instance();
        CStandInCamera oCamera = oRecorder.Camera(Camera());
        if (oCamera != null)
        {
            oCamera.m_sLastAction = sCommand;
            oRecorder.Save();
        }
    }

    #endregion
}

[StructLayout(LayoutKind.Sequential)]
public partial struct CVstLiveViewer
{
    internal IntPtr m_hObject;

    internal static unsafe CVstLiveViewer* Create(CVstSystemConnectionWrapper* pConnection)
    {
        CVstLiveViewer* p = CStandInObjects.New<CVstLiveViewer>();
        CStandInLiveViewer o = new CStandInLiveViewer();
        o.m_oConnection = pConnection->Object();
        p->m_hObject = CStandInObjects.Add(o);
        return p;
    }

    internal static unsafe void Destroy(CVstLiveViewer* p)
    {
        if (p != null)
        {
            CStandInLiveViewer o = p->Object();
            if (o != null)
            {
                o.Destroy();
            }
            CStandInObjects.Free(ref p->m_hObject);
            CStandInObjects.Release(p);
        }
    }

    internal CStandInLiveViewer Object()
    {
        return CStandInObjects.Get<CStandInLiveViewer>(m_hObject);
    }

    internal unsafe void Connect(sbyte* pAddress, int nPort, int nCamNo, sbyte* pUsername, sbyte* pPassword)
    {
        Object().Connect(CStandInObjects.ReadString(pAddress), nPort, nCamNo, CStandInObjects.ReadString(pUsername), CStandInObjects.ReadString(pPassword));
    }
}

/// <summary>
/// The windows a form's live viewer paints into.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct CDisplayWindowList
{
    internal IntPtr m_hViewer;

    internal static unsafe CDisplayWindowList* Create(CVstLiveViewer* pViewer)
    {
        CDisplayWindowList* p = CStandInObjects.New<CDisplayWindowList>();
        p->m_hViewer = CStandInObjects.Add(pViewer->Object());
        return p;
    }

    internal static unsafe void Destroy(CDisplayWindowList* p)
    {
        if (p != null)
        {
            CStandInObjects.Free(ref p->m_hViewer);
            CStandInObjects.Release(p);
        }
    }

    internal CStandInLiveViewer Viewer()
    {
        return CStandInObjects.Get<CStandInLiveViewer>(m_hViewer);
    }
}

/// <summary>
/// The joystick of the machine; there is none here, so it raises no event.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct CVstJoystickWrapper
{
    internal IntPtr m_hWnd;
}

/// <summary>
/// Objects the analysis found in a frame; the stand-in recorder's frames carry none.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct VstObjectArray
{
    internal int m_nCount;
}

/// <summary>
/// Registers a form's frame handler with its live viewer.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct CVideoCallbackHelper
{
    internal IntPtr m_hViewer;

    internal static unsafe CVideoCallbackHelper* Create(CVstLiveViewer* pViewer, Action<IntPtr, int, int, int, EErr, EPixelFormat> fnFrame)
    {
        CVideoCallbackHelper* p = CStandInObjects.New<CVideoCallbackHelper>();
        CStandInLiveViewer o = pViewer->Object();
        o.m_fnFrame = fnFrame;
        p->m_hViewer = CStandInObjects.Add(o);
        return p;
    }

    internal static unsafe void Destroy(CVideoCallbackHelper* p)
    {
        if (p != null)
        {
            CStandInLiveViewer o = CStandInObjects.Get<CStandInLiveViewer>(p->m_hViewer);
            if (o != null)
            {
                o.m_fnFrame = null;
            }
            CStandInObjects.Free(ref p->m_hViewer);
            CStandInObjects.Release(p);
        }
    }
}

/// <summary>
/// Registers a form's PTZ position handler with its live viewer.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct CNotifyCallbackHelper
{
    internal IntPtr m_hViewer;

    internal static unsafe CNotifyCallbackHelper* Create(CVstLiveViewer* pViewer, Action<float, float, float, int, int> fnPosition)
    {
        CNotifyCallbackHelper* p = CStandInObjects.New<CNotifyCallbackHelper>();
        CStandInLiveViewer o = pViewer->Object();
        o.m_fnPosition = fnPosition;
        p->m_hViewer = CStandInObjects.Add(o);
        return p;
    }

    internal static unsafe void Destroy(CNotifyCallbackHelper* p)
    {
        if (p != null)
        {
            CStandInLiveViewer o = CStandInObjects.Get<CStandInLiveViewer>(p->m_hViewer);
            if (o != null)
            {
                o.m_fnPosition = null;
            }
            CStandInObjects.Free(ref p->m_hViewer);
            CStandInObjects.Release(p);
        }
    }
}

/// <summary>
/// Registers a form's joystick handler; there is no joystick here, so it is never called.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct CJoystickCallbackHelper
{
    internal IntPtr m_hCallback;

    internal static unsafe CJoystickCallbackHelper* Create(Action<int, int, int, int> fnJoystick)
    {
        CJoystickCallbackHelper* p = CStandInObjects.New<CJoystickCallbackHelper>();
        p->m_hCallback = CStandInObjects.Add(fnJoystick);
        return p;
    }

    internal static unsafe void Destroy(CJoystickCallbackHelper* p)
    {
        if (p != null)
        {
            CStandInObjects.Free(ref p->m_hCallback);
            CStandInObjects.Release(p);
        }
    }
}
