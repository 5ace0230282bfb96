/*
 * Members of TourForm that the tour work fills in (the camera's tours between the configuration
 * and the dialog, the pattern, preset and test buttons). They are here in the smallest form that
 * compiles and do nothing yet.
 */
namespace ValroZo
{
    using System;
    using GarneNix;

    public partial class TourForm
    {
        private void FillGUI()
        {
        }

        private void RefreshFromGUI()
        {
        }

        private void tourDlg1_ButtonPattern(object sender, EventArgs e)
        {
        }

        private void tourDlg1_PresetAdded(object sender, StringEventArgs e)
        {
        }

        private void tourDlg1_PresetTest(object sender, SimpleEventArgs e)
        {
        }

        private void tourDlg1_TourTest(object sender, EventArgs e)
        {
        }
    }
}
