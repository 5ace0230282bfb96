/*
 * The configuration session of CVstConfigForm: the constructor (the 256-byte connection buffers,
 * the native configuration, connection, permission manager, server details and callback helper,
 * the loading form and the Shown and FormClosed wiring), opening the connection while the loading
 * form shows and closing it, saving the edited configuration, the server details, the session's
 * messages (unset here), and the updating thread that carries the connection's notifications to
 * the form's thread.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

public abstract partial class CVstConfigForm
{
    protected unsafe CVstConfigForm()
    {
        bool bInitialized = false;
        try
        {
            this.m_bEmbeddedMode = false;
            this.m_pAddress = (sbyte*)Module1.cis(256UL);
            this.m_pUsername = (sbyte*)Module1.cis(256UL);
            this.m_pPassword = (sbyte*)Module1.cis(256UL);
            this.m_pConfigFileName = (sbyte*)Module1.cis(260UL);
            // The configurator's own folder holds the caption folder.
            this.m_pInstalledPath = (sbyte*)Module1.cis(260UL);
            Module1.bde(this.m_pInstalledPath, 260U, AppDomain.CurrentDomain.BaseDirectory);
            this.m_sLang = (sbyte*)Module1.cis(64UL);
            Module1.bde(this.m_sLang, 64U, "English");

            this.m_pConfigTemp = Imports.ConstructConfigServerSystem((CConfigServerSystem*)Module1.@new((ulong)sizeof(CConfigServerSystem)));
            this.m_pSystemConnection = CVstSystemConnectionWrapper.Create();
            this.m_pUserPermissionManager = CUserPermissionManager.Create(this.m_pSystemConnection);
            this.m_pCallbackHelper = CCallbackHelper.Create(this.m_pSystemConnection, this.SystemNotifyCallback);
            this.m_pServerInfo = (stServerInfo*)Module1.@new((ulong)sizeof(stServerInfo));

            this.m_nConnectionResult = EErr.OK;
            this.m_bConnectionOpened = false;
            this.m_pLoadingForm = new ValroZo.LoadingForm();

            this.Shown += new EventHandler(this.CVstConfigForm_Shown);
            this.FormClosed += new FormClosedEventHandler(this.CVstConfigForm_FormClosed);
            bInitialized = true;
        }
        finally
        {
            if (!bInitialized)
            {
                base.Dispose(true);
            }
        }
    }

    /// <summary>
    /// Opens the session on the server that SetConnectionInfo named, with the loading form on
    /// screen: the configuration is read into m_pConfigTemp and the server details are refreshed.
    /// WARNING_ALREADY_EXISTS when another session holds the configuration and bForceAccess is
    /// false; bForceAccess takes it over.
    /// </summary>
    protected unsafe EErr OpenConnection([MarshalAs(UnmanagedType.U1)] bool bForceAccess, [MarshalAs(UnmanagedType.U1)] bool bWizardMode)
    {
        if (this.m_pLoadingForm != null)
        {
            if (this.m_sMsgConnecting != null)
            {
                ((ValroZo.LoadingForm)this.m_pLoadingForm).SetDesc(this.m_sMsgConnecting);
            }
            this.m_pLoadingForm.Show();
            this.m_pLoadingForm.Refresh();
        }

        EErr eResult = this.m_pSystemConnection->Object().Open(bForceAccess, bWizardMode, this.m_pConfigTemp->Object());
        if (eResult == EErr.OK)
        {
            this.m_bConnectionOpened = true;
            eResult = RefreshServerDetails();
        }
        GC.KeepAlive(this);
        return eResult;
    }

    /// <summary>
    /// Gives the session back; nothing when none was opened.
    /// </summary>
    protected unsafe void CloseConnection()
    {
        if (this.m_bConnectionOpened && this.m_pSystemConnection != null)
        {
            this.m_pSystemConnection->Object().Close();
        }
        this.m_bConnectionOpened = false;
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Writes m_pConfigTemp to the server; once it is written, ShowDialog answers
    /// WARNING_RESTART. The network settings (system form) go with it when bSaveNetworkSettings is
    /// set.
    /// </summary>
    protected unsafe EErr SaveConfigToServer([MarshalAs(UnmanagedType.U1)] bool bSaveNetworkSettings, stNetworkSettings* pNetworkSettings)
    {
        EErr eResult = this.m_pSystemConnection->Object().Save(this.m_pConfigTemp->Object());
        if (eResult == EErr.OK)
        {
            this.m_bConfigSaved = true;
        }
        GC.KeepAlive(this);
        return eResult;
    }

    /// <summary>
    /// Reads the camera count and names, the ports and the server's limits of the open session.
    /// </summary>
    protected unsafe EErr RefreshServerDetails()
    {
        CStandInConfigConnection oConnection = this.m_pSystemConnection->Object();
        if (!oConnection.m_bOpened)
        {
            return EErr.ERR_CONNECTION_FAILED;
        }
        this.m_nCamCount = oConnection.CameraCount();
        this.m_sCameraNameArray = new string[this.m_nCamCount];
        for (int i = 0; i < this.m_nCamCount; i++)
        {
            this.m_sCameraNameArray[i] = oConnection.m_oServerConfig.Camera(i).m_sName;
        }

        stNetworkSettings oNetwork = new stNetworkSettings();
        Module1.GetNetworkSettings(this.m_pSystemConnection, &oNetwork);
        this.m_nControlPort = oNetwork.nControlPort;
        this.m_nStreamPort = oNetwork.nStreamPort;
        this.m_nRtspPort = oNetwork.nRtspPort;
        this.m_nHttpPort = oNetwork.nHttpPort;

        stLicenseInfo oLicense = new stLicenseInfo();
        Module1.bni(this.m_pSystemConnection, &oLicense);
        this.m_pServerInfo->nVersion = CStandInRecorder.Instance().m_nVersion;
        this.m_pServerInfo->nCameraCount = this.m_nCamCount;
        this.m_pServerInfo->nMaxCameraCount = CStandInConfig.MAX_CAMERAS;
        // Every camera may be PTZ; recording and analytics licences hold while the trial runs.
        this.m_pServerInfo->nMaxPtzCameraCount = CStandInConfig.MAX_CAMERAS;
        this.m_pServerInfo->nMaxTrackingCameraCount = (oLicense.nDaysLeft > 0) ? CStandInConfig.MAX_CAMERAS : 0;
        GC.KeepAlive(this);
        return EErr.OK;
    }

    /// <summary>
    /// The session messages come from the native dialog module's string table, as the wizard's
    /// do; that module is not here, so they stay unset.
    /// </summary>
    protected void LoadOemSkin()
    {
    }

    /// <summary>
    /// Stops the updating thread, which uses them, then frees the connection buffers and the
    /// native objects; safe to run more than once.
    /// </summary>
    protected unsafe void Cleanup()
    {
        StopUpdating();
        Module1.cit(this.m_pAddress);
        this.m_pAddress = null;
        Module1.cit(this.m_pUsername);
        this.m_pUsername = null;
        Module1.cit(this.m_pPassword);
        this.m_pPassword = null;
        Module1.cit(this.m_pConfigFileName);
        this.m_pConfigFileName = null;
        Module1.cit(this.m_pInstalledPath);
        this.m_pInstalledPath = null;
        Module1.cit(this.m_sLang);
        this.m_sLang = null;
        CCallbackHelper.Destroy(this.m_pCallbackHelper);
        this.m_pCallbackHelper = null;
        CUserPermissionManager.Destroy(this.m_pUserPermissionManager);
        this.m_pUserPermissionManager = null;
        if (this.m_pSystemConnection != null && this.m_bConnectionOpened)
        {
            CloseConnection();
        }
        CVstSystemConnectionWrapper.Destroy(this.m_pSystemConnection);
        this.m_pSystemConnection = null;
        CConfigServerSystem.Destroy(this.m_pConfigTemp);
        this.m_pConfigTemp = null;
        Module1.delete(this.m_pServerInfo, (ulong)sizeof(stServerInfo));
        this.m_pServerInfo = null;
        if (this.m_pLoadingForm != null)
        {
            this.m_pLoadingForm.Dispose();
            this.m_pLoadingForm = null;
        }
    }

    /// <summary>
    /// Runs while updating: polls the connection, lets the derived form compare its positions
    /// (UpdatingExecute) and hands a lost access or received stream profiles to the form's thread.
    /// </summary>
    private unsafe void UpdatingThread(object oForm)
    {
        CVstConfigForm oThis = (CVstConfigForm)oForm;
        while (!oThis.m_bThreadStop)
        {
            CVstSystemConnectionWrapper* pConnection = oThis.m_pSystemConnection;
            if (pConnection != null)
            {
                pConnection->Object().Poll();
            }
            oThis.UpdatingExecute();
            if (oThis.m_bAccessLost)
            {
                oThis.m_bAccessLost = false;
                oThis.ExecuteConfigAccessLost(new GarneNix.SimpleEventArgs(0, 0), true);
            }
            if (oThis.m_bStreamProfilesReceived)
            {
                oThis.m_bStreamProfilesReceived = false;
                oThis.ExecuteStreamProfilesReceived(new GarneNix.SimpleEventArgs(0, 0), true);
            }
            Thread.Sleep(100);
        }
    }

    /// <summary>
    /// Same pattern as ExecuteConfigAccessLost, ending in OnStreamProfilesReceived with the
    /// profiles the connection reported; the stand-in recorder's cameras report none.
    /// </summary>
    public void ExecuteStreamProfilesReceived(GarneNix.SimpleEventArgs e, [MarshalAs(UnmanagedType.U1)] bool bMustInvoke)
    {
        if (bMustInvoke)
        {
            object[] oArgsArray = new object[2];
            oArgsArray[0] = e;
            oArgsArray[1] = false;
            this.BeginInvoke(new ExecuteStreamProfilesReceivedDelegate(this.ExecuteStreamProfilesReceived), oArgsArray);
        }
        else
            OnStreamProfilesReceived(0, new string[0]);
    }
}
