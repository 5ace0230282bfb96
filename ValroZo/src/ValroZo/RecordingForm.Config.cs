/*
 * The configuration work of RecordingForm: opening (the resolution and drive buffers, camera
 * locks, header video, first camera), the camera's recording resolution between m_pConfigTemp and
 * the dialog's list of the resolutions the camera supports, the default list when the recorder
 * reports none, duplicating the resolution to other cameras, and the captions.
 */
namespace ValroZo
{
    using System;

    public partial class RecordingForm
    {
        /// <summary>
        /// Order as in the other camera forms: the camera locks may change m_nCamNo before the
        /// camera is entered; the dialog is shown once the first camera is filled.
        /// </summary>
        protected override unsafe EErr OnFormOpened(EErr nConnectionResult)
        {
            m_pSupportedRecordRes = (stSupportedRecordRes*)Module1.@new(452);
            m_pDrivesInfo = (stDrivesInfo*)Module1.@new(6682);
            LockUnavailableCameras();
            DisplayWindowAdd((HWND__*)recordingDlg1.GetHeaderVideoWnd().ToPointer(), false, true);
            EnterCamera();
            StartUpdating();
            recordingDlg1.Visible = true;
            GC.KeepAlive(this);
            return nConnectionResult;
        }

        /// <summary>
        /// Cameras without the recording right are locked, and the list ends at the last camera
        /// the licence makes available.
        /// </summary>
        private unsafe void LockUnavailableCameras()
        {
            recordingDlg1.CameraCount = m_nCamCount;
            SetCameraTypes();
            m_nCamNo = Module1.GetRecordingCamera(m_pUserPermissionManager, m_nCamNo);
            recordingDlg1.SelectCamera(m_nCamNo);
            int nLastAvailable = 0;
            for (int nCam = 0; nCam < m_nCamCount; nCam++)
            {
                recordingDlg1.LockCamera(nCam, !Module1.IsCameraAllowedForRecording(m_pUserPermissionManager, nCam));
                if (Module1.bvj(m_pUserPermissionManager, nCam))
                {
                    nLastAvailable = nCam;
                }
            }
            recordingDlg1.CameraCount = nLastAvailable + 1;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The supported resolutions into the list, the camera's own selected (the first when it
        /// is not among them).
        /// </summary>
        private unsafe void FillGUI()
        {
            if (m_pSupportedRecordRes == null)
            {
                return;
            }
            int nLevel = m_pConfigTemp->Object().Plan(m_nCamNo).m_nRecordLevel;
            int nSelected = 0;
            recordingDlg1.ClearResolutionList();
            for (int i = 0; i < m_pSupportedRecordRes->nCount; i++)
            {
                stRecordRes oRes = m_pSupportedRecordRes->Get(i);
                string sName = "";
                GetResolutionString(ref sName, (EResolutionLevel)oRes.nLevel, oRes.bAvgSize != 0, oRes.nWidth, oRes.nHeight);
                recordingDlg1.AddResolution(sName);
                if (oRes.nLevel == nLevel)
                {
                    nSelected = i;
                }
            }
            recordingDlg1.SetResolution(nSelected);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The level of the chosen resolution into the camera's record.
        /// </summary>
        private unsafe void RefreshFromGUI()
        {
            int nIndex = recordingDlg1.GetResolution();
            if (m_pSupportedRecordRes != null && nIndex >= 0 && nIndex < m_pSupportedRecordRes->nCount)
            {
                m_pConfigTemp->Object().Plan(m_nCamNo).m_nRecordLevel = m_pSupportedRecordRes->Get(nIndex).nLevel;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Every level, without sizes.
        /// </summary>
        private unsafe void SetDefaultSupportedRecordRes()
        {
            m_pSupportedRecordRes->nCount = 0;
            m_pSupportedRecordRes->Add(EResolutionLevel.same, false, 0, 0);
            m_pSupportedRecordRes->Add(EResolutionLevel.sm, false, 0, 0);
            m_pSupportedRecordRes->Add(EResolutionLevel.med, false, 0, 0);
            m_pSupportedRecordRes->Add(EResolutionLevel.la, false, 0, 0);
            m_pSupportedRecordRes->Add(EResolutionLevel.hd, false, 0, 0);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The current camera's resolution level goes to every checked camera.
        /// </summary>
        private unsafe void recordingDlg1_ButtonDuplicate(object sender, EventArgs e)
        {
            RefreshFromGUI();
            CStandInConfig oConfig = m_pConfigTemp->Object();
            ulong nCameras = recordingDlg1.GetDuplicateCameras();
            for (int nCam = 0; nCam < 64; nCam++)
            {
                if ((nCameras & (1UL << nCam)) != 0)
                {
                    oConfig.Plan(nCam).m_nRecordLevel = oConfig.Plan(m_nCamNo).m_nRecordLevel;
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The session's messages and the dialog's captions (Recording.ini); the resolution names,
        /// like the wizard's texts, come from the string table and stay unset.
        /// </summary>
        private new unsafe void LoadOemSkin()
        {
            base.LoadOemSkin();
            recordingDlg1.LoadOemSkin(CStandInObjects.ReadString(m_pInstalledPath), CStandInObjects.ReadString(m_sLang));
        }
    }
}
