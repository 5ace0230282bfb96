/*
 * Hosts two configuration dialogs as Windows Forms wrappers around native buffers and native
 * objects reached through Module1. PasswordForm keeps four fixed-size native strings. A caller
 * fills them through the Set methods before showing the form, reads the result back through
 * GetModifiedConfig, and checks bSelectedAccept to see whether the user accepted. PresetForm
 * builds on CDorrezoConfigCamForm and owns a native preset list for the selected camera; when
 * opened it registers the dialog's video windows and enters the camera. It then forwards pan,
 * tilt, zoom, reorder and delete events from presetDlg1 to the live viewer and to that list.
 * Switching camera or accepting writes the dialog's preset names back into the temporary
 * configuration, and accepting then saves it to the server.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GarneNix;

namespace ValroZo
{
    public partial class PasswordForm : Form
    {
        private DialogInterface.PasswordDlg passwordDlg1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Native 260-byte buffer obtained from Module1.cis, owned by this form and released
        /// through Module1.cit in Cleanup; the other three sbyte* fields follow the same rule,
        /// m_pOldPassword and m_pNewPassword with 256 bytes.
        /// </summary>
        protected unsafe sbyte* m_pInstalledPath;

        protected unsafe sbyte* m_pIniFile;

        /// <summary>
        /// Set on the first FormClosing so that the second, re-posted close is let through.
        /// </summary>
        protected bool m_bClosing;

        /// <summary>
        /// Becomes true only in the Accept handler, after RefreshFromGUI has run; callers read it
        /// through bSelectedAccept.
        /// </summary>
        protected bool m_bSelectedAccept;

        protected unsafe sbyte* m_pOldPassword;

        protected unsafe sbyte* m_pNewPassword;

        public unsafe PasswordForm([MarshalAs(UnmanagedType.U1)] bool bEmbeddedMode)
        {
            // If any step below throws, the flag stays false and the finally disposes the base
            // form before the exception leaves the constructor.
            bool bConstructed = false;
            try
            {
                InitializeComponent();
                sbyte* pNewPassword;
                sbyte* pOldPassword;
                sbyte* pIniFile;
                sbyte* pInstalledPath;
                // In embedded mode the title bar gets no control box, and the same mode is passed
                // on to the dialog.
                byte bShowControlBox = (byte)((!bEmbeddedMode) ? 1u : 0u);
                ControlBox = (bShowControlBox != 0);
                passwordDlg1.EmbeddedMode = bEmbeddedMode;
                m_bClosing = false;
                m_bSelectedAccept = false;
                pInstalledPath = (sbyte*)Module1.cis(260uL);
                m_pInstalledPath = pInstalledPath;
                *pInstalledPath = 0;
                pIniFile = (sbyte*)Module1.cis(260uL);
                m_pIniFile = pIniFile;
                *pIniFile = 0;
                pOldPassword = (sbyte*)Module1.cis(256uL);
                m_pOldPassword = pOldPassword;
                *pOldPassword = 0;
                pNewPassword = (sbyte*)Module1.cis(256uL);
                m_pNewPassword = pNewPassword;
                *pNewPassword = 0;
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                {
                    base.Dispose(disposing: true);
                }
            }
        }

        /// <summary>
        /// strcpy_s bounds the copy to the 260-byte buffer; GC.KeepAlive keeps the form reachable
        /// until the copy ends, so its finalizer cannot run Cleanup and free the buffer mid-call.
        /// </summary>
        public unsafe void SetInstalledPath(sbyte* pPath)
        {
            Module1.strcpy_s(m_pInstalledPath, 260u, pPath);
            GC.KeepAlive(this);
        }

        public unsafe void SetIniFile(sbyte* pFilename)
        {
            Module1.strcpy_s(m_pIniFile, 260u, pFilename);
            GC.KeepAlive(this);
        }

        public void SetDescription(string sDesc)
        {
            passwordDlg1.Description = sDesc;
            GC.KeepAlive(this);
        }

        public unsafe void SetOriginalConfig(sbyte* pOldPassword)
        {
            Module1.strcpy_s(m_pOldPassword, 256u, pOldPassword);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The copy runs the other way here: nDim is the bound strcpy_s uses on the caller's
        /// buffer, so it must be that buffer's real size.
        /// </summary>
        public unsafe void GetModifiedConfig(sbyte* pNewPassword, int nDim)
        {
            Module1.strcpy_s(pNewPassword, (ulong)nDim, m_pNewPassword);
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool bSelectedAccept()
        {
            return m_bSelectedAccept;
        }

        /// <summary>
        /// Both paths run Cleanup to free the native buffers, and only the managed path also
        /// disposes the designer components. The finally makes sure the base Form is disposed even
        /// if cleanup throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseManaged();
                }
                finally
                {
                    base.Dispose(disposing: true);
                }
            }
            else
            {
                try
                {
                    ReleaseUnmanaged();
                }
                finally
                {
                    base.Dispose(disposing: false);
                }
            }
        }

        private void ReleaseManaged()
        {
            Cleanup();
            if (components != null)
            {
                components.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void ReleaseUnmanaged()
        {
            Cleanup();
        }

        private void InitializeComponent()
        {
            passwordDlg1 = new DialogInterface.PasswordDlg();
            SuspendLayout();
            passwordDlg1.BackColor = GalraRoDefines.SkinColor.Bkg;
            passwordDlg1.Description = "Change the password";
            passwordDlg1.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            passwordDlg1.Location = new System.Drawing.Point(12, 6);
            passwordDlg1.Name = "passwordDlg1";
            passwordDlg1.Size = new System.Drawing.Size(397, 222);
            passwordDlg1.TabIndex = 0;
            passwordDlg1.ButtonAccept += new System.EventHandler(passwordDlg1_ButtonAccept);
            passwordDlg1.ButtonCancel += new System.EventHandler(passwordDlg1_ButtonCancel);
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            ClientSize = new System.Drawing.Size(418, 229);
            Controls.Add(passwordDlg1);
            Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PasswordForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "PasswordForm";
            Load += new System.EventHandler(PasswordForm_Load);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(PasswordForm_FormClosing);
            ResumeLayout(performLayout: false);
        }

        /// <summary>
        /// Frees each buffer that is still allocated and nulls its field, so a second call from the
        /// other dispose path finds nulls and frees nothing twice.
        /// </summary>
        protected unsafe void Cleanup()
        {
            sbyte* pInstalledPath = m_pInstalledPath;
            if (pInstalledPath != null)
            {
                Module1.cit(pInstalledPath);
            }
            m_pInstalledPath = null;
            sbyte* pIniFile = m_pIniFile;
            if (pIniFile != null)
            {
                Module1.cit(pIniFile);
            }
            m_pIniFile = null;
            sbyte* pOldPassword = m_pOldPassword;
            if (pOldPassword != null)
            {
                Module1.cit(pOldPassword);
            }
            m_pOldPassword = null;
            sbyte* pNewPassword = m_pNewPassword;
            if (pNewPassword != null)
            {
                Module1.cit(pNewPassword);
            }
            m_pNewPassword = null;
        }

        /// <summary>
        /// The flag is cleared before closing so that a caller reading bSelectedAccept sees a
        /// cancel.
        /// </summary>
        protected void ButtonCancelInternal()
        {
            m_bSelectedAccept = false;
            Close();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected bool bValidate()
        {
            return true;
        }

        /// <summary>
        /// Losing access and losing the connection both close the dialog as a cancel and return 0.
        /// </summary>
        protected long OnAccessLost(ulong WParam, long LParam)
        {
            ButtonCancelInternal();
            return 0L;
        }

        protected long OnConnectionLost(ulong WParam, long LParam)
        {
            ButtonCancelInternal();
            return 0L;
        }

        /// <summary>
        /// The skin is loaded before FillGUI runs, and the accept flag is reset so that each
        /// showing starts as not accepted.
        /// </summary>
        private void PasswordForm_Load(object sender, EventArgs e)
        {
            LoadOemSkin();
            m_bSelectedAccept = false;
            FillGUI();
        }

        /// <summary>
        /// RefreshFromGUI must copy the dialog's values out before the flag is set and the form
        /// closes.
        /// </summary>
        private void passwordDlg1_ButtonAccept(object sender, EventArgs e)
        {
            if (bValidate())
            {
                RefreshFromGUI();
                m_bSelectedAccept = true;
                Close();
            }
        }

        private void passwordDlg1_ButtonCancel(object sender, EventArgs e)
        {
            ButtonCancelInternal();
        }

        /// <summary>
        /// The first close request is cancelled and posted again with BeginInvoke, so the form
        /// closes on a later message, after the current handler has returned. The second request
        /// finds m_bClosing set and passes through.
        /// </summary>
        private void PasswordForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_bClosing)
            {
                m_bClosing = true;
                e.Cancel = true;
                BeginInvoke((MethodInvoker)Close);
            }
        }
    }

    public partial class PresetForm : CDorrezoConfigCamForm
    {
        private DialogInterface.PresetDlg presetDlg1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Same two-pass close guard as in PasswordForm; here the second pass also does the
        /// teardown in PresetForm_FormClosing.
        /// </summary>
        private bool m_bClosing;

        /// <summary>
        /// Native list of the current camera's presets. The SwitchOrder and PresetDeleted handlers
        /// keep it index-for-index with the rows in presetDlg1.
        /// </summary>
        private unsafe CLinkedList* m_pPresetList;

        public unsafe PresetForm()
        {
            bool bConstructed = false;
            try
            {
                InitializeComponent();
                byte bShowControlBox = (byte)((!m_bEmbeddedMode) ? 1u : 0u);
                ControlBox = (bShowControlBox != 0);
                presetDlg1.EmbeddedMode = m_bEmbeddedMode;
                m_bClosing = false;
                CLinkedList* pList;
                // 40 bytes are allocated with Module1.@new and handed to ConstructLinkedList; if ConstructLinkedList throws, the
                // finally returns the memory with the matching delete before the exception
                // escapes.
                CLinkedList* pMemory = (CLinkedList*)Module1.@new(40uL);
                bool bListConstructed = false;
                try
                {
                    if (pMemory != null)
                    {
                        pList = Module1.ConstructLinkedList(pMemory);
                        bListConstructed = true;
                    }
                    else
                    {
                        pList = null;
                        bListConstructed = true;
                    }
                }
                finally
                {
                    if (!bListConstructed)
                    {
                        Module1.delete(pMemory, 40uL);
                    }
                }
                m_pPresetList = pList;
                // 288 is the same record size that RefreshFromGUI allocates for one
                // stCfgFilePreset.
                Module1.InitializeLinkedList(pList, 288);
                Module1.SetLinkedListExportFunctions(m_pPresetList);
                GC.KeepAlive(this);
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                {
                    base.Dispose(disposing: true);
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseManaged();
                }
                finally
                {
                    base.Dispose(disposing: true);
                }
            }
            else
            {
                try
                {
                    ReleaseUnmanaged();
                }
                finally
                {
                    base.Dispose(disposing: false);
                }
            }
        }

        private void ReleaseManaged()
        {
            Cleanup();
            if (components != null)
            {
                components.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void ReleaseUnmanaged()
        {
            Cleanup();
        }

        /// <summary>
        /// The designer value of 16 for CameraCount is replaced in LockUnavailableCameras when the
        /// form opens.
        /// </summary>
        private void InitializeComponent()
        {
            presetDlg1 = new DialogInterface.PresetDlg();
            SuspendLayout();
            presetDlg1.CameraCount = 16;
            presetDlg1.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            presetDlg1.Location = new System.Drawing.Point(0, 0);
            presetDlg1.Name = "presetDlg1";
            presetDlg1.Size = new System.Drawing.Size(958, 447);
            presetDlg1.TabIndex = 0;
            presetDlg1.SwitchOrder += new GarneNix.SimpleEventHandler(presetDlg1_SwitchOrder);
            presetDlg1.ButtonCancel += new System.EventHandler(presetDlg1_ButtonCancel);
            presetDlg1.MousePtzWheel += new GarneNix.SimpleEventHandler(presetDlg1_MousePtzWheel);
            presetDlg1.WindowRectDrawn += new GarneNix.PositionEventHandler(presetDlg1_WindowRectDrawn);
            presetDlg1.ButtonCamera += new GarneNix.SimpleEventHandler(presetDlg1_ButtonCamera);
            presetDlg1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(presetDlg1_PtzAbsolutePositionning);
            presetDlg1.PtzStop += new System.EventHandler(presetDlg1_PtzStop);
            presetDlg1.WindowRectDrawBegin += new System.EventHandler(presetDlg1_WindowRectDrawBegin);
            presetDlg1.WindowRightClick += new GarneNix.PositionEventHandler(presetDlg1_WindowRightClick);
            presetDlg1.ButtonSystem += new System.EventHandler(presetDlg1_ButtonSystem);
            presetDlg1.ButtonAccept += new System.EventHandler(presetDlg1_ButtonAccept);
            presetDlg1.PresetDeleted += new GarneNix.SimpleEventHandler(presetDlg1_PresetDeleted);
            presetDlg1.MousePtzMove += new GarneNix.PositionEventHandler(presetDlg1_MousePtzMove);
            presetDlg1.PresetAdded += new GarneNix.StringEventHandler(presetDlg1_PresetAdded);
            presetDlg1.PresetTest += new GarneNix.SimpleEventHandler(presetDlg1_PresetTest);
            presetDlg1.MousePtzMoveBegin += new GarneNix.PositionEventHandler(presetDlg1_MousePtzMoveBegin);
            presetDlg1.MousePtzMoveDone += new GarneNix.PositionEventHandler(presetDlg1_MousePtzMoveDone);
            presetDlg1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(presetDlg1_ZoomSliderChanged);
            presetDlg1.PtzStart += new GarneNix.SimpleEventHandler(presetDlg1_PtzStart);
            presetDlg1.PresetSet += new GarneNix.SimpleEventHandler(presetDlg1_PresetSet);
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            ClientSize = new System.Drawing.Size(955, 448);
            Controls.Add(presetDlg1);
            Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PresetForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "PresetForm";
            Load += new System.EventHandler(PresetForm_Load);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(PresetForm_FormClosing);
            ResumeLayout(performLayout: false);
        }

        /// <summary>
        /// Runs after the connection attempt, in this order: cameras are locked and the selection
        /// is fixed, both video windows are registered, the camera is entered and updates start.
        /// Only then is the dialog shown, having been hidden in PresetForm_Load. The connection
        /// result is returned unchanged.
        /// </summary>
        protected override unsafe EErr OnFormOpened(EErr nConnectionResult)
        {
            LockUnavailableCameras();
            HWND__* windowHandle;
            IntPtr videoWnd = presetDlg1.GetVideoWnd();
            windowHandle = (HWND__*)videoWnd.ToPointer();
            DisplayWindowAdd(windowHandle, false, true);
            IntPtr headerVideoWnd = presetDlg1.GetHeaderVideoWnd();
            windowHandle = (HWND__*)headerVideoWnd.ToPointer();
            DisplayWindowAdd(windowHandle, false, true);
            EnterCamera();
            StartUpdating();
            presetDlg1.Visible = true;
            GC.KeepAlive(this);
            return nConnectionResult;
        }

        protected override void OnUpdatePanTiltPos(float nPanPos, float nTiltPos)
        {
            int nY;
            // Rounds half away from zero instead of truncating: 12.5 gives 13, -12.5 gives -13 and
            // -0.4 gives 0.
            int nX = (!(nPanPos < 0f)) ? ((int)(nPanPos + 0.5)) : ((int)(nPanPos - 0.5));
            nY = ((!(nTiltPos < 0f)) ? ((int)(nTiltPos + 0.5)) : ((int)(nTiltPos - 0.5)));
            presetDlg1.SetAbsolutePanTilt(nX, nY);
            GC.KeepAlive(this);
        }

        protected override void OnUpdateZoomPos(float nZoomPos)
        {
            int nZoomLevel = ((!(nZoomPos < 0f)) ? ((int)(nZoomPos + 0.5)) : ((int)(nZoomPos - 0.5)));
            presetDlg1.SetZoomLevel(nZoomLevel);
            GC.KeepAlive(this);
        }

        protected override void OnConfigAccessLost()
        {
            // The message box appears first; the form then closes as a cancel, without writing
            // presets back.
            presetDlg1.ShowMessageBox(m_sMsgAccessLost1, m_sMsgAccessLost2, 2L);
            ButtonCancelInternal();
        }

        protected override void OnConnectionLost()
        {
            presetDlg1.ShowMessageBox(m_sMsgConnectionLost1, m_sMsgConnectionLost2, 2L);
            ButtonCancelInternal();
        }

        /// <summary>
        /// Leaves with bKeepData false, so edits made since the last camera switch are not copied
        /// into the temporary configuration.
        /// </summary>
        private void ButtonCancelInternal()
        {
            ShowWaitCursor();
            LeaveCamera(bKeepData: false);
            Close();
        }

        private unsafe void EnterCamera()
        {
            Module1.ConnectLiveViewer(m_pLiveViewer, m_eNetworkType, m_pAddress, m_nPort, m_nCamNo, m_pUsername, m_pPassword, m_eRtspTunneling);
            Module1.StartLiveViewer(m_pLiveViewer);
            FillGUI();
        }

        /// <summary>
        /// The live viewer is passed to StopLiveViewer first, preset names are copied out only when bKeepData
        /// is true, and the video windows are painted black last. RefreshFromGUI works on m_nCamNo,
        /// so callers must leave before changing it.
        /// </summary>
        private unsafe void LeaveCamera([MarshalAs(UnmanagedType.U1)] bool bKeepData)
        {
            Module1.StopLiveViewer(m_pLiveViewer);
            if (bKeepData)
            {
                RefreshFromGUI();
            }
            DisplayWindowPaintAllBlack();
        }

        /// <summary>
        /// Queries all 64 slots whatever m_nCamCount is, narrowing each GetSystemCameraType result to a byte.
        /// </summary>
        private unsafe void SetCameraTypes()
        {
            int nCamNo = 0;
            do
            {
                presetDlg1.SetCameraType(nCamNo, (int)(byte)Module1.GetSystemCameraType(m_pSystemConnection, nCamNo));
                nCamNo++;
            }
            while (nCamNo < 64);
            GC.KeepAlive(this);
        }

        private unsafe void LockUnavailableCameras()
        {
            int nCamNo = 0;
            int nLastAvailable = 0;
            presetDlg1.CameraCount = m_nCamCount;
            SetCameraTypes();
            // GetPresetCamera turns the requested camera into the one to select, and m_nCamNo is updated to
            // match before the dialog selects it.
            int nSelectedCam = Module1.GetPresetCamera(m_pUserPermissionManager, m_nCamNo);
            m_nCamNo = nSelectedCam;
            presetDlg1.SelectCamera(nSelectedCam);
            nCamNo = 0;
            nLastAvailable = 0;
            if (0 < m_nCamCount)
            {
                do
                {
                    // A camera is locked when IsCameraAllowedForPreset returns false for it, while nLastAvailable
                    // tracks the highest index for which bvj returns true.
                    byte bLocked = (byte)((!Module1.IsCameraAllowedForPreset(m_pUserPermissionManager, nCamNo)) ? 1u : 0u);
                    presetDlg1.LockCamera(nCamNo, bLocked != 0);
                    nLastAvailable = ((!Module1.bvj(m_pUserPermissionManager, nCamNo)) ? nLastAvailable : nCamNo);
                    nCamNo++;
                }
                while (nCamNo < m_nCamCount);
            }
            // Cuts the list after the last camera bvj accepted. With 16 cameras and bvj true for
            // 0, 3 and 7, CameraCount becomes 8; if bvj accepts none, it becomes 1.
            presetDlg1.CameraCount = nLastAvailable + 1;
            GC.KeepAlive(this);
        }

        private unsafe void RefreshFromGUI()
        {
            // When the dialog and the native list disagree in count, nothing is written back,
            // because names are matched to records by index.
            if (presetDlg1.GetPresetCount() != Module1.GetLinkedListCount(m_pPresetList))
            {
                GC.KeepAlive(this);
                return;
            }
            int nIndex = 0;
            int nCount = 0;
            string text = "";
            // One 288-byte record buffer is reused for every index and freed at the end.
            stCfgFilePreset* ptr = (stCfgFilePreset*)Module1.@new(288uL);
            nCount = Module1.GetLinkedListCount(m_pPresetList);
            nIndex = 0;
            if (0 < nCount)
            {
                do
                {
                    // For each index, the record is read through GetLinkedListItem, the dialog's name for that
                    // index goes to bde with a 256-byte limit, and the record is handed back to
                    // SetLinkedListItem.
                    Module1.GetLinkedListItem(m_pPresetList, nIndex, ptr);
                    presetDlg1.GetPresetName(nIndex, ref text);
                    Module1.bde((sbyte*)ptr, 256u, text);
                    Module1.SetLinkedListItem(m_pPresetList, nIndex, ptr);
                    nIndex++;
                }
                while (nIndex < nCount);
            }
            // The camera's entry in m_pConfigTemp is passed to ClearCameraPresets. Then every record that GetLinkedListItem
            // reports as read goes to AddCameraPreset in list order, so the order handed over follows the
            // dialog's row order.
            Module1.ClearCameraPresets(m_pConfigTemp, m_nCamNo);
            nCount = Module1.GetLinkedListCount(m_pPresetList);
            int nSaveIndex = 0;
            if (0 < nCount)
            {
                do
                {
                    if (Module1.GetLinkedListItem(m_pPresetList, nSaveIndex, ptr))
                    {
                        Module1.AddCameraPreset(m_pConfigTemp, m_nCamNo, ptr);
                    }
                    nSaveIndex++;
                }
                while (nSaveIndex < nCount);
            }
            Module1.delete(ptr, 288uL);
            GC.KeepAlive(this);
        }

        private void PresetForm_Load(object sender, EventArgs e)
        {
            // The dialog stays hidden until OnFormOpened has entered the camera.
            presetDlg1.Visible = false;
            LoadOemSkin();
        }

        /// <summary>
        /// The wait cursor shows on both passes. On the re-posted second pass the form stops
        /// updates, leaves the camera without keeping data, removes the display windows and runs
        /// Cleanup, in that order.
        /// </summary>
        private void PresetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ShowWaitCursor();
            if (!m_bClosing)
            {
                m_bClosing = true;
                e.Cancel = true;
                BeginInvoke((MethodInvoker)Close);
            }
            else
            {
                StopUpdating();
                LeaveCamera(bKeepData: false);
                DisplayWindowRemoveAll();
                Cleanup();
            }
        }

        /// <summary>
        /// Names are copied out while leaving the camera, then the configuration is saved. A failed
        /// save shows a message, but the form still closes.
        /// </summary>
        private void presetDlg1_ButtonAccept(object sender, EventArgs e)
        {
            ShowWaitCursor();
            LeaveCamera(bKeepData: true);
            if (SaveConfigToServer() != EErr.SVR_OK)
            {
                presetDlg1.ShowMessageBox(m_sMsgSavingFailed1, m_sMsgSavingFailed2, 2L);
            }
            Close();
        }

        private void presetDlg1_ButtonCancel(object sender, EventArgs e)
        {
            ButtonCancelInternal();
        }

        /// <summary>
        /// Leaving with bKeepData true stores the old camera's presets under the old m_nCamNo
        /// before the switch. Indexes of 64 or above are clamped: a request for camera 70 selects
        /// 63, both here and in the dialog.
        /// </summary>
        private void presetDlg1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            ShowWaitCursor();
            LeaveCamera(bKeepData: true);
            int nCamNo = (int)e.nParam1;
            if (nCamNo >= 64)
            {
                nCamNo = 63;
                presetDlg1.SelectCamera(63);
            }
            m_nCamNo = nCamNo;
            EnterCamera();
            HideWaitCursor();
        }

        private void presetDlg1_ButtonSystem(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies a row move from the dialog to the native list using the event's two indexes,
        /// keeping count and order aligned for RefreshFromGUI.
        /// </summary>
        private unsafe void presetDlg1_SwitchOrder(object sender, SimpleEventArgs e)
        {
            Module1.SwapLinkedListItems(m_pPresetList, (int)e.nParam1, (int)e.nParam2);
            GC.KeepAlive(this);
        }

        private unsafe void presetDlg1_PresetDeleted(object sender, SimpleEventArgs e)
        {
            Module1.RemoveLinkedListItem(m_pPresetList, (int)e.nParam1);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Only the low eight bits of nParam1 reach StartContinuousPtz, since it is narrowed to a byte.
        /// </summary>
        private unsafe void presetDlg1_PtzStart(object sender, SimpleEventArgs e)
        {
            Module1.StartContinuousPtz(m_pLiveViewer, (byte)e.nParam1);
            GC.KeepAlive(this);
        }

        private unsafe void presetDlg1_PtzStop(object sender, EventArgs e)
        {
            Module1.StopContinuousPtz(m_pLiveViewer);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Passes pan and tilt from the event with zoom 0. ZoomSliderChanged makes the same SetPtzAbsolutePosition
        /// call with the three flags inverted and only the zoom value set.
        /// </summary>
        private unsafe void presetDlg1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            Module1.SetPtzAbsolutePosition(m_pLiveViewer, (int)e.nParam1, (int)e.nParam2, 0f, true, true, false);
            GC.KeepAlive(this);
        }

        private unsafe void presetDlg1_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            Module1.SetPtzAbsolutePosition(m_pLiveViewer, 0f, 0f, (int)e.nParam1, false, false, true);
            GC.KeepAlive(this);
        }

        private void presetDlg1_WindowRectDrawBegin(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The mouse handlers cast the event's coordinates to int and pass them to the base class's
        /// mouse PTZ methods; Begin also passes the width and height.
        /// </summary>
        private void presetDlg1_MousePtzMoveBegin(object sender, PositionEventArgs e)
        {
            MousePtzMoveBegin((int)e.nX1, (int)e.nY1, (int)e.nWidth, (int)e.nHeight);
        }

        private void presetDlg1_MousePtzMove(object sender, PositionEventArgs e)
        {
            MousePtzMove((int)e.nX1, (int)e.nY1);
        }

        private void presetDlg1_MousePtzMoveDone(object sender, PositionEventArgs e)
        {
            MousePtzDone();
        }

        private void presetDlg1_MousePtzWheel(object sender, SimpleEventArgs e)
        {
            MousePtzWheel((int)e.nParam1);
        }
    }
}
