/*
 * Tests of PlaybackDlg: the child controls' input reaches the host as the playback events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalraRo;
using Xunit;

namespace ClientInterface.Tests
{
    /// <summary>
    /// The playback screen passes what the user does in its child controls on to its host.
    /// </summary>
    public class PlaybackDlgTests
    {
        [Fact]
        public void ExportChoiceReachesTheHostAndImageExportShowsTheScreenshot()
        {
            PlaybackDlg oDlg = new PlaybackDlg();
            using (Input.Show(oDlg))
            {
                List<string> oEvents = new List<string>();
                oDlg.ButtonExportVideo += (s, e) => oEvents.Add("video");
                oDlg.ButtonExportImage += (s, e) => oEvents.Add("image");
                // Each event is recorded as text, so a single assert checks both their order and
                // their arguments.
                oDlg.PanelVisibilityChanged += (s, e) => oEvents.Add("panels " + e.nParam1 + "," + e.nParam2);
                PlaybackPanelExport oExport = Input.Find<PlaybackPanelExport>(oDlg, "playbackPanelExport1");

                // The tab click records nothing. The first export raises ButtonExportVideo,
                // choosing the image radio button raises PanelVisibilityChanged with 1 and 0, and
                // the second export raises ButtonExportImage, in that order.
                Input.Click(Input.Find<VstButtonV04>(oDlg, "BtnExportTab"));
                Input.Click(Input.Find<VstButtonV04>(oExport, "BtnExport"));
                Input.Click(Input.Find<VstRadioButtonV01>(oExport, "RadioBtnImage"));
                Input.Click(Input.Find<VstButtonV04>(oExport, "BtnExport"));

                Assert.Equal(new[] { "video", "panels 1,0", "image" }, oEvents);
            }
        }

        [Fact]
        public void ClickOnTheScreenshotReachesTheHostAsARectangleOfNoSize()
        {
            PlaybackDlg oDlg = new PlaybackDlg();
            using (Input.Show(oDlg))
            {
                List<string> oEvents = new List<string>();
                oDlg.ScreenshotWndRectDrawn += (s, e) => oEvents.Add(e.nX1 + "," + e.nY1 + "," + e.nX2 + "," + e.nY2);

                // One left press and release at 40,30, with no movement between them, reaches the
                // host as a rectangle whose two corners are both 40,30.
                Input.LeftClickAt(Input.Find<VideoWnd>(oDlg, "screenshotWnd"), 40, 30);

                Assert.Equal(new[] { "40,30,40,30" }, oEvents);
            }
        }
    }
}
