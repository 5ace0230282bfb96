/*
 * Edits one camera's alarm settings beside a live video preview, using an AlarmDlg control that
 * fills the window. On open, the camera list is limited to what the user may see, the dialog's
 * header window is registered as a display, and the live viewer connects to the current camera.
 * Switching camera or pattern first copies the on-screen values back into the stored settings,
 * then refills the dialog for the new selection. Accept copies the values back, saves them to the
 * server and closes; cancel, lost access and a lost connection close without keeping them. Every
 * close passes through FormClosing twice, and only the second pass shuts the preview down.
 */
namespace ValroZo
{
    using DialogInterface;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;
    using GalraRo;
    using GarneNix;

    public partial class AlarmForm : CVstConfigCamForm
    {
        /// <summary>
        /// Child dialog that holds every control; the form forwards its button, camera and pattern
        /// events to the handlers below.
        /// </summary>
        private AlarmDlg alarmDlg1;
        private Container components;
        /// <summary>
        /// Pattern currently shown in the dialog. It is reset to 0 on open and on a camera switch,
        /// and alarmDlg1_PatternChanged compares against it to skip refills when the pattern did
        /// not change.
        /// </summary>
        private int m_nPatternNo;
        /// <summary>
        /// False until the first close request; AlarmForm_FormClosing runs the shutdown steps only
        /// on the second, posted close.
        /// </summary>
        private bool m_bClosing;
        /// <summary>
        /// Closed, when set, before the form cancels because access or the connection was lost.
        /// </summary>
        private Form m_pSubForm;

