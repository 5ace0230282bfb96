/*
 * Converts Windows SYSTEMTIME and FILETIME values between UTC and a caller-supplied
 * TIME_ZONE_INFORMATION zone through NativeMethods calls, and does time arithmetic on them.
 * Arithmetic works on a FILETIME treated as one 64-bit count of 100-nanosecond ticks, so a
 * SYSTEMTIME is first turned into a FILETIME, then changed or compared, then turned back. The
 * local-day helpers all follow one path: convert to local time, zero the clock fields to get local
 * midnight, convert that midnight back to UTC, then measure or add from there, so daylight saving
 * changes count as real elapsed time. Many results come back through ref or out parameters rather
 * than as return values.
 */
using System;
using System.Runtime.InteropServices;

namespace ClientInterface
{
    /// <summary>
    /// All members are static and the struct holds no fields, so the helpers share no state and may
    /// be called in any order.
    /// </summary>
    public struct DateTimeTools  
    {
        /// <summary>
        /// Builds local midnight of the given date and converts it to UTC in the given zone; for a
        /// zone two hours ahead of UTC with no daylight saving, local midnight becomes 22:00 UTC of
        /// the previous day.
        /// </summary>
        public static void CreateMidnightUtcTime( ref SYSTEMTIME oMidnightUtcTime, short nYear, short nMonth, short nDay, ref TIME_ZONE_INFORMATION oTimeZoneInfo )
        {
            SYSTEMTIME midnightLocalTime = new SYSTEMTIME( );

            midnightLocalTime.Year = nYear;
            midnightLocalTime.Month = nMonth;
            midnightLocalTime.Day = nDay;
            midnightLocalTime.Hour = 0;
            midnightLocalTime.Minute = 0;
            midnightLocalTime.Second = 0;
            midnightLocalTime.Milliseconds = 0;

            // The converted result replaces oMidnightUtcTime entirely, and its incoming value is
            // never read; DayOfWeek of the local value stays 0 from the new struct.
            NativeMethods.TzSpecificLocalTimeToSystemTime( ref oTimeZoneInfo, ref midnightLocalTime, out oMidnightUtcTime );
        }

        /// <summary>
        /// Moves the FILETIME by whole seconds at 10,000,000 ticks per second, backward when
        /// nSeconds is negative.
        /// </summary>
        public static void AddSecToFileTime( ref System.Runtime.InteropServices.ComTypes.FILETIME oFileTime, long nSeconds )
        {
            // The low half is cast to UInt32 so a low word with its top bit set is not
            // sign-extended into the high half; a low word of -1 counts as 4,294,967,295.
            UInt64 oFt64 = ( (UInt64)oFileTime.dwHighDateTime << 32 ) + (UInt32)oFileTime.dwLowDateTime;
            Int64 nNsecs = nSeconds;
            nNsecs *= 10000000L;
            // With high 0 and low 4,294,967,290, adding one second gives 4,304,967,290, which
            // splits into high 1 and low 9,999,994, so the carry reaches the high word.
            Int64 sum = (Int64)oFt64 + nNsecs;
            uint nTmp = (uint)( sum >> 32 );
            oFileTime.dwHighDateTime = (int)nTmp;
            // Shifting left then right keeps only the low 32 bits; the arithmetic right shift may
            // fill the upper bits with ones, but the uint cast drops them.
            nTmp = (uint)( ( sum << 32 ) >> 32 );
            oFileTime.dwLowDateTime = (int)nTmp;
        }

        /// <summary>
        /// Same as AddSecToFileTime at 10,000 ticks per millisecond, so adding 1,500 ms adds
        /// 15,000,000 ticks.
        /// </summary>
        public static void AddMsToFileTime( ref System.Runtime.InteropServices.ComTypes.FILETIME oFileTime, long nMilliseconds )
        {
            UInt64 oFt64 = ( (UInt64)oFileTime.dwHighDateTime << 32 ) + (UInt32)oFileTime.dwLowDateTime;
            Int64 nNsecs = nMilliseconds;
            nNsecs *= 10000L;
            Int64 sum = (Int64)oFt64 + nNsecs;
            uint nTmp = (uint)( sum >> 32 );
            oFileTime.dwHighDateTime = (int)nTmp;
            nTmp = (uint)( ( sum << 32 ) >> 32 );
            oFileTime.dwLowDateTime = (int)nTmp;
        }

