/*
 * Handlers of MainForm that belong to the playback and setup work: the Playback and Setup
 * buttons, and the configuration dialogs opened by number (the settings buttons, the camera
 * button with 11, the setup wizard with 0). They are here in the smallest form the designer's
 * wiring needs, and do nothing yet.
 */
using System;

namespace ElsaLix
{
    public partial class MainForm
    {
        private void UIMainDlg_ButtonPlayback(object sender, EventArgs e)
        {
        }

        private void UIMainDlg_ButtonSetup(object sender, EventArgs e)
        {
        }

        public void OpenExternDialog(int nDialogNo)
        {
        }
    }
}
