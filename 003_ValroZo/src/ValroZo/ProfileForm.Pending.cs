/*
 * Members of ProfileForm that the profile work fills in (the camera's analysis profiles between
 * the configuration and the dialog, the pattern button). They are here in the smallest form that
 * compiles and do nothing yet.
 */
namespace ValroZo
{
    using System;

    public partial class ProfileForm
    {
        private void FillGUI()
        {
        }

        private void RefreshFromGUI()
        {
        }

        private void profileDlg1_ButtonPattern(object sender, EventArgs e)
        {
        }
    }
}
