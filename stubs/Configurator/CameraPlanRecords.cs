/*
 * Stand-in for the configuration records of the recording, schedule, preset, tour and profile
 * dialogs, per camera: the recording resolution level, the week of 96 quarter hours by 7 days
 * (a profile number each) and the special days, the presets (name and position, kept in the
 * recorder's own [CameraN] Presets, where the client reads them), the tour patterns (name and the
 * presets visited) and the analysis profiles (name, tracking modes, times, home preset); the rest
 * lives in [ConfigCameraN] of recorder.ini. Also the native records the forms pass them in, the
 * record resolutions the recorder reports for a camera (from the source size in [CameraN]
 * Resolution, "WxH") and the recording right of the permission manager.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

/// <summary>
/// One recording resolution of stSupportedRecordRes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct stRecordRes
{
    /// <summary>
    /// EResolutionLevel.
    /// </summary>
    public byte nLevel;
    /// <summary>
    /// 1 when the size is an average one.
    /// </summary>
    public byte bAvgSize;
    public ushort nWidth;
    public ushort nHeight;
}

/// <summary>
/// A special day of the schedule: the date and the profile it runs.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
public struct stCfgSpecialDay
{
    public int nYear;
    public int nMonth;
    public int nDay;
    public int nProfile;
}

/// <summary>
/// A stop of a tour: the number of the camera's preset visited.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
public struct stCfgTourPreset
{
    public int nPresetNo;
}

internal class CStandInPreset
{
    public string m_sName = "";
    public float[] m_fPosition = new float[3];

    public unsafe void ToRecord(stCfgFilePreset* p)
    {
        CStandInObjects.CopyString(p->strName, 256, m_sName);
        p->fPan = m_fPosition[0];
        p->fTilt = m_fPosition[1];
        p->fZoom = m_fPosition[2];
    }

    public static unsafe CStandInPreset FromRecord(stCfgFilePreset* p)
    {
        CStandInPreset o = new CStandInPreset();
        o.m_sName = CStandInObjects.ReadString(p->strName);
        o.m_fPosition = new float[] { p->fPan, p->fTilt, p->fZoom };
        return o;
    }
}

internal class CStandInTour
{
    public string m_sName = "";
    public List<int> m_oPresets = new List<int>();

    public CStandInTour Copy(string sName)
    {
        return new CStandInTour { m_sName = sName, m_oPresets = new List<int>(m_oPresets) };
    }
}

internal class CStandInProfile
{
    /// <summary>
    /// Tracking mode of a fixed and of a PTZ camera, the manual PTZ, external PTZ, tour preset,
    /// return home and unzoom times and the tracking limit (seconds, -1 none), the home preset
    /// (0 none, n preset n).
    /// </summary>
    public const int VALUE_COUNT = 9;
    private static readonly int[] m_nDefaults = { 1, 1, -1, -1, -1, -1, -1, -1, 0 };

    public string m_sName = "";
    public int[] m_nValues = (int[])m_nDefaults.Clone();

    public CStandInProfile Copy(string sName)
    {
        return new CStandInProfile { m_sName = sName, m_nValues = (int[])m_nValues.Clone() };
    }
}

/// <summary>
/// What the recording, schedule, preset, tour and profile dialogs set for one camera.
/// </summary>
internal class CStandInCameraPlan
{
    public const int QUARTER_COUNT = 96;
    public const int DAY_COUNT = 7;
    private const string DEFAULT_PATTERN = "Default";

    /// <summary>
    /// EResolutionLevel of the recording.
    /// </summary>
    public int m_nRecordLevel;
    /// <summary>
    /// [quarter, day]: the profile of each quarter hour.
    /// </summary>
    public int[,] m_nSchedule = new int[QUARTER_COUNT, DAY_COUNT];
    public List<KeyValuePair<DateTime, int>> m_oSpecialDays = new List<KeyValuePair<DateTime, int>>();
    public List<CStandInPreset> m_oPresets = new List<CStandInPreset>();
    /// <summary>
    /// At least one tour pattern and one profile.
    /// </summary>
    public List<CStandInTour> m_oTours = new List<CStandInTour>();
    public List<CStandInProfile> m_oProfiles = new List<CStandInProfile>();

    public CStandInCameraPlan()
    {
        m_oTours.Add(new CStandInTour { m_sName = DEFAULT_PATTERN });
        m_oProfiles.Add(new CStandInProfile { m_sName = DEFAULT_PATTERN });
    }

    public CStandInCameraPlan Clone()
    {
        CStandInCameraPlan o = (CStandInCameraPlan)MemberwiseClone();
        o.m_nSchedule = (int[,])m_nSchedule.Clone();
        o.m_oSpecialDays = new List<KeyValuePair<DateTime, int>>(m_oSpecialDays);
        o.m_oPresets = m_oPresets.ConvertAll(p => new CStandInPreset { m_sName = p.m_sName, m_fPosition = (float[])p.m_fPosition.Clone() });
        o.m_oTours = m_oTours.ConvertAll(t => t.Copy(t.m_sName));
        o.m_oProfiles = m_oProfiles.ConvertAll(p => p.Copy(p.m_sName));
        return o;
    }

    /// <summary>
    /// Back to one default profile, which every quarter hour and special day then runs.
    /// </summary>
    public void ResetProfiles()
    {
        m_oProfiles.Clear();
        m_oProfiles.Add(new CStandInProfile { m_sName = DEFAULT_PATTERN });
        m_nSchedule = new int[QUARTER_COUNT, DAY_COUNT];
        m_oSpecialDays = m_oSpecialDays.ConvertAll(o => new KeyValuePair<DateTime, int>(o.Key, 0));
    }

    #region Recorder file

    /// <summary>
    /// Names are kept in lists separated by '|' and ':'.
    /// </summary>
    private static string Name(string s)
    {
        return s.Replace("|", "").Replace(":", "").Trim();
    }

    private static List<int> Ints(string s)
    {
        List<int> o = new List<int>();
        foreach (string sPart in s.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
        {
            int n;
            int.TryParse(sPart, out n);
            o.Add(n);
        }
        return o;
    }

    /// <summary>
    /// Each item "name:rest"; an item without ':' has an empty rest.
    /// </summary>
    private static IEnumerable<string[]> Items(string s)
    {
        foreach (string sItem in s.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
        {
            int n = sItem.IndexOf(':');
            yield return (n < 0) ? new[] { sItem.Trim(), "" } : new[] { sItem.Substring(0, n).Trim(), sItem.Substring(n + 1) };
        }
    }

    public void Load(CStandInIniFile oIni, int nCamNo)
    {
        string s = "Camera" + nCamNo;
        string sc = "ConfigCamera" + nCamNo;
        m_nRecordLevel = oIni.ReadInt(sc, "RecordResolution", 0);
        for (int d = 0; d < DAY_COUNT; d++)
        {
            List<int> oDay = Ints(oIni.Read(sc, "Schedule" + d, ""));
            for (int q = 0; q < QUARTER_COUNT && q < oDay.Count; q++)
            {
                m_nSchedule[q, d] = oDay[q];
            }
        }
        foreach (string[] oItem in Items(oIni.Read(sc, "SpecialDays", "")))
        {
            DateTime oDate;
            int nProfile;
            if (DateTime.TryParseExact(oItem[0], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out oDate) && int.TryParse(oItem[1], out nProfile))
            {
                m_oSpecialDays.Add(new KeyValuePair<DateTime, int>(oDate, nProfile));
            }
        }
        // The recorder's presets: Name:pan:tilt:zoom
        foreach (string[] oItem in Items(oIni.Read(s, "Presets", "")))
        {
            CStandInPreset o = new CStandInPreset { m_sName = oItem[0] };
            string[] oPos = oItem[1].Split(':');
            for (int n = 0; n < 3 && n < oPos.Length; n++)
            {
                float.TryParse(oPos[n], NumberStyles.Float, CultureInfo.InvariantCulture, out o.m_fPosition[n]);
            }
            m_oPresets.Add(o);
        }
        List<CStandInTour> oTours = new List<CStandInTour>();
        foreach (string[] oItem in Items(oIni.Read(sc, "Tours", "")))
        {
            oTours.Add(new CStandInTour { m_sName = oItem[0], m_oPresets = Ints(oItem[1]) });
        }
        if (oTours.Count > 0)
        {
            m_oTours = oTours;
        }
        List<CStandInProfile> oProfiles = new List<CStandInProfile>();
        foreach (string[] oItem in Items(oIni.Read(sc, "Profiles", "")))
        {
            CStandInProfile o = new CStandInProfile { m_sName = oItem[0] };
            List<int> oValues = Ints(oItem[1]);
            for (int n = 0; n < CStandInProfile.VALUE_COUNT && n < oValues.Count; n++)
            {
                o.m_nValues[n] = oValues[n];
            }
            oProfiles.Add(o);
        }
        if (oProfiles.Count > 0)
        {
            m_oProfiles = oProfiles;
        }
    }

    public void Save(CStandInIniFile oIni, int nCamNo)
    {
        string s = "Camera" + nCamNo;
        string sc = "ConfigCamera" + nCamNo;
        oIni.Write(sc, "RecordResolution", m_nRecordLevel);
        for (int d = 0; d < DAY_COUNT; d++)
        {
            int[] nDay = new int[QUARTER_COUNT];
            for (int q = 0; q < QUARTER_COUNT; q++)
            {
                nDay[q] = m_nSchedule[q, d];
            }
            oIni.Write(sc, "Schedule" + d, string.Join(",", nDay));
        }
        oIni.Write(sc, "SpecialDays", string.Join("|", m_oSpecialDays.ConvertAll(o => o.Key.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + ":" + o.Value)));
        oIni.Write(s, "Presets", string.Join("|", m_oPresets.ConvertAll(o => string.Format(CultureInfo.InvariantCulture, "{0}:{1}:{2}:{3}", Name(o.m_sName), o.m_fPosition[0], o.m_fPosition[1], o.m_fPosition[2]))));
        oIni.Write(sc, "Tours", string.Join("|", m_oTours.ConvertAll(o => Name(o.m_sName) + ":" + string.Join(",", o.m_oPresets))));
        oIni.Write(sc, "Profiles", string.Join("|", m_oProfiles.ConvertAll(o => Name(o.m_sName) + ":" + string.Join(",", o.m_nValues))));
    }

    #endregion

    /// <summary>
    /// The resolutions the recorder records a camera in: the source size, then a quarter, a half
    /// and three quarters of it (average sizes). ERR when the recorder does not know the camera's
    /// source size.
    /// </summary>
    public static unsafe EErr SupportedRecordRes(int nCamNo, stSupportedRecordRes* pResolutions)
    {
        string sSize = new CStandInIniFile(CStandInRecorder.FILE_NAME).Read("Camera" + nCamNo, "Resolution", "");
        string[] oSize = sSize.Split('x');
        int nWidth, nHeight;
        if (pResolutions == null || CStandInRecorder.Instance().Camera(nCamNo) == null || oSize.Length != 2
            || !int.TryParse(oSize[0], out nWidth) || !int.TryParse(oSize[1], out nHeight) || nWidth <= 0 || nHeight <= 0)
        {
            return EErr.ERR;
        }
        pResolutions->nCount = 0;
        pResolutions->Add(EResolutionLevel.same, false, nWidth, nHeight);
        pResolutions->Add(EResolutionLevel.sm, true, nWidth / 4, nHeight / 4);
        pResolutions->Add(EResolutionLevel.med, true, nWidth / 2, nHeight / 2);
        pResolutions->Add(EResolutionLevel.la, true, nWidth * 3 / 4, nHeight * 3 / 4);
        return EErr.OK;
    }
}

internal partial class CStandInConfig
{
    public CStandInCameraPlan[] m_oPlans = NewPlans();

    private static CStandInCameraPlan[] NewPlans()
    {
        CStandInCameraPlan[] o = new CStandInCameraPlan[MAX_CAMERAS];
        for (int i = 0; i < MAX_CAMERAS; i++)
        {
            o[i] = new CStandInCameraPlan();
        }
        return o;
    }

    public CStandInCameraPlan Plan(int nCamNo)
    {
        return (nCamNo < 0) ? new CStandInCameraPlan() : m_oPlans[Math.Min(MAX_CAMERAS - 1, nCamNo)];
    }

    private void CopyPlansTo(CStandInConfig oOther)
    {
        for (int i = 0; i < MAX_CAMERAS; i++)
        {
            oOther.m_oPlans[i] = m_oPlans[i].Clone();
        }
    }

    private void LoadPlans(CStandInIniFile oIni)
    {
        for (int i = 0; i < MAX_CAMERAS; i++)
        {
            m_oPlans[i].Load(oIni, i);
        }
    }

    private void SavePlans(CStandInIniFile oIni)
    {
        for (int i = 0; i < m_nCameraCount; i++)
        {
            m_oPlans[i].Save(oIni, i);
        }
    }
}

internal static partial class Module1
{
    /// <summary>
    /// The user may set the recording of the camera.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCameraAllowedForRecording(CUserPermissionManager* pManager, int nCamNo)
    {
        return pManager->Connection().CameraAllowed("Recording", nCamNo);
    }

    internal static unsafe int GetRecordingCamera(CUserPermissionManager* pManager, int nPreferredCamNo)
    {
        return pManager->Connection().FirstAllowedCamera("Recording", nPreferredCamNo);
    }
}
