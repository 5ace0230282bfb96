/*
 * The configuration work of WizardForm: opening (the cameras of the configuration into the
 * wizard's camera records, their count and kinds, the recorder's camera catalogue, recording mode
 * and drives, the live video), moving a camera's record between the records and the wizard (and
 * the records into the configuration that Finish saves), the checks of each step, the kinds of a
 * new camera count, the recorder's drives, the PTZ home position, the video source and PTZ
 * settings shown while editing, the box zoom and zoom out on the video, the captions and the
 * release of the records.
 * The wizard's own captions and messages come from the native dialog module's string table
 * (m_hInstDialog), which is not here: the design-time texts stand.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

using DialogInterface;

namespace ValroZo
{
	public partial class WizardForm
	{
		/// <summary>
		/// The native dialog module whose string table holds the wizard's texts, and its language;
		/// no such module is loaded here.
		/// </summary>
		private unsafe HINSTANCE__* m_hInstDialog = null;
		private int m_nLang = 0;

		/// <summary>
		/// Loads the records of every camera, shows the camera count and kinds, the catalogue, the
		/// recording mode and drives, then enters the first camera.
		/// </summary>
		protected override unsafe EErr OnFormOpened(EErr nConnectionResult)
		{
			CStandInConfig oConfig = m_pConfigTemp->Object();
			int nFixedCount = 0;
			int nPtzCount = 0;
			for (int nCam = 0; nCam < BriveVan.DefaultVal.CanvasMax; nCam++)
			{
				StoreCamera(oConfig.Camera(nCam), &m_pWizardCameraArray[nCam]);
				if (nCam < oConfig.m_nCameraCount && oConfig.Camera(nCam).m_nType == (byte)ECamType.C_MOBILE)
					nPtzCount++;
				else if (nCam < oConfig.m_nCameraCount && oConfig.Camera(nCam).m_nType != 0)
					nFixedCount++;
			}
			wizardDlg1.SelectCameraCount(nFixedCount, nPtzCount);
			for (int nCam = 0; nCam < nFixedCount + nPtzCount; nCam++)
				wizardDlg1.SetCameraType(nCam, (int)m_pWizardCameraArray[nCam].nType);

			FillVideoFormats();
			wizardDlg1.BeginAddBrand();
			NativeMethods.SystemConnectionGetBrands(m_pSystemConnection, wizardDlg1.AddBrand);
			wizardDlg1.DoneAddBrand(true);
			wizardDlg1.BeginAddModel();
			NativeMethods.SystemConnectionGetModels(m_pSystemConnection, wizardDlg1.AddModel);
			wizardDlg1.DoneAddModel();
			wizardDlg1.BeginAddProtocol();
			NativeMethods.SystemConnectionGetProtocols(m_pSystemConnection, wizardDlg1.AddProtocol);
			wizardDlg1.DoneAddProtocol();
			wizardDlg1.SetRecordingMode(oConfig.m_nRecordingMode);
			for (int nDrive = 0; nDrive < stDrivesInfo.MAX_DRIVES; nDrive++)
			{
				sbyte* pDrive = m_pDrivesInfo->m_oDrives + nDrive * stDrivesInfo.DRIVE_SIZE;
				string sName = CStandInObjects.ReadString(pDrive);
				if (sName.Length > 0)
					wizardDlg1.SetLocalDrive(nDrive, !oConfig.m_oExcludedDrives.Contains(sName), pDrive[stDrivesInfo.DRIVE_SIZE - 1] != 0, sName);
			}
			wizardDlg1.ClearNetworkDrives();
			foreach (string sPath in oConfig.m_oNetworkDrives)
				wizardDlg1.AddNetworkDrive(sPath);

			DisplayWindowAdd((HWND__*)wizardDlg1.GetVideoWnd().ToPointer(), true, true);
			if (m_nCamNo >= nFixedCount + nPtzCount)
				m_nCamNo = 0;
			EnterCamera(false);
			wizardDlg1.Visible = true;
			StartUpdating();
			return nConnectionResult;
		}

		/// <summary>
		/// A configuration camera into a wizard record; a home position without a name takes the
		/// wizard's own.
		/// </summary>
		private unsafe void StoreCamera(CStandInCameraConfig oCamera, stCfgFileWizardCamera* pCamera)
		{
			CStandInObjects.CopyString(pCamera->strName, 256, oCamera.m_sName);
			pCamera->nCameraID = oCamera.m_nCameraID;
			pCamera->nType = oCamera.m_nType;
			pCamera->bThermal = (byte)(oCamera.m_bThermal ? 1 : 0);
			pCamera->nConnectionType = oCamera.m_nConnection;
			bool bPtz = oCamera.m_nType == (byte)ECamType.C_MOBILE;
			int nKind = (bPtz ? 0 : 6) + (oCamera.m_nConnection != 0 ? 3 : 0);
			pCamera->nBrandId = oCamera.m_nProtocol[nKind];
			pCamera->nModelId = oCamera.m_nProtocol[nKind + 1];
			pCamera->nProtocolId = oCamera.m_nProtocol[nKind + 2];
			CStandInObjects.CopyString(pCamera->strAddress, 256, oCamera.m_sAddress);
			pCamera->nPort = oCamera.m_nPort;
			pCamera->nDataPort = oCamera.m_nDataPort;
			CStandInObjects.CopyString(pCamera->strUsername, 64, oCamera.m_sUsername);
			CStandInObjects.CopyString(pCamera->strPassword, 64, oCamera.m_sPassword);
			CStandInObjects.CopyString(pCamera->strRtspUrl, 256, oCamera.m_sRtspUrl);
			pCamera->nStreamProfile = oCamera.m_nStreamProfile;
			pCamera->nSerialPort = oCamera.m_nSerialPort;
			pCamera->nBaudRate = oCamera.m_nBaudRate;
			pCamera->nPtzMode = oCamera.m_nPtzMode;
			pCamera->nTrackingType = oCamera.m_nTrackingType;
			pCamera->bHomeSet = (byte)(oCamera.m_bHomeSet ? 1 : 0);
			pCamera->fHomePan = oCamera.m_fHome[0];
			pCamera->fHomeTilt = oCamera.m_fHome[1];
			pCamera->fHomeZoom = oCamera.m_fHome[2];
			CStandInObjects.CopyString(pCamera->strHomeName, 64, (oCamera.m_sHomeName.Length > 0) ? oCamera.m_sHomeName : wizardDlg1.HomePosition);
		}

		/// <summary>
		/// A wizard record into a configuration camera of the given kind (0 none).
		/// </summary>
		private unsafe void ApplyCamera(stCfgFileWizardCamera* pCamera, CStandInCameraConfig oCamera, byte nType)
		{
			oCamera.m_sName = CStandInObjects.ReadString(pCamera->strName);
			oCamera.m_nCameraID = pCamera->nCameraID;
			oCamera.m_nType = nType;
			oCamera.m_bThermal = pCamera->bThermal != 0;
			oCamera.m_nConnection = pCamera->nConnectionType;
			int nKind = (nType == (byte)ECamType.C_MOBILE ? 0 : 6) + (pCamera->nConnectionType != 0 ? 3 : 0);
			oCamera.m_nProtocol[nKind] = pCamera->nBrandId;
			oCamera.m_nProtocol[nKind + 1] = pCamera->nModelId;
			oCamera.m_nProtocol[nKind + 2] = pCamera->nProtocolId;
			oCamera.m_sAddress = CStandInObjects.ReadString(pCamera->strAddress);
			oCamera.m_nPort = pCamera->nPort;
			oCamera.m_nDataPort = pCamera->nDataPort;
			oCamera.m_sUsername = CStandInObjects.ReadString(pCamera->strUsername);
			oCamera.m_sPassword = CStandInObjects.ReadString(pCamera->strPassword);
			oCamera.m_sRtspUrl = CStandInObjects.ReadString(pCamera->strRtspUrl);
			oCamera.m_nStreamProfile = pCamera->nStreamProfile;
			oCamera.m_nSerialPort = pCamera->nSerialPort;
			oCamera.m_nBaudRate = pCamera->nBaudRate;
			oCamera.m_nPtzMode = pCamera->nPtzMode;
			oCamera.m_nTrackingType = pCamera->nTrackingType;
			oCamera.m_bHomeSet = pCamera->bHomeSet != 0;
			oCamera.m_fHome[0] = pCamera->fHomePan;
			oCamera.m_fHome[1] = pCamera->fHomeTilt;
			oCamera.m_fHome[2] = pCamera->fHomeZoom;
			oCamera.m_sHomeName = CStandInObjects.ReadString(pCamera->strHomeName);
		}

		/// <summary>
		/// The record of camera m_nCamNo into the wizard.
		/// </summary>
		private unsafe void FillGUI()
		{
			stCfgFileWizardCamera* pCamera = &m_pWizardCameraArray[m_nCamNo];
			wizardDlg1.SelectCamera(m_nCamNo);
			wizardDlg1.CameraName = CStandInObjects.ReadString(pCamera->strName);
			wizardDlg1.CameraID = pCamera->nCameraID;
			wizardDlg1.SetCameraType(pCamera->nType == (byte)ECamType.C_MOBILE ? 1 : 2, pCamera->bThermal != 0);
			wizardDlg1.CamConnectionType = ConvertType(ConvertType(pCamera->nConnectionType));
			wizardDlg1.SetCamera(pCamera->nBrandId, pCamera->nModelId, pCamera->nProtocolId);
			wizardDlg1.NetworkAddress = CStandInObjects.ReadString(pCamera->strAddress);
			wizardDlg1.NetworkPort = pCamera->nPort;
			wizardDlg1.NetworkDataPort = pCamera->nDataPort;
			wizardDlg1.NetworkUsername = CStandInObjects.ReadString(pCamera->strUsername);
			wizardDlg1.NetworkPassword = CStandInObjects.ReadString(pCamera->strPassword);
			wizardDlg1.RtspUrl = CStandInObjects.ReadString(pCamera->strRtspUrl);
			wizardDlg1.SetNetCamStreamProfile(pCamera->nStreamProfile);
			wizardDlg1.Port = pCamera->nSerialPort;
			wizardDlg1.BaudRate = pCamera->nBaudRate;
			wizardDlg1.SetPtzMode(pCamera->nPtzMode);
			wizardDlg1.SetTrackingType(pCamera->nTrackingType);
			wizardDlg1.HomePosition = CStandInObjects.ReadString(pCamera->strHomeName);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The wizard's values into the record of camera m_nCamNo, then every record, the camera
		/// count, the recording mode, local and network drives into the configuration, marked as
		/// set up.
		/// </summary>
		private unsafe void RefreshFromGUI()
		{
			stCfgFileWizardCamera* pCamera = &m_pWizardCameraArray[m_nCamNo];
			CStandInObjects.CopyString(pCamera->strName, 256, wizardDlg1.CameraName);
			pCamera->nCameraID = wizardDlg1.CameraID;
			bool bThermal = false;
			wizardDlg1.GetCameraType(ref bThermal);
			pCamera->bThermal = (byte)(bThermal ? 1 : 0);
			pCamera->nConnectionType = (byte)ConvertType(wizardDlg1.CamConnectionType);
			pCamera->nBrandId = wizardDlg1.GetBrand();
			pCamera->nModelId = wizardDlg1.GetModel();
			pCamera->nProtocolId = wizardDlg1.GetProtocol();
			CStandInObjects.CopyString(pCamera->strAddress, 256, wizardDlg1.NetworkAddress);
			pCamera->nPort = wizardDlg1.NetworkPort;
			pCamera->nDataPort = wizardDlg1.NetworkDataPort;
			CStandInObjects.CopyString(pCamera->strUsername, 64, wizardDlg1.NetworkUsername);
			CStandInObjects.CopyString(pCamera->strPassword, 64, wizardDlg1.NetworkPassword);
			CStandInObjects.CopyString(pCamera->strRtspUrl, 256, wizardDlg1.RtspUrl);
			pCamera->nStreamProfile = wizardDlg1.GetNetCamStreamProfile();
			pCamera->nSerialPort = wizardDlg1.Port;
			pCamera->nBaudRate = wizardDlg1.BaudRate;
			pCamera->nPtzMode = wizardDlg1.GetPtzMode();
			pCamera->nTrackingType = wizardDlg1.GetTrackingType();
			CStandInObjects.CopyString(pCamera->strHomeName, 64, wizardDlg1.HomePosition);

			CStandInConfig oConfig = m_pConfigTemp->Object();
			int nFixedCount = 0;
			int nPtzCount = 0;
			wizardDlg1.GetCameraCount(ref nFixedCount, ref nPtzCount);
			oConfig.m_nCameraCount = nFixedCount + nPtzCount;
			for (int nCam = 0; nCam < BriveVan.DefaultVal.CanvasMax; nCam++)
			{
				byte nType = (nCam < oConfig.m_nCameraCount) ? m_pWizardCameraArray[nCam].nType : (byte)0;
				ApplyCamera(&m_pWizardCameraArray[nCam], oConfig.Camera(nCam), nType);
			}
			oConfig.m_nRecordingMode = wizardDlg1.GetRecordingMode();
			oConfig.m_oExcludedDrives.Clear();
			for (int nDrive = 0; nDrive < stDrivesInfo.MAX_DRIVES; nDrive++)
			{
				string sName = CStandInObjects.ReadString(m_pDrivesInfo->m_oDrives + nDrive * stDrivesInfo.DRIVE_SIZE);
				if (sName.Length > 0 && !wizardDlg1.GetLocalDrive(nDrive))
					oConfig.m_oExcludedDrives.Add(sName);
			}
			oConfig.m_oNetworkDrives.Clear();
			for (int nDrive = 0; nDrive < wizardDlg1.GetNetworkDriveCount(); nDrive++)
				oConfig.m_oNetworkDrives.Add(wizardDlg1.GetNetworkDrive(nDrive));
			oConfig.m_bWizardDone = true;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Checks the step being left when going forward: the camera count against the licence,
		/// and the camera's video source (set, its protocol chosen, used by no other camera).
		/// </summary>
		private unsafe bool ValidateData(int nStep, bool bGoingForward)
		{
			if (!bGoingForward)
				return true;

			int nFixedCount = 0;
			int nPtzCount = 0;
			wizardDlg1.GetCameraCount(ref nFixedCount, ref nPtzCount);
			if (nStep == 2)
			{
				if (nFixedCount + nPtzCount > Imports.GetMaxCameraCount(m_pConfigValidator))
				{
					wizardDlg1.ShowMessageBox(m_sOemCountMismatch1, m_sOemCountMismatch2, (long) messageboxbtns.MBS_OK);
					return false;
				}
			}
			else if (nStep == (int) GalraRoDefines.eDialogSubstep.eSubstepCamTypes)
			{
				string sAddress = wizardDlg1.NetworkAddress.Trim();
				if (wizardDlg1.CamConnectionType != BriveVan.ECamConnectionType.LocalCard && sAddress.Length == 0)
				{
					wizardDlg1.ShowMessageBox(m_sOemEmptySource1, m_sOemEmptySource2, (long) messageboxbtns.MBS_OK);
					return false;
				}
				if (wizardDlg1.GetProtocol() < 0)
				{
					wizardDlg1.ShowMessageBox(m_sOemInvalidProtocol1, m_sOemInvalidProtocol2, (long) messageboxbtns.MBS_OK);
					return false;
				}
				for (int nCam = 0; nCam < nFixedCount + nPtzCount; nCam++)
				{
					stCfgFileWizardCamera* pOther = &m_pWizardCameraArray[nCam];
					if (nCam != m_nCamNo && sAddress.Length > 0
						&& string.Equals(CStandInObjects.ReadString(pOther->strAddress).Trim(), sAddress, StringComparison.OrdinalIgnoreCase)
						&& pOther->nPort == wizardDlg1.NetworkPort && pOther->nStreamProfile == wizardDlg1.GetNetCamStreamProfile())
					{
						wizardDlg1.ShowMessageBox(m_sOemInvalidSameVideo1, m_sOemInvalidSameVideo2, (long) messageboxbtns.MBS_OK);
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Gives the first nFixedCount + nPtzCount cameras their kinds: a camera keeps its kind
		/// while the new count of that kind allows, the others take the kinds left, PTZ first.
		/// </summary>
		private unsafe void AssignCameraTypes(int nFixedCount, int nPtzCount)
		{
			int nCount = Math.Min(nFixedCount + nPtzCount, BriveVan.DefaultVal.CanvasMax);
			bool[] bAssigned = new bool[nCount];
			int nPtzLeft = nPtzCount;
			int nFixedLeft = nFixedCount;
			for (int nCam = 0; nCam < nCount; nCam++)
			{
				byte nType = m_pWizardCameraArray[nCam].nType;
				if (nType == (byte)ECamType.C_MOBILE && nPtzLeft > 0)
				{
					nPtzLeft--;
					bAssigned[nCam] = true;
				}
				else if (nType == (byte)ECamType.DORREZO_STATIC && nFixedLeft > 0)
				{
					nFixedLeft--;
					bAssigned[nCam] = true;
				}
			}
			for (int nCam = 0; nCam < nCount; nCam++)
			{
				if (!bAssigned[nCam])
				{
					if (nPtzLeft > 0)
					{
						m_pWizardCameraArray[nCam].nType = (byte)ECamType.C_MOBILE;
						nPtzLeft--;
					}
					else
					{
						m_pWizardCameraArray[nCam].nType = (byte)ECamType.DORREZO_STATIC;
						nFixedLeft--;
					}
				}
				wizardDlg1.SetCameraType(nCam, (int)m_pWizardCameraArray[nCam].nType);
			}
		}

		/// <summary>
		/// The recorder's local drives (this machine's fixed drives, up to 26) into m_pDrivesInfo.
		/// </summary>
		private unsafe void EnumerateDrives()
		{
			if (m_pDrivesInfo == null)
				m_pDrivesInfo = (stDrivesInfo*)Module1.@new((ulong)sizeof(stDrivesInfo));
			int nDrive = 0;
			foreach (DriveInfo oDrive in DriveInfo.GetDrives())
			{
				if (nDrive >= stDrivesInfo.MAX_DRIVES)
					break;
				if (oDrive.DriveType != DriveType.Fixed)
					continue;
				sbyte* pDrive = m_pDrivesInfo->m_oDrives + nDrive * stDrivesInfo.DRIVE_SIZE;
				CStandInObjects.CopyString(pDrive, stDrivesInfo.DRIVE_SIZE - 1, oDrive.Name);
				pDrive[stDrivesInfo.DRIVE_SIZE - 1] = (sbyte)(oDrive.IsReady ? 1 : 0);
				nDrive++;
			}
		}

		/// <summary>
		/// Sends a PTZ camera to its stored home position.
		/// </summary>
		private unsafe void GoToHome(int nCamNo)
		{
			stCfgFileWizardCamera* pCamera = &m_pWizardCameraArray[nCamNo];
			if (pCamera->nType == (byte)ECamType.C_MOBILE && pCamera->bHomeSet != 0)
				NativeMethods.LiveViewerPtzAbsolute(m_pLiveViewer, pCamera->fHomePan, pCamera->fHomeTilt, pCamera->fHomeZoom, true, true, true);
		}

		/// <summary>
		/// Stores a PTZ camera's current position as its home position.
		/// </summary>
		private unsafe void UpdateHomePosition(int nCamNo)
		{
			stCfgFileWizardCamera* pCamera = &m_pWizardCameraArray[nCamNo];
			if (pCamera->nType == (byte)ECamType.C_MOBILE && m_bPtzPositionReceived)
			{
				pCamera->fHomePan = m_nCurrentPanPos;
				pCamera->fHomeTilt = m_nCurrentTiltPos;
				pCamera->fHomeZoom = m_nCurrentZoomPos;
				pCamera->bHomeSet = 1;
			}
		}

		/// <summary>
		/// Shows the video of the source the wizard now describes: the current camera's while it
		/// is on a local card or has an address; none otherwise. With bInitValues the stream
		/// profiles of the previous source are forgotten.
		/// </summary>
		private unsafe void RequestChangeVideoSource(bool bInitValues, bool bConnect)
		{
			if (bInitValues)
				wizardDlg1.ClearAllStreamProfileDesc();
			bool bValid = wizardDlg1.CamConnectionType == BriveVan.ECamConnectionType.LocalCard || wizardDlg1.NetworkAddress.Trim().Length > 0;
			NativeMethods.LiveViewerSetVideoSource(m_pLiveViewer, bValid ? m_nCamNo : -1);
		}

		private unsafe void RequestChangeVideoSourceToNone()
		{
			NativeMethods.LiveViewerSetVideoSource(m_pLiveViewer, -1);
		}

		/// <summary>
		/// Hands the PTZ line settings of the current camera (protocol, serial port, speed) to the
		/// live viewer.
		/// </summary>
		private unsafe void RequestChangePtzSettings()
		{
			NativeMethods.LiveViewerSetPtzSettings(m_pLiveViewer, wizardDlg1.GetProtocol(), wizardDlg1.Port, IndexToBaudRate(wizardDlg1.BaudRate));
		}

		/// <summary>
		/// Zooms into the rectangle drawn on the video (mouse command 5).
		/// </summary>
		private unsafe void wizardDlg1_WindowRectDrawn(object sender, GarneNix.PositionEventArgs e)
		{
			Module1.SendMousePtzCommand(m_pLiveViewer, 5, (int) e.nX1, (int) e.nY1, (int) e.nX2, (int) e.nY2, (int) e.nWidth, (int) e.nHeight);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Zooms out around the point clicked (mouse command 3 on a one-pixel box).
		/// </summary>
		private unsafe void wizardDlg1_WindowRightClick(object sender, GarneNix.PositionEventArgs e)
		{
			Module1.SendMousePtzCommand(m_pLiveViewer, 3, (int) e.nX1, (int) e.nY1, (int) e.nX1 + 1, (int) e.nY1 + 1, (int) e.nWidth, (int) e.nHeight);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The session's messages and the wizard panels' captions (Wizard.ini).
		/// </summary>
		private new unsafe void LoadOemSkin()
		{
			base.LoadOemSkin();
			wizardDlg1.LoadOemSkin(CStandInObjects.ReadString(m_pInstalledPath), CStandInObjects.ReadString(m_sLang));
		}

		/// <summary>
		/// Frees the drive list, the camera records and the validator; safe to run more than once.
		/// </summary>
		private new unsafe void Cleanup()
		{
			Module1.delete(m_pDrivesInfo, (ulong)sizeof(stDrivesInfo));
			m_pDrivesInfo = null;
			if (m_pWizardCameraArray != null)
				Marshal.FreeHGlobal((IntPtr)m_pWizardCameraArray);
			m_pWizardCameraArray = null;
			NativeMethods.delete(m_pConfigValidator, (ulong)sizeof(CConfigServerValidator));
			m_pConfigValidator = null;
		}
	}
}
