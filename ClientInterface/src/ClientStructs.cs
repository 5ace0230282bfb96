/*
 * Plain records of the client screens: one line of the daily event-history files (CmsLogReader
 * fills it, NotificationWnd.AddLogs shows it), one monitor of the camera-order dialog, and the
 * argument of MainDlg2's ButtonConfig event with the number of the settings dialog to open.
 */
using System;

namespace ClientInterface
{
    /// <summary>
    /// One event read back from a history file; numbers are 0-based, the time id is FILETIME UTC.
    /// </summary>
    public struct stLogEvent
    {
        public long nUtcTimeID;
        public string sDate;
        public string sTime;
        /// <summary>
        /// NEW, OLD, MOD or ACK, as CmsLogWriter wrote it.
        /// </summary>
        public string sAction;
        public string sDesc;
        public int nServerNo;
        public int nCamNo1;
        public int nCamNo2;
        public int nSubEventNo;
        public long nEventNos;
        public bool bIgnored;
    }

    /// <summary>
    /// One monitor: whether it is used, its display number, how many cameras it shows and the form
    /// that shows them (null for the main screen).
    /// </summary>
    public struct stMonitor
    {
        public bool bEnabled;
        public long nDisplayMonitorNo;
        public long nCameraCount;
        public SecondaryMonitorForm pSecondaryMonitorForm;
    }

    public delegate void ButtonConfigEventHandler(object sender, ButtonConfigEventArgs e);

    /// <summary>
    /// DialogNo is the settings button number: 1 general, 2 zone, 3 preset, 4 tour, 5 alarm,
    /// 6 profile, 7 bridge, 8 schedule, 9 system, 10 recording, 11 camera.
    /// </summary>
    public class ButtonConfigEventArgs : EventArgs
    {
        public long DialogNo;

        public ButtonConfigEventArgs(long nDialogNo)
        {
            DialogNo = nDialogNo;
        }
    }
}
