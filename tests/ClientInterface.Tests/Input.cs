using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ClientInterface.Tests
{
    /// <summary>
    /// Input as a user gives it, delivered straight to a control (Xvfb runs no window manager, so
    /// no form is active for SendKeys), and lookups of the controls a screen is made of.
    /// </summary>
    internal static class Input
    {
        private static void Raise(Control oControl, string sMethod, object oArgs)
        {
            typeof(Control).GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { oArgs.GetType() }, null).Invoke(oControl, new[] { oArgs });
        }

        public static void Click(Control oControl)
        {
            Raise(oControl, "OnClick", EventArgs.Empty);
        }

        public static void KeyDown(Control oControl, Keys nKey)
        {
            Raise(oControl, "OnKeyDown", new KeyEventArgs(nKey));
        }

        /// <summary>
        /// Presses and releases the left button at a point of the control.
        /// </summary>
        public static void LeftClickAt(Control oControl, int nX, int nY)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, nX, nY, 0);
            Raise(oControl, "OnMouseDown", e);
            Raise(oControl, "OnMouseUp", e);
        }

        public static void DoubleClick(Control oControl)
        {
            Raise(oControl, "OnDoubleClick", EventArgs.Empty);
        }

        public static void MouseClick(Control oControl)
        {
            Raise(oControl, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        /// <summary>
        /// The innermost TextBox of a composite control.
        /// </summary>
        public static TextBox InnerTextBox(Control oControl)
        {
            foreach (Control c in oControl.Controls)
            {
                if (c is TextBox) return (TextBox)c;
                TextBox t = InnerTextBox(c);
                if (t != null) return t;
            }
            return null;
        }

        /// <summary>
        /// The child control of that name, at any depth.
        /// </summary>
        public static T Find<T>(Control oParent, string sName) where T : Control
        {
            return (T)oParent.Controls.Find(sName, true).Single();
        }

        /// <summary>
        /// Shows the control alone in a form and lets it load.
        /// </summary>
        public static Form Show(Control oControl)
        {
            Form oForm = new Form();
            oForm.ClientSize = oControl.Size;
            oForm.Controls.Add(oControl);
            oForm.Show();
            Application.DoEvents();
            return oForm;
        }

        /// <summary>
        /// Runs fnShow, which opens a modal form of type T, and calls fnAct on that form once it is
        /// shown.
        /// </summary>
        public static TResult WhileModal<T, TResult>(Func<TResult> fnShow, Action<T> fnAct) where T : Form
        {
            using (Timer oTimer = new Timer { Interval = 100 })
            {
                oTimer.Tick += (s, e) =>
                {
                    T oForm = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (oForm == null)
                        return;
                    oTimer.Stop();
                    fnAct(oForm);
                };
                oTimer.Start();
                return fnShow();
            }
        }
    }
}