        /// <summary>
        /// Adds seconds to a SYSTEMTIME in place by a round trip through a FILETIME, so minute,
        /// day, month and year rollovers come from the native conversion; adding 90 seconds to
        /// 23:59:00 gives 00:00:30 of the next day. No time zone is applied.
        /// </summary>
        public static void AddSystemTime( ref SYSTEMTIME oSystemTime, long nSeconds )
        {
            System.Runtime.InteropServices.ComTypes.FILETIME oFileTime = new System.Runtime.InteropServices.ComTypes.FILETIME(  );

            NativeMethods.SystemTimeToFileTime( ref oSystemTime, out oFileTime );

            AddSecToFileTime( ref oFileTime, nSeconds );

            NativeMethods.FileTimeToSystemTime( ref oFileTime, out oSystemTime );
        }

        /// <summary>
        /// Returns oTime2 minus oTime1 in 100-nanosecond ticks, which is positive when oTime2 is
        /// later; the subtraction runs in the reverse of the parameter order.
        /// </summary>
        public static Int64 FileTimeDiff( ref System.Runtime.InteropServices.ComTypes.FILETIME oTime1, ref System.Runtime.InteropServices.ComTypes.FILETIME oTime2 )
        {
            // Casting each half to UInt32 before widening to Int64 keeps the value from being
            // sign-extended.
            Int64 itime1 = (UInt32)oTime1.dwHighDateTime;
            itime1 <<= 32;
            itime1 += (UInt32)oTime1.dwLowDateTime;

            Int64 itime2 = (UInt32)oTime2.dwHighDateTime;
            itime2 <<= 32;
            itime2 += (UInt32)oTime2.dwLowDateTime;

            return itime2 - itime1;
        }

        /// <summary>
        /// Same subtraction as FileTimeDiff, written to nSeconds in whole seconds.
        /// </summary>
        public static void FileTimeDiffInSeconds( ref Int64 nSeconds, ref System.Runtime.InteropServices.ComTypes.FILETIME oTime1, ref System.Runtime.InteropServices.ComTypes.FILETIME oTime2 )
        {
            Int64 itime1 = (UInt32)oTime1.dwHighDateTime;
            itime1 <<= 32;
            itime1 += (UInt32)oTime1.dwLowDateTime;

            Int64 itime2 = (UInt32)oTime2.dwHighDateTime;
            itime2 <<= 32;
            itime2 += (UInt32)oTime2.dwLowDateTime;

            Int64 ntDiff = itime2 - itime1;

            // Integer division truncates toward zero, so 25,000,000 ticks give 2 seconds and
            // -25,000,000 give -2.
            ntDiff /= 10000000L;

            nSeconds = ntDiff;
        }

        /// <summary>
        /// Each long is narrowed to short without range checks, so the values must already fit a
        /// SYSTEMTIME; DayOfWeek is set to 0 rather than computed.
        /// </summary>
        public static void InitSystemTime( ref SYSTEMTIME oSystemTime, long nYear, long nMonth, long nDay, long nHour, long nMinute, long nSecond, long nMilliseconds )
        {
            oSystemTime.Year = (short)nYear;
            oSystemTime.Month = (short)nMonth;
            oSystemTime.Day = (short)nDay;
            oSystemTime.Hour = (short)nHour;
            oSystemTime.Minute = (short)nMinute;
            oSystemTime.Second = (short)nSecond;
            oSystemTime.Milliseconds = (short)nMilliseconds;
            oSystemTime.DayOfWeek = 0;
        }

        /// <summary>
        /// Copies all eight fields, DayOfWeek included.
        /// </summary>
        public static void CopySystemTime( ref SYSTEMTIME oDstSystemTime, ref SYSTEMTIME oSrcSystemTime )
        {
            oDstSystemTime.Year = oSrcSystemTime.Year;
            oDstSystemTime.Month = oSrcSystemTime.Month;
            oDstSystemTime.Day = oSrcSystemTime.Day;
            oDstSystemTime.Hour = oSrcSystemTime.Hour;
            oDstSystemTime.Minute = oSrcSystemTime.Minute;
            oDstSystemTime.Second = oSrcSystemTime.Second;
            oDstSystemTime.Milliseconds = oSrcSystemTime.Milliseconds;
            oDstSystemTime.DayOfWeek = oSrcSystemTime.DayOfWeek;
        }

