/*
 * The main window's setup: the Setup button opens the local setup (LocalSetupForm) on a copy of
 * the client's settings, which an accept saves and applies; the settings buttons of the
 * configurator's dialogs are added once, and for the server connected to the configurator's
 * version gate decides whether they may be used. OpenExternDialog opens a dialog by number (a
 * settings button, the camera button with 11, the setup wizard with 0) in the configurator
 * program through CConfiguratorLauncher, as the user's rights allow (Module1.IsDialogAllowed) and
 * on the camera they allow (Module1.FindCameraForDialog*), and shows its result.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace ElsaLix
{
    public partial class MainForm
    {
        /// <summary>
        /// Settings button of each configurator dialog, by dialog number: its caption key, its
        /// default caption and its section (the wizard's button sits in the hidden section, so
        /// that the buttons' numbers are the dialog numbers).
        /// </summary>
        private static readonly string[] m_sCfgButtonKeys = { "BTN_WIZARD", "BTN_GENERAL", "BTN_ZONE", "BTN_PRESET", "BTN_TOUR", "BTN_ALARM", "BTN_PROFILE", "BTN_BRIDGE", "BTN_SCHEDULE", "BTN_SYSTEM", "BTN_RECORDING", "BTN_CAMERA" };
        private static readonly string[] m_sCfgButtonNames = { "Wizard", "General", "Zones", "Presets", "Tours", "Alarms", "Profiles", "Bridge", "Schedule", "System", "Recording", "Cameras" };
        private bool m_bCfgButtonsAdded;
        private string m_sMsgConfigSaved1 = "Configuration saved";
        private string m_sMsgConfigSaved2 = "The recorder restarts to apply the new configuration.";
        private string m_sMsgConfiguratorFailed1 = "Configuration";
        private string m_sMsgConfiguratorFailed2 = "The configurator could not be opened.";

        /// <summary>
        /// Opens the local setup, behind the password when it is protected; an accepted setup is
        /// saved, and its servers, groups and display options are applied.
        /// </summary>
        unsafe private void UIMainDlg_ButtonSetup(object sender, EventArgs e)
        {
            if (m_pConfigClientSystem->bGetPasswordProtected() && !ShowPasswordBox(false))
            {
                return;
            }
            using (LocalSetupForm oForm = new LocalSetupForm(m_bEmbeddedMode, m_bMatrixView, m_bClientHealthMode, m_bClientIotMode))
            {
                oForm.SetInstalledPath(m_pInstalledPath);
                oForm.SetLocalMode(m_bLocalMode);
                oForm.SetOriginalConfig(m_pConfigClientSystem);
                oForm.ShowDialog(this);
                if (oForm.bSelectedAccept())
                {
                    CConfigClientSystem* pModified;
                    oForm.GetModifiedConfig(&pModified);
                    pModified->vCopyTo(m_pConfigClientSystem);
                    m_pConfigClientSystem->vSave();
                    UIMainDlg.ClearServerList();
                    for (int i = 0; i < m_pConfigClientSystem->nGetTotalServer(); i++)
                    {
                        UIMainDlg.AddServer(m_pConfigClientSystem->sGetServerName(i), m_pConfigClientSystem->bGetServerHidden(i));
                    }
                    for (int i = 0; i < m_pConfigClientSystem->nGetTotalGroup(); i++)
                    {
                        UIMainDlg.AddGroup(m_pConfigClientSystem->sGetGroupName(i));
                    }
                    AddCmdLineServer();
                    UIMainDlg.SelectServer(0);
                    FillRememberMe(UIMainDlg.GetSelectedServer());
                    InitMainFormPosition();
                }
            }
        }

        /// <summary>
        /// Adds the settings buttons once; while connected, gives the server's version to the
        /// launcher, and the settings section shows why the dialogs can't open when the server is
        /// newer than this client or too old for the configurator.
        /// </summary>
        unsafe private void RefreshConfigurator()
        {
            if (!m_bCfgButtonsAdded)
            {
                m_bCfgButtonsAdded = true;
                for (int i = 0; i < m_sCfgButtonKeys.Length; i++)
                {
                    UIMainDlg.AddCfgButton(m_sCfgButtonKeys[i], m_sCfgButtonNames[i], (i == 0) ? 2 : 1);
                }
            }
            if (m_pMultiServerInstance->IsConnected())
            {
                bool bFound = m_pConfiguratorLauncher.SetServerVersion(m_pMultiServerInstance->GetServerVersion());
                UIMainDlg.SetVersionMismatchInfo(m_pConfiguratorLauncher.IsServerNewer(), bFound, m_pConfiguratorLauncher.GetClientVersion(), m_pConfiguratorLauncher.GetServerVersion());
            }
        }

        /// <summary>
        /// The camera a dialog opens on: the selected one when the user's rights on it allow the
        /// dialog, else the first one they allow.
        /// </summary>
        unsafe private int FindCameraForDialog(CUserPermissionManager* pPermissions, int nDialogNo)
        {
            switch (nDialogNo)
            {
                case 2: return Module1.FindCameraForDialog2(pPermissions, m_nCurrentCamIdx);
                case 3: return Module1.FindCameraForDialog3(pPermissions, m_nCurrentCamIdx);
                case 4: return Module1.FindCameraForDialog4(pPermissions, m_nCurrentCamIdx);
                case 6: return Module1.FindCameraForDialog6(pPermissions, m_nCurrentCamIdx);
                case 9: return Module1.FindCameraForDialog9(pPermissions, m_nCurrentCamIdx);
                case 10: return Module1.FindCameraForDialog10(pPermissions, m_nCurrentCamIdx);
                case 12: return Module1.FindCameraForDialog12(pPermissions, m_nCurrentCamIdx);
                case 13: return Module1.FindCameraForDialog13(pPermissions, m_nCurrentCamIdx);
                default: return m_nCurrentCamIdx;
            }
        }

        /// <summary>
        /// Opens configuration dialog nDialogNo of the recorder connected to in the configurator,
        /// while the live video stops; the wizard (0) opens when the recorder needs it, any other
        /// dialog when the user's rights allow it. A saved configuration restarts the recorder,
        /// which is told to the user.
        /// </summary>
        unsafe public void OpenExternDialog(int nDialogNo)
        {
            if (m_bInConfigDialog || m_pMultiServerInstance == null || !m_pMultiServerInstance->IsConnected())
            {
                return;
            }
            CUserPermissionManager* pPermissions = m_pMultiServerInstance->GetUserPermissionManager();
            if (nDialogNo != 0 && !Module1.IsDialogAllowed(pPermissions, nDialogNo))
            {
                return;
            }
            if (!m_pConfiguratorLauncher.SetServerVersion(m_pMultiServerInstance->GetServerVersion()))
            {
                return;
            }
            string sAddress, sUser, sPassword;
            int nPort, nNetworkType, nCamNo;
            m_pMultiServerInstance->GetConnectionInfo(FindCameraForDialog(pPermissions, nDialogNo), out sAddress, out nPort, out nNetworkType, out sUser, out sPassword, out nCamNo);
            string sArguments = string.Format(CultureInfo.InvariantCulture, "/dialog={0} /address=\"{1}\" /port={2} /user=\"{3}\" /password=\"{4}\" /camera={5} /network={6}",
                nDialogNo, sAddress, nPort, sUser, sPassword, nCamNo, nNetworkType);
            if (nDialogNo == 0)
            {
                sArguments += " /wizard";
            }
            if (m_bClientHealthMode)
            {
                sArguments += " /health";
            }
            if (m_bClientIotMode)
            {
                sArguments += " /iot";
            }

            m_bInConfigDialog = true;
            m_pAppMessageFilter.SetInConfigDialog(true);
            RefreshCameraVisibility(1);
            m_pConfiguratorLauncher.SetInstalledPath(new string(m_pInstalledPath));
            EErr eResult = m_pConfiguratorLauncher.Launch(this, sArguments);
            m_bInConfigDialog = false;
            m_pAppMessageFilter.SetInConfigDialog(false);
            RefreshCameraVisibility(1);

            if (eResult == EErr.WARNING_RESTART)
            {
                GalraRo.MsgBox.ShowModal(m_sMsgConfigSaved1, m_sMsgConfigSaved2, (int)GalraRoDefines.MessageBoxIcon.Warning, this, m_bEmbeddedMode);
            }
            else if (eResult == EErr.ERR)
            {
                GalraRo.MsgBox.ShowModal(m_sMsgConfiguratorFailed1, m_sMsgConfiguratorFailed2, (int)GalraRoDefines.MessageBoxIcon.Error, this, m_bEmbeddedMode);
            }
            RefreshInterface();
        }
    }
}
