/*
 * Runs a dialog that links a fixed camera to a pan-tilt-zoom camera through a native bridge
 * object, with four native video display systems showing both feeds in big and small windows.
 * OnFormOpened enters both cameras, starts updating and launches a video thread, and
 * BridgeForm_FormClosing undoes these steps in reverse before Cleanup. Two native locks are
 * shared: m_pBridgeMutex guards m_pBridge, and m_hSemaphore guards m_bPausePainting, the grabbing
 * buffers and several display-system calls. Resizing, the timer and test-mode switches take
 * m_hSemaphore around their display work, and only the caller that set m_bPausePainting clears it
 * again.
 */
using DialogInterface;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.ExceptionServices;

using GarneNix;
using DorrezoCommonDefines;
using DorrezoPublicDataStructs;
using DorrezoInterfaceManager;

using GalraRoDefines;


namespace ValroZo
{
    public partial class BridgeForm : CDorrezoConfigCamForm
    {
        /// <summary>
        /// Hosted dialog control that raises every user action as an event and receives position,
        /// zoom and message updates back from this form.
        /// </summary>
        private BridgeDlg bridgeDlg1;
        private IContainer components;

        /// <summary>
        /// Native display systems, one per window: big and small views of the fixed camera and of
        /// the PTZ camera; the resize handlers call all four.
        /// </summary>
        private unsafe CVideoDisplaySystem* m_pBigFixedDisplaySystem;
        private unsafe CVideoDisplaySystem* m_pSmallFixedDisplaySystem;
        private unsafe CVideoDisplaySystem* m_pBigPtzDisplaySystem;
        private unsafe CVideoDisplaySystem* m_pSmallPtzDisplaySystem;

        /// <summary>
        /// Viewer for the fixed camera; the PTZ camera uses the inherited m_pLiveViewer, and both
        /// are entered with the same address and credentials.
        /// </summary>
        private unsafe CDorrezoLiveViewer* m_pFixedLiveViewer;

        private unsafe HWND__* m_hBigFixedWnd;
        private unsafe HWND__* m_hSmallFixedWnd;
        private unsafe HWND__* m_hBigPtzWnd;
        private unsafe HWND__* m_hSmallPtzWnd;

        private int m_nBigFixedWndWidth;
        private int m_nBigFixedWndHeight;
        private int m_nBigPtzWndWidth;
        private int m_nBigPtzWndHeight;
        private int m_nSmallWndWidth;
        private int m_nSmallWndHeight;

        /// <summary>
        /// Set on the first FormClosing pass, so the second pass does the actual teardown.
        /// </summary>
        private bool m_bClosing;

        /// <summary>
        /// Fixed camera number, capped at 63 when chosen through the dialog.
        /// </summary>
        private int m_nFixedCamNo;
        private int m_nFixedPointX;
        private int m_nFixedPointY;
        private bool m_bFixedMouseDown;

        /// <summary>
        /// Native mutex whose first pointer-sized field is the wait handle, which is why it is
        /// dereferenced as void** before every wait and release.
        /// </summary>
        private unsafe CDorrezoMutex* m_pBridgeMutex;
        private unsafe CBridgeFixedToPtz* m_pBridge;
        /// <summary>
        /// Only becomes true when the dialog asks for it and ValidateSinglePtzPerFixed passes.
        /// </summary>
        private bool m_bBridgeEnabled;

        private int m_nSelectedPointIndex;

        private bool m_bTestMode;
        /// <summary>
        /// Read and written only while m_hSemaphore is held; set while the window is being resized
        /// so display work can be held back.
        /// </summary>
        private bool m_bPausePainting;

        /// <summary>
        /// Native buffer of 640 * 480 * 3 / 2 = 460800 bytes, allocated once and freed by
        /// DeleteDeinterlaceBuffer.
        /// </summary>
        private unsafe byte* m_pDeinterlacedFrame;

        private unsafe byte* m_pPtzCurrentFrame;
        /// <summary>
        /// Capacity of m_pPtzCurrentFrame in bytes; it is kept separate from the current width and
        /// height because the buffer only ever grows.
        /// </summary>
        private int m_nPtzCurrentFrameBufSize;
        private int m_nPtzCurrentWidth;
        private int m_nPtzCurrentHeight;

        private unsafe byte* m_pFixedCurrentFrame;
        private int m_nFixedCurrentFrameBufSize;
        private int m_nFixedCurrentWidth;
        private int m_nFixedCurrentHeight;

