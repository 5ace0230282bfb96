/*
 * Runs a multi-step camera setup dialog hosted in a WizardDlg control, answering its events by
 * connecting a native live viewer to the current camera, sending PTZ commands and validating each
 * step before navigation is allowed. Localized strings, the camera buffer and the validator are
 * created once in the constructor. Every switch of camera or step follows the same order:
 * LeaveCamera (optionally store the home position, delete the viewer camera, read GUI data back),
 * then set m_nCamNo, then EnterCamera (connect, start, fill GUI, apply video and PTZ settings).
 * Closing is deferred once through BeginInvoke so the second pass can stop updates, leave the
 * camera and call Cleanup.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using DialogInterface;

namespace ValroZo
{
	/// <summary>
	/// Summary description for WizardForm.
	/// </summary>
	public partial class WizardForm : CVstConfigCamForm
	{
		private WizardDlg wizardDlg1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set by the first FormClosing pass, so the second pass, posted with BeginInvoke, does the
		/// teardown instead of cancelling again.
		/// </summary>
		private bool		m_bClosing = false;

		//
		// OEMized strings
		//
		private string		m_sLabelBrandGeneric = null;
		private string		m_sLabelMjpeg = null;
		private string		m_sLabelMpeg4Tcp = null;
		private string		m_sLabelMpeg4Udp = null;
		private string		m_sLabelSameAsSource = null;

		private string		m_sOemCamera = null;
		private string		m_sOemHomePosition = null;
		private string		m_sOemCountMismatch1 = null;
		private string		m_sOemCountMismatch2 = null;
		private string		m_sOemSetupCancelled1 = null;
		private string		m_sOemSetupCancelled2 = null;
		private string		m_sOemInvalidSameVideo1 = null;
		private string		m_sOemInvalidSameVideo2 = null;
		private string		m_sOemEmptySource1 = null;
		private string		m_sOemEmptySource2 = null;
		private string		m_sOemInvalidProtocol1 = null;
		private string		m_sOemInvalidProtocol2 = null;

		private unsafe stDrivesInfo*			m_pDrivesInfo = null;
		/// <summary>
		/// Unmanaged buffer with room for CanvasMax camera entries, allocated in the constructor.
		/// </summary>
		private unsafe stCfgFileWizardCamera*	m_pWizardCameraArray = null;
		private unsafe CConfigServerValidator*	m_pConfigValidator = null;

		public unsafe WizardForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Each caption is read by index from the string resources of m_hInstDialog and
			// converted to a managed string.
			Text = VstVizCenterCore.NozField.Convert6(VstVizCenterCore.NozField.Convert4(m_hInstDialog, (uint)BriveVan.DialogStringIndex.IdDlgWizard));
			m_sLabelBrandGeneric = VstVizCenterCore.NozField.Convert6(VstVizCenterCore.NozField.Convert4(m_hInstDialog, (uint)BriveVan.DialogStringIndex.GenericBrand));

			// The MJPEG label is the only one fetched through the language-aware lookup with
			// m_nLang.
			m_sLabelMjpeg = VstVizCenterCore.NozField.Convert6(VstVizCenterCore.NozField.CppDeref_Convert4(VstVizCenterCore.NozField.Convert3(m_hInstDialog, (uint)BriveVan.DialogStringIndex.MjpegDescr, m_nLang)));
			m_sLabelMpeg4Tcp = VstVizCenterCore.NozField.Convert6(VstVizCenterCore.NozField.Convert4(m_hInstDialog, (uint)BriveVan.DialogStringIndex.Mpeg4TcpDescr));
			m_sLabelMpeg4Udp = VstVizCenterCore.NozField.Convert6(VstVizCenterCore.NozField.Convert4(m_hInstDialog, (uint)BriveVan.DialogStringIndex.Mpeg4UdpDescr));
			m_sLabelSameAsSource = VstVizCenterCore.NozField.Convert6(VstVizCenterCore.NozField.Convert4(m_hInstDialog, (uint)BriveVan.DialogStringIndex.SameAsSource));

			m_sOemCamera = VstVizCenterCore.NozField.Convert6(VstVizCenterCore.NozField.Convert4(m_hInstDialog, (uint)BriveVan.DialogStringIndex.CurrentCam));
			m_sOemHomePosition = VstVizCenterCore.NozField.Convert6(VstVizCenterCore.NozField.Convert4(m_hInstDialog, (uint)BriveVan.DialogStringIndex.HomePosTitle));
			m_sOemCountMismatch1 = VstVizCenterCore.NozField.Convert6(VstVizCenterCore.NozField.Convert4(m_hInstDialog, (uint)BriveVan.DialogStringIndex.IdMsgWizardCamCountMismatch1));
			m_sOemCountMismatch2 = VstVizCenterCore.NozField.Convert6(VstVizCenterCore.NozField.Convert4(m_hInstDialog, (uint)BriveVan.DialogStringIndex.IdMsgWizardCamCountMismatch2));
			m_sOemSetupCancelled1 = VstVizCenterCore.NozField.Convert6(VstVizCenterCore.NozField.Convert4(m_hInstDialog, (uint)BriveVan.DialogStringIndex.IdMsgWizardCancel1));
			m_sOemSetupCancelled2 = VstVizCenterCore.NozField.Convert6(VstVizCenterCore.NozField.Convert4(m_hInstDialog, (uint)BriveVan.DialogStringIndex.IdMsgWizardCancel2));
			m_sOemInvalidSameVideo1 = VstVizCenterCore.NozField.Convert6(VstVizCenterCore.NozField.Convert4(m_hInstDialog, (uint)BriveVan.DialogStringIndex.IdMsgWizardInvalidSameVideoSource1));
			m_sOemInvalidSameVideo2 = VstVizCenterCore.NozField.Convert6(VstVizCenterCore.NozField.Convert4(m_hInstDialog, (uint)BriveVan.DialogStringIndex.IdMsgWizardInvalidSameVideoSource2));
			m_sOemEmptySource1 = VstVizCenterCore.NozField.Convert6(VstVizCenterCore.NozField.Convert4(m_hInstDialog, (uint)BriveVan.DialogStringIndex.IdMsgWizardEmptySource1));
			m_sOemEmptySource2 = VstVizCenterCore.NozField.Convert6(VstVizCenterCore.NozField.Convert4(m_hInstDialog, (uint)BriveVan.DialogStringIndex.IdMsgWizardEmptySource2));
			m_sOemInvalidProtocol1 = VstVizCenterCore.NozField.Convert6(VstVizCenterCore.NozField.Convert4(m_hInstDialog, (uint)BriveVan.DialogStringIndex.IdMsgWizardInvalidProtocol1));
			m_sOemInvalidProtocol2 = VstVizCenterCore.NozField.Convert6(VstVizCenterCore.NozField.Convert4(m_hInstDialog, (uint)BriveVan.DialogStringIndex.IdMsgWizardInvalidProtocol2));
			//
			// Enumerate drives
			//
			EnumerateDrives();
			// AllocHGlobal does not zero memory, so entries hold arbitrary bytes until written.
			m_pWizardCameraArray = (stCfgFileWizardCamera*)Marshal.AllocHGlobal((int)BriveVan.DefaultVal.CanvasMax * sizeof(stCfgFileWizardCamera)).ToPointer();
			m_pConfigValidator = NativeMethods.CreateConfigValidator();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// Cleanup runs on both paths, so unmanaged resources are released whether disposed or
			// finalized; base.Dispose sits in finally so it still runs if Cleanup throws.
			if(disposing)
			{
				try
				{
					Cleanup();
					IContainer obj = components;
					if (obj != null)
						((IDisposable)obj).Dispose();
					// Keeps this form reachable until the native cleanup above has completed.
					GC.KeepAlive((object)this);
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
					Cleanup();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.wizardDlg1 = new DialogInterface.WizardDlg();
			this.SuspendLayout();
			// 
			// m_pTimer
			// 
			this.m_pTimer.Enabled = true;
			this.m_pTimer.Interval = 800;
			// 
			// wizardDlg1
			// 
			this.wizardDlg1.BackColor = GalraRoDefines.SkinColor.Bkg;
			this.wizardDlg1.BaudRate = 4;
			this.wizardDlg1.CameraID = 1;
			this.wizardDlg1.CameraName = "Camera";
			this.wizardDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.wizardDlg1.HomePosition = "Home Position";
			this.wizardDlg1.Location = new System.Drawing.Point(3, 5);
			this.wizardDlg1.Name = "wizardDlg1";
			this.wizardDlg1.NetworkAddress = "192.168.1.25";
			this.wizardDlg1.NetworkDataPort = 4000;
			this.wizardDlg1.NetworkPassword = "root";
			this.wizardDlg1.NetworkPort = 80;
			this.wizardDlg1.NetworkUsername = "root";
			this.wizardDlg1.Port = 0;
			this.wizardDlg1.Size = new System.Drawing.Size(921, 556);
			this.wizardDlg1.TabIndex = 0;
			this.wizardDlg1.ButtonCancel += new System.EventHandler(this.wizardDlg1_ButtonCancel);
			this.wizardDlg1.MousePtzWheel += new GarneNix.SimpleEventHandler(this.wizardDlg1_MousePtzWheel);
			this.wizardDlg1.CaptureTypeChanged += new System.EventHandler(this.wizardDlg1_CaptureTypeChanged);
			this.wizardDlg1.ButtonConnectCamera += new System.EventHandler(this.wizardDlg1_ButtonConnectCamera);
			this.wizardDlg1.ButtonCamera += new GarneNix.SimpleEventHandler(this.wizardDlg1_ButtonCamera);
			this.wizardDlg1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.wizardDlg1_PtzAbsolutePositionning);
			this.wizardDlg1.PtzStop += new System.EventHandler(this.wizardDlg1_PtzStop);
			this.wizardDlg1.WindowRectDrawBegin += new System.EventHandler(this.wizardDlg1_WindowRectDrawBegin);
			this.wizardDlg1.WindowRightClick += new GarneNix.PositionEventHandler(this.wizardDlg1_WindowRightClick);
			this.wizardDlg1.VideoSourceChanged += new GarneNix.SimpleEventHandler(this.wizardDlg1_VideoSourceChanged);
			this.wizardDlg1.ButtonFinish += new System.EventHandler(this.wizardDlg1_ButtonFinish);
			this.wizardDlg1.StepChanged += new GarneNix.CancelSimpleEventHandler(this.wizardDlg1_StepChanged);
			this.wizardDlg1.WindowRectDrawn += new GarneNix.PositionEventHandler(this.wizardDlg1_WindowRectDrawn);
			this.wizardDlg1.MousePtzMove += new GarneNix.PositionEventHandler(this.wizardDlg1_MousePtzMove);
			this.wizardDlg1.MousePtzMoveBegin += new GarneNix.PositionEventHandler(this.wizardDlg1_MousePtzMoveBegin);
			this.wizardDlg1.MousePtzMoveDone += new GarneNix.PositionEventHandler(this.wizardDlg1_MousePtzMoveDone);
			this.wizardDlg1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.wizardDlg1_ZoomSliderChanged);
			this.wizardDlg1.CommSettingsChanged += new System.EventHandler(this.wizardDlg1_CommSettingsChanged);
			this.wizardDlg1.PtzStart += new GarneNix.SimpleEventHandler(this.wizardDlg1_PtzStart);
			// 
			// WizardForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = GalraRoDefines.SkinColor.Bkg;
			this.ClientSize = new System.Drawing.Size(927, 562);
			this.Controls.Add(this.wizardDlg1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WizardForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "WizardForm";
			this.Load += new System.EventHandler(this.WizardForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WizardForm_FormClosing);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Both loss handlers inform the user and then cancel through the same path as a confirmed
		/// Cancel, without asking.
		/// </summary>
		protected override void OnConfigAccessLost()
		{
			wizardDlg1.ShowMessageBox(m_sMsgAccessLost1, m_sMsgAccessLost2, (long) messageboxbtns.MBS_OK);
			ButtonCancelInternal();
		}

		protected override void OnConnectionLost()
		{
			wizardDlg1.ShowMessageBox(m_sMsgConnectionLost1, m_sMsgConnectionLost2, (long) messageboxbtns.MBS_OK);
			ButtonCancelInternal();
		}

		/// <summary>
		/// Fills all 16 ONVIF profile slots: the first nCount take the received descriptions and
		/// the rest are blanked, so text from a previous camera does not linger; with nCount 3,
		/// slots 0 to 2 are filled and 3 to 15 emptied.
		/// </summary>
		protected override void OnStreamProfilesReceived(int nCount, string[] sDescArray)
		{
    		int			nProfileIdx;
			for(nProfileIdx = 0; nProfileIdx < nCount; nProfileIdx++)
			{
				wizardDlg1.SetStreamProfileDesc((int)GalraRoDefines.eMC11SvrCom_DeviceProtocolID.ePROT_ID_ONVIF, nProfileIdx, sDescArray[nProfileIdx]);
			}
			for(nProfileIdx = nCount; nProfileIdx < 16; nProfileIdx++)
			{
				wizardDlg1.SetStreamProfileDesc((int)GalraRoDefines.eMC11SvrCom_DeviceProtocolID.ePROT_ID_ONVIF, nProfileIdx, "");
			}

			GC.KeepAlive(this);
		}

		protected override void OnUpdatePanTiltPos(float nPanPos, float nTiltPos)
		{
			int nTmpPan, nTmpTilt;

			// Rounds half away from zero: 12.5 gives 13, -12.5 gives -13, -12.4 gives -12.9
			// truncated to -12.
			if(nPanPos < 0)
				nTmpPan = (int)(nPanPos - 0.5);
			else
				nTmpPan = (int)(nPanPos + 0.5);

			if(nTiltPos < 0)
				nTmpTilt = (int)(nTiltPos - 0.5);
			else
				nTmpTilt = (int)(nTiltPos + 0.5);

			wizardDlg1.SetAbsolutePanTilt(nTmpPan, nTmpTilt);
			GC.KeepAlive(this);
		}

		protected override void OnUpdateZoomPos(float nZoomPos)
		{
			int nTmpPos;

			// Same half-away-from-zero rounding as the pan and tilt values, e.g. 7.6 gives 8.
			if(nZoomPos < 0)
				nTmpPos = (int)(nZoomPos - 0.5);
			else
				nTmpPos = (int)(nZoomPos + 0.5);

			wizardDlg1.SetZoomLevel(nTmpPos);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Leaves the camera without reading back GUI data or storing the home position, then
		/// Close, which goes through the two-pass FormClosing.
		/// </summary>
		private void ButtonCancelInternal()
		{
			ShowWaitCursor();

			// Go to home position if needed.
			// When needed updates the info for future return
			LeaveCamera(false, false, false);

			// Close window
			Close();
		}

		/// <summary>
		/// Uses the connection fields held by the base class and the current m_nCamNo, so m_nCamNo
		/// must be set before this is called.
		/// </summary>
		private unsafe void EnterCamera(bool bCallHomePosition)
		{
    		NativeMethods.LiveViewerConnect(m_pLiveViewer, m_eNetworkType, m_pAddress, m_nPort, 0, m_pUsername, m_pPassword, m_eRtspTunneling);
			NativeMethods.LiveViewerStart(m_pLiveViewer);

			FillGUI();
			RequestChangeVideoSource(true, false);
			RequestChangePtzSettings();

			// Call home position if needed
			if(bCallHomePosition)
				GoToHome(m_nCamNo);
		}

		/// <summary>
		/// The home position is stored while the viewer camera still exists; the GUI is read back
		/// only after the camera is deleted.
		/// </summary>
		private unsafe void LeaveCamera(bool bKeepData, bool bUpdateHomePosition, bool bChangeVideoToNone)
		{
			// Call home position if needed
			if(bUpdateHomePosition)
				UpdateHomePosition(m_nCamNo);

			// closing to none
			if(bChangeVideoToNone)
				RequestChangeVideoSourceToNone();

			// delete live viewer camera
			NativeMethods.LiveViewerDeleteCamera(m_pLiveViewer);

			if(bKeepData)
				RefreshFromGUI();
		}

		/// <summary>
		/// Rebuilds the stream profile list per protocol: three entries for FILE, MJPEG for HTTP
		/// and HTTP_PUSH, and 16 ONVIF placeholders that OnStreamProfilesReceived later renames by
		/// slot index.
		/// </summary>
		private void FillVideoFormats()
		{
			// clean
			wizardDlg1.ClearStreamProfileList();

			// first array is the source
			//								 JPEG file and JPEG main stream
			wizardDlg1.AddStreamProfile((int)GalraRoDefines.eMC11SvrCom_DeviceProtocolID.ePROT_ID_FILE, m_sLabelMjpeg);
			wizardDlg1.AddStreamProfile((int)GalraRoDefines.eMC11SvrCom_DeviceProtocolID.ePROT_ID_FILE, m_sLabelMpeg4Tcp);
			wizardDlg1.AddStreamProfile((int)GalraRoDefines.eMC11SvrCom_DeviceProtocolID.ePROT_ID_FILE, m_sLabelMpeg4Udp);

			wizardDlg1.AddStreamProfile((int)GalraRoDefines.eMC11SvrCom_DeviceProtocolID.ePROT_ID_HTTP, m_sLabelMjpeg);

			wizardDlg1.AddStreamProfile((int)GalraRoDefines.eMC11SvrCom_DeviceProtocolID.ePROT_ID_HTTP_PUSH, m_sLabelMjpeg);

			for(int nIdx = 1; nIdx <= 16; nIdx++)
			{
				// A char plus a string yields a string; "d2" pads to two digits, so 1 gives "#01"
				// and 16 gives "#16".
				wizardDlg1.AddStreamProfile((int)GalraRoDefines.eMC11SvrCom_DeviceProtocolID.ePROT_ID_ONVIF, '#' + nIdx.ToString("d2"));
			}

			// set ONVIF does'nt support streamID
			wizardDlg1.SetProtocolSupportStreamID((int)GalraRoDefines.eMC11SvrCom_DeviceProtocolID.ePROT_ID_ONVIF, false);

			// RTSP gets no entries of its own here; it is only registered as the RTSP protocol and
			// marked as having no stream ID.
			wizardDlg1.SetRtspProtocolId((int)GalraRoDefines.eMC11SvrCom_DeviceProtocolID.ePROT_ID_RTSP);
			wizardDlg1.SetOnvifProtocolId((int)GalraRoDefines.eMC11SvrCom_DeviceProtocolID.ePROT_ID_ONVIF);
			wizardDlg1.SetProtocolSupportStreamID((int)GalraRoDefines.eMC11SvrCom_DeviceProtocolID.ePROT_ID_RTSP, false);

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Maps a list index to bits per second; index 4 gives 9600, any index below 1 gives 300,
		/// any index of 11 or more gives 921600.
		/// </summary>
		private int IndexToBaudRate(int nIndex)
		{
			int nValueBps;

			if(nIndex >= 11)// 921600 is the last available
				nValueBps = 921600;
			else if(nIndex >= 10)// 460800
				nValueBps = 460800;
			else if(nIndex >= 9)// 230400
				nValueBps = 230400;
			else if(nIndex >= 8)// 115200
				nValueBps = 115200;
			else if(nIndex >= 7)// 57600
				nValueBps = 57600;
			else if(nIndex >= 6)// 38400
				nValueBps = 38400;
			else if(nIndex >= 5)// 19200
				nValueBps = 19200;
			else if(nIndex >= 4)// 9600
				nValueBps = 9600;
			else if(nIndex >= 3)// 4800
				nValueBps = 4800;
			else if(nIndex >= 2)// 2400
				nValueBps = 2400;
			else if(nIndex >= 1)// 1200
				nValueBps = 1200;
			else// 300
				nValueBps = 300;

			return nValueBps;
		}

		/// <summary>
		/// Any nonzero byte maps to speed dome, zero to network camera.
		/// </summary>
		private ECamConnectionTypeX ConvertType(byte nType)
		{
			ECamConnectionTypeX eTypeX = ECamConnectionTypeX.eNetworkCamera;

			if(nType != 0) // Speed Dome
				eTypeX = ECamConnectionTypeX.eSpeedDomeCamera;

			return eTypeX;
		}

		/// <summary>
		/// Every type other than network camera maps to speed dome.
		/// </summary>
		private ECamConnectionTypeX ConvertType(BriveVan.ECamConnectionType eType)
		{
			ECamConnectionTypeX eTypeX = ECamConnectionTypeX.eNetworkCamera;

			if(eType != BriveVan.ECamConnectionType.eNetworkCamera)
				eTypeX = ECamConnectionTypeX.eSpeedDomeCamera;

			return eTypeX;
		}

		/// <summary>
		/// Every type other than network camera maps back to eDedicatedCamera.
		/// </summary>
		private BriveVan.ECamConnectionType ConvertType(ECamConnectionTypeX eType)
		{
			BriveVan.ECamConnectionType eTypeDef = BriveVan.ECamConnectionType.eNetworkCamera;

			if(eType != ECamConnectionTypeX.eNetworkCamera)
				eTypeDef = BriveVan.ECamConnectionType.eDedicatedCamera;

			return eTypeDef;
		}

		/// <summary>
		/// The wizard control starts hidden while the skin is applied.
		/// </summary>
		private void WizardForm_Load(object sender, EventArgs e)
		{
			wizardDlg1.Visible = false;
			LoadOemSkin();
		}

		/// <summary>
		/// First pass cancels the close and reposts it; the second pass performs the teardown, so a
		/// Close from any source reaches the same cleanup.
		/// </summary>
		private void WizardForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			ShowWaitCursor();
			if(m_bClosing == false)
			{
				m_bClosing = true;
				e.Cancel = true;
				// Posts Close to run after the current message; by then m_bClosing is true and the
				// else branch runs.
				BeginInvoke(new System.Windows.Forms.MethodInvoker(this.Close));
			}
			else
			{
				// Stop updating position before
				StopUpdating();

				// Go to home position if needed.
				// No need to update the info because the dialog will exit now
				LeaveCamera(false, false, false);

				// No need to remove window cameras rect.
				DisplayWindowRemoveAll();

				// Cleanup also runs in Dispose, so it must cope with being called twice.
				Cleanup();
			}
		}

		private void wizardDlg1_ButtonCamera(object sender, GarneNix.SimpleEventArgs e)
		{
			ShowWaitCursor();

			// cache to 64
			int nCacheDestinationCam = (int) e.nParam1;
			// Destination index is capped, e.g. 70 becomes 63, so at most 64 cameras are
			// addressed.
			if(nCacheDestinationCam > 63)
				nCacheDestinationCam = 63;

			// Go to home position if needed. Update the camera home position if needed.
			// Clean GUI
			bool bCallGoToHome = wizardDlg1.GetStep() == (int) GalraRoDefines.eDialogSubstep.eSubstepCamSettings;
			// The home position is stored and later recalled only when the switch happens on the
			// camera settings step.
			LeaveCamera(true, bCallGoToHome, false);

			// choose to which camera we will go
			m_nCamNo = nCacheDestinationCam;

			EnterCamera(bCallGoToHome);

			HideWaitCursor();
		}

		private void wizardDlg1_ButtonCancel(object sender, EventArgs e)
		{
			// Only a confirmed OK in the message box leads to cancelling.
			if(wizardDlg1.ShowMessageBox(m_sOemSetupCancelled1, m_sOemSetupCancelled2, (long) messageboxbtns.MBS_CANCEL_OK))
				ButtonCancelInternal();
		}

		private void wizardDlg1_ButtonConnectCamera(object sender, EventArgs e)
		{
			// Video source is requested before PTZ settings, the same order EnterCamera uses.
			RequestChangeVideoSource(true, true);
			RequestChangePtzSettings();
		}

		private void wizardDlg1_CaptureTypeChanged(object sender, EventArgs e)
		{
			RequestChangeVideoSource(true, false);
			RequestChangePtzSettings();
		}

		private void wizardDlg1_VideoSourceChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			bool bSameAsSource;
			// The flag passed on is true for every stream choice except eStreamSame.
			if(e.nParam1 == (long) GalraRoDefines.eDialogStream.eStreamSame)
				bSameAsSource = false;
			else
				bSameAsSource = true;

			RequestChangeVideoSource(bSameAsSource, false);
		}

		private void wizardDlg1_StepChanged(object sender, GarneNix.CancelSimpleEventArgs e)
		{
			ShowWaitCursor();

			// nParam1 carries the step being entered, nParam2 the step being left.
			int nStepNew = (int) e.nParam1;
			int nStepOld = (int) e.nParam2;

			// case we are going backward, less data has been checked
			bool bGoingForward = nStepNew > nStepOld;
			// Validation checks the step being left; setting e.bCancel keeps the wizard on that
			// step.
			if(!ValidateData(nStepOld, bGoingForward))
			{
				// cancel the change step
				e.bCancel = true;

				HideWaitCursor();
			}
			else
			{
				// Go to home position if needed. Update the camera home position if needed.
				// Clean GUI
				bool bKeepData = nStepOld == (int) GalraRoDefines.eDialogSubstep.eSubstepCamSettings;
				// GUI data is always read back; the home position is stored only when leaving the
				// camera settings step.
				bool bSaveHp = bKeepData;
				LeaveCamera(true, bSaveHp, false);

				// GUI fill depends on the substep
				if(nStepNew == (int) GalraRoDefines.eDialogSubstep.eSubstepCamTypes && bGoingForward)
				{
					// can now update number of cameras
    				int			nCount = 0;
					int			bPT = 0;
					// The camera count is read only when moving forward into the camera types
					// step, then echoed back to the control and used to assign camera types.
					wizardDlg1.GetCameraCount(ref nCount, ref bPT);
					wizardDlg1.SelectCameraCount(nCount, bPT);

					AssignCameraTypes(nCount, bPT);
				}

				// Every step starts again at camera 0.
				m_nCamNo = 0;

				// The home position is recalled when entering the camera settings or tolerances
				// step.
				bool bCallHomePosition = nStepNew == (int) GalraRoDefines.eDialogSubstep.eSubstepCamSettings || nStepNew == (int) GalraRoDefines.eDialogSubstep.eSubstepCamTolerances;
				EnterCamera(bCallHomePosition);

				HideWaitCursor();
			}
		}

		private unsafe void wizardDlg1_PtzAbsolutePositionning(object sender, GarneNix.SimpleEventArgs e)
		{
			// Sends pan and tilt from nParam1 and nParam2 with zoom 0; the three flags are the
			// reverse of those in the zoom slider call.
			NativeMethods.LiveViewerPtzAbsolute(m_pLiveViewer, (int) e.nParam1, (int) e.nParam2, 0.0f, true, true, false);
			GC.KeepAlive(this);
		}

		private unsafe void wizardDlg1_PtzStart(object sender, GarneNix.SimpleEventArgs e)
		{
			// The direction code from nParam1 is narrowed to a byte.
			NativeMethods.LiveViewerPtzStart(m_pLiveViewer, (byte) e.nParam1);
			GC.KeepAlive(this);
		}

		private unsafe void wizardDlg1_PtzStop(object sender, EventArgs e)
		{
			NativeMethods.LiveViewerPtzStop(m_pLiveViewer);
			GC.KeepAlive(this);
		}

		private unsafe void wizardDlg1_ZoomSliderChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			// Sends only the zoom level from nParam1, with pan and tilt passed as 0.
			NativeMethods.LiveViewerPtzAbsolute(m_pLiveViewer, 0.0f, 0.0f, (int) e.nParam1, false, false, true);
			GC.KeepAlive(this);
		}

		private void wizardDlg1_CommSettingsChanged(object sender, EventArgs e)
		{
			RequestChangePtzSettings();
		}

		private void wizardDlg1_ButtonFinish(object sender, EventArgs e)
		{
			ShowWaitCursor();

			// Go to home position if needed. Update the camera home position if needed.
			// No need to clean GUI since all data will be refreshed at new window opening
			LeaveCamera(true, false, false);

			// Saving follows LeaveCamera with data kept, so edits to the last camera are included;
			// on failure the user is told and the form still closes.
			EErr eError = SaveConfigToServer();
			if(eError != EErr.eSuccess)
				wizardDlg1.ShowMessageBox(m_sMsgSavingFailed1, m_sMsgSavingFailed2, (long) messageboxbtns.MBS_OK);

			Close();
		}

		private void wizardDlg1_WindowRectDrawBegin(object sender, EventArgs e)
		{}

		/// <summary>
		/// Begin passes the view size along with the start point; move passes only the point, done
		/// passes nothing.
		/// </summary>
		private void wizardDlg1_MousePtzMoveBegin(object sender, GarneNix.PositionEventArgs e)
		{
			MousePtzMoveBegin((int) e.nX1, (int) e.nY1, (int) e.nWidth, (int) e.nHeight);
		}

		private void wizardDlg1_MousePtzMove(object sender, GarneNix.PositionEventArgs e)
		{
			MousePtzMove((int) e.nX1, (int) e.nY1);
		}

		private void wizardDlg1_MousePtzMoveDone(object sender, GarneNix.PositionEventArgs e)
		{
			MousePtzDone();
		}

		private void wizardDlg1_MousePtzWheel(object sender, GarneNix.SimpleEventArgs e)
		{
			MousePtzWheel((int) e.nParam1);
		}
	}
}
