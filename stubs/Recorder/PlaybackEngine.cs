/*
 * Stand-in for the engine's playback objects that PlaybackForm holds: the playback viewer of the
 * four video window positions (CMultiPlaybackViewer, with the CVstPlaybackViewer that
 * CLogFileDownloader reads the event log through), the hour and minute preview, the screenshot
 * tools, the video displays, and the engine's time value (CDorrezoTime, also spelled CVstTime: a
 * local date and time in 100 ns ticks). Each object's first field is a handle (CStandInHandles)
 * to the managed object doing its work; Module1's gup ... ihg work on them (Module1.Engine.cs).
 * The viewer reads the stand-in recorder, logged in with stServerInfo's user and password, or
 * recording files (stServerInfo with port 0: a REC file, or the REC files of a folder, one camera
 * each). A timer on the UI thread moves the playback time by the speed and hands the frame of each
 * window position for that time to the video callback (Module1.VideoCallbackTrampoline), null where nothing was
 * recorded. An export writes one frame a second of its range and reports through the same
 * callback. Skip back and forward move the time by SKIP_SECONDS. The preview draws the frames at
 * half past each hour of the day and at each minute of the hour into the grid cells, and the
 * hovered cell (the scrolling preview) at its own time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

[StructLayout(LayoutKind.Sequential)]
public struct CDorrezoTime
{
    internal long m_nTicks;

    public void SetTime(int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
    {
        m_nTicks = new DateTime(nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilliseconds).Ticks;
    }

    public void SetUtcTime(long nUtcTicks)
    {
        m_nTicks = new DateTime(nUtcTicks, DateTimeKind.Utc).ToLocalTime().Ticks;
    }

    public long GetUtcTime()
    {
        return new DateTime(m_nTicks, DateTimeKind.Local).ToUniversalTime().Ticks;
    }

    internal DateTime Value()
    {
        return new DateTime(m_nTicks);
    }
}

/// <summary>
/// The viewer CLogFileDownloader reads the event log through; its handle is the multi viewer's.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct CVstPlaybackViewer
{
    internal int m_nHandle;

    /// <summary>
    /// Downloads the log of the local day starting at nUtcDayTime (UTC ticks) into the viewer's log
    /// file and copies its name into pFileName (520 bytes). The progress byte goes from 0 to
    /// nPercentShare; the download stops, false, as soon as bAborted is set. Runs on the
    /// downloader's thread, at the pace of a slow link.
    /// </summary>
    public bool DownloadLogFile(long nUtcDayTime, sbyte* pFileName, byte* pPercentVar, int nPercentShare, ref bool bAborted)
    {
        CStandInPlaybackViewer o = (CStandInPlaybackViewer)CStandInHandles.Get(m_nHandle);
        if (o == null || o.m_oRecordings == null)
        {
            return false;
        }
        DateTime oDay = new DateTime(nUtcDayTime, DateTimeKind.Utc).ToLocalTime().Date;
        List<string> oLines = o.m_oRecordings.EventLog(oDay, o.m_oRecorder.m_oCameras.Count);
        const int CHUNKS = 12;
        using (StreamWriter oWriter = new StreamWriter(o.m_sLogFileName))
        {
            for (int nChunk = 0; nChunk < CHUNKS; nChunk++)
            {
                for (int i = nChunk * oLines.Count / CHUNKS; i < (nChunk + 1) * oLines.Count / CHUNKS; i++)
                {
                    oWriter.WriteLine(oLines[i]);
                }
                if (pPercentVar != null)
                {
                    *pPercentVar = (byte)(nPercentShare * (nChunk + 1) / CHUNKS);
                }
                Thread.Sleep(50);
                if (bAborted)
                {
                    return false;
                }
            }
        }
        IntPtr pName = Marshal.StringToHGlobalAnsi(o.m_sLogFileName);
        Module1.strcpy_s(pFileName, 520uL, (sbyte*)pName);
        Marshal.FreeHGlobal(pName);
        return true;
    }
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct CMultiPlaybackViewer
{
    internal int m_nHandle;
    internal CVstPlaybackViewer m_oLogViewer;

    internal CStandInPlaybackViewer Viewer()
    {
        return (CStandInPlaybackViewer)CStandInHandles.Get(m_nHandle);
    }

    /// <summary>
    /// A closed viewer that reports its frames through pVideoCallback (Module1.VideoCallbackTrampoline).
    /// </summary>
    public static CMultiPlaybackViewer* Create(CVideoCallback* pVideoCallback)
    {
        CStandInPlaybackViewer o = new CStandInPlaybackViewer();
        o.m_pVideoCallback = pVideoCallback;
        CMultiPlaybackViewer* p = (CMultiPlaybackViewer*)Marshal.AllocHGlobal(sizeof(CMultiPlaybackViewer)).ToPointer();
        p->m_nHandle = CStandInHandles.Add(o);
        p->m_oLogViewer.m_nHandle = p->m_nHandle;
        o.m_pSelf = p;
        return p;
    }

    public static void Destroy(CMultiPlaybackViewer* p)
    {
        if (p != null)
        {
            p->Viewer().Close();
            CStandInHandles.Remove(p->m_nHandle);
            Marshal.FreeHGlobal(new IntPtr(p));
        }
    }

    /// <summary>
    /// Opens the source of pServerInfo with the cameras of pCameraElement (nCameraCount 0: all of
    /// the source's cameras) that the recorder's user may play back; the playback starts five
    /// minutes before now, or at the first frame of the files.
    /// </summary>
    public void Open(stServerInfo* pServerInfo, stPlaybackCameraElement* pCameraElement, int nCameraCount)
    {
        Viewer().Open(pServerInfo, pCameraElement, nCameraCount);
    }

    public bool IsConnected()
    {
        return Viewer().m_bConnected;
    }

    /// <summary>
    /// The recorder answered but refused the user.
    /// </summary>
    public bool IsAccessRefused()
    {
        return Viewer().m_bAccessRefused;
    }

    public int GetCameraCount()
    {
        return Viewer().m_oNames.Count;
    }

    public string GetCameraName(int nCamIdx)
    {
        List<string> o = Viewer().m_oNames;
        return (nCamIdx >= 0 && nCamIdx < o.Count) ? o[nCamIdx] : "";
    }

    /// <summary>
    /// The camera's number on the recorder (from 0), which the event log names; -1 for a file.
    /// </summary>
    public int GetCameraNo(int nCamIdx)
    {
        List<int> o = Viewer().m_oCameraNos;
        return (nCamIdx >= 0 && nCamIdx < o.Count) ? o[nCamIdx] : -1;
    }

    /// <summary>
    /// The camera a window position plays; -1 leaves the position without video.
    /// </summary>
    public void SetCamera(int nPos, int nCamIdx)
    {
        Viewer().SetCamera(nPos, nCamIdx);
    }

    public void Seek(CDorrezoTime* pTime)
    {
        Viewer().Seek(pTime->Value());
    }

    public void GetTime(CDorrezoTime* pTime)
    {
        pTime->m_nTicks = Viewer().m_oTime.Ticks;
    }

    /// <summary>
    /// Where the event log goes: the dialog that shows it, the progress byte and the file name the
    /// log is downloaded to.
    /// </summary>
    public void SetLogTarget(ClientInterface.PlaybackDlg oPlaybackDlg, byte* pProgress, sbyte* pFileName)
    {
        CStandInPlaybackViewer o = Viewer();
        o.m_sLogFileName = new string(pFileName);
        o.m_oDownloader = new CLogFileDownloader();
        o.m_oDownloader.SetUIPlaybackDlg(oPlaybackDlg);
        o.m_oDownloader.SetPlaybackViewer(&o.m_pSelf->m_oLogViewer);
        o.m_oDownloader.SetProgressVariable(pProgress);
        o.m_oDownloader.SetConnectionInfo(ENetworkType.NETWORK_SOCKET);
    }

    /// <summary>
    /// Downloads and shows the log of pDay's day, or (bDownload false) shows the downloaded one
    /// again through the dialog's filters. Module1.IsLogDownloading tells when it is done, CancelLogDownload cancels it.
    /// </summary>
    public void RequestLogFile(CDorrezoTime* pDay, bool bDownload)
    {
        CLogFileDownloader oDownloader = Viewer().m_oDownloader;
        if (bDownload)
        {
            oDownloader.DownloadAndDisplay(new DateTime(pDay->Value().Date.Ticks, DateTimeKind.Local).ToUniversalTime().Ticks);
        }
        else
        {
            oDownloader.Redisplay();
        }
    }

    /// <summary>
    /// Starts writing the range of the camera of window position nPos into sFileName: nFormat 1
    /// a REC file as recorded, otherwise a Motion-JPEG AVI at the export resolution (0 or less as
    /// recorded, 1 to 5 a quarter, half, three quarters, once and one and a half the recorded
    /// size) and JPEG quality. False when the position has no camera or the file can't be made.
    /// </summary>
    public bool StartExport(int nPos, CDorrezoTime* pStart, CDorrezoTime* pEnd, string sFileName, int nFormat, int nResolution, int nQuality)
    {
        return Viewer().StartExport(nPos, pStart->Value(), pEnd->Value(), sFileName, nFormat, nResolution, nQuality);
    }

    public void AbortExport()
    {
        Viewer().StopExport(true);
    }
}

/// <summary>
/// The managed side of CMultiPlaybackViewer.
/// </summary>
internal class CStandInPlaybackViewer
{
    public const int MAX_POS = 4;
    private const int TICK_INTERVAL = 250;
    private const int SKIP_SECONDS = 60;
    /// <summary>
    /// Most wall time one timer tick spends writing export frames.
    /// </summary>
    private const int EXPORT_SLICE = 150;
    private static readonly double[] m_dExportScale = { 1.0, 0.25, 0.5, 0.75, 1.0, 1.5 };

    public unsafe CMultiPlaybackViewer* m_pSelf;
    public unsafe CVideoCallback* m_pVideoCallback;
    public bool m_bConnected;
    public bool m_bAccessRefused;
    public List<string> m_oNames = new List<string>();
    public List<int> m_oCameraNos = new List<int>();
    /// <summary>
    /// The recorder and its recordings, or the REC files of a file or folder source.
    /// </summary>
    public CStandInRecorder m_oRecorder;
    public CStandInRecordings m_oRecordings;
    public List<CStandInRecFile> m_oFiles;
    public DateTime m_oTime = DateTime.Now;
    public CLogFileDownloader m_oDownloader;
    public string m_sLogFileName;

    private readonly int[] m_nPosCamera = { -1, -1, -1, -1 };
    private int m_nDirection = 1;
    private int m_nSpeed = 1;
    private bool m_bDirty;
    private System.Windows.Forms.Timer m_oTimer;
    private DateTime m_oLastTick;
    private readonly IntPtr[] m_pBuffers = new IntPtr[MAX_POS];
    private readonly int[] m_nBufferSizes = new int[MAX_POS];

    private IStandInExportFile m_oExport;
    private string m_sExportFileName;
    private int m_nExportCamIdx;
    private DateTime m_oExportTime;
    private DateTime m_oExportEnd;
    private int m_nExportPos;
    private int m_nExportWidth;
    private int m_nExportHeight;
    private int m_nExportQuality;
    private int m_nExportFrames;

    public unsafe void Open(stServerInfo* pServerInfo, stPlaybackCameraElement* pCameraElement, int nCameraCount)
    {
        string sAddress = new string(pServerInfo->sAddress);
        if (pServerInfo->nPort == 0)
        {
            OpenFiles(sAddress);
        }
        else
        {
            CStandInRecorder oRecorder = CStandInRecorder.Instance();
            CStandInUser oUser = null;
            if (oRecorder.Answers(sAddress, pServerInfo->nPort))
            {
                oUser = oRecorder.Authenticate(new string(pServerInfo->sUser), new string(pServerInfo->sPassword));
                m_bAccessRefused = oUser == null;
                m_bConnected = !m_bAccessRefused;
            }
            if (m_bConnected)
            {
                m_oRecorder = oRecorder;
                m_oRecordings = new CStandInRecordings();
                for (int i = 0; i < (nCameraCount > 0 ? nCameraCount : oRecorder.m_oCameras.Count); i++)
                {
                    int nCamNo = (nCameraCount > 0) ? pCameraElement[i].nCamNo : i;
                    if (oRecorder.Camera(nCamNo) != null && oUser.HasCameraRight("Playback", nCamNo))
                    {
                        m_oCameraNos.Add(nCamNo);
                        m_oNames.Add(oRecorder.Camera(nCamNo).m_sName);
                    }
                }
                m_oTime = DateTime.Now.AddMinutes(-5);
                m_bConnected = m_oNames.Count > 0;
            }
        }
        if (m_bConnected)
        {
            m_oLastTick = DateTime.Now;
            m_oTimer = new System.Windows.Forms.Timer();
            m_oTimer.Interval = TICK_INTERVAL;
            m_oTimer.Tick += new EventHandler(Timer_Tick);
            m_oTimer.Start();
        }
    }

    private void OpenFiles(string sPath)
    {
        List<string> oPaths = new List<string>();
        if (Directory.Exists(sPath))
        {
            oPaths.AddRange(Directory.GetFiles(sPath, "*.rec"));
            oPaths.Sort(StringComparer.OrdinalIgnoreCase);
        }
        else if (File.Exists(sPath))
        {
            oPaths.Add(sPath);
        }
        m_oFiles = new List<CStandInRecFile>();
        foreach (string s in oPaths)
        {
            CStandInRecFile o = CStandInRecFile.Open(s);
            if (o != null)
            {
                m_oFiles.Add(o);
                m_oNames.Add(o.m_sCameraName);
                m_oCameraNos.Add(-1);
            }
        }
        m_bConnected = m_oFiles.Count > 0;
        if (m_bConnected)
        {
            m_oTime = m_oFiles[0].First();
        }
    }

    public void Close()
    {
        if (m_oTimer != null)
        {
            m_oTimer.Stop();
            m_oTimer.Dispose();
            m_oTimer = null;
        }
        StopExport(true);
        // The download thread calls into the dialog on the UI thread: it is stopped, and waited
        // for while this thread keeps pumping, before it is disposed (which joins it).
        if (m_oDownloader != null)
        {
            m_oDownloader.Abort();
            while (m_oDownloader.bDownloading())
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            m_oDownloader.Dispose();
            m_oDownloader = null;
        }
        m_bConnected = false;
        for (int i = 0; i < MAX_POS; i++)
        {
            if (m_pBuffers[i] != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(m_pBuffers[i]);
                m_pBuffers[i] = IntPtr.Zero;
            }
        }
    }

    public bool HasPosition(int nPos)
    {
        return m_bConnected && nPos >= 0 && nPos < MAX_POS && m_nPosCamera[nPos] >= 0;
    }

    public void SetCamera(int nPos, int nCamIdx)
    {
        if (nPos >= 0 && nPos < MAX_POS)
        {
            m_nPosCamera[nPos] = (nCamIdx >= 0 && nCamIdx < m_oNames.Count) ? nCamIdx : -1;
            m_bDirty = true;
        }
    }

    public void Seek(DateTime oTime)
    {
        m_oTime = oTime;
        m_bDirty = true;
    }

    /// <summary>
    /// Module1.SendPlaybackCommand: play, pause, rewind and fast forward at nSpeed, skip back and forward.
    /// </summary>
    public void Command(EPlaybackCmd eCmd, int nSpeed)
    {
        switch (eCmd)
        {
            case EPlaybackCmd.CMD_PLAY:
                m_nDirection = 1;
                m_nSpeed = 1;
                break;
            case EPlaybackCmd.CMD_PAUSE:
                m_nSpeed = 0;
                break;
            case EPlaybackCmd.CMD_REWIND:
                m_nDirection = -1;
                m_nSpeed = Math.Max(1, nSpeed);
                break;
            case EPlaybackCmd.CMD_FAST_FORWARD:
                m_nDirection = 1;
                m_nSpeed = Math.Max(1, nSpeed);
                break;
            case EPlaybackCmd.CMD_SKIP_PREVIOUS:
                Seek(m_oTime.AddSeconds(-SKIP_SECONDS));
                break;
            case EPlaybackCmd.CMD_SKIP_NEXT:
                Seek(m_oTime.AddSeconds(SKIP_SECONDS));
                break;
        }
        m_oLastTick = DateTime.Now;
    }

    public bool HasRecording(int nCamIdx, DateTime oTime)
    {
        if (nCamIdx < 0 || nCamIdx >= m_oNames.Count)
        {
            return false;
        }
        return (m_oFiles != null) ? m_oFiles[nCamIdx].HasRecording(oTime) : m_oRecordings.HasRecording(m_oCameraNos[nCamIdx], oTime);
    }

    /// <summary>
    /// The camera's frame at a time, nWidth x nHeight; null where nothing was recorded.
    /// </summary>
    public Bitmap Frame(int nCamIdx, DateTime oTime, int nWidth, int nHeight)
    {
        if (!HasRecording(nCamIdx, oTime))
        {
            return null;
        }
        if (m_oFiles == null)
        {
            return m_oRecorder.DrawFrame(m_oCameraNos[nCamIdx], nWidth, nHeight, oTime);
        }
        using (Bitmap oFrame = m_oFiles[nCamIdx].Frame(oTime))
        {
            return (oFrame != null) ? new Bitmap(oFrame, Math.Max(1, nWidth), Math.Max(1, nHeight)) : null;
        }
    }

    private void Timer_Tick(object sender, EventArgs e)
    {
        DateTime oNow = DateTime.Now;
        if (m_nSpeed != 0)
        {
            m_oTime = m_oTime.AddMilliseconds((oNow - m_oLastTick).TotalMilliseconds * m_nSpeed * m_nDirection);
            m_bDirty = true;
        }
        m_oLastTick = oNow;
        if (m_bDirty)
        {
            m_bDirty = false;
            for (int nPos = 0; nPos < MAX_POS && m_bConnected; nPos++)
            {
                if (m_nPosCamera[nPos] >= 0)
                {
                    SendFrame(nPos);
                }
            }
        }
        if (m_oExport != null)
        {
            ExportSlice();
        }
    }

    private unsafe void SendFrame(int nPos)
    {
        long nUtcSyncTime = m_oTime.ToUniversalTime().Ticks;
        using (Bitmap oFrame = Frame(m_nPosCamera[nPos], m_oTime, CStandInRecordings.FRAME_WIDTH, CStandInRecordings.FRAME_HEIGHT))
        {
            if (oFrame == null)
            {
                Module1.VideoCallbackTrampoline(m_pVideoCallback, nPos, null, EExportStatus.EXPORT_NONE, 0L, nUtcSyncTime);
                return;
            }
            FrameInfo oInfo = new FrameInfo();
            oInfo.nWidth = oFrame.Width;
            oInfo.nHeight = oFrame.Height;
            oInfo.nStride = (oFrame.Width * 3 + 3) & ~3;
            oInfo.oTime.m_nTicks = m_oTime.Ticks;
            int nSize = oInfo.nStride * oInfo.nHeight;
            if (m_nBufferSizes[nPos] < nSize)
            {
                if (m_pBuffers[nPos] != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(m_pBuffers[nPos]);
                }
                m_pBuffers[nPos] = Marshal.AllocHGlobal(nSize);
                m_nBufferSizes[nPos] = nSize;
            }
            oInfo.pData = (byte*)m_pBuffers[nPos].ToPointer();
            CStandInPixels.CopyFrom(oFrame, oInfo.pData, oInfo.nStride);
            Module1.VideoCallbackTrampoline(m_pVideoCallback, nPos, &oInfo, EExportStatus.EXPORT_NONE, 0L, nUtcSyncTime);
        }
    }

    public bool StartExport(int nPos, DateTime oStart, DateTime oEnd, string sFileName, int nFormat, int nResolution, int nQuality)
    {
        if (!HasPosition(nPos) || m_oExport != null)
        {
            return false;
        }
        m_nExportPos = nPos;
        m_nExportCamIdx = m_nPosCamera[nPos];
        double dScale = (nFormat == 1 || nResolution < 0 || nResolution >= m_dExportScale.Length) ? 1.0 : m_dExportScale[nResolution];
        m_nExportWidth = (int)(CStandInRecordings.FRAME_WIDTH * dScale);
        m_nExportHeight = (int)(CStandInRecordings.FRAME_HEIGHT * dScale);
        m_nExportQuality = (nFormat == 1) ? 85 : nQuality;
        m_oExportTime = oStart;
        m_oExportEnd = oEnd;
        m_nExportFrames = 0;
        m_sExportFileName = sFileName;
        try
        {
            m_oExport = (nFormat == 1) ? (IStandInExportFile)new CStandInRecWriter(sFileName, m_oNames[m_nExportCamIdx]) : new CStandInAviWriter(sFileName, m_nExportWidth, m_nExportHeight);
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Ends the export; an aborted one or one without any frame leaves no file.
    /// </summary>
    public void StopExport(bool bAbort)
    {
        if (m_oExport == null)
        {
            return;
        }
        m_oExport.Dispose();
        m_oExport = null;
        if (bAbort || m_nExportFrames == 0)
        {
            File.Delete(m_sExportFileName);
        }
    }

    /// <summary>
    /// Writes the next frames of the export, then reports the time reached and the file size
    /// (at the end COMPLETED, or ERROR_NO_DATA when nothing in the range was recorded).
    /// </summary>
    private unsafe void ExportSlice()
    {
        DateTime oSliceEnd = DateTime.Now.AddMilliseconds(EXPORT_SLICE);
        FrameInfo oInfo = new FrameInfo();
        oInfo.oTime.m_nTicks = m_oExportTime.Ticks;
        while (m_oExportTime <= m_oExportEnd && DateTime.Now < oSliceEnd)
        {
            using (Bitmap oFrame = Frame(m_nExportCamIdx, m_oExportTime, m_nExportWidth, m_nExportHeight))
            {
                if (oFrame != null)
                {
                    m_oExport.Add(m_oExportTime, CStandInRecordings.Jpeg(oFrame, m_nExportQuality));
                    m_nExportFrames++;
                }
            }
            oInfo.oTime.m_nTicks = m_oExportTime.Ticks;
            m_oExportTime = m_oExportTime.AddSeconds(1);
        }
        long nSize = m_oExport.Length;
        EExportStatus eStatus = EExportStatus.IN_PROGRESS;
        if (m_oExportTime > m_oExportEnd)
        {
            eStatus = (m_nExportFrames > 0) ? EExportStatus.COMPLETED : EExportStatus.ERROR_NO_DATA;
            StopExport(false);
        }
        Module1.VideoCallbackTrampoline(m_pVideoCallback, m_nExportPos, &oInfo, eStatus, nSize, oInfo.oTime.GetUtcTime());
    }
}

/// <summary>
/// Copies between bitmaps and 24-bit frame buffers.
/// </summary>
internal static class CStandInPixels
{
    public static unsafe void CopyFrom(Bitmap oFrame, byte* pData, int nStride)
    {
        BitmapData oData = oFrame.LockBits(new Rectangle(0, 0, oFrame.Width, oFrame.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
        for (int y = 0; y < oFrame.Height; y++)
        {
            Buffer.MemoryCopy((byte*)oData.Scan0.ToPointer() + y * oData.Stride, pData + y * nStride, nStride, oFrame.Width * 3);
        }
        oFrame.UnlockBits(oData);
    }

    public static unsafe Bitmap ToBitmap(byte* pData, int nWidth, int nHeight, int nStride)
    {
        Bitmap oFrame = new Bitmap(nWidth, nHeight, PixelFormat.Format24bppRgb);
        BitmapData oData = oFrame.LockBits(new Rectangle(0, 0, nWidth, nHeight), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
        for (int y = 0; y < nHeight; y++)
        {
            Buffer.MemoryCopy(pData + y * nStride, (byte*)oData.Scan0.ToPointer() + y * oData.Stride, oData.Stride, nWidth * 3);
        }
        oFrame.UnlockBits(oData);
        return oFrame;
    }

    /// <summary>
    /// Shows a picture in a window (stretched over it); null leaves the window black.
    /// </summary>
    public static void Show(IntPtr hWnd, Image oImage)
    {
        Control oWindow = Control.FromHandle(hWnd);
        if (oWindow == null || oWindow.IsDisposed)
        {
            if (oImage != null)
            {
                oImage.Dispose();
            }
            return;
        }
        Image oOld = oWindow.BackgroundImage;
        oWindow.BackColor = Color.Black;
        oWindow.BackgroundImageLayout = ImageLayout.Stretch;
        oWindow.BackgroundImage = oImage;
        if (oOld != null)
        {
            oOld.Dispose();
        }
    }
}

/// <summary>
/// Paints frames or pictures into one window (Module1.SetVideoDisplayWindow sets the window, RepaintVideoDisplay repaints).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct CVideoDisplaySystem
{
    internal int m_nHandle;

    internal CStandInDisplay Display()
    {
        return (CStandInDisplay)CStandInHandles.Get(m_nHandle);
    }

    public static CVideoDisplaySystem* Create()
    {
        CVideoDisplaySystem* p = (CVideoDisplaySystem*)Marshal.AllocHGlobal(sizeof(CVideoDisplaySystem)).ToPointer();
        p->m_nHandle = CStandInHandles.Add(new CStandInDisplay());
        return p;
    }

    public static void Destroy(CVideoDisplaySystem* p)
    {
        if (p != null)
        {
            p->Display().Show(null);
            CStandInHandles.Remove(p->m_nHandle);
            Marshal.FreeHGlobal(new IntPtr(p));
        }
    }

    /// <summary>
    /// Shows a frame; null (nothing recorded) leaves the window black.
    /// </summary>
    public void DisplayFrame(FrameInfo* pFrame)
    {
        Display().Show(pFrame != null ? CStandInPixels.ToBitmap(pFrame->pData, pFrame->nWidth, pFrame->nHeight, pFrame->nStride) : null);
    }
}

internal class CStandInDisplay
{
    public IntPtr m_hWnd;
    /// <summary>
    /// What the window shows, kept to show it again in another window.
    /// </summary>
    private Bitmap m_oLast;

    public void Show(Bitmap oImage)
    {
        if (m_oLast != null)
        {
            m_oLast.Dispose();
        }
        m_oLast = oImage;
        Repaint();
    }

    public void Repaint()
    {
        if (m_hWnd != IntPtr.Zero)
        {
            CStandInPixels.Show(m_hWnd, m_oLast != null ? new Bitmap(m_oLast) : null);
        }
    }
}

/// <summary>
/// The screenshot of the image export: a picture, the part of it shown (zoomed and moved by
/// Module1.ResetScreenshotView ... MoveScreenshotLeft) and what it is painted into.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct CScreenshotToolsWrapper
{
    internal int m_nHandle;

    internal CStandInScreenshot Tools()
    {
        return (CStandInScreenshot)CStandInHandles.Get(m_nHandle);
    }

    public static CScreenshotToolsWrapper* Create()
    {
        CScreenshotToolsWrapper* p = (CScreenshotToolsWrapper*)Marshal.AllocHGlobal(sizeof(CScreenshotToolsWrapper)).ToPointer();
        p->m_nHandle = CStandInHandles.Add(new CStandInScreenshot());
        return p;
    }

    public static void Destroy(CScreenshotToolsWrapper* p)
    {
        if (p != null)
        {
            p->Tools().SetPicture(null, null);
            CStandInHandles.Remove(p->m_nHandle);
            Marshal.FreeHGlobal(new IntPtr(p));
        }
    }

    public bool HasPicture()
    {
        return Tools().m_oPicture != null;
    }

    /// <summary>
    /// The picture: a 24-bit frame, with sTimestamp written in its corner unless null; pData null
    /// leaves no picture. A picture of another size is shown whole again.
    /// </summary>
    public void SetPicture(byte* pData, int nWidth, int nHeight, int nStride, string sTimestamp)
    {
        Tools().SetPicture(pData != null ? CStandInPixels.ToBitmap(pData, nWidth, nHeight, nStride) : null, sTimestamp);
    }

    /// <summary>
    /// Size of the window the picture is painted into, which click and rectangle points are in.
    /// </summary>
    public void SetWindowSize(int nWidth, int nHeight)
    {
        Tools().m_oWindow = new Size(Math.Max(1, nWidth), Math.Max(1, nHeight));
    }

    public void Paint(CVideoDisplaySystem* pDisplay)
    {
        CStandInScreenshot o = Tools();
        pDisplay->Display().Show(o.m_oPicture != null ? o.Render(o.m_oWindow.Width, o.m_oWindow.Height) : null);
    }

    /// <summary>
    /// Writes the part shown as a JPEG of the export resolution (0 or less: that part's own
    /// pixels; 1 to 5 a quarter ... one and a half the picture's size) and quality.
    /// </summary>
    public bool SaveImage(string sFileName, int nResolution, int nQuality)
    {
        CStandInScreenshot o = Tools();
        if (o.m_oPicture == null)
        {
            return false;
        }
        double[] dScale = { 0.25, 0.5, 0.75, 1.0, 1.5 };
        int nWidth = (int)o.m_oView.Width;
        int nHeight = (int)o.m_oView.Height;
        if (nResolution >= 1 && nResolution <= dScale.Length)
        {
            nWidth = (int)(o.m_oPicture.Width * dScale[nResolution - 1]);
            nHeight = (int)(o.m_oPicture.Height * dScale[nResolution - 1]);
        }
        try
        {
            using (Bitmap oImage = o.Render(Math.Max(1, nWidth), Math.Max(1, nHeight)))
            {
                File.WriteAllBytes(sFileName, CStandInRecordings.Jpeg(oImage, nQuality));
            }
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// The part of the picture shown, in picture pixels.
    /// </summary>
    public RectangleF GetView()
    {
        return Tools().m_oView;
    }
}

internal class CStandInScreenshot
{
    /// <summary>
    /// Zoom step of zoom in and out, and share of the view a move shifts it by.
    /// </summary>
    private const float ZOOM_STEP = 1.5f;
    private const float MOVE_STEP = 0.25f;
    public Bitmap m_oPicture;
    public RectangleF m_oView;
    public Size m_oWindow = new Size(1, 1);

    public void SetPicture(Bitmap oPicture, string sTimestamp)
    {
        bool bSameSize = m_oPicture != null && oPicture != null && m_oPicture.Size == oPicture.Size;
        if (m_oPicture != null)
        {
            m_oPicture.Dispose();
        }
        m_oPicture = oPicture;
        if (oPicture != null && sTimestamp != null)
        {
            using (Graphics g = Graphics.FromImage(oPicture))
            using (Font oFont = new Font(FontFamily.GenericSansSerif, 12f))
            {
                SizeF oSize = g.MeasureString(sTimestamp, oFont);
                g.FillRectangle(Brushes.Black, 0, oPicture.Height - oSize.Height, oSize.Width, oSize.Height);
                g.DrawString(sTimestamp, oFont, Brushes.White, 0, oPicture.Height - oSize.Height);
            }
        }
        if (!bSameSize)
        {
            Reset();
        }
    }

    public void Reset()
    {
        m_oView = (m_oPicture != null) ? new RectangleF(0, 0, m_oPicture.Width, m_oPicture.Height) : RectangleF.Empty;
    }

    /// <summary>
    /// A point of the window in picture pixels.
    /// </summary>
    private PointF ToPicture(int nX, int nY)
    {
        return new PointF(m_oView.X + nX * m_oView.Width / m_oWindow.Width, m_oView.Y + nY * m_oView.Height / m_oWindow.Height);
    }

    /// <summary>
    /// Sets the view (in picture pixels), kept inside the picture and at least 8 pixels wide.
    /// </summary>
    private void SetView(float fX, float fY, float fWidth, float fHeight)
    {
        if (m_oPicture == null)
        {
            return;
        }
        fWidth = Math.Max(8f, Math.Min(m_oPicture.Width, fWidth));
        fHeight = Math.Max(8f, Math.Min(m_oPicture.Height, fHeight));
        fX = Math.Max(0f, Math.Min(m_oPicture.Width - fWidth, fX));
        fY = Math.Max(0f, Math.Min(m_oPicture.Height - fHeight, fY));
        m_oView = new RectangleF(fX, fY, fWidth, fHeight);
    }

    public void CenterOn(int nX, int nY)
    {
        PointF o = ToPicture(nX, nY);
        SetView(o.X - m_oView.Width / 2, o.Y - m_oView.Height / 2, m_oView.Width, m_oView.Height);
    }

    public void ZoomTo(int nX1, int nY1, int nX2, int nY2)
    {
        if (m_oPicture == null)
        {
            return;
        }
        PointF a = ToPicture(Math.Min(nX1, nX2), Math.Min(nY1, nY2));
        PointF b = ToPicture(Math.Max(nX1, nX2), Math.Max(nY1, nY2));
        // Grown around its centre to the picture's proportions, which zooming out then scales back.
        float fWidth = Math.Max(b.X - a.X, (b.Y - a.Y) * m_oPicture.Width / m_oPicture.Height);
        float fHeight = fWidth * m_oPicture.Height / m_oPicture.Width;
        SetView((a.X + b.X - fWidth) / 2, (a.Y + b.Y - fHeight) / 2, fWidth, fHeight);
    }

    /// <summary>
    /// Zooms by fFactor (above 1 in) around the view's centre.
    /// </summary>
    public void Zoom(float fFactor)
    {
        float fWidth = m_oView.Width / fFactor;
        float fHeight = m_oView.Height / fFactor;
        SetView(m_oView.X + (m_oView.Width - fWidth) / 2, m_oView.Y + (m_oView.Height - fHeight) / 2, fWidth, fHeight);
    }

    /// <summary>
    /// Moves the view by a share of its size (right and down positive).
    /// </summary>
    public void Move(float fX, float fY)
    {
        SetView(m_oView.X + fX * MOVE_STEP * m_oView.Width, m_oView.Y + fY * MOVE_STEP * m_oView.Height, m_oView.Width, m_oView.Height);
    }

    public void ZoomIn()
    {
        Zoom(ZOOM_STEP);
    }

    public void ZoomOut()
    {
        Zoom(1f / ZOOM_STEP);
    }

    public Bitmap Render(int nWidth, int nHeight)
    {
        Bitmap oImage = new Bitmap(nWidth, nHeight, PixelFormat.Format24bppRgb);
        using (Graphics g = Graphics.FromImage(oImage))
        {
            g.DrawImage(m_oPicture, new Rectangle(0, 0, nWidth, nHeight), m_oView, GraphicsUnit.Pixel);
        }
        return oImage;
    }
}

/// <summary>
/// The hour and minute preview of a viewer's camera: a frame in each hour cell of the preview
/// day and in each minute cell of its hour (Module1.UpdatePlaybackPreview draws them when the day, hour or camera
/// changed, and the hovered cell at its time; IsPlaybackPreviewBusy is never busy, the drawing is done at once).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct CPlaybackPreview
{
    internal int m_nHandle;

    internal CStandInPreview Preview()
    {
        return (CStandInPreview)CStandInHandles.Get(m_nHandle);
    }

    public static CPlaybackPreview* Create(CMultiPlaybackViewer* pViewer)
    {
        CStandInPreview o = new CStandInPreview();
        o.m_oViewer = pViewer->Viewer();
        CPlaybackPreview* p = (CPlaybackPreview*)Marshal.AllocHGlobal(sizeof(CPlaybackPreview)).ToPointer();
        p->m_nHandle = CStandInHandles.Add(o);
        return p;
    }

    public static void Destroy(CPlaybackPreview* p)
    {
        if (p != null)
        {
            CStandInHandles.Remove(p->m_nHandle);
            Marshal.FreeHGlobal(new IntPtr(p));
        }
    }

    public void SetHourWindow(int nHour, HWND__* hWnd)
    {
        Preview().m_hHours[nHour] = new IntPtr(hWnd);
        Preview().m_nDrawnCamIdx = -1;
    }

    public void SetMinuteWindow(int nMinute, HWND__* hWnd)
    {
        Preview().m_hMinutes[nMinute] = new IntPtr(hWnd);
        Preview().m_nDrawnCamIdx = -1;
    }

    public void SetCamera(int nCamIdx)
    {
        Preview().m_nCamIdx = nCamIdx;
    }
}

internal class CStandInPreview
{
    public CStandInPlaybackViewer m_oViewer;
    public IntPtr[] m_hHours = new IntPtr[24];
    public IntPtr[] m_hMinutes = new IntPtr[60];
    public int m_nCamIdx = -1;
    public int m_nDrawnCamIdx = -1;
    private DateTime m_oDrawnHour;
    private DateTime m_oScrolled;
    private bool m_bScrolledHours;
    public bool m_bClosed;

    /// <summary>
    /// Draws the cells for the hour of oPreviewTime when it or the camera changed.
    /// </summary>
    public void Update(DateTime oPreviewTime)
    {
        DateTime oHour = oPreviewTime.Date.AddHours(oPreviewTime.Hour);
        if (m_bClosed || m_nCamIdx < 0 || (m_nCamIdx == m_nDrawnCamIdx && oHour == m_oDrawnHour))
        {
            return;
        }
        bool bDay = m_nCamIdx != m_nDrawnCamIdx || oHour.Date != m_oDrawnHour.Date;
        m_nDrawnCamIdx = m_nCamIdx;
        m_oDrawnHour = oHour;
        m_oScrolled = DateTime.MinValue;
        for (int i = 0; i < 24 && bDay; i++)
        {
            Draw(m_hHours[i], oHour.Date.AddHours(i).AddMinutes(30));
        }
        for (int i = 0; i < 60; i++)
        {
            Draw(m_hMinutes[i], oHour.AddMinutes(i).AddSeconds(30));
        }
    }

    /// <summary>
    /// Draws the hovered cell of the drawn day (bHours) or hour at oTime when the hover moved.
    /// </summary>
    public void Scroll(DateTime oTime, bool bHours)
    {
        if (m_bClosed || m_nCamIdx < 0 || (oTime == m_oScrolled && bHours == m_bScrolledHours))
        {
            return;
        }
        m_oScrolled = oTime;
        m_bScrolledHours = bHours;
        if (bHours && oTime.Date == m_oDrawnHour.Date)
        {
            Draw(m_hHours[oTime.Hour], oTime);
        }
        else if (!bHours && oTime.Date.AddHours(oTime.Hour) == m_oDrawnHour)
        {
            Draw(m_hMinutes[oTime.Minute], oTime);
        }
    }

    private void Draw(IntPtr hWnd, DateTime oTime)
    {
        Control oCell = Control.FromHandle(hWnd);
        if (oCell != null)
        {
            CStandInPixels.Show(hWnd, m_oViewer.Frame(m_nCamIdx, oTime, Math.Max(16, oCell.Width), Math.Max(16, oCell.Height)));
        }
    }
}
