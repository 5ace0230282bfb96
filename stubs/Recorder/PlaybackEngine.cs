/*
 * Stand-in for the engine's playback objects that PlaybackForm holds: the playback viewers, the
 * hour and minute preview, the screenshot tools, the video display, and the engine's time value
 * (CDorrezoTime, also spelled CVstTime). Module1's gup ... ihg and ggc ... ggk work on them
 * (Module1.Engine.cs). The time is real: a local date and time in 100 ns ticks. The recorder's
 * recordings are not served yet, so the viewer has no open position, downloads nothing and the
 * preview is never busy.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct CDorrezoTime
{
    internal long m_nTicks;
}

[StructLayout(LayoutKind.Sequential)]
public struct CMultiPlaybackViewer
{
    internal int m_nHandle;
}

/// <summary>
/// The viewer of one window position, which CLogFileDownloader reads the event log through.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct CVstPlaybackViewer
{
    internal int m_nHandle;
}

[StructLayout(LayoutKind.Sequential)]
public struct CPlaybackPreview
{
    internal int m_nHandle;
}

[StructLayout(LayoutKind.Sequential)]
public struct CScreenshotToolsWrapper
{
    internal int m_nHandle;
}

[StructLayout(LayoutKind.Sequential)]
public struct CVideoDisplaySystem
{
    internal int m_nHandle;
}
