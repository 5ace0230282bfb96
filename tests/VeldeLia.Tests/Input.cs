using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace VeldeLia.Tests
{
    /// <summary>
    /// Input as a user gives it, delivered straight to a control (Xvfb runs no window manager, so
    /// no form is active for SendKeys), and lookups of the controls a screen is made of.
    /// </summary>
    internal static class Input
    {
        /// <summary>
        /// Calls a control's protected On... method, which raises its event.
        /// </summary>
        public static void Raise(object oControl, string sOnMethod, EventArgs e)
        {
            oControl.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .First(m => m.Name == sOnMethod && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(e))
                .Invoke(oControl, new object[] { e });
        }

        public static void Click(Control oControl)
        {
            Raise(oControl, "OnClick", EventArgs.Empty);
        }

        public static void Mouse(Control oControl, string sOnMethod, int nX, int nY)
        {
            Raise(oControl, sOnMethod, new MouseEventArgs(MouseButtons.Left, 1, nX, nY, 0));
        }

        /// <summary>
        /// The child control of that name, at any depth.
        /// </summary>
        public static T Find<T>(Control oParent, string sName) where T : Control
        {
            return (T)oParent.Controls.Find(sName, true).Single();
        }
    }
}
