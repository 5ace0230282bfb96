/*
 * Tests the system dialog, number 9, and the sub-forms it opens, all through ConfiguratorRun. A
 * SystemForm callback clicks the buttons that open sub-forms; each Click blocks in the sub-form's
 * modal loop while that form's own timer runs its callback, which fills it in and accepts, and
 * then the SystemForm callback goes on. Each serves forms that open more than once per run, and
 * Raise calls protected handlers by reflection with a chosen event argument. Results are checked
 * in recorder.ini keys, noted message texts, the loaded recorder's users, an exported file, and
 * the lines a local SMTP listener received.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DialogInterface;
using GarneNix;
using Xunit;

namespace ValroZo.Tests
{
    /// <summary>
    /// The jobs of the system dialog (9) and its sub-forms, run as the client launches the
    /// configurator, with their results in the recorder's file, on screen and in the exit code.
    /// </summary>
    public class SystemDialogTests
    {
        /// <summary>
        /// Runs fnUser on every form of type T once it shows, one after the other (a sub-form that
        /// opens more than once in a run, or whose first control is hidden).
        /// </summary>
        private static IDisposable Each<T>(Action<T> fnUser) where T : Form
        {
            // Holds each form object already handled, so one instance gets fnUser once while a
            // later instance of the same type, such as a form opened again, is handled again.
            HashSet<Form> oDone = new HashSet<Form>();
            // Unlike ConfiguratorRun.On, this timer never stops itself and does not require the
            // form's first control to be visible.
            System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer { Interval = 100 };
            oTimer.Tick += (s, e) =>
            {
                // One form per tick; if two unhandled forms are open, the second is taken on a
                // later tick.
                T oForm = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !oDone.Contains(f));
                if (oForm != null)
                {
                    // Marked before fnUser runs because fnUser may block in a modal loop while
                    // this timer keeps ticking; marked afterwards, the next tick would run fnUser
                    // on the same form again.
                    oDone.Add(oForm);
                    fnUser(oForm);
                }
            };
            oTimer.Start();
            // The timer is returned as the IDisposable; disposing a Windows Forms timer stops it,
            // so callers wrap Run in a using block to end the polling once Main returns.
            return oTimer;
        }

        private static void Raise(Control oControl, string sMethod, EventArgs e)
        {
            // The lookup is on the control's runtime type, so a handler declared on the dialog
            // class itself is found, where Click only searches Control.
            oControl.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oControl, new object[] { e });
        }

        [Fact]
        public void PortsChangeAfterADuplicatePortIsRefusedAndReachTheRecorder()
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                oRun.On<NetworkSettingsForm>(f =>
                {
                    // 9393 is the recorder's Port from RECORDER_INI, so this first Accept is
                    // refused with the duplicate-port message and the form stays open for the
                    // second attempt.
                    ConfiguratorRun.Find<Control>(f, "tbStreamPort").Text = "9393";
                    ConfiguratorRun.Click(f, "BtnAccept");
                    ConfiguratorRun.Find<Control>(f, "tbStreamPort").Text = "9500";
                    ConfiguratorRun.Find<Control>(f, "tbHttpPort").Text = "8080";
                    ConfiguratorRun.Click(f, "BtnAccept");
                });
                oRun.On<SystemForm>(f =>
                {
                    ConfiguratorRun.Click(f, "BtnNetworkSettings");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(9));

                Assert.Contains("The port numbers must be different.", Assert.Single(oRun.Messages));
                // The recorder's own port keeps its old value; only the stream and HTTP ports
                // change.
                Assert.Equal("9393", oRun.Read("Recorder", "Port"));
                Assert.Equal("9500", oRun.Read("ConfigSystem", "StreamPort"));
                Assert.Equal("8080", oRun.Read("ConfigSystem", "HttpPort"));
            }
        }

        [Fact]
        public void TransmissionAndAdvancedOptionsAreSaved()
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                oRun.On<TransmissionForm>(f =>
                {
                    // Codec and the unlimited flag are set through the form's properties, while
                    // the bandwidth goes through its text box.
                    f.VideoCodec = 2;
                    f.BandwidthUnlimited = false;
                    ConfiguratorRun.Find<Control>(f, "tbBandwidth").Text = "1200";
                    ConfiguratorRun.Click(f, "BtnAccept");
                });
                oRun.On<AdvancedForm>(f =>
                {
                    f.IgnoreHikvision = true;
                    f.MilestoneBridgeEnabled = true;
                    f.MilestoneAddr = "10.0.0.9";
                    ConfiguratorRun.Click(f, "BtnAccept");
                });
                oRun.On<SystemForm>(f =>
                {
                    ConfiguratorRun.Click(f, "BtnTransmissionSettings");
                    ConfiguratorRun.Click(f, "BtnAdvancedSettings");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(9));

                Assert.Equal("2", oRun.Read("ConfigSystem", "VideoCodec"));
                // Boolean options are stored as "0" or "1".
                Assert.Equal("0", oRun.Read("ConfigSystem", "BandwidthUnlimited"));
                Assert.Equal("1200", oRun.Read("ConfigSystem", "BandwidthValue"));
                Assert.Equal("1", oRun.Read("ConfigSystem", "IgnoreHikvision"));
                Assert.Equal("1", oRun.Read("ConfigSystem", "MilestoneBridgeEnabled"));
                Assert.Equal("10.0.0.9", oRun.Read("ConfigSystem", "MilestoneAddr"));
            }
        }

        [Fact]
        public void AnAlarmDeviceScanListsTheRecordersAlarmInputsAsItsEvents()
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                // Appended after the constructor wrote the file, then reloaded, so the recorder
                // knows two alarm inputs and one alarm device before Main starts.
                File.AppendAllText(Path.Combine(oRun.Folder, "recorder.ini"),
                    "\n[AlarmInputs]\nCount=2\nName0=Front door\nName1=Back door\n\n" +
                    "[ConfigAlarmDevices]\nCount=1\nDevice0=Fence|6|0|0|0|127.0.0.1|5000|||0||0\n");
                CStandInRecorder.Reload();
                string sResult = null;
                oRun.On<SystemForm>(f =>
                {
                    ConfiguratorRun.Click(f, "BtnAlarmSettings");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                // Each is used here instead of On, so the form is handled even if its first
                // control is not visible.
                using (Each<AlarmSettingsForm2>(f =>
                {
                    ConfiguratorRun.Click(f, "BtnScan");
                    // The label is read straight after the scan; ": 2 events" matches the two
                    // AlarmInputs names added above.
                    sResult = ConfiguratorRun.Find<Control>(f, "lbScanResult").Text;
                    ConfiguratorRun.Click(f, "BtnAccept");
                }))
                {
                    Assert.Equal(EErr.WARNING_RESTART, oRun.Run(9));
                }

                Assert.EndsWith(": 2 events", sResult);
                // The scanned events are stored for device 0 as the input names joined by "|", in
                // file order.
                Assert.Equal("Front door|Back door", oRun.Read("ConfigAlarmDevices", "Events0"));
            }
        }

        [Fact]
        public void AnExportedConfigurationIsImportedBackAfterItsPasswordIsGiven()
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                string sFile = Path.Combine(oRun.Folder, "backup.cfg");
                oRun.On<PasswordForm>(f =>
                {
                    ConfiguratorRun.Find<Control>(f, "tbOldPassword").Text = "admin";
                    ConfiguratorRun.Click(f, "BtnAccept");
                });
                oRun.On<SystemForm>(f =>
                {
                    SystemDlg oDlg = ConfiguratorRun.Find<SystemDlg>(f, "systemDlg1");
                    // The export handler is called directly with the file path as the
                    // StringEventArgs text.
                    Raise(oDlg, "OnButtonExport", new StringEventArgs(0, 0, sFile));
                    // Renaming camera 1 inside the exported file makes the import visible in both
                    // the file and the loaded recorder.
                    File.WriteAllText(sFile, File.ReadAllText(sFile).Replace("Name=Lobby", "Name=Hall"));
                    Raise(oDlg, "OnButtonImport", new StringEventArgs(0, 0, sFile));
                    // The system form is cancelled, yet the exit code is WARNING_RESTART, so the
                    // import took effect on its own.
                    ConfiguratorRun.Click(f, "BtnCancel");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(9));

                // Two boxes, each with the same three empty texts and Yes, No and OK buttons.
                Assert.Equal(new[] { "|||Yes|No|OK", "|||Yes|No|OK" }, oRun.Messages);
                Assert.Equal("Hall", oRun.Read("Camera1", "Name"));
                // The running recorder's camera is renamed too, not only the file.
                Assert.Equal("Hall", CStandInRecorder.Instance().Camera(1).m_sName);
            }
        }

        [Fact]
        public void TheConfigurationFilesPasswordIsChangedOnlyWithTheCurrentOne()
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                string sFile = Path.Combine(oRun.Folder, "backup.cfg");
                bool bRefusedStillOpen = false;
                oRun.On<PasswordForm>(f =>
                {
                    // A wrong current password must be refused while the form stays visible, which
                    // is captured next.
                    ConfiguratorRun.Find<Control>(f, "tbOldPassword").Text = "wrong";
                    ConfiguratorRun.Click(f, "BtnAccept");
                    bRefusedStillOpen = f.Visible;
                    ConfiguratorRun.Find<Control>(f, "tbOldPassword").Text = "admin";
                    ConfiguratorRun.Find<Control>(f, "tbNewPassword").Text = "s3cret";
                    ConfiguratorRun.Find<Control>(f, "tbConfirmPassword").Text = "s3cret";
                    // The second Accept gives the correct current password and a matching new one
                    // in both fields.
                    ConfiguratorRun.Click(f, "BtnAccept");
                });
                oRun.On<SystemForm>(f =>
                {
                    SystemDlg oDlg = ConfiguratorRun.Find<SystemDlg>(f, "systemDlg1");
                    Raise(oDlg, "OnButtonExport", new StringEventArgs(0, 0, sFile));
                    Raise(oDlg, "OnButtonImport", new StringEventArgs(0, 0, sFile));
                    ConfiguratorRun.Click(f, "BtnCancel");
                });

                oRun.Run(9);

                Assert.True(bRefusedStillOpen);
                Assert.Contains(oRun.Messages, s => s.Contains("The current password is not correct."));
                // The exported file at sFile is expected to hold the new password under
                // Password/Password.
                Assert.Equal("s3cret", new CStandInIniFile(sFile).Read("Password", "Password", null));
            }
        }

        [Fact]
        public void UsersAreAddedModifiedAndDeletedWithTheirRightsAndADuplicateNameIsRefused()
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                // Counts the user forms: the first opens from BtnAdd, the second from BtnModify.
                int nOpened = 0;
                using (Each<UserAccountForm>(f =>
                {
                    UserAccountDlg oDlg = ConfiguratorRun.Find<UserAccountDlg>(f, "userAccountDlg1");
                    if (nOpened++ == 0)
                    {
                        // "ADMIN" differs from the existing "admin" only in case and is expected
                        // to be refused as a duplicate, which yields the single message box
                        // asserted below.
                        oDlg.Username = "ADMIN";
                        oDlg.Password = "pw";
                        ConfiguratorRun.Click(f, "BtnAccept");
                        // After the refusal the form is still open, so the name is changed and
                        // rights are set before the shared Accept at the end of the callback.
                        oDlg.Username = "ops";
                        oDlg.SetGlobalFlag(4, true);
                        oDlg.SetCameraFlag(0, 0, true);
                        oDlg.SetCameraFlag(1, 0, true);
                        oDlg.SetCameraFlag(0, 1, true);
                    }
                    else
                    {
                        oDlg.SetCameraFlag(1, 1, true);
                        oDlg.SetCameraFlag(1, 8, true);
                    }
                    ConfiguratorRun.Click(f, "BtnAccept");
                }))
                {
                    oRun.On<SystemForm>(f =>
                    {
                        GalraRo.ConfigurableList oList = ConfiguratorRun.Find<GalraRo.ConfigurableList>(f, "ListUsers");
                        ConfiguratorRun.Click(oList, "BtnAdd");
                        oList.SelectLine(2);
                        ConfiguratorRun.Click(oList, "BtnModify");
                        oList.SelectLine(1);
                        ConfiguratorRun.Click(oList, "BtnDelete");
                        ConfiguratorRun.Click(f, "BtnAccept");
                    });

                    Assert.Equal(EErr.WARNING_RESTART, oRun.Run(9));
                }

                Assert.Equal("|||Yes|No|OK", Assert.Single(oRun.Messages));
                // Deleting guard leaves admin and ops, so ops moves up to User1 and the count goes
                // back to 2.
                Assert.Equal("2", oRun.Read("Users", "Count"));
                Assert.Equal("ops", oRun.Read("Users", "User1"));
                Assert.Equal("0,1", oRun.Read("Users", "Cameras1"));
                // The password "pw" from the first form still works after the rights were changed
                // on the second.
                CStandInUser oUser = CStandInRecorder.Instance().Authenticate("ops", "pw");
                Assert.True(oUser.HasCameraRight("System", 1) && oUser.HasCameraRight("Ptz", 1));
                Assert.False(oUser.HasCameraRight("Playback", 0));
                // The deleted user can no longer log in.
                Assert.Null(CStandInRecorder.Instance().Authenticate("guard", "guard"));
            }
        }

        [Fact]
        public void EditingAUserKeepsTheRightsOfEachCameraForTheClient()
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                using (Each<UserAccountForm>(f =>
                {
                    UserAccountDlg oDlg = ConfiguratorRun.Find<UserAccountDlg>(f, "userAccountDlg1");
                    oDlg.Username = "watch";
                    oDlg.SetCameraFlag(0, 0, true);
                    ConfiguratorRun.Click(f, "BtnAccept");
                }))
                {
                    oRun.On<SystemForm>(f =>
                    {
                        GalraRo.ConfigurableList oList = ConfiguratorRun.Find<GalraRo.ConfigurableList>(f, "ListUsers");
                        oList.SelectLine(1);
                        ConfiguratorRun.Click(oList, "BtnModify");
                        ConfiguratorRun.Click(f, "BtnAccept");
                    });

                    Assert.Equal(EErr.WARNING_RESTART, oRun.Run(9));
                }

                CStandInUser oUser = CStandInRecorder.Instance().Authenticate("watch", "guard");
                // The existing Ptz right on camera 1 survives the edit, and the newly ticked
                // camera 0 flag does not grant Ptz there.
                Assert.True(oUser.HasCameraRight("Ptz", 1));
                Assert.False(oUser.HasCameraRight("Ptz", 0));
            }
        }

        [Fact]
        public void EmailSettingsAreSavedAndTheTestMailIsSentThroughTheSmtpServer()
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                // Port 0 lets the system pick a free port, which is read back for the dialog's
                // SMTP port.
                TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
                oListener.Start();
                int nPort = ((IPEndPoint)oListener.LocalEndpoint).Port;
                List<string> oCommands = new List<string>();
                // A tiny SMTP responder: greets, takes every command and the mail's lines, and
                // answers QUIT.
                Thread oServer = new Thread(() =>
                {
                    try
                    {
                        using (TcpClient oClient = oListener.AcceptTcpClient())
                        using (StreamReader oReader = new StreamReader(oClient.GetStream()))
                        using (StreamWriter oWriter = new StreamWriter(oClient.GetStream()) { NewLine = "\r\n", AutoFlush = true })
                        {
                            oWriter.WriteLine("220 test ESMTP");
                            for (string sLine = oReader.ReadLine(); sLine != null && sLine != "QUIT"; sLine = oReader.ReadLine())
                            {
                                oCommands.Add(sLine);
                                // DATA gets 354 to start the mail, the lone "." that ends it gets
                                // 250, and every other line gets 250; each line, mail lines
                                // included, is recorded for the asserts.
                                oWriter.WriteLine(sLine == "DATA" ? "354 go on" : (sLine == "." ? "250 queued" : "250 OK"));
                            }
                            oWriter.WriteLine("221 bye");
                        }
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true };
                // A background thread, so a client that never connects cannot keep the test
                // process alive.
                oServer.Start();
                string sResult = null;
                string sSubject = "", sBody = "";
                oRun.On<EmailSettingsForm>(f =>
                {
                    EmailSettingsDlg oDlg = ConfiguratorRun.Find<EmailSettingsDlg>(f, "emailSettingsDlg1");
                    oDlg.EnableEmailNotifications = true;
                    oDlg.SmtpServer = "127.0.0.1";
                    oDlg.SmtpPort = nPort;
                    oDlg.SendFrom = "recorder@example.com";
                    oDlg.SendTo = "guard@example.com";
                    // Fetches the subject and body the test mail will carry, so the asserts can
                    // look for them among the received lines.
                    oDlg.GetTestEmail(ref sSubject, ref sBody);
                    ConfiguratorRun.Click(f, "BtnTest");
                    Control oResult = ConfiguratorRun.Find<Control>(f, "lbTestResult");
                    // Polls up to 100 times, 20 ms apart (about 2 seconds), while the label still
                    // reads Sending; DoEvents pumps messages so the send's result can update the
                    // label.
                    for (int i = 0; i < 100 && oResult.Text.StartsWith("Sending"); i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    sResult = oResult.Text;
                    ConfiguratorRun.Click(f, "BtnAccept");
                });
                oRun.On<SystemForm>(f =>
                {
                    ConfiguratorRun.Click(f, "BtnEmailSettings");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(9));

                // Waits up to 5 seconds for the server thread before the received lines are read.
                oServer.Join(5000);
                oListener.Stop();
                Assert.Equal("Email sent successfully", sResult);
                Assert.Contains("RCPT TO:<guard@example.com>", oCommands);
                Assert.Contains("Subject: " + sSubject, oCommands);
                Assert.Contains(sBody, oCommands);
                Assert.Equal("127.0.0.1", oRun.Read("ConfigEmail", "SmtpServer"));
                Assert.Equal(nPort.ToString(), oRun.Read("ConfigEmail", "SmtpPort"));
                Assert.Equal("guard@example.com", oRun.Read("ConfigEmail", "SendTo"));
                Assert.Equal("1", oRun.Read("ConfigEmail", "Enable"));
            }
        }

        [Fact]
        public void FtpAndPushSettingsAreSaved()
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                oRun.On<FtpSettingsForm>(f =>
                {
                    FtpSettingsDlg oDlg = ConfiguratorRun.Find<FtpSettingsDlg>(f, "ftpSettingsDlg1");
                    oDlg.EnableFtpNotifications = true;
                    oDlg.Address1 = "ftp.example.com";
                    oDlg.Port1 = 2121;
                    // PreAlarm is expected back as "3" under ConfigFtp.
                    oDlg.PreAlarm = 3;
                    ConfiguratorRun.Click(f, "BtnAccept");
                });
                oRun.On<PushSettingsForm>(f =>
                {
                    PushSettingsDlg oDlg = ConfiguratorRun.Find<PushSettingsDlg>(f, "pushSettingsDlg1");
                    oDlg.ApiKey = "key-123";
                    oDlg.IncludeScreenshot = false;
                    ConfiguratorRun.Click(f, "BtnAccept");
                });
                oRun.On<SystemForm>(f =>
                {
                    ConfiguratorRun.Click(f, "BtnFtpSettings");
                    ConfiguratorRun.Click(f, "BtnPushSettings");
                    ConfiguratorRun.Click(f, "BtnAccept");
                });

                Assert.Equal(EErr.WARNING_RESTART, oRun.Run(9));

                Assert.Equal("ftp.example.com", oRun.Read("ConfigFtp", "Address1"));
                Assert.Equal("2121", oRun.Read("ConfigFtp", "Port1"));
                Assert.Equal("3", oRun.Read("ConfigFtp", "PreAlarm"));
                Assert.Equal("key-123", oRun.Read("ConfigPush", "ApiKey"));
                Assert.Equal("0", oRun.Read("ConfigPush", "IncludeScreenshot"));
            }
        }

        [Fact]
        public void ActivationByPhoneAndOnlineIsRefusedAndTheLicenceStaysUnregistered()
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                bool bAddStillOpen = false;
                string sLicenceState = null;
                oRun.On<ActivationAddForm>(f =>
                {
                    CommonInterface.ActivationAddDlg oDlg = ConfiguratorRun.Find<CommonInterface.ActivationAddDlg>(f, "activationAddDlg1");
                    oDlg.CertificateCode = "ABCDE-FGHIJ-KLMNO";
                    oDlg.ActivationCode1 = "1111";
                    oDlg.ActivationCode2 = "2222";
                    oDlg.CheckCode = "3333";
                    // Both activation attempts are expected to fail with one message box each,
                    // leaving the form open.
                    ConfiguratorRun.Click(f, "BtnActivateByPhone");
                    ConfiguratorRun.Click(f, "BtnActivateOnline");
                    bAddStillOpen = f.Visible;
                    // Cancel closes the add form, returning to the activation form's callback,
                    // which then closes it.
                    ConfiguratorRun.Click(f, "BtnCancel");
                });
                oRun.On<ActivationForm>(f =>
                {
                    // BtnAdd opens the add form modally; its own callback above runs while this
                    // click blocks.
                    ConfiguratorRun.Click(f, "BtnAdd");
                    ConfiguratorRun.Click(f, "BtnClose");
                });
                oRun.On<SystemForm>(f =>
                {
                    ConfiguratorRun.Click(f, "BtnLicenseSettings");
                    // Read after both activation forms have closed, so it shows the state the
                    // failed attempts left.
                    sLicenceState = ConfiguratorRun.Find<Control>(f, "lbLicenseState").Text;
                    ConfiguratorRun.Click(f, "BtnCancel");
                });

                // The system dialog is cancelled, so Main returns OK rather than a restart
                // warning.
                Assert.Equal(EErr.OK, oRun.Run(9));

                Assert.True(bAddStillOpen);
                Assert.Equal(new[] { "|||Yes|No|OK", "|||Yes|No|OK" }, oRun.Messages);
                Assert.Equal("Unregistered", sLicenceState);
            }
        }

        [Fact]
        public void TheWizardButtonClosesTheSystemDialogAndOpensTheWizard()
        {
            using (ConfiguratorRun oRun = new ConfiguratorRun())
            {
                bool bWizardOpened = false;
                oRun.On<WizardForm>(f =>
                {
                    bWizardOpened = true;
                    f.Close();
                });
                // BtnWizard first asks a question containing "Reset Configuration", answered Yes
                // by the run, and the wizard form is then opened and closed by its callback.
                oRun.On<SystemForm>(f => ConfiguratorRun.Click(f, "BtnWizard"));

                Assert.Equal(EErr.OK, oRun.Run(9));

                Assert.True(bWizardOpened);
                Assert.Contains("Reset Configuration", Assert.Single(oRun.Messages));
            }
        }
    }
}
