/*
 * Gives each test a running main window over its own state: a fresh temp folder gets copies of the
 * shipped recorder.ini and client.ini, VST_RECORDER_DIR points at it, and CStandInRecorder reloads
 * before Program.CreateMainForm runs. Tests then drive the window with Pump, which runs the
 * message loop for a set time, with the reflection helpers Field and Raise, and with Connect and
 * WhenShown. They read and edit state with Get and Set. Dispose reverses the setup: it closes and
 * disposes the form, clears the variable, reloads the recorder and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClientInterface;
using GalraRo;

namespace ElsaLix.Tests
{
    /// <summary>
    /// The client as Main starts it, over its own copy of the shipped recorder and client state
    /// (stubs/Recorder), which the recorder stand-in reads from VST_RECORDER_DIR.
    /// </summary>
    internal sealed class Client : IDisposable
    {
        /// <summary>
        /// A GUID in the name gives every Client its own folder, so one test's state files never
        /// reach another's.
        /// </summary>
        public readonly string m_sDir;
        /// <summary>
        /// Start replaces this on every call, and Close and Dispose read it; the constructors
        /// always call Start first, so it is set once construction returns.
        /// </summary>
        public MainForm Form;

        /// <summary>
        /// Same as the full constructor with no preparation step.
        /// </summary>
        public Client(params string[] oArgs) : this(null, oArgs)
        {
        }

        /// <summary>
        /// oPrepare edits the state files before the client starts.
        /// </summary>
        public Client(Action<Client> oPrepare, params string[] oArgs)
        {
            // The "N" format writes the GUID as 32 hex digits with no dashes.
            m_sDir = Path.Combine(Path.GetTempPath(), "elsalix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_sDir);
            // The shipped files sit in stubs/Recorder, one level above the test binaries' folder;
            // File.Copy without overwrite cannot collide in the newly created folder.
            string sShipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "Recorder");
            File.Copy(Path.Combine(sShipped, "recorder.ini"), Path.Combine(m_sDir, "recorder.ini"));
            File.Copy(Path.Combine(sShipped, "client.ini"), Path.Combine(m_sDir, "client.ini"));
            // The variable is process-wide, so the reload right after it is what makes
            // CStandInRecorder read this folder instead of the previous test's.
            Environment.SetEnvironmentVariable("VST_RECORDER_DIR", m_sDir);
            CStandInRecorder.Reload();
            // Runs after the copy and the reload but before the form exists, so edits made with
            // Set are what the client reads at start.
            oPrepare?.Invoke(this);
            Start(oArgs);
        }

        /// <summary>
        /// Can be called again after Close to reopen the window over the same folder, as the
        /// window-position test does.
        /// </summary>
        public void Start(params string[] oArgs)
        {
            Form = Program.CreateMainForm(oArgs);
            Form.Show();
            // 300 ms of message processing lets the form's startup work run before the caller
            // asserts.
            Pump(300);
        }

        /// <summary>
        /// Runs DoEvents at least once, then in rounds of about 10 ms until the time is up;
        /// Pump(300) is about 30 rounds. Timers and posted work run only during DoEvents, because
        /// Sleep blocks this thread.
        /// </summary>
        public static void Pump(int nMilliseconds)
        {
            Stopwatch oWatch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            while (oWatch.ElapsedMilliseconds < nMilliseconds);
        }

        /// <summary>
        /// Opens, writes and saves on every call, so the change is on disk before the next step.
        /// </summary>
        public void Set(string sFile, string sSection, string sKey, string sValue)
        {
            CStandInIniFile oIni = new CStandInIniFile(sFile);
            oIni.Write(sSection, sKey, sValue);
            oIni.Save();
        }

        public string Get(string sFile, string sSection, string sKey)
        {
            // Passes null as the default for a missing key.
            return new CStandInIniFile(sFile).Read(sSection, sKey, null);
        }

        public T Field<T>(string sName)
        {
            // Looks for a public or non-public instance field declared on MainForm and reads it
            // from Form. An unknown name makes GetField return null, so the call throws; for value
            // types such as int, T must be exactly the field's type for the unboxing cast.
            return (T)typeof(MainForm).GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public MainDlg2 Dlg
        {
            // The dialog is held in MainForm's UIMainDlg field.
            get { return Field<MainDlg2>("UIMainDlg"); }
        }

        public VideoSplitWnd MainSplit
        {
            // The first VideoSplitWnd at any depth under the dialog.
            get { return Input.Find<VideoSplitWnd>(Dlg); }
        }

        public void HideSplash()
        {
            Field<SplashForm>("m_oSplashForm").HideSplash();
        }

        /// <summary>
        /// Raises one of a control's events through its protected On... method.
        /// </summary>
        public static void Raise(object oControl, string sOnMethod, EventArgs e)
        {
            // Only non-public methods of the control's runtime type are searched, and the method
            // must take exactly the one argument passed; two overloads with that name make
            // GetMethod throw.
            oControl.GetType().GetMethod(sOnMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oControl, new object[] { e });
        }

        /// <summary>
        /// Logs in to a server or group number with the Login button.
        /// </summary>
        public void Connect(int nServer = 0, string sUser = "admin", string sPassword = "admin")
        {
            // Hidden first so Connect also works right after construction, while the splash is
            // still up.
            HideSplash();
            Dlg.SelectServer(nServer);
            Dlg.Username = sUser;
            Dlg.Password = sPassword;
            // Input.Click raises OnClick directly instead of sending a real mouse click.
            Input.Click(Input.Find<Control>(Dlg, "BtnLogin"));
            // Gives the login and the first camera data time to arrive before the caller asserts.
            Pump(300);
        }

        /// <summary>
        /// Runs oAction on the first modal window of type T once it is open.
        /// </summary>
        public static void WhenShown<T>(Action<T> oAction) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, and only while messages are pumped:
            // inside a modal window's own loop or inside Pump. A test therefore registers this
            // before the call that opens the modal window, and the action answers it while that
            // call is still blocked. The timer polls every 50 ms. It is stopped and disposed
            // before the action runs, so the action runs once. If no matching window ever opens,
            // it keeps polling.
            System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer();
            oTimer.Interval = 50;
            oTimer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T && f.Visible)
                    {
                        oTimer.Stop();
                        oTimer.Dispose();
                        oAction((T)f);
                        return;
                    }
                }
            };
            oTimer.Start();
        }

        /// <summary>
        /// Closes the window the way a user does, with one close request.
        /// </summary>
        public void Close()
        {
            // Calling Close on a disposed form throws, and a test may already have quit the
            // window.
            if (!Form.IsDisposed)
            {
                Form.Close();
            }
            // Waits at most 20 × 100 ms, about 2 s, for the close to finish, for example while a
            // quit-password window is answered through WhenShown. The loop stops as soon as the
            // form is disposed.
            for (int i = 0; i < 20 && !Form.IsDisposed; i++)
            {
                Pump(100);
            }
        }

        public void Dispose()
        {
            // The splash is reached through a field of the live form, so it is skipped once the
            // form is gone.
            if (!Form.IsDisposed)
            {
                HideSplash();
            }
            Close();
            // A close that was refused or is still pending after Close's wait ends here with an
            // outright Dispose.
            if (!Form.IsDisposed)
            {
                Form.Dispose();
            }
            Pump(50);
            // Clearing the variable and reloading leaves no later client pointed at this folder.
            Environment.SetEnvironmentVariable("VST_RECORDER_DIR", null);
            CStandInRecorder.Reload();
            // Only an IOException is ignored, which leaves the folder in temp; other exceptions
            // still propagate.
            try
            {
                Directory.Delete(m_sDir, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
