/*
 * Stand-in for the native heap and object identity of the configurator's engine: unmanaged memory
 * from the process heap (zeroed), and the handle that each native object struct holds to the
 * managed object doing its work.
 */
using System;
using System.Runtime.InteropServices;

internal static class CStandInObjects
{
    public static IntPtr Add(object o)
    {
        return GCHandle.ToIntPtr(GCHandle.Alloc(o));
    }

    public static T Get<T>(IntPtr hObject) where T : class
    {
        return (hObject == IntPtr.Zero) ? null : GCHandle.FromIntPtr(hObject).Target as T;
    }

    public static void Free(ref IntPtr hObject)
    {
        if (hObject != IntPtr.Zero)
        {
            GCHandle.FromIntPtr(hObject).Free();
            hObject = IntPtr.Zero;
        }
    }

    /// <summary>
    /// nSize zeroed bytes of unmanaged memory.
    /// </summary>
    public static unsafe void* Alloc(ulong nSize)
    {
        IntPtr p = Marshal.AllocHGlobal((IntPtr)(long)Math.Max(1UL, nSize));
        byte* pBytes = (byte*)p.ToPointer();
        for (ulong i = 0; i < nSize; i++)
        {
            pBytes[i] = 0;
        }
        return p.ToPointer();
    }

    public static unsafe void Release(void* p)
    {
        if (p != null)
        {
            Marshal.FreeHGlobal((IntPtr)p);
        }
    }

    public static unsafe T* New<T>() where T : unmanaged
    {
        return (T*)Alloc((ulong)sizeof(T));
    }

    /// <summary>
    /// Copies a managed string into a native buffer of nSize bytes, cut to fit and terminated.
    /// </summary>
    public static unsafe void CopyString(sbyte* pDst, ulong nSize, string sSrc)
    {
        if (pDst == null || nSize == 0)
        {
            return;
        }
        byte[] oBytes = System.Text.Encoding.UTF8.GetBytes(sSrc ?? "");
        ulong n = Math.Min((ulong)oBytes.Length, nSize - 1);
        for (ulong i = 0; i < n; i++)
        {
            pDst[i] = (sbyte)oBytes[i];
        }
        pDst[n] = 0;
    }

    public static unsafe string ReadString(sbyte* pSrc)
    {
        return (pSrc == null) ? "" : new string(pSrc, 0, Length(pSrc), System.Text.Encoding.UTF8);
    }

    private static unsafe int Length(sbyte* p)
    {
        int n = 0;
        while (p[n] != 0)
        {
            n++;
        }
        return n;
    }
}
