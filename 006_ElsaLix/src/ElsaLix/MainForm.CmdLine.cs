/*
 * The server and camera the command line names (the notification station starts the client with
 * -server NAME -address ADDRESS -port PORT -camera N to open an alarm): the login panel starts on
 * that server, or on the one at that address and port when the name isn't listed, and once it is
 * connected camera N (counted from 1) becomes the selected camera.
 */
using System;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;

namespace ElsaLix
{
    public partial class MainForm
    {
        string m_sCmdLineAddress;
        int m_nCmdLinePort;

        internal unsafe void SetCmdLineServer(string sServerName, string sAddress, int nPort, int nDefaultCam)
        {
            m_bCmdLineServer = true;
            m_pCmdLineServerName = (sbyte*)Marshal.StringToHGlobalAnsi(sServerName).ToPointer();
            m_sCmdLineAddress = sAddress;
            m_nCmdLinePort = nPort;
            m_nCmdLineDefaultCam = nDefaultCam;
        }

        /// <summary>
        /// Number of the server the command line names, else of the one at its address (a name or
        /// number of the same host) and port; 0 when it names none or one not listed.
        /// </summary>
        unsafe int CmdLineServerNo()
        {
            if (!m_bCmdLineServer)
            {
                return 0;
            }
            string sName = new string(m_pCmdLineServerName);
            for (int i = 0; i < m_pConfigClientSystem->nGetTotalServer(); i++)
            {
                if (string.Equals(m_pConfigClientSystem->sGetServerName(i), sName, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            for (int i = 0; i < m_pConfigClientSystem->nGetTotalServer() && m_sCmdLineAddress != null; i++)
            {
                if (m_pConfigClientSystem->nGetServerPort(i) == m_nCmdLinePort && SameHost(m_pConfigClientSystem->sGetServerAddress(i), m_sCmdLineAddress))
                {
                    return i;
                }
            }
            return 0;
        }

        static bool SameHost(string sAddress1, string sAddress2)
        {
            try
            {
                return Dns.GetHostAddresses(sAddress1).Intersect(Dns.GetHostAddresses(sAddress2)).Any();
            }
            catch (Exception)
            {
                return string.Equals(sAddress1, sAddress2, StringComparison.OrdinalIgnoreCase);
            }
        }

        unsafe void SelectCmdLineCamera(int nServerNo)
        {
            if (m_bCmdLineServer && m_nCmdLineDefaultCam > 0 && nServerNo == CmdLineServerNo())
            {
                m_nCurrentCamIdx = m_pMultiServerInstance->GetCamIdx(m_nCmdLineDefaultCam - 1);
                RefreshSelectedCamera();
            }
        }
    }
}
