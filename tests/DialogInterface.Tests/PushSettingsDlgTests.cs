/*
 * Checks PushSettingsDlg. On Accept, the ButtonAccept handler can read the API key back from the
 * panel, and the two checkbox settings keep their values. The detection boxes checkbox is enabled
 * only while IncludeScreenshot is true.
 */
using System;
using System.Windows.Forms;
using DialogInterface;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// The push notification settings panel.
    /// </summary>
    public class PushSettingsDlgTests
    {
        [Fact]
        public void AcceptHandsTheSettingsToTheHost()
        {
            using (PushSettingsDlg oDlg = new PushSettingsDlg())
            {
                oDlg.ApiKey = "k-123";
                oDlg.IncludeScreenshot = true;
                oDlg.IncludeDetectionBoxes = false;
                string sKey = null;
                // The key is read inside the handler, so it must already be readable from the
                // panel when ButtonAccept is raised.
                oDlg.ButtonAccept += (s, e) => sKey = oDlg.ApiKey;

                DialogInput.Click(oDlg, "BtnAccept");

                Assert.Equal("k-123", sKey);
                Assert.True(oDlg.IncludeScreenshot);
                Assert.False(oDlg.IncludeDetectionBoxes);
            }
        }

        [Fact]
        public void DetectionBoxesNeedTheScreenshot()
        {
            using (PushSettingsDlg oDlg = new PushSettingsDlg())
            {
                Control oBoxes = DialogInput.Find<Control>(oDlg, "CheckIncludeBoxes");

                // Setting the property, without clicking the box, is enough to update the
                // dependent checkbox's Enabled state.
                oDlg.IncludeScreenshot = false;
                Assert.False(oBoxes.Enabled);

                oDlg.IncludeScreenshot = true;
                Assert.True(oBoxes.Enabled);
            }
        }
    }
}
