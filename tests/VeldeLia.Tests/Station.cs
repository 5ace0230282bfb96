using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;
using ClientCms;
using ClientInterface;
using GalraRo;

namespace VeldeLia.Tests
{
    /// <summary>
    /// The station as Main starts it, over its own copy of the shipped station settings, alarms
    /// and recorder state (stubs/Station, stubs/Recorder), which the stand-ins read from
    /// VST_RECORDER_DIR.
    /// </summary>
    internal sealed class Station : IDisposable
    {
        public readonly string m_sDir;
        public NotificationForm Form;

        /// <summary>
        /// oPrepare edits the state files before the station starts.
        /// </summary>
        public Station(Action<Station> oPrepare = null)
        {
            m_sDir = Path.Combine(Path.GetTempPath(), "veldelia-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_sDir);
            string sStubs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs");
            File.Copy(Path.Combine(sStubs, "Station", "cms.ini"), Path.Combine(m_sDir, "cms.ini"));
            File.Copy(Path.Combine(sStubs, "Station", "alarms.ini"), Path.Combine(m_sDir, "alarms.ini"));
            File.Copy(Path.Combine(sStubs, "Recorder", "recorder.ini"), Path.Combine(m_sDir, "recorder.ini"));
            Environment.SetEnvironmentVariable("VST_RECORDER_DIR", m_sDir);
            CStandInRecorder.Reload();
            oPrepare?.Invoke(this);
            Start();
        }

        public void Start()
        {
            Form = new NotificationForm();
            Form.Show();
            Pump(300);
        }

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
        /// Pumps until fnDone holds, for 5 s at most.
        /// </summary>
        public static bool WaitFor(Func<bool> fnDone)
        {
            Stopwatch oWatch = Stopwatch.StartNew();
            while (!fnDone())
            {
                if (oWatch.ElapsedMilliseconds > 5000)
                {
                    return false;
                }
                Pump(50);
            }
            return true;
        }

        public void Set(string sFile, string sSection, string sKey, string sValue)
        {
            CStandInIniFile oIni = new CStandInIniFile(sFile);
            oIni.Write(sSection, sKey, sValue);
            oIni.Save();
        }

        public string Get(string sFile, string sSection, string sKey)
        {
            return new CStandInIniFile(sFile).Read(sSection, sKey, null);
        }

        public T Field<T>(string sName)
        {
            return (T)typeof(NotificationForm).GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        /// <summary>
        /// The address a pointer field of the form holds.
        /// </summary>
        public unsafe void* Pointer(string sName)
        {
            return Pointer(Form, sName);
        }

        /// <summary>
        /// The address a pointer field of an object holds (read by a small generated method, as
        /// Mono's reflection can't box pointers).
        /// </summary>
        public static unsafe void* Pointer(object oObject, string sName)
        {
            FieldInfo oField = oObject.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic);
            DynamicMethod oRead = new DynamicMethod("Read", typeof(IntPtr), new[] { typeof(object) }, oField.DeclaringType, true);
            ILGenerator oCode = oRead.GetILGenerator();
            oCode.Emit(OpCodes.Ldarg_0);
            oCode.Emit(OpCodes.Castclass, oField.DeclaringType);
            oCode.Emit(OpCodes.Ldfld, oField);
            oCode.Emit(OpCodes.Conv_I);
            oCode.Emit(OpCodes.Ret);
            return ((IntPtr)oRead.Invoke(null, new object[] { oObject })).ToPointer();
        }

        public void Call(string sMethod, params object[] oArgs)
        {
            typeof(NotificationForm).GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, oArgs);
        }

        public NotificationDlg Dlg
        {
            get { return Field<NotificationDlg>("UINotificationDlg1"); }
        }

        public VideoSplitWnd Split
        {
            get { return Input.Find<VideoSplitWnd>(Dlg, "videoSplitWnd1"); }
        }

        /// <summary>
        /// The rows of the live alarm list (or of the history list).
        /// </summary>
        public List<NotificationWnd.CListElement> Rows(string sList = "notificationWnd1")
        {
            VstListBoxV01 oList = Input.Find<VstListBoxV01>(Input.Find<NotificationWnd>(Dlg, sList), "ListBox1");
            return Enumerable.Range(0, oList.GetCount()).Select(i => (NotificationWnd.CListElement)oList.Get(i)).Where(o => o.m_nServerNo >= 0).ToList();
        }

        public unsafe bool AlertPlaying
        {
            get { return CAudioPlayerInstance.Player((CAudioPlayerInstance*)Pointer("m_pAudioPlayerInstance")).m_bPlaying; }
        }

        /// <summary>
        /// Runs oAction on the first window of type T once it is open (a modal one too).
        /// </summary>
        public static void WhenShown<T>(Action<T> oAction) where T : Form
        {
            System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer();
            oTimer.Interval = 50;
            oTimer.Tick += delegate
            {
                T oForm = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (oForm != null)
                {
                    oTimer.Stop();
                    oTimer.Dispose();
                    oAction(oForm);
                }
            };
            oTimer.Start();
        }

        /// <summary>
        /// Closes the window the way a user does (the first pass saves and stops, the second
        /// shuts down).
        /// </summary>
        public void Close()
        {
            for (int i = 0; i < 2 && !Form.IsDisposed; i++)
            {
                Form.Close();
                Pump(200);
            }
        }

        public unsafe void Dispose()
        {
            if (!Form.IsDisposed)
            {
                ((CConfigCmsSystem*)Pointer("m_pConfigCmsSystem"))->vSetPassword("");
                Close();
            }
            if (!Form.IsDisposed)
            {
                Form.Dispose();
            }
            Pump(50);
            Environment.SetEnvironmentVariable("VST_RECORDER_DIR", null);
            CStandInRecorder.Reload();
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
