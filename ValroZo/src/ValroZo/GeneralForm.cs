/*
 * Runs the general camera settings dialog. A GeneralDlg control raises button and selection
 * events, and the handlers here move data between that control and the connection state inherited
 * from the base form. Every camera switch, accept or cancel first calls LeaveCamera, which stops
 * the live viewer and can read edits back from the GUI. Going back to a camera always goes through
 * EnterCamera, which points the viewer at the server, restarts it, refills the GUI and requests
 * the video source again. Closing takes two passes, so teardown runs from a posted Close rather
 * than inside the first FormClosing. The constructor creates a native validator, and Cleanup runs
 * from both dispose paths and from the final close pass.
 */
namespace ValroZo
{
    using DialogInterface;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class GeneralForm : CDorrezoConfigCamForm
    {
        /// <summary>
        /// False until the first FormClosing. That first pass sets it and reposts Close, and the
        /// second pass, seeing true, does the teardown.
        /// </summary>
        private bool m_bClosing;
        private int m_nMaxPtzCameraCount;
        private int m_nMaxTrackingCameraCount;
        /// <summary>
        /// The constructor sets this to 64. LockUnavailableCameras shows no more cameras than this.
        /// </summary>
        private int m_nConfigurableCamCount;
        private string m_sMsgInvalidSource1;
        private string m_sMsgInvalidSource2;
        private string m_sMsgSameSource1;
        private string m_sMsgSameSource2;
        private string m_sMsgInvalidPort1;
        private string m_sMsgInvalidPort2;
        private string m_sMsgInvalidProtocol1;
        private string m_sMsgInvalidProtocol2;
        private string m_sMsgInvalidProtocol3;
        private string m_sMsgInvalidCamId1;
        private string m_sMsgInvalidCamId2;
        private string m_sMsgTooManyCameras;
        private string m_sMsgTooManyPtz;
        private string m_sMsgTooManyFixed;
        private string m_sMsgTooManyRecord;
        private string m_sLabelCaptureNone;
        private string m_sLabelBrandGeneric;
        private string m_sLabelMjpeg;
        private string m_sLabelMpeg4Tcp;
        private string m_sLabelMpeg4Udp;
        private string m_sLabelSameAsSource;
        private string m_sMsgSamePortAsAlarm1;
        private string m_sMsgSamePortAsAlarm2;
        private IContainer components;
        private GeneralDlg generalDlg1;
        private VideoAdjustForm m_pVideoAdjustForm;
        private unsafe CLinkedList* m_pVideoSourceList;
        /// <summary>
        /// Native validator created in the constructor and queried by GetMaxCameraCount in health
        /// or IoT mode. It stays null if the raw allocation returned null.
        /// </summary>
        private unsafe CConfigServerValidator* m_pConfigValidator;
        private Form m_pSubForm;

        public unsafe GeneralForm()
        {
            this.m_nConfigurableCamCount = 0x40;
            // flag is set only at the end of the try, so any exception during construction makes
            // the finally dispose the base instead of leaving a half-built form.
            bool flag = false;
            try
            {
                this.InitializeComponent();
                this.ControlBox = !base.m_bEmbeddedMode;
                this.generalDlg1.EmbeddedMode = base.m_bEmbeddedMode;
                this.m_bClosing = false;
                this.m_pSubForm = null;
                this.m_pVideoAdjustForm = null;
                this.m_pVideoSourceList = null;
                // Raw native allocation of 0x38 bytes, and the same size is handed to
                // Native.delete if construction fails.
                CConfigServerValidator* validator = (CConfigServerValidator*) Native.@new(0x38UL);
                // Both branches set flag2, so the delete in the finally runs only when
                // ConstructConfigServerValidator throws.
                bool flag2 = false;
                try
                {
                    CConfigServerValidator* validatorRef;
                    if (validator != null)
                    {
                        validatorRef = Imports.ConstructConfigServerValidator(validator);
                        flag2 = true;
                    }
                    else
                    {
                        validatorRef = null;
                        flag2 = true;
                    }
                    this.m_pConfigValidator = validatorRef;
                }
                finally
                {
                    if (!flag2)
                    {
                        Native.delete(validator, 0x38UL);
                    }
                }
                this.m_nMaxPtzCameraCount = 0;
                this.m_nMaxTrackingCameraCount = 0;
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

        /// <summary>
        /// This is the Dispose(true) path: Cleanup runs first, then the designer container is
        /// disposed.
        /// </summary>
        private void DisposeManaged()
        {
            this.Cleanup();
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The finalizer path runs only Cleanup and leaves managed components alone.
        /// </summary>
        private void DisposeNative()
        {
            this.Cleanup();
        }

        /// <summary>
        /// Cancelling discards edits: LeaveCamera(false) stops the viewer without reading the GUI,
        /// and then Close starts the two-pass close.
        /// </summary>
        private void ButtonCancelInternal()
        {
            this.ShowWaitCursor();
            this.LeaveCamera(false);
            this.Close();
        }

        /// <summary>
        /// The server, port, credentials and tunnelling mode all come from base fields, so
        /// base.m_nCamNo and the connection data must be set before this is called. The viewer
        /// starts before FillGUI, and then the video source is requested with initValues true.
        /// </summary>
        private unsafe void EnterCamera()
        {
            Imports.LiveViewerSetServer(base.m_pLiveViewer, base.m_eNetworkType, base.m_pAddress, base.m_nPort, 0, base.m_pUsername, base.m_pPassword, base.m_eRtspTunneling);
            Imports.LiveViewerStart(base.m_pLiveViewer);
            this.FillGUI();
            this.RequestChangeVideoSource(true);
        }

        /// <summary>
        /// With bKeepData true, GUI edits are copied back through RefreshFromGUI after the viewer
        /// has stopped. With false they are thrown away, as happens on cancel and close.
        /// </summary>
        private unsafe void LeaveCamera(bool bKeepData)
        {
            Imports.LiveViewerStop(base.m_pLiveViewer);
            if (bKeepData)
            {
                this.RefreshFromGUI();
            }
        }

        /// <summary>
        /// Rebuilds the profile list: three MJPEG entries under ids 12, 14 and 15, then sixteen
        /// numbered entries under id 0x17, whose text OnStreamProfilesReceived later replaces.
        /// </summary>
        private void FillVideoFormats()
        {
            this.generalDlg1.ClearStreamProfileList();
            this.generalDlg1.AddStreamProfile(12, this.m_sLabelMjpeg);
            this.generalDlg1.AddStreamProfile(14, this.m_sLabelMjpeg);
            this.generalDlg1.AddStreamProfile(15, this.m_sLabelMjpeg);
            for (int i = 1; i <= 0x10; i++)
            {
                // "d2" pads to two digits, so i = 3 gives "#03" and i = 16 gives "#16".
                this.generalDlg1.AddStreamProfile(0x17, "#" + i.ToString("d2"));
            }
            // Ids 0x15 and 0x17 are registered as the RTSP and ONVIF protocols, and both are
            // marked as not supporting a stream ID.
            this.generalDlg1.SetProtocolSupportStreamID(0x17, false);
            this.generalDlg1.SetRtspProtocolId(0x15);
            this.generalDlg1.SetOnvifProtocolId(0x17);
            this.generalDlg1.SetProtocolSupportStreamID(0x15, false);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Any value other than serial maps to network, so the two enums need not match member for
        /// member.
        /// </summary>
        private ECamConnectionTypeX ConvertType(BriveVan.ECamConnectionType eType)
        {
            if (eType == BriveVan.ECamConnectionType.DORREZO_CON_SERIAL)
            {
                return ECamConnectionTypeX.DORREZO_CON_SERIAL;
            }
            return ECamConnectionTypeX.DORREZO_CON_NETWORK;
        }

        private BriveVan.ECamConnectionType ConvertType(ECamConnectionTypeX eType)
        {
            if (eType == ECamConnectionTypeX.DORREZO_CON_SERIAL)
            {
                return BriveVan.ECamConnectionType.DORREZO_CON_SERIAL;
            }
            return BriveVan.ECamConnectionType.DORREZO_CON_NETWORK;
        }

        /// <summary>
        /// A direct cast, so ECamType members must share numeric values with ECameraType. A static
        /// camera flagged as thermal becomes DORREZO_FIXED_THERMAL instead.
        /// </summary>
        private BriveVan.ECameraType ConvertType(ECamType eCamType, bool bThermal)
        {
            BriveVan.ECameraType type = (BriveVan.ECameraType) eCamType;
            if ((eCamType == ECamType.DORREZO_STATIC) && bThermal)
            {
                type = BriveVan.ECameraType.DORREZO_FIXED_THERMAL;
            }
            return type;
        }

        /// <summary>
        /// Every value at or above DORREZO_FIXED_THERMAL sets *bThermal and yields
        /// DORREZO_STATIC. Because the comparison is unsigned, a negative value also takes that
        /// branch, and lower values cast straight through. bThermal must point to writable memory.
        /// </summary>
        private unsafe ECamType ConvertType(BriveVan.ECameraType eCameraType, bool* bThermal)
        {
            *bThermal = false;
            if ((uint) eCameraType >= (uint) BriveVan.ECameraType.DORREZO_FIXED_THERMAL)
            {
                *bThermal = true;
                return ECamType.DORREZO_STATIC;
            }
            return ((ECamType) eCameraType);
        }

        /// <summary>
        /// The first pass cancels and posts another Close through BeginInvoke, so teardown happens
        /// after this event returns. The second pass stops updates, stops the viewer without
        /// keeping data, removes every display window and runs Cleanup.
        /// </summary>
        private void GeneralForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.ShowWaitCursor();
            if (!this.m_bClosing)
            {
                this.m_bClosing = true;
                e.Cancel = true;
                this.BeginInvoke(new MethodInvoker(this.Close));
            }
            else
            {
                this.StopUpdating();
                this.LeaveCamera(false);
                this.DisplayWindowRemoveAll();
                this.Cleanup();
            }
        }

        /// <summary>
        /// The dialog starts hidden. In health mode the client area is resized to the dialog width
        /// and to the height GetDlgHeight reports.
        /// </summary>
        private void GeneralForm_Load(object sender, EventArgs e)
        {
            this.generalDlg1.Visible = false;
            this.LoadOemSkin();
            if (base.m_bHealthMode)
            {
                base.ClientSize = new System.Drawing.Size(this.generalDlg1.Width, this.generalDlg1.GetDlgHeight());
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The viewer is stopped and the GUI read back before validating. If validation fails, the
        /// same camera is entered again so editing can go on. If it passes, the form saves and
        /// closes; when the save does not report success it shows an error box and still closes.
        /// </summary>
        private void generalDlg1_ButtonAccept(object sender, EventArgs e)
        {
            this.ShowWaitCursor();
            this.LeaveCamera(true);
            if (!this.ValidateData())
            {
                this.EnterCamera();
                base.HideWaitCursor();
            }
            else
            {
                if (this.SaveConfigToServer() != EErr.DORREZO_OPERATION_SUCCESS)
                {
                    this.generalDlg1.ShowMessageBox(this.m_sMsgSavingFailed1, this.m_sMsgSavingFailed2, 2);
                }
                this.Close();
            }
        }

        private unsafe void generalDlg1_ButtonDiscovery(object sender, EventArgs e)
        {
            Imports.StartCameraDiscovery(base.m_pSystemConnection);
            GC.KeepAlive(this);
        }

        private void generalDlg1_CaptureTypeChanged(object sender, EventArgs e)
        {
            this.RequestChangeVideoSource(true);
        }

        private void generalDlg1_ButtonCancel(object sender, EventArgs e)
        {
            this.ButtonCancelInternal();
        }

        /// <summary>
        /// Edits for the current camera are kept before switching. A camera number of 64 or more is
        /// clamped to 63 and the selector is moved to match, so nParam1 = 70 selects camera 63.
        /// </summary>
        private void generalDlg1_ButtonCamera(object sender, GarneNix.SimpleEventArgs e)
        {
            this.ShowWaitCursor();
            this.LeaveCamera(true);
            int nCamNo = (int) e.nParam1;
            if (nCamNo >= 0x40)
            {
                nCamNo = 0x3f;
                this.generalDlg1.SelectCamera(0x3f);
            }
            base.m_nCamNo = nCamNo;
            this.EnterCamera();
            this.HideWaitCursor();
        }

        /// <summary>
        /// nParam1 == 1 asks for the source change without reinitialising values, and any other
        /// value reinitialises them.
        /// </summary>
        private void generalDlg1_VideoSourceChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            bool initValues = true;
            if (e.nParam1 == 1L)
            {
                initValues = false;
            }
            this.RequestChangeVideoSource(initValues);
        }

        private void generalDlg1_ButtonConnectCamera(object sender, EventArgs e)
        {
            this.RequestChangeVideoSource(true);
        }

        /// <summary>
        /// The visible count is min(base count, 64), and in health or IoT mode it is also capped by
        /// the validator. For example, 100 cameras with a limit of 16 shows 16. The current camera
        /// is replaced by whatever GetAccessibleCamera returns, and every visible camera without
        /// access is locked.
        /// </summary>
        private unsafe void LockUnavailableCameras()
        {
            int num = base.m_nCamCount;
            int num2 = this.m_nConfigurableCamCount;
            int nCamCount = (num <= num2) ? num : num2;
            if (base.m_bHealthMode || base.m_bIotMode)
            {
                num2 = Imports.GetMaxCameraCount(this.m_pConfigValidator);
                nCamCount = (nCamCount <= num2) ? nCamCount : num2;
            }
            this.generalDlg1.CameraCount = nCamCount;
            this.SetCameraTypes();
            num2 = Imports.GetAccessibleCamera(base.m_pUserPermissionManager, base.m_nCamNo);
            base.m_nCamNo = num2;
            this.generalDlg1.SelectCamera(num2);
            for (int i = 0; i < nCamCount; i++)
            {
                bool isLocked = !Imports.HasCameraAccess(base.m_pUserPermissionManager, i);
                this.generalDlg1.LockCamera(i, isLocked);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reuses the accept button path, passing null sender and args, which that handler reads
        /// neither of.
        /// </summary>
        protected override void OnAccept()
        {
            this.generalDlg1_ButtonAccept(null, null);
        }

        /// <summary>
        /// After the message box, the shutdown cascades: the video adjust form cancels, any sub
        /// form and the dialog's sub forms close, and this form cancels without keeping edits.
        /// </summary>
        protected override void OnConfigAccessLost()
        {
            this.generalDlg1.ShowMessageBox(this.m_sMsgAccessLost1, this.m_sMsgAccessLost2, 2);
            VideoAdjustForm form = this.m_pVideoAdjustForm;
            if (form != null)
            {
                form.OnConfigAccessLost();
            }
            Form form2 = this.m_pSubForm;
            if (form2 != null)
            {
                form2.Close();
            }
            this.generalDlg1.CloseSubForms();
            this.ButtonCancelInternal();
        }

        /// <summary>
        /// The same cascade as OnConfigAccessLost, but with the connection-lost message.
        /// </summary>
        protected override void OnConnectionLost()
        {
            this.generalDlg1.ShowMessageBox(this.m_sMsgConnectionLost1, this.m_sMsgConnectionLost2, 2);
            VideoAdjustForm form = this.m_pVideoAdjustForm;
            if (form != null)
            {
                form.OnConnectionLost();
            }
            Form form2 = this.m_pSubForm;
            if (form2 != null)
            {
                form2.Close();
            }
            this.generalDlg1.CloseSubForms();
            this.ButtonCancelInternal();
        }

        /// <summary>
        /// Empty override, so received frames are not processed by this form.
        /// </summary>
        protected override unsafe void OnReceiveFrame(byte* pBuffer, int nBufSize, int nWidth, int nHeight, DorrezoServerDefines.EErr eFrameErrorNo, DorrezoObjectArray* pObjectArray, DorrezoCommon.EPixelFormat ePixelFormat)
        {
        }

        /// <summary>
        /// sDescArray must hold at least nCount entries. For nCount = 3, slots 0 to 2 take the
        /// received text and slots 3 to 15 are blanked.
        /// </summary>
        protected override void OnStreamProfilesReceived(int nCount, string[] sDescArray)
        {
            for (int i = 0; i < nCount; i++)
            {
                this.generalDlg1.SetStreamProfileDesc(0x17, i, sDescArray[i]);
            }
            for (int j = nCount; j < 0x10; j++)
            {
                this.generalDlg1.SetStreamProfileDesc(0x17, j, "");
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Sets a type for all 64 selector slots regardless of how many are visible, always passing
        /// bThermal false, so no slot is reported as thermal.
        /// </summary>
        private unsafe void SetCameraTypes()
        {
            for (int i = 0; i < 0x40; i++)
            {
                this.generalDlg1.SetSelectorCameraType(i, this.ConvertType(Imports.GetCameraType(base.m_pSystemConnection, i), false));
            }
            GC.KeepAlive(this);
        }

        private void InitializeComponent()
        {
            this.generalDlg1 = new GeneralDlg();
            base.SuspendLayout();
            this.generalDlg1.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.generalDlg1.BaudRate = 4;
            this.generalDlg1.CameraCount = 0x10;
            this.generalDlg1.CameraID = 1;
            this.generalDlg1.CameraName = "Camera";
            this.generalDlg1.DataBits = 3;
            this.generalDlg1.FlowControl = 2;
            this.generalDlg1.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.generalDlg1.Location = new System.Drawing.Point(0, 0);
            this.generalDlg1.Name = "generalDlg1";
            this.generalDlg1.NetworkAddress = "192.168.1.25";
            this.generalDlg1.NetworkDataPort = 0xfa0;
            this.generalDlg1.NetworkPassword = "root";
            this.generalDlg1.NetworkPort = 80;
            this.generalDlg1.NetworkUsername = "root";
            this.generalDlg1.Parity = 2;
            this.generalDlg1.Port = 0;
            this.generalDlg1.Size = new System.Drawing.Size(0x32c, 0x21f);
            this.generalDlg1.StopBits = 0;
            this.generalDlg1.TabIndex = 0;
            this.generalDlg1.ButtonCancel += new EventHandler(this.generalDlg1_ButtonCancel);
            this.generalDlg1.CaptureTypeChanged += new EventHandler(this.generalDlg1_CaptureTypeChanged);
            this.generalDlg1.ButtonConnectCamera += new EventHandler(this.generalDlg1_ButtonConnectCamera);
            this.generalDlg1.ButtonDiscovery += new EventHandler(this.generalDlg1_ButtonDiscovery);
            this.generalDlg1.ButtonCamera += new GarneNix.SimpleEventHandler(this.generalDlg1_ButtonCamera);
            this.generalDlg1.ButtonCameraAdvanced += new EventHandler(this.generalDlg1_ButtonCameraAdvanced);
            this.generalDlg1.ButtonAdjust += new EventHandler(this.generalDlg1_ButtonAdjust);
            this.generalDlg1.VideoSourceChanged += new GarneNix.SimpleEventHandler(this.generalDlg1_VideoSourceChanged);
            this.generalDlg1.ButtonAccept += new EventHandler(this.generalDlg1_ButtonAccept);
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.BackColor = GalraRoDefines.SkinColor.Bkg;
            base.ClientSize = new System.Drawing.Size(0x328, 0x223);
            base.Controls.Add(this.generalDlg1);
            base.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "GeneralForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "GeneralForm";
            base.Load += new EventHandler(this.GeneralForm_Load);
            base.FormClosing += new FormClosingEventHandler(this.GeneralForm_FormClosing);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// true runs DisposeManaged and false runs the native-only path. base.Dispose runs in a
        /// finally with the same flag, so it runs even after the early return.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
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
                this.DisposeNative();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
