/*
 * Adds live video and pan, tilt and zoom control to the configuration dialog for one camera. Mouse
 * and joystick input takes one of two paths, chosen by bUnidirJoystickMode. Either it goes
 * straight to the live viewer through Module1 calls, or JoystickUnidirMode turns it into per-axis
 * speeds, peak speeds and a stop flag kept in protected fields. UpdatingExecute compares the
 * current positions with the last reported ones and posts changes through BeginInvoke, so
 * OnUpdatePanTiltPos and OnUpdateZoomPos run on the form's thread. The Load handler hands the form
 * handle to the joystick wrapper and starts the timer.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GalraRo;

public partial class CVstConfigCamForm : CVstConfigForm
    {
        /// <summary>
        /// Set by SetInitialCamera.
        /// </summary>
        protected int m_nCamNo;

        protected unsafe byte* m_pRgbBuffer;
        protected int m_nRgbBufferSize;

        /// <summary>
        /// Receives the mouse and joystick commands sent through Module1 calls.
        /// </summary>
        protected unsafe CVstLiveViewer* m_pLiveViewer;

        protected unsafe CVstJoystickWrapper* m_pJoystick;

        /// <summary>
        /// UpdatingExecute reports no zoom, pan or tilt change until this is true.
        /// </summary>
        protected bool m_bPtzPositionReceived;
        /// <summary>
        /// Current positions, which UpdatingExecute compares with the m_nLast values.
        /// </summary>
        protected float m_nCurrentPanPos;
        protected float m_nCurrentTiltPos;
        protected float m_nCurrentZoomPos;
        protected float m_nCurrentPanDegrees;
        protected float m_nCurrentTiltDegrees;
        protected int m_nCurrentSrcWidth;
        protected int m_nCurrentSrcHeight;

        protected int m_nMousePtzX1;
        protected int m_nMousePtzY1;
        protected int m_nMousePtzX2;
        protected int m_nMousePtzY2;
        protected int m_nMousePtzWidth;
        protected int m_nMousePtzHeight;
        protected bool m_bMousePtzUnidirMove;

        /// <summary>
        /// Per-axis speeds from the last unidirectional joystick or wheel input; a value is zero
        /// inside the dead zone.
        /// </summary>
        protected int m_nJoystickPtzPanDirSpeed;
        protected int m_nJoystickPtzTiltDirSpeed;
        protected int m_nJoystickPtzZoomDirSpeed;
        /// <summary>
        /// The largest-magnitude speed seen on each axis since that axis started from rest;
        /// JoystickUnidirMode raises these values but never lowers them.
        /// </summary>
        protected int m_nJoystickPtzPanDirSpeedForce;
        protected int m_nJoystickPtzTiltDirSpeedForce;
        protected int m_nJoystickPtzZoomDirSpeedForce;
        protected bool m_bJoystickPtzUnidirMove;
        /// <summary>
        /// Set when every axis is in the dead zone and after a wheel step; cleared while any axis
        /// moves.
        /// </summary>
        protected bool m_bJoystickPtzMustStop;

        private bool m_bJoystickEnabled;
        /// <summary>
        /// A value of 0 or 1 forces unidirectional mode off, 2 or 3 forces it on, and any other
        /// value leaves the choice to Module1.IsUnidirectionalPtzMode.
        /// </summary>
        private int m_nJoystickForcedPtzMode;

        /// <summary>
        /// Handed from UpdatingExecute to the queued update calls, which read them when they run,
        /// not when they were queued.
        /// </summary>
        private float m_nUpdatePanPos;
        private float m_nUpdateTiltPos;
        private float m_nUpdateZoomPos;
        /// <summary>
        /// The last reported positions; only a value that differs from them is reported again.
        /// </summary>
        private float m_nLastPanPos;
        private float m_nLastTiltPos;
        private float m_nLastZoomPos;
        /// <summary>
        /// Set to ERR by DisplayWindowPaintAllBlack.
        /// </summary>
        private EErr m_eLastDisplayFrameErrorNo;
        private unsafe CDisplayWindowList* m_pDisplayWindowList;
        private unsafe VstObjectArray* m_pObjectArray;

        private unsafe CVideoCallbackHelper* m_pVideoCallbackHelper;
        public unsafe CNotifyCallbackHelper* m_pNotifyCallbackHelper;
        public unsafe CJoystickCallbackHelper* m_pJoystickCallbackHelper;

        /// <summary>
        /// Started by the Load handler with an 800 ms interval. m_nTimerStartTimer holds the tick
        /// count at load, and m_nTimerStopTimer a value between 33000 and 42000.
        /// </summary>
        public System.Windows.Forms.Timer m_pTimer;
        public uint m_nTimerStartTimer;
        public uint m_nTimerStopTimer;

        /// <summary>
        /// These shapes match the update methods, so BeginInvoke can call them again with
        /// bMustInvoke false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private delegate bool ExecuteUpdatePanTiltPosDelegate(GarneNix.SimpleEventArgs e, [MarshalAs(UnmanagedType.U1)] bool bMustInvoke);
        [return: MarshalAs(UnmanagedType.U1)]
        private delegate bool ExecuteUpdateZoomPosDelegate(GarneNix.SimpleEventArgs e, [MarshalAs(UnmanagedType.U1)] bool bMustInvoke);

        /// <summary>
        /// Runs this class's Cleanup, then base Dispose; the finally blocks keep the base step even
        /// if Cleanup throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeUnmanagedResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.FinalizeResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private void DisposeUnmanagedResources()
        {
            this.Cleanup();
        }

        private void FinalizeResources()
        {
            this.Cleanup();
        }

        public void SetInitialCamera(int nCamNo)
        {
            this.m_nCamNo = nCamNo;
        }

        /// <summary>
        /// This hides the base SetConnectionInfo rather than overriding it, so a call made through
        /// a CVstConfigForm reference skips Module1.SetLiveViewerWizardMode. The wizard flag reaches the live viewer
        /// before the base stores the settings.
        /// </summary>
        public unsafe void SetConnectionInfo(ENetworkType eNetworkType, sbyte* pAddress, int nPort,
            sbyte* pUsername, sbyte* pPassword, ERtspTunneling eRtspTunneling, [MarshalAs(UnmanagedType.U1)] bool bForceAccess,
            [MarshalAs(UnmanagedType.U1)] bool bWizardMode, [MarshalAs(UnmanagedType.U1)] bool bHealthMode, [MarshalAs(UnmanagedType.U1)] bool bIotMode)
        {
            Module1.SetLiveViewerWizardMode(this.m_pLiveViewer, bWizardMode);

            base.SetConnectionInfo(eNetworkType, pAddress, nPort, pUsername,
                pPassword, eRtspTunneling, bForceAccess, bWizardMode, bHealthMode, bIotMode);
        }

        public unsafe void DisplayWindowAdd(HWND__* hWnd, [MarshalAs(UnmanagedType.U1)] bool bKeepRatio, [MarshalAs(UnmanagedType.U1)] bool bEnableTextOverlay)
        {
            Module1.AddDisplayWindow(this.m_pDisplayWindowList, hWnd, bKeepRatio, bEnableTextOverlay);
            GC.KeepAlive(this);
        }

        public unsafe void DisplayWindowRemove(HWND__* hWnd)
        {
            Module1.RemoveDisplayWindow(this.m_pDisplayWindowList, hWnd);
            GC.KeepAlive(this);
        }

        protected virtual void OnAccept() { }
        protected virtual void OnUpdatePanTiltPos(float nPanPos, float nTiltPos) { }
        protected virtual void OnUpdateZoomPos(float nZoomPos) { }

        /// <summary>
        /// Each changed value is stored in an m_nUpdate field, posted to the form's thread and then
        /// remembered as the last value. For example, with positions received, zoom last 2.0 and
        /// current 3.5 posts 3.5 and sets last to 3.5, so the next pass, with zoom still 3.5, posts
        /// nothing.
        /// </summary>
        protected override void UpdatingExecute()
        {
            // Read once, so the comparison and the stored value agree even if the current field
            // changes in between.
            float nZoomPos = this.m_nCurrentZoomPos;
            if (nZoomPos != this.m_nLastZoomPos && this.m_bPtzPositionReceived)
            {
                this.m_nUpdateZoomPos = nZoomPos;
                GarneNix.SimpleEventArgs e = new GarneNix.SimpleEventArgs(false, false);
                if (ExecuteUpdateZoomPos(e, true))
                    this.m_nLastZoomPos = this.m_nUpdateZoomPos;
                else
                    this.m_nLastZoomPos = -1;
            }

            float nPanPos = this.m_nCurrentPanPos;
            // Pan and tilt are reported together when either one has changed.
            if (nPanPos != this.m_nLastPanPos || this.m_nCurrentTiltPos != this.m_nLastTiltPos)
            {
                if (this.m_bPtzPositionReceived)
                {
                    this.m_nUpdatePanPos = nPanPos;
                    this.m_nUpdateTiltPos = this.m_nCurrentTiltPos;
                    GarneNix.SimpleEventArgs e = new GarneNix.SimpleEventArgs(false, false);
                    if (ExecuteUpdatePanTiltPos(e, true))
                    {
                        this.m_nLastPanPos = this.m_nUpdatePanPos;
                        this.m_nLastTiltPos = this.m_nUpdateTiltPos;
                    }
                    else
                    {
                        this.m_nLastPanPos = -1;
                        this.m_nLastTiltPos = -1;
                    }
                }
            }
        }

        protected virtual void OnTimer() { }

        protected virtual unsafe void OnReceiveFrame(byte* pBuffer, int nBufSize, int nWidth, int nHeight, EErr eFrameErrorNo, VstObjectArray* pObjectArray, EPixelFormat ePixelFormat) { }

        protected unsafe void DisplayWindowRemoveAll()
        {
            Module1.RemoveAllDisplayWindows(this.m_pDisplayWindowList);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Records ERR as the last frame error before the list paints its windows black.
        /// </summary>
        protected unsafe void DisplayWindowPaintAllBlack()
        {
            this.m_eLastDisplayFrameErrorNo = EErr.ERR;
            Module1.PaintAllDisplayWindowsBlack(this.m_pDisplayWindowList);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Clears the unidirectional mouse flag in every mode, but sends the live viewer command
        /// only outside unidirectional joystick mode.
        /// </summary>
        protected unsafe void MousePtzDone()
        {
            this.m_bMousePtzUnidirMove = false;

            if (!bUnidirJoystickMode())
                Module1.SendMousePtzCommand(this.m_pLiveViewer, 9, 0, 0, 0, 0, 0, 0);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Outside unidirectional mode the wheel delta goes to the live viewer unchanged. Inside
        /// it, the delta becomes a fixed zoom speed: a negative delta gives -25, and any other
        /// delta, zero included, gives 25, which is above the dead zone of 2.
        /// </summary>
        protected unsafe void MousePtzWheel(int nDelta)
        {
            if (!bUnidirJoystickMode())
                Module1.SendMousePtzCommand(this.m_pLiveViewer, 10, nDelta, 0, 0, 0, 0, 0);
            else
            {
                int nZoomDirSpeed = 25;
                if (nDelta < 0)
                    nZoomDirSpeed = -25;

                JoystickUnidirMode(0, 0, nZoomDirSpeed);
                // Set after JoystickUnidirMode, which clears the flag when an axis moves, so a
                // wheel step always ends with the flag set.
                this.m_bJoystickPtzMustStop = true;
            }
        }

        protected void EnableJoystick([MarshalAs(UnmanagedType.U1)] bool bEnable)
        {
            this.m_bJoystickEnabled = bEnable;
        }

        protected void JoystickForcePtzMode(int nPtzMode)
        {
            this.m_nJoystickForcedPtzMode = nPtzMode;
        }

        private unsafe void CVstConfigCamForm_Load(object sender, EventArgs e)
        {
            IntPtr handle = base.Handle;
            HWND__* handlePtr = (HWND__*)handle.ToPointer();
            // Passes the form's window handle to the joystick wrapper before the timer starts.
            Module1.SetJoystickWindow(this.m_pJoystick, handlePtr);

            this.m_nTimerStartTimer = Module1.GetTickCount();

            // rand() % 10 lies between 0 and 9, so the result runs from 33 * 1000 = 33000 to 42 *
            // 1000 = 42000.
            uint nTimerStopTimerTemp = (uint)(((Module1.rand()) % 10 + 33) * 1000);
            this.m_nTimerStopTimer = nTimerStopTimerTemp;

            this.m_pTimer.Interval = 800;
            this.m_pTimer.Start();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Cleanup runs here as well as from Dispose.
        /// </summary>
        private void CVstConfigCamForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Cleanup();
        }

        /// <summary>
        /// Chooses the input path for the mouse and the joystick. Module1.IsUnidirectionalPtzMode's answer holds only
        /// when no mode is forced. For example, a forced mode of 3 gives true whatever IsUnidirectionalPtzMode
        /// returned, while a forced mode of 7 keeps IsUnidirectionalPtzMode's answer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool bUnidirJoystickMode()
        {
            bool bUnidirMode = Module1.IsUnidirectionalPtzMode(this.m_pLiveViewer);

            int nJoystickForcedPtzMode = this.m_nJoystickForcedPtzMode;
            if (nJoystickForcedPtzMode == 2 || nJoystickForcedPtzMode == 3)
                bUnidirMode = true;
            if (nJoystickForcedPtzMode == 0 || nJoystickForcedPtzMode == 1)
                bUnidirMode = false;

            return bUnidirMode;
        }

        /// <summary>
        /// Turns raw axis speeds into the protected speed fields, treating magnitudes up to 2 as no
        /// movement. For example, with pan at rest, (40, 1, 0) gives a pan speed and peak of 40 and
        /// a tilt of 0. A later (60, 0, 0) raises the peak to 60, and (30, 0, 0) leaves the peak at
        /// 60 with a speed of 30.
        /// </summary>
        private void JoystickUnidirMode(int nPanDirSpeed, int nTiltDirSpeed, int nZoomDirSpeed)
        {
            bool bPanMove = (Math.Abs(nPanDirSpeed) > 2);
            bool bTiltMove = (Math.Abs(nTiltDirSpeed) > 2);
            bool bZoomMove = (Math.Abs(nZoomDirSpeed) > 2);

            if (bPanMove)
                nPanDirSpeed = nPanDirSpeed;
            else
                nPanDirSpeed = 0;

            if (bTiltMove)
                nTiltDirSpeed = nTiltDirSpeed;
            else
                nTiltDirSpeed = 0;

            if (bZoomMove)
                nZoomDirSpeed = nZoomDirSpeed;
            else
                nZoomDirSpeed = 0;

            // When every axis is in the dead zone, all speeds drop to zero and a stop is
            // requested; the peak values stay as they are.
            if (!bPanMove && !bTiltMove && !bZoomMove)
            {
                this.m_nJoystickPtzPanDirSpeed = 0;
                this.m_nJoystickPtzTiltDirSpeed = 0;
                this.m_nJoystickPtzZoomDirSpeed = 0;
                this.m_bJoystickPtzMustStop = true;
            }
            else
            {
                this.m_bJoystickPtzMustStop = false;

                int nPanDirSpeedForce = this.m_nJoystickPtzPanDirSpeedForce;
                // A peak is set only when both the peak and the speed are zero; if the speed is
                // nonzero while the peak is zero, the peak stays zero.
                if (nPanDirSpeedForce == 0 && this.m_nJoystickPtzPanDirSpeed == 0)
                {
                    this.m_nJoystickPtzPanDirSpeedForce = nPanDirSpeed;
                    this.m_nJoystickPtzPanDirSpeed = nPanDirSpeed;

                }
                else if (nPanDirSpeedForce != 0)
                {
                    if (Math.Abs(nPanDirSpeedForce) < Math.Abs(nPanDirSpeed))
                        this.m_nJoystickPtzPanDirSpeedForce = nPanDirSpeed;
                }
                this.m_nJoystickPtzPanDirSpeed = nPanDirSpeed;

                int nTiltDirSpeedForce = this.m_nJoystickPtzTiltDirSpeedForce;
                if (nTiltDirSpeedForce == 0 && this.m_nJoystickPtzTiltDirSpeed == 0)
                {
                    this.m_nJoystickPtzTiltDirSpeedForce = nTiltDirSpeed;
                    this.m_nJoystickPtzTiltDirSpeed = nTiltDirSpeed;
                }
                else if (nTiltDirSpeedForce != 0)
                {
                    if (Math.Abs(nTiltDirSpeedForce) < Math.Abs(nTiltDirSpeed))
                        this.m_nJoystickPtzTiltDirSpeedForce = nTiltDirSpeed;
                }
                this.m_nJoystickPtzTiltDirSpeed = nTiltDirSpeed;

                // Zoom is updated only when it moves, so its speed and peak keep their previous
                // values while only pan or tilt moves.
                if (bZoomMove)
                {
                    int nZoomDirSpeedForce = this.m_nJoystickPtzZoomDirSpeedForce;
                    if (nZoomDirSpeedForce == 0 && this.m_nJoystickPtzZoomDirSpeed == 0)
                    {
                        this.m_nJoystickPtzZoomDirSpeedForce = nZoomDirSpeed;
                        this.m_nJoystickPtzZoomDirSpeed = nZoomDirSpeed;
                    }
                    else if (nZoomDirSpeedForce != 0)
                    {
                        if (Math.Abs(nZoomDirSpeedForce) < Math.Abs(nZoomDirSpeed))
                            this.m_nJoystickPtzZoomDirSpeedForce = nZoomDirSpeed;
                    }
                    this.m_nJoystickPtzZoomDirSpeed = nZoomDirSpeed;
                }

                // Set whenever at least one axis moves; nothing here clears it.
                this.m_bJoystickPtzUnidirMove = true;
            }
        }

        /// <summary>
        /// Maps direction speeds to a point in a 640 by 480 frame for the live viewer. Pan 100
        /// gives x 0, pan 0 gives 319 and pan -100 gives 638; tilt -100 gives y 0 and tilt 100
        /// gives 478. Integer division truncates, so pan 50 gives 319 - 15950 / 100 = 160.
        /// </summary>
        private unsafe void MousePtzUnidirMode(int nPanDirSpeed, int nTiltDirSpeed, int nZoomDirSpeed)
        {
            int cx1 = 5;
            int x1, y1, x2, y2;

            x1 = (319 - nPanDirSpeed * 319 / 100);
            y1 = (nTiltDirSpeed * 239 / 100 + 239);
            x2 = x1 + 1;
            y2 = y1 + 1;

            // A positive zoom speed widens the one-pixel box by 150 on every side, so x1 of 319
            // spans 169 to 470. A negative zoom speed changes the first argument from 5 to 3 and
            // keeps the box at one pixel.
            int nExtensionSize = 0;
            if (nZoomDirSpeed > 0)
            {
                nExtensionSize = 150;
            }
            else
            {
                if (nZoomDirSpeed < 0)
                    cx1 = 3;
            }

            Module1.SendMousePtzCommand(this.m_pLiveViewer, cx1, x1 - nExtensionSize, y1 - nExtensionSize, x2 + nExtensionSize, y2 + nExtensionSize, 640, 480);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// With bMustInvoke true, this method queues itself on the form's thread and returns true
        /// at once. The queued call then passes the m_nUpdate values, as they are when it runs, to
        /// OnUpdatePanTiltPos.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool ExecuteUpdatePanTiltPos(GarneNix.SimpleEventArgs e, [MarshalAs(UnmanagedType.U1)] bool bMustInvoke)
        {
            if (bMustInvoke)
            {
                object[] oArgsArray = new object[2];
                oArgsArray[0] = e;
                oArgsArray[1] = false;
                this.BeginInvoke(new ExecuteUpdatePanTiltPosDelegate(this.ExecuteUpdatePanTiltPos), oArgsArray);
                return true;
            }

            OnUpdatePanTiltPos(this.m_nUpdatePanPos, this.m_nUpdateTiltPos);
            return true;
        }

        /// <summary>
        /// Same pattern as the pan and tilt method, ending in OnUpdateZoomPos.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool ExecuteUpdateZoomPos(GarneNix.SimpleEventArgs e, [MarshalAs(UnmanagedType.U1)] bool bMustInvoke)
        {
            if (bMustInvoke)
            {
                object[] oArgsArray = new object[2];
                oArgsArray[0] = e;
                oArgsArray[1] = false;
                this.BeginInvoke(new ExecuteUpdateZoomPosDelegate(this.ExecuteUpdateZoomPos), oArgsArray);
                return true;
            }

            OnUpdateZoomPos(this.m_nUpdateZoomPos);
            return true;
        }

        /// <summary>
        /// Ignored while the joystick is disabled. Event 0 goes to the live viewer through
        /// Module1.StopJoystickPtz. Event 1 carries pan, tilt and zoom values, which go either straight to the
        /// live viewer or through JoystickUnidirMode. Other events are dropped.
        /// </summary>
        public unsafe void JoystickCallback(int nEvent, int nParam1, int nParam2, int nParam3)
        {
            if (!this.m_bJoystickEnabled)
                return;

            switch (nEvent)
            {
                case 0:
                    Module1.StopJoystickPtz(this.m_pLiveViewer);
                    break;
                case 1:
                    if (!bUnidirJoystickMode())
                        Module1.SendJoystickPtz(this.m_pLiveViewer, nParam1, nParam2, nParam3);
                    else
                        JoystickUnidirMode(nParam1, nParam2, nParam3);
                    break;
            }
        }
    }
