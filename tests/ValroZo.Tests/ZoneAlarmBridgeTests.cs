/*
 * Each test writes a recorder ini with NewRun, registers callbacks per form type with On<T>, then
 * calls Run with a dialog number and optional user arguments. The callbacks click buttons by name
 * and drive video windows through Mouse and Click. After the run, the test checks the returned
 * EErr code, the keys read back with Read, and the recorded Messages. Zones parses saved zone
 * lists so tests can check point counts and the closed flag.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DialogInterface;
using Xunit;

namespace ValroZo.Tests
{
    /// <summary>
    /// The jobs of the zone, alarm and bridge dialogs and of the pattern lists they and the video
    /// adjust form edit, run as the client launches the configurator, with their results in the
    /// recorder's file and the exit code.
    /// </summary>
    public class ZoneAlarmBridgeTests
    {
        /// <summary>
        /// Cameras 0 and 2 PTZ, 1 fixed; camera 0 has a detection zone. The guard may configure
        /// cameras 0 and 1 only. One alarm box with two inputs and a siren.
        /// </summary>
        private const string RECORDER_INI =
            "[Recorder]\nName=Recorder\nAddress=127.0.0.1\nPort=9393\nVersion=4400\n\n" +
            "[Users]\nCount=2\nUser0=admin\nPassword0=admin\nRights0=General,System,Ptz,Zone,Alarm,Bridge\nCameras0=all\n" +
            "User1=guard\nPassword1=guard\nRights1=Zone,Alarm,Bridge\nCameras1=0,1\n\n" +
            "[Cameras]\nCount=3\n\n[Camera0]\nName=Entrance\nType=PTZ\nPan=0\nTilt=0\nZoom=0\n\n[Camera1]\nName=Lobby\nType=Fixed\n\n" +
            "[Camera2]\nName=Parking\nType=PTZ\nPan=0\nTilt=0\nZoom=0\n\n" +
            "[ConfigCamera0]\nZones1_0=Door;0;1;2,2,2,3;0,0,3;100,100;0;100,100 500,100 500,500\n\n" +
            "[ConfigAlarmDevices]\nCount=1\nDevice0=Box|0|0|0|0||0|||0||0\nInputs0=0:Door|0:Window\nOutputs0=0:Siren\n";

        /// <summary>
        /// The ini is written into the run's folder before Reload, so the recorder reads the file
        /// for this test rather than a previous one. Tests that need extra sections append them to
        /// RECORDER_INI.
        /// </summary>
        private static ConfiguratorRun NewRun(string sIni = RECORDER_INI)
        {
            ConfiguratorRun oRun = new ConfiguratorRun();
            File.WriteAllText(Path.Combine(oRun.Folder, "recorder.ini"), sIni);
            CStandInRecorder.Reload();
            return oRun;
        }

        private static T Find<T>(Control oParent, string sName) where T : Control
        {
            return ConfiguratorRun.Find<T>(oParent, sName);
        }

        /// <summary>
        /// Busy-waits while pumping the message loop with Application.DoEvents, so timers and
        /// posted updates on the UI thread run during the delay instead of being blocked.
        /// </summary>
        private static void Wait(int nMilliseconds)
        {
            DateTime oEnd = DateTime.Now.AddMilliseconds(nMilliseconds);
            while (DateTime.Now < oEnd)
                Application.DoEvents();
        }

        /// <summary>
        /// Mouse input on a video window at a percentage of its width and height.
        /// </summary>
        private static void Mouse(Control oVideo, string sMethod, int nX, int nY, MouseButtons eButton = MouseButtons.Left)
        {
            // OnMouseDown, OnMouseMove and OnMouseUp are protected, so they are found by
            // reflection and invoked directly, which raises the control's mouse handlers without
            // any real input. Percentages become pixels by multiplying first and then dividing by
            // 100 with integer truncation. For example, 40% of a 200-pixel width gives 80, and 1%
            // of 150 gives 1.
            typeof(Control).GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
                .Invoke(oVideo, new object[] { new MouseEventArgs(eButton, 1, nX * oVideo.Width / 100, nY * oVideo.Height / 100, 0) });
        }

        /// <summary>
        /// A press followed by a release at the same point, with nothing in between, so no drag is
        /// seen.
        /// </summary>
        private static void Click(Control oVideo, int nX, int nY, MouseButtons eButton = MouseButtons.Left)
        {
            Mouse(oVideo, "OnMouseDown", nX, nY, eButton);
            Mouse(oVideo, "OnMouseUp", nX, nY, eButton);
        }

        private static CStandInZone[] Zones(ConfiguratorRun oRun, int nCamera, int nType)
        {
            // Reads ConfigCamera{n}/Zones{type}_0, splits it on '|' and parses each entry. A
            // missing key becomes an empty string, and RemoveEmptyEntries then yields an empty
            // array rather than one blank zone. For camera 0, type 1, the ini already holds the
            // "Door" zone.
            return (oRun.Read("ConfigCamera" + nCamera, "Zones" + nType + "_0") ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(CStandInZone.Parse).ToArray();
        }

        [Fact]
        public void ZonesOfEachTypeAreDrawnAndErasedThenSavedAcrossACameraSwitch()
        {
            using (ConfiguratorRun oRun = NewRun())
            {
                oRun.On<ZoneForm>(f =>
                {
                    // The mask zone gets three corners and is closed. The click at 20,20 after
                    // closing must not add a fourth point, which the count of 3 later checks.
                    Control oVideo = Find<Control>(f, "videoWnd1");
                    Control oMask = Find<Control>(f, "panelMask1");
                    ConfiguratorRun.Click(oMask, "BtnAdd");
                    Click(oVideo, 10, 10);
                    Click(oVideo, 40, 10);
                    Click(oVideo, 40, 40);
                    ConfiguratorRun.Click(oMask, "BtnCloseZone");
                    Click(oVideo, 20, 20);
                    ConfiguratorRun.Click(f, "BtnDetection");
                    Control oDetection = Find<Control>(f, "panelDetection1");
                    ConfiguratorRun.Click(oDetection, "BtnAdd");
                    // The detection zone gets two points, and the erase at 90,60 removes the
                    // second, leaving one point. It is saved after the seeded "Door" zone, so it
                    // is index 1.
                    Click(oVideo, 60, 60);
                    Click(oVideo, 90, 60);
                    ConfiguratorRun.Click(oDetection, "BtnErase");
                    Click(oVideo, 90, 60);
                    ConfiguratorRun.Click(f, "BtnPerspective");
                    ConfiguratorRun.Click(Find<Control>(f, "panelPerspective1"), "BtnAdd");
                    // A drag from 10,50 to 30,90 makes the perspective zone, which is saved as a
                    // closed zone of type 3.
                    Mouse(oVideo, "OnMouseDown", 10, 50);
                    Mouse(oVideo, "OnMouseMove", 30, 90);
                    Mouse(oVideo, "OnMouseUp", 30, 90);
                    ConfiguratorRun.Click(f, "BtnMotion");
                    ConfiguratorRun.Click(Find<Control>(f, "panelMotion1"), "BtnEdit");
                    Click(oVideo, 1, 1);
                    // The view switches to another camera before accepting, so camera 0's edits
                    // must survive the switch to be saved.
                    ConfiguratorRun.Click(f, "BtnCamera2");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                // Accepting with changes returns WARNING_RESTART instead of OK.
                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(2));

                CStandInZone oMaskZone = Assert.Single(Zones(oRun, 0, 0));
                Assert.True(oMaskZone.m_bClosed);
                Assert.Equal(3, oMaskZone.m_oPoints.Count);
                CStandInZone[] oDetectionZones = Zones(oRun, 0, 1);
                Assert.Equal(2, oDetectionZones.Length);
                Assert.Single(oDetectionZones[1].m_oPoints);
                Assert.True(Assert.Single(Zones(oRun, 0, 3)).m_bClosed);
                // After the motion edit click at 1,1, the stored Motion0 value is expected to
                // begin with "50,50,1".
                Assert.StartsWith("50,50,1", oRun.Read("ConfigCamera0", "Motion0"));
            }
        }

        /// <summary>
        /// With only two corners, BtnCloseZone leaves the zone open, and the later click is not
        /// checked here.
        /// </summary>
        [Fact]
        public void AZoneOfTwoCornersIsNotClosed()
        {
            using (ConfiguratorRun oRun = NewRun())
            {
                oRun.On<ZoneForm>(f =>
                {
                    Control oVideo = Find<Control>(f, "videoWnd1");
                    Control oMask = Find<Control>(f, "panelMask1");
                    ConfiguratorRun.Click(oMask, "BtnAdd");
                    Click(oVideo, 10, 10);
                    Click(oVideo, 40, 10);
                    ConfiguratorRun.Click(oMask, "BtnCloseZone");
                    Click(oVideo, 20, 20);
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(2));

                Assert.False(Assert.Single(Zones(oRun, 0, 0)).m_bClosed);
            }
        }

        [Theory]
        [InlineData(2)]
        [InlineData(5)]
        public void ACameraTheUserMayNotConfigureIsLocked(int nDialog)
        {
            using (ConfiguratorRun oRun = NewRun())
            {
                // Both flags start opposite to their expected values, so the asserts fail if the
                // callback never runs.
                bool bCamera2 = false, bCamera3 = true;
                Action<Form> fnLook = f =>
                {
                    // Camera buttons on these forms are numbered from 1: BtnCamera2 is camera 1,
                    // as the alarm test's save to ConfigCamera1 shows. The guard has cameras 0 and
                    // 1, so BtnCamera2 is enabled and BtnCamera3, which is camera 2, is locked.
                    bCamera2 = Find<Control>(f, "BtnCamera2").Enabled;
                    bCamera3 = Find<Control>(f, "BtnCamera3").Enabled;
                    // Closing without changes makes the run return OK.
                    f.Close();
                };
                oRun.On<ZoneForm>(fnLook).On<AlarmForm>(fnLook);

                Assert.Equal(EErr.OK, oRun.Run(nDialog, "/user=guard", "/password=guard"));

                Assert.True(bCamera2);
                Assert.False(bCamera3);
            }
        }

        [Fact]
        public void AlarmRulesOfTwoCamerasAreSavedAndAZoneAlarmWithoutItsZoneIsDropped()
        {
            using (ConfiguratorRun oRun = NewRun())
            {
                oRun.On<AlarmForm>(f =>
                {
                    AlarmDlg oDlg = Find<AlarmDlg>(f, "alarmDlg1");
                    // Camera 0 gets a fixed output, an input and a new rule. Then camera 1,
                    // reached with BtnCamera2, gets a rule and its own fixed output.
                    oDlg.SetAlarmOutputFixed(1, 1, 1UL, 1u, 10, 5);
                    oDlg.AddAlarmInput("DEV0|PIN1", true, true, false, false, 0, 0);
                    ConfiguratorRun.Click(f, "BtnAdd");
                    ConfiguratorRun.Click(f, "BtnCamera2");
                    ConfiguratorRun.Click(f, "BtnAdd");
                    oDlg.SetAlarmOutputFixed(0, 0, 0UL, 4u, 0, 0);
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(5));

                // Each value is checked in its stored form. Outputs are '|'-separated with ';'
                // fields, and the camera 0 rule lands at index 1.
                Assert.Equal("1;1;1;10;60", oRun.Read("ConfigCamera0", "AlarmOutputs0").Split('|')[1]);
                // The '|' inside the input name is stored as %7C, because '|' separates entries in
                // these values.
                Assert.Equal("DEV0%7CPIN1;1;1;0;0;0;0", oRun.Read("ConfigCamera0", "AlarmInputs0"));
                Assert.Equal("0;0;0;0;0;0;0;0;0", oRun.Read("ConfigCamera0", "AlarmZones0"));
                Assert.Equal("0;0;4;0;0", oRun.Read("ConfigCamera1", "AlarmOutputs0").Split('|')[0]);
                // Camera 1 has no zone in the ini, so its zone alarm is not written.
                Assert.Null(oRun.Read("ConfigCamera1", "AlarmZones0"));
            }
        }

        [Theory]
        [InlineData(2, "ConfigPatterns", "Mask")]
        [InlineData(1, "ConfigVideoAdjust", "Patterns")]
        public void PatternsAreAddedAndRenamedFromTheZoneAndVideoAdjustForms(int nDialog, string sSection, string sKey)
        {
            using (ConfiguratorRun oRun = NewRun())
            {
                oRun.On<PatternForm>(f =>
                {
                    ConfiguratorRun.Click(f, "BtnAdd");
                    Find<GalraRo.ConfigurableList>(f, "ListPatterns").ModifyLine(1, "Night");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });
                oRun.On<ZoneForm>(f =>
                {
                    ConfiguratorRun.Click(Find<Control>(f, "panelMask1"), "BtnPattern");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });
                oRun.On<VideoAdjustForm>(f =>
                {
                    ConfiguratorRun.Click(f, "BtnPattern");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });
                oRun.On<GeneralForm>(f =>
                {
                    Find<GeneralDlg>(f, "generalDlg1").NetworkAddress = "10.0.0.5";
                    ConfiguratorRun.Click(f, "BtnAdjust");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(nDialog));

                // The saved list keeps "Default" first and the renamed "Night" after it, in the
                // section and key that belong to the dialog.
                Assert.Equal("Default|Night", oRun.Read(sSection, sKey));
            }
        }

        [Fact]
        public void APatternPastTheMostOfAKindIsRefused()
        {
            // The Alarm pattern list is seeded with 16 entries, "1|2|…|16", so the add is refused:
            // one message is recorded and the list keeps 16 entries.
            using (ConfiguratorRun oRun = NewRun(RECORDER_INI + "\n[ConfigPatterns]\nAlarm=" + string.Join("|", Enumerable.Range(1, 16)) + "\n"))
            {
                oRun.On<PatternForm>(f =>
                {
                    ConfiguratorRun.Click(f, "BtnAdd");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });
                oRun.On<AlarmForm>(f =>
                {
                    ConfiguratorRun.Click(f, "BtnPattern");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(5));

                Assert.Equal("|||Yes|No|OK", Assert.Single(oRun.Messages));
                Assert.Equal(16, oRun.Read("ConfigPatterns", "Alarm").Split('|').Length);
            }
        }

        [Fact]
        public void BridgePointsArePlacedSetAndTestedThenSaved()
        {
            using (ConfiguratorRun oRun = NewRun())
            {
                // Each row is x% and y% on the fixed video, followed by the pan and tilt that
                // camera 0 is moved to for that point.
                int[][] nPoints = { new[] { 20, 20, -20, 10 }, new[] { 80, 20, 20, 10 }, new[] { 20, 80, -20, -10 } };
                float fTestPan = 0, fTestTilt = 0, fTestZoom = 0;
                bool bTestEnabled = false;
                oRun.On<BridgeForm>(f =>
                {
                    Control oFixed = Find<Control>(Find<Control>(f, "BigWndFixed"), "m_oVideoWnd");
                    Control oList = Find<Control>(f, "List1");
                    Find<GalraRo.VstCheckBoxV01>(f, "CheckEnableBridge").Checked = true;
                    foreach (int[] n in nPoints)
                    {
                        ConfiguratorRun.Click(oList, "BtnAdd");
                        Click(oFixed, n[0], n[1]);
                        // The PTZ move is followed by 700 ms of message pumping, so the new
                        // position reaches the form before BtnCustom1 stores it for the point.
                        CStandInRecorder.Instance().PtzAbsolute(0, n[2], n[3], 30, true, true, true);
                        Wait(700);
                        ConfiguratorRun.Click(oList, "BtnCustom1");
                    }
                    bTestEnabled = Find<Control>(f, "BtnTestMode").Enabled;
                    ConfiguratorRun.Click(f, "BtnTestMode");
                    // In test mode, a right click at 80,80 moves the PTZ camera. The point at x=80
                    // has pan 20, and the point at y=80 has tilt -10, so the expected position is
                    // pan 20, tilt -10.
                    Click(oFixed, 80, 80, MouseButtons.Right);
                    CStandInRecorder.Instance().PtzPosition(0, out fTestPan, out fTestTilt, out fTestZoom);
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(7));

                Assert.True(bTestEnabled);
                Assert.Equal(20, fTestPan, 0);
                Assert.Equal(-10, fTestTilt, 0);
                // Fixed camera 1 stores the bridge under Bridge0. Its first field is "1", followed
                // by one entry per point in the order they were added, with pans -20, 20 and -20.
                string[] sBridge = oRun.Read("ConfigCamera1", "Bridge0").Split('|');
                Assert.Equal("1", sBridge[0]);
                Assert.Equal(new[] { "-20", "20", "-20" }, sBridge.Skip(1).Select(s => CStandInBridgePoint.Parse(s).m_fPan.ToString()).ToArray());
            }
        }

        [Fact]
        public void ASecondPtzCameraForTheSameFixedCameraIsRefused()
        {
            // Fixed camera 1 already has a Bridge2 entry, so checking CheckEnableBridge is
            // refused. The box stays unchecked, one message is recorded, and Cancel returns OK.
            using (ConfiguratorRun oRun = NewRun(RECORDER_INI + "\n[ConfigCamera1]\nBridge2=1|\n"))
            {
                bool bChecked = true;
                oRun.On<BridgeForm>(f =>
                {
                    GalraRo.VstCheckBoxV01 oCheck = Find<GalraRo.VstCheckBoxV01>(f, "CheckEnableBridge");
                    oCheck.Checked = true;
                    bChecked = oCheck.Checked;
                    ConfiguratorRun.Click(f, "BtnCancel");
                });

                Assert.Equal(EErr.OK, oRun.Run(7));

                Assert.False(bChecked);
                Assert.Equal("|||Yes|No|OK", Assert.Single(oRun.Messages));
            }
        }

        [Fact]
        public void OnlyCamerasTheUserMayBridgeCanBeChosenOfTheirKind()
        {
            using (ConfiguratorRun oRun = NewRun())
            {
                bool[] bEnabled = null;
                oRun.On<BridgeForm>(f =>
                {
                    Control oFixed = Find<Control>(f, "cameraSelectorFixed");
                    Control oPtz = Find<Control>(f, "cameraSelectorPtz");
                    // The selectors here use button names that match camera numbers, starting at
                    // 0. The fixed selector allows only camera 1, because camera 0 is PTZ. The PTZ
                    // selector allows camera 0 but not camera 2, which is outside the guard's
                    // cameras.
                    bEnabled = new[] { Find<Control>(oFixed, "BtnCamera0").Enabled, Find<Control>(oFixed, "BtnCamera1").Enabled, Find<Control>(oPtz, "BtnCamera0").Enabled, Find<Control>(oPtz, "BtnCamera2").Enabled };
                    f.Close();
                });

                Assert.Equal(EErr.OK, oRun.Run(7, "/user=guard", "/password=guard"));

                Assert.Equal(new[] { false, true, true, false }, bEnabled);
            }
        }

        [Fact]
        public void TheBridgeDoesNotOpenWithoutAPtzCameraTheUserMayBridge()
        {
            // The guard is limited to camera 1, the only fixed camera, so no PTZ camera can be
            // bridged. The run ends with ERR_LICENSE_NOT_VALID and one message, and no form
            // callback is registered.
            using (ConfiguratorRun oRun = NewRun(RECORDER_INI.Replace("Cameras1=0,1", "Cameras1=1")))
            {
                Assert.Equal(EErr.ERR_LICENSE_NOT_VALID, oRun.Run(7, "/user=guard", "/password=guard"));

                Assert.Equal("|||Yes|No|OK", Assert.Single(oRun.Messages));
            }
        }
    }
}
