using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DialogInterface;

namespace ValroZo.Tests
{
    /// <summary>
    /// The configurator run as the launcher runs it (Program.Main with its arguments) on a
    /// recorder of its own: a temporary state folder with a recorder.ini of two cameras. While the
    /// dialog shows, the user's input for each form is given once the form has opened, and every
    /// message box is answered (Yes or OK) and noted.
    /// </summary>
    internal sealed class ConfiguratorRun : IDisposable
    {
        public const string RECORDER_INI =
            "[Recorder]\nName=Recorder\nAddress=127.0.0.1\nPort=9393\nVersion=4400\nWizardDone=0\n\n" +
            "[Users]\nCount=2\nUser0=admin\nPassword0=admin\nRights0=General,System,Ptz\nCameras0=all\n" +
            "User1=guard\nPassword1=guard\nRights1=Ptz\nCameras1=1\n\n" +
            "[Cameras]\nCount=2\n\n[Camera0]\nName=Entrance\nType=PTZ\nPan=0\nTilt=0\nZoom=0\n\n[Camera1]\nName=Lobby\nType=Fixed\n";

        public readonly string Folder = Path.Combine(Path.GetTempPath(), "vz-tests-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Messages = new List<string>();
        public bool AnswerYes = true;
        private readonly List<KeyValuePair<Type, Action<Form>>> m_oUser = new List<KeyValuePair<Type, Action<Form>>>();

        public ConfiguratorRun()
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, "recorder.ini"), RECORDER_INI);
            Environment.SetEnvironmentVariable("VST_RECORDER_DIR", Folder);
            CStandInRecorder.Reload();
        }

        /// <summary>
        /// The user's input on a form of type T, given once it has opened (its dialog shows).
        /// </summary>
        public ConfiguratorRun On<T>(Action<T> fnUser) where T : Form
        {
            m_oUser.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => fnUser((T)f)));
            return this;
        }

        /// <summary>
        /// Runs Main for a dialog as admin; returns its exit code as an EErr. Each form's input
        /// and the message boxes have timers of their own, as an input blocks in the modal loops
        /// it opens.
        /// </summary>
        public EErr Run(int nDialog, params string[] sExtraArgs)
        {
            string[] sArgs = new[] { "/dialog=" + nDialog, "/address=127.0.0.1", "/port=9393", "/user=admin", "/password=admin" }.Concat(sExtraArgs).ToArray();
            DateTime oEnd = DateTime.Now.AddSeconds(30);
            List<Timer> oTimers = new List<Timer>();
            Timer oBoxes = new Timer { Interval = 100 };
            oBoxes.Tick += (s, e) =>
            {
                foreach (Form oBox in Application.OpenForms.OfType<GalraRo.MsgBox>().Where(f => f.Visible).ToList())
                {
                    Messages.Add(string.Join("|", oBox.Controls.OfType<Control>().Select(c => c.Text)));
                    bool bQuestion = (bool)typeof(GalraRo.MsgBox).GetField("m_bQuestion", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oBox);
                    oBox.DialogResult = bQuestion ? (AnswerYes ? DialogResult.Yes : DialogResult.No) : DialogResult.OK;
                }
                if (DateTime.Now > oEnd)
                {
                    foreach (Form f in Application.OpenForms.OfType<Form>().ToList())
                        f.Close();
                }
            };
            oTimers.Add(oBoxes);
            foreach (KeyValuePair<Type, Action<Form>> o in m_oUser)
            {
                Timer oTimer = new Timer { Interval = 100 };
                oTimer.Tick += (s, e) =>
                {
                    Form oForm = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.GetType() == o.Key && f.Visible && f.Controls.Count > 0 && f.Controls[0].Visible);
                    if (oForm != null && oTimer.Enabled)
                    {
                        oTimer.Stop();
                        o.Value(oForm);
                    }
                };
                oTimers.Add(oTimer);
            }
            try
            {
                oTimers.ForEach(t => t.Start());
                return (EErr)Program.Main(sArgs);
            }
            finally
            {
                oTimers.ForEach(t => t.Dispose());
            }
        }

        public string Read(string sSection, string sKey)
        {
            return new CStandInIniFile("recorder.ini").Read(sSection, sKey, null);
        }

        public static T Find<T>(Control oParent, string sName) where T : Control
        {
            return (T)oParent.Controls.Find(sName, true)[0];
        }

        /// <summary>
        /// A click on a control found by name (Xvfb runs no window manager, so clicks are the
        /// control's protected OnClick).
        /// </summary>
        public static void Click(Control oParent, string sName)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find<Control>(oParent, sName), new object[] { EventArgs.Empty });
        }

        public static void Mouse(Control oControl, string sMethod, int x, int y)
        {
            typeof(Control).GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
                .Invoke(oControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("VST_RECORDER_DIR", null);
            CStandInRecorder.Reload();
            Directory.Delete(Folder, true);
        }
    }
}
