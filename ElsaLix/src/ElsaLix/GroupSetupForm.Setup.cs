/*
 * GroupSetupForm's own work: it edits one group (m_nGroup) of a copy of the client's settings,
 * whose address GetModifiedConfig hands out; a group number equal to the group count is a new
 * group. The dialog offers the cameras of every server (its recorder's names, or m_sOemCamera and
 * a number for a group camera the recorder does not list) and shows the group's name and cameras,
 * which an accept writes back into the copy.
 */
using System;
using System.Collections.Generic;
using VstTools;

namespace ElsaLix
{
    public unsafe partial class GroupSetupForm
    {
        /// <summary>
        /// The settings to edit (copied) and the group of them.
        /// </summary>
        public void SetOriginalConfig(CConfigClientSystem* pConfigClientSystem, int nGroup)
        {
            pConfigClientSystem->vCopyTo(m_pConfigTemp);
            m_nGroup = nGroup;
        }

        private void DisposeResources()
        {
            if (m_pConfigTemp != null)
            {
                CConfigClientSystem.Destroy(m_pConfigTemp);
                m_pConfigTemp = null;
            }
            if (null != components)
            {
                components.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Captions from Group.ini of the language of the settings.
        /// </summary>
        private void LoadOemSkin()
        {
            string sLang = m_pConfigTemp->sGetLanguage();
            UIGroupSetupDlg.LoadOemSkin(m_sInstalledPath, sLang);
            CIniFileTools oIniFile = new CIniFileTools();
            oIniFile.SetNewPathAndFileName(m_sInstalledPath, "\\Captions\\" + sLang + "\\", "Group.ini");
            m_sOemCamera = oIniFile.Read("LABELS", "LB_CAMERA", m_sOemCamera);
        }

        private void FillUserInterface()
        {
            int[] nServers, nCameras;
            m_pConfigTemp->vGetGroupCameras(m_nGroup, out nServers, out nCameras);
            UIGroupSetupDlg.ClearAll();
            for (int s = 0; s < m_pConfigTemp->nGetTotalServer(); s++)
            {
                UIGroupSetupDlg.AddAvailableServer(m_pConfigTemp->sGetServerName(s));
                string[] sNames = m_pConfigTemp->GetServerCameraNames(s);
                for (int c = 0; c < sNames.Length; c++)
                {
                    UIGroupSetupDlg.AddAvailableCamera(s, c, sNames[c]);
                }
                List<int> oUnlisted = new List<int>();
                for (int i = 0; i < nServers.Length; i++)
                {
                    if (nServers[i] == s && nCameras[i] >= sNames.Length && !oUnlisted.Contains(nCameras[i]))
                    {
                        oUnlisted.Add(nCameras[i]);
                        UIGroupSetupDlg.AddAvailableCamera(s, nCameras[i], m_sOemCamera + " " + (nCameras[i] + 1));
                    }
                }
            }
            for (int i = 0; i < nServers.Length; i++)
            {
                UIGroupSetupDlg.AddSelectedCamera(nServers[i], nCameras[i]);
            }
            UIGroupSetupDlg.SetGroupName(m_pConfigTemp->sGetGroupName(m_nGroup));
            UIGroupSetupDlg.SelectServer(0);
        }

        /// <summary>
        /// The group's name and cameras, in the order chosen, into the copy.
        /// </summary>
        private void RefreshFromUserInterface()
        {
            int nCount = UIGroupSetupDlg.GetSelectedCount();
            int[] nServers = new int[nCount];
            int[] nCameras = new int[nCount];
            for (int i = 0; i < nCount; i++)
            {
                UIGroupSetupDlg.GetSelectedCamera(i, ref nServers[i], ref nCameras[i]);
            }
            m_pConfigTemp->vSetGroup(m_nGroup, UIGroupSetupDlg.GetGroupName(), nServers, nCameras);
        }
    }
}
