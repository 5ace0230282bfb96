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
        public void PlayerButtonReachesTheHostWithItsCommandAndSpeed()
        {
            PlaybackDlg oDlg = new PlaybackDlg();
            using (Input.Show(oDlg))
            {
                List<string> oEvents = new List<string>();
                oDlg.ButtonPlayback += (s, e) => oEvents.Add(e.nParam1 + "," + e.nParam2);

                // Playing at normal speed, the play/pause button pauses: command 1, speed 0.
                Input.Click(Input.Find<VstButtonV04>(oDlg, "BtnPlayPause"));

                Assert.Equal(new[] { "1,0" }, oEvents);
            }
        }

        [Fact]
        public void PreviewShowsAndItsCellClicksReachTheHost()
        {
            PlaybackDlg oDlg = new PlaybackDlg();
            using (Input.Show(oDlg))
            {
                List<string> oEvents = new List<string>();
                oDlg.PanelVisibilityChanged += (s, e) => oEvents.Add("panels " + e.nParam1 + "," + e.nParam2);
                oDlg.PreviewHourCellClick += (s, e) => oEvents.Add("hour " + e.nParam1 + ":" + e.nParam2);
                oDlg.PreviewMinuteCellClick += (s, e) => oEvents.Add("minute " + e.nParam1 + ":" + e.nParam2);

                Input.Click(Input.Find<VstButtonV04>(oDlg, "BtnPreview"));
                PreviewWnd oPreview = Input.Find<PreviewWnd>(oDlg, "previewWnd1");
                Input.LeftClickAt(Control.FromHandle(oPreview.GetHourHwnd(5)), 5, 5);
                Input.LeftClickAt(Control.FromHandle(oPreview.GetMinuteHwnd(12)), 5, 5);

                Assert.Equal(new[] { "panels 0,1", "hour 5:0", "minute 5:12" }, oEvents);
            }
        }

        [Fact]
        public void ExportChoiceReachesTheHostAndImageExportShowsTheScreenshot()
        {
            PlaybackDlg oDlg = new PlaybackDlg();
            using (Input.Show(oDlg))
            {
                List<string> oEvents = new List<string>();
                oDlg.ButtonExportVideo += (s, e) => oEvents.Add("video");
                oDlg.ButtonExportImage += (s, e) => oEvents.Add("image");
                oDlg.PanelVisibilityChanged += (s, e) => oEvents.Add("panels " + e.nParam1 + "," + e.nParam2);
                PlaybackPanelExport oExport = Input.Find<PlaybackPanelExport>(oDlg, "playbackPanelExport1");

                Input.Click(Input.Find<VstButtonV04>(oDlg, "BtnExportTab"));
                Input.Click(Input.Find<VstButtonV04>(oExport, "BtnExport"));
                Input.Click(Input.Find<VstRadioButtonV01>(oExport, "RadioBtnImage"));
                Input.Click(Input.Find<VstButtonV04>(oExport, "BtnExport"));

                Assert.Equal(new[] { "video", "panels 1,0", "image" }, oEvents);
            }
        }

        [Fact]
        public void GoAsksTheHostToPrepareThenJumpsToThePickedDayAndTime()
        {
            PlaybackDlg oDlg = new PlaybackDlg();
            using (Input.Show(oDlg))
            {
                List<string> oEvents = new List<string>();
                oDlg.PrepareDateTimeChange += (s, e) => oEvents.Add("prepare");
                oDlg.DateTimeChanged += (s, e) => oEvents.Add(e.nYear + "-" + e.nMonth + "-" + e.nDay + " " + e.nMilliseconds);

                Input.Find<VstDateTimePickerV01>(oDlg, "DTPickDate").Value = new DateTime(2024, 1, 15);
                Input.Find<VstDateTimePickerV01>(oDlg, "DTPickTime").Value = new DateTime(2011, 1, 1, 12, 15, 42);
                Input.Click(Input.Find<VstButtonV04>(oDlg, "BtnGo"));

                Assert.Equal(new[] { "prepare", "2024-1-15 " + (12 * 3600 + 15 * 60 + 42) * 1000 }, oEvents);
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

                Input.LeftClickAt(Input.Find<VideoWnd>(oDlg, "screenshotWnd"), 40, 30);

                Assert.Equal(new[] { "40,30,40,30" }, oEvents);
            }
        }
    }
}