        /// <summary>
        /// Sets nSeconds to oTime1 minus oTime2 in seconds, because the FILETIMEs are passed to
        /// FileTimeDiffInSeconds in swapped order; GetElapsedSecondsSinceMidnight relies on this
        /// order.
        /// </summary>
        public static void SystemTimeDiffInSeconds( ref Int64 nSeconds, ref SYSTEMTIME oTime1, ref SYSTEMTIME oTime2 )
        {
            System.Runtime.InteropServices.ComTypes.FILETIME oFileTime1 = new System.Runtime.InteropServices.ComTypes.FILETIME(  );
            System.Runtime.InteropServices.ComTypes.FILETIME oFileTime2 = new System.Runtime.InteropServices.ComTypes.FILETIME(  );

            NativeMethods.SystemTimeToFileTime( ref oTime1, out oFileTime1 );
            NativeMethods.SystemTimeToFileTime( ref oTime2, out oFileTime2 );

            FileTimeDiffInSeconds( ref nSeconds, ref oFileTime2, ref oFileTime1 );
        }

        /// <summary>
        /// Returns the real seconds from local midnight of the day holding oUtcTime up to oUtcTime.
        /// For a zone two hours ahead with no daylight saving, 01:30 UTC is 03:30 local, local
        /// midnight is 22:00 UTC the day before, and the result is 19,800.
        /// </summary>
        public static Int64 GetElapsedSecondsInDay( ref SYSTEMTIME oUtcTime, ref TIME_ZONE_INFORMATION oTimeZone )
        {
            System.Runtime.InteropServices.ComTypes.FILETIME oCurrFt = new System.Runtime.InteropServices.ComTypes.FILETIME(  );
            NativeMethods.SystemTimeToFileTime( ref oUtcTime, out oCurrFt );

            SYSTEMTIME localTime = new SYSTEMTIME( );

            // Only the local date is used from here on, because the clock fields are cleared next.
            NativeMethods.SystemTimeToTzSpecificLocalTime( ref oTimeZone, ref oUtcTime, out localTime );

            // get the midnight for the current day
            localTime.Hour = 0;
            // Clearing the clock fields of the local value, not the UTC one, puts the day boundary
            // at local midnight.
            localTime.Minute = 0;
            localTime.Second = 0;
            localTime.Milliseconds = 0;

            SYSTEMTIME midnightUtcTime = new SYSTEMTIME(  );

            NativeMethods.TzSpecificLocalTimeToSystemTime( ref oTimeZone, ref localTime, out midnightUtcTime );

            System.Runtime.InteropServices.ComTypes.FILETIME oMidnightUtcFt = new System.Runtime.InteropServices.ComTypes.FILETIME(  );
            NativeMethods.SystemTimeToFileTime( ref midnightUtcTime, out oMidnightUtcFt );

            // The current instant is the second argument, so the result is positive for times
            // after midnight.
            Int64 elapsedNs = FileTimeDiff( ref oMidnightUtcFt, ref oCurrFt );

            return elapsedNs/10000000L;
        }

        /// <summary>
        /// Returns oUtcTime minus oMidnightUtcTime in seconds; the caller supplies the midnight,
        /// for example from CreateMidnightUtcTime, so no zone is used here.
        /// </summary>
        public static Int64 GetElapsedSecondsSinceMidnight( ref SYSTEMTIME oMidnightUtcTime, ref SYSTEMTIME oUtcTime )
        {
            Int64 nElapsed = 0;

            SystemTimeDiffInSeconds( ref nElapsed, ref oUtcTime, ref oMidnightUtcTime );

            return nElapsed;
        }

        /// <summary>
        /// Copies the calendar and clock fields as they stand, with no zone conversion whatever the
        /// Kind of oDateTime; DayOfWeek is set to 0.
        /// </summary>
        public static void DateTimeToSystemTime( ref DateTime oDateTime, ref SYSTEMTIME oSystemTime )
        {
            oSystemTime.Year = (short)oDateTime.Year;
            oSystemTime.Month = (short)oDateTime.Month;
            oSystemTime.Day = (short)oDateTime.Day;
            oSystemTime.Hour = (short)oDateTime.Hour;
            oSystemTime.Minute = (short)oDateTime.Minute;
            oSystemTime.Second = (short)oDateTime.Second;
            oSystemTime.DayOfWeek = 0;
            oSystemTime.Milliseconds = (short)oDateTime.Millisecond;
        }