        private float m_fFixedCurrentAspectRatio;
        private float m_fPtzCurrentAspectRatio;

        private bool m_bAspectRatioChanged;

        private string m_sMsgBridgeDefined1;
        private string m_sMsgBridgeDefined2;

        #region Threading

        /// <summary>
        /// Set by FormClosing to ask the video thread to end; the form then blocks in Join until it
        /// does.
        /// </summary>
        private bool m_bThreadStop;
        private Thread m_pVideoThread;

        private unsafe CFixedVideoCallbackHelper* m_pFixedVideoCallbackHelper;
        /// <summary>
        /// Native semaphore handle; every wait here is infinite and paired with a release of one
        /// count.
        /// </summary>
        private unsafe void* m_hSemaphore;

        #endregion Threading

        /// <summary>
        /// Creates the hosted dialog, routes all of its events to the handlers below, enables
        /// m_pTimer at 800 ms and sets a resizable, centered form with an 800 by 660 minimum size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.bridgeDlg1 = new BridgeDlg();
            this.SuspendLayout();
            // 
            // m_pTimer
            // 
            this.m_pTimer.Enabled = true;
            this.m_pTimer.Interval = 800;
            // 
            // bridgeDlg1
            // 
            this.bridgeDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bridgeDlg1.Location = new System.Drawing.Point(0, 0);
            this.bridgeDlg1.Name = "bridgeDlg1";
            this.bridgeDlg1.Size = new System.Drawing.Size(771, 612);
            this.bridgeDlg1.TabIndex = 0;
            this.bridgeDlg1.ButtonAccept += new System.EventHandler(this.bridgeDlg1_ButtonAccept);
            this.bridgeDlg1.PointAdded += new StringEventHandler(this.bridgeDlg1_PointAdded);
            this.bridgeDlg1.MousePtzMove += new PositionEventHandler(this.bridgeDlg1_MousePtzMove);
            this.bridgeDlg1.PointSet += new SimpleEventHandler(this.bridgeDlg1_PointSet);
            this.bridgeDlg1.PtzWndRectDrawn += new PositionEventHandler(this.bridgeDlg1_PtzWndRectDrawn);
            this.bridgeDlg1.PtzWndRightClick += new PositionEventHandler(this.bridgeDlg1_PtzWndRightClick);
            this.bridgeDlg1.FixedWndMouseUp += new PositionEventHandler(this.bridgeDlg1_FixedWndMouseUp);
            this.bridgeDlg1.ButtonCameraPtz += new SimpleEventHandler(this.bridgeDlg1_ButtonCameraPtz);
            this.bridgeDlg1.PtzAbsolutePositionning += new SimpleEventHandler(this.bridgeDlg1_PtzAbsolutePositionning);
            this.bridgeDlg1.PtzStop += new EventHandler(this.bridgeDlg1_PtzStop);
            this.bridgeDlg1.MousePtzMoveBegin += new PositionEventHandler(this.bridgeDlg1_MousePtzMoveBegin);
            this.bridgeDlg1.MousePtzWheel += new SimpleEventHandler(this.bridgeDlg1_MousePtzWheel);
            this.bridgeDlg1.FixedWndRectDrawn += new PositionEventHandler(this.bridgeDlg1_FixedWndRectDrawn);
            this.bridgeDlg1.ButtonCancel += new EventHandler(this.bridgeDlg1_ButtonCancel);
            this.bridgeDlg1.ZoomSliderChanged += new SimpleEventHandler(this.bridgeDlg1_ZoomSliderChanged);
            this.bridgeDlg1.CheckBoxEnable += new SimpleEventHandler(this.bridgeDlg1_CheckBoxEnable);
            this.bridgeDlg1.PtzStart += new SimpleEventHandler(this.bridgeDlg1_PtzStart);
            this.bridgeDlg1.FixedWndMouseMove += new PositionEventHandler(this.bridgeDlg1_FixedWndMouseMove);
            this.bridgeDlg1.PointDeleted += new SimpleEventHandler(this.bridgeDlg1_PointDeleted);
            this.bridgeDlg1.MousePtzMoveDone += new PositionEventHandler(this.bridgeDlg1_MousePtzMoveDone);
            this.bridgeDlg1.PointCall += new SimpleEventHandler(this.bridgeDlg1_PointCall);
            this.bridgeDlg1.PointSelected += new SimpleEventHandler(this.bridgeDlg1_PointSelected);
            this.bridgeDlg1.FixedWndMouseDown += new PositionEventHandler(this.bridgeDlg1_FixedWndMouseDown);
            this.bridgeDlg1.FixedWndRightClick += new PositionEventHandler(this.bridgeDlg1_FixedWndRightClick);
            this.bridgeDlg1.BigCameraChanged += new SimpleEventHandler(this.bridgeDlg1_BigCameraChanged);
            this.bridgeDlg1.ButtonCameraFixed += new SimpleEventHandler(this.bridgeDlg1_ButtonCameraFixed);
            this.bridgeDlg1.ButtonTestMode += new SimpleEventHandler(this.bridgeDlg1_ButtonTestMode);
            // 
            // BridgeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = SkinColor.Bkg;
            this.ClientSize = new System.Drawing.Size(779, 619);
            this.MinimumSize = new System.Drawing.Size(800, 660);
            this.Controls.Add(this.bridgeDlg1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = false;
            this.Name = "BridgeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BridgeForm";
            this.Load += new System.EventHandler(this.BridgeForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BridgeForm_FormClosing);
            this.Resize += new System.EventHandler(this.BridgeForm_OnResize);
            this.ResizeBegin += new System.EventHandler(this.BridgeForm_OnResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.BridgeForm_OnResizeEnd);
            this.ResumeLayout(false);
        }

