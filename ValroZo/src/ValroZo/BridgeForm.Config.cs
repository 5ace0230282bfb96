/*
 * The configuration work of BridgeForm: the constructor (locks, bridge, fixed camera viewer and
 * its frames), the checks that gate the form and the bridge editing, the cameras the user may
 * bridge, the four video windows and the video thread that paints both cameras (the fixed one
 * with the bridge points), the bridge of the current fixed and PTZ cameras between m_pConfigTemp
 * and the dialog, leaving either camera, the captions, and the handlers of the points, of the
 * mouse on the fixed view (placing a point, or aiming the PTZ camera in test mode) and of the
 * zoom on the PTZ view.
 */
namespace ValroZo
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using DorrezoCommonDefines;
    using DorrezoInterfaceManager;
    using DorrezoPublicDataStructs;
    using GarneNix;

    public unsafe partial class BridgeForm
    {
        public BridgeForm()
        {
            bool bInitialized = false;
            try
            {
                // The locks come first: the resize handlers take the semaphore once the form has
                // a size.
                m_hSemaphore = BaseDLL.CreateSemaphore(1, 1);
                m_pBridgeMutex = CDorrezoMutex.Create();
                m_pBridge = CBridgeFixedToPtz.Create();
                InitializeComponent();
                ControlBox = !m_bEmbeddedMode;
                bridgeDlg1.EmbeddedMode = m_bEmbeddedMode;
                m_pFixedLiveViewer = CVstLiveViewer.Create(m_pSystemConnection);
                m_pFixedVideoCallbackHelper = CFixedVideoCallbackHelper.Create(m_pFixedLiveViewer, FixedVideoCallback);
                m_bClosing = false;
                m_nFixedCamNo = 0;
                m_nSelectedPointIndex = -1;
                m_bBridgeEnabled = false;
                m_bTestMode = false;
                m_bPausePainting = false;
                m_fFixedCurrentAspectRatio = 1.33f;
                m_fPtzCurrentAspectRatio = 1.33f;
                m_bAspectRatioChanged = false;
                m_bThreadStop = false;
                m_pVideoThread = null;
                CreateDeinterlaceBuffer();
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
        /// The session's messages and the dialog's captions (Bridge.ini); this form's own message,
        /// like the wizard's, comes from the string table and stays unset.
        /// </summary>
        private new void LoadOemSkin()
        {
            base.LoadOemSkin();
            bridgeDlg1.LoadOemSkin(CStandInObjects.ReadString(m_pInstalledPath), CStandInObjects.ReadString(m_sLang));
        }

        private bool IsBridgeCamera(int nCamNo, ECamType eType)
        {
            return NativeMethods.SystemConnectionGetCameraType(m_pSystemConnection, nCamNo) == eType && NativeMethods.UserPermissionIsBridgeAllowed(m_pUserPermissionManager, nCamNo);
        }

        /// <summary>
        /// A bridge needs a fixed and a PTZ camera the user may bridge, and the licence of the
        /// tracking cameras.
        /// </summary>
        private bool ValidatePrerequisite()
        {
            bool bFixed = false;
            bool bPtz = false;
            for (int i = 0; i < m_nCamCount; i++)
            {
                bFixed |= IsBridgeCamera(i, ECamType.DORREZO_STATIC);
                bPtz |= IsBridgeCamera(i, ECamType.C_MOBILE);
            }
            return bFixed && bPtz && m_pServerInfo->nMaxTrackingCameraCount > 0;
        }

        /// <summary>
        /// A fixed camera follows one PTZ camera at most: enabling is refused, with a message and
        /// the check box cleared, while another of its bridges is enabled.
        /// </summary>
        private bool ValidateSinglePtzPerFixed()
        {
            CStandInCameraAnalysis oFixed = m_pConfigTemp->Object().m_oAnalysis.Camera(m_nFixedCamNo);
            if (!oFixed.m_oBridges.Exists(b => b.m_bEnabled && b.m_nPtzCamNo != m_nCamNo))
            {
                return true;
            }
            bridgeDlg1.ShowMessageBox(m_sMsgBridgeDefined1, m_sMsgBridgeDefined2, (int)ButtonTypes.Ok);
            bridgeDlg1.SetCheckEnableBridge(false);
            return false;
        }

        /// <summary>
        /// Only the fixed cameras, and the PTZ cameras, the user may bridge can be chosen; the
        /// cameras shown first are the first of each kind, or m_nCamNo when it is a PTZ one.
        /// </summary>
        private void LockUnavailableCameras()
        {
            bridgeDlg1.SelectCameraCount(m_nCamCount);
            bridgeDlg1.SetAllCameraNames(m_sCameraNameArray);
            int nFirstFixed = -1;
            int nFirstPtz = -1;
            for (int i = 0; i < m_nCamCount; i++)
            {
                bool bFixed = IsBridgeCamera(i, ECamType.DORREZO_STATIC);
                bool bPtz = IsBridgeCamera(i, ECamType.C_MOBILE);
                bridgeDlg1.EnableFixedCamera(i, bFixed);
                bridgeDlg1.EnablePtzCamera(i, bPtz);
                if (bFixed && nFirstFixed < 0)
                    nFirstFixed = i;
                if (bPtz && nFirstPtz < 0)
                    nFirstPtz = i;
            }
            if (!IsBridgeCamera(m_nCamNo, ECamType.C_MOBILE))
                m_nCamNo = Math.Max(0, nFirstPtz);
            m_nFixedCamNo = Math.Max(0, nFirstFixed);
            GC.KeepAlive(this);
        }

        private static CVideoDisplaySystem* CreateDisplaySystem(HWND__* hWnd)
        {
            Control oWnd = Control.FromHandle((IntPtr)hWnd);
            return CVideoDisplaySystem.Create((IntPtr)hWnd, (oWnd != null) ? oWnd.Width : 320, (oWnd != null) ? oWnd.Height : 240);
        }

        /// <summary>
        /// A display system for each of the dialog's four video windows.
        /// </summary>
        private void CreateVideoWindows()
        {
            m_hBigFixedWnd = (HWND__*)bridgeDlg1.GetBigFixedWnd().ToPointer();
            m_hSmallFixedWnd = (HWND__*)bridgeDlg1.GetSmallFixedWnd().ToPointer();
            m_hBigPtzWnd = (HWND__*)bridgeDlg1.GetBigPtzWnd().ToPointer();
            m_hSmallPtzWnd = (HWND__*)bridgeDlg1.GetSmallPtzWnd().ToPointer();
            if (0 == BaseDLL.WaitForSingleObject(m_hSemaphore, BaseDLL.INFINITE))
            {
                m_pBigFixedDisplaySystem = CreateDisplaySystem(m_hBigFixedWnd);
                m_pSmallFixedDisplaySystem = CreateDisplaySystem(m_hSmallFixedWnd);
                m_pBigPtzDisplaySystem = CreateDisplaySystem(m_hBigPtzWnd);
                m_pSmallPtzDisplaySystem = CreateDisplaySystem(m_hSmallPtzWnd);
                BaseDLL.ReleaseSemaphore(m_hSemaphore, 1, null);
            }
            GC.KeepAlive(this);
        }

        private void DeleteVideoWindows()
        {
            if (0 == BaseDLL.WaitForSingleObject(m_hSemaphore, BaseDLL.INFINITE))
            {
                CVideoDisplaySystem.Destroy(m_pBigFixedDisplaySystem);
                m_pBigFixedDisplaySystem = null;
                CVideoDisplaySystem.Destroy(m_pSmallFixedDisplaySystem);
                m_pSmallFixedDisplaySystem = null;
                CVideoDisplaySystem.Destroy(m_pBigPtzDisplaySystem);
                m_pBigPtzDisplaySystem = null;
                CVideoDisplaySystem.Destroy(m_pSmallPtzDisplaySystem);
                m_pSmallPtzDisplaySystem = null;
                BaseDLL.ReleaseSemaphore(m_hSemaphore, 1, null);
            }
        }

        /// <summary>
        /// The dialog fills the form; the video windows take the cameras' aspect ratios and the
        /// display systems the windows' sizes.
        /// </summary>
        private void ResizeGUI()
        {
            m_bAspectRatioChanged = false;
            Size oSize = ClientSize;
            oSize.Height -= 10;
            bridgeDlg1.Size = oSize;
            bridgeDlg1.SetAspectRatioFixed(m_fFixedCurrentAspectRatio);
            bridgeDlg1.SetAspectRatioPtz(m_fPtzCurrentAspectRatio);
            m_nBigFixedWndWidth = bridgeDlg1.GetBigFixedVideoWndWidth();
            m_nBigFixedWndHeight = bridgeDlg1.GetBigFixedVideoWndHeight();
            m_nBigPtzWndWidth = bridgeDlg1.GetBigPtzVideoWndWidth();
            m_nBigPtzWndHeight = bridgeDlg1.GetBigPtzVideoWndHeight();
            if (0 == BaseDLL.WaitForSingleObject(m_hSemaphore, BaseDLL.INFINITE))
            {
                NativeMethods.vdsResize(m_pBigFixedDisplaySystem);
                NativeMethods.vdsResize(m_pBigPtzDisplaySystem);
                NativeMethods.vdsResize(m_pSmallFixedDisplaySystem);
                NativeMethods.vdsResize(m_pSmallPtzDisplaySystem);
                BaseDLL.ReleaseSemaphore(m_hSemaphore, 1, null);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The bridge of fixed camera m_nFixedCamNo to PTZ camera m_nCamNo into the bridge being
        /// edited and the dialog; test mode ends.
        /// </summary>
        private void FillGUI()
        {
            CStandInCameraAnalysis oFixed = m_pConfigTemp->Object().m_oAnalysis.Camera(m_nFixedCamNo);
            CStandInBridge oBridge = oFixed.m_oBridges.Find(b => b.m_nPtzCamNo == m_nCamNo) ?? new CStandInBridge { m_nPtzCamNo = m_nCamNo };
            if (m_bTestMode)
            {
                bridgeDlg1.PushTestButton(false);
                SwitchTestMode(false);
            }
            bridgeDlg1.SelectFixedCamera(m_nFixedCamNo);
            bridgeDlg1.SelectPtzCamera(m_nCamNo);
            bool bPtzAccess = IsBridgeCamera(m_nCamNo, ECamType.C_MOBILE);
            bridgeDlg1.EnablePtzAccess(bPtzAccess);
            bridgeDlg1.EnableMousePtz(bPtzAccess ? 1 : 0);
            if (0 == BaseDLL.WaitForSingleObject(*(void**)m_pBridgeMutex, BaseDLL.INFINITE))
            {
                m_pBridge->Load(oBridge);
                BaseDLL.ReleaseMutex(*(void**)m_pBridgeMutex);
            }
            m_nSelectedPointIndex = -1;
            m_bFixedMouseDown = false;
            bridgeDlg1.ClearPointList();
            oBridge.m_oPoints.ForEach(p => bridgeDlg1.AddPoint(p.m_sName));
            m_bBridgeEnabled = oBridge.m_bEnabled;
            bridgeDlg1.SetCheckEnableBridge(m_bBridgeEnabled);
            EnableBridgeEditing(m_bBridgeEnabled);
            UpdateValidPoints();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Tells the dialog whether the points calibrate the bridge.
        /// </summary>
        private void UpdateValidPoints()
        {
            double[] fPan, fTilt;
            bool bValid = false;
            if (0 == BaseDLL.WaitForSingleObject(*(void**)m_pBridgeMutex, BaseDLL.INFINITE))
            {
                bValid = m_pBridge->Bridge().Solve(out fPan, out fTilt);
                BaseDLL.ReleaseMutex(*(void**)m_pBridgeMutex);
            }
            bridgeDlg1.SetStateValidPoints(bValid);
        }

        /// <summary>
        /// The bridge being edited, named as the dialog shows its points and enabled as chosen,
        /// into the configuration.
        /// </summary>
        private void StoreBridge()
        {
            CStandInBridge oBridge = null;
            if (0 == BaseDLL.WaitForSingleObject(*(void**)m_pBridgeMutex, BaseDLL.INFINITE))
            {
                oBridge = m_pBridge->Bridge().Clone();
                BaseDLL.ReleaseMutex(*(void**)m_pBridgeMutex);
            }
            if (oBridge == null)
                return;
            for (int i = 0; i < oBridge.m_oPoints.Count; i++)
                oBridge.m_oPoints[i].m_sName = bridgeDlg1.GetPointName(i);
            oBridge.m_nPtzCamNo = m_nCamNo;
            oBridge.m_bEnabled = m_bBridgeEnabled;
            List<CStandInBridge> oBridges = m_pConfigTemp->Object().m_oAnalysis.Camera(m_nFixedCamNo).m_oBridges;
            oBridges.RemoveAll(b => b.m_nPtzCamNo == m_nCamNo);
            oBridges.Add(oBridge);
        }

        private void LeavePtzCamera(bool bKeepData)
        {
            NativeMethods.LiveViewerDisconnect(m_pLiveViewer);
            if (bKeepData)
                StoreBridge();
            GC.KeepAlive(this);
        }

        private void LeaveFixedCamera(bool bKeepData)
        {
            NativeMethods.LiveViewerDisconnect(m_pFixedLiveViewer);
            if (bKeepData)
                StoreBridge();
            GC.KeepAlive(this);
        }

        private void ButtonCancelInternal()
        {
            ShowWaitCursor();
            LeavePtzCamera(false);
            LeaveFixedCamera(false);
            Close();
        }

        /// <summary>
        /// A frame into a grabbing buffer of at least nWidth by nHeight RGB pixels, under the
        /// semaphore; a change of the aspect ratio is noted for OnTimer.
        /// </summary>
        private void GrabFrame(bool bPtz, byte* pBuffer, int nBufSize, int nWidth, int nHeight)
        {
            if (pBuffer == null || nHeight <= 0 || nBufSize < nWidth * nHeight * 3)
                return;
            float fAspectRatio = nWidth / (float)nHeight;
            if (0 == BaseDLL.WaitForSingleObject(m_hSemaphore, BaseDLL.INFINITE))
            {
                if (bPtz)
                {
                    CreateGrabbingBufferPtz(nWidth, nHeight);
                    Buffer.MemoryCopy(pBuffer, m_pPtzCurrentFrame, m_nPtzCurrentFrameBufSize, nWidth * nHeight * 3);
                    m_nPtzCurrentWidth = nWidth;
                    m_nPtzCurrentHeight = nHeight;
                    m_bAspectRatioChanged |= Math.Abs(fAspectRatio - m_fPtzCurrentAspectRatio) > 0.01f;
                    m_fPtzCurrentAspectRatio = fAspectRatio;
                }
                else
                {
                    CreateGrabbingBufferFixed(nWidth, nHeight);
                    Buffer.MemoryCopy(pBuffer, m_pFixedCurrentFrame, m_nFixedCurrentFrameBufSize, nWidth * nHeight * 3);
                    m_nFixedCurrentWidth = nWidth;
                    m_nFixedCurrentHeight = nHeight;
                    m_bAspectRatioChanged |= Math.Abs(fAspectRatio - m_fFixedCurrentAspectRatio) > 0.01f;
                    m_fFixedCurrentAspectRatio = fAspectRatio;
                }
                BaseDLL.ReleaseSemaphore(m_hSemaphore, 1, null);
            }
        }

        /// <summary>
        /// The PTZ camera's frames (the inherited live viewer).
        /// </summary>
        protected override void OnReceiveFrame(byte* pBuffer, int nBufSize, int nWidth, int nHeight, EErr eFrameErrorNo, VstObjectArray* pObjectArray, DorrezoCommon.EPixelFormat ePixelFormat)
        {
            if (eFrameErrorNo == EErr.OK)
                GrabFrame(true, pBuffer, nBufSize, nWidth, nHeight);
        }

        /// <summary>
        /// The fixed camera's frames (m_pFixedLiveViewer).
        /// </summary>
        private void FixedVideoCallback(IntPtr pBuffer, int nBufSize, int nWidth, int nHeight, EErr eFrameErrorNo, DorrezoCommon.EPixelFormat ePixelFormat)
        {
            if (eFrameErrorNo == EErr.OK)
                GrabFrame(false, (byte*)pBuffer.ToPointer(), nBufSize, nWidth, nHeight);
        }

        /// <summary>
        /// The bridge points over the fixed camera's picture: green once set, red before, the
        /// selected one larger.
        /// </summary>
        private static void DrawPoints(Graphics g, int nWidth, int nHeight, List<CStandInBridgePoint> oPoints, int nSelected)
        {
            for (int i = 0; i < oPoints.Count; i++)
            {
                float x = oPoints[i].m_nFixedX * nWidth / 1000f;
                float y = oPoints[i].m_nFixedY * nHeight / 1000f;
                float r = (i == nSelected) ? 8 : 5;
                using (Pen oPen = new Pen(oPoints[i].m_bSet ? Color.Lime : Color.Red, 2))
                {
                    g.DrawEllipse(oPen, x - r, y - r, 2 * r, 2 * r);
                }
                g.DrawString(oPoints[i].m_sName, SystemFonts.DefaultFont, Brushes.White, x + r, y + r);
            }
        }

        /// <summary>
        /// Five times a second, unless painting is paused, paints both cameras' latest frames into
        /// their big and small windows, with the bridge points over the fixed camera's; runs until
        /// m_bThreadStop.
        /// </summary>
        private void VideoThread(object oForm)
        {
            BridgeForm oThis = (BridgeForm)oForm;
            while (!oThis.m_bThreadStop)
            {
                // The mutex and the semaphore are taken one after the other, never nested.
                List<CStandInBridgePoint> oPoints = new List<CStandInBridgePoint>();
                int nSelected = oThis.m_nSelectedPointIndex;
                if (0 == BaseDLL.WaitForSingleObject(*(void**)oThis.m_pBridgeMutex, BaseDLL.INFINITE))
                {
                    oPoints = oThis.m_pBridge->Bridge().Clone().m_oPoints;
                    BaseDLL.ReleaseMutex(*(void**)oThis.m_pBridgeMutex);
                }
                Action<Graphics, int, int> fnPoints = (g, w, h) => DrawPoints(g, w, h, oPoints, nSelected);
                if (0 == BaseDLL.WaitForSingleObject(oThis.m_hSemaphore, BaseDLL.INFINITE))
                {
                    if (!oThis.m_bPausePainting && oThis.m_pBigFixedDisplaySystem != null)
                    {
                        oThis.m_pBigFixedDisplaySystem->System().Paint(oThis.m_pFixedCurrentFrame, oThis.m_nFixedCurrentWidth, oThis.m_nFixedCurrentHeight, fnPoints);
                        oThis.m_pSmallFixedDisplaySystem->System().Paint(oThis.m_pFixedCurrentFrame, oThis.m_nFixedCurrentWidth, oThis.m_nFixedCurrentHeight, fnPoints);
                        oThis.m_pBigPtzDisplaySystem->System().Paint(oThis.m_pPtzCurrentFrame, oThis.m_nPtzCurrentWidth, oThis.m_nPtzCurrentHeight, null);
                        oThis.m_pSmallPtzDisplaySystem->System().Paint(oThis.m_pPtzCurrentFrame, oThis.m_nPtzCurrentWidth, oThis.m_nPtzCurrentHeight, null);
                    }
                    BaseDLL.ReleaseSemaphore(oThis.m_hSemaphore, 1, null);
                }
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Stops the video thread and frees the windows, buffers, fixed camera viewer, bridge and
        /// mutex; safe to run more than once.
        /// </summary>
        private new void Cleanup()
        {
            if (m_pVideoThread != null)
            {
                m_bThreadStop = true;
                m_pVideoThread.Join();
                m_pVideoThread = null;
            }
            DeleteVideoWindows();
            DeleteGrabbingBuffers();
            DeleteDeinterlaceBuffer();
            CFixedVideoCallbackHelper.Destroy(m_pFixedVideoCallbackHelper);
            m_pFixedVideoCallbackHelper = null;
            CVstLiveViewer.Destroy(m_pFixedLiveViewer);
            m_pFixedLiveViewer = null;
            CBridgeFixedToPtz.Destroy(m_pBridge);
            m_pBridge = null;
            CDorrezoMutex.Destroy(m_pBridgeMutex);
            m_pBridgeMutex = null;
        }

        /// <summary>
        /// The point at (x, y) of a window of nWidth by nHeight, in picture positions (0 to 1000).
        /// </summary>
        private static Point ToPicture(PositionEventArgs e, double x, double y)
        {
            return new Point((int)(x * 1000 / Math.Max(1, e.nWidth)), (int)(y * 1000 / Math.Max(1, e.nHeight)));
        }

        /// <summary>
        /// Runs fnEdit on the selected point of the bridge being edited, under the mutex.
        /// </summary>
        private void EditSelectedPoint(Action<CStandInBridgePoint> fnEdit)
        {
            if (0 == BaseDLL.WaitForSingleObject(*(void**)m_pBridgeMutex, BaseDLL.INFINITE))
            {
                List<CStandInBridgePoint> oPoints = m_pBridge->Bridge().m_oPoints;
                if (m_nSelectedPointIndex >= 0 && m_nSelectedPointIndex < oPoints.Count)
                    fnEdit(oPoints[m_nSelectedPointIndex]);
                BaseDLL.ReleaseMutex(*(void**)m_pBridgeMutex);
            }
        }

        /// <summary>
        /// Aims the PTZ camera where the bridge maps (x, y) of the fixed picture; nothing while the
        /// bridge is not calibrated.
        /// </summary>
        private void AimPtz(Point oPoint)
        {
            float fPan = 0, fTilt = 0, fZoom = 0;
            bool bAim = false;
            if (0 == BaseDLL.WaitForSingleObject(*(void**)m_pBridgeMutex, BaseDLL.INFINITE))
            {
                bAim = m_pBridge->m_bTestMode != 0 && m_pBridge->Bridge().PtzPosition(oPoint.X, oPoint.Y, out fPan, out fTilt, out fZoom);
                BaseDLL.ReleaseMutex(*(void**)m_pBridgeMutex);
            }
            if (bAim)
                NativeMethods.ptzGotoAbsoluteSimple(m_pLiveViewer, fPan, fTilt, fZoom, true, true, true);
            GC.KeepAlive(this);
        }

        private void bridgeDlg1_ButtonAccept(object sender, EventArgs e)
        {
            ShowWaitCursor();
            LeavePtzCamera(true);
            LeaveFixedCamera(true);
            if (SaveConfigToServer() != EErr.OK)
                bridgeDlg1.ShowMessageBox(m_sMsgSavingFailed1, m_sMsgSavingFailed2, (int)ButtonTypes.Ok);
            Close();
        }

        /// <summary>
        /// Pressing on the fixed view places the selected point there; dragging moves it.
        /// </summary>
        private void bridgeDlg1_FixedWndMouseDown(object sender, PositionEventArgs e)
        {
            Point oPoint = ToPicture(e, e.nX1, e.nY1);
            m_bFixedMouseDown = true;
            m_nFixedPointX = oPoint.X;
            m_nFixedPointY = oPoint.Y;
            EditSelectedPoint(p => { p.m_nFixedX = oPoint.X; p.m_nFixedY = oPoint.Y; });
        }

        private void bridgeDlg1_FixedWndMouseMove(object sender, PositionEventArgs e)
        {
            if (m_bFixedMouseDown)
                bridgeDlg1_FixedWndMouseDown(sender, e);
        }

        private void bridgeDlg1_FixedWndMouseUp(object sender, PositionEventArgs e)
        {
            if (m_bFixedMouseDown)
            {
                bridgeDlg1_FixedWndMouseDown(sender, e);
                m_bFixedMouseDown = false;
                UpdateValidPoints();
            }
        }

        /// <summary>
        /// In test mode, a rectangle drawn on the fixed view aims the PTZ camera at its centre.
        /// </summary>
        private void bridgeDlg1_FixedWndRectDrawn(object sender, PositionEventArgs e)
        {
            AimPtz(ToPicture(e, (e.nX1 + e.nX2) / 2, (e.nY1 + e.nY2) / 2));
        }

        /// <summary>
        /// In test mode, a right click on the fixed view aims the PTZ camera at the point.
        /// </summary>
        private void bridgeDlg1_FixedWndRightClick(object sender, PositionEventArgs e)
        {
            AimPtz(ToPicture(e, e.nX1, e.nY1));
        }

        /// <summary>
        /// A new point (nParam1 its index) in the middle of the fixed picture, not set yet.
        /// </summary>
        private void bridgeDlg1_PointAdded(object sender, StringEventArgs e)
        {
            if (0 == BaseDLL.WaitForSingleObject(*(void**)m_pBridgeMutex, BaseDLL.INFINITE))
            {
                List<CStandInBridgePoint> oPoints = m_pBridge->Bridge().m_oPoints;
                oPoints.Insert(Math.Max(0, Math.Min(oPoints.Count, (int)e.nParam1)), new CStandInBridgePoint { m_sName = e.oString });
                BaseDLL.ReleaseMutex(*(void**)m_pBridgeMutex);
            }
            m_nSelectedPointIndex = (int)e.nParam1;
            UpdateValidPoints();
        }

        /// <summary>
        /// The PTZ camera goes to the selected point's position, once set.
        /// </summary>
        private void bridgeDlg1_PointCall(object sender, SimpleEventArgs e)
        {
            m_nSelectedPointIndex = (int)e.nParam1;
            CStandInBridgePoint oPoint = null;
            EditSelectedPoint(p => oPoint = p.m_bSet ? CStandInBridgePoint.Parse(p.ToString()) : null);
            if (oPoint != null)
                NativeMethods.ptzGotoAbsoluteSimple(m_pLiveViewer, oPoint.m_fPan, oPoint.m_fTilt, oPoint.m_fZoom, true, true, true);
            GC.KeepAlive(this);
        }

        private void bridgeDlg1_PointDeleted(object sender, SimpleEventArgs e)
        {
            if (0 == BaseDLL.WaitForSingleObject(*(void**)m_pBridgeMutex, BaseDLL.INFINITE))
            {
                List<CStandInBridgePoint> oPoints = m_pBridge->Bridge().m_oPoints;
                if (e.nParam1 >= 0 && e.nParam1 < oPoints.Count)
                    oPoints.RemoveAt((int)e.nParam1);
                BaseDLL.ReleaseMutex(*(void**)m_pBridgeMutex);
            }
            m_nSelectedPointIndex = -1;
            UpdateValidPoints();
        }

        private void bridgeDlg1_PointSelected(object sender, SimpleEventArgs e)
        {
            m_nSelectedPointIndex = (int)e.nParam1;
        }

        /// <summary>
        /// The selected point takes the PTZ camera's current position.
        /// </summary>
        private void bridgeDlg1_PointSet(object sender, SimpleEventArgs e)
        {
            m_nSelectedPointIndex = (int)e.nParam1;
            EditSelectedPoint(p =>
            {
                p.m_fPan = m_nCurrentPanPos;
                p.m_fTilt = m_nCurrentTiltPos;
                p.m_fZoom = m_nCurrentZoomPos;
                p.m_bSet = true;
            });
            UpdateValidPoints();
        }

        /// <summary>
        /// A rectangle drawn on the PTZ view zooms the camera into it.
        /// </summary>
        private void bridgeDlg1_PtzWndRectDrawn(object sender, PositionEventArgs e)
        {
            Module1.SendMousePtzCommand(m_pLiveViewer, 5, (int)e.nX1, (int)e.nY1, (int)e.nX2, (int)e.nY2, (int)e.nWidth, (int)e.nHeight);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// A right click on the PTZ view zooms the camera out around the point.
        /// </summary>
        private void bridgeDlg1_PtzWndRightClick(object sender, PositionEventArgs e)
        {
            Module1.SendMousePtzCommand(m_pLiveViewer, 3, (int)e.nX1, (int)e.nY1, (int)e.nX1 + 1, (int)e.nY1 + 1, (int)e.nWidth, (int)e.nHeight);
            GC.KeepAlive(this);
        }
    }
}