        /// <summary>
        /// Builds a DateTime after raising a too-early year, zero month or zero day to its minimum,
        /// so a SYSTEMTIME with year, month and day all 0 gives the start of 1970. No other field
        /// is checked, so a month above 12, a day past the end of its month or an hour above 23
        /// still makes the DateTime constructor throw ArgumentOutOfRangeException.
        /// </summary>
        public static void SystemTimeToDateTime( ref SYSTEMTIME oSystemTime, ref DateTime oDateTime )
        {
            SYSTEMTIME oValidSystemTime = new SYSTEMTIME( );

            // Create a system time that uses the minimum specified values.
            oValidSystemTime.Year = oSystemTime.Year;
            oValidSystemTime.Month = oSystemTime.Month;
            oValidSystemTime.Day = oSystemTime.Day;
            oValidSystemTime.Hour = oSystemTime.Hour;
            oValidSystemTime.Minute = oSystemTime.Minute;
            oValidSystemTime.Second = oSystemTime.Second;
            // DayOfWeek is not copied because the DateTime constructor does not take it.
            oValidSystemTime.Milliseconds = oSystemTime.Milliseconds;

            // Make sure we don't specify year < 1970, month < 1, day < 1
            if( oValidSystemTime.Year < 1970 )
            {
                oValidSystemTime.Year = 1970;
            }

            if( oValidSystemTime.Month <= 0 )
            {
                oValidSystemTime.Month = 1;
            }

            if( oValidSystemTime.Day <= 0 )
            {
                oValidSystemTime.Day = 1;
            }

            // The resulting DateTime has Kind Unspecified.
            oDateTime = new DateTime( oValidSystemTime.Year, oValidSystemTime.Month, oValidSystemTime.Day, oValidSystemTime.Hour, oValidSystemTime.Minute, oValidSystemTime.Second, oValidSystemTime.Milliseconds );
        }

        /// <summary>
        /// Returns oTime1 minus oTime2 in 100-nanosecond ticks, again by passing the FILETIMEs to
        /// FileTimeDiff in swapped order.
        /// </summary>
        public static Int64 SystemTimeDiff( ref SYSTEMTIME oTime1, ref SYSTEMTIME oTime2 )
        {
            System.Runtime.InteropServices.ComTypes.FILETIME oFileTime1 = new System.Runtime.InteropServices.ComTypes.FILETIME(  );
            System.Runtime.InteropServices.ComTypes.FILETIME oFileTime2 = new System.Runtime.InteropServices.ComTypes.FILETIME(  );

            NativeMethods.SystemTimeToFileTime( ref oTime1, out oFileTime1 );
            NativeMethods.SystemTimeToFileTime( ref oTime2, out oFileTime2 );

            return FileTimeDiff( ref oFileTime2, ref oFileTime1 );
        }

