/*
 * Stand-in for the recorder server the client connects to. Its cameras (name, PTZ or fixed, PTZ
 * position, manual mode, presets), alarm inputs and outputs, users and their rights, licence and
 * meters live in recorder.ini (CStandInIniFile.StateFolder()); the file is read once and written
 * back whenever the recorder's state changes. The recorder answers only at the address and port
 * of its [Recorder] section, which must be this machine. It is unregistered: its trial of
 * TRIAL_DAYS days counts from the day the file was first written (stored there as FirstWritten
 * on that first write), after which the licence is expired; activation and licence removal
 * always fail. Video frames are pictures it draws: the camera name, the time and, for PTZ
 * cameras, the position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;

internal class CStandInCamera
{
    public string m_sName;
    public bool m_bPtz;
    public int m_nFps;
    public int m_nBitrateKbps;
    public float m_fPan;
    public float m_fTilt;
    public float m_fZoom;
    public bool m_bManual;
    public string m_sLastAction = "";
    public List<string> m_oPresetNames = new List<string>();
    public List<float[]> m_oPresetPositions = new List<float[]>();
    /// <summary>
    /// Direction code of the move in progress (PtzControl's 1 to 10), 0 when still.
    /// </summary>
    public int m_nMoveCode;
    public DateTime m_oMoveStart;
}

internal class CStandInUser
{
    public string m_sName;
    public string m_sPassword;
    public HashSet<string> m_oRights = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Cameras the per-camera rights apply to; null for every camera.
    /// </summary>
    public HashSet<int> m_oCameras;
    /// <summary>
    /// The rights of the account's camera flags 1 to 8 (flag 0 is the camera list), and the
    /// cameras each holds on (CameraFlagsN, a hex mask per flag); null without the flags.
    /// </summary>
    public static readonly string[] CAMERA_RIGHTS = { null, "Ptz", "Zone", "Schedule", "Preset", "Tour", "Alarm", "Profile", "Playback" };
    public ulong[] m_nCameraFlags;

    public bool HasRight(string sRight)
    {
        return m_oRights.Contains(sRight);
    }

    public bool HasCameraRight(string sRight, int nCamera)
    {
        int nFlag = Array.IndexOf(CAMERA_RIGHTS, sRight);
        return m_oRights.Contains(sRight) && nCamera >= 0 && (m_oCameras == null || m_oCameras.Contains(nCamera))
            && (m_nCameraFlags == null || nFlag < 0 || nCamera >= 64 || ((m_nCameraFlags[nFlag] >> nCamera) & 1UL) != 0);
    }
}

internal class CStandInRecorder
{
    public const int TRIAL_DAYS = 30;
    public const string FILE_NAME = "recorder.ini";
    /// <summary>
    /// Licence states as MainDlg2.SetLicenseState reads them.
    /// </summary>
    public const int LICENSE_TRIAL = 0;
    public const int LICENSE_EXPIRED = 2;
    private const float PTZ_SPEED = 20f;

    private static CStandInRecorder m_oInstance;
    private static readonly object m_oLock = new object();

    private readonly CStandInIniFile m_oIni;
    public string m_sName;
    public string m_sAddress;
    public int m_nPort;
    public int m_nVersion;
    public bool m_bWizardDone;
    public DateTime m_oFirstWritten;
    public List<CStandInCamera> m_oCameras = new List<CStandInCamera>();
    public List<CStandInUser> m_oUsers = new List<CStandInUser>();
    public List<string> m_oInputNames = new List<string>();
    public List<string> m_oOutputNames = new List<string>();
    public List<bool> m_oOutputReliability = new List<bool>();
    public uint m_nInputStates;
    public uint m_nOutputStates;
    public int m_nMemoryUsage;
    public int m_nCpuUsage;
    public int m_nDiskCapacityGB;
    public int m_nDiskUsedGB;
    public int m_nNetworkCapacityKbps;
    public int m_nMaxTotalFps;

    /// <summary>
    /// The recorder of this machine, read from its file on first use.
    /// </summary>
    /// <summary>
    /// Time of the last write of recorder.ini that this process has read or made.
    /// </summary>
    private static DateTime m_oLoadedWriteTime;

    private static string StatePath()
    {
        return Path.Combine(CStandInIniFile.StateFolder(), FILE_NAME);
    }

    public static CStandInRecorder Instance()
    {
        lock (m_oLock)
        {
            // The configurator, another process, may have saved the recorder's state since.
            if (m_oInstance == null || File.GetLastWriteTimeUtc(StatePath()) != m_oLoadedWriteTime)
            {
                m_oInstance = new CStandInRecorder();
                m_oLoadedWriteTime = File.GetLastWriteTimeUtc(StatePath());
            }
            return m_oInstance;
        }
    }

    /// <summary>
    /// Forgets the loaded state, so the next Instance reads the file again (a restart of the
    /// recorder).
    /// </summary>
    public static void Reload()
    {
        lock (m_oLock)
        {
            m_oInstance = null;
        }
    }

    private CStandInRecorder()
    {
        m_oIni = new CStandInIniFile(FILE_NAME);
        m_sName = m_oIni.Read("Recorder", "Name", "Recorder");
        m_sAddress = m_oIni.Read("Recorder", "Address", "127.0.0.1");
        m_nPort = m_oIni.ReadInt("Recorder", "Port", 9393);
        m_nVersion = m_oIni.ReadInt("Recorder", "Version", 4400);
        m_bWizardDone = m_oIni.ReadBool("Recorder", "WizardDone", true);
        m_nMemoryUsage = m_oIni.ReadInt("Meters", "MemoryUsage", 0);
        m_nCpuUsage = m_oIni.ReadInt("Meters", "CpuUsage", 0);
        m_nDiskCapacityGB = m_oIni.ReadInt("Meters", "DiskCapacityGB", 1);
        m_nDiskUsedGB = m_oIni.ReadInt("Meters", "DiskUsedGB", 0);
        m_nNetworkCapacityKbps = m_oIni.ReadInt("Meters", "NetworkCapacityKbps", 1);
        m_nMaxTotalFps = m_oIni.ReadInt("Meters", "MaxTotalFps", 1);

        int nCount = m_oIni.ReadInt("Cameras", "Count", 0);
        for (int i = 0; i < nCount; i++)
        {
            string s = "Camera" + i;
            CStandInCamera o = new CStandInCamera();
            o.m_sName = m_oIni.Read(s, "Name", "Camera " + (i + 1));
            o.m_bPtz = string.Equals(m_oIni.Read(s, "Type", "Fixed"), "PTZ", StringComparison.OrdinalIgnoreCase);
            o.m_nFps = m_oIni.ReadInt(s, "Fps", 0);
            o.m_nBitrateKbps = m_oIni.ReadInt(s, "BitrateKbps", 0);
            o.m_fPan = m_oIni.ReadFloat(s, "Pan", 0f);
            o.m_fTilt = m_oIni.ReadFloat(s, "Tilt", 0f);
            o.m_fZoom = m_oIni.ReadFloat(s, "Zoom", 0f);
            o.m_bManual = m_oIni.ReadBool(s, "Manual", false);
            o.m_sLastAction = m_oIni.Read(s, "LastAction", "");
            // Presets=Name:pan:tilt:zoom|Name:pan:tilt:zoom
            foreach (string sPreset in m_oIni.Read(s, "Presets", "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] oParts = sPreset.Split(':');
                float[] oPos = new float[3];
                for (int n = 0; n < 3; n++)
                {
                    if (oParts.Length > n + 1)
                    {
                        float.TryParse(oParts[n + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out oPos[n]);
                    }
                }
                o.m_oPresetNames.Add(oParts[0].Trim());
                o.m_oPresetPositions.Add(oPos);
            }
            m_oCameras.Add(o);
        }

        int nUsers = m_oIni.ReadInt("Users", "Count", 0);
        for (int i = 0; i < nUsers; i++)
        {
            CStandInUser o = new CStandInUser();
            o.m_sName = m_oIni.Read("Users", "User" + i, "");
            o.m_sPassword = m_oIni.Read("Users", "Password" + i, "");
            foreach (string sRight in m_oIni.Read("Users", "Rights" + i, "").Split(','))
            {
                if (sRight.Trim().Length > 0)
                {
                    o.m_oRights.Add(sRight.Trim());
                }
            }
            string sCameras = m_oIni.Read("Users", "Cameras" + i, "all");
            if (!string.Equals(sCameras, "all", StringComparison.OrdinalIgnoreCase))
            {
                o.m_oCameras = new HashSet<int>();
                foreach (string sCam in sCameras.Split(','))
                {
                    int n;
                    if (int.TryParse(sCam.Trim(), out n))
                    {
                        o.m_oCameras.Add(n);
                    }
                }
            }
            string[] sFlags = m_oIni.Read("Users", "CameraFlags" + i, "").Split(',');
            if (sFlags.Length == CStandInUser.CAMERA_RIGHTS.Length)
            {
                o.m_nCameraFlags = Array.ConvertAll(sFlags, s => { ulong n; ulong.TryParse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out n); return n; });
            }
            m_oUsers.Add(o);
        }

        int nInputs = m_oIni.ReadInt("AlarmInputs", "Count", 0);
        for (int i = 0; i < nInputs; i++)
        {
            m_oInputNames.Add(m_oIni.Read("AlarmInputs", "Name" + i, "Input " + (i + 1)));
        }
        m_nInputStates = (uint)m_oIni.ReadInt("AlarmInputs", "States", 0);
        int nOutputs = m_oIni.ReadInt("AlarmOutputs", "Count", 0);
        for (int i = 0; i < nOutputs; i++)
        {
            m_oOutputNames.Add(m_oIni.Read("AlarmOutputs", "Name" + i, "Output " + (i + 1)));
            m_oOutputReliability.Add(m_oIni.ReadBool("AlarmOutputs", "Reliability" + i, false));
        }
        m_nOutputStates = (uint)m_oIni.ReadInt("AlarmOutputs", "States", 0);

        // The trial starts the day the state file is first written.
        string sFirst = m_oIni.Read("Recorder", "FirstWritten", "");
        if (!DateTime.TryParseExact(sFirst, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out m_oFirstWritten))
        {
            m_oFirstWritten = DateTime.Today;
            Save();
        }
        CStandInTalkbackService.Listen(this);
    }

    /// <summary>
    /// Writes the state back to recorder.ini.
    /// </summary>
    public void Save()
    {
        lock (m_oLock)
        {
            // Read again first: the configurator, another process, writes the same file.
            bool bLoaded = File.GetLastWriteTimeUtc(StatePath()) == m_oLoadedWriteTime;
            CStandInIniFile oIni = new CStandInIniFile(FILE_NAME);
            oIni.Write("Recorder", "FirstWritten", m_oFirstWritten.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            for (int i = 0; i < m_oCameras.Count; i++)
            {
                string s = "Camera" + i;
                CStandInCamera o = m_oCameras[i];
                oIni.Write(s, "Pan", o.m_fPan);
                oIni.Write(s, "Tilt", o.m_fTilt);
                oIni.Write(s, "Zoom", o.m_fZoom);
                oIni.Write(s, "Manual", o.m_bManual);
                oIni.Write(s, "LastAction", o.m_sLastAction);
            }
            oIni.Write("AlarmOutputs", "States", (int)m_nOutputStates);
            oIni.Save();
            // What another process wrote since the last read stays to be read again.
            if (bLoaded)
            {
                m_oLoadedWriteTime = File.GetLastWriteTimeUtc(StatePath());
            }
        }
    }

    /// <summary>
    /// True when the address names this machine and the recorder's own address, and the port is
    /// its port.
    /// </summary>
    public bool Answers(string sAddress, int nPort)
    {
        if (nPort != m_nPort)
        {
            return false;
        }
        return IsThisMachine(sAddress) && IsThisMachine(m_sAddress);
    }

    private static bool IsThisMachine(string sAddress)
    {
        if (string.IsNullOrEmpty(sAddress))
        {
            return false;
        }
        if (string.Equals(sAddress, "localhost", StringComparison.OrdinalIgnoreCase) || string.Equals(sAddress, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
        {
            return true;
        }
        IPAddress oAddress;
        return IPAddress.TryParse(sAddress, out oAddress) && IPAddress.IsLoopback(oAddress);
    }

    public CStandInUser Authenticate(string sUser, string sPassword)
    {
        foreach (CStandInUser o in m_oUsers)
        {
            if (string.Equals(o.m_sName, sUser, StringComparison.OrdinalIgnoreCase) && o.m_sPassword == sPassword)
            {
                return o;
            }
        }
        return null;
    }

    public CStandInCamera Camera(int nCamera)
    {
        return (nCamera >= 0 && nCamera < m_oCameras.Count) ? m_oCameras[nCamera] : null;
    }

    /// <summary>
    /// Licence state and days left of the trial (0 once expired); a first write later than today
    /// counts as expired.
    /// </summary>
    public int LicenseState(out int nDaysLeft)
    {
        nDaysLeft = TRIAL_DAYS - (int)(DateTime.Today - m_oFirstWritten.Date).TotalDays;
        if (nDaysLeft <= 0 || nDaysLeft > TRIAL_DAYS)
        {
            nDaysLeft = 0;
            return LICENSE_EXPIRED;
        }
        return LICENSE_TRIAL;
    }

    /// <summary>
    /// Activation by key: this recorder has no licence server to ask, so it always fails.
    /// </summary>
    public bool Activate(string sKey)
    {
        return false;
    }

    /// <summary>
    /// Licence removal: there is no licence to remove, so it always fails.
    /// </summary>
    public bool RemoveLicense()
    {
        return false;
    }

    #region PTZ

    private static float Clamp(float f, float fMin, float fMax)
    {
        return Math.Max(fMin, Math.Min(fMax, f));
    }

    /// <summary>
    /// Brings the position of a moving camera up to now.
    /// </summary>
    private static void Advance(CStandInCamera o)
    {
        if (o.m_nMoveCode == 0)
        {
            return;
        }
        DateTime oNow = DateTime.Now;
        float fStep = (float)(oNow - o.m_oMoveStart).TotalSeconds * PTZ_SPEED;
        o.m_oMoveStart = oNow;
        // 1 up, 2 up-right, 3 right, 4 down-right, 5 down, 6 down-left, 7 left, 8 up-left.
        int[] nPanSign = { 0, 0, 1, 1, 1, 0, -1, -1, -1 };
        int[] nTiltSign = { 0, 1, 1, 0, -1, -1, -1, 0, 1 };
        if (o.m_nMoveCode >= 1 && o.m_nMoveCode <= 8)
        {
            o.m_fPan = Clamp(o.m_fPan + (nPanSign[o.m_nMoveCode] * fStep), -180f, 180f);
            o.m_fTilt = Clamp(o.m_fTilt + (nTiltSign[o.m_nMoveCode] * fStep), -90f, 90f);
        }
        else if (o.m_nMoveCode == 9)
        {
            o.m_fZoom = Clamp(o.m_fZoom + fStep, 0f, 100f);
        }
        else if (o.m_nMoveCode == 10)
        {
            o.m_fZoom = Clamp(o.m_fZoom - fStep, 0f, 100f);
        }
    }

    public bool PtzStart(int nCamera, int nCode)
    {
        CStandInCamera o = Camera(nCamera);
        if (o == null || !o.m_bPtz || nCode < 1 || nCode > 10)
        {
            return false;
        }
        Advance(o);
        o.m_nMoveCode = nCode;
        o.m_oMoveStart = DateTime.Now;
        return true;
    }

    public bool PtzStop(int nCamera)
    {
        CStandInCamera o = Camera(nCamera);
        if (o == null || o.m_nMoveCode == 0)
        {
            return false;
        }
        Advance(o);
        o.m_nMoveCode = 0;
        Save();
        return true;
    }

    /// <summary>
    /// Moves by a joystick deflection (-100 to 100 per axis) held for one step.
    /// </summary>
    public bool PtzMoveBy(int nCamera, float fPan, float fTilt, float fZoom)
    {
        CStandInCamera o = Camera(nCamera);
        if (o == null || !o.m_bPtz)
        {
            return false;
        }
        Advance(o);
        o.m_fPan = Clamp(o.m_fPan + fPan, -180f, 180f);
        o.m_fTilt = Clamp(o.m_fTilt + fTilt, -90f, 90f);
        o.m_fZoom = Clamp(o.m_fZoom + fZoom, 0f, 100f);
        Save();
        return true;
    }

    public bool PtzAbsolute(int nCamera, float fPan, float fTilt, float fZoom, bool bPan, bool bTilt, bool bZoom)
    {
        CStandInCamera o = Camera(nCamera);
        if (o == null || !o.m_bPtz)
        {
            return false;
        }
        o.m_nMoveCode = 0;
        if (bPan)
        {
            o.m_fPan = Clamp(fPan, -180f, 180f);
        }
        if (bTilt)
        {
            o.m_fTilt = Clamp(fTilt, -90f, 90f);
        }
        if (bZoom)
        {
            o.m_fZoom = Clamp(fZoom, 0f, 100f);
        }
        Save();
        return true;
    }

    public bool CallPreset(int nCamera, int nPreset)
    {
        CStandInCamera o = Camera(nCamera);
        if (o == null || !o.m_bPtz || nPreset < 0 || nPreset >= o.m_oPresetNames.Count)
        {
            return false;
        }
        float[] oPos = o.m_oPresetPositions[nPreset];
        o.m_nMoveCode = 0;
        o.m_fPan = oPos[0];
        o.m_fTilt = oPos[1];
        o.m_fZoom = oPos[2];
        o.m_sLastAction = o.m_oPresetNames[nPreset] + " Preset Call";
        Save();
        return true;
    }

    public bool SetManual(int nCamera, bool bManual)
    {
        CStandInCamera o = Camera(nCamera);
        if (o == null || !o.m_bPtz)
        {
            return false;
        }
        o.m_bManual = bManual;
        Save();
        return true;
    }

    /// <summary>
    /// Current position of a camera, including a move in progress.
    /// </summary>
    public void PtzPosition(int nCamera, out float fPan, out float fTilt, out float fZoom)
    {
        CStandInCamera o = Camera(nCamera);
        fPan = fTilt = fZoom = 0f;
        if (o != null)
        {
            Advance(o);
            fPan = o.m_fPan;
            fTilt = o.m_fTilt;
            fZoom = o.m_fZoom;
        }
    }

    #endregion

    /// <summary>
    /// Switches an alarm output; false for an output the recorder does not have.
    /// </summary>
    public bool SetOutput(int nOutput, bool bOn)
    {
        if (nOutput < 0 || nOutput >= m_oOutputNames.Count || nOutput >= 32)
        {
            return false;
        }
        if (bOn)
        {
            m_nOutputStates |= (1u << nOutput);
        }
        else
        {
            m_nOutputStates &= ~(1u << nOutput);
        }
        Save();
        return true;
    }

    #region Meters

    public int NetworkUsagePercent()
    {
        int nKbps = 0;
        foreach (CStandInCamera o in m_oCameras)
        {
            nKbps += o.m_nBitrateKbps;
        }
        return Math.Min(100, (int)((100L * nKbps) / Math.Max(1, m_nNetworkCapacityKbps)));
    }

    public int DiskUsagePercent()
    {
        return Math.Min(100, (100 * m_nDiskUsedGB) / Math.Max(1, m_nDiskCapacityGB));
    }

    public int FpsLoadPercent()
    {
        int nFps = 0;
        foreach (CStandInCamera o in m_oCameras)
        {
            nFps += o.m_nFps;
        }
        return Math.Min(100, (100 * nFps) / Math.Max(1, m_nMaxTotalFps));
    }

    #endregion

    /// <summary>
    /// One frame of a camera as the recorder would send it: the camera name, the time and, for a
    /// PTZ camera, its position, over a dark background.
    /// </summary>
    public Bitmap DrawFrame(int nCamera, int nWidth, int nHeight, DateTime oTime)
    {
        CStandInCamera o = Camera(nCamera);
        Bitmap oFrame = new Bitmap(Math.Max(16, nWidth), Math.Max(16, nHeight));
        using (Graphics g = Graphics.FromImage(oFrame))
        using (Font oFont = new Font(FontFamily.GenericSansSerif, Math.Max(7f, Math.Min(oFrame.Height / 12f, 16f))))
        {
            g.Clear(Color.FromArgb(24, 32 + (nCamera * 37) % 64, 48));
            string sText = (o != null ? o.m_sName : "") + "\n" + oTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (o != null && o.m_bPtz)
            {
                float fPan, fTilt, fZoom;
                PtzPosition(nCamera, out fPan, out fTilt, out fZoom);
                sText += string.Format(CultureInfo.InvariantCulture, "\nPTZ {0:0} / {1:0} / {2:0}", fPan, fTilt, fZoom);
            }
            g.DrawString(sText, oFont, Brushes.White, 6f, 6f);
        }
        return oFrame;
    }
}
