/*
 * Stand-in for the helper classes through which the notification station reaches the C runtime
 * and the Windows API (VCppToCSharp, and Module1's memory and sleep calls), and for the window
 * handle type HWND__. Memory blocks come from the process heap, zeroed (Marshal.AllocHGlobal), and
 * are freed there whatever size the caller names. The screen metrics are the primary screen's, and
 * SetWindowPos places the control whose handle it is given (window handles are the handles of the
 * WinForms controls here). CStandInAnsi copies between managed strings and the zero-ended ANSI
 * buffers the station keeps.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Target of a window handle; an HWND__* is a control's Handle.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct HWND__
{
    public int unused;
}

internal static class VCppToCSharp
{
    public enum SetWindowPosFlags
    {
        SWP_SHOWWINDOW = 0x40
    }

    private const int EINVAL = 22;
    private const int ERANGE = 34;

    /// <summary>
    /// Copies a zero-ended string into a buffer of nSize bytes; a string that doesn't fit leaves
    /// the buffer empty and returns ERANGE.
    /// </summary>
    public static unsafe int strcpy_s(sbyte* pDst, ulong nSize, sbyte* pSrc)
    {
        if (pDst == null || nSize == 0)
        {
            return EINVAL;
        }
        if (pSrc == null)
        {
            pDst[0] = 0;
            return EINVAL;
        }
        for (ulong i = 0; i < nSize; i++)
        {
            pDst[i] = pSrc[i];
            if (pSrc[i] == 0)
            {
                return 0;
            }
        }
        pDst[0] = 0;
        return ERANGE;
    }

    public static void delete(IntPtr p, ulong nSize)
    {
        if (p != IntPtr.Zero)
        {
            Marshal.FreeHGlobal(p);
        }
    }

    /// <summary>
    /// SM_CXSCREEN (0) and SM_CYSCREEN (1): the primary screen's width and height.
    /// </summary>
    public static int GetSystemMetrics(int nIndex)
    {
        Rectangle oBounds = Screen.PrimaryScreen.Bounds;
        return (nIndex == 0) ? oBounds.Width : (nIndex == 1) ? oBounds.Height : 0;
    }

    /// <summary>
    /// Moves and sizes the control of hWnd; HWND_TOPMOST (-1) and HWND_NOTOPMOST (-2) set a
    /// form's TopMost.
    /// </summary>
    public static unsafe int SetWindowPos(HWND__* hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, int uFlags)
    {
        Control oControl = Control.FromHandle(new IntPtr(hWnd));
        if (oControl == null)
        {
            return 0;
        }
        Form oForm = oControl as Form;
        if (oForm != null && (hWndInsertAfter == (IntPtr)(-1) || hWndInsertAfter == (IntPtr)(-2)))
        {
            oForm.TopMost = (hWndInsertAfter == (IntPtr)(-1));
        }
        oControl.Bounds = new Rectangle(X, Y, cx, cy);
        if ((uFlags & (int)SetWindowPosFlags.SWP_SHOWWINDOW) != 0)
        {
            oControl.Visible = true;
        }
        return 1;
    }
}

internal static class Module1
{
    public static unsafe void* AllocateMemory(int nSize)
    {
        byte* p = (byte*)Marshal.AllocHGlobal(nSize).ToPointer();
        for (int i = 0; i < nSize; i++)
        {
            p[i] = 0;
        }
        return p;
    }

    public static unsafe void FreeMemory(void* p)
    {
        if (p != null)
        {
            Marshal.FreeHGlobal(new IntPtr(p));
        }
    }

    public static void Sleep(int nMilliseconds)
    {
        Thread.Sleep(nMilliseconds);
    }
}

internal static class CStandInAnsi
{
    public static unsafe string Get(sbyte* p)
    {
        return (p != null) ? new string(p) : "";
    }

    /// <summary>
    /// Writes s into a buffer of nSize bytes, cut to fit, zero-ended.
    /// </summary>
    public static unsafe void Set(sbyte* p, int nSize, string s)
    {
        byte[] oBytes = Encoding.Default.GetBytes(s ?? "");
        int n = Math.Min(oBytes.Length, nSize - 1);
        for (int i = 0; i < n; i++)
        {
            p[i] = (sbyte)oBytes[i];
        }
        p[n] = 0;
    }
}
