/*
 * Members of PlaybackForm that the playback work fills in (its constructor's native objects, the
 * video callback, camera switching, date jumps, the event log request, screenshots and the
 * remaining dialog handlers). They are here in the smallest form the rest of the form needs to
 * compile, and do nothing yet.
 */
using System;
using System.Windows.Forms;
using GarneNix;

namespace ElsaLix
{
    public partial class PlaybackForm
    {
        private void PlaybackForm_Load(object sender, EventArgs e)
        {
        }

        private void PlaybackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Called by the engine's video callback (Module1.hif) for each frame of a window position.
        /// </summary>
        internal unsafe void OnVideoCallback(int nPos, FrameInfo* pFrame, EExportStatus eExportStatus, long nExportFileSize, long nUtcSyncTime)
        {
        }

        private void FillCameraInfo()
        {
        }

        private void SwitchCamera(int nCamIdx)
        {
        }

        private void JumpToDateTime(int nYear, int nMonth, int nDay, long nMilliseconds)
        {
        }

        private void PreviewJumpToDateTime(int nParam1, int nParam2)
        {
        }

        private unsafe void RequestLogFile(CVstTime* pDay, bool bDownload, bool bRedisplay, bool bParam3, bool bParam4)
        {
        }

        private void ResizeAllVideos()
        {
        }

        private void CreateAndPaintScreenshot(bool bReset)
        {
        }

        private void PaintScreenshot(bool bReset)
        {
        }

        private void RefreshFrameTime()
        {
        }

        private void UIPlaybackDlg1_WndPosChanged(object sender, SimpleEventArgs e)
        {
        }

        private void UIPlaybackDlg1_SplitChanged(object sender, SimpleEventArgs e)
        {
        }

        private void UIPlaybackDlg1_CameraSwitchFromLog(object sender, SimpleEventArgs e)
        {
        }

        private void UIPlaybackDlg1_ButtonExportVideo(object sender, EventArgs e)
        {
        }

        private void UIPlaybackDlg1_ButtonExportImage(object sender, EventArgs e)
        {
        }
    }
}
