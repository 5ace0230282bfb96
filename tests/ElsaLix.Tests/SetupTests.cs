/*
 * Drives the client's setup jobs from the test thread: the local server and group lists, settings
 * export and import, the configurator program and the software upgrade. Forms are answered by
 * handlers registered before the click that opens them; message boxes are answered by the Boxes
 * timer. The configurator path and the upgrade package point at small programs built by
 * WriteProgram. These record their arguments in a file that WaitForFile reads back. Watchdog
 * timers end modal waits that would otherwise block a failing test, and X11 closes the
 * configurator's own window as a user would.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ClientInterface;
using DialogInterface;
using GalraRo;
using GarneNix;
using Xunit;

namespace ElsaLix.Tests
{
    /// <summary>
    /// The client's setup, each job through the forms as the main window opens them: the local
    /// setup of servers and groups, the configuration dialogs run in the configurator program, the
    /// setup wizard and the software upgrade.
    /// </summary>
    public class SetupTests
    {
        /// <summary>
        /// Yields every control under oParent, depth first, each before its children; oParent
        /// itself is not yielded.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control oParent)
        {
            foreach (Control c in oParent.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c))
                {
                    yield return d;
                }
            }
        }

        /// <summary>
        /// Opens the local setup with the login panel's Setup button; fnUser acts in it.
        /// </summary>
        private static void Setup(Client c, Action<LocalSetupForm> fnUser)
        {
            // fnUser is registered before the click, because the click opens the form it acts in.
            Client.WhenShown<LocalSetupForm>(fnUser);
            Input.Click(Input.Find<Control>(c.Dlg, "BtnSetup"));
        }

        /// <summary>
        /// While it lives, every message box is answered (Yes for a question) and its texts noted.
        /// </summary>
        private sealed class Boxes : IDisposable
        {
            /// <summary>
            /// The control texts of every answered box, in order; tests check them with Contains or
            /// Empty.
            /// </summary>
            public readonly List<string> Texts = new List<string>();
            /// <summary>
            /// Holds the boxes already answered. Add returns false for a box seen on an earlier
            /// tick, so a box that is still closing is not clicked or noted twice.
            /// </summary>
            private readonly HashSet<Form> m_oAnswered = new HashSet<Form>();
            /// <summary>
            /// A Windows Forms timer ticks only while the UI thread pumps messages, including
            /// inside modal loops.
            /// </summary>
            private readonly System.Windows.Forms.Timer m_oTimer = new System.Windows.Forms.Timer { Interval = 50 };

            public Boxes()
            {
                m_oTimer.Tick += (s, e) =>
                {
                    // Takes the visible boxes that are not yet answered. ToList collects them
                    // before any click, since a click closes a box and changes
                    // Application.OpenForms.
                    foreach (MsgBox m in Application.OpenForms.OfType<MsgBox>().Where(f => f.Visible && m_oAnswered.Add(f)).ToList())
                    {
                        Texts.AddRange(Descendants(m).Select(o => o.Text));
                        // Questions get Yes; a box without a visible Yes button gets Ok.
                        Click(m, Input.Find<Control>(m, "m_oBtnYes").Visible ? "m_oBtnYes" : "m_oBtnOk");
                    }
                };
                m_oTimer.Start();
            }

            public void Dispose()
            {
                // Each test declares Boxes after the Client, so this runs before the Client is
                // disposed and no box is answered after that.
                m_oTimer.Dispose();
            }
        }

        private static void Click(Control oParent, string sName)
        {
            // Unlike the playback tests' Click, no pumping follows the click.
            Input.Click(Input.Find<Control>(oParent, sName));
        }

        /// <summary>
        /// The settings button of a dialog, by its caption key.
        /// </summary>
        private static VstButtonV04 SettingsButton(Client c, string sKey)
        {
            // Single throws unless exactly one button matches: its Tag must equal sKey and its
            // parent must be a Panel.
            return Descendants(c.Dlg).OfType<VstButtonV04>().Single(b => (b.Tag as string) == sKey && b.Parent is Panel);
        }

        private static T Field<T>(object o, string sName)
        {
            // Only non-public instance fields of the runtime type are found; a public field or a
            // wrong name throws.
            return (T)o.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// Points the client's installed path (where the configurator is looked for) at a folder.
        /// </summary>
        private static unsafe void SetInstalledPath(Client c, string sPath)
        {
            // Read with a field load: Mono's Pointer.Unbox does not give a reflected pointer back.
            DynamicMethod oRead = new DynamicMethod("InstalledPath", typeof(IntPtr), new[] { typeof(MainForm) }, typeof(MainForm));
            ILGenerator il = oRead.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            // Loads the pointer stored in m_pInstalledPath. The dynamic method is owned by
            // MainForm, so it may read that private field.
            il.Emit(OpCodes.Ldfld, typeof(MainForm).GetField("m_pInstalledPath", BindingFlags.Instance | BindingFlags.NonPublic));
            il.Emit(OpCodes.Ret);
            IntPtr p = (IntPtr)oRead.Invoke(null, new object[] { c.Form });
            // Writes sPath into the buffer that pointer addresses, through the form's own
            // StringToCharPtr, passing 260 as the size.
            c.Form.StringToCharPtr((sbyte*)p, 260, sPath);
        }

        /// <summary>
        /// Writes a program that records its arguments in sMarker and exits with nExitCode.
        /// </summary>
        private static void WriteProgram(string sExePath, string sMarker, int nExitCode)
        {
            string sFile = Path.GetFileName(sExePath);
            AssemblyName oName = new AssemblyName(Path.GetFileNameWithoutExtension(sFile));
            // The assembly and module are named after the file and saved in the file's folder, so
            // sExePath names the finished program.
            AssemblyBuilder oAssembly = AppDomain.CurrentDomain.DefineDynamicAssembly(oName, AssemblyBuilderAccess.Save, Path.GetDirectoryName(sExePath));
            TypeBuilder oType = oAssembly.DefineDynamicModule(oName.Name, sFile).DefineType("Program", TypeAttributes.Public);
            MethodBuilder oMain = oType.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(int), new[] { typeof(string[]) });
            ILGenerator il = oMain.GetILGenerator();
            // After these loads the stack holds sMarker, " " and args. string.Join(" ", args)
            // takes the top two, and WriteAllText(sMarker, joined) takes the rest. Example: the
            // single argument -s gives a file holding -s.
            il.Emit(OpCodes.Ldstr, sMarker);
            il.Emit(OpCodes.Ldstr, " ");
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Call, typeof(string).GetMethod("Join", new[] { typeof(string), typeof(string[]) }));
            il.Emit(OpCodes.Call, typeof(File).GetMethod("WriteAllText", new[] { typeof(string), typeof(string) }));
            // Main returns nExitCode, which becomes the process's exit code.
            il.Emit(OpCodes.Ldc_I4, nExitCode);
            il.Emit(OpCodes.Ret);
            oType.CreateType();
            // A console entry point makes the saved file an executable that runs Main.
            oAssembly.SetEntryPoint(oMain, PEFileKinds.ConsoleApplication);
            oAssembly.Save(sFile);
        }

        /// <summary>
        /// A configurator that records its arguments and exits with nExitCode, in place of the real
        /// one; returns the file its arguments go to.
        /// </summary>
        private static string FakeConfigurator(Client c, int nExitCode)
        {
            // The program is written as configurator/ValroZo.exe under the client's directory, and
            // the installed path is pointed at that folder. The returned path is where its
            // arguments will be written.
            string sDir = Path.Combine(c.m_sDir, "configurator");
            Directory.CreateDirectory(sDir);
            string sMarker = Path.Combine(sDir, "arguments.txt");
            WriteProgram(Path.Combine(sDir, "ValroZo.exe"), sMarker, nExitCode);
            SetInstalledPath(c, sDir);
            return sMarker;
        }

        /// <summary>
        /// Runs fnAction once after nMilliseconds, unless the test is over by then: it ends a
        /// modal wait that would otherwise never end when the test fails.
        /// </summary>
        private static System.Windows.Forms.Timer Watchdog(int nMilliseconds, Action fnAction)
        {
            System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer { Interval = nMilliseconds };
            oTimer.Tick += (s, e) =>
            {
                // The tick stops the timer before calling fnAction, so fnAction runs at most once.
                // Disposing the returned timer before it ticks cancels it.
                oTimer.Stop();
                fnAction();
            };
            oTimer.Start();
            return oTimer;
        }

        private static string WaitForFile(string sPath)
        {
            Stopwatch oWatch = Stopwatch.StartNew();
            // Waits up to 30 s for the file, pumping meanwhile, then pumps 200 ms more before
            // reading. It returns the file's text, or null if the file never appeared.
            while (!File.Exists(sPath) && oWatch.ElapsedMilliseconds < 30000)
            {
                Client.Pump(100);
            }
            Client.Pump(200);
            return File.Exists(sPath) ? File.ReadAllText(sPath) : null;
        }

        [Fact]
        public void ServersAreAddedModifiedReorderedAndDeletedAndAcceptSavesThem()
        {
            using (Client c = new Client())
            using (Boxes oBoxes = new Boxes())
            {
                c.HideSplash();
                Setup(c, f =>
                {
                    ConfigurableList oServers = Input.Find<ConfigurableList>(f, "ListServers");
                    // Each handler is registered just before the click that opens its
                    // ServerSetupForm.
                    Client.WhenShown<ServerSetupForm>(s =>
                    {
                        Input.Find<Control>(s, "tbServerName").Text = "Yard";
                        Input.Find<Control>(s, "tbAddress").Text = "127.0.0.1";
                        Click(s, "BtnAccept");
                    });
                    Click(oServers, "BtnAdd");

                    oServers.SelectLine(1);
                    Client.WhenShown<ServerSetupForm>(s =>
                    {
                        Assert.Equal("localhost", Input.Find<Control>(s, "tbAddress").Text);
                        Input.Find<Control>(s, "tbServerName").Text = "Backup";
                        Input.Find<Control>(s, "tbPort").Text = "9500";
                        Input.Find<VstComboBoxV03>(s, "cbNetworkType").SelectedIndex = 1;
                        Input.Find<VstCheckBoxV01>(s, "checkHidden").Checked = true;
                        Input.Find<VstCheckBoxV01>(s, "checkForceRtpOverTcp").Checked = true;
                        Click(s, "BtnAccept");
                    });
                    Click(oServers, "BtnModify");

                    oServers.SelectLine(2);
                    Click(oServers, "BtnUp");
                    oServers.SelectLine(0);
                    Click(oServers, "BtnDelete");
                    Assert.Equal(new[] { "Yard", "Backup" }, new[] { oServers.GetLine(0), oServers.GetLine(1) });
                    Click(f, "BtnAccept");
                });

                Assert.Equal("2", c.Get("client.ini", "Servers", "Count"));
                Assert.Equal("Yard", c.Get("client.ini", "Server0", "Name"));
                // Yard's port was never typed, yet 9393 is saved for it.
                Assert.Equal("9393", c.Get("client.ini", "Server0", "Port"));
                Assert.Equal("Backup", c.Get("client.ini", "Server1", "Name"));
                // Backup's four edits are all saved: the typed port, the network type index, and
                // both check boxes as 1.
                Assert.Equal(new[] { "9500", "1", "1", "1" }, new[] { "Port", "NetworkType", "Hidden", "ForceRtpOverTcp" }.Select(k => c.Get("client.ini", "Server1", k)));
                // The group's cameras were the deleted server's.
                Assert.Equal("", c.Get("client.ini", "Group0", "Members"));
                c.Connect(0);
                Assert.Equal("Entrance", c.MainSplit.GetCameraName(0));
            }
        }

        [Fact]
        public void AGroupIsAddedWithItsCamerasAndMovedFirst()
        {
            using (Client c = new Client())
            {
                c.HideSplash();
                Setup(c, f =>
                {
                    ConfigurableList oGroups = Input.Find<ConfigurableList>(f, "ListGroups");
                    // Camera 1 is added before camera 0, and Members keeps that order: 0:1,0:0.
                    Client.WhenShown<GroupSetupForm>(g =>
                    {
                        Input.Find<Control>(g, "tbGroupName").Text = "Hall";
                        Input.Find<DorrezoListBoxV01>(g, "ListAvailable").SelectedIndex = 1;
                        Click(g, "BtnAdd");
                        Input.Find<DorrezoListBoxV01>(g, "ListAvailable").SelectedIndex = 0;
                        Click(g, "BtnAdd");
                        Click(g, "BtnAccept");
                    });
                    Click(oGroups, "BtnAdd");
                    oGroups.SelectLine(1);
                    Click(oGroups, "BtnUp");
                    Click(f, "BtnAccept");
                });

                Assert.Equal("Hall", c.Get("client.ini", "Group0", "Name"));
                Assert.Equal("0:1,0:0", c.Get("client.ini", "Group0", "Members"));
                Assert.Equal("Doors", c.Get("client.ini", "Group1", "Name"));
                c.Connect(2);
                Assert.Equal("Lobby", c.MainSplit.GetCameraName(0));
            }
        }

        [Fact]
        public void CancelKeepsTheSettings()
        {
            using (Client c = new Client())
            using (Boxes oBoxes = new Boxes())
            {
                c.HideSplash();
                Setup(c, f =>
                {
                    ConfigurableList oGroups = Input.Find<ConfigurableList>(f, "ListGroups");
                    // Deleting the only group empties the list. After Cancel, client.ini must
                    // still hold one group, Doors, while Boxes answers any question the deletion
                    // asks.
                    oGroups.SelectLine(0);
                    Click(oGroups, "BtnDelete");
                    Assert.Equal(0, oGroups.GetLineCount());
                    Click(f, "BtnCancel");
                });

                Assert.Equal("1", c.Get("client.ini", "Groups", "Count"));
                Assert.Equal("Doors", c.Get("client.ini", "Group0", "Name"));
            }
        }

        [Fact]
        public void ExportedSettingsAreImportedBack()
        {
            using (Client c = new Client())
            using (Boxes oBoxes = new Boxes())
            {
                c.HideSplash();
                string sFile = Path.Combine(c.m_sDir, "backup.cfg");
                Setup(c, f =>
                {
                    LocalSetupDlg oDlg = Input.Find<LocalSetupDlg>(f, "UILocalSetupDlg");
                    // OnButtonExport is raised through Client.Raise with sFile in its
                    // StringEventArgs. The written file must name the first server Recorder.
                    Client.Raise(oDlg, "OnButtonExport", new StringEventArgs(0, 0, sFile));
                    Assert.Equal("Recorder", new CStandInIniFile(sFile).Read("Server0", "Name", null));

                    // The exported file is edited and saved, then imported. The success message
                    // and the list's first line show the import before Accept writes it to
                    // client.ini.
                    CStandInIniFile oFile = new CStandInIniFile(sFile);
                    oFile.Write("Server0", "Name", "Imported");
                    oFile.Save();
                    Client.Raise(oDlg, "OnButtonImport", new StringEventArgs(0, 0, sFile));
                    Assert.Contains("Import Succeed", oBoxes.Texts);
                    Assert.Equal("Imported", Input.Find<ConfigurableList>(f, "ListServers").GetLine(0));
                    Click(f, "BtnAccept");
                });

                Assert.Equal("Imported", c.Get("client.ini", "Server0", "Name"));
            }
        }

        [Fact]
        public void ASettingsButtonRunsTheConfiguratorWhichEndsWithOk()
        {
            using (Client c = new Client())
            using (Boxes oBoxes = new Boxes())
            {
                c.Connect();
                // The configurator is looked for in the test's own folder.
                SetInstalledPath(c, AppDomain.CurrentDomain.BaseDirectory);
                CConfiguratorLauncher oLauncher = c.Field<CConfiguratorLauncher>("m_pConfiguratorLauncher");
                // Every 200 ms, tries to close a window titled GeneralForm and stops once a close
                // request has been sent.
                System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer { Interval = 200 };
                // The configurator's General dialog is closed as a user closes its window.
                oTimer.Tick += (s, e) =>
                {
                    if (X11.CloseWindow("GeneralForm"))
                    {
                        oTimer.Stop();
                    }
                };
                oTimer.Start();
                // If the configurator still runs after 60 s, its process is killed, so the click
                // returns and the asserts report the failure.
                System.Windows.Forms.Timer oWatchdog = Watchdog(60000, () => Field<Process>(oLauncher, "m_pProcess").Kill());
                Input.Click(SettingsButton(c, "BTN_GENERAL"));
                // Both timers are disposed once the click returns.
                oTimer.Dispose();
                oWatchdog.Dispose();

                Assert.Equal(EErr.OK, Field<EErr>(oLauncher, "m_nReturnValue"));
                // StartInfo.Arguments is the command line as passed, with the address and user
                // quoted.
                Assert.Contains("/dialog=1 /address=\"127.0.0.1\" /port=9393 /user=\"admin\"", Field<Process>(oLauncher, "m_pProcess").StartInfo.Arguments);
                Assert.Empty(oBoxes.Texts);
            }
        }

        [Fact]
        public void ASavedConfigurationShowsTheRestartWarning()
        {
            using (Client c = new Client())
            using (Boxes oBoxes = new Boxes())
            {
                c.Connect();
                Input.Click(Input.Find<Control>(c.Dlg, "BtnViewModeRight"));
                // The program exits with WARNING_RESTART, which the client must report with a
                // Configuration saved box.
                string sArguments = FakeConfigurator(c, (int)EErr.WARNING_RESTART);
                Input.Click(SettingsButton(c, "BTN_SYSTEM"));

                // The program receives its arguments already split, with the quotes removed, and
                // joins them with spaces. They are therefore matched here unquoted.
                Assert.StartsWith("/dialog=9 /address=127.0.0.1 /port=9393 /user=admin /password=admin /camera=1 /network=0 /owner=", WaitForFile(sArguments));
                Assert.Contains("Configuration saved", oBoxes.Texts);
            }
        }

        [Fact]
        public void AReconnectShowsWhatTheConfiguratorSaved()
        {
            using (Client c = new Client())
            {
                c.Connect();
                // The configurator, another process, renames a camera and deletes its Door preset;
                // then a switch to manual mode saves the state the client holds.
                c.Set("recorder.ini", "Camera0", "Name", "Front gate");
                // Only Home and Parking are left as presets, so after reconnecting the combo box
                // must hold exactly those two, in that order.
                c.Set("recorder.ini", "Camera0", "Presets", "Home:0:0:0|Parking:-60:-5:10");
                Input.Click(Input.Find<Control>(c.Dlg, "BtnManual"));
                Input.Click(Input.Find<Control>(c.Dlg, "BtnLogoff"));
                c.Connect();

                Assert.Equal("Front gate", c.MainSplit.GetCameraName(0));
                VstComboBoxV03 oPresets = Input.Find<VstComboBoxV03>(c.Dlg, "cbPreset");
                Assert.Equal(new[] { "Home", "Parking" }, Enumerable.Range(0, oPresets.GetCount()).Select(i => oPresets.GetString(i)));
            }
        }

        [Fact]
        public void TheWizardOpensAfterTheSplashWhenTheRecorderNeedsIt()
        {
            using (Client c = new Client(o => o.Set("recorder.ini", "Recorder", "WizardDone", "0")))
            using (Boxes oBoxes = new Boxes())
            {
                string sArguments = FakeConfigurator(c, (int)EErr.OK);
                // A second of pumping before Connect must not start the configurator. After
                // Connect, its arguments must start with /dialog=0 and contain /wizard.
                Client.Pump(1000);
                Assert.False(File.Exists(sArguments));
                c.Connect();

                string sLine = WaitForFile(sArguments);
                Assert.StartsWith("/dialog=0 ", sLine);
                Assert.Contains(" /wizard ", sLine);
                Assert.Empty(oBoxes.Texts);
            }
        }

        [Fact]
        public void TheUpgradeOfferDownloadsUnpacksAndRunsTheSetup()
        {
            // setup.exe, built in a unique temporary folder, writes its arguments to
            // setup-ran.txt; the folder is deleted in the finally block.
            string sPackage = Path.Combine(Path.GetTempPath(), "elsalix-upgrade-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sPackage);
            string sMarker = Path.Combine(sPackage, "setup-ran.txt");
            WriteProgram(Path.Combine(sPackage, "setup.exe"), sMarker, 0);
            // The zip is built in memory with setup.exe as its only entry. leaveOpen true keeps
            // oZip usable after the archive is disposed. Disposing the archive writes its central
            // directory, so ToArray later returns a complete zip.
            MemoryStream oZip = new MemoryStream();
            using (ZipArchive oArchive = new ZipArchive(oZip, ZipArchiveMode.Create, true))
            using (Stream oEntry = oArchive.CreateEntry("setup.exe").Open())
            {
                byte[] oExe = File.ReadAllBytes(Path.Combine(sPackage, "setup.exe"));
                oEntry.Write(oExe, 0, oExe.Length);
            }

            // Binding to port 0 lets the system pick a free port, which is read and released for
            // the HttpListener.
            TcpListener oPortFinder = new TcpListener(IPAddress.Loopback, 0);
            oPortFinder.Start();
            int nPort = ((IPEndPoint)oPortFinder.LocalEndpoint).Port;
            oPortFinder.Stop();
            List<string> oRequests = new List<string>();
            HttpListener oServer = new HttpListener();
            oServer.Prefixes.Add("http://127.0.0.1:" + nPort + "/");
            oServer.Start();
            // Serves requests until GetContext throws once oServer is closed in the finally block;
            // the catch then ends the thread. Each request's path and query is added under a lock,
            // since the test thread reads oRequests.
            Thread oThread = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext oContext = oServer.GetContext();
                        lock (oRequests)
                        {
                            oRequests.Add(oContext.Request.Url.PathAndQuery);
                        }
                        byte[] oBody = null;
                        if (oContext.Request.Url.AbsolutePath == "/services/services.php")
                        {
                            // The update check's reply names /downloads/ and setup.zip, the path
                            // this server answers next.
                            oBody = Encoding.UTF8.GetBytes("{\"status\":\"ok\",\"urlpath\":\"\\/downloads\\/\",\"filename\":\"setup.zip\"}");
                        }
                        else if (oContext.Request.Url.AbsolutePath == "/downloads/setup.zip")
                        {
                            oBody = oZip.ToArray();
                        }
                        // Any other path gets 404 with an empty body.
                        oContext.Response.StatusCode = (oBody != null) ? 200 : 404;
                        oBody = oBody ?? new byte[0];
                        oContext.Response.ContentLength64 = oBody.Length;
                        oContext.Response.OutputStream.Write(oBody, 0, oBody.Length);
                        oContext.Response.Close();
                    }
                }
                catch (Exception)
                {
                }
            });
            // As a background thread, it does not keep the process alive while blocked in
            // GetContext.
            oThread.IsBackground = true;
            oThread.Start();

            try
            {
                Action<Client> oSetup = o =>
                {
                    // Version 4500 must come back as requestVersion in the update check, and
                    // UpgradeUrl points the client at this listener.
                    o.Set("recorder.ini", "Recorder", "Version", "4500");
                    o.Set("client.ini", "Options", "UpgradeUrl", "http://127.0.0.1:" + nPort);
                };
                using (Client c = new Client(oSetup))
                {
                    c.Connect();
                    Client.Pump(500);
                    // After 30 s the upgrade progress form is hidden if it exists, ending the wait
                    // on it.
                    System.Windows.Forms.Timer oWatchdog = Watchdog(30000, () => c.Form.m_pSoftwareUpgradeProgressForm?.Hide());
                    Input.Click(Input.Find<Control>(c.Dlg, "BtnUpgradeYes"));
                    oWatchdog.Dispose();

                    // setup.exe, unpacked from the download, must have run with -s as its only
                    // argument.
                    Assert.Equal("-s", WaitForFile(sMarker));
                    Assert.True(File.Exists(Path.Combine(Path.GetTempPath(), "VwDownloadUpgrade", "setup.exe")));
                    Assert.Contains(oRequests, r => r.StartsWith("/services/services.php?action=CheckUpdate&") && r.Contains("requestVersion=4500"));
                }
            }
            finally
            {
                oServer.Close();
                Directory.Delete(sPackage, true);
            }
        }

        [Fact]
        public void WithNoUpgradeAddressTheSetupFileIsNotAvailable()
        {
            Action<Client> oSetup = o =>
            {
                o.Set("recorder.ini", "Recorder", "Version", "4500");
                // An empty UpgradeUrl leaves no address to download from.
                o.Set("client.ini", "Options", "UpgradeUrl", "");
            };
            using (Client c = new Client(oSetup))
            {
                c.Connect();
                string sDesc = null;
                // The description is read when the progress form shows, then Cancel closes the
                // form.
                Client.WhenShown<SoftwareUpgradeProgressForm>(f =>
                {
                    sDesc = Input.Find<Control>(f, "labelDesc2").Text;
                    Click(f, "BtnCancel");
                });
                System.Windows.Forms.Timer oWatchdog = Watchdog(30000, () => c.Form.m_pSoftwareUpgradeProgressForm?.Hide());
                Input.Click(Input.Find<Control>(c.Dlg, "BtnUpgradeYes"));
                oWatchdog.Dispose();

                Assert.Equal("Setup file not available", sDesc);
            }
        }

        /// <summary>
        /// Closes another program's window as a user does with its title bar: an X11
        /// WM_DELETE_WINDOW message to the top-level window of that title.
        /// </summary>
        private static class X11
        {
            /// <summary>
            /// Sequential layout with IntPtr for every field that is a C long or pointer, so the
            /// struct matches Xlib's client message event on the running platform.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            private struct XClientMessageEvent
            {
                public int type;
                public IntPtr serial;
                public int send_event;
                public IntPtr display;
                public IntPtr window;
                public IntPtr message_type;
                public int format;
                public IntPtr data0;
                public IntPtr data1;
                public IntPtr data2;
                public IntPtr data3;
                public IntPtr data4;
            }

            [DllImport("libX11.so.6")]
            private static extern IntPtr XOpenDisplay(IntPtr pName);
            [DllImport("libX11.so.6")]
            private static extern IntPtr XDefaultRootWindow(IntPtr pDisplay);
            [DllImport("libX11.so.6")]
            private static extern int XQueryTree(IntPtr pDisplay, IntPtr hWindow, out IntPtr hRoot, out IntPtr hParent, out IntPtr pChildren, out int nChildren);
            [DllImport("libX11.so.6")]
            private static extern int XFetchName(IntPtr pDisplay, IntPtr hWindow, out IntPtr pName);
            [DllImport("libX11.so.6")]
            private static extern IntPtr XInternAtom(IntPtr pDisplay, string sName, bool bOnlyIfExists);
            [DllImport("libX11.so.6")]
            private static extern int XSendEvent(IntPtr pDisplay, IntPtr hWindow, bool bPropagate, IntPtr nMask, ref XClientMessageEvent e);
            [DllImport("libX11.so.6")]
            private static extern int XFree(IntPtr p);
            [DllImport("libX11.so.6")]
            private static extern int XCloseDisplay(IntPtr pDisplay);

            /// <summary>
            /// Looks only at direct children of the root window. The first one whose name equals
            /// sTitle gets the close request, and the method returns whether a request was sent.
            /// </summary>
            public static bool CloseWindow(string sTitle)
            {
                IntPtr pDisplay = XOpenDisplay(IntPtr.Zero);
                bool bSent = false;
                IntPtr hRoot, hParent, pChildren;
                int nChildren;
                // The child list returned here is freed with XFree at the end. Each name from
                // XFetchName is freed as soon as it has been compared.
                XQueryTree(pDisplay, XDefaultRootWindow(pDisplay), out hRoot, out hParent, out pChildren, out nChildren);
                for (int i = 0; i < nChildren && !bSent; i++)
                {
                    IntPtr hWindow = Marshal.ReadIntPtr(pChildren, i * IntPtr.Size);
                    IntPtr pName;
                    if (XFetchName(pDisplay, hWindow, out pName) != 0 && pName != IntPtr.Zero)
                    {
                        bSent = Marshal.PtrToStringAnsi(pName) == sTitle;
                        XFree(pName);
                    }
                    if (bSent)
                    {
                        XClientMessageEvent e = new XClientMessageEvent();
                        e.type = 33;
                        e.display = pDisplay;
                        e.window = hWindow;
                        // A WM_PROTOCOLS message carrying WM_DELETE_WINDOW asks the window's
                        // client to close it, as the title bar's close button does.
                        e.message_type = XInternAtom(pDisplay, "WM_PROTOCOLS", false);
                        e.format = 32;
                        e.data0 = XInternAtom(pDisplay, "WM_DELETE_WINDOW", false);
                        XSendEvent(pDisplay, hWindow, false, IntPtr.Zero, ref e);
                    }
                }
                if (pChildren != IntPtr.Zero)
                {
                    XFree(pChildren);
                }
                // A display connection is opened and closed on every call, once per timer tick.
                XCloseDisplay(pDisplay);
                return bSent;
            }
        }
    }
}
