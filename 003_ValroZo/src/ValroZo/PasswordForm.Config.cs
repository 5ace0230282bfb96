/*
 * PasswordForm's members that the password work fills in (moved out of DialogSystemDlgs.Pending.cs).
 */
namespace ValroZo
{
    using System;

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
}
