/*
 * LocalSetupForm's own work: its blocks (the install path and the two configuration copies), its
 * captions and messages, the dialog filled from the edited copy of the client's settings and its
 * options read back into it, and the handlers that edit the copy: servers added and modified
 * through ServerSetupForm, groups through GroupSetupForm, both reordered, the settings imported
 * from or exported to a file, and the accept.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GarneNix;
using VstTools;

namespace ElsaLix
{
    public unsafe partial class LocalSetupForm
    {
        /// <summary>
        /// Size in bytes of each stack buffer that OpenServerDialog gives ServerSetupForm for the
        /// server name and address, passed along with the buffers as their capacity.
        /// </summary>
        private const int MAX_NAME = 256;

        /// <summary>
        /// Frees the three unmanaged blocks the constructor allocates. Each pointer is set to null
        /// after release, so a second call skips what is already freed. Dispose calls this, so any
        /// pointer handed out by GetModifiedConfig becomes invalid once the form is disposed.
        /// </summary>
        private void Cleanup()
        {
            if (m_pConfigTemp != null)
            {
                CConfigClientSystem.Destroy(m_pConfigTemp);
                m_pConfigTemp = null;
            }
            if (m_pConfigTempOriginal != null)
            {
                CConfigClientSystem.Destroy(m_pConfigTempOriginal);
                m_pConfigTempOriginal = null;
            }
            if (m_pInstalledPath != null)
            {
                // The install path was allocated with AllocHGlobal in the constructor, so it is
                // released with FreeHGlobal.
                Marshal.FreeHGlobal((IntPtr)m_pInstalledPath);
                m_pInstalledPath = null;
            }
        }

        /// <summary>
        /// Captions from ClientSetup.ini of the language of the settings; the messages keep their
        /// texts when the file has none.
        /// </summary>
        private void LoadOemSkin()
        {
            string sPath = new string(m_pInstalledPath);
            // The language comes from the edited copy, so SetOriginalConfig has to be called
            // before the form loads; otherwise the captions follow the language of the
            // configuration the constructor created.
            string sLang = m_pConfigTemp->sGetLanguage();
            UILocalSetupDlg.LoadOemSkin(sPath, sLang);

            CIniFileTools oIniFile = new CIniFileTools();
            oIniFile.SetNewPathAndFileName(sPath, "\\Captions\\" + sLang + "\\", "ClientSetup.ini");
            // The delete messages fall back to fixed English texts, while the import and export
            // messages below fall back to the texts set in the constructor, so a missing key still
            // leaves each message readable.
            m_sMsgDeleteServer1 = oIniFile.Read("MESSAGES", "MSG_DELETE_SERVER1", "Delete Server");
            m_sMsgDeleteServer2 = oIniFile.Read("MESSAGES", "MSG_DELETE_SERVER2", "Do you want to delete this server?");
            m_sMsgDeleteGroup1 = oIniFile.Read("MESSAGES", "MSG_DELETE_GROUP1", "Delete Group");
            m_sMsgDeleteGroup2 = oIniFile.Read("MESSAGES", "MSG_DELETE_GROUP2", "Do you want to delete this group?");
            m_sMsgImportFailed = oIniFile.Read("MESSAGES", "MSG_IMPORT_FAILED", m_sMsgImportFailed);
            m_sMsgImportFailed2 = oIniFile.Read("MESSAGES", "MSG_IMPORT_FAILED2", m_sMsgImportFailed2);
            m_sMsgImportFailed3 = oIniFile.Read("MESSAGES", "MSG_IMPORT_FAILED3", m_sMsgImportFailed3);
            m_sMsgImportSucceed = oIniFile.Read("MESSAGES", "MSG_IMPORT_SUCCEED", m_sMsgImportSucceed);
            m_sMsgImportSucceed2 = oIniFile.Read("MESSAGES", "MSG_IMPORT_SUCCEED2", m_sMsgImportSucceed2);
            m_sMsgExportFailed = oIniFile.Read("MESSAGES", "MSG_EXPORT_FAILED", m_sMsgExportFailed);
            m_sMsgExportFailed2 = oIniFile.Read("MESSAGES", "MSG_EXPORT_FAILED2", m_sMsgExportFailed2);
            m_sMsgExportSucceed = oIniFile.Read("MESSAGES", "MSG_EXPORT_SUCCEED", m_sMsgExportSucceed);
            m_sMsgExportSucceed2 = oIniFile.Read("MESSAGES", "MSG_EXPORT_SUCCEED2", m_sMsgExportSucceed2);
        }

        private void FillUserInterface()
        {
            // Each list is cleared before it is refilled, so this can run again after an import
            // without duplicating entries; list position i then matches server or group index i in
            // the copy, which the modify, delete and swap handlers rely on.
            UILocalSetupDlg.ClearServerList();
            for (int i = 0; i < m_pConfigTemp->nGetTotalServer(); i++)
            {
                UILocalSetupDlg.AddServer(m_pConfigTemp->sGetServerName(i));
            }
            UILocalSetupDlg.ClearGroupList();
            for (int i = 0; i < m_pConfigTemp->nGetTotalGroup(); i++)
            {
                UILocalSetupDlg.AddGroup(m_pConfigTemp->sGetGroupName(i));
            }
            UILocalSetupDlg.SetPassword(m_pConfigTemp->sGetPassword());
            UILocalSetupDlg.SetPasswordProtected(m_pConfigTemp->bGetPasswordProtected());
            UILocalSetupDlg.SetPasswordToQuit(m_pConfigTemp->bGetPasswordToQuit());
            UILocalSetupDlg.SetCameraRepositioning(m_pConfigTemp->bGetShowDragging());
            UILocalSetupDlg.SetAlwaysOnTopCheck(m_pConfigTemp->bGetAlwaysOnTop());
            UILocalSetupDlg.SetLaunchFullScreenCheck(m_pConfigTemp->bGetLaunchFullScreen());
            UILocalSetupDlg.SetAllowMultipleHdStreamsCheck(m_pConfigTemp->bGetAllowMultipleHdStreams());
            UILocalSetupDlg.SetHideHybridModeCheck(m_pConfigTemp->bGetUnicastMode());
            UILocalSetupDlg.SetShowVideoCheck(m_pConfigTemp->bGetShowVideo());
            UILocalSetupDlg.SetHideMotionBoxesCheck(m_pConfigTemp->bGetHideMotionBoxes());
            UILocalSetupDlg.SetEnableMouseWheelCheck(m_pConfigTemp->bGetEnableMouseWheel());
            UILocalSetupDlg.SetLanguage(m_pConfigTemp->sGetLanguage());
            // The first flag says whether multiple monitors are used; the nine that follow are
            // monitors 0 to 8, read back in the same order by RefreshFromUserInterface.
            UILocalSetupDlg.SetMultiMonitorSettings(m_pConfigTemp->bGetUseMultiMonitor(),
                m_pConfigTemp->bGetMonitor(0), m_pConfigTemp->bGetMonitor(1), m_pConfigTemp->bGetMonitor(2),
                m_pConfigTemp->bGetMonitor(3), m_pConfigTemp->bGetMonitor(4), m_pConfigTemp->bGetMonitor(5),
                m_pConfigTemp->bGetMonitor(6), m_pConfigTemp->bGetMonitor(7), m_pConfigTemp->bGetMonitor(8));
            // The spot monitor list starts with "None": monitor n (from 0) is entry n + 1.
            UILocalSetupDlg.SetSpotMonitor(m_pConfigTemp->nGetSpotMonitor() + 1);
            UILocalSetupDlg.SetMicroSesameIntegration(m_pConfigTemp->bGetMicroSesameIntegration());
            UILocalSetupDlg.SetMicroSesamePort(m_pConfigTemp->nGetMicroSesamePort());
            UILocalSetupDlg.SetVersion(Application.ProductVersion);
        }

        /// <summary>
        /// The options of the dialog back into the edited copy (the servers and groups are already
        /// there).
        /// </summary>
        private void RefreshFromUserInterface()
        {
            m_pConfigTemp->vSetPassword(UILocalSetupDlg.GetPassword());
            m_pConfigTemp->vSetPasswordProtected(UILocalSetupDlg.GetPasswordProtected());
            m_pConfigTemp->vSetPasswordToQuit(UILocalSetupDlg.GetPasswordToQuit());
            m_pConfigTemp->vSetShowDragging(UILocalSetupDlg.GetCameraRepositioning());
            m_pConfigTemp->vSetAlwaysOnTop(UILocalSetupDlg.GetAlwaysOnTopCheck());
            m_pConfigTemp->vSetLaunchFullScreen(UILocalSetupDlg.GetLaunchFullScreenCheck());
            m_pConfigTemp->vSetAllowMultipleHdStreams(UILocalSetupDlg.GetAllowMultipleHdStreamsCheck());
            // The hide-hybrid-mode check is stored as the unicast mode, the same pairing
            // FillUserInterface uses when showing it.
            m_pConfigTemp->vSetUnicastMode(UILocalSetupDlg.GetHideHybridModeCheck());
            m_pConfigTemp->vSetShowVideo(UILocalSetupDlg.GetShowVideoCheck());
            m_pConfigTemp->vSetHideMotionBoxes(UILocalSetupDlg.GetHideMotionBoxesCheck());
            m_pConfigTemp->vSetEnableMouseWheel(UILocalSetupDlg.GetEnableMouseWheelCheck());
            m_pConfigTemp->vSetLanguage(UILocalSetupDlg.GetLanguage());
            // Index 9 receives the multi-monitor flag and indices 0 to 8 the nine monitors,
            // matching the argument order of SetMultiMonitorSettings.
            bool[] bMonitor = new bool[10];
            UILocalSetupDlg.GetMultiMonitorSettings(ref bMonitor[9], ref bMonitor[0], ref bMonitor[1], ref bMonitor[2], ref bMonitor[3],
                ref bMonitor[4], ref bMonitor[5], ref bMonitor[6], ref bMonitor[7], ref bMonitor[8]);
            m_pConfigTemp->vSetUseMultiMonitor(bMonitor[9]);
            for (int i = 0; i < 9; i++)
            {
                m_pConfigTemp->vSetMonitor(i, bMonitor[i]);
            }
            // Inverse of the +1 in FillUserInterface: list entry 0 ("None") gives -1 and entry 3
            // gives monitor 2. A negative selection such as -1 is clamped to 0 first, so it also
            // stores -1.
            m_pConfigTemp->vSetSpotMonitor(Math.Max(0, UILocalSetupDlg.GetSpotMonitor()) - 1);
            m_pConfigTemp->vSetMicroSesameIntegration(UILocalSetupDlg.GetMicroSesameIntegration());
            m_pConfigTemp->vSetMicroSesamePort(UILocalSetupDlg.GetMicroSesamePort());
        }

        /// <summary>
        /// Edits group nIndexGroup of the copy in GroupSetupForm; the group count adds a group.
        /// </summary>
        private void OpenGroupDialog(int nIndexGroup)
        {
            // The count is read once, so the same value decides both the range check and, after
            // the dialog, whether the group was added or modified. An index equal to the count is
            // allowed because it means a new group; anything below 0 or above the count is
            // ignored.
            int nTotalGroup = m_pConfigTemp->nGetTotalGroup();
            if (nIndexGroup < 0 || nIndexGroup > nTotalGroup)
            {
                return;
            }
            using (GroupSetupForm oForm = new GroupSetupForm(m_bEmbeddedMode))
            {
                oForm.SetInstalledPath(m_pInstalledPath);
                // The group form copies the current edited settings, so a cancelled dialog leaves
                // m_pConfigTemp untouched.
                oForm.SetOriginalConfig(m_pConfigTemp, nIndexGroup);
                oForm.ShowDialog(this);
                if (oForm.bSelectedAccept())
                {
                    CConfigClientSystem* pModified;
                    // The group form destroys its copy when it is disposed at the end of the using
                    // block, so the whole configuration is copied back into m_pConfigTemp here,
                    // inside the block.
                    oForm.GetModifiedConfig(&pModified);
                    pModified->vCopyTo(m_pConfigTemp);
                    // A new group's index equals the old count: with 3 groups, index 3 appends a
                    // fourth list entry, while indices 0 to 2 rename an existing entry.
                    if (nIndexGroup == nTotalGroup)
                    {
                        UILocalSetupDlg.AddGroup(m_pConfigTemp->sGetGroupName(nIndexGroup));
                    }
                    else
                    {
                        UILocalSetupDlg.ModifyGroup(nIndexGroup, m_pConfigTemp->sGetGroupName(nIndexGroup));
                    }
                }
            }
        }

        /// <summary>
        /// Edits server nIndexServ of the copy in ServerSetupForm; the server count adds a server.
        /// </summary>
        private void OpenServerDialog(int nIndexServ)
        {
            int nTotalServer = m_pConfigTemp->nGetTotalServer();
            if (nIndexServ < 0 || nIndexServ > nTotalServer)
            {
                return;
            }
            using (ServerSetupForm oForm = new ServerSetupForm(m_bEmbeddedMode))
            {
                oForm.SetInstalledPath(m_pInstalledPath);
                // For a new server, whose index equals the count, the form opens without original
                // values.
                if (nIndexServ < nTotalServer)
                {
                    // The name and address are passed as ANSI strings in unmanaged memory that is
                    // freed right after SetOriginalConfig returns, so these blocks live only for
                    // that call.
                    IntPtr pName = Marshal.StringToHGlobalAnsi(m_pConfigTemp->sGetServerName(nIndexServ));
                    IntPtr pAddress = Marshal.StringToHGlobalAnsi(m_pConfigTemp->sGetServerAddress(nIndexServ));
                    oForm.SetOriginalConfig((sbyte*)pName, (sbyte*)pAddress, (ENetworkType)m_pConfigTemp->nGetServerNetworkType(nIndexServ),
                        m_pConfigTemp->nGetServerPort(nIndexServ), m_pConfigTemp->bGetServerHidden(nIndexServ), m_pConfigTemp->bGetServerForceRtpOverTcp(nIndexServ));
                    Marshal.FreeHGlobal(pName);
                    Marshal.FreeHGlobal(pAddress);
                }
                oForm.ShowDialog(this);
                if (oForm.bSelectedAccept())
                {
                    // Stack buffers of MAX_NAME bytes receive the edited name and address; they
                    // last until the method returns, long enough for the strings built from them
                    // below.
                    sbyte* pName = stackalloc sbyte[MAX_NAME];
                    sbyte* pAddress = stackalloc sbyte[MAX_NAME];
                    ENetworkType eNetworkType;
                    int nPort;
                    bool bHidden, bForceRtpOverTcp;
                    oForm.GetModifiedConfig(pName, MAX_NAME, pAddress, MAX_NAME, &eNetworkType, &nPort, &bHidden, &bForceRtpOverTcp);
                    string sName = new string(pName);
                    // Writes the server into the copy at nIndexServ, then updates the list at the
                    // same index, adding an entry when the index was the old count.
                    m_pConfigTemp->vSetServer(nIndexServ, sName, new string(pAddress), (int)eNetworkType, nPort, bHidden, bForceRtpOverTcp);
                    if (nIndexServ == nTotalServer)
                    {
                        UILocalSetupDlg.AddServer(sName);
                    }
                    else
                    {
                        UILocalSetupDlg.ModifyServer(nIndexServ, sName);
                    }
                }
            }
        }

        private void UILocalSetupDlg_ButtonAccept(object sender, EventArgs e)
        {
            // The options are read before the flag is set, so when the caller sees bSelectedAccept
            // true, m_pConfigTemp holds both the edited lists and the dialog's options.
            ShowHourglass();
            RefreshFromUserInterface();
            m_bSelectedAccept = true;
            Close();
        }

        private void UILocalSetupDlg_ButtonAddServer(object sender, EventArgs e)
        {
            // The server count is the index of a new server, which OpenServerDialog treats as an
            // add.
            OpenServerDialog(m_pConfigTemp->nGetTotalServer());
        }

        private void UILocalSetupDlg_ButtonModifyServer(object sender, SimpleEventArgs e)
        {
            // nParam1 is the index of the selected server, matching its position in the list.
            OpenServerDialog((int)e.nParam1);
        }

        /// <summary>
        /// nParam1 is the selected server, nParam2 the one it changes places with.
        /// </summary>
        private void UILocalSetupDlg_SwitchOrderServer(object sender, SimpleEventArgs e)
        {
            // The copy and the list are swapped with the same indices, so list positions keep
            // matching the indices in the copy.
            m_pConfigTemp->vSwapServers((int)e.nParam1, (int)e.nParam2);
            UILocalSetupDlg.SwapServers((int)e.nParam1, (int)e.nParam2);
        }

        private void UILocalSetupDlg_SwitchOrderGroup(object sender, SimpleEventArgs e)
        {
            // Same pairing as for servers, with nParam1 and nParam2 as the two group indices.
            m_pConfigTemp->vSwapGroups((int)e.nParam1, (int)e.nParam2);
            UILocalSetupDlg.SwapGroups((int)e.nParam1, (int)e.nParam2);
        }

        /// <summary>
        /// Replaces the settings shown by those of the file (e.oString).
        /// </summary>
        private void UILocalSetupDlg_ButtonImport(object sender, StringEventArgs e)
        {
            // A missing file shows the third import message and a file the copy cannot import
            // shows the second; in either case the dialog is not refilled.
            if (!File.Exists(e.oString))
            {
                UILocalSetupDlg.ShowMessageBox(m_sMsgImportFailed, m_sMsgImportFailed3, (long)GalraRoDefines.MessageBoxIcon.Error);
            }
            else if (!m_pConfigTemp->bImport(e.oString))
            {
                UILocalSetupDlg.ShowMessageBox(m_sMsgImportFailed, m_sMsgImportFailed2, (long)GalraRoDefines.MessageBoxIcon.Error);
            }
            else
            {
                // The dialog is refilled from the imported copy. RefreshFromUserInterface is not
                // called first, so any option changed in the dialog since it was last filled is
                // replaced.
                FillUserInterface();
                UILocalSetupDlg.ShowMessageBox(m_sMsgImportSucceed, m_sMsgImportSucceed2, (long)GalraRoDefines.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Writes the settings shown to the file (e.oString).
        /// </summary>
        private void UILocalSetupDlg_ButtonExport(object sender, StringEventArgs e)
        {
            // The dialog's options are written into the copy first, so the file holds what the
            // dialog currently shows and not only the values last loaded.
            RefreshFromUserInterface();
            if (m_pConfigTemp->bExport(e.oString))
            {
                UILocalSetupDlg.ShowMessageBox(m_sMsgExportSucceed, m_sMsgExportSucceed2, (long)GalraRoDefines.MessageBoxIcon.Information);
            }
            else
            {
                UILocalSetupDlg.ShowMessageBox(m_sMsgExportFailed, m_sMsgExportFailed2, (long)GalraRoDefines.MessageBoxIcon.Error);
            }
        }
    }
}
