/*
 * Members of LocalSetupForm that the setup work fills in (filling the dialog from the
 * configuration, its captions, the group dialog and the server, order, import, export and accept
 * handlers). They are here in the smallest form the form needs to compile, and do nothing yet.
 */
using System;
using GarneNix;

namespace ElsaLix
{
    public unsafe partial class LocalSetupForm
    {
        private void Cleanup()
        {
        }

        private void LoadOemSkin()
        {
        }

        private void FillUserInterface()
        {
        }

        private void OpenGroupDialog(int nIndexGroup)
        {
        }

        private void UILocalSetupDlg_ButtonAccept(object sender, EventArgs e)
        {
        }

        private void UILocalSetupDlg_ButtonAddServer(object sender, EventArgs e)
        {
        }

        private void UILocalSetupDlg_ButtonModifyServer(object sender, SimpleEventArgs e)
        {
        }

        private void UILocalSetupDlg_SwitchOrderServer(object sender, SimpleEventArgs e)
        {
        }

        private void UILocalSetupDlg_SwitchOrderGroup(object sender, SimpleEventArgs e)
        {
        }

        private void UILocalSetupDlg_ButtonImport(object sender, StringEventArgs e)
        {
        }

        private void UILocalSetupDlg_ButtonExport(object sender, StringEventArgs e)
        {
        }
    }
}
