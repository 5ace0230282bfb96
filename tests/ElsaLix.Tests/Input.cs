using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ElsaLix.Tests
{
    /// <summary>
    /// Input as a user gives it, delivered straight to a control (Xvfb runs no window manager, so
    /// no form is active for SendKeys), and lookups of the controls a window is made of.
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

        /// <summary>
        /// Presses and releases the left button at a point of the control.
        /// </summary>
        public static void LeftClickAt(Control oControl, int nX, int nY)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, nX, nY, 0);
            Raise(oControl, "OnMouseDown", e);
            Raise(oControl, "OnMouseUp", e);
        }

        /// <summary>
        /// The child control of that name, at any depth.
        /// </summary>
        public static T Find<T>(Control oParent, string sName) where T : Control
        {
            return (T)oParent.Controls.Find(sName, true).First();
        }

        /// <summary>
        /// The first child control of a type, at any depth.
        /// </summary>
        public static T Find<T>(Control oParent) where T : Control
        {
            foreach (Control c in oParent.Controls)
            {
                if (c is T) return (T)c;
                T t = Find<T>(c);
                if (t != null) return t;
            }
            return null;
        }
    }
}
