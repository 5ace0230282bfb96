/*
 * The server and camera the command line names (the notification station starts the client with
 * -server NAME -address ADDRESS -port PORT -camera N to open an alarm): the login panel starts on
 * that server, or on the one at that address and port when the name isn't listed, or else on the
 * command line's own server, offered under NAME after the servers and groups and opened at that
 * address and port for this run; once it is connected camera N (counted from 1) becomes the
 * selected camera.
 */
using System;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;

namespace ElsaLix
{
    public partial class MainForm
    {
        internal unsafe void SetCmdLineServer(string sServerName, string sAddress, int nPort, int nDefaultCam)
        {
            m_bCmdLineServer = true;
            m_pCmdLineServerName = (sbyte*)Marshal.StringToHGlobalAnsi(sServerName).ToPointer();
            if (sAddress != null)
            {
                m_pCmdLineConnectionInfo = (stConnectionInfo*)Module1.ntdll_malloc((ulong)sizeof(stConnectionInfo));
                StringToCharPtr(m_pCmdLineConnectionInfo->sAddress, 260, sAddress);
                m_pCmdLineConnectionInfo->nPort = nPort;
            }
            m_nCmdLineDefaultCam = nDefaultCam;
        }

        /// <summary>
        /// Number of the server the command line names, else of the one at its address (a name or
        /// number of the same host) and port, else of the command line's own server (after the
        /// servers and groups) when it has an address; 0 when it names none.
        /// </summary>
        unsafe int CmdLineServerNo()
        {
            int nServerNo = ListedCmdLineServerNo();
            if (nServerNo < 0 && m_pCmdLineConnectionInfo != null)
            {
                nServerNo = m_pConfigClientSystem->nGetTotalServer() + m_pConfigClientSystem->nGetTotalGroup();
            }
            return Math.Max(0, nServerNo);
        }

        /// <summary>
        /// Number of the listed server the command line names, by name or by address and port; -1
        /// when it names none or one not listed.
        /// </summary>
        unsafe int ListedCmdLineServerNo()
        {
            if (!m_bCmdLineServer)
            {
                return -1;
            }
            string sName = new string(m_pCmdLineServerName);
            for (int i = 0; i < m_pConfigClientSystem->nGetTotalServer(); i++)
            {
                if (string.Equals(m_pConfigClientSystem->sGetServerName(i), sName, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            for (int i = 0; i < m_pConfigClientSystem->nGetTotalServer() && m_pCmdLineConnectionInfo != null; i++)
            {
                if (m_pConfigClientSystem->nGetServerPort(i) == m_pCmdLineConnectionInfo->nPort && SameHost(m_pConfigClientSystem->sGetServerAddress(i), new string(m_pCmdLineConnectionInfo->sAddress)))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Offers the command line's server, when it isn't listed, after the servers and groups of
        /// the login panel, and hands its address and port to the engine.
        /// </summary>
        unsafe void AddCmdLineServer()
        {
            if (m_pCmdLineConnectionInfo != null && ListedCmdLineServerNo() < 0)
            {
                UIMainDlg.AddServer(new string(m_pCmdLineServerName), false);
                m_pMultiServerInstance->SetCmdLineConnection(m_pCmdLineConnectionInfo);
            }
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
