/*
 * The live video and PTZ parts of CVstConfigCamForm: the constructor (the timer that derived
 * forms' InitializeComponent sets up, the live viewer, joystick, display window list and the
 * callback helpers of frames, positions and the joystick), Cleanup, the mouse PTZ drag
 * (MousePtzMoveBegin, MousePtzMove), the timer that drives OnTimer and the unidirectional PTZ
 * moves, and the frame and position callbacks.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public partial class CVstConfigCamForm
{
    public unsafe CVstConfigCamForm()
    {
        bool bInitialized = false;
        try
        {
            this.m_pTimer = new System.Windows.Forms.Timer();
            this.m_pTimer.Tick += new EventHandler(this.m_pTimer_Tick);
            this.m_pLiveViewer = CVstLiveViewer.Create(this.m_pSystemConnection);
            this.m_pJoystick = CStandInObjects.New<CVstJoystickWrapper>();
            this.m_pDisplayWindowList = CDisplayWindowList.Create(this.m_pLiveViewer);
            this.m_pObjectArray = CStandInObjects.New<VstObjectArray>();
            this.m_pVideoCallbackHelper = CVideoCallbackHelper.Create(this.m_pLiveViewer, this.VideoCallback);
            this.m_pNotifyCallbackHelper = CNotifyCallbackHelper.Create(this.m_pLiveViewer, this.NotifyCallback);
            this.m_pJoystickCallbackHelper = CJoystickCallbackHelper.Create(this.JoystickCallback);
            this.m_pRgbBuffer = null;
            this.m_nRgbBufferSize = 0;
            this.m_eLastDisplayFrameErrorNo = EErr.OK;
            // No mode is forced: the live viewer's answer (Module1.IsUnidirectionalPtzMode) holds.
            this.m_nJoystickForcedPtzMode = -1;
            // -1 as after a failed report, so the first position received is shown.
            this.m_nLastPanPos = -1;
            this.m_nLastTiltPos = -1;
            this.m_nLastZoomPos = -1;
            this.Load += new EventHandler(this.CVstConfigCamForm_Load);
            this.FormClosed += new FormClosedEventHandler(this.CVstConfigCamForm_FormClosed);
            bInitialized = true;
        }
        finally
        {
            if (!bInitialized)
            {
                base.Dispose(true);
            }
        }
    }

    /// <summary>
    /// Stops the timer and frees the live objects; safe to run more than once.
    /// </summary>
    protected new unsafe void Cleanup()
    {
        if (this.m_pTimer != null)
        {
            this.m_pTimer.Stop();
        }
        CVideoCallbackHelper.Destroy(this.m_pVideoCallbackHelper);
        this.m_pVideoCallbackHelper = null;
        CNotifyCallbackHelper.Destroy(this.m_pNotifyCallbackHelper);
        this.m_pNotifyCallbackHelper = null;
        CJoystickCallbackHelper.Destroy(this.m_pJoystickCallbackHelper);
        this.m_pJoystickCallbackHelper = null;
        CDisplayWindowList.Destroy(this.m_pDisplayWindowList);
        this.m_pDisplayWindowList = null;
        CVstLiveViewer.Destroy(this.m_pLiveViewer);
        this.m_pLiveViewer = null;
        CStandInObjects.Release(this.m_pJoystick);
        this.m_pJoystick = null;
        CStandInObjects.Release(this.m_pObjectArray);
        this.m_pObjectArray = null;
        Module1.cit(this.m_pRgbBuffer);
        this.m_pRgbBuffer = null;
        this.m_nRgbBufferSize = 0;
    }

    /// <summary>
    /// A mouse PTZ drag starts at (x, y) in a video window of nWidth by nHeight. Outside
    /// unidirectional mode the press goes to the live viewer; in it, the timer moves the camera
    /// toward the drag until MousePtzDone.
    /// </summary>
    protected unsafe void MousePtzMoveBegin(int x, int y, int nWidth, int nHeight)
    {
        this.m_nMousePtzX1 = x;
        this.m_nMousePtzY1 = y;
        this.m_nMousePtzX2 = x;
        this.m_nMousePtzY2 = y;
        this.m_nMousePtzWidth = nWidth;
        this.m_nMousePtzHeight = nHeight;

        if (!bUnidirJoystickMode())
            Module1.SendMousePtzCommand(this.m_pLiveViewer, 1, x, y, x, y, nWidth, nHeight);
        else
            this.m_bMousePtzUnidirMove = true;
        GC.KeepAlive(this);
    }

    /// <summary>
    /// The drag is now at (x, y).
    /// </summary>
    protected unsafe void MousePtzMove(int x, int y)
    {
        this.m_nMousePtzX2 = x;
        this.m_nMousePtzY2 = y;

        if (!bUnidirJoystickMode())
            Module1.SendMousePtzCommand(this.m_pLiveViewer, 2, this.m_nMousePtzX1, this.m_nMousePtzY1, x, y, this.m_nMousePtzWidth, this.m_nMousePtzHeight);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Every tick runs OnTimer, then a unidirectional move in progress sends its next step: a
    /// mouse drag the direction from the press to the pointer (half the window is full speed), a
    /// joystick its peak speeds, until the joystick is back at rest.
    /// </summary>
    private void m_pTimer_Tick(object sender, EventArgs e)
    {
        OnTimer();

        if (this.m_bMousePtzUnidirMove)
        {
            int nHalfWidth = Math.Max(1, this.m_nMousePtzWidth / 2);
            int nHalfHeight = Math.Max(1, this.m_nMousePtzHeight / 2);
            int nPan = Math.Max(-100, Math.Min(100, -(this.m_nMousePtzX2 - this.m_nMousePtzX1) * 100 / nHalfWidth));
            int nTilt = Math.Max(-100, Math.Min(100, (this.m_nMousePtzY2 - this.m_nMousePtzY1) * 100 / nHalfHeight));
            MousePtzUnidirMode(nPan, nTilt, 0);
        }
        else if (this.m_bJoystickPtzUnidirMove)
        {
            MousePtzUnidirMode(this.m_nJoystickPtzPanDirSpeedForce, this.m_nJoystickPtzTiltDirSpeedForce, this.m_nJoystickPtzZoomDirSpeedForce);
            if (this.m_bJoystickPtzMustStop)
            {
                this.m_bJoystickPtzUnidirMove = false;
                this.m_nJoystickPtzPanDirSpeedForce = 0;
                this.m_nJoystickPtzTiltDirSpeedForce = 0;
                this.m_nJoystickPtzZoomDirSpeedForce = 0;
                this.m_nJoystickPtzPanDirSpeed = 0;
                this.m_nJoystickPtzTiltDirSpeed = 0;
                this.m_nJoystickPtzZoomDirSpeed = 0;
            }
        }
    }

    /// <summary>
    /// A frame of the live viewer, handed to the derived form.
    /// </summary>
    private unsafe void VideoCallback(IntPtr pBuffer, int nBufSize, int nWidth, int nHeight, EErr eFrameErrorNo, EPixelFormat ePixelFormat)
    {
        this.m_nCurrentSrcWidth = nWidth;
        this.m_nCurrentSrcHeight = nHeight;
        OnReceiveFrame((byte*)pBuffer.ToPointer(), nBufSize, nWidth, nHeight, eFrameErrorNo, this.m_pObjectArray, ePixelFormat);
    }

    /// <summary>
    /// The PTZ position the live viewer reported; UpdatingExecute shows its changes.
    /// </summary>
    private void NotifyCallback(float nPanPos, float nTiltPos, float nZoomPos, int nSrcWidth, int nSrcHeight)
    {
        this.m_nCurrentPanPos = nPanPos;
        this.m_nCurrentTiltPos = nTiltPos;
        this.m_nCurrentZoomPos = nZoomPos;
        this.m_nCurrentPanDegrees = nPanPos;
        this.m_nCurrentTiltDegrees = nTiltPos;
        this.m_nCurrentSrcWidth = nSrcWidth;
        this.m_nCurrentSrcHeight = nSrcHeight;
        this.m_bPtzPositionReceived = true;
    }
}
