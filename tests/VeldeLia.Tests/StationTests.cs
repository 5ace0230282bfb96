using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClientCms;
using ClientInterface;
using GalraRo;
using GarneNix;
using VstDefines;
using Xunit;

namespace VeldeLia.Tests
{
    /// <summary>
    /// The station's jobs, each through NotificationForm as Main creates it, over the shipped
    /// settings: three recorders (connected, refused login, nobody answering) and three alarms on
    /// the first (two new: cameras 0 and 1, camera 2; one from before the start).
    /// </summary>
    public class StationTests : IDisposable
    {
        /// <summary>
        /// The alarm lists log every event to the application's history folder; a folder that the
        /// test created is removed again.
        /// </summary>
        private readonly string[] m_sLogFolders = new[] { Environment.SpecialFolder.CommonApplicationData, Environment.SpecialFolder.LocalApplicationData }
            .Select(f => Path.Combine(Environment.GetFolderPath(f), "GardeNexNetworks")).Where(d => !Directory.Exists(d)).ToArray();

        /// <summary>
        /// xUnit creates a new instance for each test and disposes it afterwards, so only the
        /// folders that were missing when this test began are candidates for removal.
        /// </summary>
        public void Dispose()
        {
            // A folder the test never caused to be created is skipped, and one that existed
            // beforehand was never in the list.
            foreach (string sFolder in m_sLogFolders.Where(Directory.Exists))
                Directory.Delete(sFolder, true);
        }

        /// <summary>
        /// Reads the frame time of viewer 0 from the native multi-playback viewer and converts it
        /// to UTC ticks, the same unit as the alarms' m_nUtcTimeID values.
        /// </summary>
        private static unsafe long PlaybackTime(Station o)
        {
            // A local struct, so its address can be taken without a fixed block.
            CDorrezoTime oTime;
            CMultiPlaybackViewer.GetFrameTime((CMultiPlaybackViewer*)o.Pointer("m_pMultiPlaybackViewer"), 0, &oTime);
            return CDorrezoTime.GetUtcTime(&oTime);
        }

        /// <summary>
        /// Pumps for about a second and a half and returns how fast the playback ran meanwhile.
        /// </summary>
        private static double PlaybackRate(Station o)
        {
            // Both clocks are sampled together at the start and the end, so the two differences
            // cover the same interval.
            long nStart = PlaybackTime(o);
            DateTime oStart = DateTime.UtcNow;
            Station.Pump(1500);
            // Playback ticks advanced divided by wall-clock ticks elapsed, so 1.0 is normal speed:
            // 15,000,000 playback ticks over 15,000,000 wall ticks gives 1.0, double speed gives
            // about 2.0, and a paused player gives exactly 0.
            return (PlaybackTime(o) - nStart) / (double)(DateTime.UtcNow - oStart).Ticks;
        }