        protected override unsafe void OnTimer()
        {
            if (m_bAspectRatioChanged)
            {
                // Remembers whether painting was already paused by another caller, so this method
                // does not clear a pause it did not set.
                bool bPaused = false;

                if (0 == BaseDLL.WaitForSingleObject(m_hSemaphore, BaseDLL.INFINITE))
                {
                    if (m_bPausePainting)
                    {
                        bPaused = true;
                    }
                    else
                    {
                        m_bPausePainting = true;
                    }

                    BaseDLL.ReleaseSemaphore(m_hSemaphore, 1, null);
                }

                // ResizeGUI runs outside the semaphore; only the flag changes are made while it is
                // held.
                ResizeGUI();

                if (0 == BaseDLL.WaitForSingleObject(m_hSemaphore, BaseDLL.INFINITE))
                {
                    if (!bPaused)
                    {
                        m_bPausePainting = false;
                    }

                    BaseDLL.ReleaseSemaphore(m_hSemaphore, 1, null);
                }

                GC.KeepAlive(this);
            }
        }

        protected override EErr OnFormOpened(EErr nConnectionResult)
        {
            // Returns the form's own error code instead of the connection result when the
            // prerequisites fail, and nothing else is set up.
            if (!ValidatePrerequisite())
                return (EErr)(EClient.BRIDGE_FORM_FORM_OPENED);

            EnableJoystick(false);
            bridgeDlg1.PushTestButton(false);

            LockUnavailableCameras();
            // The video windows are created before either camera is entered, and ResizeGUI runs
            // only after both cameras are entered and updating has started.
            CreateVideoWindows();

            EnterPtzCamera();
            EnterFixedCamera();

            StartUpdating();
            ResizeGUI();
            // The dialog was hidden in BridgeForm_Load and is shown only once setup is done.
            bridgeDlg1.Visible = true;
            Thread t = new Thread(VideoThread);
            m_pVideoThread = t;
            // The form itself is passed as the thread argument.
            t.Start(this);

            return nConnectionResult;
        }


        protected override void OnUpdatePanTiltPos(float nPanPos, float nTiltPos)
        {
            int panPos;
            int tiltPos;

            // A cast to int truncates toward zero, so 0.5 is subtracted for negative values and
            // added otherwise, rounding halves away from zero: 2.5 gives 3, -2.5 gives -3, and
            // -2.4 gives (int)(-2.9) = -2.
            if (nPanPos < 0)
            {
                panPos = (int)(nPanPos - 0.5);
            }
            else
            {
                panPos = (int)(nPanPos + 0.5);
            }

            if (nTiltPos < 0)
            {
                tiltPos = (int)(nTiltPos - 0.5);
            }
            else
            {
                tiltPos = (int)(nTiltPos + 0.5);
            }

            bridgeDlg1.SetAbsolutePanTilt(panPos, tiltPos);
            GC.KeepAlive(this);
        }


