using System;
using System.Reflection;
using System.Windows.Forms;

namespace GalraRo.Tests
{
    /// <summary>
    /// Keyboard input as a user gives it, delivered to the control that has the keyboard (Xvfb
    /// runs no window manager, so no form is active for SendKeys).
    /// </summary>
    internal static class Input
    {
        private static void Raise(Control oControl, string sMethod, object oArgs)
        {
            typeof(Control).GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { oArgs.GetType() }, null).Invoke(oControl, new[] { oArgs });
        }

        public static void KeyDown(Control oControl, Keys nKey)
        {
            Raise(oControl, "OnKeyDown", new KeyEventArgs(nKey));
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
        /// Types one character; returns false when the control dropped it.
        /// </summary>
        public static bool Char(Control oControl, char cKey)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(cKey);
            Raise(oControl, "OnKeyPress", e);
            return !e.Handled;
        }

        /// <summary>
        /// Types one character through the control's window procedure (WM_CHAR), which raises
        /// KeyPress and, unless handled, puts the character in.
        /// </summary>
        public static void Type(Control oControl, char cKey)
        {
            Message m = Message.Create(oControl.Handle, 0x0102, (IntPtr)cKey, IntPtr.Zero);
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oControl, new object[] { m });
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
    }
}
