/*
 * Stand-in for the configuration engine's system records that the system dialog and its sub-forms
 * edit: the registration data (stRegInfo), the user accounts (stCfgFileUserAccount), the e-mail,
 * FTP and push notification settings (stCfgFile*Settings), the network ports, the transmission and
 * advanced options and the alarm devices. A configuration keeps them as the recorder's own
 * sections of recorder.ini, read with the rest of it and written back by a save: the recorder's
 * name and control port ([Recorder] Name, Port), the users where the recorder and the client read
 * them ([Users] UserN, PasswordN, RightsN, CamerasN, and CameraFlagsN with the rights per camera),
 * and [ConfigSystem], [ConfigEmail], [ConfigFtp], [ConfigPush] and [ConfigAlarmDevices].
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using BriveVan;

/// <summary>
/// What the licence registration needs read out: site code, machine ID, removal code and mode.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1024)]
public unsafe struct stRegInfo
{
    public fixed sbyte strSiteCode[256];
    public fixed sbyte strMachineID[256];
    public fixed sbyte strRemovalCode[256];
    public int nMode;
}

/// <summary>
/// One user account: name, password, the 8 global rights and the 9 rights of each camera
/// (UserAccountDlg's flag numbers), and the recorder's rights the dialog doesn't show.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 2592)]
public unsafe struct stCfgFileUserAccount
{
    public const int MAX_CAMERAS = 64;
    public const int GLOBAL_FLAGS = 8;
    public const int CAMERA_FLAGS = 9;
    public fixed sbyte strName[256];
    public fixed sbyte strPassword[256];
    public fixed byte bGlobalFlags[GLOBAL_FLAGS];
    /// <summary>
    /// Flag f of camera c at [f * MAX_CAMERAS + c].
    /// </summary>
    public fixed byte bCameraFlags[CAMERA_FLAGS * MAX_CAMERAS];
    public fixed sbyte strOtherRights[512];
}

[StructLayout(LayoutKind.Sequential, Size = 2318)]
public unsafe struct stCfgFileEmailSettings
{
    public byte bEnable;
    public fixed sbyte strSmtpServer[256];
    public int nSmtpPort;
    public byte bUseSSL;
    public byte bUseAuthentication;
    public fixed sbyte strUsername[256];
    public fixed sbyte strPassword[256];
    public fixed sbyte strSendFrom[256];
    public fixed sbyte strSendTo[256];
    public fixed sbyte strSendToCC[256];
    public byte bIncludeScreenshot;
    public byte bIncludeDetectionBoxes;
    public int nResolution;
    public int nCompression;
}

[StructLayout(LayoutKind.Sequential, Size = 2096)]
public unsafe struct stCfgFileFtpSettings
{
    public byte bEnable;
    public fixed sbyte strAddress1[256];
    public int nPort1;
    public fixed sbyte strUsername1[256];
    public fixed sbyte strPassword1[256];
    public byte bUseAlternate;
    public fixed sbyte strAddress2[256];
    public int nPort2;
    public fixed sbyte strUsername2[256];
    public fixed sbyte strPassword2[256];
    public int nImageSec;
    public int nPreAlarm;
    public int nPostAlarm;
    public int nResolution;
    public int nCompression;
    public byte bIncludeDetectionBoxes;
}

[StructLayout(LayoutKind.Sequential, Size = 535)]
public unsafe struct stCfgFilePushSettings
{
    public fixed sbyte strApiKey[512];
    public byte bIncludeScreenshot;
    public byte bIncludeDetectionBoxes;
}

/// <summary>
/// Moves the fields of a native record to or from the keys of one section.
/// </summary>
internal sealed class CStandInRecordIo
{
    private readonly CStandInIniFile m_oIni;
    private readonly string m_sSection;
    private readonly bool m_bToSection;

    public CStandInRecordIo(CStandInIniFile oIni, string sSection, bool bToSection)
    {
        m_oIni = oIni;
        m_sSection = sSection;
        m_bToSection = bToSection;
    }

    public unsafe void Text(string sKey, sbyte* p, int nSize, string sDefault)
    {
        if (m_bToSection)
        {
            m_oIni.Write(m_sSection, sKey, CStandInObjects.ReadString(p));
        }
        else
        {
            CStandInObjects.CopyString(p, (ulong)nSize, m_oIni.Read(m_sSection, sKey, sDefault));
        }
    }

    public unsafe void Int(string sKey, int* p, int nDefault)
    {
        if (m_bToSection)
        {
            m_oIni.Write(m_sSection, sKey, *p);
        }
        else
        {
            *p = m_oIni.ReadInt(m_sSection, sKey, nDefault);
        }
    }

    public unsafe void Bool(string sKey, byte* p, bool bDefault)
    {
        if (m_bToSection)
        {
            m_oIni.Write(m_sSection, sKey, *p != 0);
        }
        else
        {
            *p = (byte)(m_oIni.ReadBool(m_sSection, sKey, bDefault) ? 1 : 0);
        }
    }
}

internal partial class CStandInConfig
{
    public const string SECTION_SYSTEM = "ConfigSystem";
    public const string SECTION_USERS = "Users";
    public const string SECTION_ALARM_DEVICES = "ConfigAlarmDevices";
    private static readonly string[] SYSTEM_SECTIONS = { SECTION_SYSTEM, "ConfigEmail", "ConfigFtp", "ConfigPush", SECTION_ALARM_DEVICES, SECTION_USERS };
    /// <summary>
    /// Recorder rights of UserAccountDlg's global flags 0 to 7 (PTZ controls, configuration,
    /// remote access, general, system, bridge, recording, alarm outputs).
    /// </summary>
    private static readonly string[] GLOBAL_RIGHTS = { "PtzControls", "Config", "Remote", "General", "System", "Bridge", "Recording", "Output" };
    /// <summary>
    /// Recorder rights of the camera flags 1 to 8; flag 0 (camera visible) is the camera list.
    /// </summary>
    private static readonly string[] CAMERA_RIGHTS = CStandInUser.CAMERA_RIGHTS;

    /// <summary>
    /// The system sections and [Recorder] Name and Port as the configuration holds them (kept in
    /// memory, never written as a file of its own).
    /// </summary>
    public CStandInIniFile m_oSystem = new CStandInIniFile("recorder.system", false);

    private void LoadSystem(CStandInIniFile oIni)
    {
        foreach (string sSection in SYSTEM_SECTIONS)
        {
            foreach (KeyValuePair<string, string> o in oIni.Entries(sSection))
            {
                m_oSystem.Write(sSection, o.Key, o.Value);
            }
        }
        m_oSystem.Write("Recorder", "Name", oIni.Read("Recorder", "Name", "Recorder"));
        m_oSystem.Write("Recorder", "Port", oIni.Read("Recorder", "Port", "9393"));
    }

    private void SaveSystem(CStandInIniFile oIni)
    {
        foreach (string sSection in SYSTEM_SECTIONS)
        {
            oIni.RemoveSection(sSection);
            foreach (KeyValuePair<string, string> o in m_oSystem.Entries(sSection))
            {
                oIni.Write(sSection, o.Key, o.Value);
            }
        }
        oIni.Write("Recorder", "Name", m_oSystem.Read("Recorder", "Name", "Recorder"));
        oIni.Write("Recorder", "Port", m_oSystem.Read("Recorder", "Port", "9393"));
    }

    private void CopySystemTo(CStandInConfig oOther)
    {
        m_oSystem.CopyTo(oOther.m_oSystem);
    }

    #region Notification settings

    public unsafe void Email(stCfgFileEmailSettings* p, bool bToConfig)
    {
        CStandInRecordIo o = new CStandInRecordIo(m_oSystem, "ConfigEmail", bToConfig);
        o.Bool("Enable", &p->bEnable, false);
        o.Text("SmtpServer", p->strSmtpServer, 256, "");
        o.Int("SmtpPort", &p->nSmtpPort, 25);
        o.Bool("UseSSL", &p->bUseSSL, false);
        o.Bool("UseAuthentication", &p->bUseAuthentication, false);
        o.Text("Username", p->strUsername, 256, "");
        o.Text("Password", p->strPassword, 256, "");
        o.Text("SendFrom", p->strSendFrom, 256, "");
        o.Text("SendTo", p->strSendTo, 256, "");
        o.Text("SendToCC", p->strSendToCC, 256, "");
        o.Bool("IncludeScreenshot", &p->bIncludeScreenshot, false);
        o.Bool("IncludeDetectionBoxes", &p->bIncludeDetectionBoxes, true);
        o.Int("Resolution", &p->nResolution, 1);
        o.Int("Compression", &p->nCompression, 22);
    }

    public unsafe void Ftp(stCfgFileFtpSettings* p, bool bToConfig)
    {
        CStandInRecordIo o = new CStandInRecordIo(m_oSystem, "ConfigFtp", bToConfig);
        o.Bool("Enable", &p->bEnable, false);
        o.Text("Address1", p->strAddress1, 256, "");
        o.Int("Port1", &p->nPort1, 21);
        o.Text("Username1", p->strUsername1, 256, "");
        o.Text("Password1", p->strPassword1, 256, "");
        o.Bool("UseAlternate", &p->bUseAlternate, false);
        o.Text("Address2", p->strAddress2, 256, "");
        o.Int("Port2", &p->nPort2, 21);
        o.Text("Username2", p->strUsername2, 256, "");
        o.Text("Password2", p->strPassword2, 256, "");
        o.Int("ImageSec", &p->nImageSec, 2);
        o.Int("PreAlarm", &p->nPreAlarm, 4);
        o.Int("PostAlarm", &p->nPostAlarm, 6);
        o.Int("Resolution", &p->nResolution, 1);
        o.Int("Compression", &p->nCompression, 22);
        o.Bool("IncludeDetectionBoxes", &p->bIncludeDetectionBoxes, true);
    }

    public unsafe void Push(stCfgFilePushSettings* p, bool bToConfig)
    {
        CStandInRecordIo o = new CStandInRecordIo(m_oSystem, "ConfigPush", bToConfig);
        o.Text("ApiKey", p->strApiKey, 512, "");
        o.Bool("IncludeScreenshot", &p->bIncludeScreenshot, true);
        o.Bool("IncludeDetectionBoxes", &p->bIncludeDetectionBoxes, true);
    }

    #endregion

    #region Network ports

    /// <summary>
    /// The recorder's ports: control ([Recorder] Port), stream, RTSP and HTTP.
    /// </summary>
    public unsafe void Network(stNetworkSettings* p, bool bToConfig)
    {
        CStandInRecordIo o = new CStandInRecordIo(m_oSystem, "Recorder", bToConfig);
        o.Int("Port", &p->nControlPort, 9393);
        o = new CStandInRecordIo(m_oSystem, SECTION_SYSTEM, bToConfig);
        int nControlPort = p->nControlPort;
        o.Int("StreamPort", &p->nStreamPort, nControlPort + 1);
        o.Int("RtspPort", &p->nRtspPort, nControlPort + 2);
        o.Int("HttpPort", &p->nHttpPort, 80);
    }

    #endregion

    #region Users

    /// <summary>
    /// Fills the list with the configuration's accounts (records of stCfgFileUserAccount).
    /// </summary>
    public unsafe void ReadUsers(CLinkedList* pList)
    {
        pList->RemoveAll();
        stCfgFileUserAccount oAccount;
        int nCount = m_oSystem.ReadInt(SECTION_USERS, "Count", 0);
        for (int i = 0; i < nCount; i++)
        {
            stCfgFileUserAccount* p = &oAccount;
            *p = new stCfgFileUserAccount();
            string n = i.ToString(CultureInfo.InvariantCulture);
            CStandInObjects.CopyString(p->strName, 256, m_oSystem.Read(SECTION_USERS, "User" + n, ""));
            CStandInObjects.CopyString(p->strPassword, 256, m_oSystem.Read(SECTION_USERS, "Password" + n, ""));
            HashSet<string> oRights = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string sRight in m_oSystem.Read(SECTION_USERS, "Rights" + n, "").Split(','))
            {
                if (sRight.Trim().Length > 0)
                {
                    oRights.Add(sRight.Trim());
                }
            }
            ulong nVisible = CameraMask(m_oSystem.Read(SECTION_USERS, "Cameras" + n, "all"));
            string[] sFlags = m_oSystem.Read(SECTION_USERS, "CameraFlags" + n, "").Split(',');
            for (int f = 0; f < stCfgFileUserAccount.CAMERA_FLAGS; f++)
            {
                ulong nMask;
                if (sFlags.Length != stCfgFileUserAccount.CAMERA_FLAGS || !ulong.TryParse(sFlags[f], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out nMask))
                {
                    // Without the flags per camera, a right holds on every visible camera.
                    nMask = (f == 0 || oRights.Contains(CAMERA_RIGHTS[f])) ? nVisible : 0UL;
                }
                for (int c = 0; c < stCfgFileUserAccount.MAX_CAMERAS; c++)
                {
                    p->bCameraFlags[f * stCfgFileUserAccount.MAX_CAMERAS + c] = (byte)((nMask >> c) & 1UL);
                }
                oRights.Remove(CAMERA_RIGHTS[f] ?? "");
            }
            for (int g = 0; g < stCfgFileUserAccount.GLOBAL_FLAGS; g++)
            {
                p->bGlobalFlags[g] = (byte)(oRights.Remove(GLOBAL_RIGHTS[g]) ? 1 : 0);
            }
            CStandInObjects.CopyString(p->strOtherRights, 512, string.Join(",", oRights));
            pList->Add(p);
        }
    }

    /// <summary>
    /// Writes the list's accounts as the configuration's users. A camera right is in the
    /// recorder's RightsN when it holds on a camera the user sees; the cameras of each right are
    /// in CameraFlagsN, which the recorder reads too.
    /// </summary>
    public unsafe void WriteUsers(CLinkedList* pList)
    {
        m_oSystem.RemoveSection(SECTION_USERS);
        int nCount = pList->Count();
        m_oSystem.Write(SECTION_USERS, "Count", nCount);
        stCfgFileUserAccount oAccount;
        for (int i = 0; i < nCount; i++)
        {
            stCfgFileUserAccount* p = &oAccount;
            pList->GetAt(i, p);
            string n = i.ToString(CultureInfo.InvariantCulture);
            ulong[] nMasks = new ulong[stCfgFileUserAccount.CAMERA_FLAGS];
            for (int f = 0; f < stCfgFileUserAccount.CAMERA_FLAGS; f++)
            {
                for (int c = 0; c < stCfgFileUserAccount.MAX_CAMERAS; c++)
                {
                    if (p->bCameraFlags[f * stCfgFileUserAccount.MAX_CAMERAS + c] != 0)
                    {
                        nMasks[f] |= 1UL << c;
                    }
                }
            }
            List<string> oRights = new List<string>();
            for (int g = 0; g < stCfgFileUserAccount.GLOBAL_FLAGS; g++)
            {
                if (p->bGlobalFlags[g] != 0)
                {
                    oRights.Add(GLOBAL_RIGHTS[g]);
                }
            }
            for (int f = 1; f < stCfgFileUserAccount.CAMERA_FLAGS; f++)
            {
                if ((nMasks[f] & nMasks[0]) != 0)
                {
                    oRights.Add(CAMERA_RIGHTS[f]);
                }
            }
            string sOther = CStandInObjects.ReadString(p->strOtherRights);
            if (sOther.Length > 0)
            {
                oRights.Add(sOther);
            }
            List<string> oCameras = new List<string>();
            for (int c = 0; c < stCfgFileUserAccount.MAX_CAMERAS; c++)
            {
                if (((nMasks[0] >> c) & 1UL) != 0)
                {
                    oCameras.Add(c.ToString(CultureInfo.InvariantCulture));
                }
            }
            List<string> oFlags = new List<string>();
            foreach (ulong nMask in nMasks)
            {
                oFlags.Add(nMask.ToString("X", CultureInfo.InvariantCulture));
            }
            m_oSystem.Write(SECTION_USERS, "User" + n, CStandInObjects.ReadString(p->strName));
            m_oSystem.Write(SECTION_USERS, "Password" + n, CStandInObjects.ReadString(p->strPassword));
            m_oSystem.Write(SECTION_USERS, "Rights" + n, string.Join(",", oRights));
            m_oSystem.Write(SECTION_USERS, "Cameras" + n, (nMasks[0] == ulong.MaxValue) ? "all" : string.Join(",", oCameras));
            m_oSystem.Write(SECTION_USERS, "CameraFlags" + n, string.Join(",", oFlags));
        }
    }

    /// <summary>
    /// "all" or a list of camera numbers as a mask of the 64 cameras.
    /// </summary>
    private static ulong CameraMask(string sCameras)
    {
        if (string.Equals(sCameras.Trim(), "all", StringComparison.OrdinalIgnoreCase))
        {
            return ulong.MaxValue;
        }
        ulong nMask = 0;
        foreach (string sCam in sCameras.Split(','))
        {
            int c;
            if (int.TryParse(sCam.Trim(), out c) && c >= 0 && c < stCfgFileUserAccount.MAX_CAMERAS)
            {
                nMask |= 1UL << c;
            }
        }
        return nMask;
    }

    #endregion

    #region Alarm devices

    /// <summary>
    /// The alarm devices as SystemDlg.SetDevices takes them: per device its kind and connection
    /// ("DeviceN", fields split by '|'), its input and output pins ("InputsN", "OutputsN": type and
    /// name of each pin) and event triggers ("EventsN"). Bus ports are not kept.
    /// </summary>
    public void ReadAlarmDevices(List<stAlarmDevice> oDevices, List<AlarmPins> oInputs, List<AlarmPins> oOutputs, List<EventTriggers> oEvents, List<Maxibus> oBuses)
    {
        int nCount = m_oSystem.ReadInt(SECTION_ALARM_DEVICES, "Count", 0);
        for (int i = 0; i < nCount; i++)
        {
            string[] s = m_oSystem.Read(SECTION_ALARM_DEVICES, "Device" + i, "").Split('|');
            Array.Resize(ref s, 12);
            stAlarmDevice o = new stAlarmDevice();
            o.Name = s[0] ?? "";
            o.AlarmDevice = (EAlarmDevice)Number(s[1]);
            o.BoxDVxxModel = (EBoxDVxxModel)Number(s[2]);
            o.ComPort = Number(s[3]);
            o.DeviceId = Number(s[4]);
            o.NetworkAddress = s[5] ?? "";
            o.NetworkPort = Number(s[6]);
            o.NetworkUsername = s[7] ?? "";
            o.NetworkPassword = s[8] ?? "";
            o.AdvantechModel = (EAdvantechModel)Number(s[9]);
            o.AdvantechAddress = s[10] ?? "";
            o.AdvantechPort = Number(s[11]);
            oDevices.Add(o);
            oInputs.Add(Pins(m_oSystem.Read(SECTION_ALARM_DEVICES, "Inputs" + i, "")));
            oOutputs.Add(Pins(m_oSystem.Read(SECTION_ALARM_DEVICES, "Outputs" + i, "")));
            EventTriggers oTriggers = new EventTriggers();
            oTriggers.eventList.AddRange(m_oSystem.Read(SECTION_ALARM_DEVICES, "Events" + i, "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            oEvents.Add(oTriggers);
            oBuses.Add(new Maxibus());
        }
    }

    public void WriteAlarmDevices(List<stAlarmDevice> oDevices, List<AlarmPins> oInputs, List<AlarmPins> oOutputs, List<EventTriggers> oEvents)
    {
        m_oSystem.RemoveSection(SECTION_ALARM_DEVICES);
        m_oSystem.Write(SECTION_ALARM_DEVICES, "Count", oDevices.Count);
        for (int i = 0; i < oDevices.Count; i++)
        {
            stAlarmDevice o = oDevices[i];
            m_oSystem.Write(SECTION_ALARM_DEVICES, "Device" + i, string.Join("|", o.Name, (int)o.AlarmDevice, (int)o.BoxDVxxModel, o.ComPort, o.DeviceId,
                o.NetworkAddress, o.NetworkPort, o.NetworkUsername, o.NetworkPassword, (int)o.AdvantechModel, o.AdvantechAddress, o.AdvantechPort));
            m_oSystem.Write(SECTION_ALARM_DEVICES, "Inputs" + i, PinsText(oInputs[i]));
            m_oSystem.Write(SECTION_ALARM_DEVICES, "Outputs" + i, PinsText(oOutputs[i]));
            m_oSystem.Write(SECTION_ALARM_DEVICES, "Events" + i, string.Join("|", oEvents[i].eventList));
        }
    }

    private static int Number(string s)
    {
        int n;
        return int.TryParse(s, out n) ? n : 0;
    }

    /// <summary>
    /// Pins from "type:name|type:name".
    /// </summary>
    private static AlarmPins Pins(string sText)
    {
        AlarmPins o = new AlarmPins();
        foreach (string sPin in sText.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
        {
            if (o.nCount >= 64)
            {
                break;
            }
            int nColon = sPin.IndexOf(':');
            o.nType[o.nCount] = (EAlarmType)Number(nColon < 0 ? sPin : sPin.Substring(0, nColon));
            o.sCustomName[o.nCount] = (nColon < 0) ? "" : sPin.Substring(nColon + 1);
            o.nCount++;
        }
        return o;
    }

    private static string PinsText(AlarmPins o)
    {
        List<string> oPins = new List<string>();
        for (int i = 0; i < o.nCount && i < 64; i++)
        {
            oPins.Add((int)o.nType[i] + ":" + (o.sCustomName[i] ?? ""));
        }
        return string.Join("|", oPins);
    }

    #endregion
}
