/*
 * Stand-in for the engine's configuration records: CConfigSystemBase (what every program's
 * settings have: the saved window positions) and CConfigClientSystem (the client's servers and
 * groups, the remembered credentials, the display order of each, and the local options). They are
 * unmanaged structs whose first field is a handle to a CStandInConfig, an INI text kept in memory
 * and written to the client's settings file (client.ini in CStandInIniFile.StateFolder()) by
 * vSave. Server and group numbers run as MainDlg2's list does: the servers first, then the groups.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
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

    public void vDeleteServer(int nServer)
    {
        Config().DeleteNumbered("Servers", "Server", nServer);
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
}
