/*
 * Checks RecordingDlg's resolution choice and its "duplicate to" cameras. GetDuplicateCameras
 * returns a mask with bit n set for checked camera n. The mask leaves out the currently selected
 * camera and any locked one.
 */
using DialogInterface;
using GalraRo;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// The recording panel: the camera's resolution and the "duplicate to" cameras.
    /// </summary>
    public class RecordingDlgTests
    {
        [Fact]
        public void ChosenResolutionComesBack()
        {
            using (RecordingDlg oDlg = new RecordingDlg())
            {
                oDlg.AddResolution("Low");
                oDlg.AddResolution("High");
                oDlg.SetResolution(1);

                Assert.Equal(1, oDlg.GetResolution());
            }
        }

        [Fact]
        public void DuplicateGivesTheCheckedCamerasButNotTheCurrentOrALockedOne()
        {
            using (RecordingDlg oDlg = new RecordingDlg())
            {
                oDlg.CameraCount = 4;
                oDlg.SelectCamera(1);
                int nRaised = 0;
                oDlg.ButtonDuplicate += (s, e) => nRaised++;
                VstComboBoxV03 oCameras = DialogInput.Find<VstComboBoxV03>(oDlg, "comboCameras");
                oCameras.SetCheck(0, true);
                oCameras.SetCheck(2, true);

                DialogInput.Click(oDlg, "BtnDuplicate");
                Assert.Equal(1, nRaised);
                // Cameras 0 and 2 are checked and camera 1 is current, which gives bits 0 and 2: 1
                // + 4 = 5.
                Assert.Equal(5UL, oDlg.GetDuplicateCameras());

                // With camera 2 now current and camera 0 locked, neither checked camera counts, so
                // the mask is 0.
                oDlg.SelectCamera(2);
                oDlg.LockCamera(0, true);
                Assert.Equal(0UL, oDlg.GetDuplicateCameras());
            }
        }
    }
}