        protected override void OnUpdateZoomPos(float nZoomPos)
        {
            int zoomPos;

            // Same rounding as OnUpdatePanTiltPos: 7.5 becomes 8 and -7.5 becomes -8.
            if (nZoomPos < 0)
            {
                zoomPos = (int)(nZoomPos - 0.5);
            }
            else
            {
                zoomPos = (int)(nZoomPos + 0.5);
            }

            bridgeDlg1.SetZoomLevel(zoomPos);
            GC.KeepAlive(this);
        }


        protected override void OnConfigAccessLost()
        {
            // The message box offers only an OK button; the form then takes the same path as the
            // Cancel button.
            bridgeDlg1.ShowMessageBox(m_sMsgAccessLost1, m_sMsgAccessLost2, (int)ButtonTypes.Ok);
            ButtonCancelInternal();
        }

        protected override void OnConnectionLost()
        {
            bridgeDlg1.ShowMessageBox(m_sMsgConnectionLost1, m_sMsgConnectionLost2, (int)ButtonTypes.Ok);
            ButtonCancelInternal();
        }


        private unsafe void EnterPtzCamera()
        {
            // Uses the inherited viewer and camera number m_nCamNo, while EnterFixedCamera uses
            // m_pFixedLiveViewer and m_nFixedCamNo with otherwise identical arguments.
            NativeMethods.showAccessPtz(m_pLiveViewer, m_eNetworkType, m_pAddress, m_nPort, m_nCamNo, m_pUsername, m_pPassword, m_eRtspTunneling);
            NativeMethods.enterPtzCamera(m_pLiveViewer);
            // The GUI is refilled after each camera is entered, so during OnFormOpened it is
            // filled twice.
            FillGUI();
        }

        private unsafe void EnterFixedCamera()
        {
            NativeMethods.showAccessPtz(m_pFixedLiveViewer, m_eNetworkType, m_pAddress, m_nPort, m_nFixedCamNo, m_pUsername, m_pPassword, m_eRtspTunneling);
            NativeMethods.enterPtzCamera(m_pFixedLiveViewer);
            FillGUI();
        }


        private unsafe void CreateDeinterlaceBuffer()
        {
            // Allocates only when no buffer exists, so repeated calls keep the first buffer.
            if (m_pDeinterlacedFrame == null)
            {
                m_pDeinterlacedFrame = (byte*)BaseDLL.malloc(640 * 480 * 3 / 2);
            }
            GC.KeepAlive(this);
        }

        private unsafe void DeleteDeinterlaceBuffer()
        {
            if (m_pDeinterlacedFrame != null)
            {
                BaseDLL.free(m_pDeinterlacedFrame);
            }

            // The pointer is reset even when it was already null, so calling this twice frees only
            // once.
            m_pDeinterlacedFrame = null;
        }

        private unsafe void CreateGrabbingBufferPtz(int nWidth, int nHeight)
        {
            // Three bytes per pixel; for example 704 by 576 needs 1216512 bytes.
            int nBufSize = nWidth * nHeight * 3;

            // The buffer only grows: after a 704 by 576 frame, a 352 by 288 frame (304128 bytes)
            // reuses the larger buffer, and only a frame needing more than the current capacity
            // causes a free and a fresh allocation.
            if (m_nPtzCurrentFrameBufSize < nBufSize)
            {
                if (m_pPtzCurrentFrame != null)
                {
                    BaseDLL.free(m_pPtzCurrentFrame);
                }

                m_pPtzCurrentFrame = (byte*)BaseDLL.malloc(nBufSize);

                m_nPtzCurrentFrameBufSize = nBufSize;
            }
        }

        private unsafe void CreateGrabbingBufferFixed(int nWidth, int nHeight)
        {
            int nBufSize = nWidth * nHeight * 3;

            if (m_nFixedCurrentFrameBufSize < nBufSize)
            {
                if (m_pFixedCurrentFrame != null)
                {
                    BaseDLL.free(m_pFixedCurrentFrame);
                }

                m_pFixedCurrentFrame = (byte*)BaseDLL.malloc(nBufSize);

                m_nFixedCurrentFrameBufSize = nBufSize;
            }
        }

