/*
 * Stand-in for what the client engine (CMultiServerInstance) hands a playback of its live
 * connection: the recorder it is logged in to, with the user's name and password, and its cameras
 * (for a group, the cameras of its members, each with its member's server number).
 */
using System.Runtime.InteropServices;

internal static class CMultiServerInstancePlayback
{
    private static unsafe void Copy(sbyte* pDst, int nSize, string s)
    {
        byte[] o = System.Text.Encoding.Default.GetBytes(s ?? "");
        int n = System.Math.Min(o.Length, nSize - 1);
        Marshal.Copy(o, 0, new System.IntPtr(pDst), n);
        pDst[n] = 0;
    }

    /// <summary>
    /// The server entry a connection number plays from: the server itself, or a group's first
    /// member's server.
    /// </summary>
    private static int PlaybackServer(CStandInConfig oConfig, int nServerNo, int nCamIdx)
    {
        if (!oConfig.IsGroup(nServerNo))
        {
            return nServerNo;
        }
        string[] oMembers = oConfig.m_oIni.Read(oConfig.EntrySection(nServerNo), "Members", "").Split(',');
        int nServer;
        string sMember = oMembers[System.Math.Max(0, System.Math.Min(nCamIdx, oMembers.Length - 1))];
        return int.TryParse(sMember.Split(':')[0], out nServer) ? nServer : 0;
    }

    /// <summary>
    /// Fills pServerInfo with the connected recorder and user; false when not connected.
    /// </summary>
    public static unsafe bool GetPlaybackServerInfo(this ref CMultiServerInstance self, stServerInfo* pServerInfo)
    {
        CStandInEngine o = self.Engine();
        if (!o.m_bConnected)
        {
            return false;
        }
        string sAddress;
        o.ServerAddress(PlaybackServer(o.m_pConfig->Config(), o.m_nServerNo, 0), out sAddress, out pServerInfo->nPort);
        Copy(pServerInfo->sAddress, 260, sAddress);
        Copy(pServerInfo->sUser, 64, o.m_oUser.m_sName);
        Copy(pServerInfo->sPassword, 64, o.m_oUser.m_sPassword);
        return true;
    }

    /// <summary>
    /// The server and recorder camera of an engine camera index.
    /// </summary>
    public static unsafe void GetPlaybackCamera(this ref CMultiServerInstance self, int nCamIdx, stPlaybackCameraElement* pElement)
    {
        CStandInEngine o = self.Engine();
        pElement->nServerNo = PlaybackServer(o.m_pConfig->Config(), o.m_nServerNo, nCamIdx);
        pElement->nCamNo = o.RecorderCamera(nCamIdx);
    }
}
