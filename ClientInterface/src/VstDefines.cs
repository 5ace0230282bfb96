/*
 * The records the notification screens pass between them: one notification server as the host
 * and the options dialog describe it, the outcome of adding or updating one notification in the
 * event list, and one timed rule that makes the list ignore a server's events.
 */
using System;

namespace VstDefines
{
    /// <summary>
    /// One notification server; NotificationServerForm edits it and the list index is the server
    /// number everywhere else.
    /// </summary>
    public struct stNotifServerElement
    {
        public string sName;
        public string sAddressV4;
        /// <summary>
        /// Shown and edited only for a rescue server.
        /// </summary>
        public string sAddressV6;
        public string sUsername;
        public string sPassword;
        public int nPort;
    }

    /// <summary>
    /// What NotificationWnd did with one event: whether a row with the same time id and server
    /// existed, whether a row was added, what changed in an existing row, and the row's resulting
    /// acked, selected and ignored state.
    /// </summary>
    public struct stNotificationResult
    {
        public bool bExisted;
        public bool bAddedNew;
        public bool bExistingEventModified;
        public bool bExistingCamModified;
        public bool bAcked;
        public bool bSelected;
        public bool bIgnored;
    }

    /// <summary>
    /// Events of server nServerNo on a camera whose bit is set in nCameras are ignored while their
    /// time id lies between nUtcStartTime and nUtcEndTime (FILETIME UTC ticks, both inclusive).
    /// nDelayIndex is the delay choice of NotificationIgnoreEventsForm and nDelayAsSec its length.
    /// </summary>
    public struct stNotifServerIgnoreRule
    {
        public int nServerNo;
        public ulong nCameras;
        public int nDelayIndex;
        public int nDelayAsSec;
        public long nUtcStartTime;
        public long nUtcEndTime;
    }
}
