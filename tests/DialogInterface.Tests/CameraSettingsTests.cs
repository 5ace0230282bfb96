/*
 * Sets the camera type, tracking type and auto-reset values on the general settings panel and
 * reads them back through its getters.
 */
using BriveVan;
using DialogInterface;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// The camera settings panel as the camera form fills and reads it.
    /// </summary>
    public class CameraSettingsTests
    {
        [Fact]
        public void CameraSettingsComeBackAsTheListsOfferThem()
        {
            using (GeneralDlg oDlg = new GeneralDlg())
            {
                oDlg.SetCameraType(ECameraType.Fixed);
                oDlg.SetTrackingType(4);
                oDlg.SetAutoResetMode(1);
                // The getters return what the panel's lists hold, not the number passed in. An
                // every-hour value of 30 reads back as 48, and a daily hour of 30 reads back as
                // 23.
                oDlg.SetAutoResetEveryHour(30);

                Assert.Equal(ECameraType.Fixed, oDlg.GetCameraType());
                Assert.Equal(4, oDlg.GetTrackingType());
                Assert.Equal(1, oDlg.GetAutoResetMode());
                Assert.Equal(48, oDlg.GetAutoResetEveryHour());

                oDlg.SetAutoResetDailyHour(30);
                Assert.Equal(23, oDlg.GetAutoResetDailyHour());
            }
        }
    }
}
