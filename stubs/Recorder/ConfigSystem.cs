/*
 * Stand-in for the engine's configuration records: CConfigSystemBase (what every program's
 * settings have: the saved window positions) and CConfigClientSystem (the client's servers and
 * groups, the remembered credentials, the display order of each, and the local options). They are
 * unmanaged structs whose first field is a handle to a CStandInConfig, an INI text kept in memory
 * and written to the client's settings file (client.ini in CStandInIniFile.StateFolder()) by
 * vSave. Server and group numbers run as MainDlg2's list does: the servers first, then the groups.
 * A group's cameras are Members=server:camera,... (server numbers of the server list, camera
 * numbers of that server's recorder); the camera names of a server are its recorder's, read from
 * the stand-in recorder when it answers at the server's address. Import and export copy the whole
 * settings to or from a file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

internal class CStandInConfig
{
    public const string CLIENT_FILE_NAME = "client.ini";
    public CStandInIniFile m_oIni = new CStandInIniFile(CLIENT_FILE_NAME, false);

    public int ServerCount()
    {
        return m_oIni.ReadInt("Servers", "Count", 0);
    }

    public int GroupCount()
    {
        return m_oIni.ReadInt("Groups", "Count", 0);
    }

    /// <summary>
    /// Section of a server or group number, null outside the list.
    /// </summary>
    public string EntrySection(int nServerNo)
    {
        int nServers = ServerCount();
        if (nServerNo >= 0 && nServerNo < nServers)
        {
            return "Server" + nServerNo;
        }
        if (nServerNo >= nServers && nServerNo < nServers + GroupCount())
        {
            return "Group" + (nServerNo - nServers);
        }
        return null;
    }

    public bool IsGroup(int nServerNo)
    {
        return nServerNo >= ServerCount() && EntrySection(nServerNo) != null;
    }

    public static int[] ParseList(string sList)
    {
        List<int> o = new List<int>();
        foreach (string s in sList.Split(','))
        {
            int n;
            if (int.TryParse(s.Trim(), out n))
            {
                o.Add(n);
            }
        }
        return o.ToArray();
    }

    public static string FormatList(int[] oList, int nCount)
    {
        List<string> o = new List<string>();
        for (int i = 0; i < nCount && i < oList.Length; i++)
        {
            o.Add(oList[i].ToString(CultureInfo.InvariantCulture));
        }
        return string.Join(",", o.ToArray());
    }

    /// <summary>
    /// Removes entry nIndex of a numbered list of sections (Server0, Server1 ...), moving the
    /// following ones down.
    /// </summary>
    public void DeleteNumbered(string sListSection, string sPrefix, int nIndex)
    {
        int nCount = m_oIni.ReadInt(sListSection, "Count", 0);
        if (nIndex < 0 || nIndex >= nCount)
        {
            return;
        }
        for (int i = nIndex; i < nCount - 1; i++)
        {
            m_oIni.RemoveSection(sPrefix + i);
            foreach (KeyValuePair<string, string> kv in m_oIni.Entries(sPrefix + (i + 1)))
            {
                m_oIni.Write(sPrefix + i, kv.Key, kv.Value);
            }
        }
        m_oIni.RemoveSection(sPrefix + (nCount - 1));
        m_oIni.Write(sListSection, "Count", nCount - 1);
    }

    /// <summary>
    /// Exchanges entries nIndex1 and nIndex2 of a numbered list of sections.
    /// </summary>
    public void SwapNumbered(string sListSection, string sPrefix, int nIndex1, int nIndex2)
    {
        int nCount = m_oIni.ReadInt(sListSection, "Count", 0);
        if (nIndex1 < 0 || nIndex2 < 0 || nIndex1 >= nCount || nIndex2 >= nCount || nIndex1 == nIndex2)
        {
            return;
        }
        List<KeyValuePair<string, string>> oEntries1 = m_oIni.Entries(sPrefix + nIndex1);
        List<KeyValuePair<string, string>> oEntries2 = m_oIni.Entries(sPrefix + nIndex2);
        m_oIni.RemoveSection(sPrefix + nIndex1);
        m_oIni.RemoveSection(sPrefix + nIndex2);
        foreach (KeyValuePair<string, string> kv in oEntries2)
        {
            m_oIni.Write(sPrefix + nIndex1, kv.Key, kv.Value);
        }
        foreach (KeyValuePair<string, string> kv in oEntries1)
        {
            m_oIni.Write(sPrefix + nIndex2, kv.Key, kv.Value);
        }
    }

    /// <summary>
    /// A group's members as (server, camera) pairs.
    /// </summary>
    public List<int[]> GroupMembers(int nGroup)
    {
        List<int[]> o = new List<int[]>();
        foreach (string sMember in m_oIni.Read("Group" + nGroup, "Members", "").Split(','))
        {
            string[] oParts = sMember.Split(':');
            int nServer, nCamera;
            if (oParts.Length == 2 && int.TryParse(oParts[0], out nServer) && int.TryParse(oParts[1], out nCamera))
            {
                o.Add(new int[] { nServer, nCamera });
            }
        }
        return o;
    }

    public void SetGroupMembers(int nGroup, List<int[]> oMembers)
    {
        List<string> o = new List<string>();
        foreach (int[] oMember in oMembers)
        {
            o.Add(oMember[0].ToString(CultureInfo.InvariantCulture) + ":" + oMember[1].ToString(CultureInfo.InvariantCulture));
        }
        m_oIni.Write("Group" + nGroup, "Members", string.Join(",", o.ToArray()));
    }

    /// <summary>
    /// Renumbers the servers of every group's members after the server list changed: fnServer
    /// gives a server's new number, or -1 when it is gone (its members are dropped).
    /// </summary>
    public void MapGroupServers(Func<int, int> fnServer)
    {
        for (int g = 0; g < GroupCount(); g++)
        {
            List<int[]> oMembers = new List<int[]>();
            foreach (int[] oMember in GroupMembers(g))
            {
                int nServer = fnServer(oMember[0]);
                if (nServer >= 0)
                {
                    oMembers.Add(new int[] { nServer, oMember[1] });
                }
            }
            SetGroupMembers(g, oMembers);
        }
    }
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct CConfigSystemBase
{
    internal int m_nHandle;

    internal CStandInConfig Config()
    {
        return (CStandInConfig)CStandInHandles.Get(m_nHandle);
    }

    private static string SubFormSection(sbyte* pSubFormName)
    {
        string sName = (pSubFormName != null) ? new string(pSubFormName) : "";
        return (sName.Length > 0) ? "Window." + sName : "Window";
    }

    /// <summary>
    /// Saved geometry of a window (pSubFormName null for the program's main window); false when
    /// none was saved. nState is the FormWindowState value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetWindowPosition(sbyte* pSubFormName, int* pLeft, int* pTop, int* pWidth, int* pHeight, int* pState, int* pSplitMode, int* pSplitHeight)
    {
        CStandInIniFile oIni = Config().m_oIni;
        string s = SubFormSection(pSubFormName);
        if (!oIni.HasKey(s, "Width"))
        {
            return false;
        }
        *pLeft = oIni.ReadInt(s, "Left", 0);
        *pTop = oIni.ReadInt(s, "Top", 0);
        *pWidth = oIni.ReadInt(s, "Width", 0);
        *pHeight = oIni.ReadInt(s, "Height", 0);
        *pState = oIni.ReadInt(s, "State", 0);
        *pSplitMode = oIni.ReadInt(s, "SplitMode", 0);
        *pSplitHeight = oIni.ReadInt(s, "SplitHeight", 0);
        return true;
    }

    public void vSetWindowPosition(sbyte* pSubFormName, int nLeft, int nTop, int nWidth, int nHeight, int nState, int nSplitMode, int nSplitHeight)
    {
        CStandInIniFile oIni = Config().m_oIni;
        string s = SubFormSection(pSubFormName);
        oIni.Write(s, "Left", nLeft);
        oIni.Write(s, "Top", nTop);
        oIni.Write(s, "Width", nWidth);
        oIni.Write(s, "Height", nHeight);
        oIni.Write(s, "State", nState);
        oIni.Write(s, "SplitMode", nSplitMode);
        oIni.Write(s, "SplitHeight", nSplitHeight);
    }

    /// <summary>
    /// Writes the settings to their file.
    /// </summary>
    public void vSave()
    {
        Config().m_oIni.Save();
    }
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct CConfigClientSystem
{
    internal int m_nHandle;

    internal CStandInConfig Config()
    {
        return (CStandInConfig)CStandInHandles.Get(m_nHandle);
    }

    private CStandInIniFile Ini()
    {
        return Config().m_oIni;
    }

    /// <summary>
    /// A new, empty client configuration; bLoad reads the settings file into it.
    /// </summary>
    public static CConfigClientSystem* Create()
    {
        CConfigClientSystem* p = (CConfigClientSystem*)Marshal.AllocHGlobal(sizeof(CConfigClientSystem)).ToPointer();
        p->m_nHandle = CStandInHandles.Add(new CStandInConfig());
        return p;
    }

    public static void Destroy(CConfigClientSystem* p)
    {
        if (p != null)
        {
            CStandInHandles.Remove(p->m_nHandle);
            Marshal.FreeHGlobal(new IntPtr(p));
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool bLoad()
    {
        CStandInIniFile oFile = new CStandInIniFile(CStandInConfig.CLIENT_FILE_NAME);
        oFile.CopyTo(Ini());
        return oFile.Exists();
    }

    public void vSave()
    {
        Ini().Save();
    }

    public void vCopyTo(CConfigClientSystem* pOther)
    {
        Ini().CopyTo(pOther->Config().m_oIni);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetUnicastMode()
    {
        return Ini().ReadBool("Options", "UnicastMode", false);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetShowDragging()
    {
        return Ini().ReadBool("Options", "ShowDragging", true);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetPasswordToQuit()
    {
        return Ini().ReadBool("Options", "PasswordToQuit", false);
    }

    public string sGetPassword()
    {
        return Ini().Read("Options", "Password", "");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetLaunchFullScreen()
    {
        return Ini().ReadBool("Options", "LaunchFullScreen", false);
    }

    /// <summary>
    /// Whether several monitors are used, and which of the nine (0 to 8) are.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetUseMultiMonitor()
    {
        return Ini().ReadBool("Options", "UseMultiMonitor", false);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetMonitor(int nMonitor)
    {
        return Ini().ReadBool("Options", "Monitor" + (nMonitor + 1), nMonitor == 0);
    }

    /// <summary>
    /// Display monitor reserved as spot monitor, -1 for none.
    /// </summary>
    public int nGetSpotMonitor()
    {
        return Ini().ReadInt("Options", "SpotMonitor", -1);
    }

    public int nGetTotalServer()
    {
        return Config().ServerCount();
    }

    public int nGetTotalGroup()
    {
        return Config().GroupCount();
    }

    public string sGetServerName(int nServer)
    {
        return Ini().Read("Server" + nServer, "Name", "");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetServerHidden(int nServer)
    {
        return Ini().ReadBool("Server" + nServer, "Hidden", false);
    }

    public string sGetGroupName(int nGroup)
    {
        return Ini().Read("Group" + nGroup, "Name", "");
    }

    /// <summary>
    /// Removes a server; the groups lose its cameras, and the servers after it move down one.
    /// </summary>
    public void vDeleteServer(int nServer)
    {
        if (nServer < 0 || nServer >= nGetTotalServer())
        {
            return;
        }
        Config().DeleteNumbered("Servers", "Server", nServer);
        Config().MapGroupServers(n => (n == nServer) ? -1 : ((n > nServer) ? n - 1 : n));
    }

    public void vDeleteGroup(int nGroup)
    {
        Config().DeleteNumbered("Groups", "Group", nGroup);
    }

    /// <summary>
    /// Credentials remembered for a server or group number (servers first, then groups).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetRememberMe(int nServerNo)
    {
        string s = Config().EntrySection(nServerNo);
        return s != null && Ini().ReadBool(s, "RememberMe", false);
    }

    public string sGetRememberedUser(int nServerNo)
    {
        string s = Config().EntrySection(nServerNo);
        return (s != null) ? Ini().Read(s, "Username", "") : "";
    }

    public string sGetRememberedPassword(int nServerNo)
    {
        string s = Config().EntrySection(nServerNo);
        return (s != null) ? Ini().Read(s, "Password", "") : "";
    }

    /// <summary>
    /// Remembers the credentials of a server or group, or forgets them when bRemember is false.
    /// </summary>
    public void vSetRememberMe(int nServerNo, [MarshalAs(UnmanagedType.U1)] bool bRemember, string sUser, string sPassword)
    {
        string s = Config().EntrySection(nServerNo);
        if (s == null)
        {
            return;
        }
        Ini().Write(s, "RememberMe", bRemember);
        Ini().Write(s, "Username", bRemember ? sUser : "");
        Ini().Write(s, "Password", bRemember ? sPassword : "");
    }

    /// <summary>
    /// Camera display order and the camera count of each of the ten display monitors saved for a
    /// server or group; empty arrays when none is saved.
    /// </summary>
    public void vGetDisplayOrder(int nServerNo, out int[] pDisplayOrder, out int[] pMonitorCameraCount)
    {
        string s = Config().EntrySection(nServerNo);
        pDisplayOrder = CStandInConfig.ParseList((s != null) ? Ini().Read(s, "DisplayOrder", "") : "");
        pMonitorCameraCount = CStandInConfig.ParseList((s != null) ? Ini().Read(s, "MonitorCameraCount", "") : "");
    }

    public void vSetDisplayOrder(int nServerNo, int[] pDisplayOrder, int nCameraCount, int[] pMonitorCameraCount)
    {
        string s = Config().EntrySection(nServerNo);
        if (s == null)
        {
            return;
        }
        Ini().Write(s, "DisplayOrder", CStandInConfig.FormatList(pDisplayOrder, nCameraCount));
        Ini().Write(s, "MonitorCameraCount", CStandInConfig.FormatList(pMonitorCameraCount, pMonitorCameraCount.Length));
    }
    #region Servers and groups of the local setup

    public string sGetServerAddress(int nServer)
    {
        return Ini().Read("Server" + nServer, "Address", "");
    }

    public int nGetServerPort(int nServer)
    {
        return Ini().ReadInt("Server" + nServer, "Port", 9393);
    }

    /// <summary>
    /// ENetworkType of the server's connection.
    /// </summary>
    public int nGetServerNetworkType(int nServer)
    {
        return Ini().ReadInt("Server" + nServer, "NetworkType", 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetServerForceRtpOverTcp(int nServer)
    {
        return Ini().ReadBool("Server" + nServer, "ForceRtpOverTcp", false);
    }

    /// <summary>
    /// Writes a server's entry; nServer equal to the server count adds a server at the end.
    /// </summary>
    public void vSetServer(int nServer, string sName, string sAddress, int nNetworkType, int nPort, [MarshalAs(UnmanagedType.U1)] bool bHidden, [MarshalAs(UnmanagedType.U1)] bool bForceRtpOverTcp)
    {
        int nCount = nGetTotalServer();
        if (nServer < 0 || nServer > nCount)
        {
            return;
        }
        string s = "Server" + nServer;
        Ini().Write(s, "Name", sName);
        Ini().Write(s, "Address", sAddress);
        Ini().Write(s, "Port", nPort);
        Ini().Write(s, "NetworkType", nNetworkType);
        Ini().Write(s, "Hidden", bHidden);
        Ini().Write(s, "ForceRtpOverTcp", bForceRtpOverTcp);
        if (nServer == nCount)
        {
            Ini().Write("Servers", "Count", nCount + 1);
        }
    }

    /// <summary>
    /// Exchanges two servers of the list, with their remembered credentials and camera order;
    /// the groups follow their cameras.
    /// </summary>
    public void vSwapServers(int nServer1, int nServer2)
    {
        int nCount = nGetTotalServer();
        if (nServer1 < 0 || nServer2 < 0 || nServer1 >= nCount || nServer2 >= nCount)
        {
            return;
        }
        Config().SwapNumbered("Servers", "Server", nServer1, nServer2);
        Config().MapGroupServers(n => (n == nServer1) ? nServer2 : ((n == nServer2) ? nServer1 : n));
    }

    public void vSwapGroups(int nGroup1, int nGroup2)
    {
        Config().SwapNumbered("Groups", "Group", nGroup1, nGroup2);
    }

    /// <summary>
    /// The cameras of a group, in their order: the server number and camera number of each.
    /// </summary>
    public void vGetGroupCameras(int nGroup, out int[] pServers, out int[] pCameras)
    {
        List<int[]> oMembers = Config().GroupMembers(nGroup);
        pServers = new int[oMembers.Count];
        pCameras = new int[oMembers.Count];
        for (int i = 0; i < oMembers.Count; i++)
        {
            pServers[i] = oMembers[i][0];
            pCameras[i] = oMembers[i][1];
        }
    }

    /// <summary>
    /// Writes a group's name and cameras; nGroup equal to the group count adds a group at the
    /// end.
    /// </summary>
    public void vSetGroup(int nGroup, string sName, int[] pServers, int[] pCameras)
    {
        int nCount = nGetTotalGroup();
        if (nGroup < 0 || nGroup > nCount)
        {
            return;
        }
        Ini().Write("Group" + nGroup, "Name", sName);
        List<int[]> oMembers = new List<int[]>();
        for (int i = 0; i < pServers.Length && i < pCameras.Length; i++)
        {
            oMembers.Add(new int[] { pServers[i], pCameras[i] });
        }
        Config().SetGroupMembers(nGroup, oMembers);
        if (nGroup == nCount)
        {
            Ini().Write("Groups", "Count", nCount + 1);
        }
    }

    /// <summary>
    /// Camera names of a server's recorder; none when no recorder answers at its address.
    /// </summary>
    public string[] GetServerCameraNames(int nServer)
    {
        CStandInRecorder oRecorder = CStandInRecorder.Instance();
        if (nServer < 0 || nServer >= nGetTotalServer() || !oRecorder.Answers(sGetServerAddress(nServer), nGetServerPort(nServer)))
        {
            return new string[0];
        }
        return oRecorder.m_oCameras.ConvertAll(o => o.m_sName).ToArray();
    }

    #endregion

    #region Options of the local setup

    [return: MarshalAs(UnmanagedType.U1)]
    private bool Option(string sKey, bool bDefault)
    {
        return Ini().ReadBool("Options", sKey, bDefault);
    }

    private void SetOption(string sKey, bool bValue)
    {
        Ini().Write("Options", sKey, bValue);
    }

    /// <summary>
    /// The local setup asks for the password before it opens.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetPasswordProtected()
    {
        return Option("PasswordProtected", false);
    }

    public void vSetPasswordProtected([MarshalAs(UnmanagedType.U1)] bool bValue)
    {
        SetOption("PasswordProtected", bValue);
    }

    public void vSetPassword(string sPassword)
    {
        Ini().Write("Options", "Password", sPassword);
    }

    public void vSetPasswordToQuit([MarshalAs(UnmanagedType.U1)] bool bValue)
    {
        SetOption("PasswordToQuit", bValue);
    }

    public void vSetUnicastMode([MarshalAs(UnmanagedType.U1)] bool bValue)
    {
        SetOption("UnicastMode", bValue);
    }

    public void vSetShowDragging([MarshalAs(UnmanagedType.U1)] bool bValue)
    {
        SetOption("ShowDragging", bValue);
    }

    public void vSetLaunchFullScreen([MarshalAs(UnmanagedType.U1)] bool bValue)
    {
        SetOption("LaunchFullScreen", bValue);
    }

    public void vSetUseMultiMonitor([MarshalAs(UnmanagedType.U1)] bool bValue)
    {
        SetOption("UseMultiMonitor", bValue);
    }

    public void vSetMonitor(int nMonitor, [MarshalAs(UnmanagedType.U1)] bool bValue)
    {
        SetOption("Monitor" + (nMonitor + 1), bValue);
    }

    public void vSetSpotMonitor(int nMonitor)
    {
        Ini().Write("Options", "SpotMonitor", nMonitor);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetAlwaysOnTop()
    {
        return Option("AlwaysOnTop", false);
    }

    public void vSetAlwaysOnTop([MarshalAs(UnmanagedType.U1)] bool bValue)
    {
        SetOption("AlwaysOnTop", bValue);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetAllowMultipleHdStreams()
    {
        return Option("AllowMultipleHdStreams", false);
    }

    public void vSetAllowMultipleHdStreams([MarshalAs(UnmanagedType.U1)] bool bValue)
    {
        SetOption("AllowMultipleHdStreams", bValue);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetShowVideo()
    {
        return Option("ShowVideo", true);
    }

    public void vSetShowVideo([MarshalAs(UnmanagedType.U1)] bool bValue)
    {
        SetOption("ShowVideo", bValue);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetHideMotionBoxes()
    {
        return Option("HideMotionBoxes", false);
    }

    public void vSetHideMotionBoxes([MarshalAs(UnmanagedType.U1)] bool bValue)
    {
        SetOption("HideMotionBoxes", bValue);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetEnableMouseWheel()
    {
        return Option("EnableMouseWheel", true);
    }

    public void vSetEnableMouseWheel([MarshalAs(UnmanagedType.U1)] bool bValue)
    {
        SetOption("EnableMouseWheel", bValue);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool bGetMicroSesameIntegration()
    {
        return Option("MicroSesame", false);
    }

    public void vSetMicroSesameIntegration([MarshalAs(UnmanagedType.U1)] bool bValue)
    {
        SetOption("MicroSesame", bValue);
    }

    public int nGetMicroSesamePort()
    {
        return Ini().ReadInt("Options", "MicroSesamePort", 2000);
    }

    public void vSetMicroSesamePort(int nPort)
    {
        Ini().Write("Options", "MicroSesamePort", nPort);
    }


    /// <summary>
    /// Language of the caption files (Captions\&lt;language&gt;\).
    /// </summary>
    public string sGetLanguage()
    {
        return Ini().Read("Options", "Language", "English");
    }

    public void vSetLanguage(string sLanguage)
    {
        Ini().Write("Options", "Language", sLanguage);
    }


    /// <summary>
    /// Base address of the upgrade service and of its downloads, such as http://127.0.0.1:8090;
    /// empty for none.
    /// </summary>
    public string sGetUpgradeUrl()
    {
        return Ini().Read("Options", "UpgradeUrl", "");
    }

    #endregion

    #region Import and export

    /// <summary>
    /// Replaces the settings by those of a file written by bExport; false, with the settings
    /// kept, when the file can't be read or holds no client settings.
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
        oFile.CopyTo(Ini());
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

    #endregion
}