        private unsafe void DeleteGrabbingBuffers()
        {
            // Sizes, pointers and capacities are reset while the semaphore is held, and the
            // capacity is set to zero so the next CreateGrabbingBuffer call allocates again.
            if (0 == BaseDLL.WaitForSingleObject(m_hSemaphore, BaseDLL.INFINITE))
            {
                m_nPtzCurrentWidth = 0;
                m_nPtzCurrentHeight = 0;

                if (m_pPtzCurrentFrame != null)
                {
                    BaseDLL.free(m_pPtzCurrentFrame);
                }

                m_pPtzCurrentFrame = null;
                m_nPtzCurrentFrameBufSize = 0;

                m_nFixedCurrentWidth = 0;
                m_nFixedCurrentHeight = 0;

                if (m_pFixedCurrentFrame != null)
                {
                    BaseDLL.free(m_pFixedCurrentFrame);
                }

                m_pFixedCurrentFrame = null;
                m_nFixedCurrentFrameBufSize = 0;

                BaseDLL.ReleaseSemaphore(m_hSemaphore, 1, null);
            }

            GC.KeepAlive(this);
        }

        private unsafe void SwitchTestMode(bool bTestMode)
        {
            // The field is set before either lock is taken; the bridge mutex and the semaphore are
            // taken one after the other, never nested.
            m_bTestMode = bTestMode;

            if (0 == BaseDLL.WaitForSingleObject(*(void**)m_pBridgeMutex, BaseDLL.INFINITE))
            {
                if (m_pBridge != null)
                {
                    if (m_bTestMode)
                    {
                        // Leaving test mode calls enableBridgeEditing, not the choice stored in
                        // m_bBridgeEnabled.
                        NativeMethods.enableTestMode(m_pBridge);
                    }
                    else
                    {
                        NativeMethods.enableBridgeEditing(m_pBridge);
                    }
                }

                BaseDLL.ReleaseMutex(*(void**)m_pBridgeMutex);
            }

            if (0 == BaseDLL.WaitForSingleObject(m_hSemaphore, BaseDLL.INFINITE))
            {
                // In test mode both small windows are locked with both flags true; leaving test
                // mode unlocks them with both flags false; missing display systems are skipped.
                if (m_bTestMode)
                {
                    if (m_pSmallFixedDisplaySystem != null)
                    {
                        NativeMethods.vdsLockWindow(m_pSmallFixedDisplaySystem, true, true);
                    }
                    if (m_pSmallPtzDisplaySystem != null)
                    {
                        NativeMethods.vdsLockWindow(m_pSmallPtzDisplaySystem, true, true);
                    }
                }
                else
                {
                    if (m_pSmallFixedDisplaySystem != null)
                    {
                        NativeMethods.vdsLockWindow(m_pSmallFixedDisplaySystem, false, false);
                    }
                    if (m_pSmallPtzDisplaySystem != null)
                    {
                        NativeMethods.vdsLockWindow(m_pSmallPtzDisplaySystem, false, false);
                    }
                }

                BaseDLL.ReleaseSemaphore(m_hSemaphore, 1, null);
            }

            GC.KeepAlive(this);
        }

        private unsafe void EnableBridgeEditing(bool bEnabled)
        {
            if (0 == BaseDLL.WaitForSingleObject(*(void**)m_pBridgeMutex, BaseDLL.INFINITE))
            {
                if (m_pBridge != null)
                {
                    // The branch is chosen by the field m_bBridgeEnabled, not by bEnabled; the
                    // only caller shown sets the field to the same value first.
                    if (m_bBridgeEnabled)
                    {
                        NativeMethods.enableBridgeEditing(m_pBridge);
                    }
                    else
                    {
                        NativeMethods.disableBridgeEditing(m_pBridge);
                    }
                }

                BaseDLL.ReleaseMutex(*(void**)m_pBridgeMutex);
            }
            GC.KeepAlive(this);
        }


        private void BridgeForm_Load(object sender, EventArgs e)
        {
            bridgeDlg1.Visible = false;
            // The dialog stays hidden from load until OnFormOpened has finished setting up cameras
            // and windows.
            LoadOemSkin();
        }

        private void BridgeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ShowWaitCursor();

            // The first close request is cancelled and Close is posted again through BeginInvoke,
            // so the wait cursor is shown and the teardown below runs on a later pass of the
            // message loop.
            if (!m_bClosing)
            {
                m_bClosing = true;
                e.Cancel = true;
                BeginInvoke(new MethodInvoker(Close));
            }
            else
            {
                // Teardown order: stop updating, leave both cameras, stop and join the video
                // thread, and only then delete the video windows and run Cleanup.
                StopUpdating();

                LeavePtzCamera(false);
                LeaveFixedCamera(false);

                if (m_pVideoThread != null)
                {
                    m_bThreadStop = true;
                    m_pVideoThread.Join();
                }

                DeleteVideoWindows();
                Cleanup();
            }
        }