        /// <summary>
        /// Returns the length in seconds of the local day holding oLocalDate: 86,400 on most days,
        /// 82,800 on a day that skips an hour for daylight saving and 90,000 on a day that repeats
        /// one.
        /// </summary>
        public static Int64 GetSecondsInDate( ref SYSTEMTIME oLocalDate, ref TIME_ZONE_INFORMATION oTimeZone )
        {
            SYSTEMTIME oCurrDate = new SYSTEMTIME(  );

            oCurrDate.Year = oLocalDate.Year;
            oCurrDate.Month = oLocalDate.Month;
            oCurrDate.Day = oLocalDate.Day;
            oCurrDate.DayOfWeek = oLocalDate.DayOfWeek;

            oCurrDate.Hour = 0;
            oCurrDate.Minute = 0;
            oCurrDate.Second = 0;
            oCurrDate.Milliseconds = 0;

            SYSTEMTIME dayStart = new SYSTEMTIME( );
            SYSTEMTIME dayEnd = new SYSTEMTIME( );
            System.Runtime.InteropServices.ComTypes.FILETIME localDate = new System.Runtime.InteropServices.ComTypes.FILETIME( );

            // dayStart is the UTC instant of this local midnight.
            NativeMethods.TzSpecificLocalTimeToSystemTime( ref oTimeZone, ref oCurrDate, out dayStart );

            // increase this date by one day within the filetime and convert it back to systemtime
            NativeMethods.SystemTimeToFileTime( ref oCurrDate, out localDate );
            // The 86,400 seconds are added to local midnight before any zone is applied, so this
            // is plain calendar arithmetic that lands on the next local midnight, even across
            // month and year ends.
            AddSecToFileTime( ref localDate, (24 * 60 * 60) );

            NativeMethods.FileTimeToSystemTime( ref localDate, out oCurrDate );
            // dayEnd is the UTC instant of the next local midnight; this zone conversion is what
            // moves the result away from 86,400 on transition days.
            NativeMethods.TzSpecificLocalTimeToSystemTime( ref oTimeZone, ref oCurrDate, out dayEnd );

            // SystemTimeDiff returns its first argument minus its second, so this is dayEnd minus
            // dayStart, divided from ticks down to seconds.
            return SystemTimeDiff( ref dayEnd, ref dayStart ) / 10000000L;
        }

        /// <summary>
        /// Formats the local clock time reached nSeconds of real time after local midnight of
        /// oLocalDate; with no clock change, 3,661 seconds gives "01:01:01.000". Only the clock is
        /// shown, so values past one day wrap into the next day's clock time, and milliseconds
        /// always read ".000".
        /// </summary>
        public static void TimeStringFromLocalDayAndSeconds( ref string oString, SYSTEMTIME oLocalDate, long nSeconds, ref TIME_ZONE_INFORMATION oTimeZone )
        {
            // oLocalDate is passed by value, so clearing its clock fields and overwriting it later
            // leaves the caller's value unchanged.
            oLocalDate.Hour = 0;
            oLocalDate.Minute = 0;
            oLocalDate.Second = 0;
            oLocalDate.Milliseconds = 0;

            SYSTEMTIME midnightUtcTime = new SYSTEMTIME( );

            NativeMethods.TzSpecificLocalTimeToSystemTime( ref oTimeZone, ref oLocalDate, out midnightUtcTime );

            System.Runtime.InteropServices.ComTypes.FILETIME oFileTime = new System.Runtime.InteropServices.ComTypes.FILETIME(  );

            NativeMethods.SystemTimeToFileTime( ref midnightUtcTime, out oFileTime );
            AddSecToFileTime( ref oFileTime, nSeconds );
            NativeMethods.FileTimeToSystemTime( ref oFileTime, out midnightUtcTime );

            // Converting back to local time after the addition means that on a day with a clock
            // change, the shown time differs from a plain seconds-to-clock conversion once the
            // change has passed.
            NativeMethods.SystemTimeToTzSpecificLocalTime( ref oTimeZone, ref midnightUtcTime, out oLocalDate );

            oString = oLocalDate.Hour.ToString( "D2" ) + ":" + oLocalDate.Minute.ToString( "D2" ) + ":" + oLocalDate.Second.ToString( "D2") + ".000";
        }

        /// <summary>
        /// Follows the same path as TimeStringFromLocalDayAndSeconds but in milliseconds, which are
        /// shown: with no clock change, 3,723,456 ms gives "01:02:03.456".
        /// </summary>
        public static void TimeStringFromLocalDayAndMilliseconds( ref string oString, SYSTEMTIME oLocalDate, long nMilliseconds, ref TIME_ZONE_INFORMATION oTimeZone )
        {
            oLocalDate.Hour = 0;
            oLocalDate.Minute = 0;
            oLocalDate.Second = 0;
            oLocalDate.Milliseconds = 0;

            SYSTEMTIME midnightUtcTime = new SYSTEMTIME( );

            NativeMethods.TzSpecificLocalTimeToSystemTime( ref oTimeZone, ref oLocalDate, out midnightUtcTime );

            System.Runtime.InteropServices.ComTypes.FILETIME oFileTime = new System.Runtime.InteropServices.ComTypes.FILETIME( );

            NativeMethods.SystemTimeToFileTime( ref midnightUtcTime, out oFileTime );
            AddMsToFileTime( ref oFileTime, nMilliseconds );
            NativeMethods.FileTimeToSystemTime( ref oFileTime, out midnightUtcTime );

            NativeMethods.SystemTimeToTzSpecificLocalTime( ref oTimeZone, ref midnightUtcTime, out oLocalDate );

            // D2 and D3 pad with leading zeros, so 5 ms shows as ".005" and 7 hours as "07".
            oString = oLocalDate.Hour.ToString( "D2" ) + ":" + oLocalDate.Minute.ToString( "D2" ) + ":" + oLocalDate.Second.ToString( "D2" ) + "." + oLocalDate.Milliseconds.ToString( "D3" );
        }

