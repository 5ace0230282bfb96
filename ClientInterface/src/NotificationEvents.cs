/*
 * Words the notifications: a server number, the event bits, the sub-event number and the trigger
 * text become "server name: event text". The event texts come from the playback log's own table
 * (CVstLogFile and its Playback.ini labels), so a notification reads as the same event does in
 * the event log. Server names are kept in list order; the index is the server number.
 */
using System;
using System.Collections.Generic;
using VstDefines;

namespace ClientInterface
{
    public class NotificationEvents
    {
        private List<stNotifServerElement> m_oServerList = new List<stNotifServerElement>();
        private CVstLogFile m_oVstLogFile = new CVstLogFile();

        public void ServerListClear()
        {
            m_oServerList.Clear();
        }

        public void ServerListAdd(ref stNotifServerElement oElement)
        {
            m_oServerList.Add(oElement);
        }

        /// <summary>
        /// Reads the event labels from Captions\&lt;language&gt;\Playback.ini; without that file
        /// the labels stay empty, as in the event log.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            m_oVstLogFile.LoadOemSkin(oPath, sLang);
        }

        /// <summary>
        /// Bit k of nEventNos stands for event code k + 1 of the log's alarm and event table, so
        /// bit 6 gives "Motion Detection" and bit 25 with sub-event 1 and trigger "Door" gives
        /// "Alarm Input [Door]". Several bits give their texts joined by ", "; no bit gives the
        /// trigger text alone. An unknown server number leaves out the name.
        /// </summary>
        public string FormatDescString(int nServerNo, long nEventNos, int nSubEventNo, string sTriggerDesc)
        {
            string sDesc = "";
            for (int k = 0; k < 64; k++)
            {
                if ((nEventNos & (1L << k)) == 0)
                    continue;

                if (sDesc != "")
                    sDesc += ", ";
                sDesc += m_oVstLogFile.FormatEventText(k + 1, nSubEventNo, sTriggerDesc);
            }

            if (sDesc == "")
                sDesc = sTriggerDesc;

            if (nServerNo >= 0 && nServerNo < m_oServerList.Count)
                sDesc = m_oServerList[nServerNo].sName + ": " + sDesc;

            return sDesc;
        }
    }
}
