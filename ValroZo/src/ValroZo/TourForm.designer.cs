using System;
using System.Windows.Forms;

namespace ValroZo
{
    public partial class TourForm : CDorrezoConfigCamForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DialogInterface.TourDlg tourDlg1;

        private int m_nPatternNo;
        private unsafe CLinkedList* m_pTourPresetList;
        private unsafe CLinkedList* m_pPresetList;
        private unsafe CLinkedList* m_pPresetNumberList;
        private bool m_bClosing;
        private Form m_pSubForm;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    Cleanup();
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                else
                {
                    Cleanup();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tourDlg1 = new DialogInterface.TourDlg();
            this.SuspendLayout();
            // 
            // m_pTimer
            // 
            this.m_pTimer.Enabled = true;
            this.m_pTimer.Interval = 800;
            // 
            // tourDlg1
            // 
            this.tourDlg1.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.tourDlg1.CameraCount = 16;
            this.tourDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tourDlg1.Location = new System.Drawing.Point(0, 0);
            this.tourDlg1.Name = "tourDlg1";
            this.tourDlg1.Size = new System.Drawing.Size(864, 575);
            this.tourDlg1.TabIndex = 0;
            this.tourDlg1.SwitchOrder += new GarneNix.SimpleEventHandler(this.tourDlg1_SwitchOrder);
            this.tourDlg1.ButtonCancel += new System.EventHandler(this.tourDlg1_ButtonCancel);
            this.tourDlg1.ButtonCamera += new GarneNix.SimpleEventHandler(this.tourDlg1_ButtonCamera);
            this.tourDlg1.TourStop += new System.EventHandler(this.tourDlg1_TourStop);
            this.tourDlg1.ButtonPattern += new System.EventHandler(this.tourDlg1_ButtonPattern);
            this.tourDlg1.PatternChanged += new GarneNix.SimpleEventHandler(this.tourDlg1_PatternChanged);
            this.tourDlg1.ButtonAccept += new System.EventHandler(this.tourDlg1_ButtonAccept);
            this.tourDlg1.PresetDeleted += new GarneNix.SimpleEventHandler(this.tourDlg1_PresetDeleted);
            this.tourDlg1.PresetAdded += new GarneNix.StringEventHandler(this.tourDlg1_PresetAdded);
            this.tourDlg1.PresetTest += new GarneNix.SimpleEventHandler(this.tourDlg1_PresetTest);
            this.tourDlg1.TourTest += new System.EventHandler(this.tourDlg1_TourTest);
            // 
            // TourForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ClientSize = new System.Drawing.Size(862, 545);
            this.Controls.Add(this.tourDlg1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TourForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TourForm";
            this.Load += new System.EventHandler(this.TourForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TourForm_FormClosing);
            this.ResumeLayout(false);
        }
        #endregion

        #region LocalMethods

        public TourForm()
        {
            try
            {
                InitializeComponent();

                // Hide the control box if in embedded mode, because it is pointless then
                ControlBox = !m_bEmbeddedMode;

                // Pass widget embedded state to GUI
                tourDlg1.EmbeddedMode = m_bEmbeddedMode;

                m_bClosing = false;
                m_pSubForm = null; // Avoid crash when we close with sub form

                m_nPatternNo = 0;

                unsafe
                {
                    CLinkedList* pTourPresetList = (CLinkedList*)NativeMethods.@new((UInt32)System.Runtime.InteropServices.Marshal.SizeOf(typeof(CLinkedList)));
                    try
                    {
                        m_pTourPresetList = pTourPresetList != null ? NativeMethods.CLinkedList_CTor(pTourPresetList) : null;
                    }
                    catch
                    {
                        NativeMethods.delete((void*)pTourPresetList, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(CLinkedList)));
                        throw;
                    }
                    CLinkedList* pPresetList = (CLinkedList*)NativeMethods.@new((UInt32)System.Runtime.InteropServices.Marshal.SizeOf(typeof(CLinkedList)));
                    try
                    {
                        m_pPresetList = pPresetList != null ? NativeMethods.CLinkedList_CTor(pPresetList) : null;
                    }
                    catch
                    {
                        NativeMethods.delete((void*)pPresetList, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(CLinkedList)));
                        throw;
                    }
                    CLinkedList* pPresetNumberList = (CLinkedList*)NativeMethods.@new((UInt32)System.Runtime.InteropServices.Marshal.SizeOf(typeof(CLinkedList)));
                    try
                    {
                        m_pPresetNumberList = pPresetNumberList != null ? NativeMethods.CLinkedList_CTor(pPresetNumberList) : null;
                    }
                    catch
                    {
                        NativeMethods.delete((void*)pPresetNumberList, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(CLinkedList)));
                        throw;
                    }

                    NativeMethods.CLinkedList_Initialize((CLinkedList*)m_pTourPresetList, 32);
                    NativeMethods.CLinkedList_SetExportFunctions((CLinkedList*)m_pTourPresetList);

                    NativeMethods.CLinkedList_Initialize((CLinkedList*)m_pPresetList, System.Runtime.InteropServices.Marshal.SizeOf(typeof(stCfgFilePreset)));
                    NativeMethods.CLinkedList_SetExportFunctions((CLinkedList*)m_pPresetList);

                    NativeMethods.CLinkedList_Initialize((CLinkedList*)m_pPresetNumberList, System.Runtime.InteropServices.Marshal.SizeOf(typeof(int)));
                    NativeMethods.CLinkedList_SetExportFunctions((CLinkedList*)m_pPresetNumberList);
                }
            }
            catch
            {
                // Ensure it won't crash at garbage collection when constructor did not complete and Dispose() did not get called
                base.Dispose(true);
                throw;
            }

            GC.KeepAlive(this);
        }

        protected override EErr OnFormOpened(EErr nConnectionResult)
        {
            unsafe
            {
                m_nPatternNo = 0;

                LockUnavailableCameras();

                IntPtr pHeaderVideoWnd = IntPtr.Zero;

                // Create Live video

                IntPtr pTourDlg1VideoWnd = tourDlg1.GetVideoWnd();

                // No selection action in DorrezoLiveViewer player when left mouse key pressed
                HWND__* pTourDlg1VideoWndPTR;
                pTourDlg1VideoWndPTR = (HWND__*)pTourDlg1VideoWnd.ToPointer();
                DisplayWindowAdd(pTourDlg1VideoWndPTR, false, true);


                // Create Header video


                pHeaderVideoWnd = tourDlg1.GetHeaderVideoWnd();

                // No selection action in DorrezoLiveViewer player when left mouse key pressed
                HWND__* pHeaderVideoWndW;
                pHeaderVideoWndW = (HWND__*)pHeaderVideoWnd.ToPointer();
                DisplayWindowAdd(pHeaderVideoWndW, false, true);


                // Start video
                EnterCamera();

                StartUpdating();
                tourDlg1.Width = this.Width;
                tourDlg1.Visible = true;
            }

            GC.KeepAlive(this);

            return nConnectionResult; // For now, just propagate
        }

        protected override void OnConfigAccessLost()
        {
            tourDlg1.ShowMessageBox(m_sMsgAccessLost1, m_sMsgAccessLost2, (UInt32)GuiDefines.EMBOX.BOX2OK);

            unsafe
            {
                Form pSubForm = m_pSubForm;
                if (pSubForm != null)
                {
                    pSubForm.Close();
                }
            }


            ButtonCancelInternal();
        }

        protected override void OnConnectionLost()
        {
            tourDlg1.ShowMessageBox(m_sMsgConnectionLost1, m_sMsgConnectionLost2, (UInt32)GuiDefines.EMBOX.BOX2OK);

            unsafe
            {
                Form pSubForm = m_pSubForm;
                if (pSubForm != null)
                {
                    pSubForm.Close();
                }
            }

            ButtonCancelInternal();
        }

        private void ButtonCancelInternal()
        {
            ShowWaitCursor();

            TourStopInternal();
            LeaveCamera(false);

            Close();
        }

        unsafe private void TourStopInternal()
        {
            CDorrezoSystemConnectionWrapper* pSystemConnection = m_pSystemConnection;

            if (pSystemConnection != null)
            {
                NativeMethods.CDorrezoSystemConnectionWrapper_TourStop(pSystemConnection, m_nCamNo);
            }

            GC.KeepAlive(this);
        }

        unsafe private void EnterCamera()
        {
            NativeMethods.DorrezoLiveViewer_Attach(m_pLiveViewer, m_eNetworkType, m_pAddress, m_nPort, m_nCamNo,
                                        m_pUsername, m_pPassword, m_eRtspTunneling);

            NativeMethods.DorrezoLiveViewer_Initialize(m_pLiveViewer);
            FillGUI();
        }

        unsafe private void LeaveCamera(Boolean bKeepData)
        {
            NativeMethods.DorrezoLiveViewer_Detach(m_pLiveViewer);
            if (bKeepData)
            {
                RefreshFromGUI();
            }
            DisplayWindowPaintAllBlack();
        }
        // For GUI
        unsafe private void SetCameraTypes()
        {
            for (int i = 0; i < 64; i++)
            {
                tourDlg1.SetCameraType(i, (int)NativeMethods.CDorrezoSystemConnectionWrapper_GetOemType(m_pSystemConnection, i));
            }

            GC.KeepAlive(this);
        }

        // For GUI
        unsafe private void LockUnavailableCameras()
        {
            // Show the available cameras only
            int i, nNewCamCount = 0;
            tourDlg1.CameraCount = m_nCamCount;
            SetCameraTypes();

            // Mask out watchman if no license for it
            int nCamNo = NativeMethods.CDorrezoUserPermissionManager_GetAvailableCameraNo(m_pUserPermissionManager, m_nCamNo);
            m_nCamNo = nCamNo;
            tourDlg1.SelectCamera(nCamNo);

            // Count from bottom of list, leaving enough list entries
            // so any of the camera numbers can be selected
            for (i = 0; i < m_nCamCount; i++)
            {
                tourDlg1.LockCamera(i, !NativeMethods.CDorrezoUserPermissionManager_IsCameraAvailableForRolesAndNW(m_pUserPermissionManager, i));

                int nTmp = nNewCamCount;

                if (NativeMethods.CDorrezoUserPermissionManager_IsCameraAvailableForLicense(m_pUserPermissionManager, i))
                {
                    nTmp = i;
                }
                nNewCamCount = nTmp;
            }

            tourDlg1.CameraCount = nNewCamCount + 1;

            GC.KeepAlive(this);
        }

        unsafe private bool GetPresetName(int nIndex, sbyte* pName, int nDim)
        {
            stCfgFilePreset* pTmpTerm = (stCfgFilePreset*)NativeMethods.@new((UInt32)System.Runtime.InteropServices.Marshal.SizeOf(typeof(stCfgFilePreset)));
            bool bRet = false;

            // Get preset name from list
            if (NativeMethods.CLinkedList_GetElementValueAt((CLinkedList*)m_pPresetList, nIndex, (void*)pTmpTerm))
            {
                NativeMethods.strcpy_s(pName, (UInt32)nDim, pTmpTerm->strName);
                bRet = true;
            }
            NativeMethods.delete((void*)pTmpTerm, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(typeof(stCfgFilePreset)));

            GC.KeepAlive(this);

            return bRet;
        }

        unsafe private int GetNextTourPos(int nCurrentTourPos)
        {
            int nNextIndex = nCurrentTourPos + 1;
            if (nNextIndex >= NativeMethods.CLinkedList_GetSize((CLinkedList*)m_pTourPresetList))
            {
                nNextIndex = 0;
            }

            GC.KeepAlive(this);

            return nNextIndex;
        }

        private void TourForm_Load(object sender, EventArgs e)
        {
            tourDlg1.Visible = false;
            LoadOemSkin();
        }

        private void TourForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ShowWaitCursor();

            if (!m_bClosing)
            {
                // Closing but not finished yet.
                // Make window invisible immediately and schedule arrival
                // the real end of this window, where OPM is ended and
                // the parent window will be set to enabled again.
                // In this way, we avoid a black or gray window on the screen
                // and the window closes more fluently.
                m_bClosing = true;
                e.Cancel = true;
                this.BeginInvoke(new MethodInvoker(this.Close));
            }
            else
            {
                TourStopInternal();

                // Hide live window
                StopUpdating();
                LeaveCamera(false);
                DisplayWindowRemoveAll();
                Cleanup();
            }
        }

        private void tourDlg1_ButtonAccept(object sender, EventArgs e)
        {
            ShowWaitCursor();

            TourStopInternal();                 // Stop video, if predefined by specific test tour
            LeaveCamera(true);
            if (SaveConfigToServer() != 0)
            {
                tourDlg1.ShowMessageBox(m_sMsgSavingFailed1, m_sMsgSavingFailed2, (UInt32)GuiDefines.EMBOX.BOX2OK);
            }
            Close();
        }

        private void tourDlg1_ButtonCancel(object sender, EventArgs e)
        {
            ButtonCancelInternal();
        }

        private void tourDlg1_ButtonCamera(object sender, GarneNix.SimpleEventArgs e)
        {
            ShowWaitCursor();

            TourStopInternal();                 // Stop video, if predefined by specific test tour
            tourDlg1.SetTestTourButtonState(0);

            LeaveCamera(true);
            int nNewCam = (int)e.nParam1;

            if (nNewCam >= 64)
            {
                nNewCam = 63;
                tourDlg1.SelectCamera(63);
            }

            m_nCamNo = nNewCam;
            m_nPatternNo = 0;
            EnterCamera();
            HideWaitCursor();
        }

        private void tourDlg1_PatternChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            int nNewPattern = (int)e.nParam1;
            if (m_nPatternNo != nNewPattern)
            {
                TourStopInternal();                 // Stop video, if predefined by specific test tour
                tourDlg1.SetTestTourButtonState(0);
                RefreshFromGUI();
                m_nPatternNo = nNewPattern;
                FillGUI();
            }
        }

        unsafe private void tourDlg1_PresetDeleted(object sender, GarneNix.SimpleEventArgs e)
        {
            NativeMethods.CLinkedList_EraseXthElement((CLinkedList*)m_pTourPresetList, (int)e.nParam1);
            GC.KeepAlive(this);
        }

        unsafe private void tourDlg1_SwitchOrder(object sender, GarneNix.SimpleEventArgs e)
        {
            NativeMethods.CLinkedList_SwitchTwoElements((CLinkedList*)m_pTourPresetList, (int)e.nParam1, (int)e.nParam2);
            GC.KeepAlive(this);
        }

        private void tourDlg1_TourStop(object sender, EventArgs e)
        {
            TourStopInternal();
        }
        #endregion LocalMethods
    }
}
