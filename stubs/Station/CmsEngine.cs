/*
 * Stand-in for the station's server engine (ClientCms's CNotifMultiServerInstance, deleted through
 * its base CMultiServerInstance): one connection per server of the station's configuration, each
 * with its state, and the queue of alarms the recorders send. The only recorder here is the
 * stand-in recorder of this machine (CStandInRecorder): a server is connected when its address and
 * port are that recorder's and the recorder knows its user name and password, not authenticated
 * when the recorder refuses them, and disconnected otherwise; the state is worked out again each
 * time it is asked, so a recorder that goes away is seen. The recorders' alarms come from
 * alarms.ini in CStandInIniFile.StateFolder(), one [AlarmN] section each (Server, Events as the
 * event bits, SubEvent, Trigger, Camera1, Camera2 with -1 for none, Duration and Prebuffer in
 * seconds, and an optional UTC Time "yyyy-MM-dd HH:mm:ss"). The file is read again whenever it
 * changes: a new section is an alarm raised then (or at its Time), a changed section sends the
 * same alarm updated. Alarms wait in the queue until their server is connected. The alarms belong
 * to the recorder, not to one engine: a new engine (a reconnection) gets those still waiting and
 * the later ones, and a reloaded recorder starts again from its file. A connected
 * recorder offers the station's alert sounds (Sounds\*.wav) as its audio alert files.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using VstDefines;

namespace ClientCms
{
    /// <summary>
    /// Connection states as the server list shows them (CS_NOT_AUTHENTICATED is
    /// VstGlobalDefines.ConnectionState's).
    /// </summary>
    public enum ECmsConnectionState
    {
        CS_DISCONNECTED = -1,
        CS_NOT_AUTHENTICATED = 0,
        CS_CONNECTED = 1
    }

    /// <summary>
    /// One alarm as a recorder sends it; nUtcTimeID is a UTC FILETIME and identifies it on its
    /// server.
    /// </summary>
    public struct stCmsNotification
    {
        public long nUtcTimeID;
        public int nServerNo;
        public long nEventNos;
        public int nSubEventNo;
        public string sTriggerDesc;
        public int nCamNo1;
        public int nCamNo2;
        public int nDurationInSeconds;
        public int nPrebufferInSeconds;
    }

    internal class CStandInCmsEngine
    {
        public const string ALARMS_FILE_NAME = "alarms.ini";

        public List<stNotifServerElement> m_oServers = new List<stNotifServerElement>();
        public bool m_bOpen;
        public Dictionary<int, string> m_oAlertFilesGiven = new Dictionary<int, string>();

        /// <summary>
        /// The recorder the alarms below come from, the alarm file as last read, the alarms raised
        /// from it by section and those not sent yet.
        /// </summary>
        private static CStandInRecorder m_oSource;
        private static string m_sAlarmsText;
        private static Dictionary<string, stCmsNotification> m_oRaised = new Dictionary<string, stCmsNotification>();
        public static List<stCmsNotification> m_oPending = new List<stCmsNotification>();
        private static long m_nLastTimeID;

        public static string SoundsFolder()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sounds");
        }

        public ECmsConnectionState State(int nServer)
        {
            if (!m_bOpen || nServer < 0 || nServer >= m_oServers.Count)
            {
                return ECmsConnectionState.CS_DISCONNECTED;
            }
            stNotifServerElement o = m_oServers[nServer];
            CStandInRecorder oRecorder = CStandInRecorder.Instance();
            if (!oRecorder.Answers(o.sAddressV4, o.nPort))
            {
                return ECmsConnectionState.CS_DISCONNECTED;
            }
            return (oRecorder.Authenticate(o.sUsername, o.sPassword) != null) ? ECmsConnectionState.CS_CONNECTED : ECmsConnectionState.CS_NOT_AUTHENTICATED;
        }

        /// <summary>
        /// The recorder of a connected server, null otherwise.
        /// </summary>
        public CStandInRecorder Recorder(int nServer)
        {
            return (State(nServer) == ECmsConnectionState.CS_CONNECTED) ? CStandInRecorder.Instance() : null;
        }

        /// <summary>
        /// Queues the alarms of alarms.ini that are new or changed since the file was last read.
        /// </summary>
        public static void ReadAlarms()
        {
            if (m_oSource != CStandInRecorder.Instance())
            {
                m_oSource = CStandInRecorder.Instance();
                m_sAlarmsText = null;
                m_oRaised.Clear();
                m_oPending.Clear();
            }
            string sPath = Path.Combine(CStandInIniFile.StateFolder(), ALARMS_FILE_NAME);
            string sText = File.Exists(sPath) ? File.ReadAllText(sPath) : "";
            if (sText == m_sAlarmsText)
            {
                return;
            }
            m_sAlarmsText = sText;
            CStandInIniFile oIni = new CStandInIniFile(ALARMS_FILE_NAME);
            for (int i = 0; oIni.HasKey("Alarm" + i, "Server"); i++)
            {
                string s = "Alarm" + i;
                stCmsNotification o = new stCmsNotification();
                o.nServerNo = oIni.ReadInt(s, "Server", 0);
                long.TryParse(oIni.Read(s, "Events", "0"), out o.nEventNos);
                o.nSubEventNo = oIni.ReadInt(s, "SubEvent", 0);
                o.sTriggerDesc = oIni.Read(s, "Trigger", "");
                o.nCamNo1 = oIni.ReadInt(s, "Camera1", -1);
                o.nCamNo2 = oIni.ReadInt(s, "Camera2", -1);
                o.nDurationInSeconds = oIni.ReadInt(s, "Duration", 15);
                o.nPrebufferInSeconds = oIni.ReadInt(s, "Prebuffer", 5);
                stCmsNotification oRaised;
                if (m_oRaised.TryGetValue(s, out oRaised))
                {
                    o.nUtcTimeID = oRaised.nUtcTimeID;
                    if (o.nServerNo == oRaised.nServerNo && o.nEventNos == oRaised.nEventNos && o.nSubEventNo == oRaised.nSubEventNo && o.sTriggerDesc == oRaised.sTriggerDesc
                        && o.nCamNo1 == oRaised.nCamNo1 && o.nCamNo2 == oRaised.nCamNo2 && o.nDurationInSeconds == oRaised.nDurationInSeconds && o.nPrebufferInSeconds == oRaised.nPrebufferInSeconds)
                    {
                        continue;
                    }
                }
                else
                {
                    DateTime oTime;
                    if (DateTime.TryParseExact(oIni.Read(s, "Time", ""), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out oTime))
                    {
                        o.nUtcTimeID = oTime.ToFileTimeUtc();
                    }
                    else
                    {
                        // Alarms raised now get rising ids, even within one clock tick.
                        o.nUtcTimeID = Math.Max(DateTime.UtcNow.ToFileTimeUtc(), m_nLastTimeID + 1);
                        m_nLastTimeID = o.nUtcTimeID;
                    }
                }
                m_oRaised[s] = o;
                m_oPending.Add(o);
            }
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CNotifMultiServerInstance
    {
        internal int m_nHandle;

        internal static CStandInCmsEngine Engine(CNotifMultiServerInstance* p)
        {
            return (CStandInCmsEngine)CStandInHandles.Get(p->m_nHandle);
        }

        /// <summary>
        /// An engine for the servers of the configuration, not connected yet.
        /// </summary>
        public static CNotifMultiServerInstance* Create(CConfigCmsSystem* pConfig)
        {
            CStandInCmsEngine o = new CStandInCmsEngine();
            for (int i = 0; i < pConfig->nGetTotalServer(); i++)
            {
                stNotifServerElement oServer = new stNotifServerElement();
                pConfig->vGetServer(i, ref oServer);
                o.m_oServers.Add(oServer);
            }
            CNotifMultiServerInstance* p = (CNotifMultiServerInstance*)Module1.AllocateMemory(sizeof(CNotifMultiServerInstance));
            p->m_nHandle = CStandInHandles.Add(o);
            return p;
        }

        /// <summary>
        /// Connects to every server.
        /// </summary>
        public static void OpenAll(CNotifMultiServerInstance* p)
        {
            Engine(p).m_bOpen = true;
        }

        public static int GetServerCount(CNotifMultiServerInstance* p)
        {
            return Engine(p).m_oServers.Count;
        }

        public static ECmsConnectionState GetConnectionState(CNotifMultiServerInstance* p, int nServer)
        {
            return Engine(p).State(nServer);
        }

        /// <summary>
        /// Takes the next alarm sent by a connected server; false when there is none.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool GetPendingNotification(CNotifMultiServerInstance* p, out stCmsNotification oNotification)
        {
            CStandInCmsEngine o = Engine(p);
            CStandInCmsEngine.ReadAlarms();
            List<stCmsNotification> oPending = CStandInCmsEngine.m_oPending;
            for (int i = 0; i < oPending.Count; i++)
            {
                if (o.State(oPending[i].nServerNo) == ECmsConnectionState.CS_CONNECTED)
                {
                    oNotification = oPending[i];
                    oPending.RemoveAt(i);
                    return true;
                }
            }
            oNotification = new stCmsNotification();
            return false;
        }

        /// <summary>
        /// Fills sFiles with the audio alert files of a server (names without .wav, then empty
        /// strings) when they changed since last asked; false when they didn't.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool GetAudioAlertFiles(CNotifMultiServerInstance* p, int nServer, string[] sFiles)
        {
            CStandInCmsEngine o = Engine(p);
            List<string> oNames = new List<string>();
            if (o.Recorder(nServer) != null && Directory.Exists(CStandInCmsEngine.SoundsFolder()))
            {
                foreach (string sFile in Directory.GetFiles(CStandInCmsEngine.SoundsFolder(), "*.wav"))
                {
                    oNames.Add(Path.GetFileNameWithoutExtension(sFile));
                }
                oNames.Sort(StringComparer.OrdinalIgnoreCase);
            }
            string sList = string.Join("|", oNames.ToArray());
            string sGiven;
            if (o.m_oAlertFilesGiven.TryGetValue(nServer, out sGiven) && sGiven == sList)
            {
                return false;
            }
            o.m_oAlertFilesGiven[nServer] = sList;
            for (int i = 0; i < sFiles.Length; i++)
            {
                sFiles[i] = (i < oNames.Count) ? oNames[i] : "";
            }
            return true;
        }

        /// <summary>
        /// Whether the recorders' licence is registered, and the days left of their trial.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsRegistered(out int nDaysLeft)
        {
            int nState = CStandInRecorder.Instance().LicenseState(out nDaysLeft);
            return nState != CStandInRecorder.LICENSE_TRIAL && nState != CStandInRecorder.LICENSE_EXPIRED;
        }
    }

    /// <summary>
    /// The engine's base class, through which the station closes and deletes it.
    /// </summary>
    public static class CMultiServerInstance
    {
        public static unsafe void CloseAll(CNotifMultiServerInstance* p)
        {
            CNotifMultiServerInstance.Engine(p).m_bOpen = false;
        }

        public static unsafe void Delete(CNotifMultiServerInstance* p)
        {
            CStandInHandles.Remove(p->m_nHandle);
            Module1.FreeMemory(p);
        }
    }
}
