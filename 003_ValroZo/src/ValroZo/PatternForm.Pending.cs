/*
 * Members of PatternForm that the pattern work fills in (captions, the pattern list between the
 * caller's list and the dialog, a new pattern, releasing the buffers). They are here in the
 * smallest form that compiles and do nothing yet.
 */
namespace ValroZo
{
    using GarneNix;

    public partial class PatternForm
    {
        private void Cleanup()
        {
        }

        private void LoadOemSkin()
        {
        }

        private void FillInterface()
        {
        }

        private void RefreshFromInterface()
        {
        }

        private void patternDlg1_PatternAdded(object sender, StringEventArgs e)
        {
        }
    }
}
