/*
 * Members of RecordingForm that the recording work fills in (the camera's recording resolution
 * between the configuration and the dialog, the default resolutions, the duplicate button). They
 * are here in the smallest form that compiles and do nothing yet.
 */
namespace ValroZo
{
    using System;

    public partial class RecordingForm
    {
        private void FillGUI()
        {
        }

        private void RefreshFromGUI()
        {
        }

        private void SetDefaultSupportedRecordRes()
        {
        }

        private void recordingDlg1_ButtonDuplicate(object sender, EventArgs e)
        {
        }
    }
}
