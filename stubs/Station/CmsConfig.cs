/*
 * Stand-in for the notification station's configuration record (CConfigCmsSystem) and the two
 * plain blocks read out of it: the global settings (stCmsCfgFileGlobal) and the e-mail settings
 * (stCfgFileEmailSettings, 2318 bytes). The record keeps its settings as INI text (the servers, the
 * alert sound, the password, the communication-lost options, the microphone, the e-mail settings,
 * the client program that alarms open in, and the saved window positions) in a CStandInConfig,
 * loaded from and written to cms.ini in CStandInIniFile.StateFolder(). The station copies records
 * by value (*pCopy = *pConfig) and casts them to CConfigSystemBase*: the first field is the handle
 * of the settings, the second the address of the record that owns them. A record assigned from
 * another shares the other's settings until its first change, which gives it its own copy, so an
 * edited copy never changes the original.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using VstDefines;

[StructLayout(LayoutKind.Sequential)]
public unsafe struct stCmsCfgFileGlobal
{
    /// <summary>
    /// Language of the caption files (Captions\&lt;language&gt;\).
    /// </summary>
    public fixed sbyte szLanguage[64];
}

[StructLayout(LayoutKind.Sequential, Size = 2318)]
public unsafe struct stCfgFileEmailSettings
{
    public fixed sbyte szSmtpServer[260];
    public int nSmtpPort;
    public fixed sbyte szSendFrom[260];
    public fixed sbyte szSendTo[260];
    public fixed sbyte szSendToCC[260];
    public fixed sbyte szUsername[260];
    public fixed sbyte szPassword[260];
    public byte bUseSSL;
    public byte bUseAuthentication;
    public byte bEnableEmailNotifications;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct CConfigCmsSystem
{
    public const string FILE_NAME = "cms.ini";

    internal int m_nHandle;
    internal CConfigCmsSystem* m_pOwner;

    /// <summary>
    /// A record with empty settings; bLoad reads the settings file into it.
    /// </summary>
    public static CConfigCmsSystem* Create()
    {
        CConfigCmsSystem* p = (CConfigCmsSystem*)Module1.AllocateMemory(sizeof(CConfigCmsSystem));
        CStandInConfig o = new CStandInConfig();
        o.m_oIni = new CStandInIniFile(FILE_NAME, false);
        p->m_nHandle = CStandInHandles.Add(o);
        p->m_pOwner = p;
        return p;
    }

    /// <summary>
    /// Frees the record; the settings stay for the records that share them.
    /// </summary>
    public static void Destroy(CConfigCmsSystem* p)
    {
        Module1.FreeMemory(p);
    }

    private CStandInIniFile Ini()
    {
        return ((CStandInConfig)CStandInHandles.Get(m_nHandle)).m_oIni;
    }

    /// <summary>
    /// The settings for a change: a record that doesn't own its settings first takes a copy.
    /// </summary>
    private CStandInIniFile Writable()
    {
        fixed (CConfigCmsSystem* pThis = &this)
        {
            if (m_pOwner != pThis)
            {
                CStandInConfig o = new CStandInConfig();
                o.m_oIni = new CStandInIniFile(FILE_NAME, false);
                Ini().CopyTo(o.m_oIni);
                m_nHandle = CStandInHandles.Add(o);
                m_pOwner = pThis;
            }
        }
        return Ini();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool bLoad()
    {
        CStandInIniFile oFile = new CStandInIniFile(FILE_NAME);
        oFile.CopyTo(Writable());
        return oFile.Exists();
    }

    public void vSave()
    {
        Ini().Save();
    }

    /// <summary>
    /// Gives pOther a copy of these settings, as its own.
    /// </summary>
    public void vCopyTo(CConfigCmsSystem* pOther)
    {
        Ini().CopyTo(pOther->Writable());
    }

    public void vGetGlobalSettings(stCmsCfgFileGlobal* pGlobal)
    {
        CStandInAnsi.Set(pGlobal->szLanguage, 64, Ini().Read("Options", "Language", "English"));
    }

    public int nGetTotalServer()
    {
        return Ini().ReadInt("Servers", "Count", 0);
    }

    public void vGetServer(int nServer, ref stNotifServerElement oServer)
    {
        string s = "Server" + nServer;
        CStandInIniFile oIni = Ini();
        oServer.sName = oIni.Read(s, "Name", "");
        oServer.sAddressV4 = oIni.Read(s, "Address", "");
        oServer.sAddressV6 = oIni.Read(s, "AddressV6", "");
        oServer.nPort = oIni.ReadInt(s, "Port", 9393);
        oServer.sUsername = oIni.Read(s, "Username", "");
        oServer.sPassword = oIni.Read(s, "Password", "");
    }

    public void vClearServers()
    {
        CStandInIniFile oIni = Writable();
        for (int i = nGetTotalServer() - 1; i >= 0; i--)
        {
            oIni.RemoveSection("Server" + i);
        }
        oIni.Write("Servers", "Count", 0);
    }

    public void vAddServer(ref stNotifServerElement oServer)
    {
        CStandInIniFile oIni = Writable();
        int n = nGetTotalServer();
        string s = "Server" + n;
        oIni.Write(s, "Name", oServer.sName ?? "");
        oIni.Write(s, "Address", oServer.sAddressV4 ?? "");
        oIni.Write(s, "AddressV6", oServer.sAddressV6 ?? "");
        oIni.Write(s, "Port", oServer.nPort);
        oIni.Write(s, "Username", oServer.sUsername ?? "");
        oIni.Write(s, "Password", oServer.sPassword ?? "");
        oIni.Write("Servers", "Count", n + 1);
    }

    /// <summary>
    /// Alert sound: a file name of the Sounds folder without its .wav, empty for none.
    /// </summary>
    public string sGetAudio()
    {
        return Ini().Read("Options", "Audio", "");
    }

    public void vSetAudio(string sName)
    {
        Writable().Write("Options", "Audio", sName);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetAudioLoop()
    {
        return Ini().ReadBool("Options", "AudioLoop", false);
    }

    public void vSetAudioLoop([MarshalAs(UnmanagedType.U1)] bool bLoop)
    {
        Writable().Write("Options", "AudioLoop", bLoop);
    }

    public string sGetPassword()
    {
        return Ini().Read("Options", "Password", "");
    }

    public void vSetPassword(string sPassword)
    {
        Writable().Write("Options", "Password", sPassword);
    }

    /// <summary>
    /// Index in the setup panel's delay list (0 is 5 s ... 9 is 120 s).
    /// </summary>
    public int nGetCommLostDelay()
    {
        return Ini().ReadInt("Options", "CommLostDelay", 0);
    }

    public void vSetCommLostDelay(int nIndex)
    {
        Writable().Write("Options", "CommLostDelay", nIndex);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetCommLostEmail()
    {
        return Ini().ReadBool("Options", "CommLostEmail", false);
    }

    public void vSetCommLostEmail([MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
        Writable().Write("Options", "CommLostEmail", bEnable);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetHideIgnoredEvents()
    {
        return Ini().ReadBool("Options", "HideIgnoredEvents", false);
    }

    public void vSetHideIgnoredEvents([MarshalAs(UnmanagedType.U1)] bool bHide)
    {
        Writable().Write("Options", "HideIgnoredEvents", bHide);
    }

    /// <summary>
    /// Recording device for talkback, empty for the default one.
    /// </summary>
    public string sGetMicrophoneDevice()
    {
        return Ini().Read("Options", "Microphone", "");
    }

    public void vSetMicrophoneDevice(string sDevice)
    {
        Writable().Write("Options", "Microphone", sDevice);
    }

    /// <summary>
    /// The client program that alarms are opened in, relative to the station's folder.
    /// </summary>
    public string sGetClientProgram()
    {
        return Ini().Read("Client", "Program", "ElsaLix.exe");
    }

    public void vGetEmailSettings(stCfgFileEmailSettings* p)
    {
        CStandInIniFile oIni = Ini();
        CStandInAnsi.Set(p->szSmtpServer, 260, oIni.Read("Email", "SmtpServer", ""));
        p->nSmtpPort = oIni.ReadInt("Email", "SmtpPort", 25);
        CStandInAnsi.Set(p->szSendFrom, 260, oIni.Read("Email", "SendFrom", ""));
        CStandInAnsi.Set(p->szSendTo, 260, oIni.Read("Email", "SendTo", ""));
        CStandInAnsi.Set(p->szSendToCC, 260, oIni.Read("Email", "SendToCC", ""));
        CStandInAnsi.Set(p->szUsername, 260, oIni.Read("Email", "Username", ""));
        CStandInAnsi.Set(p->szPassword, 260, oIni.Read("Email", "Password", ""));
        p->bUseSSL = (byte)(oIni.ReadBool("Email", "UseSSL", false) ? 1 : 0);
        p->bUseAuthentication = (byte)(oIni.ReadBool("Email", "UseAuthentication", false) ? 1 : 0);
        p->bEnableEmailNotifications = (byte)(oIni.ReadBool("Email", "Enable", true) ? 1 : 0);
    }

    public void vSetEmailSettings(stCfgFileEmailSettings* p)
    {
        CStandInIniFile oIni = Writable();
        oIni.Write("Email", "SmtpServer", CStandInAnsi.Get(p->szSmtpServer));
        oIni.Write("Email", "SmtpPort", p->nSmtpPort);
        oIni.Write("Email", "SendFrom", CStandInAnsi.Get(p->szSendFrom));
        oIni.Write("Email", "SendTo", CStandInAnsi.Get(p->szSendTo));
        oIni.Write("Email", "SendToCC", CStandInAnsi.Get(p->szSendToCC));
        oIni.Write("Email", "Username", CStandInAnsi.Get(p->szUsername));
        oIni.Write("Email", "Password", CStandInAnsi.Get(p->szPassword));
        oIni.Write("Email", "UseSSL", p->bUseSSL != 0);
        oIni.Write("Email", "UseAuthentication", p->bUseAuthentication != 0);
        oIni.Write("Email", "Enable", p->bEnableEmailNotifications != 0);
    }

    /// <summary>
    /// Replaces the settings by those of a file written by bExport; false, with the settings kept,
    /// when the file can't be read or holds no station settings.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool bImport(string sPath)
    {
        CStandInIniFile oFile;
        try
        {
            oFile = new CStandInIniFile(Path.GetFullPath(sPath));
        }
        catch (Exception)
        {
            return false;
        }
        if (!oFile.HasKey("Servers", "Count"))
        {
            return false;
        }
        oFile.CopyTo(Writable());
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool bExport(string sPath)
    {
        CStandInIniFile oFile = new CStandInIniFile(Path.GetFullPath(sPath), false);
        Ini().CopyTo(oFile);
        try
        {
            oFile.Save();
        }
        catch (Exception)
        {
            return false;
        }
        return true;
    }
}
