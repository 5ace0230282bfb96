/*
 * Drives the playback pieces through their public calls and clicks. The event log window reads a
 * day's log file in steps and lists formatted lines that pass its filters. The export panel needs
 * a start and an end time before it will export, and the image pad reports a direction code for
 * each button. The progress dialog clamps its percent and reports cancel. Each test shows the
 * control with Input.Show, which is disposed at the end of its using block, and hooks the
 * control's events to count or record what reaches the host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalraRo;
using Xunit;

namespace ClientInterface.Tests
{
    public class PlaybackPiecesTests
    {
        /// <summary>
        /// The log has a header line and then three event lines. With no filter changed all three
        /// are listed; after two filters are turned off only the system line is left.
        /// </summary>
        [Fact]
        public void EventLogListsTheLinesThatPassTheFilters()
        {
            using (TestFolder oFolder = new TestFolder())
            {
                string sLog = Path.Combine(oFolder.Path, "20240115.log");
                File.WriteAllLines(sLog, new[]
                {
                    "VSTLOGFILE 004",
                    "12:15:42 +0000 C03 ALARM  EVT07 SUB00 motion",
                    "12:16:00 +0000 SYS GLOBAL EVT06 SUB00 started",
                    "12:17:00 +0000 C05 ACCESS EVT01 SUB00 login [operator]",
                });
                EventLogWnd oLog = new EventLogWnd();
                using (Input.Show(oLog))
                {
                    // A default zone has no bias, so the log times written with +0000 are listed
                    // unchanged.
                    TIME_ZONE_INFORMATION oUtc = new TIME_ZONE_INFORMATION();
                    oLog.SetTimeZoneInfo(ref oUtc);
                    // The skin's caption files set no key, so the captions checked below are the
                    // English defaults.
                    oLog.LoadOemSkin(oFolder.Skin("Playback.ini", "OEM.ini"), "English");
                    oLog.SetDate(2024, 1, 15);
                    oLog.SetFileName(sLog);

                    // Loading has three steps: LoadFileBegin must succeed, LoadFileContinue(100)
                    // is called until it returns false, and LoadFileDone ends the load. Only then
                    // are the printed lines read back by index. The lambda repeats the whole load,
                    // so filters set later take effect.
                    Func<string[]> fnLoad = () =>
                    {
                        Assert.True(oLog.LoadFileBegin());
                        while (oLog.LoadFileContinue(100)) { }
                        oLog.LoadFileDone();
                        return Enumerable.Range(0, (int)oLog.PrintLineGetCount()).Select(i => oLog.PrintLineGetAt(i)).ToArray();
                    };

                    // One printed line comes from each event line; the header line gives none.
                    string[] sAll = fnLoad();
                    Assert.Equal(3, sAll.Length);
                    // The columns are time, source, type and event text, with three spaces between
                    // them.
                    Assert.Equal("12:15:42   Cam 03   Event    Motion Detection", sAll[0]);
                    Assert.EndsWith("User Login: [operator]", sAll[2]);

                    // With event filter 1 and camera filter 2 turned off, the reload must list the
                    // system line alone.
                    oLog.SetFilterEvent(1, false);
                    oLog.SetFilterCamera(2, false);
                    Assert.Equal(new[] { "12:16:00   System   Global   Tracking Server Started" }, fnLoad());
                }
            }
        }

        /// <summary>
        /// A line that ends right after its sub-event code is still listed with its event text, and
        /// the line after it is not lost.
        /// </summary>
        [Fact]
        public void EventLogListsALineWithoutFreeTextAndTheLinesAfterIt()
        {
            using (TestFolder oFolder = new TestFolder())
            {
                string sLog = Path.Combine(oFolder.Path, "20240115.log");
                File.WriteAllLines(sLog, new[]
                {
                    "VSTLOGFILE 003",
                    "12:15:42 +0000 C03 ALARM  EVT07 SUB00 ",
                    "12:16:00 +0000 SYS GLOBAL EVT06 SUB00 started",
                });
                EventLogWnd oLog = new EventLogWnd();
                using (Input.Show(oLog))
                {
                    TIME_ZONE_INFORMATION oUtc = new TIME_ZONE_INFORMATION();
                    oLog.SetTimeZoneInfo(ref oUtc);
                    oLog.LoadOemSkin(oFolder.Skin("Playback.ini", "OEM.ini"), "English");
                    oLog.SetDate(2024, 1, 15);
                    oLog.SetFileName(sLog);

                    Assert.True(oLog.LoadFileBegin());
                    while (oLog.LoadFileContinue(100)) { }
                    oLog.LoadFileDone();

                    Assert.Equal(new[] { "12:15:42   Cam 03   Event    Motion Detection", "12:16:00   System   Global   Tracking Server Started" },
                        Enumerable.Range(0, (int)oLog.PrintLineGetCount()).Select(i => oLog.PrintLineGetAt(i)).ToArray());
                }
            }
        }

        /// <summary>
        /// An end marked before the start makes Export show a message box instead of raising
        /// ButtonExportVideo. Once the end is marked after the start, one click exports.
        /// </summary>
        [Fact]
        public void ExportRefusesAnEndBeforeTheStart()
        {
            PlaybackPanelExport oPanel = new PlaybackPanelExport();
            using (Input.Show(oPanel))
            {
                int nExports = 0;
                oPanel.ButtonExportVideo += (s, e) => nExports++;
                // The start is 15:00 and the end 14:00 on the same day, one hour before the start.
                SYSTEMTIME oStart = new SYSTEMTIME { Year = 2024, Month = 5, Day = 1, Hour = 15 };
                SYSTEMTIME oEnd = new SYSTEMTIME { Year = 2024, Month = 5, Day = 1, Hour = 14 };
                // Each mark button takes the frame time set just before it is clicked.
                oPanel.SetUtcFrameTime(ref oStart);
                Input.Click(Input.Find<VstButtonV04>(oPanel, "BtnMarkStart"));
                oPanel.SetUtcFrameTime(ref oEnd);
                Input.Click(Input.Find<VstButtonV04>(oPanel, "BtnMarkEnd"));

                VstButtonV04 oExport = Input.Find<VstButtonV04>(oPanel, "BtnExport");
                // WhileModal runs the click while a MsgBox may open and closes the box by clicking
                // its first visible button, so the test does not hang on the modal box.
                Input.WhileModal<MsgBox, bool>(() => { Input.Click(oExport); return true; },
                    f => Input.Click(f.Controls.OfType<VstButtonV04>().First(b => b.Visible)));
                Assert.Equal(0, nExports);

                // At 16:00 the end falls after the start, but it must be marked again for the
                // panel to take it.
                oEnd.Hour = 16;
                oPanel.SetUtcFrameTime(ref oEnd);
                Input.Click(Input.Find<VstButtonV04>(oPanel, "BtnMarkEnd"));
                Input.Click(oExport);
                Assert.Equal(1, nExports);
            }
        }

        /// <summary>
        /// Each pad button raises ButtonImageMove with its own code in nParam1: up gives 0, right
        /// gives 3 and zoom out gives 5.
        /// </summary>
        [Fact]
        public void ImagePadButtonsReportTheirDirection()
        {
            PlaybackPanelExport oPanel = new PlaybackPanelExport();
            using (Input.Show(oPanel))
            {
                List<long> oMoves = new List<long>();
                oPanel.ButtonImageMove += (s, e) => oMoves.Add(e.nParam1);
                foreach (string sButton in new[] { "BtnUp", "BtnRight", "BtnZoomOut" })
                    Input.Click(Input.Find<VstButtonV04>(oPanel, sButton));

                Assert.Equal(new long[] { 0, 3, 5 }, oMoves);
            }
        }

        /// <summary>
        /// SetProgress(130) must show as 100%, and the cancel button must raise
        /// ButtonProgressCancel once.
        /// </summary>
        [Fact]
        public void ProgressShowsTheClampedPercentAndReportsCancel()
        {
            ProgressDlg oProgress = new ProgressDlg();
            using (Input.Show(oProgress))
            {
                int nCancels = 0;
                oProgress.ButtonProgressCancel += (s, e) => nCancels++;
                oProgress.SetProgress(130);
                Input.Click(Input.Find<VstButtonV04>(oProgress, "BtnCancel"));

                Assert.Equal("100%", Input.Find<Control>(oProgress, "labelReceived").Text);
                Assert.Equal(1, nCancels);
            }
        }
    }
}