        private void bridgeDlg1_ButtonCameraFixed(object sender, SimpleEventArgs e)
        {
            ShowWaitCursor();
            LeaveFixedCamera(true);

            int nCamNo = (int)e.nParam1;
            // Camera numbers above 63 are capped: 70 becomes 63, while 10 stays 10; the old camera
            // is left before the new one is entered.
            m_nFixedCamNo = nCamNo < 64 ? nCamNo : 63;
            EnterFixedCamera();
            HideWaitCursor();
        }


        private void bridgeDlg1_ButtonCameraPtz(object sender, SimpleEventArgs e)
        {
            ShowWaitCursor();
            LeavePtzCamera(true);

            int nCamNo = (int)e.nParam1;
            m_nCamNo = nCamNo < 64 ? nCamNo : 63;
            EnterPtzCamera();
            HideWaitCursor();
        }


        private void bridgeDlg1_ButtonCancel(object sender, EventArgs e)
        {
            ButtonCancelInternal();
        }

        private void bridgeDlg1_ButtonTestMode(object sender, SimpleEventArgs e)
        {
            // Only a value of exactly 1 turns test mode on; any other value turns it off.
            bool bTestMode = (1 == e.nParam1 ? true : false);
            SwitchTestMode(bTestMode);
        }


        private unsafe void bridgeDlg1_PtzStart(object sender, SimpleEventArgs e)
        {
            // The command code is narrowed to a byte, so only its low eight bits reach ptzControl.
            NativeMethods.ptzControl(m_pLiveViewer, (byte)(int)e.nParam1);
            GC.KeepAlive(this);
        }

        private unsafe void bridgeDlg1_PtzStop(object sender, EventArgs e)
        {
            NativeMethods.ptzStop(m_pLiveViewer);
            GC.KeepAlive(this);
        }


