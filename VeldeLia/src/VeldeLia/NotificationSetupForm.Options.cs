/*
 * The options dialog's own work: its blocks (install path, the configuration copies, the sound
 * test player), its captions and messages, the panel filled from the edited copy of the
 * configuration and read back into it on accept, the sound test, the e-mail settings (EmailForm on
 * the copy's e-mail block), and the import and export of the settings to a file.
 */
using System;
using System.IO;
using ClientCms;
using VstDefines;
using VstTools;
using GarneNix;

namespace VeldeLia
{
    public partial class NotificationSetupForm
    {
        /// <summary>
        /// Byte size of the unmanaged buffer the constructor allocates for the install path, which
        /// InstalledPath reads back through CStandInAnsi.Get.
        /// </summary>
        private const int MAX_PATH = 260;

        /// <summary>
        /// Each unmanaged object created here is released in DisposeManaged. The install path
        /// buffer is only allocated here, so it has to hold a path before LoadOemSkin,
        /// FillUserInterface or the sound test read it.
        /// </summary>
        public unsafe NotificationSetupForm()
        {
            InitializeComponent();
            m_pInstalledPath = (sbyte*)Module1.AllocateMemory(MAX_PATH);
            m_pConfigTemp = CConfigCmsSystem.Create();
            m_pConfigTempOriginal = CConfigCmsSystem.Create();
            m_pAudioFilePlayer = CWrapAudioFilePlayer.Create();
        }

        /// <summary>
        /// Converts the buffer on every call instead of caching the string, so a later write into
        /// the buffer shows up in the next caller.
        /// </summary>
        private unsafe string InstalledPath()
        {
            return CStandInAnsi.Get(m_pInstalledPath);
        }

        /// <summary>
        /// The language comes from the global settings of the edited copy, not from the file on
        /// disk. An import can change it, but the captions loaded by LoadOemSkin are not reloaded
        /// afterwards.
        /// </summary>
        private unsafe string Language()
        {
            stCmsCfgFileGlobal oGlobal;
            m_pConfigTemp->vGetGlobalSettings(&oGlobal);
            return CStandInAnsi.Get(oGlobal.szLanguage);
        }

        private unsafe void LoadOemSkin()
        {
            // Path and language are read once and passed to both the skin loader and the caption
            // file, so both use the same folder and language.
            string sPath = InstalledPath();
            string sLang = Language();
            UINotificationSetupDlg.LoadOemSkin(sPath, sLang);

            CIniFileTools oIniFile = new CIniFileTools();
            // The middle part is built as \Captions\<language>\, so with language "en" the
            // captions come from the Captions\en folder under the install path, file CMS.ini. Each
            // key below in section MESSAGES is paired with an English text used as its default.
            oIniFile.SetNewPathAndFileName(sPath, "\\Captions\\" + sLang + "\\", "CMS.ini");
            m_sMsgImportFailed = oIniFile.Read("MESSAGES", "MSG_IMPORT_FAILED", "Import failed");
            m_sMsgImportFailed2 = oIniFile.Read("MESSAGES", "MSG_IMPORT_FAILED2", "The file could not be found.");
            m_sMsgImportFailed3 = oIniFile.Read("MESSAGES", "MSG_IMPORT_FAILED3", "The file holds no notification settings.");
            m_sMsgImportSucceed = oIniFile.Read("MESSAGES", "MSG_IMPORT_SUCCEED", "Import succeeded");
            m_sMsgImportSucceed2 = oIniFile.Read("MESSAGES", "MSG_IMPORT_SUCCEED2", "The settings were imported; accept to use them.");
            m_sMsgExportFailed = oIniFile.Read("MESSAGES", "MSG_EXPORT_FAILED", "Export failed");
            m_sMsgExportFailed2 = oIniFile.Read("MESSAGES", "MSG_EXPORT_FAILED2", "The file could not be written.");
            m_sMsgExportSucceed = oIniFile.Read("MESSAGES", "MSG_EXPORT_SUCCEED", "Export succeeded");
            m_sMsgExportSucceed2 = oIniFile.Read("MESSAGES", "MSG_EXPORT_SUCCEED2", "The settings were exported.");
        }

