/*
 * Stand-in for the server SDK's defines that the configurator (003) names: the result code under
 * its other spellings (the global EErr and DorrezoServerDefines.EErr are DialogInterface.EErr),
 * the Dorrezo names of the configuration base forms and native objects (the same types as their
 * Vst names), and the SDK enums of connections, notifications, camera kinds, on-screen menu and
 * lens commands, message box buttons and pixel formats.
 */
global using EErr = DialogInterface.EErr;
global using DorrezoServerDefines = DialogInterface;
global using CDorrezoConfigForm = CVstConfigForm;
global using CDorrezoConfigCamForm = CVstConfigCamForm;
global using CDorrezoSystemConnectionWrapper = CVstSystemConnectionWrapper;
global using CDorrezoLiveViewer = CVstLiveViewer;
global using DorrezoObjectArray = VstObjectArray;
global using DorrezoCommon;
global using static CDorrezoWrappers;

/// <summary>
/// How the connection reaches the server.
/// </summary>
public enum ENetworkType
{
    NETWORK_SOCKET = 0
}

/// <summary>
/// How the live viewer carries RTSP (0: not tunnelled).
/// </summary>
public enum ERtspTunneling
{
}

/// <summary>
/// Notifications of the configuration connection (SystemNotifyCallback reads them as a byte).
/// </summary>
public enum ENotify : byte
{
    N_CONFIG_ACCESS_LOST = 1,
    N_STREAM_PROFILES = 2
}

/// <summary>
/// Recording resolution levels of stSupportedRecordRes.
/// </summary>
public enum EResolutionLevel : byte
{
    same = 0,
    sm,
    med,
    la,
    hd
}

/// <summary>
/// Camera kind as the server reports it; the values are those of BriveVan.ECameraType (GeneralForm
/// casts one into the other).
/// </summary>
public enum ECamType : byte
{
    C_MOBILE = 1,
    DORREZO_STATIC = 2
}


/// <summary>
/// Connection kinds of the general form (serial or network) and of the wizard (network camera or
/// speed dome on a serial line).
/// </summary>
public enum ECamConnectionTypeX
{
    DORREZO_CON_NETWORK = 0,
    DORREZO_CON_SERIAL = 1,
    eNetworkCamera = DORREZO_CON_NETWORK,
    eSpeedDomeCamera = DORREZO_CON_SERIAL
}

/// <summary>
/// Keys of a camera's on-screen menu.
/// </summary>
public enum ECamOsdMenu
{
    Up = 0,
    Down,
    Left,
    Right,
    Enter,
    Esc,
    Ok,
    Plus,
    Minus,
    Reset,
    Show,
    Hide
}

/// <summary>
/// Lens commands of a camera.
/// </summary>
public enum ELensCmd
{
    FocusNear = 0,
    FocusFar,
    IrisOpen,
    IrisClose
}

/// <summary>
/// Message box buttons as the dialogs' ShowMessageBox takes them: 1 asks (OK or Cancel), 2 shows
/// OK alone (GalraRo.MsgBox's question and warning codes).
/// </summary>
public enum messageboxbtns
{
    MBS_CANCEL_OK = 1,
    MBS_OK = 2
}

namespace DorrezoCommon
{
    /// <summary>
    /// Pixel format of a frame of the frame callback.
    /// </summary>
    public enum EPixelFormat
    {
        PIX_FMT_RGB24 = 0
    }
}