        [Fact]
        public void ALostRecorderIsMailed()
        {
            // Port 0 lets the system choose a free port, which the station is then told to use.
            TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
            oListener.Start();
            // Every line the station sends is collected here, on the server thread.
            List<string> oMail = new List<string>();
            // A tiny SMTP responder: takes one mail, answers the rest with OK.
            Thread oServer = new Thread(() =>
            {
                try
                {
                    // Only one connection is accepted; once it ends, the thread finishes and later
                    // connections get no answer.
                    using (TcpClient oClient = oListener.AcceptTcpClient())
                    using (StreamReader oReader = new StreamReader(oClient.GetStream()))
                    using (StreamWriter oWriter = new StreamWriter(oClient.GetStream()) { NewLine = "\r\n", AutoFlush = true })
                    {
                        oWriter.WriteLine("220 test");
                        // Records every line, body and end-of-data line included, until QUIT or
                        // the end of the stream.
                        for (string sLine = oReader.ReadLine(); sLine != null && sLine != "QUIT"; sLine = oReader.ReadLine())
                        {
                            // Locked because the test thread reads the list in WaitFor while this
                            // thread appends to it.
                            lock (oMail)
                                oMail.Add(sLine);
                            // 354 after DATA invites the message body; every other line is
                            // answered with 250.
                            oWriter.WriteLine(sLine == "DATA" ? "354 go on" : "250 OK");
                        }
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true };
            // Runs as a background thread so it cannot keep the test process alive.
            oServer.Start();
            // The settings are made before the station starts, so it reads them on its first load.
            using (Station o = new Station(s =>
            {
                s.Set("cms.ini", "Options", "CommLostEmail", "1");
                // A delay of 0 makes the loss eligible for mailing without waiting.
                s.Set("cms.ini", "Options", "CommLostDelay", "0");
                // Points the mail settings at the local responder.
                s.Set("cms.ini", "Email", "SmtpPort", ((IPEndPoint)oListener.LocalEndpoint).Port.ToString());
            }))
            {
                // Waiting for the alarms shows the station is connected before the link is broken.
                Assert.True(Station.WaitFor(() => o.Rows().Count == 3));
                o.Set("recorder.ini", "Recorder", "Port", "9395");
                // A fixed 5 s lets the loss be noticed before polling starts; WaitFor then allows
                // up to 5 s more.
                Station.Pump(5000);
                // A line holding only "." ends the SMTP message body, so its arrival means the
                // whole mail was sent.
                Assert.True(Station.WaitFor(() => { lock (oMail) return oMail.Contains("."); }));
                // Header lines arrive as separate lines, so the subject is matched as one whole
                // entry.
                Assert.Contains("Subject: Recorder: Communication lost", oMail);
            }
            // Stopped only after the station is disposed, so the connection is not cut while the
            // station is still using it.
            oListener.Stop();
        }

        [Fact]
        public void EachRecordersConnectionStateIsShown()
        {
            using (Station o = new Station())
            {
                // The server panel's inner list box, one entry per configured recorder in the
                // order of the settings.
                VstListBoxV01 oServers = Input.Find<VstListBoxV01>(Input.Find<NotificationPanelServers>(o.Dlg, "notificationPanelServers1"), "ListBox1");
                // m_nState is read by reflection from whatever type each entry has, and the values
                // are joined as, for example, "1,0,-1".
                Func<string> fnStates = () => string.Join(",", Enumerable.Range(0, oServers.GetCount()).Select(i => oServers.Get(i).GetType().GetField("m_nState").GetValue(oServers.Get(i))));

                // The three shipped recorders (connected, refused login, nobody answering) are
                // expected to show 1, 0 and -1; the last states read serve as the failure message.
                Assert.True(Station.WaitFor(() => fnStates() == "1,0,-1"), fnStates());
                Assert.Equal("Connections: 1/3", Input.Find<Label>(o.Dlg, "labelConnections").Text);
            }
        }

        [Fact]
        public void AlarmsArriveNewAndUpdated()
        {
            using (Station o = new Station())
            {
                Assert.True(Station.WaitFor(() => o.Rows().Count == 3));
                // The alarm from before the start arrives already acknowledged and sorts first;
                // the two new ones do not.
                Assert.Equal(new[] { true, false, false }, o.Rows().Select(r => r.m_bAcked));

                // An edited alarm is expected to update its existing row rather than add one.
                o.Set("alarms.ini", "Alarm1", "Trigger", "Back door contact");
                Assert.True(Station.WaitFor(() => o.Rows()[2].m_sDesc.Contains("Back door contact")));
                // Moving Alarm3 onto server 0 with a camera makes it a fourth alarm of the
                // connected recorder, and it arrives unacknowledged.
                o.Set("alarms.ini", "Alarm3", "Server", "0");
                o.Set("alarms.ini", "Alarm3", "Camera1", "1");
                Assert.True(Station.WaitFor(() => o.Rows().Count == 4));
                Assert.False(o.Rows()[3].m_bAcked);
            }
        }

        [Fact]
        public void ASelectedAlarmsCamerasPlayLiveAndFromTheAlarmTime()
        {
            using (Station o = new Station())
            {
                Assert.True(Station.WaitFor(() => o.Rows().Count == 3));
                // Row 1 is the new alarm for cameras 0 and 1, as the logged entry in the history
                // test confirms.
                long nAlarm = o.Rows()[1].m_nUtcTimeID;
                o.Dlg.ListSelect(nAlarm, 0, true);
                Station.Pump(600);

                // Both cameras are expected twice: in the first two panes and again in the last
                // two, live and from the alarm time.
                Assert.Equal(new[] { "Entrance", "Lobby", "Entrance", "Lobby" }, Enumerable.Range(0, 4).Select(i => o.Split.GetCameraName(i)));
                // Every pane must have drawn a picture.
                Assert.All(Enumerable.Range(0, 4), i => Assert.NotNull(Control.FromHandle(o.Split.GetVideoWnd(i)).BackgroundImage));
                // Playback is positioned 5 seconds before the alarm: an alarm at T ticks gives T -
                // 50,000,000.
                Assert.Equal(nAlarm - (5 * TimeSpan.TicksPerSecond), PlaybackTime(o));

                PlayerButtons oButtons = Input.Find<PlayerButtons>(o.Dlg, "playerButtons1");
                // The first press starts playback; the ranges leave room for pump timing around 1x
                // and 2x.
                Input.Click(Input.Find<VstButtonV04>(oButtons, "BtnPlayPause"));
                Station.Pump(100);
                Assert.InRange(PlaybackRate(o), 0.7, 1.3);
                // Fast forward is expected to run at about twice normal speed.
                Input.Click(Input.Find<VstButtonV04>(oButtons, "BtnFastForward"));
                Station.Pump(100);
                Assert.InRange(PlaybackRate(o), 1.6, 2.4);
                // After two more presses the playback is expected to stand still.
                Input.Click(Input.Find<VstButtonV04>(oButtons, "BtnPlayPause"));
                Input.Click(Input.Find<VstButtonV04>(oButtons, "BtnPlayPause"));
                Station.Pump(100);
                // A paused player's time does not move at all, so the rate is exactly 0.
                Assert.Equal(0, PlaybackRate(o));
            }
        }

        [Fact]
        public void MouseDragAndZoomRectangleMoveTheLivePtzCamera()
        {
            using (Station o = new Station())
            {
                Assert.True(Station.WaitFor(() => o.Rows().Count == 3));
                // Selecting the alarm puts its cameras into the split window; pane 0 holds camera
                // 0 live.
                o.Dlg.ListSelect(o.Rows()[1].m_nUtcTimeID, 0, true);
                Station.Pump(300);
                Control oLive = Control.FromHandle(o.Split.GetVideoWnd(0));
                float fPan, fTilt, fZoom;

                // Down, move and up make one drag of half the pane's width to the right.
                Input.Mouse(oLive, "OnMouseDown", 10, 10);
                Input.Mouse(oLive, "OnMouseMove", 10 + (oLive.Width / 2), 10);
                Input.Mouse(oLive, "OnMouseUp", 10 + (oLive.Width / 2), 10);
                CStandInRecorder.Instance().PtzPosition(0, out fPan, out fTilt, out fZoom);
                Assert.Equal(30f, fPan, 0);

                // Raised as a finished zoom rectangle on the dialog; afterwards the pan stays 30,
                // the tilt is 0 and the zoom 50.
                Input.Raise(o.Dlg, "OnSelectionRectDone", new PositionEventArgs(0, 0, 50, 25, 150, 75, 200, 100));
                CStandInRecorder.Instance().PtzPosition(0, out fPan, out fTilt, out fZoom);
                Assert.Equal(new[] { 30f, 0f, 50f }, new[] { fPan, fTilt, fZoom });
            }
        }

        [Fact]
        public void TheAudioAlertStopsOnceEveryAlarmIsAcknowledged()
        {
            using (Station o = new Station())
            {
                Assert.True(Station.WaitFor(() => o.Rows().Count == 3));
                // The alert plays while any listed alarm is unacknowledged.
                Assert.True(o.AlertPlaying);
                VstButtonV04 oAck = Input.Find<VstButtonV04>(o.Dlg, "BtnAck");

                // Acknowledging row 1 leaves row 2 open, so the alert goes on.
                o.Dlg.ListSelect(o.Rows()[1].m_nUtcTimeID, 0, true);
                Input.Click(oAck);
                Station.Pump(600);
                Assert.True(o.AlertPlaying);
                // The second press, with no new selection, is expected to acknowledge the
                // remaining alarm, after which the alert stops.
                Input.Click(oAck);
                Station.Pump(600);
                Assert.False(o.AlertPlaying);
            }
        }

        [Fact]
        public unsafe void TheAlertSoundGoesOnAfterAnAlarmsAudioAlertFile()
        {
            using (Station o = new Station())
            {
                Assert.True(Station.WaitFor(() => o.Rows().Count == 3));
                // The audio alert file named by the handler's argument is loaded as Chime.wav into
                // the separate alert-file player.
                Input.Raise(o.Dlg, "OnPlayAudioAlert", new StringEventArgs(0, 0, "Chime"));
                Assert.True(CAudioPlayerInstance.Player((CAudioPlayerInstance*)o.Pointer("m_pAudioAlertFilePlayer")).m_sFile.EndsWith("Chime.wav"));
                // After pumping 1.2 s, the regular alert is expected to be playing again.
                Station.Pump(1200);
                Assert.True(o.AlertPlaying);
            }
        }

        [Fact]
        public void AlarmsOfAnIgnoredCameraArriveAcknowledgedAndSilent()
        {
            // Moving Alarm0 to the recorder that refuses login leaves two alarms on the connected
            // one.
            using (Station o = new Station(s => s.Set("alarms.ini", "Alarm0", "Server", "1")))
            {
                Assert.True(Station.WaitFor(() => o.Rows().Count == 2));
                o.Dlg.ListSelect(o.Rows()[1].m_nUtcTimeID, 0, true);
                // Queued before the ignore handler is raised, because that handler opens the form.
                Station.WhenShown<NotificationIgnoreEventsForm>(f =>
                {
                    // 1UL << 3 = 8 sets only bit 3, checking the fourth entry of the camera list;
                    // camera 3's alarms are the ones ignored afterwards.
                    Input.Find<VstListBoxV01>(f, "ListCameras").SetChecks(1UL << 3);
                    Input.Click(Input.Find<VstButtonV04>(f, "BtnAccept"));
                });
                Input.Raise(Input.Find<NotificationWnd>(o.Dlg, "notificationWnd1"), "OnIgnoreEvents", new NotificationEventArgs(0, 0, "", 0, 0, 2, -1, 0, 0));
                // Acknowledges the selected row 1, the last open alarm, so the alert stops.
                Input.Click(Input.Find<VstButtonV04>(o.Dlg, "BtnAck"));
                Station.Pump(600);
                Assert.False(o.AlertPlaying);

                o.Set("alarms.ini", "Alarm3", "Server", "0");
                o.Set("alarms.ini", "Alarm3", "Camera1", "3");
                Assert.True(Station.WaitFor(() => o.Rows().Count == 3));
                // A new alarm on camera 3 arrives marked ignored and already acknowledged, and it
                // leaves the alert silent.
                Assert.True(o.Rows()[2].m_bIgnored && o.Rows()[2].m_bAcked);
                Assert.False(o.AlertPlaying);

                // Another camera's alarm is not ignored.
                o.Set("alarms.ini", "Alarm4", "Server", "0");
                // Camera 0 was not checked, so this alarm arrives as a normal open one.
                o.Set("alarms.ini", "Alarm4", "Camera1", "0");
                Assert.True(Station.WaitFor(() => o.Rows().Count == 4));
                Assert.False(o.Rows()[3].m_bIgnored || o.Rows()[3].m_bAcked);
            }
        }

        [Fact]
        public void OpenInClientStartsTheClientOnTheAlarmsServerAndCamera()
        {
            // Assigned inside the preparation callback, which runs before the station starts.
            string sScript = null;
            using (Station o = new Station(s =>
            {
                sScript = Path.Combine(s.m_sDir, "client.sh");
                // The script writes its arguments to args.txt in the station's folder, so the test
                // sees how the client was launched.
                File.WriteAllText(sScript, "#!/bin/sh\necho \"$@\" > \"" + s.m_sDir + "/args.txt\"\n");
                // Marks the script as executable so it can be started as a program.
                System.Diagnostics.Process.Start("chmod", "+x " + sScript).WaitForExit();
                s.Set("cms.ini", "Client", "Program", sScript);
            }))
            {
                // The expected command line names server 0's address, port 9393 and camera 3.
                Input.Raise(o.Dlg, "OnOpenWithClient", new SimpleEventArgs(0, 2));
                string sArgs = Path.Combine(o.m_sDir, "args.txt");
                // The file can exist before echo has written to it, so the test waits for content.
                Assert.True(Station.WaitFor(() => File.Exists(sArgs) && File.ReadAllText(sArgs).Length > 0));
                // Trim drops the newline that echo appends.
                Assert.Equal("-server Recorder -address " + o.Get("cms.ini", "Server0", "Address") + " -port 9393 -camera 3", File.ReadAllText(sArgs).Trim());
            }
        }

        [Fact]
        public void TalkbackSendsTheMicrophoneToTheRecorderUntilClosed()
        {
            using (Station o = new Station())
            {
                Assert.True(Station.WaitFor(() => o.Rows().Count == 3));
                o.Dlg.ListSelect(o.Rows()[1].m_nUtcTimeID, 0, true);
                // BytesHeard is a running total kept across tests, so only growth past this value
                // counts.
                long nHeard = CStandInTalkbackService.BytesHeard;
                Input.Click(Input.Find<VstButtonV04>(o.Dlg, "BtnMicrophone"));

                // The click returns with the talkback form open, so it can be found right away.
                CmsAudioTalkbackForm oTalkback = Application.OpenForms.OfType<CmsAudioTalkbackForm>().Single(f => f.Visible);
                Assert.Equal("Audio Talkback Connected.", Input.Find<Control>(oTalkback, "labelDesc").Text);
                // The meter starts at 50 and shows the level measured on the silence sent.
                UsageMeter oMeter = Input.Find<UsageMeter>(oTalkback, "usageMeter1");
                // One session open, audio received, and the meter moved from its starting 50 to
                // the 0 measured on silence.
                Assert.True(Station.WaitFor(() => CStandInTalkbackService.Sessions == 1 && CStandInTalkbackService.BytesHeard > nHeard && oMeter.Percent == 0));

                Input.Click(Input.Find<VstButtonV04>(oTalkback, "BtnClose"));
                // Closing the form must end the session at the service.
                Assert.True(Station.WaitFor(() => CStandInTalkbackService.Sessions == 0));
                Assert.False(oTalkback.Visible);
            }
        }

        [Fact]
        public void TalkbackWithAWrongPasswordIsRefused()
        {
            using (Station o = new Station())
            {
                // Refused is also a running total, so the count before this test is the baseline.
                int nRefused = CStandInTalkbackService.Refused;
                Input.Click(Input.Find<VstButtonV04>(o.Dlg, "BtnServers2"));
                // Index 1 is the second recorder, the one that refuses login.
                Input.Find<VstListBoxV01>(Input.Find<NotificationPanelServers>(o.Dlg, "notificationPanelServers1"), "ListBox1").m_oListBox.SelectedIndex = 1;
                Input.Click(Input.Find<VstButtonV04>(o.Dlg, "BtnMicrophone2"));

                CmsAudioTalkbackForm oTalkback = Application.OpenForms.OfType<CmsAudioTalkbackForm>().Single(f => f.Visible);
                Assert.Equal("Audio Talkback Connection Failed!", Input.Find<Control>(oTalkback, "labelDesc").Text);
                Assert.Equal(nRefused + 1, CStandInTalkbackService.Refused);
                // Hidden directly, since the failed form is not closed through its button here.
                oTalkback.StopAndHide();
            }
        }

        [Fact]
        public unsafe void AcceptedOptionsAreSavedAndTheServersReconnected()
        {
            using (Station o = new Station())
            {
                // Set inside the setup form's callback and checked once the options call has
                // returned.
                bool bTestSoundPlayed = false;
                Station.WhenShown<NotificationSetupForm>(f =>
                {
                    NotificationSetupDlg d = Input.Find<NotificationSetupDlg>(f, "UINotificationSetupDlg");
                    // Replaces the whole server list with one server at the same address as the
                    // shipped Server0.
                    d.ServerListClear();
                    stNotifServerElement oServer = new stNotifServerElement { sName = "Depot", sAddressV4 = o.Get("cms.ini", "Server0", "Address"), nPort = 9393, sUsername = "guard", sPassword = "guard" };
                    d.ServerListAdd(ref oServer);
                    d.SetAudio("Chime");
                    Input.Raise(d, "OnButtonTest", new StringEventArgs(0, 0, d.GetAudio()));
                    // The test button plays through the setup form's own file player, read while
                    // the form is still open.
                    bTestSoundPlayed = CWrapAudioFilePlayer.Player((CWrapAudioFilePlayer*)Station.Pointer(f, "m_pAudioFilePlayer")).m_bPlaying;
                    d.SetPassword("1234");
                    // Queued before the email settings handler is raised, because that handler
                    // opens the email form.
                    Station.WhenShown<EmailForm>(m =>
                    {
                        Input.Find<DialogInterface.EmailSettingsDlg>(m, "notificationEmailForm1").SendTo = "guard@localhost";
                        Input.Click(Input.Find<VstButtonV04>(m, "BtnAccept"));
                    });
                    Input.Raise(d, "OnButtonEmailSettings", new StringEventArgs(0, 0, ""));
                    // Accepting saves the settings and closes the setup form.
                    Input.Click(Input.Find<VstButtonV04>(d, "BtnAccept2"));
                });
                Input.Raise(o.Dlg, "OnButtonOptions", EventArgs.Empty);

                Assert.True(bTestSoundPlayed);
                // All values, including the new password and the email recipient, must be in
                // cms.ini.
                Assert.Equal(new[] { "1", "Depot", "Chime", "1234", "guard@localhost" },
                    new[] { o.Get("cms.ini", "Servers", "Count"), o.Get("cms.ini", "Server0", "Name"), o.Get("cms.ini", "Options", "Audio"), o.Get("cms.ini", "Options", "Password"), o.Get("cms.ini", "Email", "SendTo") });
                // Reconnecting to the new single server is expected to show one of one connected.
                Assert.True(Station.WaitFor(() => Input.Find<Label>(o.Dlg, "labelConnections").Text == "Connections: 1/1"));
            }
        }

        [Fact]
        public unsafe void ExportedOptionsImportBackAndACancelKeepsTheSettings()
        {
            using (Station o = new Station())
            {
                // Kept in the station's folder, so Dispose removes it along with the rest.
                string sFile = Path.Combine(o.m_sDir, "backup.cfg");
                string sAudio = null;
                Station.WhenShown<NotificationSetupForm>(f =>
                {
                    NotificationSetupDlg d = Input.Find<NotificationSetupDlg>(f, "UINotificationSetupDlg");
                    // Export shows a message box; the callback presses its first visible button.
                    Station.WhenShown<MsgBox>(m => Input.Click(m.Controls.OfType<VstButtonV04>().First(b => b.Visible)));
                    Input.Raise(d, "OnButtonExport", new StringEventArgs(0, 0, sFile));
                    // Edited between export and import, so the import can be told apart from the
                    // current settings.
                    o.Set(sFile, "Options", "Audio", "Chime");
                    Station.WhenShown<MsgBox>(m => Input.Click(m.Controls.OfType<VstButtonV04>().First(b => b.Visible)));
                    Input.Raise(d, "OnButtonImport", new StringEventArgs(0, 0, sFile));
                    // The dialog shows the imported sound before it is cancelled.
                    sAudio = d.GetAudio();
                    Input.Click(Input.Find<VstButtonV04>(d, "BtnCancel2"));
                });
                Input.Raise(o.Dlg, "OnButtonOptions", EventArgs.Empty);

                Assert.Equal("Chime", sAudio);
                // The export wrote the shipped server list, whose first server is named
                // "Recorder".
                Assert.Equal("Recorder", o.Get("backup.cfg", "Server0", "Name"));
                // The running configuration still has the shipped sound, so the cancel discarded
                // the imported one.
                Assert.Equal("Alarm", ((CConfigCmsSystem*)o.Pointer("m_pConfigCmsSystem"))->sGetAudio());
            }
        }

        [Fact]
        public void TheEventHistoryIsWrittenToTheDailyFileAndReadBack()
        {
            using (Station o = new Station())
            {
                Assert.True(Station.WaitFor(() => o.Rows().Count == 3));
                // The day list is matched against local dates in this format.
                string sDay = DateTime.Now.ToString("yyyy-MM-dd");
                // Acknowledged, the alarm has two lines in the file and is read back as one event.
                long nAlarm = o.Rows()[1].m_nUtcTimeID;
                o.Dlg.ListSelect(nAlarm, 0, true);
                Input.Click(Input.Find<VstButtonV04>(o.Dlg, "BtnAck"));

                Input.Find<VstRadioButtonV01>(o.Dlg, "RadioBtnLogEvents").Checked = true;
                DorrezoComboBoxV03 oDays = Input.Find<DorrezoComboBoxV03>(o.Dlg, "cbLogs");
                // Setting SelectedIndex alone is not relied on; the handler is raised explicitly
                // on the next line.
                oDays.SelectedIndex = Enumerable.Range(0, oDays.GetCount()).Single(i => oDays.GetString(i) == sDay);
                Input.Raise(oDays, "OnSelectedIndexChanged", new SimpleEventArgs(oDays.SelectedIndex, 0));

                // Exactly one history row may carry the alarm's time even though the file holds
                // two lines for it.
                NotificationWnd.CListElement oLogged = Assert.Single(o.Rows("notificationWndLogs"), r => r.m_nUtcTimeID == nAlarm);
                // Description and both camera numbers, joined with slashes.
                Assert.Equal("Recorder: Motion Detection/0/1", oLogged.m_sDesc + "/" + oLogged.m_nCamNo1 + "/" + oLogged.m_nCamNo2);
            }
        }

        [Fact]
        public void ALockedInterfaceIgnoresAlarmSelectionUntilUnlocked()
        {
            using (Station o = new Station())
            {
                Assert.True(Station.WaitFor(() => o.Rows().Count == 3));
                // LockUI and UnlockUI are private form methods, called by reflection.
                o.Call("LockUI");
                o.Dlg.ListSelect(o.Rows()[1].m_nUtcTimeID, 0, true);
                Station.Pump(300);
                Assert.True(string.IsNullOrEmpty(o.Split.GetCameraName(0)));

                // After this call, selection is still ignored 300 ms later and works only after
                // another 1200 ms.
                o.Call("UnlockUI", 1000u);
                o.Dlg.ListSelect(o.Rows()[2].m_nUtcTimeID, 0, true);
                Station.Pump(300);
                Assert.True(string.IsNullOrEmpty(o.Split.GetCameraName(0)));

                Station.Pump(1200);
                o.Dlg.ListSelect(o.Rows()[2].m_nUtcTimeID, 0, true);
                Station.Pump(300);
                // Row 2 is the camera 2 alarm, whose camera is named "Parking".
                Assert.Equal("Parking", o.Split.GetCameraName(0));
            }
        }

        [Fact]
        public void TheCameraSwitchLocksTheInterfaceUntilItIsDone()
        {
            using (Station o = new Station())
            {
                Assert.True(Station.WaitFor(() => o.Rows().Count == 3));
                o.Dlg.ListSelect(o.Rows()[1].m_nUtcTimeID, 0, true);
                Station.Pump(600);
                // The dialog's private lock flag, read by reflection at the moment the pane goes
                // black.
                FieldInfo oLocked = typeof(NotificationDlg).GetField("m_bLockedUI", BindingFlags.Instance | BindingFlags.NonPublic);
                List<bool> oLockedWhileBlack = new List<bool>();
                Control oLive = Control.FromHandle(o.Split.GetVideoWnd(0));
                // Records the lock state each time the live pane's picture is cleared during the
                // switch.
                oLive.BackgroundImageChanged += (s, e) => { if (oLive.BackgroundImage == null) oLockedWhileBlack.Add((bool)oLocked.GetValue(o.Dlg)); };

                o.Dlg.ListSelect(o.Rows()[2].m_nUtcTimeID, 0, true);
                Station.Pump(300);
                // Exactly one black moment is expected, and the lock was held during it.
                Assert.Equal(new[] { true }, oLockedWhileBlack);
                // Once the switch is done, the lock is released.
                Assert.False((bool)oLocked.GetValue(o.Dlg));
                Assert.Equal("Parking", o.Split.GetCameraName(0));
            }
        }

        [Fact]
        public void ClosingAsksForThePassword()
        {
            // The password is set before start, so the station asks for it from the beginning.
            using (Station o = new Station(s => s.Set("cms.ini", "Options", "Password", "1234")))
            {
                Station.WhenShown<PasswordForm>(f =>
                {
                    Input.Find<Control>(f, "tbPassword").Text = "4321";
                    Input.Click(Input.Find<VstButtonV04>(f, "BtnOk"));
                });
                o.Form.Close();
                Station.Pump(300);
                // A wrong password keeps the window open.
                Assert.False(o.Form.IsDisposed);

                Station.WhenShown<PasswordForm>(f =>
                {
                    Input.Find<Control>(f, "tbPassword").Text = "1234";
                    Input.Click(Input.Find<VstButtonV04>(f, "BtnOk"));
                });
                o.Form.Close();
                Station.Pump(300);
                // The right password lets the close go through and the form is disposed.
                Assert.True(o.Form.IsDisposed);
            }
        }

        [Fact]
        public void OptionsAskForThePassword()
        {
            using (Station o = new Station(s => s.Set("cms.ini", "Options", "Password", "1234")))
            {
                // Counts how often the setup form actually opens; the callback also cancels it.
                int nOpened = 0;
                Station.WhenShown<NotificationSetupForm>(f =>
                {
                    nOpened++;
                    Input.Click(Input.Find<VstButtonV04>(f, "BtnCancel2"));
                });
                // Each iteration's callback captures its own sPassword.
                foreach (string sPassword in new[] { "4321", "1234" })
                {
                    Station.WhenShown<PasswordForm>(f =>
                    {
                        Input.Find<Control>(f, "tbPassword").Text = sPassword;
                        Input.Click(Input.Find<VstButtonV04>(f, "BtnOk"));
                    });
                    Input.Raise(o.Dlg, "OnButtonOptions", EventArgs.Empty);
                    Station.Pump(300);
                    // A wrong password keeps the setup form shut (0), and the right one opens it
                    // once (1).
                    Assert.Equal((sPassword == "1234") ? 1 : 0, nOpened);
                }
            }
        }

        [Fact]
        public void TheWindowPositionIsSavedOnCloseAndRestoredAtStart()
        {
            using (Station o = new Station())
            {
                o.Form.Bounds = new Rectangle(60, 70, 900, 560);
                o.Dlg.SetSplitPos(420);
                // Station.Close closes the form the way a user does, which saves the window state
                // to cms.ini.
                o.Close();
                // Only Left is checked in the file; the full bounds are checked after the restart.
                Assert.Equal("60", o.Get("cms.ini", "Window", "Left"));

                // A new form over the same folder must restore the saved bounds and split
                // position.
                o.Start();
                Assert.Equal(new Rectangle(60, 70, 900, 560), o.Form.Bounds);
                Assert.Equal(420, o.Dlg.GetSplitPos());
            }
        }
    }
}
