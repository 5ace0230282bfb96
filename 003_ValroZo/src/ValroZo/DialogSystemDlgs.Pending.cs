/*
 * Members of PasswordForm and PresetForm that the password and preset work fills in (captions,
 * the dialogs' contents, the preset buttons and video events), and PresetForm's DisplayWindowAdd
 * under the argument names it calls it with. They are here in the smallest form that compiles;
 * only DisplayWindowAdd does its work.
 */
namespace ValroZo
{
    using System;
    using GarneNix;

    public partial class PasswordForm
    {
        private void LoadOemSkin()
        {
        }

        private void FillGUI()
        {
        }

        private void RefreshFromGUI()
        {
        }
    }

    public partial class PresetForm
    {
        private unsafe void DisplayWindowAdd(HWND__* hWnd, bool bEmbedded, bool bCanHideVideo)
        {
            base.DisplayWindowAdd(hWnd, bEmbedded, bCanHideVideo);
        }

        private void FillGUI()
        {
        }

        private void presetDlg1_PresetAdded(object sender, StringEventArgs e)
        {
        }

        private void presetDlg1_PresetSet(object sender, SimpleEventArgs e)
        {
        }

        private void presetDlg1_PresetTest(object sender, SimpleEventArgs e)
        {
        }

        private void presetDlg1_WindowRectDrawn(object sender, PositionEventArgs e)
        {
        }

        private void presetDlg1_WindowRightClick(object sender, PositionEventArgs e)
        {
        }
    }
}