        /// <summary>
        /// oUtcSystemTime is passed by value, and the text holds only the local clock time, with no
        /// date.
        /// </summary>
        public static void LocalTimeStringFromUtcSystemTime( ref string oString, SYSTEMTIME oUtcSystemTime, ref TIME_ZONE_INFORMATION oTimeZone )
        {
            SYSTEMTIME msgLocalTime = new SYSTEMTIME( );

            UtcTimeToLocalTime( ref oUtcSystemTime, ref msgLocalTime, ref oTimeZone );

            oString = msgLocalTime.Hour.ToString( "D2" ) + ":" + msgLocalTime.Minute.ToString( "D2" ) + ":" + msgLocalTime.Second.ToString( "D2" ) + "." + msgLocalTime.Milliseconds.ToString( "D3" );
        }

        /// <summary>
        /// Thin wrappers over the native conversions, taking the zone as the last argument where
        /// the native calls take it first.
        /// </summary>
        public static void LocalTimeToUtcTime( ref SYSTEMTIME oLocalTime, ref SYSTEMTIME oUtcTime, ref TIME_ZONE_INFORMATION oTimeZone )
        {
            NativeMethods.TzSpecificLocalTimeToSystemTime( ref oTimeZone, ref oLocalTime, out oUtcTime );
        }

        public static void UtcTimeToLocalTime( ref SYSTEMTIME oUtcTime, ref SYSTEMTIME oLocalTime, ref TIME_ZONE_INFORMATION oTimeZone )
        {
            NativeMethods.SystemTimeToTzSpecificLocalTime( ref oTimeZone, ref oUtcTime, out oLocalTime );
        }

        /// <summary>
        /// Produces three views of one UTC instant in the given zone: the local clock text, the
        /// real seconds since local midnight worked out as in GetElapsedSecondsInDay, and the local
        /// date as a DateTime at midnight.
        /// </summary>
        public static void GetTimeStringAndElapsedSecondsAndLocalDate( ref SYSTEMTIME oUtcTime, ref string oString, ref Int64 nElapsedSeconds, ref DateTime oLocalDate, ref TIME_ZONE_INFORMATION oTimeZone )
        {
            SYSTEMTIME time = new SYSTEMTIME( );

            // get time string
            NativeMethods.SystemTimeToTzSpecificLocalTime( ref oTimeZone, ref oUtcTime, out time );

            // write local time
            oString = time.Hour.ToString( "D2" ) + ":" + time.Minute.ToString( "D2" ) + ":" + time.Second.ToString( "D2" ) + "." + time.Milliseconds.ToString( "D3" );

            // calculate elpased time from midnight
            System.Runtime.InteropServices.ComTypes.FILETIME currFt = new System.Runtime.InteropServices.ComTypes.FILETIME( );

            // convert the first message filetime
            NativeMethods.SystemTimeToFileTime( ref oUtcTime, out currFt );


            // get the elapsed time for the local time in the current day
            // get the midnight for the current day
            time.Hour = 0;
            // The time string must be built before this point, because the same local value is
            // reused and its clock fields are now cleared to make local midnight.
            time.Minute = 0;
            time.Second = 0;
            time.Milliseconds = 0;

            // store this local date
            if( time.Year < 1970 )
            {
                // These clamps also change the date used for the midnight conversion below, so a
                // clamped date gives elapsed seconds measured from the clamped midnight.
                time.Year = 1970;
            }
            if( time.Month <= 0 )
            {
                time.Month = 1;
            }
            if( time.Day <= 0 )
            {
                time.Day = 1;
            }
            // The DateTime holds the local date at midnight with Kind Unspecified.
            oLocalDate = new DateTime( time.Year, time.Month, time.Day );

            // calculate the elapsed time
            SYSTEMTIME midnightUtcTime = new SYSTEMTIME( );

            NativeMethods.TzSpecificLocalTimeToSystemTime( ref oTimeZone, ref time, out midnightUtcTime );

            System.Runtime.InteropServices.ComTypes.FILETIME oMidnightFt = new System.Runtime.InteropServices.ComTypes.FILETIME( );

            NativeMethods.SystemTimeToFileTime( ref midnightUtcTime, out oMidnightFt );

            // currFt was taken from the UTC input before any field was changed, so this is the
            // current instant minus local midnight, in ticks.
            Int64 elapsedNs = FileTimeDiff( ref oMidnightFt, ref currFt );

            nElapsedSeconds = elapsedNs / 10000000L;

        }

