/*
 * Each test writes a two-camera recorder.ini into a fresh ConfiguratorRun folder and reloads
 * CStandInRecorder from it. It then registers handlers that act on a dialog form by clicking named
 * buttons and setting values, as a user would. Run opens the dialog picked by its first argument:
 * 10 recording, 8 schedule, 3 preset, 4 tour, 6 profile. Each test then checks the exit code, the
 * number of message boxes shown and the values written back to the ini. On calls can be chained,
 * and a handler such as BtnPattern's can open a PatternForm handled by a second registration.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DialogInterface;
using Xunit;

namespace ValroZo.Tests
{
    /// <summary>
    /// The jobs of the recording, schedule, preset, tour and profile dialogs, run as the client
    /// launches the configurator, with their results in the recorder's file and the exit code.
    /// </summary>
    public class CameraPlanTests
    {
        /// <summary>
        /// Two cameras; the PTZ one with a 1280x720 source, two presets and a second profile.
        /// The planner may configure camera 1 only.
        /// </summary>
        private const string RECORDER_INI =
            "[Recorder]\nName=Recorder\nAddress=127.0.0.1\nPort=9393\nVersion=4400\n\n" +
            "[Users]\nCount=2\nUser0=admin\nPassword0=admin\nRights0=General,System,Ptz,Schedule,Preset,Tour,Profile,Recording\nCameras0=all\n" +
            "User1=planner\nPassword1=planner\nRights1=Schedule,Preset,Tour,Profile,Recording\nCameras1=0\n\n" +
            "[Cameras]\nCount=2\n\n[Camera0]\nName=Entrance\nType=PTZ\nPan=10\nTilt=5\nZoom=20\nResolution=1280x720\nPresets=Home:0:0:0|Door:45:-10:30\n\n" +
            "[ConfigCamera0]\nProfiles=Day:1,1,-1,-1,-1,-1,-1,-1,0|Night:1,1,-1,-1,-1,-1,-1,-1,0\n\n[Camera1]\nName=Lobby\nType=Fixed\n";

        private static ConfiguratorRun NewRun()
        {
            ConfiguratorRun oRun = new ConfiguratorRun();
            File.WriteAllText(Path.Combine(oRun.Folder, "recorder.ini"), RECORDER_INI);
            CStandInRecorder.Reload();
            return oRun;
        }

        private static T Find<T>(Control oParent, string sName) where T : Control
        {
            // Passes the search on to ConfiguratorRun.Find unchanged.
            return ConfiguratorRun.Find<T>(oParent, sName);
        }

        /// <summary>
        /// Selects a line of the form's one list, as a click on it does.
        /// </summary>
        private static void SelectLine(Control oParent, int nLine)
        {
            // Every ConfigurableList in the tree gets the line. The search does not go further
            // down inside a list it found. A line of -1 is used later to select nothing.
            foreach (Control o in oParent.Controls)
            {
                if (o is GalraRo.ConfigurableList)
                    ((GalraRo.ConfigurableList)o).SelectLine(nLine);
                else
                    SelectLine(o, nLine);
            }
        }

        /// <summary>
        /// Lets the live viewer report the camera's position again.
        /// </summary>
        private static void Wait(int nMilliseconds)
        {
            // DoEvents keeps this thread's timers and messages running until the time is up, so
            // the dialog keeps working while the test waits.
            DateTime oEnd = DateTime.Now.AddMilliseconds(nMilliseconds);
            while (DateTime.Now < oEnd)
                Application.DoEvents();
        }

        [Fact]
        public void RecordingResolutionsArePerCameraAndDuplicated()
        {
            using (ConfiguratorRun oRun = NewRun())
            {
                // The handler runs inside the dialog, so its readings are kept in locals and
                // checked after Run returns.
                int nCount0 = 0, nCount1 = 0, nOnCamera1 = -1;
                oRun.On<RecordingForm>(f =>
                {
                    RecordingDlg oDlg = Find<RecordingDlg>(f, "recordingDlg1");
                    GalraRo.VstComboBoxV03 oCombo = Find<GalraRo.VstComboBoxV03>(f, "comboResolution");
                    nCount0 = oCombo.GetCount();
                    // Camera 0 gets resolution 2 and is copied to the camera checked at index 1 of
                    // comboCameras. Opening camera 2 then shows the copy.
                    oDlg.SetResolution(2);
                    Find<GalraRo.VstComboBoxV03>(f, "comboCameras").SetCheck(1, true);
                    ConfiguratorRun.Click(f, "BtnDuplicate");
                    ConfiguratorRun.Click(f, "BtnCamera2");
                    nCount1 = oCombo.GetCount();
                    nOnCamera1 = oDlg.GetResolution();
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                // Accepting changes leads to WARNING_RESTART as the exit code.
                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(10));

                // The 1280x720 camera: its size and three average sizes; the other one every level.
                Assert.Equal(4, nCount0);
                Assert.Equal(5, nCount1);
                // Camera 1 shows resolution 2 after the copy, and both camera sections store 2.
                Assert.Equal(2, nOnCamera1);
                Assert.Equal("2", oRun.Read("ConfigCamera0", "RecordResolution"));
                Assert.Equal("2", oRun.Read("ConfigCamera1", "RecordResolution"));
            }
        }

        [Fact]
        public void DuplicatingARecordingToNoCameraIsRefused()
        {
            using (ConfiguratorRun oRun = NewRun())
            {
                oRun.On<RecordingForm>(f =>
                {
                    Find<RecordingDlg>(f, "recordingDlg1").SetResolution(3);
                    // No target camera is checked, so the copy shows one message and copies
                    // nothing.
                    ConfiguratorRun.Click(f, "BtnDuplicate");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(10));

                Assert.Single(oRun.Messages);
                Assert.Equal("3", oRun.Read("ConfigCamera0", "RecordResolution"));
                // Camera 0 keeps its 3, and camera 1 is stored with resolution 0.
                Assert.Equal("0", oRun.Read("ConfigCamera1", "RecordResolution"));
            }
        }

        [Fact]
        public void APaintedWeekAndASpecialDayAreSavedPerCamera()
        {
            using (ConfiguratorRun oRun = NewRun())
            {
                oRun.On<ScheduleForm>(f =>
                {
                    DataGridView oGrid = Find<DataGridView>(f, "Grid1");
                    oGrid.ClearSelection();
                    // Columns 32 to 35 of row 0 are selected. After Apply with profile 1,
                    // Schedule0 holds 1 at those four places and 0 at 31 and 36.
                    for (int q = 32; q < 36; q++)
                        oGrid[q, 0].Selected = true;
                    Find<GalraRo.VstComboBoxV03>(f, "comboProfile").SelectedIndex = 1;
                    ConfiguratorRun.Click(f, "BtnApply");
                    // A special day is added with profile 1 and saved as date:profile.
                    Find<GalraRo.VstDateTimePickerV01>(f, "dateSpecialDay").Value = new DateTime(2026, 12, 24);
                    Find<GalraRo.VstComboBoxV03>(f, "comboSpecialProfile").SelectedIndex = 1;
                    ConfiguratorRun.Click(f, "BtnAdd");
                    ConfiguratorRun.Click(f, "BtnCamera2");
                    // Switching to camera 2 and back checks that the painted week and the special
                    // day stay on camera 0. Camera 1's Schedule0 ends up with no 1 in it.
                    ConfiguratorRun.Click(f, "BtnCamera1");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(8));

                string[] sSunday = oRun.Read("ConfigCamera0", "Schedule0").Split(',');
                Assert.Equal(new[] { "0", "1", "1", "1", "1", "0" }, sSunday.Skip(31).Take(6));
                Assert.Equal("2026-12-24:1", oRun.Read("ConfigCamera0", "SpecialDays"));
                Assert.DoesNotContain("1", oRun.Read("ConfigCamera1", "Schedule0").Split(','));
            }
        }

        [Fact]
        public void TheSameSpecialDayTwiceIsRefused()
        {
            using (ConfiguratorRun oRun = NewRun())
            {
                oRun.On<ScheduleForm>(f =>
                {
                    Find<GalraRo.VstDateTimePickerV01>(f, "dateSpecialDay").Value = new DateTime(2026, 12, 31);
                    ConfiguratorRun.Click(f, "BtnAdd");
                    // The second Add of the same date brings one message, and the entry stays
                    // once, with profile 0.
                    ConfiguratorRun.Click(f, "BtnAdd");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(8));

                Assert.Single(oRun.Messages);
                Assert.Equal("2026-12-31:0", oRun.Read("ConfigCamera0", "SpecialDays"));
            }
        }

        [Fact]
        public void PresetsAreAddedTestedSetReorderedAndDeletedInTheRecorder()
        {
            using (ConfiguratorRun oRun = NewRun())
            {
                string sPanAfterTest = null;
                oRun.On<PresetForm>(f =>
                {
                    // Add appends a third line, "Preset 3", after Home and Door.
                    ConfiguratorRun.Click(f, "BtnAdd");
                    SelectLine(f, 1);
                    // BtnCustom2 on Door moves the camera, and the recorder's Pan already reads 45
                    // while the dialog is open.
                    ConfiguratorRun.Click(f, "BtnCustom2");
                    sPanAfterTest = oRun.Read("Camera0", "Pan");
                    Wait(1200);
                    SelectLine(f, 2);
                    ConfiguratorRun.Click(f, "BtnCustom1");
                    ConfiguratorRun.Click(f, "BtnUp");
                    SelectLine(f, 0);
                    ConfiguratorRun.Click(f, "BtnDelete");
                    ConfiguratorRun.Click(f, "BtnCamera2");
                    ConfiguratorRun.Click(f, "BtnCamera1");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(3));

                Assert.Equal("45", sPanAfterTest);
                Assert.Equal("Preset 3:45:-10:30|Door:45:-10:30", oRun.Read("Camera0", "Presets"));
                Assert.Equal(new[] { "Preset 3", "Door" }, CStandInRecorder.Instance().Camera(0).m_oPresetNames);
            }
        }

        [Fact]
        public void TestingAPresetWithNoneSelectedIsRefused()
        {
            using (ConfiguratorRun oRun = NewRun())
            {
                oRun.On<PresetForm>(f =>
                {
                    // With no line selected, BtnCustom2 shows one message and the camera stays at
                    // pan 10. Cancel then gives EErr.OK.
                    SelectLine(f, -1);
                    ConfiguratorRun.Click(f, "BtnCustom2");
                    ConfiguratorRun.Click(f, "BtnCancel");
                });

                Assert.Equal(EErr.OK, oRun.Run(3));

                Assert.Single(oRun.Messages);
                Assert.Equal("10", oRun.Read("Camera0", "Pan"));
            }
        }

        [Fact]
        public void ATourIsBuiltTestedAndSavedForItsPattern()
        {
            using (ConfiguratorRun oRun = NewRun())
            {
                string sPanAfterStopTest = null, sPanAfterTourTest = null, sPanAfterRelease = null;
                oRun.On<TourForm>(f =>
                {
                    GalraRo.VstComboBoxV03 oPresets = Find<GalraRo.VstComboBoxV03>(f, "comboPreset");
                    // Door and then Home twice are added, one stop is deleted and one is moved up.
                    // This leaves the stops 0,1 that the saved Default tour shows.
                    oPresets.SelectedIndex = 1;
                    ConfiguratorRun.Click(f, "BtnAdd");
                    oPresets.SelectedIndex = 0;
                    ConfiguratorRun.Click(f, "BtnAdd");
                    ConfiguratorRun.Click(f, "BtnAdd");
                    ConfiguratorRun.Click(f, "BtnDelete");
                    ConfiguratorRun.Click(f, "BtnUp");
                    SelectLine(f, 1);
                    ConfiguratorRun.Click(f, "BtnCustom1");
                    sPanAfterStopTest = oRun.Read("Camera0", "Pan");
                    ConfiguratorRun.Click(f, "BtnTestTour");
                    // Starting the tour test sends the camera to the first stop, Home, at pan 0.
                    sPanAfterTourTest = oRun.Read("Camera0", "Pan");
                    ConfiguratorRun.Click(f, "BtnTestTour");
                    // Released, the tour stays at its stop past the timer's next tick.
                    Wait(1200);
                    sPanAfterRelease = oRun.Read("Camera0", "Pan");
                    // BtnPattern opens the PatternForm handled below. There Add appends "Pattern
                    // 2", saved with no stops.
                    ConfiguratorRun.Click(f, "BtnPattern");
                    ConfiguratorRun.Click(f, "BtnCamera2");
                    ConfiguratorRun.Click(f, "BtnCamera1");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                oRun.On<PatternForm>(p =>
                {
                    ConfiguratorRun.Click(p, "BtnAdd");
                    ConfiguratorRun.Click(p, "BtnAccept");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(4));

                Assert.Equal("45", sPanAfterStopTest);
                Assert.Equal("0", sPanAfterTourTest);
                Assert.Equal("0", sPanAfterRelease);
                Assert.Equal("Default:0,1|Pattern 2:", oRun.Read("ConfigCamera0", "Tours"));
            }
        }

        [Fact]
        public void TestingAnEmptyTourIsRefused()
        {
            using (ConfiguratorRun oRun = NewRun())
            {
                oRun.On<TourForm>(f =>
                {
                    // Testing a tour with no stops shows one message and leaves pan at 10.
                    ConfiguratorRun.Click(f, "BtnTestTour");
                    ConfiguratorRun.Click(f, "BtnCancel");
                });

                Assert.Equal(EErr.OK, oRun.Run(4));

                Assert.Single(oRun.Messages);
                Assert.Equal("10", oRun.Read("Camera0", "Pan"));
            }
        }

        [Fact]
        public void AChangedProfileIsSavedWithItsHomePresetAndAProfileAdded()
        {
            using (ConfiguratorRun oRun = NewRun())
            {
                oRun.On<ProfileForm>(f =>
                {
                    ProfileDlg oDlg = Find<ProfileDlg>(f, "profileDlg1");
                    // On the Day profile these values land in the saved list as follows:
                    // TrackingModePtz 0 in the second field, ManualPtzTime 30 in the third and
                    // HomePreset 2 in the last.
                    oDlg.TrackingModePtz = 0;
                    oDlg.ManualPtzTime = 30;
                    oDlg.HomePreset = 2;
                    ConfiguratorRun.Click(f, "BtnPattern");
                    ConfiguratorRun.Click(f, "BtnCamera2");
                    ConfiguratorRun.Click(f, "BtnCamera1");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                oRun.On<PatternForm>(p =>
                {
                    // The added profile is saved as "Pattern 3" with the same values as the two
                    // profiles in the ini.
                    ConfiguratorRun.Click(p, "BtnAdd");
                    ConfiguratorRun.Click(p, "BtnAccept");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(6));

                Assert.Equal("Day:1,0,30,-1,-1,-1,-1,-1,2|Night:1,1,-1,-1,-1,-1,-1,-1,0|Pattern 3:1,1,-1,-1,-1,-1,-1,-1,0",
                    oRun.Read("ConfigCamera0", "Profiles"));
            }
        }

        [Fact]
        public void RemovingEveryProfileIsRefused()
        {
            using (ConfiguratorRun oRun = NewRun())
            {
                oRun.On<ProfileForm>(f =>
                {
                    ConfiguratorRun.Click(f, "BtnPattern");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });
                oRun.On<PatternForm>(p =>
                {
                    // Both lines are deleted. Accept is refused with one message, and Cancel
                    // leaves both profiles as the ini had them.
                    SelectLine(p, 0);
                    ConfiguratorRun.Click(p, "BtnDelete");
                    ConfiguratorRun.Click(p, "BtnDelete");
                    ConfiguratorRun.Click(p, "BtnAccept");
                    ConfiguratorRun.Click(p, "BtnCancel");
                });

                // Accepting the ProfileForm still gives WARNING_RESTART, although the pattern
                // changes were dropped.
                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(6));

                Assert.Single(oRun.Messages);
                Assert.Equal("Day:1,1,-1,-1,-1,-1,-1,-1,0|Night:1,1,-1,-1,-1,-1,-1,-1,0", oRun.Read("ConfigCamera0", "Profiles"));
            }
        }

        [Theory]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(6)]
        [InlineData(8)]
        [InlineData(10)]
        public void ACameraTheUserMayNotConfigureIsLocked(int nDialog)
        {
            using (ConfiguratorRun oRun = NewRun())
            {
                // The start values are the opposite of the expected ones, so the asserts fail if
                // the handler never ran.
                bool bCamera1 = false, bCamera2 = true;
                Action<Form> fnLook = f =>
                {
                    bCamera1 = Find<Control>(f, "BtnCamera1").Enabled;
                    bCamera2 = Find<Control>(f, "BtnCamera2").Enabled;
                    f.Close();
                };
                // One handler is registered for all five forms. Whichever dialog nDialog opens is
                // read and then closed without changes.
                oRun.On<PresetForm>(fnLook).On<TourForm>(fnLook).On<ProfileForm>(fnLook).On<ScheduleForm>(fnLook).On<RecordingForm>(fnLook);

                // The planner's Cameras1=0 allows only camera index 0, so BtnCamera1 is enabled
                // and BtnCamera2 is not. Closing the form gives EErr.OK.
                Assert.Equal(EErr.OK, oRun.Run(nDialog, "/user=planner", "/password=planner"));

                Assert.True(bCamera1);
                Assert.False(bCamera2);
            }
        }
    }
}
