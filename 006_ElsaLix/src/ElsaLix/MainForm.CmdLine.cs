/*
 * The server and camera the command line names (the notification station starts the client with
 * -server NAME -camera N to open an alarm): the login panel starts on that server, and once it is
 * connected camera N (counted from 1) becomes the selected camera.
 */
using System;
using System.Runtime.InteropServices;

namespace ElsaLix
{
    public partial class MainForm
    {
        internal unsafe void SetCmdLineServer(string sServerName, int nDefaultCam)
        {
            m_bCmdLineServer = true;
            m_pCmdLineServerName = (sbyte*)Marshal.StringToHGlobalAnsi(sServerName).ToPointer();
            m_nCmdLineDefaultCam = nDefaultCam;
        }

        /// <summary>
        /// Number of the server the command line names, 0 when it names none or one not listed.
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
            return 0;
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
