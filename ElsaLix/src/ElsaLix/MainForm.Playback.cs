/*
 * MainForm's Playback button: opens the playback of the connected server or group, with the
 * cameras the user may play back and starting with the selected one, beside the live view. While
 * it is open the button brings it to the front; closing it forgets it.
 */
using System;
using System.Windows.Forms;

namespace ElsaLix
{
    public partial class MainForm
    {
        unsafe private void UIMainDlg_ButtonPlayback(object sender, EventArgs e)
        {
            if (m_pPlaybackForm != null)
            {
                m_pPlaybackForm.Activate();
                return;
            }
            stServerInfo oServerInfo;
            if (!m_pMultiServerInstance->GetPlaybackServerInfo(&oServerInfo))
            {
                return;
            }
            m_pPlaybackForm = new PlaybackForm(m_bEmbeddedMode, m_bClientIotMode, m_pInstalledPath, m_sLang, &oServerInfo);
            m_pPlaybackForm.ClearCameraList();
            // Only the cameras the user may play back; the selected one is the first shown.
            CUserPermissionManager* pPermissions = m_pMultiServerInstance->GetUserPermissionManager();
            stPlaybackCameraElement oCameraElement;
            int nCount = 0;
            int nInitialCamera = 0;
            for (int i = 0; i < m_pMultiServerInstance->GetCameraCount(); i++)
            {
                if (Module1.IsCameraAllowedForPlayback(pPermissions, i))
                {
                    if (i == m_nCurrentCamIdx)
                    {
                        nInitialCamera = nCount;
                    }
                    m_pMultiServerInstance->GetPlaybackCamera(i, &oCameraElement);
                    m_pPlaybackForm.AddCamera(&oCameraElement);
                    nCount++;
                }
            }
            m_pPlaybackForm.SetInitialCamera(nInitialCamera);
            m_pPlaybackForm.EnableLogPanel(true);
            m_pPlaybackForm.FormClosed += new FormClosedEventHandler(PlaybackForm_FormClosed);
            m_pPlaybackForm.Show(this);
        }

        private void PlaybackForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_pPlaybackForm = null;
        }
    }
}
