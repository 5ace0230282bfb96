/*
 * The download thread of CLogFileDownloader and the request it serves: DownloadAndDisplay asks
 * for a day's log, which the thread downloads through the playback viewer into the temporary file
 * and then shows in the dialog; Redisplay shows the downloaded file again. bDownloading stays true
 * until the thread has finished with the dialog, so an owner that waits for it to clear (pumping
 * the UI thread, which the dialog calls run on) may then dispose the downloader without the join
 * waiting on a thread that waits on the UI.
 */
using System;

internal partial class CLogFileDownloader
{
    /// <summary>
    /// Downloads and shows the log of the day starting at nUtcDayTime (UTC ticks of its local
    /// midnight).
    /// </summary>
    public unsafe void DownloadAndDisplay(Int64 nUtcDayTime)
    {
        m_bDownloading = true;
        if (m_pPercentVar != null)
            *m_pPercentVar = 0;
        m_bAborted = false;
        m_nUtcDayTime = nUtcDayTime;
        m_bMustRedisplay = false;
        m_bMustDownloadAndDisplay = true;
    }

    /// <summary>
    /// Serves one request at a time until m_bThreadStop. A failed download shows the dialog's
    /// invalid-log message; an aborted one leaves the list as it was.
    /// </summary>
    protected unsafe void DownloadThread(object oParam)
    {
        while (!m_bThreadStop)
        {
            if (!m_bMustDownloadAndDisplay && !m_bMustRedisplay)
            {
                Module1.Sleep(20u);
                continue;
            }
            bool bDownload = m_bMustDownloadAndDisplay;
            m_bMustDownloadAndDisplay = false;
            m_bMustRedisplay = false;
            try
            {
                if (!bDownload)
                {
                    DisplayFile(m_pTemporaryFileName, 100);
                }
                else if (m_pPlaybackViewer->DownloadLogFile(m_nUtcDayTime, m_pTemporaryFileName, m_pPercentVar, 100 - m_nDisplayProgressRatio, ref m_bAborted))
                {
                    DisplayFile(m_pTemporaryFileName, m_nDisplayProgressRatio);
                }
                else if (!m_bAborted)
                {
                    DisplayFile(null, m_nDisplayProgressRatio);
                }
            }
            catch (InvalidOperationException)
            {
                // The dialog's window is gone: there is nothing left to show the log in.
            }
            m_bAborted = false;
            m_bDownloading = false;
        }
    }
}
