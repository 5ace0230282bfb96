/*
 * Stand-in for the engine functions that Module1 and the forms of ElsaLix call by their
 * obfuscated names: the destructors of the engine objects (gwk, hhb, gtp, hil), the user rights
 * (hzl ... hzy per camera or right number, iab ... iae single rights), the time value (CopyTime ...
 * GetTimeMillisecond), and the playback viewer, preview, screenshot tools and video display (gup ... ihg, see
 * PlaybackEngine.cs).
 * Rights (recorder.ini, [Users] RightsN): General, Schedule, Alarm, Bridge and Output are single
 * rights; System, Tour, Zone, Preset, Recording, Profile, Dialog12, Dialog13, Ptz and Playback
 * apply to the cameras of CamerasN. Configuration dialog numbers map onto them as
 * Module1.IsDialogAllowed reads them: 1 General, 8 Schedule, 5 Alarm, 7 Bridge, 9 System,
 * 4 Tour, 2 Zone, 3 Preset, 10 Recording, 6 Profile, 13 Dialog13, 12 Dialog12.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    #region Destructors

    internal static unsafe void gwk(CMultiServerInstance* self)
    {
        self->Destruct();
    }

    internal static unsafe void hhb(TilConnectorProcess* self)
    {
    }

    internal static unsafe void gtp(CJoystickCallback* self)
    {
        CJoystickCallback.Destruct(self);
    }

    internal static unsafe void hil(CDorrezoEventLogger2* self)
    {
    }

    #endregion

    #region Rights

    /// <summary>
    /// Single rights in the order of their right numbers (HasGeneralRight).
    /// </summary>
    private static readonly string[] m_sGeneralRights = { "General", "Schedule", "Alarm", "Bridge", "Output" };

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hzl(CUserPermissionManager* b, int nCamIdx)
    {
        return b->CameraRight("System", nCamIdx);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hzm(CUserPermissionManager* b, int nCamIdx)
    {
        return b->CameraRight("Tour", nCamIdx);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hzn(CUserPermissionManager* b, int nCamIdx)
    {
        return b->CameraRight("Zone", nCamIdx);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hzo(CUserPermissionManager* b, int nCamIdx)
    {
        return b->CameraRight("Preset", nCamIdx);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hzp(CUserPermissionManager* b, int nCamIdx)
    {
        return b->CameraRight("Recording", nCamIdx);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hzq(CUserPermissionManager* b, int nCamIdx)
    {
        return b->CameraRight("Profile", nCamIdx);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hzr(CUserPermissionManager* b, int nCamIdx)
    {
        return b->CameraRight("Dialog13", nCamIdx);
    }

    /// <summary>
    /// PTZ control of a camera (FindOtherCameraA).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCameraAllowedForPtz(CUserPermissionManager* b, int nCamIdx)
    {
        return b->CameraRight("Ptz", nCamIdx);
    }

    /// <summary>
    /// Playback of a camera (FindOtherCameraB).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCameraAllowedForPlayback(CUserPermissionManager* b, int nCamIdx)
    {
        return b->CameraRight("Playback", nCamIdx);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasGeneralRight(CUserPermissionManager* b, int nRight)
    {
        return nRight >= 0 && nRight < m_sGeneralRights.Length && b->Right(m_sGeneralRights[nRight]);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool hzy(CUserPermissionManager* b, int nCamIdx)
    {
        return b->CameraRight("Dialog12", nCamIdx);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool iab(CUserPermissionManager* b)
    {
        return b->Right("General");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool iac(CUserPermissionManager* b)
    {
        return b->Right("Schedule");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool iad(CUserPermissionManager* b)
    {
        return b->Right("Alarm");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool iae(CUserPermissionManager* b)
    {
        return b->Right("Bridge");
    }

    #endregion

    #region Time

    private static unsafe DateTime ToDateTime(CDorrezoTime* t)
    {
        return new DateTime(Math.Max(0L, Math.Min(t->m_nTicks, DateTime.MaxValue.Ticks)));
    }

    /// <summary>
    /// Copies src into dst.
    /// </summary>
    internal static unsafe void CopyTime(CDorrezoTime* dst, CDorrezoTime* src)
    {
        dst->m_nTicks = src->m_nTicks;
    }

    /// <summary>
    /// Moves the time back to the start of its day.
    /// </summary>
    internal static unsafe void SetTimeToStartOfDay(CDorrezoTime* t)
    {
        t->m_nTicks = ToDateTime(t).Date.Ticks;
    }

    /// <summary>
    /// Adds nMilliseconds (negative goes back).
    /// </summary>
    internal static unsafe void AddTimeMilliseconds(CDorrezoTime* t, int nMilliseconds)
    {
        t->m_nTicks += nMilliseconds * TimeSpan.TicksPerMillisecond;
    }

    /// <summary>
    /// a - b in milliseconds.
    /// </summary>
    internal static unsafe long GetTimeDifferenceMs(CDorrezoTime* a, CDorrezoTime* b)
    {
        return (a->m_nTicks - b->m_nTicks) / TimeSpan.TicksPerMillisecond;
    }

    /// <summary>
    /// a is at or after b.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTimeAtOrAfter(CDorrezoTime* a, CDorrezoTime* b)
    {
        return a->m_nTicks >= b->m_nTicks;
    }

    internal static unsafe int GetTimeYear(CDorrezoTime* t)
    {
        return ToDateTime(t).Year;
    }

    internal static unsafe int GetTimeMonth(CDorrezoTime* t)
    {
        return ToDateTime(t).Month;
    }

    internal static unsafe int GetTimeDay(CDorrezoTime* t)
    {
        return ToDateTime(t).Day;
    }

    internal static unsafe int GetTimeHour(CDorrezoTime* t)
    {
        return ToDateTime(t).Hour;
    }

    internal static unsafe int GetTimeMinute(CDorrezoTime* t)
    {
        return ToDateTime(t).Minute;
    }

    internal static unsafe int GetTimeSecond(CDorrezoTime* t)
    {
        return ToDateTime(t).Second;
    }

    internal static unsafe int GetTimeMillisecond(CDorrezoTime* t)
    {
        return ToDateTime(t).Millisecond;
    }

    #endregion

    #region Playback viewer, preview, screenshot tools, video display

    /// <summary>
    /// Whether a window position (0 to 3) has an open playback connection: the viewer is open and
    /// the position plays a camera.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gup(CMultiPlaybackViewer* self, int nPos)
    {
        return self != null && self->Viewer().HasPosition(nPos);
    }

    /// <summary>
    /// Closes the viewer's connections: playback, export and event log download stop.
    /// </summary>
    internal static unsafe void ClosePlaybackConnections(CMultiPlaybackViewer* self)
    {
        self->Viewer().Close();
    }

    /// <summary>
    /// Checks the connection of a window position.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPlaybackPositionConnected(CMultiPlaybackViewer* self, int nPos)
    {
        return gup(self, nPos);
    }

    /// <summary>
    /// Play, pause, rewind or fast forward at nSpeed, skip back or forward.
    /// </summary>
    internal static unsafe void SendPlaybackCommand(CMultiPlaybackViewer* self, EPlaybackCmd eCmd, int nSpeed)
    {
        self->Viewer().Command(eCmd, nSpeed);
    }

    /// <summary>
    /// Cancels the event log download.
    /// </summary>
    internal static unsafe void CancelLogDownload(CMultiPlaybackViewer* self)
    {
        CLogFileDownloader oDownloader = self->Viewer().m_oDownloader;
        if (oDownloader != null)
        {
            oDownloader.Abort();
        }
    }

    /// <summary>
    /// Whether the event log is still downloading or being shown.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLogDownloading(CMultiPlaybackViewer* self)
    {
        CLogFileDownloader oDownloader = self->Viewer().m_oDownloader;
        return oDownloader != null && oDownloader.bDownloading();
    }

    /// <summary>
    /// Closes the preview: it draws no more.
    /// </summary>
    internal static unsafe void ClosePlaybackPreview(CPlaybackPreview* self)
    {
        self->Preview().m_bClosed = true;
    }

    /// <summary>
    /// Whether the preview is still loading; the stand-in draws at once, so never.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPlaybackPreviewBusy(CPlaybackPreview* self)
    {
        return false;
    }

    /// <summary>
    /// Brings the preview cells up to the preview time, then draws the hovered cell for the
    /// scrolling time (an hour cell with bScrollingHours, else a minute cell).
    /// </summary>
    internal static unsafe void UpdatePlaybackPreview(CPlaybackPreview* self, CDorrezoTime* pPreviewTime, CDorrezoTime* pScrollingTime, [MarshalAs(UnmanagedType.U1)] bool bScrollingHours)
    {
        self->Preview().Update(pPreviewTime->Value());
        self->Preview().Scroll(pScrollingTime->Value(), bScrollingHours);
    }

    /// <summary>
    /// Shows the whole picture again.
    /// </summary>
    internal static unsafe void ResetScreenshotView(CScreenshotToolsWrapper* self)
    {
        self->Tools().Reset();
    }

    /// <summary>
    /// Centres the view on a point of the window.
    /// </summary>
    internal static unsafe void CenterScreenshotOn(CScreenshotToolsWrapper* self, int nX, int nY)
    {
        self->Tools().CenterOn(nX, nY);
    }

    /// <summary>
    /// Zooms the view to a rectangle of the window.
    /// </summary>
    internal static unsafe void ZoomScreenshotToRect(CScreenshotToolsWrapper* self, int nX1, int nY1, int nX2, int nY2)
    {
        self->Tools().ZoomTo(nX1, nY1, nX2, nY2);
    }

    /// <summary>
    /// Zoom in (image move direction 4).
    /// </summary>
    internal static unsafe void ZoomScreenshotIn(CScreenshotToolsWrapper* self)
    {
        self->Tools().ZoomIn();
    }

    /// <summary>
    /// Zoom out (direction 5, and after a right click).
    /// </summary>
    internal static unsafe void ZoomScreenshotOut(CScreenshotToolsWrapper* self)
    {
        self->Tools().ZoomOut();
    }

    /// <summary>
    /// Move right (direction 3).
    /// </summary>
    internal static unsafe void MoveScreenshotRight(CScreenshotToolsWrapper* self)
    {
        self->Tools().Move(1f, 0f);
    }

    /// <summary>
    /// Move down (direction 1).
    /// </summary>
    internal static unsafe void MoveScreenshotDown(CScreenshotToolsWrapper* self)
    {
        self->Tools().Move(0f, 1f);
    }

    /// <summary>
    /// Move up (direction 0).
    /// </summary>
    internal static unsafe void MoveScreenshotUp(CScreenshotToolsWrapper* self)
    {
        self->Tools().Move(0f, -1f);
    }

    /// <summary>
    /// Move left (direction 2).
    /// </summary>
    internal static unsafe void MoveScreenshotLeft(CScreenshotToolsWrapper* self)
    {
        self->Tools().Move(-1f, 0f);
    }

    /// <summary>
    /// The window the display paints into.
    /// </summary>
    internal static unsafe void SetVideoDisplayWindow(CVideoDisplaySystem* self, HWND__* hWnd)
    {
        self->Display().m_hWnd = new IntPtr(hWnd);
    }

    internal static unsafe void igl(CVideoDisplaySystem* self)
    {
    }

    internal static unsafe void igm(CVideoDisplaySystem* self)
    {
    }

    internal static unsafe void igq(CVideoDisplaySystem* self, int nPos, [MarshalAs(UnmanagedType.U1)] bool bEnable)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool igr(CVideoDisplaySystem* self, int nPos)
    {
        return false;
    }

    internal static unsafe void igt(CVideoDisplaySystem* self, int nPos, [MarshalAs(UnmanagedType.U1)] bool bEnable, [MarshalAs(UnmanagedType.U1)] bool bKeepRatio)
    {
    }

    /// <summary>
    /// Paints what the display shows again, into its current window.
    /// </summary>
    internal static unsafe void RepaintVideoDisplay(CVideoDisplaySystem* self)
    {
        self->Display().Repaint();
    }

    internal static unsafe void ihg(CVideoDisplaySystem* self)
    {
    }

    #endregion
}
