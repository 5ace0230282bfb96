/*
 * Members of PushSettingsForm that the notification settings work fills in (captions, the
 * settings between the record and the dialog). They are here in the smallest form that compiles
 * and do nothing yet.
 */
namespace ValroZo
{
    public partial class PushSettingsForm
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
