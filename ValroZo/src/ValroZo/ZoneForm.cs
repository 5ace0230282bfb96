/*
 * Hosts a zone editor control over a camera's live video and connects its events to a zone
 * collection, a live viewer and a video display system. OnFormOpened resets the frame buffer,
 * limits the camera list to what the user may see, creates the display system once, enters the
 * camera, sizes the layout and starts a video thread. Editor handlers then change m_pZones and the
 * editing mode, and resize handlers pause painting while the layout changes. Two one-count
 * semaphores act as mutexes: m_hSemaphore guards the current-frame fields, and m_hSemaphore2
 * guards the zones, the pause flag and the display window size. Accept leaves the camera, saves
 * and closes. Cancel, lost access and lost connections leave the camera and close without saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DialogInterface;
using GalraRoDefines;
using BriveVan;
using GarneNix;
using VstServerFileDll;
using VstCommon.Systems;
using VstCommon.Misc;
using VstCommon.Products;
using ValroZo;

namespace ValroZo
{
	public unsafe partial class ZoneForm : CVstConfigCamForm
	{
		/// <summary>
		/// Editor control that raises every zone, PTZ and button event handled below and supplies
		/// the native video window handles.
		/// </summary>
		private DialogInterface.ZoneDlg zoneDlg1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private bool m_bClosing;
		private Form m_pSubForm;
		private CVideoDisplaySystem m_pVideoDisplaySystem;
		private bool m_bOpened;
		/// <summary>
		/// Zone type chosen in the editor; SwitchEditingMode treats 3 as privacy and 4 as a
		/// grid-only type unless perspective rendering is on.
		/// </summary>
		private int m_nZoneType;
		private DialogInterface.ZoneDlg.EPerspectiveMode m_ePerspectiveZoneMode;
		private int m_nPatternNo;
		/// <summary>
		/// Unmanaged frame buffer released with Marshal.FreeCoTaskMem, so it must come from the COM
		/// task allocator; read and write it only while holding m_hSemaphore.
		/// </summary>
		private IntPtr m_pCurrentFrame;
		private int m_nCurrentFrameBufSize;
		private int m_nCurrentWidth;
		private int m_nCurrentHeight;
		/// <summary>
		/// Last size applied to the display system, 800x600 until the first resize; ResizeGUI
		/// compares against it to skip needless moves.
		/// </summary>
		private int m_nWndWidth;
		private int m_nWndHeight;
		private bool m_bMotionDetectorEnabled;
		private CZonesPtr m_pZones;
		/// <summary>
		/// 0 positioning, 1 draw, 2 erase, 3 close, matching the cases in SwitchEditingMode; mouse
		/// move and up events are ignored in 0.
		/// </summary>
		private int m_nEditingMode;
		/// <summary>
		/// Set while a resize runs; OnTimer and OnResize remember whether they set it, so they only
		/// clear a pause they started themselves.
		/// </summary>
		private bool m_bPausePainting;
		private float m_fAspectRatio;
		/// <summary>
		/// Polled by OnTimer, which calls ResizeGUI when it is set; ResizeGUI clears it.
		/// </summary>
		private bool m_bAspectRatioChanged;
		private IntPtr m_hSemaphore;
		private IntPtr m_hSemaphore2;
		private bool m_bThreadStop;
		private System.Threading.Thread m_pVideoThread;
		#region Native methods
		/// <summary>
		/// With an initial and maximum count of 1, the semaphore works as a non-reentrant lock:
		/// WaitForSingleObject returns 0 when it is acquired, and UInt32.MaxValue means wait
		/// forever.
		/// </summary>
		[DllImport("kernel32.dll")]
		private static extern IntPtr CreateSemaphoreW(IntPtr lpSemaphoreAttributes, int lInitialCount, int lMaximumCount, IntPtr lpName);

		[DllImport("kernel32.dll")]
		private static extern UInt32 WaitForSingleObject(IntPtr hHandle, UInt32 dwMilliseconds);

		[DllImport("kernel32.dll")]
		private static extern bool ReleaseSemaphore(IntPtr hSemaphore, int lReleaseCount, IntPtr lpPreviousCount);
		#endregion
		#region Constructors

		/// <summary>
		/// Fields get defaults before InitializeComponent; if a later step throws, the finally
		/// block disposes the base form so a half-built form is not left behind.
		/// </summary>
		public ZoneForm()
		{
			m_pVideoDisplaySystem = null;
			m_pCurrentFrame = IntPtr.Zero;
			m_nCurrentFrameBufSize = 0;
			m_nWndWidth = 800;
			m_nWndHeight = 600;
			m_bMotionDetectorEnabled = false;
			m_pZones = CZonesPtr.Empty;
			m_bPausePainting = false;
			m_fAspectRatio = (float)1.33;
			m_bAspectRatioChanged = false;
			bool fSuccess = false;
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// Embedded mode hides the window's control box and is passed on to the editor.
				ControlBox = !m_bEmbeddedMode;
				zoneDlg1.EmbeddedMode = m_bEmbeddedMode;
				m_nEditingMode = 0;
				m_bOpened = false;
				m_bClosing = false;
				m_pSubForm = null;
				m_nPatternNo = 0;
				m_nZoneType = 0;
				m_ePerspectiveZoneMode = DialogInterface.ZoneDlg.EPerspectiveMode.None;
				m_nCurrentWidth = 0;
				m_nCurrentHeight = 0;
				m_hSemaphore = IntPtr.Zero;
				// Both semaphores start signalled (count 1), so the first wait on each succeeds at
				// once.
				m_hSemaphore = CreateSemaphoreW(IntPtr.Zero, 1, 1, IntPtr.Zero);
				m_hSemaphore2 = IntPtr.Zero;
				m_hSemaphore2 = CreateSemaphoreW(IntPtr.Zero, 1, 1, IntPtr.Zero);
				m_bThreadStop = false;
				m_pVideoThread = null;
				fSuccess = true;
			}
			finally
			{
				if (!fSuccess) base.Dispose(true);
			}
		}

		#endregion
		#region Protected methods


		/// <summary>
		/// The dialog timer, with a period given by m_nTimerPeriod.
		/// </summary>
		protected override void OnTimer()
		{
			// Runs every 800 ms, the interval set in InitializeComponent. The pause flag is only
			// cleared if this call set it, so a drag resize that paused painting stays paused.
			if (m_bAspectRatioChanged)
			{
				bool bAlreadyPaused = false;
				if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
				{
					if (m_bPausePainting)
						bAlreadyPaused = true;
					else
						m_bPausePainting = true;
					ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
				}
				// Called without holding m_hSemaphore2, because ResizeGUI acquires it itself and a
				// semaphore is not reentrant, so holding it here would deadlock.
				ResizeGUI();
				if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
				{
					if (!bAlreadyPaused)
						m_bPausePainting = false;
					ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
				}
				// Keeps the form reachable until here, so it cannot be finalized while native
				// calls above are still running.
				GC.KeepAlive(this);
			} /* if (m_bAspectRatioChanged) */
		}


		/// <summary>
		/// Called when the form is finished loading and entering a camera.
		/// </summary>
		/// <param name="nConnectionResult">The result of the connection made to the camera.</param>
		protected override EErr OnFormOpened(EErr nConnectionResult)
		{
			// Forgets any frame from a previous camera; FreeCoTaskMem does nothing for
			// IntPtr.Zero, so this is fine on the first open.
			if (WaitForSingleObject(m_hSemaphore, (UInt32)UInt32.MaxValue) == 0)
			{
				m_nCurrentWidth = 0;
				m_nCurrentHeight = 0;
				Marshal.FreeCoTaskMem(m_pCurrentFrame);
				m_pCurrentFrame = IntPtr.Zero;
				m_nCurrentFrameBufSize = 0;
				ReleaseSemaphore(m_hSemaphore, 1, IntPtr.Zero);
			}
			m_nPatternNo = 0;
			m_nZoneType = 0;
			m_ePerspectiveZoneMode = DialogInterface.ZoneDlg.EPerspectiveMode.None;
			LockUnavailableCameras();
			// The header video window is registered as a display window, while the main video
			// window goes to the display system below.
			IntPtr hWnd = zoneDlg1.GetHeaderVideoWnd();
			DisplayWindowAdd((HWND__*)hWnd.ToPointer(), false, true);
			// The display system is built only once and reused on later openings; it starts at the
			// default window size until ResizeGUI moves it.
			if (m_pVideoDisplaySystem == null)
			{
				m_pVideoDisplaySystem = new CVideoDisplaySystem();
				hWnd = zoneDlg1.GetVideoWnd();
				m_pVideoDisplaySystem.InitEx(hWnd, 0, 0, m_nWndWidth, m_nWndHeight);
				m_pVideoDisplaySystem.EnableStretchDIBits(false, false);
				// The GPU 4:2:2 path is turned on only when the display system reports support for
				// it.
				if (m_pVideoDisplaySystem.Supports422DirectToVMemoryGPU())
					m_pVideoDisplaySystem.Enable422DirectToVMemoryGPU(true);
				else
					m_pVideoDisplaySystem.Enable422DirectToVMemoryGPU(false);
			} /* if (m_pVideoDisplaySystem == null) */
			// The viewer must be running and the GUI filled before updates start; the layout is
			// sized before the editor is shown, and the video thread starts last, receiving this
			// form as its argument.
			EnterCamera();
			StartUpdating();
			ResizeGUI();
			zoneDlg1.Visible = true;
			System.Threading.Thread thread = new System.Threading.Thread(VideoThread);
			m_pVideoThread = thread;
			thread.Start(this);
			return nConnectionResult;
		}


		/// <summary>
		/// Called when a new pan/tilt position is obtained from the camera.
		/// </summary>
		/// <param name="nPanPos">The current pan position.</param>
		/// <param name="nTiltPos">The current tilt position.</param>
		protected override void OnUpdatePanTiltPos(float nPanPos, float nTiltPos)
		{
			// Rounds half away from zero: 12.5 gives 13, -12.5 gives -13, -12.4 gives -12.
			int nNewPan = (int)((nPanPos >= 0) ? (nPanPos + 0.5) : (nPanPos - 0.5));
			int nNewTilt = (int)((nTiltPos >= 0) ? (nTiltPos + 0.5) : (nTiltPos - 0.5));
			zoneDlg1.SetAbsolutePanTilt(nNewPan, nNewTilt);
			GC.KeepAlive(this);
		}


		/// <summary>
		/// Called when a new zoom position is obtained from the camera.
		/// </summary>
		/// <param name="nZoomPos">The current zoom position.</param>
		protected override void OnUpdateZoomPos(float nZoomPos)
		{
			// Same rounding as the pan and tilt values, e.g. 3.6 gives 4.
			int nNewZoom = (int)((nZoomPos >= 0) ? (nZoomPos + 0.5) : (nZoomPos - 0.5));
			zoneDlg1.SetZoomLevel(nNewZoom);
			GC.KeepAlive(this);
		}


		/// <summary>
		/// Called when the access to the camera by the config access name/password is lost.
		/// </summary>
		protected override void OnConfigAccessLost()
		{
			// The user is told first; an open sub-form is closed next, then the camera is left
			// unsaved and the form closes.
			zoneDlg1.ShowMessageBox(m_sMsgAccessLost1, m_sMsgAccessLost2, 2);
			if (m_pSubForm != null) m_pSubForm.Close();
			ButtonCancelInternal();
		}


		/// <summary>
		/// Called when the connection to the server is lost.
		/// </summary>
		protected override void OnConnectionLost()
		{
			zoneDlg1.ShowMessageBox(m_sMsgConnectionLost1, m_sMsgConnectionLost2, 2);
			if (m_pSubForm != null) m_pSubForm.Close();
			ButtonCancelInternal();
		}
	   #endregion
		#region Private methods
		/// <summary>
		/// Performs the cancel button actions without closing the dialog window.
		/// </summary>
		private void ButtonCancelInternal()
		{
			// LeaveCamera(false) here, where Accept passes true before saving.
			ShowWaitCursor();
			LeaveCamera(false);
			Close();
		}


		/// <summary>
		/// Enters the current camera #.
		/// </summary>
		private void EnterCamera()
		{
			// m_bOpened is false while the viewer restarts and the GUI refills, and becomes true
			// only once both are done.
			m_bOpened = false;
			m_pLiveViewer->InitEx(m_eNetworkType, m_pAddress, m_nPort, m_nCamNo, m_pUsername, m_pPassword, m_eRtspTunneling);
			m_pLiveViewer->Start();
			FillGUI();
			m_bOpened = true;
		}


		/// <summary>
		/// Fills the camera types (fixed/mobile) for the camera combo box.
		/// </summary>
		private void SetCameraTypes()
		{
			// Always covers 64 camera slots, the same limit that zoneDlg1_ButtonCamera clamps to.
			for (int i = 0; i < 64; i++)
				zoneDlg1.SetCameraType(i, (int)m_pSystemConnection->GetCamTypeEx(i));
			GC.KeepAlive(this);
		}


		/// <summary>
		/// Locks the unavailable cameras in server + grays the non-existing camera numbers.
		/// </summary>
		private void LockUnavailableCameras()
		{
			//Get rid of all the subdevice inexistant in the server and those unavailable to this client
			zoneDlg1.CameraCount = m_nCamCount;
			SetCameraTypes(); //set camera types (fixed/mobile)
			// The returned value becomes both the current camera number and the editor's
			// selection.
			int nNewCamCount = m_pUserPermissionManager->RemoveUnavailableCameras(m_nCamNo);
			m_nCamNo = nNewCamCount;
			zoneDlg1.SelectCamera(nNewCamCount);
			//Gray out the camera number that do not actually exist
			int nMaxCamNo = 0;
			// Cameras without video are locked. nMaxCamNo ends at the highest camera with any
			// permission; e.g. permissions on 0, 2 and 5 give a count of 6, and none at all give
			// 1.
			for (int nCamNo = 0; nCamNo < m_nCamCount; nCamNo++)
			{
				zoneDlg1.LockCamera(nCamNo, !m_pUserPermissionManager->VideoAvailable(nCamNo));
				if (m_pUserPermissionManager->AnyPermissionAvailable(nCamNo)) nMaxCamNo = nCamNo;
			}
			zoneDlg1.CameraCount = nMaxCamNo + 1;
			GC.KeepAlive(this);
		}


		/// <summary>
		/// Resizes the GUI depending of the zone form size.
		/// </summary>
		private void ResizeGUI()
		{
			//Is the aspect ratio of the stream changed?
			m_bAspectRatioChanged = false;
			// The flag is cleared first, so a change that arrives during this resize triggers
			// another pass on the next tick.
			zoneDlg1.AspectRatio = m_fAspectRatio;
			//Calculate the new video wnd size
			int nNewWidth, nNewHeight;
			Size pSize = ClientSize;
			// The editor gets the client area less 10 pixels of height, and its video window size
			// is then read back from it.
			pSize.Height -= 10;
			zoneDlg1.Size = pSize;
			nNewWidth = zoneDlg1.GetVideoWndWidth();
			nNewHeight = zoneDlg1.GetVideoWndHeight();
			//Set Video Wnd Size
			if (nNewWidth != m_nWndWidth || nNewHeight != m_nWndHeight)
			{
				// Runs only when the video window size changes. GUI values are read back before
				// the move and the GUI is refilled after it; the move and the stored size change
				// together under the lock.
				RefreshFromGUI();
				if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
				{
					m_pVideoDisplaySystem.Move(0, 0, nNewWidth, nNewHeight);
					m_nWndWidth = nNewWidth;
					m_nWndHeight = nNewHeight;
					ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
				}
				FillGUI();
			}
		}


		/// <summary>
		/// Called when editing mode is changed.
		/// </summary>
		private void SwitchEditingMode()
		{
			// Every caller shown holds m_hSemaphore2, so this method must not acquire it.
			if (!(m_pZones == CZonesPtr.Empty))
			{
				// Privacy zones, and type 4 without perspective rendering, always get grid-size
				// mode whatever the editing mode; e.g. type 3 in draw mode calls
				// SetGridSizeExclusive(3).
				if (m_nZoneType == 3) //If privacy
				{
					m_pZones.SetGridSizeExclusive(3);
					return;
				}
				else if (m_nZoneType == 4 && m_ePerspectiveZoneMode == DialogInterface.ZoneDlg.EPerspectiveMode.None)
				{
					m_pZones.SetGridSizeExclusive(4);
					return;
				}
				switch (m_nEditingMode)
				{
					case 1: //Drawing zones
						m_pZones.SetDrawingModeExclusive(m_nZoneType);
						break;
					case 2: //Erasing zones
						m_pZones.SetErasingModeExclusive(m_nZoneType);
						break;
					case 3: //Close mode
						m_pZones.SetCloseModeExclusive(m_nZoneType);
						break;
					// Mode 0 and any unknown value fall through to grid-size mode.
					default: //Move mode
						m_pZones.SetGridSizeExclusive(m_nZoneType);
						break;
				};
			} /* if m_pZones */
			GC.KeepAlive(this);
		}


		/// <summary>
		/// Gets the perspective type for the specified camera type, license type and reserved integer.
		/// </summary>
		/// <param name="eCamType">Camera type.</param>
		/// <param name="eLicenseType">Camera license type.</param>
		/// <param name="nReserved">Reserved integer.</param>
		/// <returns>The perspective type.</returns>
		private EPerspectiveType GetPerspectiveType(ECamType eCamType, ECamLicense eLicenseType, int nReserved)
		{
			// Only the camera type is used: mobile cameras give dome perspective and all others
			// none; the license and reserved arguments do not change the result.
			EPerspectiveType ePerspectiveType = EPerspectiveType.T_PERSPECTIVE_NONE;
			if (eCamType == ECamType.C_MOBILE)
				ePerspectiveType = EPerspectiveType.T_PERSPECTIVE_DOME;
			return ePerspectiveType;
		}
		#endregion
		#region Events
		private void ZoneForm_Load(object sender, System.EventArgs e)
		{
			// The editor stays hidden until OnFormOpened has sized it and entered the camera.
			zoneDlg1.Visible = false;
			LoadOemSkin();
			EnableJoystick(true);
		}


		private void zoneDlg1_ButtonAccept(object sender, System.EventArgs e)
		{
			ShowWaitCursor();
			// The camera is left with true before saving. A failed save only shows a message, and
			// the form closes either way.
			LeaveCamera(true);
			if (SaveConfigToServer() != EErr.E_NO_ERROR)
				zoneDlg1.ShowMessageBox(m_sMsgSavingFailed1, m_sMsgSavingFailed2, 2);
			Close();
		}


		private void zoneDlg1_ButtonCancel(object sender, System.EventArgs e)
		{
			ButtonCancelInternal();
		}


		private void zoneDlg1_ButtonCamera(object sender, GarneNix.SimpleEventArgs e)
		{
			ShowWaitCursor();
			LeaveCamera(true);
			int nNewCamNo = (int)e.nParam1;
			// Indices past the 64-camera range are clamped, e.g. 70 becomes 63, and the selector
			// is moved to match.
			if (nNewCamNo >= 64)
			{
				nNewCamNo = 63;
				zoneDlg1.SelectCamera(63);
			}
			m_nCamNo = nNewCamNo;
			m_nPatternNo = 0;
			EnterCamera();
			HideWaitCursor();
		}


		private void zoneDlg1_ButtonClear(object sender, System.EventArgs e)
		{
			//Clear all the zones
			if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
			{
				if (!(m_pZones == CZonesPtr.Empty))
					m_pZones.Reset();
				ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
			}
			// The editor's zone list is cleared after the lock is released, so the list is emptied
			// even when there are no zones.
			zoneDlg1.ClearZoneList();
			GC.KeepAlive(this);
		}


		private void zoneDlg1_ButtonCloseZone(object sender, System.EventArgs e)
		{
			m_nEditingMode = 3;
			if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
			{
				if (!(m_pZones == CZonesPtr.Empty))
					m_pZones.SetDoingClosableZoneExclusive();
				SwitchEditingMode();
				ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
			}
			GC.KeepAlive(this);
		}


		private void zoneDlg1_ButtonDraw(object sender, System.EventArgs e)
		{
			m_nEditingMode = 1;
			if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
			{
				// Draw and Erase both put the zones into temporary drawing mode before
				// SwitchEditingMode applies the chosen mode.
				if (!(m_pZones == CZonesPtr.Empty))
					m_pZones.SetDrawingModeTemp();
				SwitchEditingMode();
				ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
			}
			GC.KeepAlive(this);
		}


		private void zoneDlg1_ButtonEdit(object sender, System.EventArgs e)
		{
			//Press on full draw button
			switch (zoneDlg1.GetDrawButton())
			{
				case 1: //Draw
					m_nEditingMode = 1;
					break;
				case 2: //Erase
					m_nEditingMode = 2;
					break;
				default: //close
					m_nEditingMode = 3;
					break;
			};
			if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
			{
				SwitchEditingMode();
				ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
			}
			GC.KeepAlive(this);
		}


		private void zoneDlg1_ButtonErase(object sender, System.EventArgs e)
		{
			m_nEditingMode = 2;
			if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
			{
				if (!(m_pZones == CZonesPtr.Empty))
					m_pZones.SetDrawingModeTemp();
				SwitchEditingMode();
				ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
			}
			GC.KeepAlive(this);
		}


		private void zoneDlg1_ButtonPositionning(object sender, System.EventArgs e)
		{
			m_nEditingMode = 0;
			if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
			{
				SwitchEditingMode();
				ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
			}
			GC.KeepAlive(this);
		}


		private void zoneDlg1_PtzAbsolutePositionning(object sender, GarneNix.SimpleEventArgs e)
		{
			// Sends pan and tilt with zoom 0; the zoom slider handler uses the opposite flag
			// pattern with only the zoom value set.
			m_pLiveViewer->SetAbsolutePanTiltZoom((int)e.nParam1, (int)e.nParam2, 0, true, true, false);
			GC.KeepAlive(this);
		}


		private void zoneDlg1_PtzStart(object sender, GarneNix.SimpleEventArgs e)
		{
			// The direction is cast to byte, so only its low 8 bits reach the viewer.
			m_pLiveViewer->StartPanTilt((byte)e.nParam1);
			GC.KeepAlive(this);
		}


		private void zoneDlg1_PtzStop(object sender, System.EventArgs e)
		{
			m_pLiveViewer->StopPanTilt();
			GC.KeepAlive(this);
		}
	
	
		private void zoneDlg1_PatternChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			// Privacy zones reload every selected pattern. Otherwise the GUI is read back under
			// the old pattern number and refilled under the new one.
			if (m_nZoneType == 3) //In privacy zone mode
				AllZonesLoadSelectedPatterns();
			else
			{
				RefreshFromGUI();
				m_nPatternNo = (int)e.nParam1;
				FillGUI();
			}
		}

	
		private void zoneDlg1_ZoneAdded(object sender, GarneNix.StringEventArgs e)
		{
			// The event supplies the subtype; the zone is added with the current zone type and
			// this subtype, then draw mode is applied.
			int nType = (int)e.nParam1;
			//Change to draw mode (and temporary move mode)
			m_nEditingMode = 1;
			if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
			{
				if (!(m_pZones == CZonesPtr.Empty))
				{
					m_pZones.SetDoingClosableZoneExclusive();
					m_pZones.AddZoneExclusive(m_nZoneType, nType);
					SwitchEditingMode();
				}
				ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
			}
			GC.KeepAlive(this);
		}


		private void zoneDlg1_ZoneDeleted(object sender, GarneNix.SimpleEventArgs e)
		{
			int nPos = (int)e.nParam1;
			// After a deletion the editor is put in close mode.
			m_nEditingMode = 3;
			if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
			{
				if (!(m_pZones == CZonesPtr.Empty))
				{
					m_pZones.DeleteZoneExclusive(nPos);
					SwitchEditingMode();
				}
				ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
			}
			GC.KeepAlive(this);
		}


		private void zoneDlg1_ZoneSelected(object sender, GarneNix.SimpleEventArgs e)
		{
			int nPos = (int)e.nParam1;
			if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
			{
				if (!(m_pZones == CZonesPtr.Empty))
				{
					m_pZones.SetDoingClosableZoneExclusive();
					// Shows only the selected zone, after the closable-zone state is applied.
					m_pZones.MakeOnlyZoneVisible(nPos);
				}
				ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
			}
			GC.KeepAlive(this);
		}


		private void zoneDlg1_ZoneSwitchOrder(object sender, GarneNix.SimpleEventArgs e)
		{
			int nPos = (int)e.nParam1;
			int nDirection = (int)e.nParam2;
			if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
			{
				if (!(m_pZones == CZonesPtr.Empty))
					m_pZones.SwitchZonesExclusive(nPos, nDirection);
				ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
			}
			GC.KeepAlive(this);
		}


		private void zoneDlg1_ZoomSliderChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			m_pLiveViewer->SetAbsolutePanTiltZoom(0, 0, (int)e.nParam1, false, false, true);
			GC.KeepAlive(this);
		}


		private void zoneDlg1_SelectionRectBegin(object sender, GarneNix.SimpleEventArgs e)
		{
		}


		private void zoneDlg1_MousePtzBegin(object sender, GarneNix.PositionEventArgs e)
		{
			MousePtzMoveBegin((int)e.nX1, (int)e.nY1, (int)e.nWidth, (int)e.nHeight);
		}


		private void zoneDlg1_MousePtzMove(object sender, GarneNix.PositionEventArgs e)
		{
			MousePtzMove((int)e.nX1, (int)e.nY1);
		}


		private void zoneDlg1_MousePtzDone(object sender, GarneNix.PositionEventArgs e)
		{
			MousePtzDone();
		}


		private void zoneDlg1_MousePtzWheel(object sender, GarneNix.SimpleEventArgs e)
		{
			MousePtzWheel((int)e.nParam1);
		}


		private void zoneDlg1_VideoWndMouseMove(object sender, GarneNix.PositionEventArgs e)
		{
			//Mouse move
			if (m_nEditingMode != 0)
			{
				if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
				{
					if (!(m_pZones == CZonesPtr.Empty))
						m_pZones.OnMouseMove((int)(e.nX1 + 0.5), (int)(e.nY1 + 0.5));
					ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
				}
				GC.KeepAlive(this);
			} /* if (m_nEditingMode != 0) */
		}


		private void zoneDlg1_VideoWndMouseUp(object sender, GarneNix.PositionEventArgs e)
		{
			if (m_nEditingMode != 0)
			{
				if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
				{
					if (!(m_pZones == CZonesPtr.Empty))
						m_pZones.OnMouseUp((int)(e.nX1 + 0.5), (int)(e.nY1 + 0.5));
					ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
				}
				GC.KeepAlive(this);
			}
		}


		private void zoneDlg1_ButtonZoneType(object sender, GarneNix.SimpleEventArgs e)
		{
			ShowWaitCursor();
			// GUI values are read back under the old zone type; then the pattern resets to 0 and
			// the GUI refills for the new type.
			RefreshFromGUI();
			m_nPatternNo = 0;
			m_nZoneType = (int)e.nParam1;
			zoneDlg1.SetZoneType((int)e.nParam1);
			FillGUI();
			HideWaitCursor();
		}


		private void zoneDlg1_ButtonToggleArrow(object sender, System.EventArgs e)
		{
			if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
			{
				if (!(m_pZones == CZonesPtr.Empty))
					m_pZones.ToggleArrows();
				ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
			}
			GC.KeepAlive(this);
		}


		private void zoneDlg1_PerspectiveZoneModeChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
			{
				// Only 1 turns perspective rendering on. Draw mode is then applied, which for zone
				// type 4 with rendering off still gives grid-size mode.
				if (e.nParam1 == 1)
					m_ePerspectiveZoneMode = DialogInterface.ZoneDlg.EPerspectiveMode.Render;
				else
					m_ePerspectiveZoneMode = DialogInterface.ZoneDlg.EPerspectiveMode.None;
				m_nEditingMode = 1;
				SwitchEditingMode();
				ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
			}
			GC.KeepAlive(this);
		}


		private void zoneDlg1_ButtonObjectMove(object sender, GarneNix.SimpleEventArgs e)
		{
			if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
			{
				if (!(m_pZones == CZonesPtr.Empty))
				{
					// A parameter of 1 changes the horizontal scale of the zone at nPos, and any
					// other value changes the vertical scale.
					bool bForward = (e.nParam1 == 1);
					int nPos = (int)e.nParam2;
					if (bForward)
						m_pZones.ChangeZoneScaleHorExclusive(nPos);
					else
						m_pZones.ChangeZoneScaleVerExclusive(nPos);
				}
				ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
			}
			GC.KeepAlive(this);
		}


		private void zoneDlg1_ButtonCallPreset(object sender, GarneNix.SimpleEventArgs e)
		{
			// Negative indices are ignored and never sent to the viewer.
			if (e.nParam1 >= 0) //Real preset index
				m_pLiveViewer->CallPreset((int)e.nParam1);
			GC.KeepAlive(this);
		}


		private void ZoneForm_OnResize(object sender, System.EventArgs e)
		{
			//Pause the painting during resizing to smooth out the resizing
			bool bAlreadyPaused = false;
			// Painting is paused on the display system only if nothing had paused it yet; during a
			// drag, ResizeBegin already set the flag, so this handler leaves the pause alone.
			if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
			{
				if (m_bPausePainting)
					bAlreadyPaused = true;
				else
				{
					m_bPausePainting = true;
					m_pVideoDisplaySystem.PausePainting();
				}
				ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
			}
			ResizeGUI();
			if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
			{
				if (!bAlreadyPaused)
					m_bPausePainting = false;
				ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
			}
			GC.KeepAlive(this);
		}


		private void ZoneForm_OnResizeBegin(object sender, System.EventArgs e)
		{
			//Pause all these painting during resizing to smooth out the resizing
			if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
			{
				// The pause is set unconditionally and lasts until ResizeEnd; paint mode 0 is
				// switched off on top of it.
				m_bPausePainting = true;
				m_pVideoDisplaySystem.SetPaintMode(0, false);
				m_pVideoDisplaySystem.PausePainting();
				ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
			}
			zoneDlg1.ResizeBegin(); //Hide the zone form secondary in resize
			ResizeGUI();
		}


		private void ZoneForm_OnResizeEnd(object sender, System.EventArgs e)
		{
			//Resize the windows correctly if needed
			ResizeGUI();
			//Resume from pausing painting
			if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
			{
				// The final size is applied first, then painting resumes, so the first repaint
				// uses the new window size.
				m_pVideoDisplaySystem.SetPaintMode(0, true);
				m_bPausePainting = false;
				ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
			}
			zoneDlg1.ResizeEnd(); //Show back the zone form secondary after resize
			GC.KeepAlive(this);
		}
		#endregion
		#region Designer functions
		/// <summary>
		/// Enables the base timer at 800 ms, sizes the editor and the form, and wires every editor
		/// and form event to the handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.zoneDlg1 = new DialogInterface.ZoneDlg();
			this.SuspendLayout();
			// 
			// m_pTimer
			// 
			this.m_pTimer.Enabled = true;
			this.m_pTimer.Interval = 800;
			// 
			// zoneDlg1
			// 
			this.zoneDlg1.BackColor = GalraRoDefines.SkinColor.Bkg;
			this.zoneDlg1.CameraCount = 16;
			this.zoneDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.zoneDlg1.Location = new System.Drawing.Point(0, 0);
			this.zoneDlg1.Name = "zoneDlg1";
			this.zoneDlg1.Size = new System.Drawing.Size(952, 693);
			this.zoneDlg1.TabIndex = 0;
			this.zoneDlg1.ButtonAccept += new System.EventHandler(this.zoneDlg1_ButtonAccept);
			this.zoneDlg1.ButtonEdit += new System.EventHandler(this.zoneDlg1_ButtonEdit);
			this.zoneDlg1.MousePtzMove += new GarneNix.PositionEventHandler(this.zoneDlg1_MousePtzMove);
			this.zoneDlg1.ButtonClear += new System.EventHandler(this.zoneDlg1_ButtonClear);
			this.zoneDlg1.ButtonDraw += new System.EventHandler(this.zoneDlg1_ButtonDraw);
			this.zoneDlg1.ZoneAdded += new GarneNix.StringEventHandler(this.zoneDlg1_ZoneAdded);
			this.zoneDlg1.VideoWndMouseMove += new GarneNix.PositionEventHandler(this.zoneDlg1_VideoWndMouseMove);
			this.zoneDlg1.PerspectiveZoneModeChanged += new GarneNix.SimpleEventHandler(this.zoneDlg1_PerspectiveZoneModeChanged);
			this.zoneDlg1.ButtonCloseZone += new System.EventHandler(this.zoneDlg1_ButtonCloseZone);
			this.zoneDlg1.MotionLevelsChanged += new GarneNix.SimpleEventHandler(this.zoneDlg1_MotionLevelsChanged);
			this.zoneDlg1.ButtonPositionning += new System.EventHandler(this.zoneDlg1_ButtonPositionning);
			this.zoneDlg1.MousePtzWheel += new GarneNix.SimpleEventHandler(this.zoneDlg1_MousePtzWheel);
			this.zoneDlg1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.zoneDlg1_PtzAbsolutePositionning);
			this.zoneDlg1.PtzStop += new System.EventHandler(this.zoneDlg1_PtzStop);
			this.zoneDlg1.ButtonObjectMove += new GarneNix.SimpleEventHandler(this.zoneDlg1_ButtonObjectMove);
			this.zoneDlg1.PatternChanged += new GarneNix.SimpleEventHandler(this.zoneDlg1_PatternChanged);
			this.zoneDlg1.ButtonPattern += new System.EventHandler(this.zoneDlg1_ButtonPattern);
			this.zoneDlg1.VideoWndMouseUp += new GarneNix.PositionEventHandler(this.zoneDlg1_VideoWndMouseUp);
			this.zoneDlg1.ButtonCancel += new System.EventHandler(this.zoneDlg1_ButtonCancel);
			this.zoneDlg1.VideoWndRightClick += new GarneNix.PositionEventHandler(this.zoneDlg1_VideoWndRightClick);
			this.zoneDlg1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.zoneDlg1_ZoomSliderChanged);
			this.zoneDlg1.ButtonErase += new System.EventHandler(this.zoneDlg1_ButtonErase);
			this.zoneDlg1.SelectionRectBegin += new GarneNix.SimpleEventHandler(this.zoneDlg1_SelectionRectBegin);
			this.zoneDlg1.ZoneSwitchOrder += new GarneNix.SimpleEventHandler(this.zoneDlg1_ZoneSwitchOrder);
			this.zoneDlg1.PtzStart += new GarneNix.SimpleEventHandler(this.zoneDlg1_PtzStart);
			this.zoneDlg1.ZoneDeleted += new GarneNix.SimpleEventHandler(this.zoneDlg1_ZoneDeleted);
			this.zoneDlg1.ButtonZoneType += new GarneNix.SimpleEventHandler(this.zoneDlg1_ButtonZoneType);
			this.zoneDlg1.ButtonCamera += new GarneNix.SimpleEventHandler(this.zoneDlg1_ButtonCamera);
			this.zoneDlg1.SelectionRectDone += new GarneNix.PositionEventHandler(this.zoneDlg1_SelectionRectDone);
			this.zoneDlg1.ZoneSelected += new GarneNix.SimpleEventHandler(this.zoneDlg1_ZoneSelected);
			this.zoneDlg1.MousePtzDone += new GarneNix.PositionEventHandler(this.zoneDlg1_MousePtzDone);
			this.zoneDlg1.ButtonToggleArrow += new System.EventHandler(this.zoneDlg1_ButtonToggleArrow);
			this.zoneDlg1.VideoWndMouseDown += new GarneNix.PositionEventHandler(this.zoneDlg1_VideoWndMouseDown);
			this.zoneDlg1.MousePtzBegin += new GarneNix.PositionEventHandler(this.zoneDlg1_MousePtzBegin);
			this.zoneDlg1.ButtonCallPreset += new GarneNix.SimpleEventHandler(this.zoneDlg1_ButtonCallPreset);
			// 
			// ZoneForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = GalraRoDefines.SkinColor.Bkg;
			this.ClientSize = new System.Drawing.Size(912, 660);
			this.Controls.Add(this.zoneDlg1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MaximizeBox = true;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(928, 700);
			this.Name = "ZoneForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ZoneForm";
			this.Load += new System.EventHandler(this.ZoneForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ZoneForm_FormClosing);
			this.Resize += new System.EventHandler(this.ZoneForm_OnResize);
			this.ResizeBegin += new System.EventHandler(this.ZoneForm_OnResizeBegin);
			this.ResizeEnd += new System.EventHandler(this.ZoneForm_OnResizeEnd);
			this.ResumeLayout(false);

		}
		#endregion
		#region Cleanup
		/// <summary>
		/// Lets corrupted-state exceptions such as access violations from the native cleanup be
		/// handled within this method.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			// Both branches run Cleanup and always end in base.Dispose through finally; only the
			// disposing branch also disposes the managed components container.
			if (disposing)
			{
				try
				{
					Cleanup();
					if( components != null )
						components.Dispose();
					GC.KeepAlive(this);
				} /* try */
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				try
				{
					Cleanup();
				} /* try */
				finally
				{
					base.Dispose(disposing);
				}
			}
		}
		#endregion
	} /* partial class ZoneForm */
} /* namespace ValroZo */
