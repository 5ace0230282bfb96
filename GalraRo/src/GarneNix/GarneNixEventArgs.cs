/*
 * Arguments types of the library's events (GarneNix.cs). Every type starts with the two generic
 * parameters of SimpleEventArgs; a bool parameter is carried as 1 (true) or 0 (false).
 */
using System;

namespace GarneNix
{
    /// <summary>
    /// Base of every argument type here. Both parameters are public, mutable fields, and a handler
    /// receives the same instance the raiser built, so a change a handler makes is seen by the
    /// raiser. A call with two int arguments, as in PlayerButtons, picks the (long, long)
    /// constructor, because int converts implicitly to long but never to bool.
    /// </summary>
    public class SimpleEventArgs : EventArgs
    {
        public long nParam1;
        public long nParam2;

        public SimpleEventArgs(long nParam1, long nParam2)
        {
            this.nParam1 = nParam1;
            this.nParam2 = nParam2;
        }
        /// <summary>
        /// The bool overloads all chain to the long constructor. For example, (7, true) stores
        /// nParam1 = 7 and nParam2 = 1.
        /// </summary>
        public SimpleEventArgs(long nParam1, bool bParam2) : this(nParam1, bParam2 ? 1L : 0L) { }
        public SimpleEventArgs(bool bParam1, long nParam2) : this(bParam1 ? 1L : 0L, nParam2) { }
        public SimpleEventArgs(bool bParam1, bool bParam2) : this(bParam1 ? 1L : 0L, bParam2 ? 1L : 0L) { }
    }

    /// <summary>
    /// Carries the pushed state of a button on top of the two generic parameters. The MsgBox and
    /// PlayerButtons click handlers shown never read their event arguments.
    /// </summary>
    public class ButtonEventArgs : SimpleEventArgs
    {
        public bool bPushed;

        public ButtonEventArgs(long nParam1, long nParam2, bool bPushed) : base(nParam1, nParam2)
        {
            this.bPushed = bPushed;
        }
    }

    public class CancelSimpleEventArgs : SimpleEventArgs
    {
        /// <summary>Set by a handler to refuse the action; read back by the raiser.</summary>
        public bool bCancel;

        /// <summary>
        /// The bCancel passed here is what the raiser reads back if no handler changes it. Every
        /// handler on the event gets this one instance, so the last handler to write bCancel
        /// decides.
        /// </summary>
        public CancelSimpleEventArgs(long nParam1, long nParam2, bool bCancel) : base(nParam1, nParam2)
        {
            this.bCancel = bCancel;
        }
    }

    public class StringEventArgs : SimpleEventArgs
    {
        public string oString;

        public StringEventArgs(long nParam1, long nParam2, string oString) : base(nParam1, nParam2)
        {
            this.oString = oString;
        }
    }

    /// <summary>
    /// The two UTC times and the date text go to the base fields, so readers take them from
    /// nParam1, nParam2 and oString. nUtcTimeID is a separate value.
    /// </summary>
    public class NotificationEventArgs : StringEventArgs
    {
        public long nUtcTimeID;
        public int nServerNo;
        public int nCamNo1;
        public int nCamNo2;
        public int nDurationInSeconds;
        public int nPrebufferInSeconds;

        /// <summary>
        /// Stored exactly as passed; nothing checks the camera numbers, the duration or the
        /// prebuffer time.
        /// </summary>
        public NotificationEventArgs(long nUtcTime1, long nUtcTime2, string sDate, long nUtcTimeID, int nServerNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds)
            : base(nUtcTime1, nUtcTime2, sDate)
        {
            this.nUtcTimeID = nUtcTimeID;
            this.nServerNo = nServerNo;
            this.nCamNo1 = nCamNo1;
            this.nCamNo2 = nCamNo2;
            this.nDurationInSeconds = nDurationInSeconds;
            this.nPrebufferInSeconds = nPrebufferInSeconds;
        }
    }

    /// <summary>
    /// Two corner points as doubles plus a whole-number width and height. They are kept as given,
    /// with no reordering, so nX1 may be larger than nX2.
    /// </summary>
    public class PositionEventArgs : SimpleEventArgs
    {
        public double nX1;
        public double nY1;
        public double nX2;
        public double nY2;
        public long nWidth;
        public long nHeight;

