/*
 * Stand-in for the Windows SDK and C runtime types that Module1 and the forms of ElsaLix name:
 * window and module handles, the critical section, the CRT's tm and FILE (_iobuf), and the COM
 * VARIANT. Layouts follow the 64-bit SDK headers where the stand-in functions read them.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>Window handle target (declared in the SDK as struct HWND__ { int unused; }).</summary>
public struct HWND__
{
    internal int unused;
}

/// <summary>Module handle target (declared in the SDK as struct HINSTANCE__ { int unused; }).</summary>
public struct HINSTANCE__
{
    internal int unused;
}

/// <summary>
/// CRITICAL_SECTION, 40 bytes. TryEnterCriticalSection owns it through OwningThread and counts
/// re-entries in RecursionCount.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct _RTL_CRITICAL_SECTION
{
    internal void* DebugInfo;
    internal int LockCount;
    internal int RecursionCount;
    internal void* OwningThread;
    internal void* LockSemaphore;
    internal ulong SpinCount;
}

/// <summary>Broken-down time filled by _localtime64_s.</summary>
public struct tm
{
    internal int tm_sec;
    internal int tm_min;
    internal int tm_hour;
    internal int tm_mday;
    internal int tm_mon;
    internal int tm_year;
    internal int tm_wday;
    internal int tm_yday;
    internal int tm_isdst;
}

/// <summary>
/// CRT stream (FILE). fgetc, fputc and ungetc work on its buffer: _ptr is the current position,
/// _cnt the bytes left to read or room left to write, _base the start of the buffer.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct _iobuf
{
    internal sbyte* _ptr;
    internal int _cnt;
    internal sbyte* _base;
    internal int _flag;
    internal int _file;
    internal int _charbuf;
    internal int _bufsiz;
    internal sbyte* _tmpfname;
}

/// <summary>COM VARIANT, 24 bytes: the type tag and a 16-byte value.</summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
public unsafe struct tagVARIANT
{
    internal ushort vt;
    internal ushort wReserved1;
    internal ushort wReserved2;
    internal ushort wReserved3;
    internal void* pValue;
}

/// <summary>The comdef.h wrapper class over VARIANT; same layout.</summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
public struct _variant_t
{
    internal tagVARIANT m_oVariant;
}

internal partial class Module1
{
    /// <summary>
    /// The native mutex object that TryEnterCriticalSectionWithTimeout takes but never reads. It is nested in Module1 so that it
    /// does not hide System.Threading.Mutex from the forms.
    /// </summary>
    internal struct Mutex { }
}