        /// <summary>
        /// Formats a UTC instant, given as one 64-bit FILETIME tick count, as local text. Date
        /// without time gives YYYY-MM-DD; date with time appends a space and hh:mm:ss, plus .fff
        /// when bIncludeMs is set. Without the date the clock is always shown, so bIncludeTime
        /// matters only when bIncludeDate is true, and bIncludeMs is ignored for a date alone.
        /// </summary>
        public static string GetDateTimeString( Int64 nUtcTime, bool bIncludeDate, bool bIncludeTime, bool bIncludeMs, ref TIME_ZONE_INFORMATION oTimeZone )
        {
            System.Runtime.InteropServices.ComTypes.FILETIME oFileTime = new System.Runtime.InteropServices.ComTypes.FILETIME(  );

            // Splits the 64-bit value into the two 32-bit halves a FILETIME stores; the casts keep
            // only the needed bits, as in AddSecToFileTime.
            UInt32 nTmp = (UInt32)( nUtcTime >> 32 );
            oFileTime.dwHighDateTime = (int)nTmp;
            nTmp = (UInt32)( ( nUtcTime << 32 ) >> 32 );
            oFileTime.dwLowDateTime = (int)nTmp;

            SYSTEMTIME oUtcSysTime = new SYSTEMTIME(  );

            // convert the first message filetime to systemtime
            NativeMethods.FileTimeToSystemTime( ref oFileTime, out oUtcSysTime );

            // convert the utc systemtime to local time
            SYSTEMTIME local = new SYSTEMTIME(  );
            NativeMethods.SystemTimeToTzSpecificLocalTime( ref oTimeZone, ref oUtcSysTime, out local );

            // Every combination of flags assigns retValue below, so the empty string is never
            // returned.
            string retValue = "";

            if( bIncludeDate )
            {
                if( bIncludeTime )
                {
                    if( bIncludeMs )
                    {
                        retValue = local.Year.ToString( "D4" ) + "-" + local.Month.ToString( "D2" ) + "-" + local.Day.ToString( "D2" ) + " " +
                                   local.Hour.ToString( "D2" ) + ":" + local.Minute.ToString( "D2" ) + ":" + local.Second.ToString( "D2" ) + "." + local.Milliseconds.ToString( "D3" );
                    }
                    else
                    {
                        retValue = local.Year.ToString( "D4" ) + "-" + local.Month.ToString( "D2" ) + "-" + local.Day.ToString( "D2" ) + " " +
                                   local.Hour.ToString( "D2" ) + ":" + local.Minute.ToString( "D2" ) + ":" + local.Second.ToString( "D2" );
                    }
                }
                else
                {
                    retValue = local.Year.ToString( "D4" ) + "-" + local.Month.ToString( "D2" ) + "-" + local.Day.ToString( "D2" );
                }
            }
            else
            {
                if( bIncludeMs )
                {
                    retValue = local.Hour.ToString( "D2" ) + ":" + local.Minute.ToString( "D2" ) + ":" + local.Second.ToString( "D2" ) + "." + local.Milliseconds.ToString( "D3" );
                }
                else
                {
                    retValue = local.Hour.ToString( "D2" ) + ":" + local.Minute.ToString( "D2" ) + ":" + local.Second.ToString( "D2" );
                }
            }
            return retValue;
        }
    }
}