        private unsafe void FillUserInterface()
        {
            // The list is cleared first so that refilling after an import replaces the rows
            // instead of appending to the old ones.
            UINotificationSetupDlg.ServerListClear();
            // Servers are copied one by one in the copy's order into a fresh struct each, so row i
            // of the panel matches server i of the copy.
            for (int i = 0; i < m_pConfigTemp->nGetTotalServer(); i++)
            {
                stNotifServerElement oServer = new stNotifServerElement();
                m_pConfigTemp->vGetServer(i, ref oServer);
                UINotificationSetupDlg.ServerListAdd(ref oServer);
            }
            // The sound list is filled from the Sounds folder before SetAudio picks the stored
            // name from it.
            UINotificationSetupDlg.AudioListFill(Path.Combine(InstalledPath(), "Sounds"));
            UINotificationSetupDlg.SetAudio(m_pConfigTemp->sGetAudio());
            UINotificationSetupDlg.SetAudioLoop(m_pConfigTemp->bGetAudioLoop());
            UINotificationSetupDlg.SetPassword(m_pConfigTemp->sGetPassword());
            UINotificationSetupDlg.CommLostDelay = m_pConfigTemp->nGetCommLostDelay();
            UINotificationSetupDlg.SetCommLostEmail(m_pConfigTemp->bGetCommLostEmail());
            UINotificationSetupDlg.SetHideIgnoredEvents(m_pConfigTemp->bGetHideIgnoredEvents());
            UINotificationSetupDlg.SelectMicrophoneDevice(m_pConfigTemp->sGetMicrophoneDevice());
            int nDaysLeft;
            // The registration state and days left come from CNotifMultiServerInstance, not from
            // the copy, and RefreshFromUserInterface writes nothing of them back.
            bool bRegistered = CNotifMultiServerInstance.IsRegistered(out nDaysLeft);
            UINotificationSetupDlg.SetRegistration(bRegistered, nDaysLeft);
        }

        /// <summary>
        /// Mirrors FillUserInterface field by field. The copy's server list is emptied and rebuilt
        /// in panel order, so rows deleted in the panel vanish from the copy. E-mail settings are
        /// not touched here, because the e-mail button writes them straight into the copy.
        /// </summary>
        private unsafe void RefreshFromUserInterface()
        {
            m_pConfigTemp->vClearServers();
            for (int i = 0; i < UINotificationSetupDlg.ServerListCount(); i++)
            {
                stNotifServerElement oServer = new stNotifServerElement();
                UINotificationSetupDlg.ServerListGet(i, ref oServer);
                m_pConfigTemp->vAddServer(ref oServer);
            }
            m_pConfigTemp->vSetAudio(UINotificationSetupDlg.GetAudio());
            m_pConfigTemp->vSetAudioLoop(UINotificationSetupDlg.GetAudioLoop());
            m_pConfigTemp->vSetPassword(UINotificationSetupDlg.GetPassword());
            m_pConfigTemp->vSetCommLostDelay(UINotificationSetupDlg.CommLostDelay);
            m_pConfigTemp->vSetCommLostEmail(UINotificationSetupDlg.GetCommLostEmail());
            m_pConfigTemp->vSetHideIgnoredEvents(UINotificationSetupDlg.GetHideIgnoredEvents());
            m_pConfigTemp->vSetMicrophoneDevice(UINotificationSetupDlg.GetMicrophoneDevice());
        }