        public PositionEventArgs(long nParam1, long nParam2, double nX1, double nY1, double nX2, double nY2, long nWidth, long nHeight) : base(nParam1, nParam2)
        {
            this.nX1 = nX1;
            this.nY1 = nY1;
            this.nX2 = nX2;
            this.nY2 = nY2;
            this.nWidth = nWidth;
            this.nHeight = nHeight;
        }
    }

    /// <summary>
    /// nCellType is a plain int. It can be compared against GalraRoDefines.VstGridCellType by
    /// casting, where for example 3 is CELL_CHECK.
    /// </summary>
    public class GridEventArgs : SimpleEventArgs
    {
        public int nLineNo;
        public int nCellNo;
        public int nCellType;

        public GridEventArgs(long nParam1, long nParam2, int nLineNo, int nCellNo, int nCellType) : base(nParam1, nParam2)
        {
            this.nLineNo = nLineNo;
            this.nCellNo = nCellNo;
            this.nCellType = nCellType;
        }
    }

    /// <summary>
    /// These fields have no "n" prefix, unlike those of the other types, but they are still longs.
    /// </summary>
    public class ViewChangedEventArgs : SimpleEventArgs
    {
        public long MonitorNo;
        public long ViewMode;
        public long ForeCamera;

        public ViewChangedEventArgs(long nParam1, long nParam2, long nMonitorNo, long nViewMode, long nForeCamera) : base(nParam1, nParam2)
        {
            MonitorNo = nMonitorNo;
            ViewMode = nViewMode;
            ForeCamera = nForeCamera;
        }
    }

    public class CameraDraggedEventArgs : SimpleEventArgs
    {
        public long nAction;
        public long nSrcMonitor;
        public long nDstMonitor;
        public long nSrcCam;
        public long nDstCam;

        /// <summary>
        /// The source and destination monitor and camera are stored as given; no value is checked.
        /// </summary>
        public CameraDraggedEventArgs(long nParam1, long nParam2, long nAction, long nSrcMonitor, long nDstMonitor, long nSrcCam, long nDstCam) : base(nParam1, nParam2)
        {
            this.nAction = nAction;
            this.nSrcMonitor = nSrcMonitor;
            this.nDstMonitor = nDstMonitor;
            this.nSrcCam = nSrcCam;
            this.nDstCam = nDstCam;
        }
    }

    public class ConnectionEventArgs : SimpleEventArgs
    {
        public string oAddress;
        public int nPort;
        public string oUser;
        public string oPass;

        /// <summary>
        /// Address, user and password may be null, since nothing here checks them; nPort is not
        /// range-checked either.
        /// </summary>
        public ConnectionEventArgs(long nParam1, long nParam2, string oAddress, int nPort, string oUser, string oPass) : base(nParam1, nParam2)
        {
            this.oAddress = oAddress;
            this.nPort = nPort;
            this.oUser = oUser;
            this.oPass = oPass;
        }
    }

    /// <summary>
    /// The date comes in separate numeric fields with no range check. Passing invalid parts such as
    /// month 13 on to new DateTime(year, month, day) would throw ArgumentOutOfRangeException.
    /// </summary>
    public class DayTimeEventArgs : SimpleEventArgs
    {
        public long nYear;
        public long nMonth;
        public long nDay;
        public long nMilliseconds;

        public DayTimeEventArgs(long nParam1, long nParam2, long nYear, long nMonth, long nDay, long nMilliseconds) : base(nParam1, nParam2)
        {
            this.nYear = nYear;
            this.nMonth = nMonth;
            this.nDay = nDay;
            this.nMilliseconds = nMilliseconds;
        }
    }

    public class DateTimeEventArgs : SimpleEventArgs
    {
        public DateTime Value;

        /// <summary>
        /// DateTime is a struct, so Value holds its own copy of the time passed in.
        /// </summary>
        public DateTimeEventArgs(long nParam1, long nParam2, DateTime Value) : base(nParam1, nParam2)
        {
            this.Value = Value;
        }
    }
}
