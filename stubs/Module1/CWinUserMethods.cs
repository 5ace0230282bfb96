/*
 * Stand-in for CWinUserMethods, the native wrapper of the user32 window calls that MainForm makes.
 * There is no Win32 message queue here: the window is found among the process's own controls by
 * its handle and the call is carried out on it.
 */
using System;
using System.Windows.Forms;

internal class CWinUserMethods
{
    const uint WM_CLOSE = 0x10;

    /// <summary>
    /// Posts WM_CLOSE: the form owning hWnd is closed later from its message loop. Returns 1 when
    /// posted, 0 for another message or a handle of no control of this process.
    /// </summary>
    public static unsafe int PostMessageW(HWND__* hWnd, uint Msg, ulong wParam, long lParam)
    {
        Form oForm = Control.FromHandle((IntPtr)hWnd)?.FindForm();
        if (oForm == null || Msg != WM_CLOSE)
            return 0;
        // Windows closes a disabled window too, where Mono's Form ignores the close: the form is
        // enabled for it, and disabled again when the close is cancelled.
        oForm.BeginInvoke(new MethodInvoker(delegate
        {
            bool bEnabled = oForm.Enabled;
            oForm.Enabled = true;
            oForm.Close();
            if (!oForm.IsDisposed)
                oForm.Enabled = bEnabled;
        }));
        return 1;
    }

    /// <summary>Activates the form owning hWnd; 0 when the handle is no control of this process.</summary>
    public static unsafe int SetForegroundWindow(HWND__* hWnd)
    {
        Form oForm = Control.FromHandle((IntPtr)hWnd)?.FindForm();
        if (oForm == null)
            return 0;
        oForm.Activate();
        return 1;
    }
}
