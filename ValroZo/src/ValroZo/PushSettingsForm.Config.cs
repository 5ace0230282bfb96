/*
 * The settings work of PushSettingsForm: the settings given by the system form (copied into
 * records allocated on first use), moving them between the record and the dialog, and the
 * captions.
 */
namespace ValroZo
{
    using System;

    public partial class PushSettingsForm
    {
        /// <summary>
        /// The settings to edit; the form works on copies.
        /// </summary>
        public unsafe void SetOriginalConfig(stCfgFilePushSettings* pPushSettings)
        {
            if (m_pPushSettingsOriginal == null)
            {
                m_pPushSettingsOriginal = (stCfgFilePushSettings*)Module1.@new((ulong)sizeof(stCfgFilePushSettings));
            }
            if (m_pPushSettingsTemp == null)
            {
                m_pPushSettingsTemp = (stCfgFilePushSettings*)Module1.@new((ulong)sizeof(stCfgFilePushSettings));
            }
            *m_pPushSettingsOriginal = *pPushSettings;
            *m_pPushSettingsTemp = *pPushSettings;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The dialog's captions (PushSettings.ini of the English caption folder).
        /// </summary>
        private unsafe void LoadOemSkin()
        {
            pushSettingsDlg1.LoadOemSkin(CStandInObjects.ReadString(m_pInstalledPath), "English");
        }

        private unsafe void FillGUI()
        {
            if (m_pPushSettingsTemp == null)
            {
                return;
            }
            pushSettingsDlg1.ApiKey = CStandInObjects.ReadString(m_pPushSettingsTemp->strApiKey);
            pushSettingsDlg1.IncludeScreenshot = m_pPushSettingsTemp->bIncludeScreenshot != 0;
            pushSettingsDlg1.IncludeDetectionBoxes = m_pPushSettingsTemp->bIncludeDetectionBoxes != 0;
        }

        private unsafe void RefreshFromGUI()
        {
            if (m_pPushSettingsTemp == null)
            {
                return;
            }
            CStandInObjects.CopyString(m_pPushSettingsTemp->strApiKey, 512UL, pushSettingsDlg1.ApiKey);
            m_pPushSettingsTemp->bIncludeScreenshot = (byte)(pushSettingsDlg1.IncludeScreenshot ? 1 : 0);
            m_pPushSettingsTemp->bIncludeDetectionBoxes = (byte)(pushSettingsDlg1.IncludeDetectionBoxes ? 1 : 0);
        }
    }
}
