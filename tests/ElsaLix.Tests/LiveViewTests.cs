/*
 * Each test builds a Client, usually logs in to server 0, and then acts as a user would by
 * clicking controls, raising the dialog's protected On... events, or handing window messages
 * straight to the form's message filter. It then pumps messages and checks three things: what
 * reached recorder.ini, which CStandInRecorder keeps; what the client saved in client.ini; and
 * private fields read by reflection. Modal windows are answered through Client.WhenShown, which is
 * registered before the step that opens them.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClientInterface;
using GalraRo;
using GarneNix;
using Xunit;

namespace ElsaLix.Tests
{
    /// <summary>
    /// The jobs of the client's live view, each through the main window as Main creates it, against
    /// the stand-in recorder.
    /// </summary>
    public class LiveViewTests
    {
        /// <summary>
        /// Standard Win32 message numbers for a key press and a mouse wheel turn.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_MOUSEWHEEL = 0x20A;

        /// <summary>
        /// Maps a tile's window handle back to its control; an IntPtr.Zero handle maps to null.
        /// </summary>
        private static Control VideoOf(VideoSplitWnd oSplit, int nTile)
        {
            return Control.FromHandle(oSplit.GetVideoWnd(nTile));
        }

        /// <summary>
        /// The message is built for the main form's handle and passed to PreFilterMessage directly,
        /// skipping the real message queue, so the filter acts as if the user gave the input. The
        /// 300 ms pump then runs the work it triggers.
        /// </summary>
        private static void Filter(Client c, int nMsg, long nWParam)
        {
            Message m = Message.Create(c.Form.Handle, nMsg, new IntPtr(nWParam), IntPtr.Zero);
            ((IMessageFilter)c.Field<object>("m_pAppMessageFilter")).PreFilterMessage(ref m);
            Client.Pump(300);
        }

        [Fact]
        public void StartShowsTheSplashWithTheTrialDaysLeft()
        {
            using (Client c = new Client())
            {
                // A fresh recorder.ini leads to a 30-day count, and starting writes today's date
                // as FirstWritten in invariant yyyy-MM-dd form.
                SplashForm oSplash = c.Field<SplashForm>("m_oSplashForm");
                Assert.True(oSplash.bStillVisible());
                Label oDaysLeft = Input.Find<Label>(oSplash, "labelDaysLeft");
                Assert.True(oDaysLeft.Visible);
                Assert.StartsWith("30 ", oDaysLeft.Text);
                Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), c.Get("recorder.ini", "Recorder", "FirstWritten"));
            }
        }

        /// <summary>
        /// Both a start 40 days in the past and one 200 days in the future count as an expired
        /// trial.
        /// </summary>
        [Theory]
        [InlineData(-40)]
        [InlineData(200)]
        public void AnExpiredTrialKeepsTheSplashWithActivateAndExitOnly(int nFirstWrittenDays)
        {
            string sStart = DateTime.Today.AddDays(nFirstWrittenDays).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            using (Client c = new Client(o => o.Set("recorder.ini", "Recorder", "FirstWritten", sStart)))
            {
                SplashForm oSplash = c.Field<SplashForm>("m_oSplashForm");
                // Waits 3 s, so the splash is checked after time has passed and not only at start.
                Client.Pump(3000);
                Assert.True(oSplash.bStillVisible());
                Assert.True(Input.Find<Label>(oSplash, "labelExpired").Visible);
                Assert.True(Input.Find<Control>(oSplash, "BtnActivate").Visible);
                Assert.False(c.Form.Enabled);
                Assert.Equal("Server license expired", Input.Find<Label>(c.Dlg, "lbServerTrial").Text);

                // Activation is refused with a message; Exit quits.
                bool bRefused = false;
                // The MsgBox is modal, so the Activate click below does not return until the timer
                // presses OK; bRefused is therefore already true on the next assert.
                Client.WhenShown<MsgBox>(m => { bRefused = true; Input.Click(Input.Find<Control>(m, "m_oBtnOk")); });
                Input.Click(Input.Find<Control>(oSplash, "BtnActivate"));
                Assert.True(bRefused);
                Input.Click(Input.Find<Control>(oSplash, "BtnExit"));
                Client.Pump(300);
                // Exit on the splash disposes the main window as well.
                Assert.True(c.Form.IsDisposed);
            }
        }

        [Fact]
        public void ConnectingShowsTheCamerasAndRemembersTheCredentials()
        {
            using (Client c = new Client())
            {
                c.HideSplash();
                // The remember box is ticked before login, so the login writes RememberMe and
                // Username to Server0.
                c.Dlg.SetCheckRemember(true);
                c.Connect(0, "admin", "admin");

                // Server 0 lists its four cameras in stored order, and tile 0 already shows a
                // frame.
                Assert.Equal(new[] { "Entrance", "Lobby", "Parking", "Loading dock" }, Enumerable.Range(0, 4).Select(i => c.MainSplit.GetCameraName(i)));
                Assert.NotNull(VideoOf(c.MainSplit, 0).BackgroundImage);
                Assert.Equal("1", c.Get("client.ini", "Server0", "RememberMe"));
                Assert.Equal("admin", c.Get("client.ini", "Server0", "Username"));
            }
        }

        [Fact]
        public void AGroupShowsItsOwnCamerasAndAWrongPasswordShowsTheError()
        {
            using (Client c = new Client())
            {
                // A wrong password leaves this exact text in lbErrorStatus; a second Connect on
                // the same dialog is then still possible.
                c.Connect(0, "admin", "wrong");
                Assert.Equal("Connection failed: wrong user name or password", Input.Find<Label>(c.Dlg, "lbErrorStatus").Text);

                c.Connect(2, "admin", "admin");
                // Entry 2 shows only its two cameras, and tile 2 has no video window at all.
                Assert.Equal(new[] { "Entrance", "Loading dock" }, Enumerable.Range(0, 2).Select(i => c.MainSplit.GetCameraName(i)));
                Assert.Equal(IntPtr.Zero, c.MainSplit.GetVideoWnd(2));
            }
        }

        [Fact]
        public void DisconnectingEmptiesTheVideo()
        {
            using (Client c = new Client())
            {
                c.Connect();
                Input.Click(Input.Find<Control>(c.Dlg, "BtnLogoff"));
                Client.Pump(300);

                // After logoff the tiles lose their video windows and the status reads
                // Disconnected.
                Assert.Equal(IntPtr.Zero, c.MainSplit.GetVideoWnd(0));
                Assert.Equal("Disconnected", c.Dlg.Status);
            }
        }

        [Fact]
        public void TheHourglassOfADisconnectGoesAwayByItself()
        {
            using (Client c = new Client())
            {
                c.Connect();
                Input.Click(Input.Find<Control>(c.Dlg, "BtnLogoff"));
                // The wait cursor is set at once by the click, before any pumping.
                Assert.True(c.Form.UseWaitCursor);

                // 5.6 s of pumping with no further input is enough for the cursor to clear by
                // itself.
                Client.Pump(5600);
                Assert.False(c.Form.UseWaitCursor);
            }
        }

        [Fact]
        public void SplitModesLayOutTheVideo()
        {
            using (Client c = new Client())
            {
                c.Connect();
                // With 0 as the fourth argument only tile 0's container is visible; with 1, tile
                // 3's container shows too and the split buttons report mode 1.
                Client.Raise(c.Dlg, "OnViewChanged", new ViewChangedEventArgs(0, 0, 0, 0, 0));
                Client.Pump(200);
                Assert.True(VideoOf(c.MainSplit, 0).Parent.Visible);
                Assert.False(VideoOf(c.MainSplit, 1).Parent.Visible);

                Client.Raise(c.Dlg, "OnViewChanged", new ViewChangedEventArgs(0, 0, 0, 1, 0));
                Client.Pump(200);
                Assert.True(VideoOf(c.MainSplit, 3).Parent.Visible);
                Assert.Equal(1, c.Dlg.splitButtons.GetSplitMode());
            }
        }

        [Fact]
        public void NextPreviousAndClickedCameraAreSelected()
        {
            using (Client c = new Client())
            {
                c.Connect();
                // With four cameras, Right moves from 0 to 1, and two Lefts go from 1 to 0 and
                // then wrap around to 3.
                Input.Click(Input.Find<Control>(c.Dlg, "BtnViewModeRight"));
                Client.Pump(200);
                Assert.Equal(1, c.Field<int>("m_nCurrentCamIdx"));
                Assert.Equal(1, c.MainSplit.GetSelectedCamera());

                Input.Click(Input.Find<Control>(c.Dlg, "BtnViewModeLeft"));
                Input.Click(Input.Find<Control>(c.Dlg, "BtnViewModeLeft"));
                Client.Pump(200);
                Assert.Equal(3, c.Field<int>("m_nCurrentCamIdx"));

                // A mouse down and up on tile 2's video window selects camera 2.
                Input.LeftClickAt(VideoOf(c.MainSplit, 2), 5, 5);
                Client.Pump(300);
                Assert.Equal(2, c.Field<int>("m_nCurrentCamIdx"));
            }
        }

        [Fact]
        public void TheConnectorProcessSelectsACamera()
        {
            using (Client c = new Client())
            {
                c.Connect();
                // The file holds "4", a 1-based number, and selects index 3; the client deletes
                // the file once it has read it, and 700 ms gives it time to see the file.
                File.WriteAllText(Path.Combine(c.m_sDir, "connector.txt"), "4");
                Client.Pump(700);

                Assert.Equal(3, c.Field<int>("m_nCurrentCamIdx"));
                Assert.False(File.Exists(Path.Combine(c.m_sDir, "connector.txt")));
            }
        }

        [Fact]
        public void OrganizeReordersTheCamerasAndSavesTheOrder()
        {
            using (Client c = new Client())
            {
                c.Connect();
                Client.WhenShown<OrganizeCamOrderForm>(f =>
                {
                    // Row 0 moved down swaps the first two cameras, so DisplayOrder becomes
                    // 1,0,2,3 and Lobby shows first.
                    Input.Find<VstListBoxV01>(f, "ListSelection").SelectedIndex = 0;
                    Input.Click(Input.Find<Control>(f, "BtnDown"));
                    Input.Click(Input.Find<Control>(f, "BtnAccept"));
                });
                Client.Raise(c.Dlg, "OnMenuOrganizeClicked", new SimpleEventArgs(0, 0));
                Client.Pump(300);

                Assert.Equal("1,0,2,3", c.Get("client.ini", "Server0", "DisplayOrder"));
                Assert.Equal("Lobby", c.MainSplit.GetCameraName(0));
            }
        }

        [Fact]
        public void ASecondaryMonitorShowsItsCamerasAndOrganizeMovesOneThere()
        {
            Action<Client> oSetup = o =>
            {
                // With the second monitor on and MonitorCameraCount "2,2", Parking and Loading
                // dock move to the secondary window and tile 2 of the main window stays empty.
                o.Set("client.ini", "Options", "UseMultiMonitor", "1");
                o.Set("client.ini", "Options", "Monitor2", "1");
                o.Set("client.ini", "Server0", "MonitorCameraCount", "2,2");
            };
            using (Client c = new Client(oSetup))
            {
                c.Connect();
                Form oSecondary = (Form)Control.FromHandle(c.Dlg.GetSecondaryMonitorWndHandle(0));
                VideoSplitWnd oSplit = Input.Find<VideoSplitWnd>(oSecondary);

                Assert.True(oSecondary.Visible);
                Assert.Equal(new[] { "Parking", "Loading dock" }, Enumerable.Range(0, 2).Select(i => oSplit.GetCameraName(i)));
                Assert.NotNull(VideoOf(oSplit, 1).BackgroundImage);
                Assert.Equal(IntPtr.Zero, c.MainSplit.GetVideoWnd(2));

                // Rows: monitor 0, Entrance, Lobby, monitor 1, Parking, Loading dock; Lobby moves
                // down past the second monitor's header.
                Client.WhenShown<OrganizeCamOrderForm>(f =>
                {
                    Input.Find<VstListBoxV01>(f, "ListSelection").SelectedIndex = 2;
                    Input.Click(Input.Find<Control>(f, "BtnDown"));
                    Input.Click(Input.Find<Control>(f, "BtnAccept"));
                });
                Client.Raise(c.Dlg, "OnMenuOrganizeClicked", new SimpleEventArgs(0, 0));
                Client.Pump(300);
                // After the move the secondary window holds three cameras, and the saved count
                // starts with 1,3.
                Assert.Equal(new[] { "Lobby", "Parking", "Loading dock" }, Enumerable.Range(0, 3).Select(i => oSplit.GetCameraName(i)));
                Assert.StartsWith("1,3,", c.Get("client.ini", "Server0", "MonitorCameraCount"));
            }
        }

        [Fact]
        public void PtzStartAndStopMoveTheCamera()
        {
            using (Client c = new Client())
            {
                c.Connect();
                // Pan runs for about 500 ms before the stop, so the recorder's pan lands between 5
                // and 30. The client's rounded copy rounds halves away from zero, so 12.5 would be
                // 13.
                Client.Raise(c.Dlg, "OnPtzStart", new SimpleEventArgs(3, 0));
                Client.Pump(500);
                Client.Raise(c.Dlg, "OnPtzStop", EventArgs.Empty);
                Client.Pump(200);

                float fPan = float.Parse(c.Get("recorder.ini", "Camera0", "Pan"), CultureInfo.InvariantCulture);
                Assert.InRange(fPan, 5f, 30f);
                Assert.Equal((int)Math.Round(fPan, MidpointRounding.AwayFromZero), c.Field<int>("m_nPanPosRound"));
            }
        }

        [Fact]
        public void ThePtzPadMovesTheSelectedCamera()
        {
            // Camera0 is made Fixed. A press near the pad's right edge, at mid-height, then pans
            // camera 2, selected by the click on tile 2.
            using (Client c = new Client(o => o.Set("recorder.ini", "Camera0", "Type", "Fixed")))
            {
                c.Connect();
                Input.LeftClickAt(VideoOf(c.MainSplit, 2), 5, 5);
                Client.Pump(300);
                Input.Click(Input.Find<Control>(c.Dlg, "BtnSectionPtz"));
                PictureBox oPad = Input.Find<PictureBox>(c.Dlg, "m_oPad");
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, oPad.Width - 5, oPad.Height / 2, 0);
                Client.Raise(oPad, "OnMouseDown", e);
                Client.Pump(500);
                Client.Raise(oPad, "OnMouseUp", e);

                Assert.InRange(float.Parse(c.Get("recorder.ini", "Camera2", "Pan"), CultureInfo.InvariantCulture), 5f, 30f);
            }
        }

        [Fact]
        public void ASecondClickOnManualTurnsItOff()
        {
            using (Client c = new Client())
            {
                c.Connect();
                Control oManual = Input.Find<Control>(c.Dlg, "BtnManual");
                // There is no pump between the clicks and the reads, so each click writes Manual
                // before it returns; the second click writes 0.
                Input.Click(oManual);
                Assert.Equal("1", c.Get("recorder.ini", "Camera0", "Manual"));

                Input.Click(oManual);
                Assert.Equal("0", c.Get("recorder.ini", "Camera0", "Manual"));
            }
        }

        [Fact]
        public void AbsolutePanTiltAndZoomGoToTheRecorder()
        {
            using (Client c = new Client())
            {
                c.Connect();
                // The values reach the recorder unchanged: pan 40, tilt -10, zoom 70.
                Client.Raise(c.Dlg, "OnPtzAbsolutePositionning", new SimpleEventArgs(40, -10));
                Client.Raise(c.Dlg, "OnZoomSliderChanged", new SimpleEventArgs(70, 0));
                Client.Pump(200);

                Assert.Equal("40", c.Get("recorder.ini", "Camera0", "Pan"));
                Assert.Equal("-10", c.Get("recorder.ini", "Camera0", "Tilt"));
                Assert.Equal("70", c.Get("recorder.ini", "Camera0", "Zoom"));
            }
        }

        [Fact]
        public void TheWheelZoomsAndManualModeIsKept()
        {
            using (Client c = new Client())
            {
                c.Connect();
                // 240 << 16 puts a wheel delta of 240, two notches of 120, in wParam's high word;
                // this ends with Zoom 10. The manual event with 1 then leaves manual mode on in
                // both the recorder and the form.
                Filter(c, WM_MOUSEWHEEL, 240L << 16);
                Client.Raise(c.Dlg, "OnButtonManual", new SimpleEventArgs(1, 0));
                Client.Pump(300);

                Assert.Equal("10", c.Get("recorder.ini", "Camera0", "Zoom"));
                Assert.Equal("1", c.Get("recorder.ini", "Camera0", "Manual"));
                Assert.True(c.Form.m_bManualMode);
            }
        }

        [Fact]
        public void APresetCallMovesTheCameraAndShowsTheAction()
        {
            using (Client c = new Client())
            {
                c.Connect();
                // Preset 1 pans Camera0 to 45 and shows the preset's action text.
                Client.Raise(c.Dlg, "OnButtonCallPreset", new SimpleEventArgs(1, 0));
                Client.Pump(300);

                Assert.Equal("45", c.Get("recorder.ini", "Camera0", "Pan"));
                Assert.Equal("Door Preset Call", c.Dlg.Action);
            }
        }

        [Fact]
        public void TheJoystickMovesTheCameraCallsPresetsAndSwitchesCameras()
        {
            using (Client c = new Client())
            {
                c.Connect();
                // After these two sends the pan is 5 and the tilt -5, and the next send sets the
                // pan to -60. The camera switches are read without pumping, so each one takes
                // effect inside Send.
                CStandInJoystick.Send(0, 0, 0, 0);
                CStandInJoystick.Send(1, 100, -100, 0);
                Client.Pump(200);
                Assert.Equal("5", c.Get("recorder.ini", "Camera0", "Pan"));
                Assert.Equal("-5", c.Get("recorder.ini", "Camera0", "Tilt"));

                CStandInJoystick.Send(2, 2, 0, 0);
                Client.Pump(200);
                Assert.Equal("-60", c.Get("recorder.ini", "Camera0", "Pan"));

                CStandInJoystick.Send(3, 1, 0, 0);
                Assert.Equal(1, c.Field<int>("m_nCurrentCamIdx"));
                CStandInJoystick.Send(3, -1, 0, 0);
                Assert.Equal(0, c.Field<int>("m_nCurrentCamIdx"));
            }
        }

        [Fact]
        public void AnAlarmOutputSwitchesAndItsLampLights()
        {
            using (Client c = new Client())
            {
                c.Connect();
                // States "4" is 1 << 2, the bit of output 2; the alarm panel lights output 2 and
                // input 1.
                Client.Raise(c.Dlg, "OnAlarmOutputClicked", new SimpleEventArgs(2, 1));
                Client.Pump(300);

                Assert.Equal("4", c.Get("recorder.ini", "AlarmOutputs", "States"));
                MainPanelAlarm oAlarm = Input.Find<MainPanelAlarm>(c.Dlg);
                Assert.True(oAlarm.GetOutputState(2));
                Assert.True(oAlarm.GetInputState(1));
            }
        }

        [Fact]
        public void FullScreenGoesInWithTheButtonAndOutWithEsc()
        {
            using (Client c = new Client())
            {
                c.HideSplash();
                // The bounds are kept so the test can show that leaving full screen restores them
                // exactly.
                Rectangle oBounds = c.Form.Bounds;
                Input.Click(Input.Find<Control>(c.Dlg, "BtnFullscreen"));
                Client.Pump(200);
                Assert.Equal(FormBorderStyle.None, c.Form.FormBorderStyle);

                // 0x1B is the Escape virtual-key code; after Esc the border returns and
                // m_bFullScreen is false.
                Filter(c, WM_KEYDOWN, 0x1B);
                Assert.NotEqual(FormBorderStyle.None, c.Form.FormBorderStyle);
                Assert.False(c.Field<bool>("m_bFullScreen"));
                Assert.Equal(oBounds, c.Form.Bounds);
            }
        }

        [Fact]
        public void MetersAndTheLicenceLineComeFromTheRecorder()
        {
            using (Client c = new Client())
            {
                c.Connect();
                // Waits 2.2 s for the meters to refresh from the recorder.
                Client.Pump(2200);
                MeterWnd oMeters = Input.Find<MeterWnd>(c.Dlg);
                // The meters list is private, so it is read by reflection. Percentages are
                // truncated: 10500/100000 gives 10, and 62/120 gives 51, not 52.
                var oList = (System.Collections.Generic.List<MeterWnd.stMeter>)typeof(MeterWnd).GetField("m_oList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oMeters);

                // Memory 41, CPU 23, network 10500/100000 kbps, disk 1240/2000 GB, 62/120 fps.
                Assert.Equal(new[] { 41, 23, 10, 62, 51 }, oList.Select(o => o.nPercentage));
                Assert.Equal("Trial version: 30 days left", Input.Find<Label>(c.Dlg, "lbServerTrial").Text);
            }
        }

        [Fact]
        public void AfterAMinuteIdleTheClientLogsOff()
        {
            using (Client c = new Client("-autologoff"))
            {
                c.Connect();
                object oFilter = c.Field<object>("m_pAppMessageFilter");
                FieldInfo oLast = oFilter.GetType().GetField("m_nLastUserInputTime", BindingFlags.Instance | BindingFlags.NonPublic);
                // The last-input time is set 61 s in the past; uint arithmetic matches the
                // filter's field type and stays correct if TickCount has wrapped.
                oLast.SetValue(oFilter, (uint)Environment.TickCount - 61000u);
                object oClock = oFilter.GetType().GetField("Clock", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oFilter);
                // Timer_Tick is invoked with the filter's own Clock as sender instead of waiting
                // for that timer to fire.
                oFilter.GetType().GetMethod("Timer_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oFilter, new[] { oClock, EventArgs.Empty });
                Client.Pump(300);

                Assert.Equal(IntPtr.Zero, c.MainSplit.GetVideoWnd(0));
                Assert.Equal("Disconnected", c.Dlg.Status);
            }
        }

        [Fact]
        public void OneCloseRequestQuitsAfterTheQuitPassword()
        {
            Action<Client> oSetup = o =>
            {
                // With a quit password set, cancelling the password window keeps the form alive.
                // The correct password lets one Close request quit, and Client.Close's wait loop
                // lets the window be answered.
                o.Set("client.ini", "Options", "PasswordToQuit", "1");
                o.Set("client.ini", "Options", "Password", "secret");
            };
            using (Client c = new Client(oSetup))
            {
                c.HideSplash();
                Client.WhenShown<PasswordForm>(f => Input.Click(Input.Find<Control>(f, "BtnCancel")));
                c.Form.Close();
                Client.Pump(200);
                Assert.False(c.Form.IsDisposed);

                Client.WhenShown<PasswordForm>(f =>
                {
                    Input.Find<DorrezoTextBoxV01>(f, "tbPassword").Text = "secret";
                    Input.Click(Input.Find<Control>(f, "BtnOk"));
                });
                c.Close();
                Assert.True(c.Form.IsDisposed);
            }
        }

        [Fact]
        public void TheWindowPositionIsSavedAndRestored()
        {
            using (Client c = new Client())
            {
                c.HideSplash();
                // The window is moved and closed, which saves Left as 60; Start then reopens it
                // over the same client.ini at the same bounds.
                c.Form.Bounds = new Rectangle(60, 40, 900, 650);
                Client.Pump(100);
                c.Close();
                Assert.Equal("60", c.Get("client.ini", "Window", "Left"));

                c.Start();
                Assert.Equal(new Rectangle(60, 40, 900, 650), c.Form.Bounds);
            }
        }
    }
}
