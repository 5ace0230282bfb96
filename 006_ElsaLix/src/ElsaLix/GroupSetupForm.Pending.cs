/*
 * Members of GroupSetupForm that the setup work fills in (its captions, filling the dialog from
 * the group and reading it back, releasing its buffers). They are here in the smallest form the
 * form needs to compile, and do nothing yet.
 */
namespace ElsaLix
{
    public unsafe partial class GroupSetupForm
    {
        private void DisposeResources()
        {
        }

        private void LoadOemSkin()
        {
        }

        private void FillUserInterface()
        {
        }

        private void RefreshFromUserInterface()
        {
        }
    }
}
