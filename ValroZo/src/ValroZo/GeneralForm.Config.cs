/*
 * The configuration work of GeneralForm: opening (limits from the server, video formats, camera
 * locks, header video, first camera), moving a camera's record between m_pConfigTemp and the
 * dialog (name, ID, type, connection, protocol, network, stream, serial, PTZ mode, licence kind),
 * checking the current camera and the camera counts before a save, the video source shown while
 * editing, the captions, and the video adjust form opened by the adjust button.
 */
namespace ValroZo
{
    using DialogInterface;
    using System;
    using System.Windows.Forms;

    public partial class GeneralForm
    {
        /// <summary>
        /// Order as in the camera form: the camera locks may change m_nCamNo before the camera is
        /// entered; the dialog is shown once the first camera is filled.
        /// </summary>
        protected override unsafe EErr OnFormOpened(EErr nConnectionResult)
        {
            this.m_nMaxPtzCameraCount = base.m_pServerInfo->nMaxPtzCameraCount;
            this.m_nMaxTrackingCameraCount = base.m_pServerInfo->nMaxTrackingCameraCount;
            this.FillVideoFormats();
            this.LockUnavailableCameras();
            this.generalDlg1.SetAllCameraNames(base.m_sCameraNameArray);
            this.DisplayWindowAdd((HWND__*)this.generalDlg1.GetHeaderVideoWnd().ToPointer(), true, true);
            this.EnterCamera();
            this.generalDlg1.Width = base.Width;
            this.generalDlg1.Visible = true;
            base.StartUpdating();
            return nConnectionResult;
        }