        private unsafe void DisposeManaged()
        {
            // Each of the three objects is checked for null and nulled after release, so a
            // repeated call does not release it twice.
            if (m_pAudioFilePlayer != null)
            {
                CWrapAudioFilePlayer.Delete(m_pAudioFilePlayer);
                m_pAudioFilePlayer = null;
            }
            if (m_pConfigTemp != null)
            {
                CConfigCmsSystem.Destroy(m_pConfigTemp);
                m_pConfigTemp = null;
            }
            if (m_pConfigTempOriginal != null)
            {
                CConfigCmsSystem.Destroy(m_pConfigTempOriginal);
                m_pConfigTempOriginal = null;
            }
            Module1.FreeMemory(m_pInstalledPath);
            m_pInstalledPath = null;
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Plays the sound chosen (its name in the Sounds folder) once.
        /// </summary>
        private unsafe void UINotificationSetupDlg_ButtonTest(object sender, StringEventArgs e)
        {
            // For a chosen name "Bell" the file played is <install path>\Sounds\Bell.wav. The
            // ".wav" is appended here, so e.oString carries the bare name.
            CWrapAudioFilePlayer.Play(m_pAudioFilePlayer, Path.Combine(Path.Combine(InstalledPath(), "Sounds"), e.oString + ".wav"));
        }

        private unsafe void UINotificationSetupDlg_ButtonEmailSettings(object sender, StringEventArgs e)
        {
            EmailForm oForm = new EmailForm();
            oForm.SetInstalledPath(m_pInstalledPath);
            // The current e-mail block is copied into a temporary unmanaged struct for the form.
            // That struct is freed before ShowDialog, so the form must keep its own copy of what
            // SetOriginalConfig received.
            stCfgFileEmailSettings* pSettings = (stCfgFileEmailSettings*)Module1.AllocateMemory(sizeof(stCfgFileEmailSettings));
            m_pConfigTemp->vGetEmailSettings(pSettings);
            oForm.SetOriginalConfig(pSettings);
            Module1.FreeMemory(pSettings);
            oForm.ShowDialog(this);
            // Only on accept are the edited e-mail settings written into the edited copy. Like the
            // other options, they reach the real configuration only when the whole dialog is
            // accepted.
            if (oForm.bSelectedAccept())
            {
                stCfgFileEmailSettings* pModified;
                // The pointer filled by the form is read before the form is disposed below.
                oForm.GetModifiedConfig(&pModified);
                m_pConfigTemp->vSetEmailSettings(pModified);
            }
            oForm.Dispose();
        }

        /// <summary>
        /// Replaces the settings shown by those of the file (e.oString).
        /// </summary>
        private unsafe void UINotificationSetupDlg_ButtonImport(object sender, StringEventArgs e)
        {
            // There are three outcomes: a missing file, a file bImport rejects, and success. Each
            // shows its own caption pair loaded in LoadOemSkin.
            if (!File.Exists(e.oString))
            {
                UINotificationSetupDlg.ShowMessageBox(m_sMsgImportFailed, m_sMsgImportFailed2, (long)GalraRoDefines.MessageBoxIcon.Error);
            }
            else if (!m_pConfigTemp->bImport(e.oString))
            {
                UINotificationSetupDlg.ShowMessageBox(m_sMsgImportFailed, m_sMsgImportFailed3, (long)GalraRoDefines.MessageBoxIcon.Error);
            }
            else
            {
                // bImport writes straight into the edited copy, and the panel is refilled from it.
                // Any panel edits made before the import are not read back first and are lost.
                FillUserInterface();
                UINotificationSetupDlg.ShowMessageBox(m_sMsgImportSucceed, m_sMsgImportSucceed2, (long)GalraRoDefines.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Writes the settings shown to the file (e.oString).
        /// </summary>
        private unsafe void UINotificationSetupDlg_ButtonExport(object sender, StringEventArgs e)
        {
            // The panel is read back first so the file holds what the user currently sees, not the
            // copy as it was last filled.
            RefreshFromUserInterface();
            if (m_pConfigTemp->bExport(e.oString))
            {
                UINotificationSetupDlg.ShowMessageBox(m_sMsgExportSucceed, m_sMsgExportSucceed2, (long)GalraRoDefines.MessageBoxIcon.Information);
            }
            else
            {
                UINotificationSetupDlg.ShowMessageBox(m_sMsgExportFailed, m_sMsgExportFailed2, (long)GalraRoDefines.MessageBoxIcon.Error);
            }
        }
    }
}
