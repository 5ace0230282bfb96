/*
 * Stand-in for what the native client engine (CMultiServerInstance) tells the client about the
 * recorder it is connected to, for the configurator launch and the upgrade offer: the recorder's
 * version, and the connection of a camera's recorder (address, port, network type and the login
 * in use) with that camera's number on the recorder, which the client hands to the configurator.
 */
using System;

public unsafe partial struct CMultiServerInstance
{
    /// <summary>
    /// Version of the connected recorder as a number (4400 for 4.4.0); 0 while disconnected.
    /// </summary>
    public int GetServerVersion()
    {
        CStandInEngine o = Engine();
        return o.m_bConnected ? o.m_oRecorder.m_nVersion : 0;
    }

    /// <summary>
    /// Connection of the recorder of an engine camera: for a group, the member server that holds
    /// the camera. nCamNo is the camera's number on that recorder (0 when the index is outside
    /// the cameras). False while disconnected.
    /// </summary>
    public bool GetConnectionInfo(int nCamIdx, out string sAddress, out int nPort, out int nNetworkType, out string sUser, out string sPassword, out int nCamNo)
    {
        CStandInEngine o = Engine();
        sAddress = "";
        nPort = 0;
        nNetworkType = 0;
        sUser = "";
        sPassword = "";
        nCamNo = Math.Max(0, o.RecorderCamera(nCamIdx));
        if (!o.m_bConnected)
        {
            return false;
        }
        CStandInConfig oConfig = o.m_pConfig->Config();
        int nServer = o.m_nServerNo;
        if (oConfig.IsGroup(o.m_nServerNo))
        {
            nServer = -1;
            foreach (int[] oMember in oConfig.GroupMembers(o.m_nServerNo - oConfig.ServerCount()))
            {
                if (Answers(o, oMember[0]) && (nServer < 0 || oMember[1] == nCamNo))
                {
                    nServer = oMember[0];
                }
            }
        }
        o.ServerAddress(nServer, out sAddress, out nPort);
        nNetworkType = o.m_pConfig->nGetServerNetworkType(nServer);
        sUser = o.m_oUser.m_sName;
        sPassword = o.m_oUser.m_sPassword;
        return true;
    }
}
