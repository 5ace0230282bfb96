using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DialogInterface.Tests
{
    /// <summary>
    /// A user's input on the panels' own controls, found by name (Xvfb runs no window manager,
    /// so clicks are the controls' protected OnClick).
    /// </summary>
    internal static class DialogInput
    {
        public static T Find<T>(Control oParent, string sName) where T : Control
        {
            return (T)oParent.Controls.Find(sName, true)[0];
        }

        public static void Click(Control oParent, string sName)
        {
            Control oControl = Find<Control>(oParent, sName);
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oControl, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs the message loop until bDone holds or two seconds pass.
        /// </summary>
        public static void PumpUntil(Func<bool> bDone)
        {
            DateTime oEnd = DateTime.Now.AddSeconds(2);
            while (!bDone() && DateTime.Now < oEnd)
                Application.DoEvents();
        }

        /// <summary>
        /// Runs fnAction while a timer waits for a message box and answers it with OK; returns
        /// whether a box was shown.
        /// </summary>
        public static bool AnswerMessageBox(Action fnAction)
        {
            bool bShown = false;
            using (Timer oTimer = new Timer { Interval = 100 })
            {
                oTimer.Tick += (s, e) =>
                {
                    Form oBox = Application.OpenForms.OfType<GalraRo.MsgBox>().FirstOrDefault(f => f.Visible);
                    if (oBox == null)
                        return;
                    oTimer.Stop();
                    bShown = true;
                    oBox.DialogResult = DialogResult.OK;
                };
                oTimer.Start();
                fnAction();
            }
            return bShown;
        }
    }
}
