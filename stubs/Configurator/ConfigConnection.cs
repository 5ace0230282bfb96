/*
 * Stand-in for the configuration engine's system connection (CVstSystemConnectionWrapper), the
 * configuration record it fills (CConfigServerSystem), its validator, the user permission manager
 * and the callback helper of its notifications. The connection reaches only the stand-in recorder
 * of this machine (CStandInRecorder: its address and port, its users): opening checks the address,
 * the recorder's version, the user and the password, takes the configuration session (or reports
 * it in use) and reads the configuration; saving writes it back while the session is still this
 * connection's; Poll reports a session taken over by another connection (N_CONFIG_ACCESS_LOST).
 * The connection also gives the recorder's camera catalogue (brands, models, protocols by id).
 * The permission manager answers per camera from the user's rights (recorder.ini [Users]) and the
 * licence: a camera is available while it exists and the trial has not expired.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;

internal class CStandInConfigConnection
{
    /// <summary>
    /// Oldest recorder version a configurator session accepts.
    /// </summary>
    public const int MIN_SERVER_VERSION = 2920;

    public string m_sAddress = "";
    public int m_nPort;
    public string m_sUsername = "";
    public string m_sPassword = "";
    public CStandInUser m_oUser;
    public bool m_bOpened;
    public string m_sSessionId = "";
    /// <summary>
    /// The configuration as the recorder had it when the session opened or last saved.
    /// </summary>
    public CStandInConfig m_oServerConfig = new CStandInConfig();
    public Action<ENotify, uint> m_fnNotify;
    /// <summary>
    /// Brightness, contrast and saturation previewed per camera (SetVideoAdjustment); null while
    /// none is previewed.
    /// </summary>
    public int[][] m_oPreviewAdjust = new int[CStandInConfig.MAX_CAMERAS][];
    private bool m_bAccessLostSent;
    private DateTime m_oNextPoll = DateTime.MinValue;
    private readonly object m_oLock = new object();

    public EErr Open(bool bForceAccess, bool bWizardMode, CStandInConfig oConfig)
    {
        lock (m_oLock)
        {
            CStandInRecorder oRecorder = CStandInRecorder.Instance();
            if (!oRecorder.Answers(m_sAddress, m_nPort))
            {
                return EErr.ERR_CONNECTION_FAILED;
            }
            if (oRecorder.m_nVersion < MIN_SERVER_VERSION)
            {
                return EErr.ERR_INVALID_VERSION;
            }
            CStandInUser oUser = oRecorder.m_oUsers.Find(o => string.Equals(o.m_sName, m_sUsername, StringComparison.OrdinalIgnoreCase));
            if (oUser == null)
            {
                return EErr.ERR_AUTHENTICATION_FAILED;
            }
            if (oRecorder.Authenticate(m_sUsername, m_sPassword) == null)
            {
                return EErr.ERR_PASSWORD_FAILED;
            }
            if (CStandInConfig.SessionHolder().Length > 0 && !bForceAccess)
            {
                return EErr.WARNING_ALREADY_EXISTS;
            }
            m_sSessionId = Process.GetCurrentProcess().Id.ToString(CultureInfo.InvariantCulture) + ":" + Guid.NewGuid().ToString("N");
            CStandInConfig.SetSessionHolder(m_sSessionId);
            m_oUser = oUser;
            m_oServerConfig = CStandInConfig.Load();
            m_oServerConfig.CopyTo(oConfig);
            m_bOpened = true;
            m_bAccessLostSent = false;
            return EErr.OK;
        }
    }

    public void Close()
    {
        lock (m_oLock)
        {
            if (m_bOpened && CStandInConfig.SessionHolder() == m_sSessionId)
            {
                CStandInConfig.SetSessionHolder("");
            }
            m_bOpened = false;
        }
    }

    /// <summary>
    /// Writes the configuration; ERR once the session is no longer this connection's.
    /// </summary>
    public EErr Save(CStandInConfig oConfig)
    {
        lock (m_oLock)
        {
            if (!m_bOpened || CStandInConfig.SessionHolder() != m_sSessionId)
            {
                return EErr.ERR;
            }
            oConfig.Save();
            oConfig.CopyTo(m_oServerConfig);
            return EErr.OK;
        }
    }

    /// <summary>
    /// Checks the session about once a second and reports its loss once.
    /// </summary>
    public void Poll()
    {
        bool bLost = false;
        lock (m_oLock)
        {
            if (m_bOpened && !m_bAccessLostSent && DateTime.Now >= m_oNextPoll)
            {
                m_oNextPoll = DateTime.Now.AddSeconds(1);
                bLost = CStandInConfig.SessionHolder() != m_sSessionId;
                m_bAccessLostSent = bLost;
            }
        }
        if (bLost && m_fnNotify != null)
        {
            m_fnNotify(ENotify.N_CONFIG_ACCESS_LOST, 0u);
        }
    }

    public int CameraCount()
    {
        return m_oServerConfig.m_nCameraCount;
    }

    public ECamType CameraType(int nCamNo)
    {
        return (nCamNo >= 0 && nCamNo < m_oServerConfig.m_nCameraCount) ? (ECamType)m_oServerConfig.Camera(nCamNo).m_nType : 0;
    }

    /// <summary>
    /// The watchdog test is a command to the recorder; it is noted in its file with the time.
    /// </summary>
    public void TestWatchdog()
    {
        CStandInIniFile oIni = new CStandInIniFile(CStandInRecorder.FILE_NAME);
        oIni.Write("ConfigCommands", "WatchdogTest", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
        oIni.Save();
        CStandInRecorder.Reload();
    }

    /// <summary>
    /// Previews a video adjustment on a camera's live video; the flags tell which values change.
    /// </summary>
    public void SetVideoAdjustment(int nCamNo, bool bBrightness, int nBrightness, bool bContrast, int nContrast, bool bSaturation, int nSaturation)
    {
        if (nCamNo < 0 || nCamNo >= CStandInConfig.MAX_CAMERAS)
        {
            return;
        }
        int[] n = m_oPreviewAdjust[nCamNo] ?? new int[] { 50, 50, 75 };
        if (bBrightness)
        {
            n[0] = nBrightness;
        }
        if (bContrast)
        {
            n[1] = nContrast;
        }
        if (bSaturation)
        {
            n[2] = nSaturation;
        }
        m_oPreviewAdjust[nCamNo] = n;
    }

    #region Camera catalogue

    /// <summary>
    /// The brands the recorder drives: id, name, network camera, for PTZ cameras, for fixed ones
    /// (the catalogue the general dialog lists).
    /// </summary>
    public void Brands(Action<int, string, bool, bool, bool> fnAdd)
    {
        fnAdd(0, "Generic (Analog)", false, true, false);
        fnAdd(1, "Pelco", false, true, false);
        fnAdd(2, "Panasonic", true, true, false);
        fnAdd(3, "Elmo", false, true, false);
        fnAdd(4, "Sony", false, true, false);
        fnAdd(5, "Axis", true, true, false);
        fnAdd(5, "Axis", true, false, true);
        fnAdd(4, "Sony", false, false, true);
    }

    /// <summary>
    /// The models: brand id, model id, name, for PTZ cameras, for fixed ones.
    /// </summary>
    public void Models(Action<int, int, string, bool, bool> fnAdd)
    {
        fnAdd(2, 3, "Panamodel A", true, false);
        fnAdd(2, 5, "Panamodel C", true, false);
        fnAdd(2, 4, "Panamodel B", true, false);
        fnAdd(2, 6, "Panamodel D", true, false);
        fnAdd(1, 0, "Spectra III v1.13", true, false);
        fnAdd(1, 1, "Spectra III v1.1", true, false);
        fnAdd(1, 2, "Spectra III v1.2", true, false);
        fnAdd(4, 7, "Sony Comm Z", true, false);
        fnAdd(4, 8, "Sony Comm Y", true, false);
        fnAdd(4, 9, "Sony Comm X", true, false);
        fnAdd(4, 7, "Sony Comm Z", false, true);
        fnAdd(4, 8, "Sony Comm Y", false, true);
        fnAdd(5, 10, "AXa", true, false);
        fnAdd(5, 11, "AXb", true, false);
        fnAdd(5, 10, "AXa", false, true);
        fnAdd(5, 11, "AXb", false, true);
    }

    /// <summary>
    /// The protocols: model id, protocol id, name, absolute, relative and one-way absolute moves,
    /// camera reset, asynchronous, for PTZ cameras, for fixed ones.
    /// </summary>
    public void Protocols(Action<int, int, string, bool, bool, bool, bool, bool, bool, bool> fnAdd)
    {
        fnAdd(0, 0, "Pelco D", true, true, true, true, false, true, false);
        fnAdd(0, 1, "Pelco P", true, true, true, false, false, true, false);
        fnAdd(1, 0, "Pelco D", true, true, false, false, false, true, false);
        fnAdd(2, 0, "Pelco D", true, false, false, false, false, true, false);
        fnAdd(2, 1, "Pelco P", false, true, false, false, false, true, false);
        fnAdd(3, 2, "Panaprot A", true, true, false, false, false, true, false);
        fnAdd(4, 3, "Panaprot B", true, true, false, false, false, true, false);
        fnAdd(5, 2, "Panaprot A", true, true, false, false, false, true, false);
        fnAdd(6, 3, "Panaprot B", true, true, false, false, false, true, false);
        fnAdd(9, 4, "Ipela", false, true, false, true, false, true, false);
        fnAdd(9, 4, "Ipela", false, true, false, true, false, false, true);
        fnAdd(10, 5, "Axis proto", false, true, false, true, false, true, false);
        fnAdd(11, 5, "Axis proto", false, true, false, true, false, true, false);
        fnAdd(10, 5, "Axis proto", false, true, false, true, false, false, true);
        fnAdd(11, 5, "Axis proto", false, true, false, true, false, false, true);
    }

    #endregion

    #region Permissions

    private bool Licensed()
    {
        int nDaysLeft;
        return CStandInRecorder.Instance().LicenseState(out nDaysLeft) != CStandInRecorder.LICENSE_EXPIRED;
    }

    /// <summary>
    /// The camera exists on the recorder and the licence is in force.
    /// </summary>
    public bool CameraAvailable(int nCamNo)
    {
        return nCamNo >= 0 && nCamNo < m_oServerConfig.m_nCameraCount && Licensed();
    }

    /// <summary>
    /// The user's right sRight on an available camera.
    /// </summary>
    public bool CameraAllowed(string sRight, int nCamNo)
    {
        return m_oUser != null && CameraAvailable(nCamNo) && m_oUser.HasCameraRight(sRight, nCamNo);
    }

    /// <summary>
    /// nPreferred when the user has sRight on it, else the first camera they have it on, else -1
    /// (no camera).
    /// </summary>
    public int FirstAllowedCamera(string sRight, int nPreferred)
    {
        if (CameraAllowed(sRight, nPreferred))
        {
            return nPreferred;
        }
        for (int i = 0; i < m_oServerConfig.m_nCameraCount; i++)
        {
            if (CameraAllowed(sRight, i))
            {
                return i;
            }
        }
        return -1;
    }

    #endregion
}

/// <summary>
/// The configuration engine's connection to a recorder.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public partial struct CVstSystemConnectionWrapper
{
    internal IntPtr m_hObject;

    internal static unsafe CVstSystemConnectionWrapper* Create()
    {
        CVstSystemConnectionWrapper* p = CStandInObjects.New<CVstSystemConnectionWrapper>();
        p->m_hObject = CStandInObjects.Add(new CStandInConfigConnection());
        return p;
    }

    internal static unsafe void Destroy(CVstSystemConnectionWrapper* p)
    {
        if (p != null)
        {
            CStandInObjects.Free(ref p->m_hObject);
            CStandInObjects.Release(p);
        }
    }

    internal CStandInConfigConnection Object()
    {
        return CStandInObjects.Get<CStandInConfigConnection>(m_hObject);
    }

    internal unsafe void SetServer(sbyte* pAddress, int nPort, sbyte* pUsername, sbyte* pPassword)
    {
        CStandInConfigConnection o = Object();
        o.m_sAddress = CStandInObjects.ReadString(pAddress);
        o.m_nPort = nPort;
        o.m_sUsername = CStandInObjects.ReadString(pUsername);
        o.m_sPassword = CStandInObjects.ReadString(pPassword);
    }
}

/// <summary>
/// A recorder configuration (0x10 bytes as the forms allocate it).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 0x10)]
public struct CConfigServerSystem
{
    internal IntPtr m_hObject;

    internal static unsafe CConfigServerSystem* Construct(CConfigServerSystem* p)
    {
        if (p != null)
        {
            p->m_hObject = CStandInObjects.Add(new CStandInConfig());
        }
        return p;
    }

    internal static unsafe void Destroy(CConfigServerSystem* p)
    {
        if (p != null)
        {
            CStandInObjects.Free(ref p->m_hObject);
            CStandInObjects.Release(p);
        }
    }

    internal CStandInConfig Object()
    {
        return CStandInObjects.Get<CStandInConfig>(m_hObject);
    }
}

/// <summary>
/// Checks a configuration against the recorder's limits (0x38 bytes).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 0x38)]
public struct CConfigServerValidator
{
    internal static unsafe CConfigServerValidator* Construct(CConfigServerValidator* p)
    {
        return p;
    }

    /// <summary>
    /// Most cameras one configuration may hold.
    /// </summary>
    internal int MaxCameraCount()
    {
        return CStandInConfig.MAX_CAMERAS;
    }
}

/// <summary>
/// Rights of the connection's user on each camera.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public partial struct CUserPermissionManager
{
    internal IntPtr m_hConnection;

    internal static unsafe CUserPermissionManager* Create(CVstSystemConnectionWrapper* pConnection)
    {
        CUserPermissionManager* p = CStandInObjects.New<CUserPermissionManager>();
        p->m_hConnection = CStandInObjects.Add(pConnection->Object());
        return p;
    }

    internal static unsafe void Destroy(CUserPermissionManager* p)
    {
        if (p != null)
        {
            CStandInObjects.Free(ref p->m_hConnection);
            CStandInObjects.Release(p);
        }
    }

    internal CStandInConfigConnection Connection()
    {
        return CStandInObjects.Get<CStandInConfigConnection>(m_hConnection);
    }
}

/// <summary>
/// Registers a form's notification handler with its connection.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct CCallbackHelper
{
    internal IntPtr m_hConnection;

    internal static unsafe CCallbackHelper* Create(CVstSystemConnectionWrapper* pConnection, Action<ENotify, uint> fnNotify)
    {
        CCallbackHelper* p = CStandInObjects.New<CCallbackHelper>();
        CStandInConfigConnection o = pConnection->Object();
        o.m_fnNotify = fnNotify;
        p->m_hConnection = CStandInObjects.Add(o);
        return p;
    }

    internal static unsafe void Destroy(CCallbackHelper* p)
    {
        if (p != null)
        {
            CStandInConfigConnection o = CStandInObjects.Get<CStandInConfigConnection>(p->m_hConnection);
            if (o != null)
            {
                o.m_fnNotify = null;
            }
            CStandInObjects.Free(ref p->m_hConnection);
            CStandInObjects.Release(p);
        }
    }
}

/// <summary>
/// The recorder's details and limits as a session sees them.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct stServerInfo
{
    public int nVersion;
    public int nCameraCount;
    public int nMaxCameraCount;
    public int nMaxPtzCameraCount;
    public int nMaxTrackingCameraCount;
}
