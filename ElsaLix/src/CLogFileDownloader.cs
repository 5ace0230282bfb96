/*
 * Drives loading of a log file into a playback dialog on a thread started by the constructor,
 * while caller threads talk to it only through shared flags and raw pointers. Redisplay and Abort
 * set those flags, and DisplayFile polls the abort flag while it feeds the dialog in chunks and
 * writes a percentage through the progress pointer. The viewer, dialog and progress pointer must
 * be set before a load runs. Disposal stops and joins the thread before the temporary file is
 * deleted.
 */
using System;
using System.Runtime.InteropServices;

internal partial class CLogFileDownloader : IDisposable
{
    protected ClientInterface.PlaybackDlg m_pPlaybackDlg = null;
    protected unsafe CVstPlaybackViewer* m_pPlaybackViewer;
    protected unsafe byte* m_pPercentVar;
    protected unsafe sbyte* m_pTemporaryFileName;
    protected bool m_bMustDownloadAndDisplay;
    protected bool m_bMustRedisplay;
    protected bool m_bDownloading;
    protected bool m_bAborted;
    /// <summary>
    /// Share of the percentage bar given to file display: 75 until SetConnectionInfo sets 90 for
    /// network type 0 or 50 otherwise.
    /// </summary>
    protected int m_nDisplayProgressRatio = 75;
    protected Int64 m_nUtcDayTime;
    private bool m_bThreadStop;
    private System.Threading.Thread m_pDownloadThread;

    private unsafe void ReleaseResources()
    {
        m_bMustDownloadAndDisplay = false;
        m_bMustRedisplay = false;
        m_bAborted = true;

        // Join blocks until the thread started in the constructor returns, so the file is deleted
        // only after that thread is done with it.
        m_bThreadStop = true;
        m_pDownloadThread.Join();

        // A zero first byte marks that no temporary file name is held, so there is nothing to
        // delete.
        if (*m_pTemporaryFileName != 0)
        {
            Module1.DeleteFileA(m_pTemporaryFileName);
            *m_pTemporaryFileName = 0;
        }
        Module1.FreeHeapBlock(m_pTemporaryFileName);

        GC.KeepAlive(this);
    }
    public unsafe CLogFileDownloader()
    {
        *(m_pTemporaryFileName = (sbyte*)Module1.AllocHeapBlock(520)) = 0;
        m_bAborted = false;
        m_bMustDownloadAndDisplay = false;
        m_bMustRedisplay = false;
        m_bDownloading = false;
        m_nUtcDayTime = 0L;
        m_bThreadStop = false;
        var pDownloadThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(DownloadThread));
        m_pDownloadThread = pDownloadThread;
        // The instance itself is passed as the thread argument.
        pDownloadThread.Start(this);
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
        // Only the explicit Dispose path releases anything; a false argument does nothing.
        if (bDisposing)
            ReleaseResources();
    }

    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); GC.KeepAlive(this); }
    public void SetUIPlaybackDlg(ClientInterface.PlaybackDlg pPlaybackDlg) { m_pPlaybackDlg = pPlaybackDlg; }
    public unsafe void SetPlaybackViewer(CVstPlaybackViewer* pPlaybackViewer) { m_pPlaybackViewer = pPlaybackViewer; }
    public unsafe void SetProgressVariable(byte* pPercentVar) { m_pPercentVar = pPercentVar; }
	
	public void SetConnectionInfo(ENetworkType eNetworkType)
	{
		if (eNetworkType == 0)
		{
			m_nDisplayProgressRatio = 90;
		}
		else
		{
			m_nDisplayProgressRatio = 50;
		}
	}

    public unsafe void Redisplay()
    {
        m_bDownloading = true;
        var pPercentVar = m_pPercentVar;
        if (pPercentVar != null)
            *(sbyte*)pPercentVar = 0;
        // Clears a leftover Abort so the new pass is not cancelled at once.
        m_bAborted = false;
        m_bMustDownloadAndDisplay = false;
        m_bMustRedisplay = true;
    }
    public void Abort() { m_bAborted = true; }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool bDownloading() { return m_bDownloading; }

    [return: MarshalAs(UnmanagedType.U1)]
    protected unsafe bool DisplayFile(sbyte* pFileName, int nRemainingProgressRatio)
    {
        bool bAborted;
        if (pFileName != null && *pFileName != 0)
        {
            int i;
            // Progress starts at the share already used: a remaining ratio of 50 starts the bar at
            // 50.
            var nCompletedRatio = 100 - nRemainingProgressRatio;
            bAborted = true;
            var sFileName = new string(pFileName);
            long nEstimatedProgressCount;
            // Record count is estimated from file size, e.g. 6765 bytes gives 109; it is kept at
            // least 1 so the division below cannot divide by zero.
            var nEstimatedRecordCount = (int)(new System.IO.FileInfo(sFileName).Length * 109L / 6765L);
            if (nEstimatedRecordCount <= 1)
                nEstimatedRecordCount = 1;
            m_pPlaybackDlg.SetLogFileName(sFileName);
            if (m_pPlaybackDlg.LoadLogFileBegin())
            {            
                if (m_pPlaybackDlg.LoadLogFileContinue(800))
                {
                    nEstimatedProgressCount = 0;
                    while (true)
                    {
                        nEstimatedProgressCount += 80000;
                        i = (int)nEstimatedProgressCount;
                        var pPercentVar = m_pPercentVar;
                        if (pPercentVar != null)
                            *(sbyte*)pPercentVar = (sbyte)(i / nEstimatedRecordCount * nRemainingProgressRatio / 100 + nCompletedRatio);
                        if (m_bAborted)
                        {
                            // Abort is consumed here so later loads are not cancelled, and the
                            // method returns false.
                            m_bAborted = false;
                            bAborted = false;
							break;
                        }
                        Module1.Sleep(1u);
                        if (!m_pPlaybackDlg.LoadLogFileContinue(800))
							break;
                    }
                }
                m_pPlaybackDlg.LoadLogFileDone();
            }
            GC.KeepAlive(this);
            return bAborted;
        }
        // With no file, the dialog's name is cleared and loading begins on the empty name; the
        // result is false.
        m_pPlaybackDlg.SetLogFileName("");
        m_pPlaybackDlg.LoadLogFileBegin();
        GC.KeepAlive(this);
        return false;
    }
}
