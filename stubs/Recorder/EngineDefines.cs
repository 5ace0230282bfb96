/*
 * Stand-in for the client engine's public definitions (the native VstClient headers): the
 * notification codes it sends to the client, its split, playback, export, network, pixel and
 * resolution codes, the object types and dialog ids, and the plain structures the client passes
 * to it by pointer. Only the names the client's code uses are here; the structures the client
 * only holds a pointer to are empty.
 */
// The same engine types under their two prefixes.
global using CVstEventLogger2 = CDorrezoEventLogger2;
global using CVstTime = CDorrezoTime;
// The configurator's result (its exit code) is DialogInterface's EErr, the same numbers on both
// sides of the process boundary.
global using EErr = DialogInterface.EErr;

using System.Runtime.InteropServices;

/// <summary>
/// What the engine reports through the notify callback; the sub-type carries a camera index, a
/// version or nothing, as each code says.
/// </summary>
public enum ENotify
{
    CALLBACK_INTERNAL_INTERFACE_CHANGED = 0,
    CALLBACK_VERSION,
    CALLBACK_INFO_OPENED,
    CALLBACK_INFO_CLOSED,
    CALLBACK_INFO_DURATION,
    CALLBACK_RECORD_STATS,
    CALLBACK_RECORD_ALARM,
    CALLBACK_RECORD_SIZE,
    CALLBACK_RECORD_FRAMES,
    CALLBACK_RECORD_EVENT,
    CALLBACK_SOCKET_ERROR,
    CALLBACK_CAMERA_STATUS,
    CALLBACK_ALARM_PINS,
    CALLBACK_PTZ_STATUS,
    CALLBACK_BANDWIDTH_INFO,
    CALLBACK_HEALTH_INFO,
    CALLBACK_SERVER_EVENT,
    CALLBACK_SERVER_RECORD,
    CALLBACK_SERVER_METERS_INFO,
    CALLBACK_TUNNEL_STATUS,
    CALLBACK_READY_TO_RECORD,
    CALLBACK_SELECTED_CAMERA,
    CALLBACK_SHOW_CONTEXT_MENU,
    CALLBACK_HIDE_CONTEXT_MENU,
    CALLBACK_SHOW_TOOLTIP,
    CALLBACK_HIDE_TOOLTIP
}

/// <summary>
/// Live view layout; the values are the view modes MainDlg2.SetViewMode and the split window use
/// (0 one camera, 1 grid, 2 one large camera beside the others).
/// </summary>
public enum ESplitMode
{
    SPLIT_UNDEFINED = 0,
    SPLIT_QUAD = 1,
    SPLIT_FULL = 2
}

/// <summary>
/// Export state; the values are ExportDlg.SetStatus's codes (EXPORT_NONE: a playback frame, not an
/// export one).
/// </summary>
public enum EExportStatus
{
    EXPORT_NONE = 0,
    IN_PROGRESS = 1,
    COMPLETED = 2,
    ERROR_NO_DATA = 3
}

public enum ENetworkType
{
    NETWORK_SOCKET = 0
}

/// <summary>
/// Playback command: PlayerButtons' command number plus one.
/// </summary>
public enum EPlaybackCmd
{
    CMD_PLAY = 1,
    CMD_PAUSE = 2,
    CMD_REWIND = 3,
    CMD_FAST_FORWARD = 4,
    CMD_SKIP_PREVIOUS = 5,
    CMD_SKIP_NEXT = 6
}

public enum EPixelFormat
{
    PIX_FMT_RGB24 = 0
}

/// <summary>
/// Picture size levels, in the order of the playback resolution list.
/// </summary>
public enum EResolutionLevel
{
    eResolutionLevelQuarterSize = 0,
    eResolutionLevelHalfSize,
    eResolutionLevelThreeQuarterSize,
    eResolutionLevelFullSize,
    eResolutionLevelOneAndHalfSize
}

public enum EObjectType
{
    atTrack = 0,
    atTrigger,
    atDoor,
    atTimeTable,
    atSchedule,
    atAlarmPoint,
    atPage,
    atSectionDoor,
    atSectionAlarmPoint
}

/// <summary>
/// Configuration dialog number (MainDlg2's config button numbers).
/// </summary>
public enum EDialogId : byte
{
}

/// <summary>
/// Live state of one camera, filled by CMultiServerInstance.GetCameraStatus.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct stCameraStatus
{
    public int bConnected;
    public int bRecording;
    public int nFps;
}

/// <summary>
/// The engine's last error for a camera or the connection, filled by
/// CMultiServerInstance.GetCameraStatusDetails; sError is a zero-ended ANSI text.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct stCameraStatusDetails
{
    public int bError;
    public fixed sbyte sError[256];
}

/// <summary>
/// A recorder the client opens without a server entry of its configuration (the command line's):
/// its address, a zero-ended ANSI text, and port.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct stConnectionInfo
{
    public fixed sbyte sAddress[260];
    public int nPort;
}

[StructLayout(LayoutKind.Sequential)]
public struct stNotificationEvent
{
}

/// <summary>
/// One camera of a playback: the server (or group member) it comes from and its camera number on
/// that server.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct stPlaybackCameraElement
{
    public int nServerNo;
    public int nCamNo;
}

/// <summary>
/// Where a playback reads its recordings: a recorder (address, port, user, password) or, with port
/// 0, a recording file or folder whose path is sAddress. Texts are zero-ended ANSI.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct stServerInfo
{
    public fixed sbyte sAddress[260];
    public int nPort;
    public fixed sbyte sUser[64];
    public fixed sbyte sPassword[64];
}

/// <summary>
/// First field: the monitor number.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct stPrimaryMonitor
{
    public int nMonitor;
}

/// <summary>
/// First field: whether the dates are known.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct stRecordingAvailableDates
{
    public byte bValid;
}

/// <summary>
/// First field: the dialog context (1 for the newer dialog numbering).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct stDialogContext
{
    public int nContext;
}
