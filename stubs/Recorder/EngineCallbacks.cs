/*
 * Stand-in for the engine's small native objects: the callback holders through which it reaches
 * the client's forms (CNotifyCallback for MainForm's notifications, CVideoCallback for
 * PlaybackForm's frames, CJoystickCallback for MainForm's joystick events), the connector process
 * link (TilConnectorProcess), the event logger and the user permission manager. A holder's first
 * field points at an 8-byte block with a GCHandle to the form (Module1.AllocMainFormHandle/SetMainFormHandleTarget/GetMainFormHandleTarget); Module1.NotifyCallbackTrampoline
 * and VideoCallbackTrampoline are the notify and video trampolines, CJoystickCallback.Trampoline the joystick one.
 * There is no joystick device here: CStandInJoystick.Send is the plain call that stands for it.
 * The connector process asks for a camera by writing its number (1 for the first camera of the
 * display order) in connector.txt in the state folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public unsafe struct CNotifyCallback
{
    internal void* m_pHolder;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct CVideoCallback
{
    internal void* m_pHolder;
}

/// <summary>
/// 88 bytes (Module1.DeleteJoystickCallback deletes it with that size): the holder, then the joystick link.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 88)]
public unsafe struct CJoystickCallback
{
    internal void* m_pHolder;

    /// <summary>
    /// Builds the holder in memory the caller allocated (Module1.@new(88), freed through
    /// Module1.DeleteJoystickCallback) and links it to the joystick; Module1.SetMainFormHandleTarget then sets its form.
    /// </summary>
    internal static CJoystickCallback* Construct(CJoystickCallback* self)
    {
        void* pHolder = Module1.@new(8uL);
        Module1.AllocMainFormHandle((ql*)pHolder);
        self->m_pHolder = pHolder;
        CStandInJoystick.Link(self);
        return self;
    }

    /// <summary>
    /// Destructor (Module1.gtp): unlinks and frees the holder.
    /// </summary>
    internal static void Destruct(CJoystickCallback* self)
    {
        CStandInJoystick.Unlink(self);
        if (self->m_pHolder != null)
        {
            Module1.FreeMainFormHandle((ql*)self->m_pHolder);
            Module1.delete(self->m_pHolder, 8uL);
            self->m_pHolder = null;
        }
    }

    /// <summary>
    /// Static trampoline for joystick events: pContext is the callback, whose holder targets the
    /// MainForm.
    /// </summary>
    internal static void Trampoline(void* pContext, int nEvent, int nParam1, int nParam2, int nParam3)
    {
        Module1.GetMainFormHandleTarget(*(ql**)pContext).OnJoystickCallback(nEvent, nParam1, nParam2, nParam3);
    }
}

/// <summary>
/// The joystick driver: events go to every linked callback. nEvent 0 starts a move, 1 moves by
/// three axes (-100 to 100), 2 calls preset nParam1, 3 switches camera.
/// </summary>
public static class CStandInJoystick
{
    private static readonly List<IntPtr> m_oCallbacks = new List<IntPtr>();

    internal static unsafe void Link(CJoystickCallback* p)
    {
        lock (m_oCallbacks)
        {
            m_oCallbacks.Add(new IntPtr(p));
        }
    }

    internal static unsafe void Unlink(CJoystickCallback* p)
    {
        lock (m_oCallbacks)
        {
            m_oCallbacks.Remove(new IntPtr(p));
        }
    }

    public static unsafe void Send(int nEvent, int nParam1, int nParam2, int nParam3)
    {
        IntPtr[] oCallbacks;
        lock (m_oCallbacks)
        {
            oCallbacks = m_oCallbacks.ToArray();
        }
        foreach (IntPtr p in oCallbacks)
        {
            CJoystickCallback.Trampoline(p.ToPointer(), nEvent, nParam1, nParam2, nParam3);
        }
    }
}

/// <summary>
/// 112 bytes (Module1.DeleteTilConnectorProcess deletes it with that size).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 112)]
public struct TilConnectorProcess
{
    public const string REQUEST_FILE = "connector.txt";

    internal static unsafe TilConnectorProcess* Construct(TilConnectorProcess* self)
    {
        return self;
    }

    private static string RequestPath()
    {
        return Path.Combine(CStandInIniFile.StateFolder(), REQUEST_FILE);
    }

    /// <summary>
    /// True when the connector process has asked for a camera.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool bHaveNewCamIdx()
    {
        return File.Exists(RequestPath());
    }

    /// <summary>
    /// The display position asked for (0 for the first camera), which is then forgotten; -1 for
    /// an unreadable request.
    /// </summary>
    public int GetNewCamIdx()
    {
        int nCamera;
        string sPath = RequestPath();
        bool bRead = int.TryParse(File.ReadAllText(sPath).Trim(), out nCamera);
        File.Delete(sPath);
        return bRead ? nCamera - 1 : -1;
    }
}

/// <summary>
/// 24 bytes (Module1.DeleteDorrezoEventLogger2 deletes it with that size).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
public struct CDorrezoEventLogger2
{
    internal static unsafe CDorrezoEventLogger2* Construct(CDorrezoEventLogger2* self)
    {
        return self;
    }
}

/// <summary>
/// Rights of the user logged in to the engine (Module1.hzl ... iae read them); its handle is the
/// engine's.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct CUserPermissionManager
{
    internal int m_nHandle;

    internal CStandInUser User()
    {
        CStandInEngine o = (CStandInEngine)CStandInHandles.Get(m_nHandle);
        return (o != null && o.m_bConnected) ? o.m_oUser : null;
    }

    /// <summary>
    /// The user's right on a recorder camera, from an engine camera index.
    /// </summary>
    internal bool CameraRight(string sRight, int nCamIdx)
    {
        CStandInEngine o = (CStandInEngine)CStandInHandles.Get(m_nHandle);
        CStandInUser oUser = User();
        return oUser != null && oUser.HasCameraRight(sRight, o.RecorderCamera(nCamIdx));
    }

    internal bool Right(string sRight)
    {
        CStandInUser oUser = User();
        return oUser != null && oUser.HasRight(sRight);
    }
}