        private unsafe void bridgeDlg1_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            // Sends only the zoom value with zero pan and tilt; its three flags are the reverse of
            // those in the absolute pan-tilt call below.
            NativeMethods.ptzGotoAbsoluteSimple(m_pLiveViewer, 0, 0, (int)e.nParam1, false, false, true);
            GC.KeepAlive(this);
        }

        private unsafe void bridgeDlg1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            NativeMethods.ptzGotoAbsoluteSimple(m_pLiveViewer, (int)e.nParam1, (int)e.nParam2, 0, true, true, false);
            GC.KeepAlive(this);
        }


        private void bridgeDlg1_CheckBoxEnable(object sender, SimpleEventArgs e)
        {
            bool bEnable = (1 == e.nParam1 ? true : false);

            // Enabling is refused, and the bridge is set to disabled, when
            // ValidateSinglePtzPerFixed fails.
            if (bEnable && ValidateSinglePtzPerFixed())
            {
                m_bBridgeEnabled = bEnable;
            }
            else
            {
                m_bBridgeEnabled = false;
            }

            EnableBridgeEditing(m_bBridgeEnabled);
        }

        private void bridgeDlg1_MousePtzMoveBegin(object sender, PositionEventArgs e)
        {
            MousePtzMoveBegin((int)e.nX1, (int)e.nY1, (int)e.nWidth, (int)e.nHeight);
        }

        private void bridgeDlg1_MousePtzMove(object sender, PositionEventArgs e)
        {
            MousePtzMove((int)e.nX1, (int)e.nY1);
        }

        private void bridgeDlg1_MousePtzMoveDone(object sender, PositionEventArgs e)
        {
            MousePtzDone();
        }

        private void bridgeDlg1_MousePtzWheel(object sender, SimpleEventArgs e)
        {
            MousePtzWheel((int)e.nParam1);
        }

        private void bridgeDlg1_BigCameraChanged(object sender, SimpleEventArgs e)
        {
            bool bPtzBig = (1 == e.nParam1 ? true : false);
            // The joystick is enabled only while the PTZ camera is the big view; OnFormOpened
            // starts with it off.
            EnableJoystick(bPtzBig);
        }


        private unsafe void BridgeForm_OnResize(object sender, EventArgs e)
        {
            bool bPaused = false;

            if (0 == BaseDLL.WaitForSingleObject(m_hSemaphore, BaseDLL.INFINITE))
            {
                // During a drag, BridgeForm_OnResizeBegin has already set the pause, so bPaused is
                // true here, the displays are not resized again, and the pause is left for
                // BridgeForm_OnResizeEnd to clear.
                if (m_bPausePainting)
                {
                    bPaused = true;
                }
                else
                {
                    m_bPausePainting = true;
                    // Only the caller that sets the pause resizes the four display systems, while
                    // still holding the semaphore.
                    NativeMethods.vdsResize(m_pBigFixedDisplaySystem);
                    NativeMethods.vdsResize(m_pBigPtzDisplaySystem);
                    NativeMethods.vdsResize(m_pSmallFixedDisplaySystem);
                    NativeMethods.vdsResize(m_pSmallPtzDisplaySystem);
                }

                BaseDLL.ReleaseSemaphore(m_hSemaphore, 1, null);
            }

            ResizeGUI();

            if (0 == BaseDLL.WaitForSingleObject(m_hSemaphore, BaseDLL.INFINITE))
            {
                if (!bPaused)
                {
                    m_bPausePainting = false;
                }

                BaseDLL.ReleaseSemaphore(m_hSemaphore, 1, null);
            }

            GC.KeepAlive(this);
        }

        private unsafe void BridgeForm_OnResizeBegin(object sender, EventArgs e)
        {
            if (0 == BaseDLL.WaitForSingleObject(m_hSemaphore, BaseDLL.INFINITE))
            {
                // The pause set here lasts for the whole drag; OnResize sees it and leaves it in
                // place until ResizeEnd.
                m_bPausePainting = true;

                // Passes false at the start of a resize; BridgeForm_OnResizeEnd makes the same
                // calls with true.
                NativeMethods.vdsLockWhileResize(m_pBigFixedDisplaySystem, 0, false);
                NativeMethods.vdsLockWhileResize(m_pBigPtzDisplaySystem, 0, false);
                NativeMethods.vdsLockWhileResize(m_pSmallFixedDisplaySystem, 0, false);
                NativeMethods.vdsLockWhileResize(m_pSmallPtzDisplaySystem, 0, false);

                NativeMethods.vdsResize(m_pBigFixedDisplaySystem);
                NativeMethods.vdsResize(m_pBigPtzDisplaySystem);
                NativeMethods.vdsResize(m_pSmallFixedDisplaySystem);
                NativeMethods.vdsResize(m_pSmallPtzDisplaySystem);

                BaseDLL.ReleaseSemaphore(m_hSemaphore, 1, null);
            }

            bridgeDlg1.ResizeBegin();

            ResizeGUI();
        }

        private unsafe void BridgeForm_OnResizeEnd(object sender, EventArgs e)
        {
            // The layout is recomputed before the display systems are given true again and
            // painting resumes.
            ResizeGUI();

            if (0 == BaseDLL.WaitForSingleObject(m_hSemaphore, BaseDLL.INFINITE))
            {
                NativeMethods.vdsLockWhileResize(m_pBigFixedDisplaySystem, 0, true);
                NativeMethods.vdsLockWhileResize(m_pBigPtzDisplaySystem, 0, true);
                NativeMethods.vdsLockWhileResize(m_pSmallFixedDisplaySystem, 0, true);
                NativeMethods.vdsLockWhileResize(m_pSmallPtzDisplaySystem, 0, true);
                m_bPausePainting = false;

                BaseDLL.ReleaseSemaphore(m_hSemaphore, 1, null);
            }

            bridgeDlg1.ResizeEnd();

            GC.KeepAlive(this);
        }


        /// <summary>
        /// The attribute lets corrupted-state exceptions raised by native code reach this method's
        /// exception handling; the finally blocks make sure base.Dispose still runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Cleanup also runs at the end of the second FormClosing pass, so it may run
                    // twice.
                    Cleanup();

                    if (components != null)
                    {
                        components.Dispose();
                    }

                    GC.KeepAlive(this);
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
                    // The finalizer path runs Cleanup and also closes the semaphore handle,
                    // setting it to null so it is not closed twice.
                    unsafe
                    {
                        Cleanup();
                        if (m_hSemaphore != null)
                        {
                            BaseDLL.CloseHandle(m_hSemaphore);
                        }

                        m_hSemaphore = null;
                    }
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
