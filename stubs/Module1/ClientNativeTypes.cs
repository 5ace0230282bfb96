/*
 * Stand-in for the native client-side classes of ElsaLix that are not part of the recorder
 * engine: colour, frame-rate counter, object lists and their elements, version and single-instance
 * helpers, watchdog and debug logger, the native string, preview grid, sync helper, camera
 * instance, OpenGL window, frame and resolution descriptors. Module1 mostly passes pointers to
 * them; fields exist only where the stand-in functions read or write them, and sizes only where
 * Module1's allocations or node offsets imply them.
 */
using System.Runtime.InteropServices;

public struct DorrezoColor { }

/// <summary>Frame-rate limiter state (hwd initialises, hwf starts, hwj tests).</summary>
public struct CFpsCounter
{
    internal int m_nTargetFps;
    internal int m_nMaxFps;
    internal int m_nEstimatedCaptureFps;
    internal uint m_tkStart;
    internal uint m_nFrameCount;
}

/// <summary>Object list; ibx empties it, ibw sets its modified flag.</summary>
public struct CDorrezoObjectList
{
    internal int m_nCount;
    internal bool m_bModified;
}

/// <summary>List element of version 36: 24 bytes (a 40-byte node less its 16-byte links).</summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
public struct stObjectElementV036 { }

/// <summary>List element of version 1: 16 bytes (a 32-byte node less its 16-byte links).</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct stObjectElementV001 { }

public struct CVersionHelper { }

/// <summary>
/// Native version parser (IsVstVersionDigit). ClientInterface's managed CVstVersion is internal to that
/// assembly, so this name does not clash with it.
/// </summary>
public struct CVstVersion { }

/// <summary>Holds the named mutex handle, or -1 (InitSingleInstanceMutex, CloseSingleInstanceMutex).</summary>
public unsafe struct CHaltMultiInstanceApp
{
    internal void* m_hMutex;
}

public struct CWatchdogShared { }

public struct CVstDebugLogger { }

/// <summary>Native string: an owned ANSI copy that gtd replaces.</summary>
public unsafe struct VString
{
    internal sbyte* m_pStr;
}

/// <summary>Preview grid, 1456 bytes (DeletePlaybackPreviewGrid deletes it with that size).</summary>
[StructLayout(LayoutKind.Sequential, Size = 1456)]
public struct CPlaybackPreviewGrid { }

public struct CPlaybackSyncHelper { }

public struct CCameraInstance { }

/// <summary>OpenGL video window, 464 bytes (DeleteOpenGLMultiWindow deletes it with that size).</summary>
[StructLayout(LayoutKind.Sequential, Size = 464)]
public struct COpenGLMultiWindow { }

/// <summary>
/// A decoded video frame: nWidth x nHeight pixels of 24 bits (blue, green, red, as GDI+ keeps
/// them), nStride bytes a row, and its time.
/// </summary>
public unsafe struct FrameInfo
{
    public int nWidth;
    public int nHeight;
    public int nStride;
    public byte* pData;
    public CDorrezoTime oTime;
}

public struct ResolutionLevel { }

/// <summary>Object array handed along with video frames (PlaybackForm field).</summary>
public struct VstObjectArray { }
