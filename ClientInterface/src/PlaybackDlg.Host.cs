/*
 * What the playback host needs of PlaybackDlg besides its events: the windows the engine paints
 * into (the four videos, the screenshot, the preview cells), the camera bar and the windows'
 * camera names, the frame time of a window (on its title; for the selected window also the export
 * panel's Mark time and the log row of that time), the player buttons' paused state, the export
 * choices, and the log's day, current camera, camera names and group mode.
 */
using System;
using System.Globalization;

namespace ClientInterface
{
    public partial class PlaybackDlg
    {
        /// <summary>
        /// Video window of a split position (0 to 3).
        /// </summary>
        public IntPtr GetVideoWnd(int nWndPos)
        {
            return videoSplitWnd1.GetVideoWnd(nWndPos);
        }

        public IntPtr GetScreenshotWnd()
        {
            return screenshotWnd.GetHwnd();
        }

        public IntPtr GetPreviewHourWnd(int nHour)
        {
            return previewWnd1.GetHourHwnd(nHour);
        }

        public IntPtr GetPreviewMinuteWnd(int nMinute)
        {
            return previewWnd1.GetMinuteHwnd(nMinute);
        }

        public void SetCameraCount(int nCount)
        {
            cameraSelector1.SelectCameraCount(nCount);
        }

        public void SetCameraName(int nCamIdx, string sName)
        {
            cameraSelector1.SetCameraName(nCamIdx, sName);
        }

        /// <summary>
        /// Selects a camera of the camera bar without raising ButtonCamera.
        /// </summary>
        public void SelectCamera(int nCamIdx)
        {
            cameraSelector1.SelectCamera(nCamIdx);
        }

        public void SetWndCameraName(int nWndPos, string sName)
        {
            videoSplitWnd1.SetCameraName(nWndPos, sName);
        }

        /// <summary>
        /// The local time of the frame a window shows, or bValid false when it shows none.
        /// </summary>
        public void SetFrameTime(int nWndPos, bool bValid, int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
        {
            DateTime oTime = bValid ? new DateTime(nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilliseconds) : DateTime.MinValue;
            videoSplitWnd1.ShowLabelTime(nWndPos, true);
            videoSplitWnd1.SetLabelTime(nWndPos, bValid ? oTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : "--");
            if (!bValid || nWndPos != videoSplitWnd1.GetSelectedCamera())
                return;

            DateTime oUtc = oTime.ToUniversalTime();
            SYSTEMTIME oUtcFrameTime = new SYSTEMTIME();
            DateTimeTools.DateTimeToSystemTime(ref oUtc, ref oUtcFrameTime);
            playbackPanelExport1.SetUtcFrameTime(ref oUtcFrameTime);
            if (oTime.Date == m_oLogDay)
                eventLogWnd1.SyncWithTime((long)oTime.TimeOfDay.TotalSeconds, nMilliseconds);
        }

        /// <summary>
        /// Shows the player buttons paused, raising nothing.
        /// </summary>
        public void PausePlayer()
        {
            playerButtons1.Pause();
        }

        /// <summary>
        /// 0 video, 1 image.
        /// </summary>
        public int GetExportType()
        {
            return playbackPanelExport1.GetExportType();
        }

        /// <summary>
        /// 0 the video file, 1 a REC file (offered in the support section only).
        /// </summary>
        public int GetExportFormat()
        {
            return playbackPanelExport1.GetExportFormat();
        }

        /// <summary>
        /// Index of the export resolution list (0 as recorded); -1 while the list is empty.
        /// </summary>
        public int GetResolution()
        {
            return playbackPanelExport1.GetResolution();
        }

        public int GetQuality()
        {
            return playbackPanelExport1.GetQuality();
        }

        public void GetExportStartUtcTime(ref int nYear, ref int nMonth, ref int nDay, ref int nHour, ref int nMinute, ref int nSecond, ref int nMilliseconds)
        {
            playbackPanelExport1.GetExportStartUtcTime(ref nYear, ref nMonth, ref nDay, ref nHour, ref nMinute, ref nSecond, ref nMilliseconds);
        }

        public void GetExportEndUtcTime(ref int nYear, ref int nMonth, ref int nDay, ref int nHour, ref int nMinute, ref int nSecond, ref int nMilliseconds)
        {
            playbackPanelExport1.GetExportEndUtcTime(ref nYear, ref nMonth, ref nDay, ref nHour, ref nMinute, ref nSecond, ref nMilliseconds);
        }

        /// <summary>
        /// The day of the log, which a selected log row jumps into.
        /// </summary>
        public void SetLogDay(int nYear, int nMonth, int nDay)
        {
            SetLogDay(new DateTime(nYear, nMonth, nDay));
        }

        /// <summary>
        /// Camera number (from 1) whose log rows show white.
        /// </summary>
        public void SetLogCurrentCamera(int nCamNo)
        {
            eventLogWnd1.SetCurrentCamNo(nCamNo);
        }

        /// <summary>
        /// In group mode the log names no camera numbers and a row switches no camera.
        /// </summary>
        public void SetLogGroupMode(bool bGroupMode)
        {
            eventLogWnd1.SetGroupMode(bGroupMode);
        }

        /// <summary>
        /// Name of a camera (number from 0) in the log's tool tips.
        /// </summary>
        public void SetLogCameraName(int nCamNo, string sName)
        {
            eventLogWnd1.SetServerCameraName(nCamNo, sName);
        }
    }
}
