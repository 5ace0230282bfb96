/*
 * Runs a live view of one camera at a time and turns the hosted dialog's button, mouse and slider
 * events into native viewer calls for on-screen menu, lens and pan/tilt/zoom control. OnFormOpened
 * locks cameras the user may not use, registers the dialog's video window for display, connects to
 * m_nCamNo and starts updates. Position updates then come back through OnUpdatePanTiltPos and
 * OnUpdateZoomPos. Switching cameras disconnects and reconnects with the new number stored in
 * m_nCamNo, the value EnterCamera reads. Closing goes through a two-pass FormClosing that stops
 * updates, disconnects and removes the display windows.
 */
#pragma warning disable 1591

namespace ValroZo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class CameraForm : CDorrezoConfigCamForm
    {
        /// <summary>
        /// Hosted dialog that raises every control event handled below and receives the rounded
        /// pan, tilt and zoom positions.
        /// </summary>
        private DialogInterface.CameraDlg cameraDlg1;
        private Container components;
        /// <summary>
        /// Set on the first FormClosing pass so that the re-posted Close runs the teardown instead
        /// of cancelling again.
        /// </summary>
        private bool m_bClosing;

        /// <summary>
        /// If InitializeComponent or the settings after it throw, the finally block disposes the
        /// half-built form, and the exception still reaches the caller.
        /// </summary>
        public unsafe CameraForm()
        {
            bool initSuccessful = false;
            try
            {
                this.InitializeComponent();
                // The close box is shown only when the form is not embedded, and the dialog is
                // given the same mode.
                base.ControlBox = !this.m_bEmbeddedMode;
                this.cameraDlg1.EmbeddedMode = this.m_bEmbeddedMode;
                this.m_bClosing = false;
                initSuccessful = true;
            }
            finally
            {
                if (!initSuccessful)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeManaged()
        {
            this.Cleanup();
            if (this.components != null)
            {
                this.components.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DisposeNative()
        {
            this.Cleanup();
        }

        private void InitializeComponent()
        {
            this.cameraDlg1 = new DialogInterface.CameraDlg();
            base.SuspendLayout();
            this.cameraDlg1.CameraCount = 0x10;
            this.cameraDlg1.EmbeddedMode = true;
            this.cameraDlg1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cameraDlg1.Location = new Point(0, 0);
            this.cameraDlg1.Name = "cameraDlg1";
            this.cameraDlg1.Size = new Size(930, 0x270);
            this.cameraDlg1.TabIndex = 0;
            this.cameraDlg1.ButtonFocusNear += new EventHandler(this.cameraDlg1_ButtonFocusNear);
            this.cameraDlg1.ButtonDown += new EventHandler(this.cameraDlg1_ButtonDown);
            this.cameraDlg1.ButtonShow += new EventHandler(this.cameraDlg1_ButtonShow);
            this.cameraDlg1.MousePtzMove += new GarneNix.PositionEventHandler(this.cameraDlg1_MousePtzMove);
            this.cameraDlg1.WindowRectDrawn += new GarneNix.PositionEventHandler(this.cameraDlg1_WindowRectDrawn);
            this.cameraDlg1.ButtonLeft += new EventHandler(this.cameraDlg1_ButtonLeft);
            this.cameraDlg1.WindowRightClick += new GarneNix.PositionEventHandler(this.cameraDlg1_WindowRightClick);
            this.cameraDlg1.ButtonHide += new EventHandler(this.cameraDlg1_ButtonHide);
            this.cameraDlg1.ButtonReset += new EventHandler(this.cameraDlg1_ButtonReset);
            this.cameraDlg1.ButtonUp += new EventHandler(this.cameraDlg1_ButtonUp);
            this.cameraDlg1.ButtonIrisClose += new EventHandler(this.cameraDlg1_ButtonIrisClose);
            this.cameraDlg1.ButtonOk += new EventHandler(this.cameraDlg1_ButtonOk);
            this.cameraDlg1.WindowRectDrawBegin += new EventHandler(this.cameraDlg1_WindowRectDrawBegin);
            this.cameraDlg1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.cameraDlg1_PtzAbsolutePositionning);
            this.cameraDlg1.ButtonClose += new EventHandler(this.cameraDlg1_ButtonClose);
            this.cameraDlg1.PtzStop += new EventHandler(this.cameraDlg1_PtzStop);
            this.cameraDlg1.MousePtzMoveBegin += new GarneNix.PositionEventHandler(this.cameraDlg1_MousePtzMoveBegin);
            this.cameraDlg1.ButtonFocusFar += new EventHandler(this.cameraDlg1_ButtonFocusFar);
            this.cameraDlg1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.cameraDlg1_ZoomSliderChanged);
            this.cameraDlg1.ButtonEsc += new EventHandler(this.cameraDlg1_ButtonEsc);
            this.cameraDlg1.PtzStart += new GarneNix.SimpleEventHandler(this.cameraDlg1_PtzStart);
            this.cameraDlg1.ButtonIrisOpen += new EventHandler(this.cameraDlg1_ButtonIrisOpen);
            this.cameraDlg1.ButtonMinus += new EventHandler(this.cameraDlg1_ButtonMinus);
            this.cameraDlg1.ButtonRight += new EventHandler(this.cameraDlg1_ButtonRight);
            this.cameraDlg1.ButtonEnter += new EventHandler(this.cameraDlg1_ButtonEnter);
            this.cameraDlg1.MousePtzMoveDone += new GarneNix.PositionEventHandler(this.cameraDlg1_MousePtzMoveDone);
            this.cameraDlg1.ButtonCamera += new GarneNix.SimpleEventHandler(this.cameraDlg1_ButtonCamera);
            this.cameraDlg1.ButtonPlus += new EventHandler(this.cameraDlg1_ButtonPlus);
            this.cameraDlg1.MousePtzWheel += new GarneNix.SimpleEventHandler(this.cameraDlg1_MousePtzWheel);
            this.cameraDlg1.ButtonTestWatchdog += new EventHandler(this.cameraDlg1_ButtonTestWatchdog);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            base.ClientSize = new Size(0x3a4, 0x26e);
            base.Controls.Add(this.cameraDlg1);
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = "CameraForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CameraForm";
            base.Load += new EventHandler(this.CameraForm_Load);
            base.FormClosing += new FormClosingEventHandler(this.CameraForm_FormClosing);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Order matters here. LockUnavailableCameras may replace m_nCamNo with the camera the
        /// permission manager allows, so it must run before EnterCamera connects to that number.
        /// The video window is registered for display before the stream starts. The connection
        /// result is returned unchanged.
        /// </summary>
        protected override unsafe EErr OnFormOpened(EErr nConnectionResult)
        {
            this.LockUnavailableCameras();
            HWND__* videoShowWnd = (HWND__*)this.cameraDlg1.GetVideoWnd().ToPointer();
            DisplayWindowAdd(videoShowWnd, true, true);
            this.EnterCamera();
            // The dialog stays hidden from Load until this point, then it is stretched to the form
            // width and shown.
            this.cameraDlg1.Width = base.Width;
            this.cameraDlg1.Visible = true;
            base.StartUpdating();
            return nConnectionResult;
        }

        /// <summary>
        /// Rounds half away from zero before passing the values to the dialog. For example, 12.5
        /// becomes 13 and -12.5 becomes -13, while -12.4 becomes -12 because the cast truncates
        /// toward zero.
        /// </summary>
        protected override void OnUpdatePanTiltPos(float nPanPos, float nTiltPos)
        {
            int nPanPosInt;
            int nTiltPosInt;
            if (nPanPos < 0f)
            {
                nPanPosInt = (int)(nPanPos - 0.5);
            }
            else
            {
                nPanPosInt = (int)(nPanPos + 0.5);
            }
            if (nTiltPos < 0f)
            {
                nTiltPosInt = (int)(nTiltPos - 0.5);
            }
            else
            {
                nTiltPosInt = (int)(nTiltPos + 0.5);
            }
            this.cameraDlg1.SetAbsolutePanTilt(nPanPosInt, nTiltPosInt);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Uses the same rounding as pan and tilt: 3.6 gives 4 and -3.6 gives -4.
        /// </summary>
        protected override void OnUpdateZoomPos(float nZoomPos)
        {
            int nZoomPosInt;
            if (nZoomPos < 0f)
            {
                nZoomPosInt = (int)(nZoomPos - 0.5);
            }
            else
            {
                nZoomPosInt = (int)(nZoomPos + 0.5);
            }
            this.cameraDlg1.SetZoomLevel(nZoomPosInt);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Both loss handlers tell the user first, then close without keeping dialog data.
        /// </summary>
        protected override void OnConfigAccessLost()
        {
            this.cameraDlg1.ShowMessageBox(m_sMsgAccessLost1, m_sMsgAccessLost2, 2L);
            this.ButtonCancelInternal();
        }

        protected override void OnConnectionLost()
        {
            this.cameraDlg1.ShowMessageBox(m_sMsgConnectionLost1, m_sMsgConnectionLost2, 2L);
            this.ButtonCancelInternal();
        }

        /// <summary>
        /// Disconnects without RefreshFromGUI, so dialog edits are dropped. Close then runs the
        /// two-pass FormClosing.
        /// </summary>
        private void ButtonCancelInternal()
        {
            this.ShowWaitCursor();
            this.LeaveCamera(false);
            base.Close();
        }

        private void Cleanup()
        {
        }

        /// <summary>
        /// Connects the viewer with the current camera number and connection settings, starts live
        /// view, then fills the dialog. m_nCamNo must already hold the wanted camera.
        /// </summary>
        private unsafe void EnterCamera()
        {
            CDorrezoLiveViewerWrapper_Connect(m_pLiveViewer, this.m_eNetworkType, m_pAddress, m_nPort, m_nCamNo, m_pUsername, m_pPassword, this.m_eRtspTunneling);
            CDorrezoLiveViewerWrapper_LiveView(m_pLiveViewer);
            this.FillGUI();
        }

        /// <summary>
        /// With bKeepData true, dialog values are copied back through RefreshFromGUI after
        /// disconnecting. In either case all display windows are painted black.
        /// </summary>
        private unsafe void LeaveCamera(bool bKeepData)
        {
            CDorrezoLiveViewerWrapper_Disconnect(m_pLiveViewer);
            if (bKeepData)
            {
                this.RefreshFromGUI();
            }
            DisplayWindowPaintAllBlack();
        }

        /// <summary>
        /// Always sets types for indexes 0 through 63 (0x40 exclusive), whatever the camera count,
        /// and casts each native type to a byte.
        /// </summary>
        private unsafe void SetCameraTypes()
        {
            int i = 0;
            do
            {
                this.cameraDlg1.SetCameraType(i, (byte)CDorrezoSystemConnectionWrapper_GetCameraType(m_pSystemConnection, i));
                i++;
            }
            while (i < 0x40);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The dialog count starts at m_nCamCount, then shrinks to one past the highest camera the
        /// permission manager reports as available. Cameras the user is not permitted to see are
        /// locked but still counted. Example: 8 cameras with 0, 1, 2 and 5 available gives a count
        /// of 6. If none is available, or m_nCamCount is 0, the count becomes 1.
        /// </summary>
        private unsafe void LockUnavailableCameras()
        {
            this.cameraDlg1.CameraCount = m_nCamCount;
            this.SetCameraTypes();
            // The returned camera replaces m_nCamNo and becomes the dialog selection.
            int cameraCountIntern = CDorrezoUserPermissionManagerWrapper_EnableSingleCameraView(m_pUserPermissionManager, m_nCamNo);
            m_nCamNo = cameraCountIntern;
            this.cameraDlg1.SelectCamera(cameraCountIntern);
            int prevAvailableCam = 0;
            int index = 0;
            if (0 < m_nCamCount)
            {
                do
                {
                    bool bLocked = !CDorrezoUserPermissionManagerWrapper_IsUserPermitted(m_pUserPermissionManager, index);
                    this.cameraDlg1.LockCamera(index, bLocked);
                    if (CDorrezoUserPermissionManagerWrapper_IsCameraAvailable(m_pUserPermissionManager, index))
                    {
                        prevAvailableCam = index;
                    }
                    index++;
                }
                while (index < m_nCamCount);
            }
            this.cameraDlg1.CameraCount = prevAvailableCam + 1;
            GC.KeepAlive(this);
        }

        private void RefreshFromGUI()
        {
        }

        /// <summary>
        /// The dialog is kept hidden until OnFormOpened sizes and shows it.
        /// </summary>
        private void CameraForm_Load(object sender, EventArgs e)
        {
            this.cameraDlg1.Visible = false;
            this.LoadOemSkin();
        }

        /// <summary>
        /// The first pass cancels the close and re-posts Close through the message queue, so
        /// teardown runs on a later pass. The second pass stops updates, disconnects, removes all
        /// display windows and runs Cleanup.
        /// </summary>
        private void CameraForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.ShowWaitCursor();
            if (!this.m_bClosing)
            {
                this.m_bClosing = true;
                e.Cancel = true;
                base.BeginInvoke(new MethodInvoker(this.Close));
            }
            else
            {
                base.StopUpdating();
                this.LeaveCamera(false);
                DisplayWindowRemoveAll();
                this.Cleanup();
            }
        }

        private void cameraDlg1_ButtonClose(object sender, EventArgs e)
        {
            this.ButtonCancelInternal();
        }

        /// <summary>
        /// Saves dialog values from the current camera, then clamps the index to 63 (0x3f), the
        /// highest index SetCameraTypes covers, and reconnects. Example: an nParam1 of 70 becomes
        /// 63, and the dialog selection is moved there too.
        /// </summary>
        private void cameraDlg1_ButtonCamera(object sender, GarneNix.SimpleEventArgs e)
        {
            this.ShowWaitCursor();
            this.LeaveCamera(true);
            int nSelCam = (int)e.nParam1;
            if (nSelCam >= 0x40)
            {
                nSelCam = 0x3f;
                this.cameraDlg1.SelectCamera(0x3f);
            }
            m_nCamNo = nSelCam;
            this.EnterCamera();
            this.HideWaitCursor();
        }

        /// <summary>
        /// Each on-screen-menu and lens button sends one command to the current viewer.
        /// GC.KeepAlive keeps the form reachable until the native call returns.
        /// </summary>
        private unsafe void cameraDlg1_ButtonDown(object sender, EventArgs e)
        {
            CDorrezoLiveViewerWrapper_ExecuteCamOsdMenu(m_pLiveViewer, ECamOsdMenu.Down);
            GC.KeepAlive(this);
        }

        private unsafe void cameraDlg1_ButtonEnter(object sender, EventArgs e)
        {
            CDorrezoLiveViewerWrapper_ExecuteCamOsdMenu(m_pLiveViewer, ECamOsdMenu.Enter);
            GC.KeepAlive(this);
        }

        private unsafe void cameraDlg1_ButtonEsc(object sender, EventArgs e)
        {
            CDorrezoLiveViewerWrapper_ExecuteCamOsdMenu(m_pLiveViewer, ECamOsdMenu.Esc);
            GC.KeepAlive(this);
        }

        private unsafe void cameraDlg1_ButtonFocusFar(object sender, EventArgs e)
        {
            CDorrezoLiveViewerWrapper_ExecuteLensControl(m_pLiveViewer, ELensCmd.FocusFar);
            GC.KeepAlive(this);
        }

        private unsafe void cameraDlg1_ButtonFocusNear(object sender, EventArgs e)
        {
            CDorrezoLiveViewerWrapper_ExecuteLensControl(m_pLiveViewer, ELensCmd.FocusNear);
            GC.KeepAlive(this);
        }

        private unsafe void cameraDlg1_ButtonHide(object sender, EventArgs e)
        {
            CDorrezoLiveViewerWrapper_ExecuteCamOsdMenu(m_pLiveViewer, ECamOsdMenu.Hide);
            GC.KeepAlive(this);
        }

        private unsafe void cameraDlg1_ButtonIrisClose(object sender, EventArgs e)
        {
            CDorrezoLiveViewerWrapper_ExecuteLensControl(m_pLiveViewer, ELensCmd.IrisClose);
            GC.KeepAlive(this);
        }

        private unsafe void cameraDlg1_ButtonIrisOpen(object sender, EventArgs e)
        {
            CDorrezoLiveViewerWrapper_ExecuteLensControl(m_pLiveViewer, ELensCmd.IrisOpen);
            GC.KeepAlive(this);
        }

        private unsafe void cameraDlg1_ButtonLeft(object sender, EventArgs e)
        {
            CDorrezoLiveViewerWrapper_ExecuteCamOsdMenu(m_pLiveViewer, ECamOsdMenu.Left);
            GC.KeepAlive(this);
        }

        private unsafe void cameraDlg1_ButtonMinus(object sender, EventArgs e)
        {
            CDorrezoLiveViewerWrapper_ExecuteCamOsdMenu(m_pLiveViewer, ECamOsdMenu.Minus);
            GC.KeepAlive(this);
        }

        private unsafe void cameraDlg1_ButtonOk(object sender, EventArgs e)
        {
            CDorrezoLiveViewerWrapper_ExecuteCamOsdMenu(m_pLiveViewer, ECamOsdMenu.Ok);
            GC.KeepAlive(this);
        }

        private unsafe void cameraDlg1_ButtonPlus(object sender, EventArgs e)
        {
            CDorrezoLiveViewerWrapper_ExecuteCamOsdMenu(m_pLiveViewer, ECamOsdMenu.Plus);
            GC.KeepAlive(this);
        }

        private unsafe void cameraDlg1_ButtonReset(object sender, EventArgs e)
        {
            CDorrezoLiveViewerWrapper_ExecuteCamOsdMenu(m_pLiveViewer, ECamOsdMenu.Reset);
            GC.KeepAlive(this);
        }

        private unsafe void cameraDlg1_ButtonRight(object sender, EventArgs e)
        {
            CDorrezoLiveViewerWrapper_ExecuteCamOsdMenu(m_pLiveViewer, ECamOsdMenu.Right);
            GC.KeepAlive(this);
        }

        private unsafe void cameraDlg1_ButtonShow(object sender, EventArgs e)
        {
            CDorrezoLiveViewerWrapper_ExecuteCamOsdMenu(m_pLiveViewer, ECamOsdMenu.Show);
            GC.KeepAlive(this);
        }

        private unsafe void cameraDlg1_ButtonUp(object sender, EventArgs e)
        {
            CDorrezoLiveViewerWrapper_ExecuteCamOsdMenu(m_pLiveViewer, ECamOsdMenu.Up);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The mouse PTZ handlers narrow the event coordinates to int and hand them to base-class
        /// methods. The drag start also passes the window size.
        /// </summary>
        private void cameraDlg1_MousePtzMoveBegin(object sender, GarneNix.PositionEventArgs e)
        {
            this.MousePtzMoveBegin((int)e.nX1, (int)e.nY1, (int)e.nWidth, (int)e.nHeight);
        }

        private void cameraDlg1_MousePtzMove(object sender, GarneNix.PositionEventArgs e)
        {
            this.MousePtzMove((int)e.nX1, (int)e.nY1);
        }

        private void cameraDlg1_MousePtzMoveDone(object sender, GarneNix.PositionEventArgs e)
        {
            this.MousePtzDone();
        }

        private void cameraDlg1_MousePtzWheel(object sender, GarneNix.SimpleEventArgs e)
        {
            this.MousePtzWheel((int)e.nParam1);
        }

        /// <summary>
        /// Sets pan and tilt from nParam1 and nParam2 with zoom 0. The three flags are true only
        /// for pan and tilt, the reverse of the zoom slider call.
        /// </summary>
        private unsafe void cameraDlg1_PtzAbsolutePositionning(object sender, GarneNix.SimpleEventArgs e)
        {
            CDorrezoLiveViewerWrapper_SetPtzPositions(m_pLiveViewer, (int)e.nParam1, (int)e.nParam2, 0f, true, true, false);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// nParam1 is narrowed to a byte before it is sent.
        /// </summary>
        private unsafe void cameraDlg1_PtzStart(object sender, GarneNix.SimpleEventArgs e)
        {
            CDorrezoLiveViewerWrapper_StartPtzContinuous(m_pLiveViewer, (byte)e.nParam1);
            GC.KeepAlive(this);
        }

        private unsafe void cameraDlg1_PtzStop(object sender, EventArgs e)
        {
            CDorrezoLiveViewerWrapper_StopPtzContinuous(m_pLiveViewer);
            GC.KeepAlive(this);
        }

        private void cameraDlg1_WindowRectDrawBegin(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets only zoom. Pan and tilt are passed as 0 and their flags as false.
        /// </summary>
        private unsafe void cameraDlg1_ZoomSliderChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            CDorrezoLiveViewerWrapper_SetPtzPositions(m_pLiveViewer, 0f, 0f, (int)e.nParam1, false, false, true);
            GC.KeepAlive(this);
        }

        private unsafe void cameraDlg1_ButtonTestWatchdog(object sender, EventArgs e)
        {
            CDorrezoSystemConnectionWrapper_TestWatchdog(m_pSystemConnection);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Managed disposal runs Cleanup and disposes components, while finalization runs only
        /// Cleanup. The base Dispose sits in finally so it runs even if cleanup throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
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
                    this.DisposeNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
