/*
 * Exercises the main window's side panels through clicks and keys: login, the PTZ pad and presets,
 * alarm lamps and outputs, the meter window, and the main dialog filled before it is shown. Each
 * test records the events a panel raises and compares them, in order, with what a host should
 * receive, or checks what the panel shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalraRo;
using GarneNix;
using Xunit;

namespace ClientInterface.Tests
{
    public class SidePanelTests
    {
        /// <summary>
        /// SelectedServer is 2 among three entries. Both the login button and Return in the
        /// password box must send 2 as nParam1, and the credentials must read back as set.
        /// </summary>
        [Fact]
        public void LoginSendsTheServerNumberOfTheChosenEntryWithTheCredentials()
        {
            MainPanelConnect oPanel = new MainPanelConnect();
            using (Input.Show(oPanel))
            {
                oPanel.ServerListClear();
                oPanel.ServerListAdd("Depot", false, false);
                oPanel.ServerListAdd("Hidden", false, true);
                oPanel.ServerListAdd("Office", false, false);
                oPanel.SelectedServer = 2;
                oPanel.Username = "operator";
                oPanel.Password = "secret";

                List<long> oServers = new List<long>();
                oPanel.ButtonLogin += (s, e) => oServers.Add(e.nParam1);

                Input.Click(Input.Find<VstButtonV04>(oPanel, "BtnLogin"));
                // Return in the password box logs in the same way as the button.
                Input.KeyDown(Input.InnerTextBox(Input.Find<Control>(oPanel, "tbPassword")), Keys.Return);

                Assert.Equal(new long[] { 2, 2 }, oServers);
                Assert.Equal("operator", oPanel.Username);
                Assert.Equal("secret", oPanel.Password);
            }
        }

        /// <summary>
        /// A click on the pad raises PtzStart and then PtzStop. Go raises ButtonCallPreset only
        /// once a preset is listed and selected.
        /// </summary>
        [Fact]
        public void PtzPadAndPresetButtonRaiseTheirEvents()
        {
            MainPanelPtz oPanel = new MainPanelPtz();
            using (Input.Show(oPanel))
            {
                List<string> oEvents = new List<string>();
                oPanel.PtzStart += (s, e) => oEvents.Add("start " + e.nParam1);
                oPanel.PtzStop += (s, e) => oEvents.Add("stop");
                oPanel.ButtonCallPreset += (s, e) => oEvents.Add("preset " + e.nParam1);
                oPanel.EnablePtzControls(true, false);

                // A left click at x 64, y 4 must give PtzStart with 1 and then PtzStop.
                Input.LeftClickAt(Input.Find<PictureBox>(oPanel, "m_oPad"), 64, 4);

                VstButtonV04 oGo = Input.Find<VstButtonV04>(oPanel, "BtnGo");
                // No preset is listed yet, so this Go must raise nothing.
                Input.Click(oGo);
                oPanel.PresetListAdd("Gate");
                oPanel.PresetListAdd("Yard");
                oPanel.SelectedPreset = 1;
                Input.Click(oGo);

                Assert.Equal(new[] { "start 1", "stop", "preset 1" }, oEvents);
            }
        }

        [Fact]
        public void AlarmLampsFollowTheStateWordsAndAskToSwitchAnOutput()
        {
            MainPanelAlarm oPanel = new MainPanelAlarm();
            using (Input.Show(oPanel))
            {
                oPanel.OutputCount = 16;
                oPanel.InputCount = 8;
                oPanel.EnableManualAlarmOutput(true);
                // The state words act as bit masks. For outputs, 5 is binary 101, so outputs 0 and
                // 2 are on and output 1 is off. For inputs, 2 is binary 10, so only input 1 is on.
                oPanel.SetStates(5, 0, 2, 0);

                Assert.Equal(new[] { true, false, true }, Enumerable.Range(0, 3).Select(oPanel.GetOutputState).ToArray());
                Assert.Equal(new[] { false, true }, Enumerable.Range(0, 2).Select(oPanel.GetInputState).ToArray());

                SimpleEventArgs oArgs = null;
                oPanel.AlarmOutputButtonClick += (s, e) => oArgs = e;
                GroupBox oOutputs = Input.Find<GroupBox>(oPanel, "groupOutput");
                // Clicking the button for output pin 2 raises AlarmOutputButtonClick with the pin
                // in nParam1 and 0 in nParam2.
                Input.Click(oOutputs.Controls.OfType<VstAlarmButtonV01>().Single(b => b.PinIndex == 2));

                Assert.Equal(2, oArgs.nParam1);
                Assert.Equal(0, oArgs.nParam2);
            }
        }

        /// <summary>
        /// Clicking the name label moves to the next meter. The first click goes from CPU to
        /// Memory; the next passes the skipped Network meter and wraps back to CPU.
        /// </summary>
        [Fact]
        public void AClickShowsTheNextMeterPassingOverSkippedOnes()
        {
            MeterWnd oMeters = new MeterWnd();
            using (Input.Show(oMeters))
            {
                oMeters.Connected = true;
                oMeters.AddMeter(new MeterWnd.stMeter { sName = "CPU", nPercentage = 42, nYellowThreshold = -1, nRedThreshold = -1 });
                oMeters.AddMeter(new MeterWnd.stMeter { sName = "Memory", nYellowThreshold = -1, nRedThreshold = -1 });
                oMeters.AddMeter(new MeterWnd.stMeter { sName = "Network", bSkipMeter = true });
                // A percentage of 130 must show as 100%.
                oMeters.SetMeterPercentage(1, 130, false);

                Label oName = Input.Find<Label>(oMeters, "label1");
                Label oValue = Input.Find<Label>(oMeters, "label2");
                Input.MouseClick(oName);
                Assert.Equal("Memory 100%", oName.Text + " " + oValue.Text);
                Input.MouseClick(oName);
                Assert.Equal("CPU 42%", oName.Text + " " + oValue.Text);
            }
        }

        /// <summary>
        /// The host adds a server and connects before the dialog is shown. Once shown, the logoff
        /// button is visible and the server is kept.
        /// </summary>
        [Fact]
        public void PanelFilledAndConnectedBeforeItLoadsKeepsTheHostsServersAndShowsLogoff()
        {
            MainDlg2 oDlg = new MainDlg2();
            oDlg.AddServer("Depot", false);
            oDlg.SetConnectionState(true);
            using (Input.Show(oDlg))
            {
                Assert.True(Input.Find<VstButtonV04>(oDlg, "BtnLogoff").Visible);
                // With one server listed, selecting 2 leaves the selection at 0.
                oDlg.SelectServer(2);
                Assert.Equal(0, oDlg.GetSelectedServer());
            }
        }

        /// <summary>
        /// When every meter is skipped, a click still moves to the next meter instead of searching
        /// on without end.
        /// </summary>
        [Fact]
        public void AClickWithEveryMeterSkippedShowsTheNextMeter()
        {
            MeterWnd oMeters = new MeterWnd();
            using (Input.Show(oMeters))
            {
                oMeters.Connected = true;
                oMeters.AddMeter(new MeterWnd.stMeter { sName = "CPU", bSkipMeter = true });
                oMeters.AddMeter(new MeterWnd.stMeter { sName = "Load", bSkipMeter = true });

                Label oName = Input.Find<Label>(oMeters, "label1");
                Input.MouseClick(oName);
                Assert.Equal("Load", oName.Text);
            }
        }
    }
}