        /// <summary>
        /// The record of camera m_nCamNo into the dialog.
        /// </summary>
        private unsafe void FillGUI()
        {
            CStandInCameraConfig oCamera = base.m_pConfigTemp->Object().Camera(base.m_nCamNo);
            this.generalDlg1.CameraName = oCamera.m_sName;
            this.generalDlg1.CameraID = oCamera.m_nCameraID;
            this.generalDlg1.SetCameraType(this.ConvertType((ECamType)oCamera.m_nType, oCamera.m_bThermal));
            BriveVan.ECamConnectionType eConnection = this.ConvertType((ECamConnectionTypeX)oCamera.m_nConnection);
            this.generalDlg1.SetCamConnectionTypePtz(eConnection);
            this.generalDlg1.SetCamConnectionTypeFixed(eConnection);
            int[] nProtocol = oCamera.m_nProtocol;
            this.generalDlg1.SetCamera(nProtocol[0], nProtocol[1], nProtocol[2], nProtocol[3], nProtocol[4], nProtocol[5],
                nProtocol[6], nProtocol[7], nProtocol[8], nProtocol[9], nProtocol[10], nProtocol[11]);
            this.generalDlg1.NetworkAddress = oCamera.m_sAddress;
            this.generalDlg1.NetworkPort = oCamera.m_nPort;
            this.generalDlg1.NetworkDataPort = oCamera.m_nDataPort;
            this.generalDlg1.NetworkUsername = oCamera.m_sUsername;
            this.generalDlg1.NetworkPassword = oCamera.m_sPassword;
            this.generalDlg1.RtspUrl = oCamera.m_sRtspUrl;
            this.generalDlg1.SetNetCamStreamProfile(oCamera.m_nStreamProfile);
            this.generalDlg1.Port = oCamera.m_nSerialPort;
            this.generalDlg1.BaudRate = oCamera.m_nBaudRate;
            this.generalDlg1.DataBits = oCamera.m_nDataBits;
            this.generalDlg1.Parity = oCamera.m_nParity;
            this.generalDlg1.StopBits = oCamera.m_nStopBits;
            this.generalDlg1.FlowControl = oCamera.m_nFlowControl;
            this.generalDlg1.SetPtzMode(oCamera.m_nPtzMode);
            this.generalDlg1.SetTrackingType(oCamera.m_nTrackingType);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The dialog's values into the record of camera m_nCamNo.
        /// </summary>
        private unsafe void RefreshFromGUI()
        {
            CStandInCameraConfig oCamera = base.m_pConfigTemp->Object().Camera(base.m_nCamNo);
            oCamera.m_sName = this.generalDlg1.CameraName;
            oCamera.m_nCameraID = this.generalDlg1.CameraID;
            bool bThermal = false;
            oCamera.m_nType = (byte)this.ConvertType(this.generalDlg1.GetCameraType(), &bThermal);
            oCamera.m_bThermal = bThermal;
            oCamera.m_nConnection = (byte)this.ConvertType(this.generalDlg1.GetConnectionTypeCurrent());
            oCamera.m_nProtocol = new int[]
            {
                this.generalDlg1.GetBrandPtzNetwork(), this.generalDlg1.GetModelPtzNetwork(), this.generalDlg1.GetProtocolPtzNetwork(),
                this.generalDlg1.GetBrandPtzAnalog(), this.generalDlg1.GetModelPtzAnalog(), this.generalDlg1.GetProtocolPtzAnalog(),
                this.generalDlg1.GetBrandFixedNetwork(), this.generalDlg1.GetModelFixedNetwork(), this.generalDlg1.GetProtocolFixedNetwork(),
                this.generalDlg1.GetBrandFixedAnalog(), this.generalDlg1.GetModelFixedAnalog(), this.generalDlg1.GetProtocolFixedAnalog()
            };
            oCamera.m_sAddress = this.generalDlg1.NetworkAddress;
            oCamera.m_nPort = this.generalDlg1.NetworkPort;
            oCamera.m_nDataPort = this.generalDlg1.NetworkDataPort;
            oCamera.m_sUsername = this.generalDlg1.NetworkUsername;
            oCamera.m_sPassword = this.generalDlg1.NetworkPassword;
            oCamera.m_sRtspUrl = this.generalDlg1.RtspUrl;
            oCamera.m_nStreamProfile = this.generalDlg1.GetNetCamStreamProfile();
            oCamera.m_nSerialPort = this.generalDlg1.Port;
            oCamera.m_nBaudRate = this.generalDlg1.BaudRate;
            oCamera.m_nDataBits = this.generalDlg1.DataBits;
            oCamera.m_nParity = this.generalDlg1.Parity;
            oCamera.m_nStopBits = this.generalDlg1.StopBits;
            oCamera.m_nFlowControl = this.generalDlg1.FlowControl;
            oCamera.m_nPtzMode = this.generalDlg1.GetPtzModeEx();
            oCamera.m_nTrackingType = this.generalDlg1.GetTrackingType();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Checks the current camera's source, ports, ID and protocol, then the camera counts
        /// against the licence; the first fault is shown and false returned.
        /// </summary>
        private unsafe bool ValidateData()
        {
            CStandInConfig oConfig = base.m_pConfigTemp->Object();
            CStandInCameraConfig oCamera = oConfig.Camera(base.m_nCamNo);
            int nCamCount = Math.Min(base.m_nCamCount, this.m_nConfigurableCamCount);

            if (oCamera.m_nType != 0)
            {
                if (oCamera.m_sAddress.Trim().Length == 0)
                {
                    this.generalDlg1.ShowMessageBox(this.m_sMsgInvalidSource1, this.m_sMsgInvalidSource2, 2);
                    return false;
                }
                if (oCamera.m_nPort < 1 || oCamera.m_nPort > 0xffff || oCamera.m_nDataPort < 1 || oCamera.m_nDataPort > 0xffff)
                {
                    this.generalDlg1.ShowMessageBox(this.m_sMsgInvalidPort1, this.m_sMsgInvalidPort2, 2);
                    return false;
                }
                if (this.generalDlg1.GetProtocolCurrent() < 0)
                {
                    this.generalDlg1.ShowMessageBox(this.m_sMsgInvalidProtocol1, this.m_sMsgInvalidProtocol2, 2);
                    return false;
                }
                for (int i = 0; i < nCamCount; i++)
                {
                    CStandInCameraConfig oOther = oConfig.Camera(i);
                    if (i == base.m_nCamNo || oOther.m_nType == 0)
                    {
                        continue;
                    }
                    if (oOther.m_nCameraID == oCamera.m_nCameraID)
                    {
                        this.generalDlg1.ShowMessageBox(this.m_sMsgInvalidCamId1, this.m_sMsgInvalidCamId2, 2);
                        return false;
                    }
                    if (string.Equals(oOther.m_sAddress.Trim(), oCamera.m_sAddress.Trim(), StringComparison.OrdinalIgnoreCase) && oOther.m_nPort == oCamera.m_nPort
                        && oOther.m_nStreamProfile == oCamera.m_nStreamProfile)
                    {
                        this.generalDlg1.ShowMessageBox(this.m_sMsgSameSource1, this.m_sMsgSameSource2, 2);
                        return false;
                    }
                }
                if (oCamera.m_nCameraID < 1)
                {
                    this.generalDlg1.ShowMessageBox(this.m_sMsgInvalidCamId1, this.m_sMsgInvalidCamId2, 2);
                    return false;
                }
            }

            int nCameras = 0;
            int nPtz = 0;
            int nFixed = 0;
            int nRecord = 0;
            for (int i = 0; i < nCamCount; i++)
            {
                CStandInCameraConfig oOther = oConfig.Camera(i);
                if (oOther.m_nType == 0)
                {
                    continue;
                }
                nCameras++;
                if (oOther.m_nType == (byte)ECamType.C_MOBILE)
                    nPtz++;
                else
                    nFixed++;
                if (oOther.m_nTrackingType != 0)
                    nRecord++;
            }
            string sTooMany = null;
            if (nCameras > Imports.GetMaxCameraCount(this.m_pConfigValidator))
                sTooMany = this.m_sMsgTooManyCameras;
            else if (nPtz > this.m_nMaxPtzCameraCount)
                sTooMany = this.m_sMsgTooManyPtz;
            else if (nFixed > base.m_pServerInfo->nMaxCameraCount)
                sTooMany = this.m_sMsgTooManyFixed;
            else if (nRecord > this.m_nMaxTrackingCameraCount)
                sTooMany = this.m_sMsgTooManyRecord;
            if (sTooMany != null)
            {
                this.generalDlg1.ShowMessageBox(this.m_sMsgSavingFailed1, sTooMany, 2);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows the video of the source the dialog now describes: the current camera's while it
        /// has a type and, on the network, an address; none otherwise. With bInitValues the stream
        /// profiles of the previous source are forgotten.
        /// </summary>
        private unsafe void RequestChangeVideoSource(bool bInitValues)
        {
            if (bInitValues)
            {
                this.generalDlg1.ClearAllStreamProfileDesc();
            }
            bool bValid = this.generalDlg1.GetCameraType() != BriveVan.ECameraType.None
                && (this.generalDlg1.GetConnectionTypeCurrent() != BriveVan.ECamConnectionType.Network || this.generalDlg1.NetworkAddress.Trim().Length > 0);
            Imports.LiveViewerSetVideoSource(base.m_pLiveViewer, bValid ? base.m_nCamNo : -1);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// No code names the form the selector's Advanced button opens, so it opens none.
        /// </summary>
        private void generalDlg1_ButtonCameraAdvanced(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the video adjust form on a copy of the configuration, previewing on this form's
        /// live video; an accepted copy replaces the configuration.
        /// </summary>
        private unsafe void generalDlg1_ButtonAdjust(object sender, EventArgs e)
        {
            this.m_pVideoAdjustForm = new VideoAdjustForm(base.m_bEmbeddedMode);
            try
            {
                this.m_pVideoAdjustForm.SetOriginalConfig(base.m_pConfigTemp);
                this.m_pVideoAdjustForm.SetGeneralForm(this);
                this.m_pVideoAdjustForm.SetSystemConnection(base.m_pSystemConnection);
                this.m_pVideoAdjustForm.SetInitialCamera(base.m_nCamNo);
                this.m_pVideoAdjustForm.SetInstalledPath(base.m_pInstalledPath);
                this.m_pVideoAdjustForm.ShowDialog(this);
                if (this.m_pVideoAdjustForm.bSelectedAccept())
                {
                    CConfigServerSystem* pModified = null;
                    this.m_pVideoAdjustForm.GetModifiedConfig(&pModified);
                    Imports.CopyConfigServerSystem(pModified, base.m_pConfigTemp, false);
                }
            }
            finally
            {
                this.m_pVideoAdjustForm.Dispose();
                this.m_pVideoAdjustForm = null;
            }
        }

        /// <summary>
        /// The session's messages and the dialog's captions (General.ini); this form's own messages
        /// and labels, like the wizard's, come from the string table and stay unset.
        /// </summary>
        private new unsafe void LoadOemSkin()
        {
            base.LoadOemSkin();
            this.generalDlg1.LoadOemSkin(CStandInObjects.ReadString(base.m_pInstalledPath), CStandInObjects.ReadString(base.m_sLang), base.m_bHealthMode);
        }

        /// <summary>
        /// Frees the validator; safe to run more than once.
        /// </summary>
        private new unsafe void Cleanup()
        {
            if (this.m_pVideoAdjustForm != null)
            {
                this.m_pVideoAdjustForm.Dispose();
                this.m_pVideoAdjustForm = null;
            }
            Native.delete(this.m_pConfigValidator, 0x38UL);
            this.m_pConfigValidator = null;
            if (this.m_pVideoSourceList != null)
            {
                CLinkedList.Destruct(this.m_pVideoSourceList);
                Native.delete(this.m_pVideoSourceList, 40UL);
                this.m_pVideoSourceList = null;
            }
        }
    }
}
