/*
 * Checks VideoAdjustDlg's sliders. A value set through a property is stored without raising
 * ContrastChanged. A slider moved through its Value raises the event with the new value.
 * Saturation and Brightness outside 0 to 100 are kept within that range.
 */
using DialogInterface;
using GalraRo;
using GarneNix;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// The video adjustment panel: the user's slider moves are previewed, the host's values are not.
    /// </summary>
    public class VideoAdjustDlgTests
    {
        [Fact]
        public void OnlyTheUsersSliderMoveIsRaised()
        {
            using (VideoAdjustDlg oDlg = new VideoAdjustDlg())
            {
                SimpleEventArgs oChanged = null;
                oDlg.ContrastChanged += (s, e) => oChanged = e;

                // This is a host-side assignment, and oChanged staying null shows the event is not
                // raised for it.
                oDlg.Contrast = 30;
                Assert.Null(oChanged);
                Assert.Equal(30, oDlg.Contrast);

                DialogInput.Find<VstSliderV01>(oDlg, "sliderContrast").Value = 60;
                Assert.Equal(60, oChanged.nParam1);
                Assert.Equal(60, oDlg.Contrast);
            }
        }

        [Fact]
        public void ValuesOutsideTheRangeAreKeptWithin()
        {
            using (VideoAdjustDlg oDlg = new VideoAdjustDlg())
            {
                // 150 becomes 100 and -5 becomes 0.
                oDlg.Saturation = 150;
                oDlg.Brightness = -5;

                Assert.Equal(100, oDlg.Saturation);
                Assert.Equal(0, oDlg.Brightness);
            }
        }
    }
}
