/*
 * Stand-in for the configuration engine's analysis records that the zone, alarm and bridge forms
 * edit, and the named pattern lists of their kinds, kept in the stand-in recorder's file
 * (recorder.ini) with the rest of the configuration:
 *   [ConfigPatterns]    Mask, Detection, Transition, Motion, Alarm: pattern names, '|' between
 *   [ConfigCameraN]     ZonesT_P   the zones of type T (0 mask .. 3 perspective) and pattern P
 *                       MotionP    the motion grid and levels of motion pattern P
 *                       ZoneOptions, AlarmInputsP, AlarmOutputsP, AlarmZonesP (alarm pattern P)
 *                       BridgeC    the bridge of this fixed camera to PTZ camera C
 *   [ConfigAlarmSystem] OutputsP   the system alarm outputs of alarm pattern P
 * Names and triggers are URL-escaped in the file. Positions in a picture run from 0 to 1000 on
 * each axis. A pattern list item (CLinkedList, as the pattern form edits it) holds the pattern's
 * name in its first 256 bytes, then the number it had in the caller's list, plus one (0 for a
 * pattern the pattern form added).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

/// <summary>
/// A zone drawn on a camera's picture.
/// </summary>
internal class CStandInZone
{
    public string m_sName = "";
    public int m_nSubType;
    public bool m_bClosed;
    public List<Point> m_oPoints = new List<Point>();
    public int m_nPriorityZone = 2;
    public int m_nPriorityPerson = 2;
    public int m_nPriorityVehicule = 2;
    public int m_nPriorityOther = 3;
    public bool m_bCallPreset;
    public int m_nPresetNo;
    public int m_nDuring = 3;
    /// <summary>
    /// Size in percent of the person a perspective zone shows, across and up.
    /// </summary>
    public int m_nScaleHor = 100;
    public int m_nScaleVer = 100;
    /// <summary>
    /// A transition zone's crossing direction is shown (and reversed) with arrows.
    /// </summary>
    public bool m_bArrows;

    public CStandInZone Clone()
    {
        CStandInZone o = (CStandInZone)MemberwiseClone();
        o.m_oPoints = new List<Point>(m_oPoints);
        return o;
    }

    public override string ToString()
    {
        return string.Join(";", Uri.EscapeDataString(m_sName), m_nSubType, m_bClosed ? 1 : 0,
            CStandInRecords.Ints(m_nPriorityZone, m_nPriorityPerson, m_nPriorityVehicule, m_nPriorityOther),
            CStandInRecords.Ints(m_bCallPreset ? 1 : 0, m_nPresetNo, m_nDuring), CStandInRecords.Ints(m_nScaleHor, m_nScaleVer), m_bArrows ? 1 : 0,
            string.Join(" ", m_oPoints.Select(p => p.X + "," + p.Y)));
    }

    public static CStandInZone Parse(string s)
    {
        string[] o = s.Split(';');
        CStandInZone z = new CStandInZone();
        if (o.Length < 8)
        {
            return z;
        }
        z.m_sName = Uri.UnescapeDataString(o[0]);
        int.TryParse(o[1], out z.m_nSubType);
        z.m_bClosed = o[2] == "1";
        int[] n = CStandInRecords.ParseInts(o[3], 4);
        z.m_nPriorityZone = n[0];
        z.m_nPriorityPerson = n[1];
        z.m_nPriorityVehicule = n[2];
        z.m_nPriorityOther = n[3];
        n = CStandInRecords.ParseInts(o[4], 3);
        z.m_bCallPreset = n[0] != 0;
        z.m_nPresetNo = n[1];
        z.m_nDuring = n[2];
        n = CStandInRecords.ParseInts(o[5], 2);
        z.m_nScaleHor = n[0];
        z.m_nScaleVer = n[1];
        z.m_bArrows = o[6] == "1";
        foreach (string sPoint in o[7].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
        {
            n = CStandInRecords.ParseInts(sPoint, 2);
            z.m_oPoints.Add(new Point(n[0], n[1]));
        }
        return z;
    }
}

/// <summary>
/// The motion detection grid of a motion pattern: the cells watched, and the levels.
/// </summary>
internal class CStandInMotionGrid
{
    public const int COLUMNS = 16;
    public const int ROWS = 12;
    public bool[] m_bCells = new bool[COLUMNS * ROWS];
    public int m_nSensibility = 50;
    public int m_nMotionLevel = 50;

    public CStandInMotionGrid Clone()
    {
        CStandInMotionGrid o = (CStandInMotionGrid)MemberwiseClone();
        o.m_bCells = (bool[])m_bCells.Clone();
        return o;
    }

    public bool IsDefault()
    {
        return m_nSensibility == 50 && m_nMotionLevel == 50 && !m_bCells.Any(b => b);
    }

    public override string ToString()
    {
        return m_nSensibility + "," + m_nMotionLevel + "," + new string(m_bCells.Select(b => b ? '1' : '0').ToArray());
    }

    public static CStandInMotionGrid Parse(string s)
    {
        CStandInMotionGrid o = new CStandInMotionGrid();
        string[] oParts = s.Split(',');
        if (oParts.Length == 3)
        {
            int.TryParse(oParts[0], out o.m_nSensibility);
            int.TryParse(oParts[1], out o.m_nMotionLevel);
            for (int i = 0; i < o.m_bCells.Length && i < oParts[2].Length; i++)
            {
                o.m_bCells[i] = oParts[2][i] == '1';
            }
        }
        return o;
    }
}

/// <summary>
/// What an alarm does: the alarm input it also needs, relays, actions (bit 0 recording, 1 pop-up,
/// 2 e-mail, 3 FTP), the minimum presence and the shortest repeat, both in seconds.
/// </summary>
internal class CStandInAlarmOutput
{
    public int m_nInputCondition;
    public ulong m_nRelays;
    public uint m_nActions;
    public int m_nMinPresence;
    public int m_nMaxOccurrence;

    public override string ToString()
    {
        return string.Join(";", m_nInputCondition, m_nRelays, m_nActions, m_nMinPresence, m_nMaxOccurrence);
    }

    public static CStandInAlarmOutput Parse(string[] o, int nFirst)
    {
        CStandInAlarmOutput a = new CStandInAlarmOutput();
        if (o.Length >= nFirst + 5)
        {
            int.TryParse(o[nFirst], out a.m_nInputCondition);
            ulong.TryParse(o[nFirst + 1], out a.m_nRelays);
            uint.TryParse(o[nFirst + 2], out a.m_nActions);
            int.TryParse(o[nFirst + 3], out a.m_nMinPresence);
            int.TryParse(o[nFirst + 4], out a.m_nMaxOccurrence);
        }
        return a;
    }
}

/// <summary>
/// An alarm of a detection (0) or transition (1) zone for an object type.
/// </summary>
internal class CStandInAlarmZoneOutput : CStandInAlarmOutput
{
    public int m_nZoneType;
    public int m_nZonePatternNo;
    public int m_nZoneNo;
    public int m_nObjectType;

    public override string ToString()
    {
        return string.Join(";", m_nZoneType, m_nZonePatternNo, m_nZoneNo, m_nObjectType, base.ToString());
    }

    public static CStandInAlarmZoneOutput ParseZone(string s)
    {
        string[] o = s.Split(';');
        CStandInAlarmOutput a = Parse(o, 4);
        CStandInAlarmZoneOutput z = new CStandInAlarmZoneOutput { m_nInputCondition = a.m_nInputCondition, m_nRelays = a.m_nRelays, m_nActions = a.m_nActions, m_nMinPresence = a.m_nMinPresence, m_nMaxOccurrence = a.m_nMaxOccurrence };
        int[] n = CStandInRecords.ParseInts(string.Join(",", o.Take(4)), 4);
        z.m_nZoneType = n[0];
        z.m_nZonePatternNo = n[1];
        z.m_nZoneNo = n[2];
        z.m_nObjectType = n[3];
        return z;
    }
}

/// <summary>
/// An alarm input rule: its trigger (device and pin or event) and what it does.
/// </summary>
internal class CStandInAlarmInput
{
    public string m_sTrigger = "";
    public bool m_bRecord;
    public bool m_bEmail;
    public bool m_bCms;
    public bool m_bPush;
    public int m_nAction;
    public int m_nParameter;

    public override string ToString()
    {
        return string.Join(";", Uri.EscapeDataString(m_sTrigger), m_bRecord ? 1 : 0, m_bEmail ? 1 : 0, m_bCms ? 1 : 0, m_bPush ? 1 : 0, m_nAction, m_nParameter);
    }

    public static CStandInAlarmInput Parse(string s)
    {
        string[] o = s.Split(';');
        CStandInAlarmInput a = new CStandInAlarmInput();
        if (o.Length >= 7)
        {
            a.m_sTrigger = Uri.UnescapeDataString(o[0]);
            a.m_bRecord = o[1] == "1";
            a.m_bEmail = o[2] == "1";
            a.m_bCms = o[3] == "1";
            a.m_bPush = o[4] == "1";
            int.TryParse(o[5], out a.m_nAction);
            int.TryParse(o[6], out a.m_nParameter);
        }
        return a;
    }
}

/// <summary>
/// The alarm rules of a camera under one alarm pattern.
/// </summary>
internal class CStandInAlarmRules
{
    /// <summary>
    /// Rows of the fixed alarm events of a camera, and of the system alarms.
    /// </summary>
    public const int OUTPUT_ROWS = 10;
    public List<CStandInAlarmInput> m_oInputs = new List<CStandInAlarmInput>();
    public CStandInAlarmOutput[] m_oOutputs = NewOutputs();
    public List<CStandInAlarmZoneOutput> m_oZoneOutputs = new List<CStandInAlarmZoneOutput>();

    public static CStandInAlarmOutput[] NewOutputs()
    {
        return Enumerable.Range(0, OUTPUT_ROWS).Select(i => new CStandInAlarmOutput()).ToArray();
    }

    public CStandInAlarmRules Clone()
    {
        return new CStandInAlarmRules
        {
            m_oInputs = m_oInputs.Select(o => CStandInAlarmInput.Parse(o.ToString())).ToList(),
            m_oOutputs = m_oOutputs.Select(o => CStandInAlarmOutput.Parse(o.ToString().Split(';'), 0)).ToArray(),
            m_oZoneOutputs = m_oZoneOutputs.Select(o => CStandInAlarmZoneOutput.ParseZone(o.ToString())).ToList()
        };
    }
}

/// <summary>
/// A calibration point of a bridge: where a spot is on the fixed camera's picture, and the PTZ
/// position that looks at it (once set).
/// </summary>
internal class CStandInBridgePoint
{
    public string m_sName = "";
    public int m_nFixedX = 500;
    public int m_nFixedY = 500;
    public bool m_bSet;
    public float m_fPan;
    public float m_fTilt;
    public float m_fZoom;

    public override string ToString()
    {
        return string.Join(";", Uri.EscapeDataString(m_sName), m_nFixedX, m_nFixedY, m_bSet ? 1 : 0,
            m_fPan.ToString(CultureInfo.InvariantCulture), m_fTilt.ToString(CultureInfo.InvariantCulture), m_fZoom.ToString(CultureInfo.InvariantCulture));
    }

    public static CStandInBridgePoint Parse(string s)
    {
        string[] o = s.Split(';');
        CStandInBridgePoint p = new CStandInBridgePoint();
        if (o.Length >= 7)
        {
            p.m_sName = Uri.UnescapeDataString(o[0]);
            int.TryParse(o[1], out p.m_nFixedX);
            int.TryParse(o[2], out p.m_nFixedY);
            p.m_bSet = o[3] == "1";
            float.TryParse(o[4], NumberStyles.Float, CultureInfo.InvariantCulture, out p.m_fPan);
            float.TryParse(o[5], NumberStyles.Float, CultureInfo.InvariantCulture, out p.m_fTilt);
            float.TryParse(o[6], NumberStyles.Float, CultureInfo.InvariantCulture, out p.m_fZoom);
        }
        return p;
    }
}

/// <summary>
/// The bridge of a fixed camera to one PTZ camera: the PTZ camera follows what is pointed at on
/// the fixed camera's picture, once enabled and calibrated by at least three points.
/// </summary>
internal class CStandInBridge
{
    public int m_nPtzCamNo;
    public bool m_bEnabled;
    public List<CStandInBridgePoint> m_oPoints = new List<CStandInBridgePoint>();

    public CStandInBridge Clone()
    {
        return new CStandInBridge { m_nPtzCamNo = m_nPtzCamNo, m_bEnabled = m_bEnabled, m_oPoints = m_oPoints.Select(p => CStandInBridgePoint.Parse(p.ToString())).ToList() };
    }

    /// <summary>
    /// The plane pan = a x + b y + c (and the same for tilt) through the set points, by least
    /// squares; false while fewer than three points are set or they lie on one line.
    /// </summary>
    public bool Solve(out double[] fPan, out double[] fTilt)
    {
        fPan = null;
        fTilt = null;
        List<CStandInBridgePoint> o = m_oPoints.Where(p => p.m_bSet).ToList();
        if (o.Count < 3)
        {
            return false;
        }
        double[,] a = new double[3, 3];
        double[] bp = new double[3];
        double[] bt = new double[3];
        foreach (CStandInBridgePoint p in o)
        {
            double[] v = { p.m_nFixedX, p.m_nFixedY, 1 };
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    a[i, j] += v[i] * v[j];
                }
                bp[i] += v[i] * p.m_fPan;
                bt[i] += v[i] * p.m_fTilt;
            }
        }
        fPan = Solve3(a, bp);
        fTilt = Solve3(a, bt);
        return fPan != null && fTilt != null;
    }

    private static double[] Solve3(double[,] a, double[] b)
    {
        Func<double[,], double> det = m => m[0, 0] * (m[1, 1] * m[2, 2] - m[1, 2] * m[2, 1]) - m[0, 1] * (m[1, 0] * m[2, 2] - m[1, 2] * m[2, 0]) + m[0, 2] * (m[1, 0] * m[2, 1] - m[1, 1] * m[2, 0]);
        double d = det(a);
        if (Math.Abs(d) < 1e-6)
        {
            return null;
        }
        double[] x = new double[3];
        for (int k = 0; k < 3; k++)
        {
            double[,] m = (double[,])a.Clone();
            for (int i = 0; i < 3; i++)
            {
                m[i, k] = b[i];
            }
            x[k] = det(m) / d;
        }
        return x;
    }

    /// <summary>
    /// The PTZ position that looks at (x, y) of the fixed picture, zoomed as the nearest set point;
    /// false while the bridge is not calibrated.
    /// </summary>
    public bool PtzPosition(int x, int y, out float fPan, out float fTilt, out float fZoom)
    {
        double[] a, b;
        fPan = fTilt = fZoom = 0;
        if (!Solve(out a, out b))
        {
            return false;
        }
        fPan = (float)(a[0] * x + a[1] * y + a[2]);
        fTilt = (float)(b[0] * x + b[1] * y + b[2]);
        fZoom = m_oPoints.Where(p => p.m_bSet).OrderBy(p => (p.m_nFixedX - x) * (p.m_nFixedX - x) + (p.m_nFixedY - y) * (p.m_nFixedY - y)).First().m_fZoom;
        return true;
    }
}

/// <summary>
/// A camera's zones, motion grids, zone options, alarm rules and bridges.
/// </summary>
internal class CStandInCameraAnalysis
{
    /// <summary>
    /// Zones by type (0 mask, 1 detection, 2 transition, 3 perspective) and pattern.
    /// </summary>
    public List<List<CStandInZone>>[] m_oZones = Enumerable.Range(0, 4).Select(i => new List<List<CStandInZone>>()).ToArray();
    public List<CStandInMotionGrid> m_oMotion = new List<CStandInMotionGrid>();
    public bool m_bMasksPredetection;
    public bool m_bPerspectiveManual;
    public bool m_bDetectObstructions;
    public int[] m_nBkgPriority = { 2, 3, 4 };
    public List<CStandInAlarmRules> m_oAlarms = new List<CStandInAlarmRules>();
    public List<CStandInBridge> m_oBridges = new List<CStandInBridge>();

    private static T At<T>(List<T> o, int n, Func<T> fnNew)
    {
        while (o.Count <= Math.Max(0, n))
        {
            o.Add(fnNew());
        }
        return o[Math.Max(0, n)];
    }

    public List<CStandInZone> Zones(int nType, int nPattern)
    {
        return At(m_oZones[nType], nType == 3 ? 0 : nPattern, () => new List<CStandInZone>());
    }

    public void SetZones(int nType, int nPattern, List<CStandInZone> oZones)
    {
        Zones(nType, nPattern);
        m_oZones[nType][nType == 3 ? 0 : Math.Max(0, nPattern)] = oZones;
    }

    public CStandInMotionGrid Motion(int nPattern)
    {
        return At(m_oMotion, nPattern, () => new CStandInMotionGrid());
    }

    public CStandInAlarmRules Alarm(int nPattern)
    {
        return At(m_oAlarms, nPattern, () => new CStandInAlarmRules());
    }

    /// <summary>
    /// The bridge to PTZ camera nPtzCamNo, made (disabled, without points) when there is none.
    /// </summary>
    public CStandInBridge Bridge(int nPtzCamNo)
    {
        CStandInBridge o = m_oBridges.Find(b => b.m_nPtzCamNo == nPtzCamNo);
        if (o == null)
        {
            o = new CStandInBridge { m_nPtzCamNo = nPtzCamNo };
            m_oBridges.Add(o);
        }
        return o;
    }

    public CStandInCameraAnalysis Clone()
    {
        CStandInCameraAnalysis o = (CStandInCameraAnalysis)MemberwiseClone();
        o.m_oZones = m_oZones.Select(t => t.Select(p => p.Select(z => z.Clone()).ToList()).ToList()).ToArray();
        o.m_oMotion = m_oMotion.Select(m => m.Clone()).ToList();
        o.m_nBkgPriority = (int[])m_nBkgPriority.Clone();
        o.m_oAlarms = m_oAlarms.Select(a => a.Clone()).ToList();
        o.m_oBridges = m_oBridges.Select(b => b.Clone()).ToList();
        return o;
    }
}

/// <summary>
/// The analysis part of a recorder's configuration (CStandInConfig.m_oAnalysis).
/// </summary>
internal class CStandInAnalysisConfig
{
    /// <summary>
    /// Keys of the pattern name lists in [ConfigPatterns], by zone type (perspective has none),
    /// then the alarm patterns.
    /// </summary>
    private static readonly string[] PATTERN_KEYS = { "Mask", "Detection", "Transition", null, "Motion" };

    public List<string>[] m_oZonePatterns = PATTERN_KEYS.Select(s => new List<string> { "Default" }).ToArray();
    public List<string> m_oAlarmPatterns = new List<string> { "Default" };
    public List<CStandInAlarmOutput[]> m_oSystemOutputs = new List<CStandInAlarmOutput[]>();
    public CStandInCameraAnalysis[] m_oCameras = Enumerable.Range(0, CStandInConfig.MAX_CAMERAS).Select(i => new CStandInCameraAnalysis()).ToArray();

    public CStandInCameraAnalysis Camera(int nCamNo)
    {
        return (nCamNo < 0) ? new CStandInCameraAnalysis() : m_oCameras[Math.Min(CStandInConfig.MAX_CAMERAS - 1, nCamNo)];
    }

    public CStandInAlarmOutput[] SystemOutputs(int nPattern)
    {
        while (m_oSystemOutputs.Count <= Math.Max(0, nPattern))
        {
            m_oSystemOutputs.Add(CStandInAlarmRules.NewOutputs());
        }
        return m_oSystemOutputs[Math.Max(0, nPattern)];
    }

    public CStandInAnalysisConfig Clone()
    {
        return new CStandInAnalysisConfig
        {
            m_oZonePatterns = m_oZonePatterns.Select(o => new List<string>(o)).ToArray(),
            m_oAlarmPatterns = new List<string>(m_oAlarmPatterns),
            m_oSystemOutputs = m_oSystemOutputs.Select(a => new CStandInAlarmRules { m_oOutputs = a }.Clone().m_oOutputs).ToList(),
            m_oCameras = m_oCameras.Select(c => c.Clone()).ToArray()
        };
    }

    /// <summary>
    /// Puts a zone type's patterns in the order the pattern form left them, on every camera:
    /// pattern j becomes the one numbered nOriginal[j] - 1 before, or an empty one for 0.
    /// </summary>
    public void RemapZonePatterns(int nType, List<string> oNames, int[] nOriginal)
    {
        m_oZonePatterns[nType] = oNames;
        foreach (CStandInCameraAnalysis c in m_oCameras)
        {
            if (nType == 4)
            {
                c.m_oMotion = Remap(c.m_oMotion, nOriginal, () => new CStandInMotionGrid());
            }
            else
            {
                c.m_oZones[nType] = Remap(c.m_oZones[nType], nOriginal, () => new List<CStandInZone>());
            }
        }
    }

    public void RemapAlarmPatterns(List<string> oNames, int[] nOriginal)
    {
        m_oAlarmPatterns = oNames;
        m_oSystemOutputs = Remap(m_oSystemOutputs, nOriginal, CStandInAlarmRules.NewOutputs);
        foreach (CStandInCameraAnalysis c in m_oCameras)
        {
            c.m_oAlarms = Remap(c.m_oAlarms, nOriginal, () => new CStandInAlarmRules());
        }
    }

    public static List<T> Remap<T>(List<T> oOld, int[] nOriginal, Func<T> fnNew)
    {
        return nOriginal.Select(n => (n > 0 && n <= oOld.Count) ? oOld[n - 1] : fnNew()).ToList();
    }

    #region Recorder file

    private static List<string> Split(string s, char c)
    {
        return s.Split(new[] { c }, StringSplitOptions.RemoveEmptyEntries).ToList();
    }

    /// <summary>
    /// Writes a key that holds something, or clears one the file already has.
    /// </summary>
    private static void Write(CStandInIniFile oIni, string sSection, string sKey, string sValue, bool bSet)
    {
        if (bSet || oIni.HasKey(sSection, sKey))
        {
            oIni.Write(sSection, sKey, bSet ? sValue : "");
        }
    }

    public void Load(CStandInIniFile oIni)
    {
        for (int t = 0; t < PATTERN_KEYS.Length; t++)
        {
            if (PATTERN_KEYS[t] != null)
            {
                m_oZonePatterns[t] = Split(oIni.Read("ConfigPatterns", PATTERN_KEYS[t], "Default"), '|');
            }
        }
        m_oAlarmPatterns = Split(oIni.Read("ConfigPatterns", "Alarm", "Default"), '|');
        for (int p = 0; p < m_oAlarmPatterns.Count; p++)
        {
            string[] o = Split(oIni.Read("ConfigAlarmSystem", "Outputs" + p, ""), '|').ToArray();
            for (int r = 0; r < o.Length && r < CStandInAlarmRules.OUTPUT_ROWS; r++)
            {
                SystemOutputs(p)[r] = CStandInAlarmOutput.Parse(o[r].Split(';'), 0);
            }
        }
        for (int i = 0; i < CStandInConfig.MAX_CAMERAS; i++)
        {
            CStandInCameraAnalysis c = m_oCameras[i];
            string sc = "ConfigCamera" + i;
            for (int t = 0; t < 4; t++)
            {
                for (int p = 0; p < (t == 3 ? 1 : m_oZonePatterns[t].Count); p++)
                {
                    c.SetZones(t, p, Split(oIni.Read(sc, "Zones" + t + "_" + p, ""), '|').Select(CStandInZone.Parse).ToList());
                }
            }
            for (int p = 0; p < m_oZonePatterns[4].Count; p++)
            {
                string s = oIni.Read(sc, "Motion" + p, "");
                c.m_oMotion.Add(s.Length > 0 ? CStandInMotionGrid.Parse(s) : new CStandInMotionGrid());
            }
            int[] n = CStandInRecords.ParseInts(oIni.Read(sc, "ZoneOptions", "0,0,0,2,3,4"), 6);
            c.m_bMasksPredetection = n[0] != 0;
            c.m_bPerspectiveManual = n[1] != 0;
            c.m_bDetectObstructions = n[2] != 0;
            c.m_nBkgPriority = new[] { n[3], n[4], n[5] };
            for (int p = 0; p < m_oAlarmPatterns.Count; p++)
            {
                CStandInAlarmRules a = c.Alarm(p);
                a.m_oInputs = Split(oIni.Read(sc, "AlarmInputs" + p, ""), '|').Select(CStandInAlarmInput.Parse).ToList();
                string[] o = Split(oIni.Read(sc, "AlarmOutputs" + p, ""), '|').ToArray();
                for (int r = 0; r < o.Length && r < CStandInAlarmRules.OUTPUT_ROWS; r++)
                {
                    a.m_oOutputs[r] = CStandInAlarmOutput.Parse(o[r].Split(';'), 0);
                }
                a.m_oZoneOutputs = Split(oIni.Read(sc, "AlarmZones" + p, ""), '|').Select(CStandInAlarmZoneOutput.ParseZone).ToList();
            }
            for (int nPtz = 0; nPtz < CStandInConfig.MAX_CAMERAS; nPtz++)
            {
                string s = oIni.Read(sc, "Bridge" + nPtz, "");
                if (s.Length > 0)
                {
                    List<string> o = s.Split('|').ToList();
                    c.m_oBridges.Add(new CStandInBridge { m_nPtzCamNo = nPtz, m_bEnabled = o[0] == "1", m_oPoints = o.Skip(1).Where(x => x.Length > 0).Select(CStandInBridgePoint.Parse).ToList() });
                }
            }
        }
    }

    public void Save(CStandInIniFile oIni, int nCameraCount)
    {
        for (int t = 0; t < PATTERN_KEYS.Length; t++)
        {
            if (PATTERN_KEYS[t] != null)
            {
                oIni.Write("ConfigPatterns", PATTERN_KEYS[t], string.Join("|", m_oZonePatterns[t]));
            }
        }
        oIni.Write("ConfigPatterns", "Alarm", string.Join("|", m_oAlarmPatterns));
        for (int p = 0; p < m_oAlarmPatterns.Count; p++)
        {
            string s = string.Join("|", SystemOutputs(p).Select(o => o.ToString()));
            Write(oIni, "ConfigAlarmSystem", "Outputs" + p, s, SystemOutputs(p).Any(o => o.ToString() != new CStandInAlarmOutput().ToString()));
        }
        for (int i = 0; i < nCameraCount && i < CStandInConfig.MAX_CAMERAS; i++)
        {
            CStandInCameraAnalysis c = m_oCameras[i];
            string sc = "ConfigCamera" + i;
            for (int t = 0; t < 4; t++)
            {
                for (int p = 0; p < (t == 3 ? 1 : m_oZonePatterns[t].Count); p++)
                {
                    List<CStandInZone> o = c.Zones(t, p);
                    Write(oIni, sc, "Zones" + t + "_" + p, string.Join("|", o.Select(z => z.ToString())), o.Count > 0);
                }
            }
            for (int p = 0; p < m_oZonePatterns[4].Count; p++)
            {
                Write(oIni, sc, "Motion" + p, c.Motion(p).ToString(), !c.Motion(p).IsDefault());
            }
            string sOptions = CStandInRecords.Ints(c.m_bMasksPredetection ? 1 : 0, c.m_bPerspectiveManual ? 1 : 0, c.m_bDetectObstructions ? 1 : 0, c.m_nBkgPriority[0], c.m_nBkgPriority[1], c.m_nBkgPriority[2]);
            Write(oIni, sc, "ZoneOptions", sOptions, sOptions != "0,0,0,2,3,4");
            for (int p = 0; p < m_oAlarmPatterns.Count; p++)
            {
                CStandInAlarmRules a = c.Alarm(p);
                Write(oIni, sc, "AlarmInputs" + p, string.Join("|", a.m_oInputs), a.m_oInputs.Count > 0);
                Write(oIni, sc, "AlarmOutputs" + p, string.Join("|", a.m_oOutputs.Select(o => o.ToString())), a.m_oOutputs.Any(o => o.ToString() != new CStandInAlarmOutput().ToString()));
                Write(oIni, sc, "AlarmZones" + p, string.Join("|", a.m_oZoneOutputs), a.m_oZoneOutputs.Count > 0);
            }
            for (int nPtz = 0; nPtz < CStandInConfig.MAX_CAMERAS; nPtz++)
            {
                CStandInBridge b = c.m_oBridges.Find(o => o.m_nPtzCamNo == nPtz);
                bool bSet = b != null && (b.m_bEnabled || b.m_oPoints.Count > 0);
                Write(oIni, sc, "Bridge" + nPtz, bSet ? (b.m_bEnabled ? "1" : "0") + "|" + string.Join("|", b.m_oPoints) : "", bSet);
            }
        }
    }

    #endregion
}

/// <summary>
/// The analysis records in the configuration a session holds.
/// </summary>
internal partial class CStandInConfig
{
    public CStandInAnalysisConfig m_oAnalysis = new CStandInAnalysisConfig();

    private void CopyAnalysisTo(CStandInConfig oOther)
    {
        oOther.m_oAnalysis = m_oAnalysis.Clone();
    }

    private void LoadAnalysis(CStandInIniFile oIni)
    {
        m_oAnalysis.Load(oIni);
    }

    private void SaveAnalysis(CStandInIniFile oIni)
    {
        m_oAnalysis.Save(oIni, m_nCameraCount);
    }
}

/// <summary>
/// Number lists of the records' text form, and the pattern lists that the pattern form edits.
/// </summary>
internal static class CStandInRecords
{
    /// <summary>
    /// Size of a pattern list item of each pattern kind (0 profile, 1 tour, 2 alarm, 3 mask, 4
    /// detection, 5 transition, 6 video adjust, 7 motion, 8 camera).
    /// </summary>
    private static readonly int[] PATTERN_SIZES = { 364, 8468, 74424, 288, 288, 288, 260, 386, 260 };
    private const int PATTERN_NAME_SIZE = 256;

    public static string Ints(params int[] n)
    {
        return string.Join(",", n);
    }

    public static int[] ParseInts(string s, int nCount)
    {
        int[] n = new int[nCount];
        string[] oParts = s.Split(',');
        for (int i = 0; i < nCount && i < oParts.Length; i++)
        {
            int.TryParse(oParts[i], out n[i]);
        }
        return n;
    }

    /// <summary>
    /// A pattern list of kind nKind holding the names, each numbered after its position.
    /// </summary>
    public static unsafe CLinkedList* CreatePatternList(List<string> oNames, int nKind)
    {
        CLinkedList* pList = CLinkedList.Construct((CLinkedList*)CStandInObjects.Alloc((ulong)sizeof(CLinkedList)));
        int nSize = PATTERN_SIZES[nKind];
        pList->Initialize(nSize);
        byte* pItem = (byte*)CStandInObjects.Alloc((ulong)nSize);
        for (int i = 0; i < oNames.Count; i++)
        {
            CStandInObjects.CopyString((sbyte*)pItem, PATTERN_NAME_SIZE, oNames[i]);
            *(int*)(pItem + PATTERN_NAME_SIZE) = i + 1;
            pList->Add(pItem);
        }
        CStandInObjects.Release(pItem);
        return pList;
    }

    /// <summary>
    /// The names of a pattern list of kind nKind, and for each the number it had plus one (0 for
    /// an added pattern).
    /// </summary>
    public static unsafe List<string> ReadPatternList(CLinkedList* pList, int nKind, out int[] nOriginal)
    {
        int nSize = PATTERN_SIZES[nKind];
        byte* pItem = (byte*)CStandInObjects.Alloc((ulong)nSize);
        List<string> oNames = new List<string>();
        nOriginal = new int[pList->Count()];
        for (int i = 0; i < nOriginal.Length; i++)
        {
            pList->GetAt(i, pItem);
            oNames.Add(CStandInObjects.ReadString((sbyte*)pItem));
            nOriginal[i] = *(int*)(pItem + PATTERN_NAME_SIZE);
        }
        CStandInObjects.Release(pItem);
        return oNames;
    }

    public static unsafe void DestroyPatternList(CLinkedList* pList)
    {
        CLinkedList.Destruct(pList);
        CStandInObjects.Release(pList);
    }
}
