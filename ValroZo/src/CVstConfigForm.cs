/*
 * Connects a configuration dialog to the server when it is first shown, asks before taking over a
 * configuration already in use, and reports a failure before closing. SetConnectionInfo supplies
 * the force-access and wizard flags that the Shown handler passes to OpenConnection, so it has to
 * run before the dialog is shown. ShowDialog turns the outcome into its return value:
 * WARNING_RESTART once the configuration was saved, otherwise the connection result. Derived forms
 * plug in through virtual hooks, and OnFormOpened can still reject an opened connection.
 * StartUpdating and StopUpdating run and join a worker thread, and Cleanup runs on close as well
 * as on dispose.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GalraRo;

public abstract partial class CVstConfigForm : Form
    {
        protected unsafe CConfigServerSystem* m_pConfigTemp;
        protected unsafe CUserPermissionManager* m_pUserPermissionManager;
        /// <summary>
        /// Connection wrapper that SetConnectionInfo hands to Module1.SetSystemConnectionInfo together with the
        /// connection settings.
        /// </summary>
        protected unsafe CVstSystemConnectionWrapper* m_pSystemConnection;
        /// <summary>
        /// Hidden by HideLoadingForm and shown again before a forced reconnect; it may be null, and
        /// every use here checks for that.
        /// </summary>
        protected Form m_pLoadingForm;
        /// <summary>
        /// Message strings come in pairs: the 1 string goes as the first argument of ShowMessageBox
        /// and the 2 string as the second.
        /// </summary>
        protected string m_sMsgAccessLost1;
        protected string m_sMsgAccessLost2;
        protected string m_sMsgConnectionLost1;
        protected string m_sMsgConnectionLost2;
        protected string m_sMsgConnectionFailed1;
        protected string m_sMsgConnectionFailed2;
        protected string m_sMsgLoadingConfig1;
        protected string m_sMsgLoadingConfig2;
        protected string m_sMsgSavingFailed1;
        protected string m_sMsgSavingFailed2;
        protected string m_sMsgConfigInUse1;
        protected string m_sMsgConfigInUse2;
        protected string m_sMsgInvalidBridgeCam1;
        protected string m_sMsgInvalidBridgeCam2;
        /// <summary>
        /// Single strings that ShowMessageError passes as the second argument, under the
        /// connection-failed first string.
        /// </summary>
        protected string m_sMsgInvalidUsername;
        protected string m_sMsgInvalidPassword;
        protected string m_sMsgInvalidDialog;
        protected string m_sMsgWrongVersion;
        protected string m_sMsgUnknownError;
        protected string m_sMsgConnecting;
        protected string m_sMsgUnsupportedFormat;
        protected IWin32Window m_oOwner;
        protected ENetworkType m_eNetworkType;
        /// <summary>
        /// SetConnectionInfo copies into these buffers with a size of 256, so each must have room
        /// for 256 bytes.
        /// </summary>
        protected unsafe sbyte* m_pAddress;
        protected int m_nPort;
        protected unsafe sbyte* m_pUsername;
        protected unsafe sbyte* m_pPassword;
        protected ERtspTunneling m_eRtspTunneling;
        protected int m_nCamCount;
        protected unsafe sbyte* m_pInstalledPath;
        protected unsafe sbyte* m_sLang;
        /// <summary>
        /// Passed to MsgBox.ShowModal for every message box this form shows.
        /// </summary>
        protected bool m_bEmbeddedMode;
        /// <summary>
        /// True from StartUpdating until StopUpdating; StopUpdating joins the thread only when this
        /// was set.
        /// </summary>
        protected bool m_bUpdating;
        protected int m_nControlPort;
        protected int m_nStreamPort;
        protected int m_nRtspPort;
        protected int m_nHttpPort;
        protected bool m_bHealthMode;
        protected bool m_bIotMode;
        /// <summary>
        /// Stored by SetConnectionInfo and used for the first OpenConnection attempt in the Shown
        /// handler.
        /// </summary>
        private bool m_bForceAccess;
        private bool m_bWizardMode;
        /// <summary>
        /// Set by SystemNotifyCallback when the server reports that configuration access was lost;
        /// m_bStreamProfilesReceived is set the same way when stream profiles arrive.
        /// </summary>
        private bool m_bAccessLost;

        protected string[] m_sCameraNameArray;
        private bool m_bStreamProfilesReceived;

        private bool m_bConnectionOpened;
        private unsafe sbyte* m_pConfigFileName;

        /// <summary>
        /// Holds the result of opening the connection and then of OnFormOpened; ShowDialog returns
        /// it unless the configuration was saved.
        /// </summary>
        private EErr m_nConnectionResult;
        private bool m_bConfigSaved;
        private unsafe CCallbackHelper* m_pCallbackHelper;
        private bool m_bThreadStop;
        /// <summary>
        /// Started by StartUpdating with this form as its argument and joined by StopUpdating.
        /// </summary>
        private Thread m_pUpdatingThread;
        protected unsafe stServerInfo* m_pServerInfo;

        /// <summary>
        /// These shapes match the Execute methods, so BeginInvoke can call those methods again with
        /// bMustInvoke set to false.
        /// </summary>
        public delegate void ExecuteConfigAccessLostDelegate(GarneNix.SimpleEventArgs e, [MarshalAs(UnmanagedType.U1)] bool bMustInvoke);
        public delegate void ExecuteConnectionLostDelegate(GarneNix.SimpleEventArgs e, [MarshalAs(UnmanagedType.U1)] bool bMustInvoke);
        public delegate void ExecuteStreamProfilesReceivedDelegate(GarneNix.SimpleEventArgs e, [MarshalAs(UnmanagedType.U1)] bool bMustInvoke);

        /// <summary>
        /// Both the disposing path and the finalizer path run Cleanup first; the finally blocks
        /// make sure the Form's own Dispose still runs if Cleanup throws.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    this.DisposeUnmanagedResources();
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
                    this.FinalizeResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// The FormClosed handler also runs Cleanup, so a form that is closed and then disposed
        /// runs it more than once.
        /// </summary>
        private void DisposeUnmanagedResources()
        {
            this.Cleanup();
        }

        private void FinalizeResources()
        {
            this.Cleanup();
        }

        public unsafe void SetConnectionInfo(ENetworkType eNetworkType, sbyte* pAddress, int nPort,
            sbyte* pUsername, sbyte* pPassword, ERtspTunneling eRtspTunneling, [MarshalAs(UnmanagedType.U1)] bool bForceAccess,
            [MarshalAs(UnmanagedType.U1)] bool bWizardMode, [MarshalAs(UnmanagedType.U1)] bool bHealthMode, [MarshalAs(UnmanagedType.U1)] bool bIotMode)
        {
            this.m_eNetworkType = eNetworkType;

            // strcpy_s copies each string into the form's own 256-byte buffer, so the stored
            // values do not depend on the caller's buffers.
            Module1.strcpy_s(this.m_pAddress, 256, pAddress);
            this.m_nPort = nPort;
            Module1.strcpy_s(this.m_pUsername, 256, pUsername);
            Module1.strcpy_s(this.m_pPassword, 256, pPassword);

            this.m_eRtspTunneling = eRtspTunneling;
            this.m_bForceAccess = bForceAccess;
            this.m_bWizardMode = bWizardMode;
            this.m_bHealthMode = bHealthMode;
            this.m_bIotMode = bIotMode;

            // Module1.SetSystemConnectionInfo receives the caller's pointers, not the form's copies.
            Module1.SetSystemConnectionInfo(this.m_pSystemConnection, eNetworkType, pAddress, nPort, pUsername, pPassword, false, false, true);
            // Keeps the form reachable until the native call has returned, so the finalizer cannot
            // run Cleanup while the native objects are in use.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Shows the dialog modally and reduces its outcome to one result. When the user declines
        /// to take over a configuration in use, m_nConnectionResult is OK.
        /// </summary>
        public virtual EErr ShowDialog(IWin32Window owner)
        {
            // Cleared first, so a save from an earlier showing of the same form does not change
            // this result.
            this.m_bConfigSaved = false;
            this.m_oOwner = owner;
            // Only this overload sets TopMost; the Shown handler clears it on every path.
            TopMost = true;

            // Blocks until the form closes; connecting, error messages and closing all happen in
            // the Shown handler meanwhile.
            base.ShowDialog(owner);

            if (this.m_bConfigSaved)
                return EErr.WARNING_RESTART;
            else
                return this.m_nConnectionResult;
        }

        public virtual EErr ShowDialog()
        {
            this.m_bConfigSaved = false;
            base.ShowDialog();

            if (this.m_bConfigSaved)
                return EErr.WARNING_RESTART;
            else
                return this.m_nConnectionResult;
        }

        protected virtual EErr OnFormOpened(EErr nConnectionResult) { return nConnectionResult; }

        protected virtual void UpdatingExecute() { }
        protected virtual void OnConfigAccessLost() { }
        protected virtual void OnConnectionLost() { }
        protected virtual void OnStreamProfilesReceived(int nCount, string[] sDescArray) { }

        protected void StartUpdating()
        {
            this.m_bUpdating = true;
            this.m_pUpdatingThread = new Thread(new ParameterizedThreadStart(UpdatingThread));
            this.m_pUpdatingThread.Start(this);
        }

        protected void StopUpdating()
        {
            // The flag is read before it is cleared, so Join runs only when StartUpdating started
            // a thread, and a second StopUpdating call does not join again.
            bool bCache = (this.m_bUpdating == true);
            this.m_bUpdating = false;
            this.m_bThreadStop = true;
            if (bCache)
                this.m_pUpdatingThread.Join();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Shorthand for the two-argument overload with false and no network settings.
        /// </summary>
        protected unsafe EErr SaveConfigToServer()
        {
            return SaveConfigToServer(false, null);
        }

        /// <summary>
        /// Returns the result of MsgBox.ShowModal; the Shown handler takes true as consent to take
        /// over a configuration in use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected bool ShowMessageBox(string sTitle, string sDescription, int nIcon)
        {
            bool bRet = MsgBox.ShowModal(sTitle, sDescription, nIcon, m_bEmbeddedMode);

            GC.KeepAlive(this);
            return bRet;
        }

        protected void ShowWaitCursor()
        {
            this.Cursor = Cursors.WaitCursor;
            this.UseWaitCursor = true;
        }

        protected void HideWaitCursor()
        {
            this.UseWaitCursor = false;
            this.Cursor = Cursors.Default;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Opens the connection once the form is on screen and decides whether the dialog stays
        /// open. If the configuration is in use, the user is asked: yes retries with forced access,
        /// and no closes the dialog with OK. Any other failure, from OpenConnection or from
        /// OnFormOpened, shows an error and closes, leaving the error code for ShowDialog to
        /// return.
        /// </summary>
        private unsafe void CVstConfigForm_Shown(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            // Paints the form before the synchronous OpenConnection call keeps the UI thread busy.
            this.Refresh();
            this.Activate();

            this.m_nConnectionResult = OpenConnection(this.m_bForceAccess, this.m_bWizardMode);
            if (this.m_nConnectionResult == EErr.WARNING_ALREADY_EXISTS)
            {
                HideLoadingForm();
                this.Activate();
                TopMost = false;

                if (ShowMessageBox(this.m_sMsgConfigInUse1, this.m_sMsgConfigInUse2, 1))
                {
                    // The loading form is shown again while the forced attempt runs.
                    if (this.m_pLoadingForm != null)
                    {
                        this.m_pLoadingForm.Show();
                        this.m_pLoadingForm.Refresh();
                    }
                    // The result of the forced attempt, including a new failure, goes through the
                    // checks below.
                    this.m_nConnectionResult = OpenConnection(true, this.m_bWizardMode);
                }
                else
                {
                    // Declining is not an error: OK is stored before closing, so ShowDialog
                    // returns OK unless the configuration was saved.
                    this.m_nConnectionResult = EErr.OK;
                    Close();
                    return;
                }
            }

            if (this.m_nConnectionResult != EErr.OK)
            {
                HideLoadingForm();
                this.Activate();
                TopMost = false;
                ShowMessageError(this.m_nConnectionResult);
                Close();
            }
            else
            {
                // The hook runs only after a successful connection, and a non-OK result from it is
                // handled like a connection failure.
                EErr eResult = this.OnFormOpened(EErr.OK);
                this.m_nConnectionResult = eResult;
                if (eResult != EErr.OK)
                {
                    HideLoadingForm();
                    this.Activate();
                    TopMost = false;
                    ShowMessageError(this.m_nConnectionResult);
                    Close();
                }
                else
                {
                    // Posted rather than called, so the loading form is hidden after this handler
                    // has returned.
                    this.BeginInvoke(new MethodInvoker(HideLoadingForm));
                    this.Activate();
                    TopMost = false;
                }
            }
        }

        private void CVstConfigForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The connection is closed before Cleanup runs.
            CloseConnection();
            Cleanup();
        }

        /// <summary>
        /// Hides the loading form if there is one, then brings this dialog to the foreground by
        /// passing its handle to SetForegroundWindow.
        /// </summary>
        private unsafe void HideLoadingForm()
        {
            if (this.m_pLoadingForm != null)
                this.m_pLoadingForm.Hide();

            IntPtr handle = this.Handle;
            Module1.SetForegroundWindow((HWND__*)handle.ToPointer());

            GC.KeepAlive(this);
        }

        /// <summary>
        /// The first argument passed to ShowMessageBox (sDescr) is the connection-failed string for
        /// every code except ERR_LICENSE_NOT_VALID; the second (sTitle) depends on the code. For
        /// example, ERR_PASSWORD_FAILED gives m_sMsgConnectionFailed1 with m_sMsgInvalidPassword,
        /// and an unlisted code gives m_sMsgUnknownError.
        /// </summary>
        private void ShowMessageError(EErr nConnectionResult)
        {
            string sDescr;
            string sTitle;

            sDescr = this.m_sMsgConnectionFailed1;
            switch (nConnectionResult)
            {
                case EErr.WARNING_ALREADY_EXISTS: sTitle = this.m_sMsgConfigInUse1; break;
                case EErr.ERR_CONNECTION_FAILED: sTitle = this.m_sMsgConnectionFailed2; break;
                case EErr.ERR_AUTHENTICATION_FAILED: sTitle = this.m_sMsgInvalidUsername; break;
                case EErr.ERR_PASSWORD_FAILED: sTitle = this.m_sMsgInvalidPassword; break;
                case EErr.ERR_UNSUPPORTED_PROTOCOL: sTitle = this.m_sMsgInvalidDialog; break;
                case EErr.ERR_INVALID_VERSION: sTitle = this.m_sMsgWrongVersion; break;
                // A license error replaces both strings with the bridge camera pair.
                case EErr.ERR_LICENSE_NOT_VALID: sDescr = this.m_sMsgInvalidBridgeCam1; sTitle = this.m_sMsgInvalidBridgeCam2; break;
                default: sTitle = this.m_sMsgUnknownError; break;
            }

            ShowMessageBox(sDescr, sTitle, 2);
        }

        /// <summary>
        /// Only records the event in a flag; the sub type and every other notify type are ignored.
        /// </summary>
        public void SystemNotifyCallback(ENotify nNotifyType, uint nNotifySubType)
        {
            switch ((byte)nNotifyType)
            {
                case (byte)ENotify.N_CONFIG_ACCESS_LOST: this.m_bAccessLost = true; break;
                case (byte)ENotify.N_STREAM_PROFILES: this.m_bStreamProfilesReceived = true; break;
            }
        }

        /// <summary>
        /// With bMustInvoke true, this method queues itself on the form's thread with false and
        /// returns at once, so OnConfigAccessLost runs there. With false, the hook runs on the
        /// caller's thread.
        /// </summary>
        public void ExecuteConfigAccessLost(GarneNix.SimpleEventArgs e, [MarshalAs(UnmanagedType.U1)] bool bMustInvoke)
        {
            if (bMustInvoke)
            {
                object[] oArgsArray = new object[2];
                oArgsArray[0] = e;
                oArgsArray[1] = false;
                this.BeginInvoke(new ExecuteConfigAccessLostDelegate(this.ExecuteConfigAccessLost), oArgsArray);
            }
            else
                OnConfigAccessLost();
        }

        /// <summary>
        /// Same pattern as ExecuteConfigAccessLost, ending in OnConnectionLost.
        /// </summary>
        public void ExecuteConnectionLost(GarneNix.SimpleEventArgs e, [MarshalAs(UnmanagedType.U1)] bool bMustInvoke)
        {
            if (bMustInvoke)
            {
                object[] oArgsArray = new object[2];
                oArgsArray[0] = e;
                oArgsArray[1] = false;
                this.BeginInvoke(new ExecuteConnectionLostDelegate(this.ExecuteConnectionLost), oArgsArray);
            }
            else
                OnConnectionLost();
        }
    }
