/*
 * Stand-in for the Windows API (kernel32, user32, oleaut32) functions that Module1 and the forms
 * of ElsaLix call through Module1. Kernel handles (named mutexes, semaphores) are entries of a
 * managed handle table over System.Threading; windows are reached through Control.FromHandle and
 * the screen through Screen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

internal partial class Module1
{
    const uint ERROR_INVALID_HANDLE = 6;
    const uint ERROR_FILE_NOT_FOUND = 2;
    const uint ERROR_ALREADY_EXISTS = 183;
    const uint WAIT_OBJECT_0 = 0;
    const uint WAIT_TIMEOUT = 0x102;
    const uint WAIT_FAILED = 0xFFFFFFFF;

    static readonly Dictionary<long, WaitHandle> m_oHandles = new Dictionary<long, WaitHandle>();
    static long m_nNextHandle = 0x100;
    [ThreadStatic]
    static uint m_nLastError;

    /// <summary>Milliseconds since the system started; wraps after about 49.7 days.</summary>
    internal static uint GetTickCount()
    {
        return (uint)Environment.TickCount;
    }

    internal static void Sleep(uint dwMilliseconds)
    {
        Thread.Sleep(dwMilliseconds == uint.MaxValue ? Timeout.Infinite : (int)Math.Min(dwMilliseconds, int.MaxValue));
    }

    /// <summary>Error code of the last failing (or mutex-opening) call on this thread.</summary>
    internal static uint GetLastError()
    {
        return m_nLastError;
    }

    static unsafe void* AddHandle(WaitHandle oHandle)
    {
        lock (m_oHandles)
        {
            m_nNextHandle += 4;
            m_oHandles[m_nNextHandle] = oHandle;
            return (void*)m_nNextHandle;
        }
    }

    static unsafe WaitHandle FindHandle(void* hHandle)
    {
        lock (m_oHandles)
        {
            m_oHandles.TryGetValue((long)hHandle, out WaitHandle oHandle);
            return oHandle;
        }
    }

    /// <summary>
    /// Creates or opens the named mutex and returns a handle to it. When the name already existed,
    /// GetLastError gives ERROR_ALREADY_EXISTS (183), otherwise 0.
    /// </summary>
    internal static unsafe void* CreateMutexA(void* lpMutexAttributes, int bInitialOwner, sbyte* lpName)
    {
        string sName = lpName == null ? null : Marshal.PtrToStringAnsi((IntPtr)lpName);
        System.Threading.Mutex oMutex = new System.Threading.Mutex(bInitialOwner != 0, sName, out bool bCreatedNew);
        m_nLastError = bCreatedNew ? 0 : ERROR_ALREADY_EXISTS;
        return AddHandle(oMutex);
    }

    /// <summary>Creates an unnamed-or-named counting semaphore and returns a handle to it.</summary>
    internal static unsafe void* CreateSemaphoreW(void* lpSemaphoreAttributes, int lInitialCount, int lMaximumCount, char* lpName)
    {
        string sName = lpName == null ? null : new string(lpName);
        Semaphore oSemaphore = new Semaphore(lInitialCount, lMaximumCount, sName, out bool bCreatedNew);
        m_nLastError = bCreatedNew ? 0 : ERROR_ALREADY_EXISTS;
        return AddHandle(oSemaphore);
    }

    /// <summary>
    /// Waits until the mutex or semaphore is signalled or dwMilliseconds pass (0xFFFFFFFF: no
    /// limit). Returns WAIT_OBJECT_0 (0), WAIT_TIMEOUT (0x102) or WAIT_FAILED for an unknown handle.
    /// </summary>
    internal static unsafe uint WaitForSingleObject(void* hHandle, uint dwMilliseconds)
    {
        WaitHandle oHandle = FindHandle(hHandle);
        if (oHandle == null)
        {
            m_nLastError = ERROR_INVALID_HANDLE;
            return WAIT_FAILED;
        }
        int nTimeout = dwMilliseconds == uint.MaxValue ? Timeout.Infinite : (int)Math.Min(dwMilliseconds, int.MaxValue);
        try
        {
            return oHandle.WaitOne(nTimeout) ? WAIT_OBJECT_0 : WAIT_TIMEOUT;
        }
        catch (AbandonedMutexException)
        {
            return WAIT_OBJECT_0;
        }
    }

    /// <summary>
    /// Adds lReleaseCount to the semaphore; 0 for an unknown handle or when the count would pass
    /// the maximum. The previous count is not reported.
    /// </summary>
    internal static unsafe int ReleaseSemaphore(void* hSemaphore, int lReleaseCount, long lpPreviousCount)
    {
        if (!(FindHandle(hSemaphore) is Semaphore oSemaphore))
        {
            m_nLastError = ERROR_INVALID_HANDLE;
            return 0;
        }
        try
        {
            oSemaphore.Release(lReleaseCount);
            return 1;
        }
        catch (SemaphoreFullException)
        {
            return 0;
        }
    }

    /// <summary>Closes a mutex or semaphore handle; 0 for an unknown handle.</summary>
    internal static unsafe int CloseHandle(void* hObject)
    {
        WaitHandle oHandle;
        lock (m_oHandles)
        {
            if (!m_oHandles.TryGetValue((long)hObject, out oHandle))
            {
                m_nLastError = ERROR_INVALID_HANDLE;
                return 0;
            }
            m_oHandles.Remove((long)hObject);
        }
        oHandle.Dispose();
        return 1;
    }

    /// <summary>
    /// Enters the critical section if no other thread owns it (re-entry by the owner is counted);
    /// returns 1 when entered, 0 otherwise.
    /// </summary>
    internal static unsafe int TryEnterCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection)
    {
        long nThread = Environment.CurrentManagedThreadId;
        long nOwner = Interlocked.CompareExchange(ref *(long*)&lpCriticalSection->OwningThread, nThread, 0L);
        if (nOwner != 0L && nOwner != nThread)
            return 0;
        lpCriticalSection->RecursionCount++;
        return 1;
    }

    /// <summary>Sets the variant to VT_EMPTY.</summary>
    internal static unsafe void VariantInit(tagVARIANT* pvarg)
    {
        pvarg->vt = 0;
    }

    /// <summary>
    /// Copies the source variant into the destination; a BSTR value gets its own copy, any other
    /// value is copied as it is. Returns S_OK.
    /// </summary>
    internal static unsafe int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc)
    {
        const ushort VT_BSTR = 8;
        if (pvargDest->vt == VT_BSTR && pvargDest->pValue != null)
            Marshal.FreeBSTR((IntPtr)pvargDest->pValue);
        *pvargDest = *pvargSrc;
        if (pvargSrc->vt == VT_BSTR && pvargSrc->pValue != null)
            pvargDest->pValue = (void*)Marshal.StringToBSTR(Marshal.PtrToStringBSTR((IntPtr)pvargSrc->pValue));
        return 0;
    }

    /// <summary>SM_CXSCREEN (0) and SM_CYSCREEN (1): the primary screen's size; 0 for others.</summary>
    internal static int GetSystemMetrics(int nIndex)
    {
        switch (nIndex)
        {
            case 0:
                return Screen.PrimaryScreen.Bounds.Width;
            case 1:
                return Screen.PrimaryScreen.Bounds.Height;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Moves and sizes the window. hWndInsertAfter -1 (HWND_TOPMOST) makes a form top-most and -2
    /// (HWND_NOTOPMOST) ends it, 0 (HWND_TOP) brings it to the front; SWP_NOSIZE (1), SWP_NOMOVE
    /// (2) and SWP_NOZORDER (4) skip those parts, SWP_SHOWWINDOW (0x40) shows it. 0 when hWnd is
    /// no window of this process.
    /// </summary>
    internal static unsafe int SetWindowPos(HWND__* hWnd, long hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags)
    {
        Control oControl = Control.FromHandle((IntPtr)hWnd);
        if (oControl == null)
        {
            m_nLastError = ERROR_INVALID_HANDLE;
            return 0;
        }
        if ((uFlags & 2u) == 0)
            oControl.Location = new System.Drawing.Point(X, Y);
        if ((uFlags & 1u) == 0)
            oControl.Size = new System.Drawing.Size(cx, cy);
        if ((uFlags & 4u) == 0)
        {
            if (hWndInsertAfter == -1L || hWndInsertAfter == -2L)
            {
                if (oControl is Form oForm)
                    oForm.TopMost = hWndInsertAfter == -1L;
            }
            else if (hWndInsertAfter == 0L)
            {
                oControl.BringToFront();
            }
        }
        if ((uFlags & 0x40u) != 0)
            oControl.Visible = true;
        return 1;
    }

    /// <summary>Deletes the file named by the ANSI path; 0 when it does not exist or can't go.</summary>
    internal static unsafe int DeleteFileA(sbyte* lpFileName)
    {
        string sPath = Marshal.PtrToStringAnsi((IntPtr)lpFileName);
        if (!File.Exists(sPath))
        {
            m_nLastError = ERROR_FILE_NOT_FOUND;
            return 0;
        }
        try
        {
            File.Delete(sPath);
            return 1;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    /// <summary>No native library is loaded here, so there is nothing to unload.</summary>
    internal static unsafe int FreeLibrary(HINSTANCE__* hLibModule)
    {
        return 1;
    }
}