        public AlarmForm()
        {
            // Set only after initialization completes; if InitializeComponent throws, the finally
            // block disposes the half-built form before the exception leaves the constructor.
            bool flag = false;
            try
            {
                this.InitializeComponent();
                // In embedded mode the window shows no control box, and the child dialog is given
                // the same mode.
                base.ControlBox = !base.m_bEmbeddedMode;
                this.alarmDlg1.EmbeddedMode = base.m_bEmbeddedMode;
                this.m_bClosing = false;
                this.m_pSubForm = null;
                this.m_nPatternNo = 0;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeManaged()
        {
            this.Cleanup();
            Container components = this.components;
            if (components != null)
            {
                ((IDisposable) components).Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DisposeUnmanaged()
        {
            this.Cleanup();
        }

        /// <summary>
        /// Design values such as CameraCount 0x10 are replaced on open by LockUnavailableCameras.
        /// </summary>
        private void InitializeComponent()
        {
            this.alarmDlg1 = new AlarmDlg();
            base.SuspendLayout();
            this.alarmDlg1.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.alarmDlg1.CameraCount = 0x10;
            this.alarmDlg1.EmbeddedMode = true;
            this.alarmDlg1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.alarmDlg1.Location = new Point(0, 0);
            this.alarmDlg1.Name = "alarmDlg1";
            this.alarmDlg1.Size = new Size(0x53d, 0x26e);
            this.alarmDlg1.TabIndex = 0;
            this.alarmDlg1.ButtonPattern += new EventHandler(this.alarmDlg1_ButtonPattern);
            this.alarmDlg1.ButtonAccept += new EventHandler(this.alarmDlg1_ButtonAccept);
            this.alarmDlg1.ButtonCancel += new EventHandler(this.alarmDlg1_ButtonCancel);
            this.alarmDlg1.PatternChanged += new SimpleEventHandler(this.alarmDlg1_PatternChanged);
            this.alarmDlg1.ButtonCamera += new SimpleEventHandler(this.alarmDlg1_ButtonCamera);
            SizeF ef = new SizeF(96f, 96f);
            base.AutoScaleDimensions = ef;
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.BackColor = GalraRoDefines.SkinColor.Bkg;
            Size size = new Size(960, 650);
            base.ClientSize = size;
            Size size2 = new Size(900, 480);
            this.MinimumSize = size2;
            base.Controls.Add(this.alarmDlg1);
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = false;
            this.SizeGripStyle = SizeGripStyle.Auto;
            base.Name = "AlarmForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "AlarmForm";
            base.Load += new EventHandler(this.AlarmForm_Load);
            base.FormClosing += new FormClosingEventHandler(this.AlarmForm_FormClosing);
            base.Resize += new EventHandler(this.AlarmForm_OnResize);
            base.ResizeBegin += new EventHandler(this.AlarmForm_OnResizeBegin);
            base.ResizeEnd += new EventHandler(this.AlarmForm_OnResizeEnd);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Runs the open sequence in order. Camera limits come first so that m_nCamNo is a
        /// permitted camera. The display is registered before EnterCamera so the preview has a
        /// window. Updates then start, and the dialog, hidden in AlarmForm_Load, is shown.
        /// </summary>
        protected override EErr OnFormOpened(EErr nConnectionResult)
        {
            this.m_nPatternNo = 0;
            this.LockUnavailableCameras();
            unsafe
            {
                // The display layer takes a raw window pointer, so the header video window handle
                // is converted to HWND__*.
                IntPtr headerVideoWnd = this.alarmDlg1.GetHeaderVideoWnd();
                HWND__* hwnd = (HWND__*)headerVideoWnd.ToPointer();
                base.DisplayWindowAdd(hwnd, false, true);
            }
            this.EnterCamera();
            base.StartUpdating();
            this.ResizeGUI();
            this.alarmDlg1.Visible = true;
            GC.KeepAlive(this);
            return nConnectionResult;
        }

        /// <summary>
        /// On lost access, warns the user, closes any sub form, and then leaves without keeping the
        /// edits.
        /// </summary>
        protected override void OnConfigAccessLost()
        {
            this.alarmDlg1.ShowMessageBox(base.m_sMsgAccessLost1, base.m_sMsgAccessLost2, 2L);
            Form form = this.m_pSubForm;
            if (form != null)
            {
                form.Close();
            }
            this.ButtonCancelInternal();
        }

        protected override void OnConnectionLost()
        {
            this.alarmDlg1.ShowMessageBox(base.m_sMsgConnectionLost1, base.m_sMsgConnectionLost2, 2L);
            Form form = this.m_pSubForm;
            if (form != null)
            {
                form.Close();
            }
            this.ButtonCancelInternal();
        }

        /// <summary>
        /// Disconnects with bKeepData false, so on-screen edits are dropped; Close then runs the
        /// two-pass FormClosing.
        /// </summary>
        private void ButtonCancelInternal()
        {
            base.ShowWaitCursor();
            this.LeaveCamera(false);
            base.Close();
        }

        private void Cleanup()
        {
        }

        /// <summary>
        /// Connects the live viewer to m_nCamNo with the stored connection and login settings,
        /// starts it, then fills the dialog for that camera and m_nPatternNo.
        /// </summary>
        private unsafe void EnterCamera()
        {
            NativeMethods.LiveViewerConnect(base.m_pLiveViewer, base.m_eNetworkType, base.m_pAddress, base.m_nPort, base.m_nCamNo, base.m_pUsername, base.m_pPassword, base.m_eRtspTunneling);
            NativeMethods.LiveViewerStart(base.m_pLiveViewer);
            this.FillGUI();
        }

        /// <summary>
        /// Disconnects the preview. With bKeepData true, the on-screen values are first copied back
        /// into the stored settings; the display is painted black either way.
        /// </summary>
        private unsafe void LeaveCamera(bool bKeepData)
        {
            NativeMethods.LiveViewerDisconnect(base.m_pLiveViewer);
            if (bKeepData)
            {
                this.RefreshFromGUI();
            }
            base.DisplayWindowPaintAllBlack();
        }

        private unsafe void SetCameraTypes()
        {
            // Always walks all 64 camera slots, whatever m_nCamCount is; each type is cut to its
            // low byte before it reaches the dialog.
            int num = 0;
            do
            {
                this.alarmDlg1.SetCameraType(num, (int) ((byte) NativeMethods.SystemConnectionGetCameraType(base.m_pSystemConnection, num)));
                num++;
            }
            while (num < 0x40);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Each camera gets two separate checks: it is locked when not allowed, while the visible
        /// count ends at the last available camera. Example: with 8 cameras and the last available
        /// one at index 5, CameraCount becomes 6; with none available, or m_nCamCount 0, it stays
        /// at 1.
        /// </summary>
        private unsafe void LockUnavailableCameras()
        {
            this.alarmDlg1.CameraCount = base.m_nCamCount;
            this.SetCameraTypes();
            // Replaces the requested camera with one the permission manager accepts, before that
            // camera is selected and connected.
            int num = NativeMethods.UserPermissionGetValidCamera(base.m_pUserPermissionManager, base.m_nCamNo);
            base.m_nCamNo = num;
            this.alarmDlg1.SelectCamera(num);
            int index = 0;
            int num3 = 0;
            if (0 < base.m_nCamCount)
            {
                do
                {
                    this.alarmDlg1.LockCamera(index, !NativeMethods.UserPermissionIsCameraAllowed(base.m_pUserPermissionManager, index));
                    if (NativeMethods.UserPermissionIsCameraAvailable(base.m_pUserPermissionManager, index))
                    {
                        num3 = index;
                    }
                    index++;
                }
                while (index < base.m_nCamCount);
            }
            this.alarmDlg1.CameraCount = num3 + 1;
            GC.KeepAlive(this);
        }

        private void ResizeGUI()
        {
            // The child fills the client area less 10 pixels of height, so the initial 960x650
            // client area gives 960x640.
            Size clientSize = base.ClientSize;
            clientSize.Height -= 10;
            this.alarmDlg1.Size = clientSize;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Maps a list index to a step in seconds: 0 gives 0, 1 gives 5, 9 gives 0x708 (1800), and
        /// anything above 12 gives 0x3840 (14400).
        /// </summary>
        private int MaxOccurrenceIndexToSeconds(int nIndex)
        {
            if (nIndex <= 0)
            {
                return 0;
            }
            if (nIndex <= 1)
            {
                return 5;
            }
            if (nIndex <= 2)
            {
                return 10;
            }
            if (nIndex <= 3)
            {
                return 15;
            }
            if (nIndex <= 4)
            {
                return 30;
            }
            if (nIndex <= 5)
            {
                return 60;
            }
            if (nIndex <= 6)
            {
                return 300;
            }
            if (nIndex <= 7)
            {
                return 600;
            }
            if (nIndex <= 8)
            {
                return 900;
            }
            if (nIndex <= 9)
            {
                return 0x708;
            }
            if (nIndex <= 10)
            {
                return 0xe10;
            }
            if (nIndex <= 11)
            {
                return 0x1c20;
            }
            if (nIndex <= 12)
            {
                return 0x2a30;
            }
            return 0x3840;
        }

        /// <summary>
        /// Inverse of MaxOccurrenceIndexToSeconds that rounds up to the next step: 20 seconds gives
        /// index 4, which maps back to 30. Values above 0x2a30 give 13.
        /// </summary>
        private int MaxOccurrenceSecondsToIndex(int nSeconds)
        {
            if (nSeconds <= 0)
            {
                return 0;
            }
            if (nSeconds <= 5)
            {
                return 1;
            }
            if (nSeconds <= 10)
            {
                return 2;
            }
            if (nSeconds <= 15)
            {
                return 3;
            }
            if (nSeconds <= 30)
            {
                return 4;
            }
            if (nSeconds <= 60)
            {
                return 5;
            }
            if (nSeconds <= 300)
            {
                return 6;
            }
            if (nSeconds <= 600)
            {
                return 7;
            }
            if (nSeconds <= 900)
            {
                return 8;
            }
            if (nSeconds <= 0x708)
            {
                return 9;
            }
            if (nSeconds <= 0xe10)
            {
                return 10;
            }
            if (nSeconds <= 0x1c20)
            {
                return 11;
            }
            if (nSeconds <= 0x2a30)
            {
                return 12;
            }
            return 13;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool A_0)
        {
            // For true, the return inside try still runs the finally, so base.Dispose(true) runs
            // and the unmanaged path below is skipped.
            if (A_0)
            {
                try
                {
                    this.DisposeManaged();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                this.DisposeUnmanaged();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Hides the dialog so it appears only once OnFormOpened has connected and sized it.
        /// </summary>
        private void AlarmForm_Load(object sender, EventArgs e)
        {
            this.alarmDlg1.Visible = false;
            this.LoadOemSkin();
        }

        /// <summary>
        /// The first close request is cancelled and posted again with BeginInvoke, so Close runs
        /// again after this handler returns. That second pass, with m_bClosing true, stops updates,
        /// disconnects without keeping data and removes the display windows.
        /// </summary>
        private void AlarmForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            base.ShowWaitCursor();
            if (this.m_bClosing)
            {
                base.StopUpdating();
                this.LeaveCamera(false);
                base.DisplayWindowRemoveAll();
                this.Cleanup();
            }
            else
            {
                this.m_bClosing = true;
                e.Cancel = true;
                base.BeginInvoke(new MethodInvoker(this.Close));
            }
        }

        /// <summary>
        /// LeaveCamera(true) must run before the save so the current on-screen values reach the
        /// stored settings. A failed save is reported, but the form still closes.
        /// </summary>
        private void alarmDlg1_ButtonAccept(object sender, EventArgs e)
        {
            base.ShowWaitCursor();
            this.LeaveCamera(true);
            if (base.SaveConfigToServer() != 0)
            {
                this.alarmDlg1.ShowMessageBox(base.m_sMsgSavingFailed1, base.m_sMsgSavingFailed2, 2L);
            }
            base.Close();
        }

        private void alarmDlg1_ButtonCancel(object sender, EventArgs e)
        {
            this.ButtonCancelInternal();
        }

        /// <summary>
        /// Keeps the current camera's edits, then switches. Camera numbers of 64 or more are
        /// clamped to 63 and the dialog's selection is moved to match. The new camera starts at
        /// pattern 0.
        /// </summary>
        private void alarmDlg1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            base.ShowWaitCursor();
            this.LeaveCamera(true);
            int nParam = (int) e.nParam1;
            if (nParam >= 0x40)
            {
                nParam = 0x3f;
                this.alarmDlg1.SelectCamera(0x3f);
            }
            base.m_nCamNo = nParam;
            this.m_nPatternNo = 0;
            this.EnterCamera();
            base.HideWaitCursor();
        }

        /// <summary>
        /// Order matters: edits are written back under the old m_nPatternNo before it changes;
        /// otherwise they would land in the new pattern.
        /// </summary>
        private void alarmDlg1_PatternChanged(object sender, SimpleEventArgs e)
        {
            int pattern = this.alarmDlg1.GetPattern();
            if (this.m_nPatternNo != pattern)
            {
                this.RefreshFromGUI();
                this.m_nPatternNo = pattern;
                this.FillGUI();
            }
        }

        private void AlarmForm_OnResize(object sender, EventArgs e)
        {
            this.ResizeGUI();
        }

        /// <summary>
        /// Besides resizing, tells the dialog that a drag resize has started; AlarmForm_OnResizeEnd
        /// tells it the drag has ended.
        /// </summary>
        private void AlarmForm_OnResizeBegin(object sender, EventArgs e)
        {
            this.ResizeGUI();
            this.alarmDlg1.ResizeBegin();
            GC.KeepAlive(this);
        }

        private void AlarmForm_OnResizeEnd(object sender, EventArgs e)
        {
            this.ResizeGUI();
            this.alarmDlg1.ResizeEnd();
            GC.KeepAlive(this);
        }
    }
}
