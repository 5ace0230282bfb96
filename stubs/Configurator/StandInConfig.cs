/*
 * Stand-in for the recorder's configuration records that the configurator edits, kept in the
 * stand-in recorder's own file (recorder.ini, CStandInIniFile.StateFolder()): each camera's name
 * and type in the recorder's [CameraN] sections and [Cameras] Count (what the client shows), its
 * other settings (ID, connection, protocol, network, serial, stream, PTZ mode, licence kind, video
 * adjust per pattern, wizard home position and its name) in [ConfigCameraN], the video adjust
 * pattern names in [ConfigVideoAdjust] and the wizard's data (recording mode, excluded drives,
 * network drives, done) in
 * [ConfigWizard] and [Recorder] WizardDone; the records of the recording, schedule, preset, tour
 * and profile dialogs are CameraPlanRecords'. A configuration is read whole when a session opens and
 * written whole by a save; the recorder then reads its file again (a restart). One configuration
 * session at a time: its holder is kept in recorder.session beside the file (process id and
 * session id); a holder whose process still runs makes the configuration "in use" until it closes
 * or another session takes it over.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;

/// <summary>
/// One camera's configuration record.
/// </summary>
internal class CStandInCameraConfig
{
    public string m_sName = "";
    /// <summary>
    /// ECamType: 0 none, 1 PTZ (C_MOBILE), 2 fixed (DORREZO_STATIC), a thermal camera being a
    /// fixed one with m_bThermal.
    /// </summary>
    public byte m_nType;
    public bool m_bThermal;
    public int m_nCameraID = 1;
    /// <summary>
    /// ECamConnectionTypeX: 0 network, 1 serial line (an analog camera through a network server).
    /// </summary>
    public byte m_nConnection;
    /// <summary>
    /// Brand, model and protocol ids of the four kinds: PTZ network, PTZ analog, fixed network,
    /// fixed analog.
    /// </summary>
    public int[] m_nProtocol = new int[12];
    public string m_sAddress = "";
    public int m_nPort = 80;
    public int m_nDataPort = 4000;
    public string m_sUsername = "";
    public string m_sPassword = "";
    public string m_sRtspUrl = "";
    public int m_nStreamProfile;
    public int m_nSerialPort;
    public int m_nBaudRate = 4;
    public int m_nDataBits = 3;
    public int m_nParity = 2;
    public int m_nStopBits;
    public int m_nFlowControl = 2;
    public int m_nPtzMode;
    public int m_nTrackingType;
    /// <summary>
    /// Brightness, contrast and saturation of each video adjust pattern.
    /// </summary>
    public List<int[]> m_oVideoAdjust = new List<int[]>();
    public bool m_bHomeSet;
    public float[] m_fHome = new float[3];
    public string m_sHomeName = "";

    public int[] VideoAdjust(int nPattern)
    {
        while (m_oVideoAdjust.Count <= nPattern)
        {
            m_oVideoAdjust.Add(new int[] { 50, 50, 75 });
        }
        return m_oVideoAdjust[nPattern];
    }

    public CStandInCameraConfig Clone()
    {
        CStandInCameraConfig o = (CStandInCameraConfig)MemberwiseClone();
        o.m_nProtocol = (int[])m_nProtocol.Clone();
        o.m_fHome = (float[])m_fHome.Clone();
        o.m_oVideoAdjust = new List<int[]>();
        foreach (int[] n in m_oVideoAdjust)
        {
            o.m_oVideoAdjust.Add((int[])n.Clone());
        }
        return o;
    }
}

/// <summary>
/// The configuration of one recorder as a session holds it (CConfigServerSystem's content).
/// </summary>
internal partial class CStandInConfig
{
    public const int MAX_CAMERAS = 64;
    public const string SESSION_FILE_NAME = "recorder.session";

    public int m_nCameraCount;
    public CStandInCameraConfig[] m_oCameras = new CStandInCameraConfig[MAX_CAMERAS];
    public List<string> m_oVideoAdjustPatterns = new List<string>();
    public bool m_bWizardDone;
    public int m_nRecordingMode;
    public List<string> m_oExcludedDrives = new List<string>();
    public List<string> m_oNetworkDrives = new List<string>();

    public CStandInConfig()
    {
        for (int i = 0; i < MAX_CAMERAS; i++)
        {
            m_oCameras[i] = new CStandInCameraConfig();
        }
    }

    /// <summary>
    /// The record of camera nCamNo; no camera (-1) gets a blank record of its own, which no save
    /// writes.
    /// </summary>
    public CStandInCameraConfig Camera(int nCamNo)
    {
        return (nCamNo < 0) ? new CStandInCameraConfig() : m_oCameras[Math.Min(MAX_CAMERAS - 1, nCamNo)];
    }

    public void CopyTo(CStandInConfig oOther)
    {
        oOther.m_nCameraCount = m_nCameraCount;
        for (int i = 0; i < MAX_CAMERAS; i++)
        {
            oOther.m_oCameras[i] = m_oCameras[i].Clone();
        }
        oOther.m_oVideoAdjustPatterns = new List<string>(m_oVideoAdjustPatterns);
        oOther.m_bWizardDone = m_bWizardDone;
        oOther.m_nRecordingMode = m_nRecordingMode;
        oOther.m_oExcludedDrives = new List<string>(m_oExcludedDrives);
        oOther.m_oNetworkDrives = new List<string>(m_oNetworkDrives);
        CopyPlansTo(oOther);
        CopySystemTo(oOther);
        CopyAnalysisTo(oOther);
    }

    #region Recorder file

    private static string Ints(IEnumerable<int> oValues)
    {
        return string.Join(",", oValues);
    }

    private static int[] ParseInts(string s, int nCount)
    {
        int[] n = new int[nCount];
        string[] oParts = s.Split(',');
        for (int i = 0; i < nCount && i < oParts.Length; i++)
        {
            int.TryParse(oParts[i], out n[i]);
        }
        return n;
    }

    private static byte TypeFromText(string sType)
    {
        switch (sType.ToUpperInvariant())
        {
            case "PTZ": return 1;
            case "FIXED": return 2;
            case "THERMAL": return 2;
            default: return 0;
        }
    }

    private static string TypeText(byte nType, bool bThermal)
    {
        switch (nType)
        {
            case 1: return "PTZ";
            case 2: return bThermal ? "Thermal" : "Fixed";
            default: return "None";
        }
    }

    /// <summary>
    /// Reads the recorder's configuration from its file.
    /// </summary>
    public static CStandInConfig Load()
    {
        CStandInIniFile oIni = new CStandInIniFile(CStandInRecorder.FILE_NAME);
        CStandInConfig o = new CStandInConfig();
        o.m_nCameraCount = Math.Min(MAX_CAMERAS, oIni.ReadInt("Cameras", "Count", 0));
        for (int i = 0; i < MAX_CAMERAS; i++)
        {
            CStandInCameraConfig c = o.m_oCameras[i];
            string s = "Camera" + i;
            string sc = "ConfigCamera" + i;
            c.m_sName = oIni.Read(s, "Name", "Camera " + (i + 1));
            string sType = oIni.Read(s, "Type", "Fixed");
            c.m_nType = (i < o.m_nCameraCount) ? TypeFromText(sType) : (byte)0;
            c.m_bThermal = string.Equals(sType, "Thermal", StringComparison.OrdinalIgnoreCase);
            c.m_nCameraID = oIni.ReadInt(sc, "CameraID", i + 1);
            c.m_nConnection = (byte)oIni.ReadInt(sc, "Connection", 0);
            c.m_nProtocol = ParseInts(oIni.Read(sc, "Protocol", ""), 12);
            c.m_sAddress = oIni.Read(sc, "Address", "");
            c.m_nPort = oIni.ReadInt(sc, "Port", 80);
            c.m_nDataPort = oIni.ReadInt(sc, "DataPort", 4000);
            c.m_sUsername = oIni.Read(sc, "Username", "");
            c.m_sPassword = oIni.Read(sc, "Password", "");
            c.m_sRtspUrl = oIni.Read(sc, "RtspUrl", "");
            c.m_nStreamProfile = oIni.ReadInt(sc, "StreamProfile", 0);
            int[] nSerial = ParseInts(oIni.Read(sc, "Serial", "0,4,3,2,0,2"), 6);
            c.m_nSerialPort = nSerial[0];
            c.m_nBaudRate = nSerial[1];
            c.m_nDataBits = nSerial[2];
            c.m_nParity = nSerial[3];
            c.m_nStopBits = nSerial[4];
            c.m_nFlowControl = nSerial[5];
            c.m_nPtzMode = oIni.ReadInt(sc, "PtzMode", 0);
            c.m_nTrackingType = oIni.ReadInt(sc, "TrackingType", 0);
            // VideoAdjust=b,c,s|b,c,s per pattern
            foreach (string sPattern in oIni.Read(sc, "VideoAdjust", "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                c.m_oVideoAdjust.Add(ParseInts(sPattern, 3));
            }
            string sHome = oIni.Read(sc, "Home", "");
            c.m_sHomeName = oIni.Read(sc, "HomeName", "");
            c.m_bHomeSet = sHome.Length > 0;
            string[] oHome = sHome.Split(':');
            for (int n = 0; n < 3 && n < oHome.Length; n++)
            {
                float.TryParse(oHome[n], NumberStyles.Float, CultureInfo.InvariantCulture, out c.m_fHome[n]);
            }
        }
        o.m_oVideoAdjustPatterns.AddRange(oIni.Read("ConfigVideoAdjust", "Patterns", "Default").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
        o.m_bWizardDone = oIni.ReadBool("Recorder", "WizardDone", true);
        o.m_nRecordingMode = oIni.ReadInt("ConfigWizard", "RecordingMode", 0);
        o.m_oExcludedDrives.AddRange(oIni.Read("ConfigWizard", "ExcludedDrives", "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
        o.m_oNetworkDrives.AddRange(oIni.Read("ConfigWizard", "NetworkDrives", "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
        o.LoadPlans(oIni);
        o.LoadSystem(oIni);
        o.LoadAnalysis(oIni);
        return o;
    }

    /// <summary>
    /// Writes the configuration into the recorder's file, then has the recorder read it again.
    /// </summary>
    public void Save()
    {
        CStandInIniFile oIni = new CStandInIniFile(CStandInRecorder.FILE_NAME);
        oIni.Write("Cameras", "Count", m_nCameraCount);
        for (int i = 0; i < MAX_CAMERAS; i++)
        {
            CStandInCameraConfig c = m_oCameras[i];
            string s = "Camera" + i;
            string sc = "ConfigCamera" + i;
            if (i >= m_nCameraCount)
            {
                continue;
            }
            oIni.Write(s, "Name", c.m_sName);
            oIni.Write(s, "Type", TypeText(c.m_nType, c.m_bThermal));
            oIni.Write(sc, "CameraID", c.m_nCameraID);
            oIni.Write(sc, "Connection", c.m_nConnection);
            oIni.Write(sc, "Protocol", Ints(c.m_nProtocol));
            oIni.Write(sc, "Address", c.m_sAddress);
            oIni.Write(sc, "Port", c.m_nPort);
            oIni.Write(sc, "DataPort", c.m_nDataPort);
            oIni.Write(sc, "Username", c.m_sUsername);
            oIni.Write(sc, "Password", c.m_sPassword);
            oIni.Write(sc, "RtspUrl", c.m_sRtspUrl);
            oIni.Write(sc, "StreamProfile", c.m_nStreamProfile);
            oIni.Write(sc, "Serial", Ints(new[] { c.m_nSerialPort, c.m_nBaudRate, c.m_nDataBits, c.m_nParity, c.m_nStopBits, c.m_nFlowControl }));
            oIni.Write(sc, "PtzMode", c.m_nPtzMode);
            oIni.Write(sc, "TrackingType", c.m_nTrackingType);
            List<string> oAdjust = new List<string>();
            foreach (int[] n in c.m_oVideoAdjust)
            {
                oAdjust.Add(Ints(n));
            }
            oIni.Write(sc, "VideoAdjust", string.Join("|", oAdjust));
            if (c.m_bHomeSet)
            {
                oIni.Write(sc, "Home", string.Format(CultureInfo.InvariantCulture, "{0}:{1}:{2}", c.m_fHome[0], c.m_fHome[1], c.m_fHome[2]));
                oIni.Write(sc, "HomeName", c.m_sHomeName);
            }
        }
        oIni.Write("ConfigVideoAdjust", "Patterns", string.Join("|", m_oVideoAdjustPatterns));
        oIni.Write("Recorder", "WizardDone", m_bWizardDone);
        oIni.Write("ConfigWizard", "RecordingMode", m_nRecordingMode);
        oIni.Write("ConfigWizard", "ExcludedDrives", string.Join("|", m_oExcludedDrives));
        oIni.Write("ConfigWizard", "NetworkDrives", string.Join("|", m_oNetworkDrives));
        SavePlans(oIni);
        SaveSystem(oIni);
        SaveAnalysis(oIni);
        oIni.Save();
        CStandInRecorder.Reload();
    }

    #endregion

    #region Session

    private static string SessionPath()
    {
        return Path.Combine(CStandInIniFile.StateFolder(), SESSION_FILE_NAME);
    }

    /// <summary>
    /// Holder of the configuration session ("process id:session id"), empty when free or when its
    /// process has ended.
    /// </summary>
    public static string SessionHolder()
    {
        CStandInIniFile oIni = new CStandInIniFile(SESSION_FILE_NAME);
        string sHolder = oIni.Read("Session", "Holder", "");
        int nPid;
        if (!int.TryParse(sHolder.Split(':')[0], out nPid))
        {
            return "";
        }
        try
        {
            Process.GetProcessById(nPid).Dispose();
        }
        catch (ArgumentException)
        {
            return "";
        }
        return sHolder;
    }

    public static void SetSessionHolder(string sHolder)
    {
        CStandInIniFile oIni = new CStandInIniFile(SESSION_FILE_NAME, false);
        if (sHolder.Length == 0)
        {
            File.Delete(SessionPath());
            return;
        }
        oIni.Write("Session", "Holder", sHolder);
        oIni.Save();
    }

    #endregion
}
