/*
 * Drives the general, camera and wizard dialogs end to end through ConfiguratorRun. Each test
 * registers callbacks that act as the user once a form shows, calls Run with a dialog number (plus
 * arguments such as /camera or /wizard), then checks the returned EErr, the message boxes the run
 * noted, and keys read back from the run's recorder.ini or the loaded recorder. The callbacks run
 * on timer ticks inside Main's message loop, so a value seen while a form is open is copied into a
 * local and asserted after Run returns. Setup that edits recorder.ini happens inside the using
 * block, after the constructor has written the two-camera file.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DialogInterface;
using Xunit;

namespace ValroZo.Tests
{
    /// <summary>
    /// The jobs of the general, camera and wizard dialogs, run as the client launches the
    /// configurator, with their results in the recorder's file and the exit code.
    /// </summary>
    public class ConfiguratorTests
    {
        /// <summary>
        /// The same cancelling callback is registered on all three form types, so whichever form
        /// the dialog number opens is the one that gets closed.
        /// </summary>
        [Theory]
        [InlineData(1)]
        [InlineData(11)]
        [InlineData(0)]
        public void OpensASessionOnTheRecorderAndCancelGivesItBack(int nDialog)
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                // The session holder can only be seen while the form is open, so the callback
                // copies it into this local; after Run returns, the holder must be empty again.
                string sHolderWhileOpen = null;
                Action<Form> fnCancel = f =>
                {
                    sHolderWhileOpen = CStandInConfig.SessionHolder();
                    f.Close();
                };
                oRun.On<GeneralForm>(fnCancel).On<CameraForm>(fnCancel).On<WizardForm>(fnCancel);

                Assert.Equal(EErr.OK, oRun.Run(nDialog));

                // A holder owned by this run starts with the current process id and a colon.
                Assert.StartsWith(Process.GetCurrentProcess().Id + ":", sHolderWhileOpen);
                Assert.Equal("", CStandInConfig.SessionHolder());
            }
        }

        [Fact]
        public void AConfigurationInUseIsTakenOverWhenTheUserAgrees()
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                // The holder has this process's id but a different suffix, so it counts as a
                // session other than the one Main opens, and the configuration is seen as in use.
                string sOther = Process.GetCurrentProcess().Id + ":other";
                CStandInConfig.SetSessionHolder(sOther);
                string sHolderWhileOpen = null;
                oRun.On<GeneralForm>(f => { sHolderWhileOpen = CStandInConfig.SessionHolder(); f.Close(); });

                Assert.Equal(EErr.OK, oRun.Run(1));

                // The only box is the takeover question; the run answers Yes because AnswerYes
                // defaults to true.
                Assert.Single(oRun.Messages);
                Assert.NotNull(sHolderWhileOpen);
                // The holder seen while the form is open is no longer the planted one, so the
                // session was taken over.
                Assert.NotEqual(sOther, sHolderWhileOpen);
            }
        }

        [Fact]
        public void SavedCameraSettingsAndVideoAdjustReachTheRecorderWithARestartWarning()
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                // This callback is registered before the general form's and fires while the Click
                // on BtnAdjust below is blocked in the adjust form's modal loop, because each
                // registered form has its own timer.
                oRun.On<VideoAdjustForm>(f =>
                {
                    ConfiguratorRun.Find<GalraRo.VstSliderV01>(f, "sliderBrightness").Value = 70;
                    ConfiguratorRun.Click(f, "BtnAccept");
                });
                oRun.On<GeneralForm>(f =>
                {
                    GeneralDlg oDlg = ConfiguratorRun.Find<GeneralDlg>(f, "generalDlg1");
                    oDlg.CameraName = "Front door";
                    oDlg.SetCameraType(BriveVan.ECameraType.Fixed);
                    // The twelve values follow the order of the comma list stored as Protocol,
                    // which the assert below checks with Skip(6).Take(3).
                    oDlg.SetCamera(0, 0, 0, 0, 0, 0, 5, 10, 5, 0, 0, 0);
                    oDlg.NetworkAddress = "10.0.0.5";
                    oDlg.NetworkPort = 8080;
                    // Port and BaudRate become the first two fields of Serial, which is why the
                    // assert expects a value starting with "2,6,".
                    oDlg.Port = 2;
                    oDlg.BaudRate = 6;
                    ConfiguratorRun.Click(f, "BtnAdjust");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(1));

                Assert.Equal("Front door", oRun.Read("Camera0", "Name"));
                Assert.Equal("Fixed", oRun.Read("Camera0", "Type"));
                // Brand, model and protocol of a fixed network camera are the 7th to 9th ids.
                Assert.Equal(new[] { "5", "10", "5" }, oRun.Read("ConfigCamera0", "Protocol").Split(',').Skip(6).Take(3));
                Assert.Equal("10.0.0.5", oRun.Read("ConfigCamera0", "Address"));
                Assert.Equal("8080", oRun.Read("ConfigCamera0", "Port"));
                Assert.StartsWith("2,6,", oRun.Read("ConfigCamera0", "Serial"));
                Assert.Equal("70,50,75", oRun.Read("ConfigCamera0", "VideoAdjust"));
                // The PTZ flag is checked on the loaded recorder's camera too, not only in the
                // file, so the Fixed type must reach the running recorder.
                Assert.False(CStandInRecorder.Instance().Camera(0).m_bPtz);
            }
        }

        [Fact]
        public void AfterTheTrialNoCameraIsOpenAndNoneIsSaved()
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                CStandInIniFile oIni = new CStandInIniFile("recorder.ini");
                // Backdating FirstWritten by 60 days and reloading makes the recorder see a trial
                // that has run out before Main starts.
                oIni.Write("Recorder", "FirstWritten", DateTime.Today.AddDays(-60).ToString("yyyy-MM-dd"));
                oIni.Save();
                CStandInRecorder.Reload();
                oRun.On<GeneralForm>(f =>
                {
                    GeneralDlg oDlg = ConfiguratorRun.Find<GeneralDlg>(f, "generalDlg1");
                    oDlg.CameraName = "Front door";
                    oDlg.SetCameraType(BriveVan.ECameraType.Fixed);
                    oDlg.SetCamera(0, 0, 0, 0, 0, 0, 5, 10, 5, 0, 0, 0);
                    oDlg.NetworkAddress = "10.0.0.5";
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                // Only the file is checked here, so the exit code is ignored.
                oRun.Run(1);

                // Still the name from RECORDER_INI: the accepted rename was not saved.
                Assert.Equal("Entrance", oRun.Read("Camera0", "Name"));
            }
        }

        [Fact]
        public void AnInvalidPortIsRefusedWithItsMessageAndNothingIsSaved()
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                bool bStillOpen = false;
                oRun.On<GeneralForm>(f =>
                {
                    GeneralDlg oDlg = ConfiguratorRun.Find<GeneralDlg>(f, "generalDlg1");
                    oDlg.NetworkAddress = "10.0.0.5";
                    // Port 0 is the invalid value that Accept must refuse.
                    oDlg.NetworkPort = 0;
                    ConfiguratorRun.Click(f, "BtnAccept");
                    // Read straight after Accept: a refused form stays visible.
                    bStillOpen = f.Visible;
                    // Cancel closes the form so Main can return; without it the run only ends when
                    // the 30 second deadline closes every form.
                    ConfiguratorRun.Click(f, "BtnCancel");
                });

                Assert.Equal(EErr.OK, oRun.Run(1));

                Assert.True(bStillOpen);
                // A noted message is the box's control texts joined by "|": three controls with
                // empty text, then the Yes, No and OK buttons.
                Assert.Equal("|||Yes|No|OK", Assert.Single(oRun.Messages));
                // Null is the default Read passes, so the key must be absent from the file.
                Assert.Null(oRun.Read("ConfigCamera0", "Address"));
            }
        }

        [Fact]
        public void OnScreenMenuLensAndPtzCommandsReachTheRecorderCamera()
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                string sAfterOsd = null;
                oRun.On<CameraForm>(f =>
                {
                    // LastAction is read here because the next click overwrites it with the lens
                    // command.
                    ConfiguratorRun.Click(f, "BtnUp");
                    sAfterOsd = oRun.Read("Camera0", "LastAction");
                    ConfiguratorRun.Click(f, "BtnIrisOpen");
                    // Setting the slider's Value alone, without a click, is expected to move the
                    // camera's Zoom.
                    ConfiguratorRun.Find<GalraRo.VstSliderV01>(f, "m_oZoomSlider").Value = 60;
                    ConfiguratorRun.Click(f, "BtnTestWatchdog");
                    ConfiguratorRun.Click(f, "BtnClose");
                });

                Assert.Equal(EErr.OK, oRun.Run(11, "/camera=0"));

                Assert.Equal("OSD Up", sAfterOsd);
                Assert.Equal("Lens IrisOpen", oRun.Read("Camera0", "LastAction"));
                Assert.Equal("60", oRun.Read("Camera0", "Zoom"));
                // Only the key's presence is checked, not its value.
                Assert.NotNull(oRun.Read("ConfigCommands", "WatchdogTest"));
            }
        }

        [Fact]
        public void TheWizardListsTheCatalogueSoFinishKeepsACameraItDidNotChange()
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                CStandInIniFile oIni = new CStandInIniFile("recorder.ini");
                // Brand, model and protocol are set before Main starts, so Finish can keep them
                // only if the wizard shows them as the current choice.
                oIni.Write("ConfigCamera0", "Protocol", "5,10,5,0,0,0,0,0,0,0,0,0");
                oIni.Write("ConfigCamera0", "PtzMode", 1);
                oIni.Write("ConfigCamera0", "Address", "10.0.0.5");
                oIni.Save();
                oRun.On<WizardForm>(f =>
                {
                    WizardDlg oWizard = ConfiguratorRun.Find<WizardDlg>(f, "wizardDlg1");
                    // Next is clicked until step 7, capped at eight clicks so a step that refuses
                    // to advance cannot loop forever.
                    for (int i = 0; i < 8 && oWizard.GetStep() < 7; i++)
                        ConfiguratorRun.Click(oWizard, "BtnNext");
                    ConfiguratorRun.Click(oWizard, "BtnFinish");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(0, "/wizard"));

                Assert.StartsWith("5,10,5,", oRun.Read("ConfigCamera0", "Protocol"));
                Assert.Equal("1", oRun.Read("ConfigCamera0", "PtzMode"));
            }
        }

        [Fact]
        public void TheWizardSavesTheHomePositionNameAndTheNetworkDrives()
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                CStandInIniFile oIni = new CStandInIniFile("recorder.ini");
                oIni.Write("ConfigCamera0", "Address", "10.0.0.5");
                oIni.Write("ConfigCamera0", "Home", "10:5:0");
                oIni.Save();
                oRun.On<WizardForm>(f =>
                {
                    WizardDlg oWizard = ConfiguratorRun.Find<WizardDlg>(f, "wizardDlg1");
                    // Stops at step 5, where HomePosition is set, and each following Next moves
                    // one step before Finish.
                    for (int i = 0; i < 8 && oWizard.GetStep() < 5; i++)
                        ConfiguratorRun.Click(oWizard, "BtnNext");
                    oWizard.HomePosition = "Gate view";
                    ConfiguratorRun.Click(oWizard, "BtnNext");
                    oWizard.AddNetworkDrive(@"\\nas\video");
                    ConfiguratorRun.Click(oWizard, "BtnNext");
                    ConfiguratorRun.Click(oWizard, "BtnFinish");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(0, "/wizard"));

                Assert.Equal("Gate view", oRun.Read("ConfigCamera0", "HomeName"));
                // The single drive is stored exactly as typed.
                Assert.Equal(@"\\nas\video", oRun.Read("ConfigWizard", "NetworkDrives"));
            }
        }

        [Fact]
        public void TheWizardRefusesASecondCameraOnTheSameSourceThenFinishes()
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                int nStepAfterRefusal = 0;
                oRun.On<WizardForm>(f =>
                {
                    WizardDlg oWizard = ConfiguratorRun.Find<WizardDlg>(f, "wizardDlg1");
                    // The camera panel is looked up before navigation; BtnCamera2 is found inside
                    // it and not on the whole wizard.
                    Control oCameraPanel = ConfiguratorRun.Find<Control>(oWizard, "panelStep3");
                    // Two Nexts reach step 3, the step the refusal below is expected to stay on.
                    ConfiguratorRun.Click(oWizard, "BtnNext");
                    ConfiguratorRun.Click(oWizard, "BtnNext");
                    oWizard.NetworkAddress = "10.0.0.5";
                    ConfiguratorRun.Click(oCameraPanel, "BtnCamera2");
                    // The second camera gets the same address as the first, which is the duplicate
                    // source Next must refuse with one message box.
                    oWizard.NetworkAddress = "10.0.0.5";
                    ConfiguratorRun.Click(oWizard, "BtnNext");
                    nStepAfterRefusal = oWizard.GetStep();
                    // A different address lets the wizard move past step 3 with the second camera.
                    oWizard.NetworkAddress = "10.0.0.6";
                    for (int i = 0; i < 4 && oWizard.GetStep() < 7; i++)
                        ConfiguratorRun.Click(oWizard, "BtnNext");
                    ConfiguratorRun.Click(oWizard, "BtnFinish");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(0, "/wizard"));

                Assert.Equal(3, nStepAfterRefusal);
                Assert.Single(oRun.Messages);
                Assert.Equal("10.0.0.5", oRun.Read("ConfigCamera0", "Address"));
                Assert.Equal("10.0.0.6", oRun.Read("ConfigCamera1", "Address"));
                // WizardDone starts at 0 in RECORDER_INI, so this shows Finish marked the wizard
                // as done.
                Assert.Equal("1", oRun.Read("Recorder", "WizardDone"));
            }
        }
    }
}
