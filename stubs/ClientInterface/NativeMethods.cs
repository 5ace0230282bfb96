/*
 * Stands in for the kernel32 time functions that ClientInterface imports (SystemTimeToFileTime,
 * FileTimeToSystemTime, SystemTimeToTzSpecificLocalTime, TzSpecificLocalTimeToSystemTime,
 * GetTimeZoneInformation). Managed code over DateTime and TimeZoneInfo with the Windows rules: a
 * FILETIME counts 100 ns ticks since 1601-01-01 UTC, UTC = local time + Bias + StandardBias or
 * DaylightBias (minutes), and the daylight period runs from DaylightDate (in standard time) to
 * StandardDate (in daylight time) of each year.
 */
using System;
using System.Runtime.InteropServices.ComTypes;

namespace ClientInterface
{
    internal static class NativeMethods
    {
        private const uint TIME_ZONE_ID_UNKNOWN = 0;
        private const uint TIME_ZONE_ID_STANDARD = 1;
        private const uint TIME_ZONE_ID_DAYLIGHT = 2;

        private static readonly long s_nFileTimeBaseTicks = new DateTime(1601, 1, 1).Ticks;

        public static bool SystemTimeToFileTime(ref SYSTEMTIME oSystemTime, out FILETIME oFileTime)
        {
            oFileTime = new FILETIME();
            DateTime oDateTime;
            if (!ToDateTime(ref oSystemTime, out oDateTime))
                return false;

            long nTicks = oDateTime.Ticks - s_nFileTimeBaseTicks;
            oFileTime.dwHighDateTime = (int)(nTicks >> 32);
            oFileTime.dwLowDateTime = (int)(nTicks & 0xFFFFFFFFL);
            return true;
        }

        public static bool FileTimeToSystemTime(ref FILETIME oFileTime, out SYSTEMTIME oSystemTime)
        {
            oSystemTime = new SYSTEMTIME();
            long nTicks = ((long)oFileTime.dwHighDateTime << 32) | (uint)oFileTime.dwLowDateTime;
            // The upper limit here is DateTime's last tick (year 9999). Windows converts any
            // FILETIME up to 0x7FFFFFFFFFFFFFFF, so larger values fail only in this stub.
            if (nTicks < 0 || nTicks > DateTime.MaxValue.Ticks - s_nFileTimeBaseTicks)
                return false;

            oSystemTime = FromDateTime(new DateTime(s_nFileTimeBaseTicks + nTicks));
            return true;
        }

        public static bool SystemTimeToTzSpecificLocalTime(ref TIME_ZONE_INFORMATION oTimeZone, ref SYSTEMTIME oUtcTime, out SYSTEMTIME oLocalTime)
        {
            oLocalTime = new SYSTEMTIME();
            DateTime oUtc;
            if (!ToDateTime(ref oUtcTime, out oUtc))
                return false;

            bool bDaylight = false;
            if (HasDaylight(ref oTimeZone))
            {
                // The change dates of the year the standard local time falls in, both moved to UTC.
                int nYear = oUtc.AddMinutes(-(oTimeZone.Bias + oTimeZone.StandardBias)).Year;
                DateTime oStartUtc = ChangeDate(oTimeZone.DaylightDate, nYear).AddMinutes(oTimeZone.Bias + oTimeZone.StandardBias);
                DateTime oEndUtc = ChangeDate(oTimeZone.StandardDate, nYear).AddMinutes(oTimeZone.Bias + oTimeZone.DaylightBias);
                bDaylight = InPeriod(oUtc, oStartUtc, oEndUtc);
            }

            int nBias = oTimeZone.Bias + (bDaylight ? oTimeZone.DaylightBias : oTimeZone.StandardBias);
            oLocalTime = FromDateTime(oUtc.AddMinutes(-nBias));
            return true;
        }

        public static bool TzSpecificLocalTimeToSystemTime(ref TIME_ZONE_INFORMATION oTimeZone, ref SYSTEMTIME oLocalTime, out SYSTEMTIME oUtcTime)
        {
            oUtcTime = new SYSTEMTIME();
            DateTime oLocal;
            if (!ToDateTime(ref oLocalTime, out oLocal))
                return false;

            bool bDaylight = false;
            if (HasDaylight(ref oTimeZone))
            {
                DateTime oStart = ChangeDate(oTimeZone.DaylightDate, oLocal.Year);
                DateTime oEnd = ChangeDate(oTimeZone.StandardDate, oLocal.Year);
                bDaylight = InPeriod(oLocal, oStart, oEnd);
            }

            int nBias = oTimeZone.Bias + (bDaylight ? oTimeZone.DaylightBias : oTimeZone.StandardBias);
            oUtcTime = FromDateTime(oLocal.AddMinutes(nBias));
            return true;
        }

        /// <summary>
        /// Describes the machine's zone with the daylight rule in force this year.
        /// </summary>
        public static uint GetTimeZoneInformation(out TIME_ZONE_INFORMATION oTimeZone)
        {
            TimeZoneInfo oZone = TimeZoneInfo.Local;
            DateTime oNow = DateTime.Now;

            oTimeZone = new TIME_ZONE_INFORMATION();
            oTimeZone.Bias = -(int)oZone.BaseUtcOffset.TotalMinutes;
            oTimeZone.StandardName = oZone.StandardName;
            oTimeZone.DaylightName = oZone.DaylightName;

            foreach (TimeZoneInfo.AdjustmentRule oRule in oZone.GetAdjustmentRules())
            {
                if (oRule.DateStart > oNow || oRule.DateEnd < oNow || oRule.DaylightDelta == TimeSpan.Zero)
                    continue;

                oTimeZone.DaylightBias = -(int)oRule.DaylightDelta.TotalMinutes;
                // DaylightBias and both change dates come from the rule in force at the current
                // date; when no rule has a nonzero delta, the months stay 0 and the zone counts as
                // having no daylight time.
                oTimeZone.DaylightDate = ToChangeDate(oRule.DaylightTransitionStart, oNow.Year);
                oTimeZone.StandardDate = ToChangeDate(oRule.DaylightTransitionEnd, oNow.Year);
            }

            if (!HasDaylight(ref oTimeZone))
                return TIME_ZONE_ID_UNKNOWN;
            return oZone.IsDaylightSavingTime(oNow) ? TIME_ZONE_ID_DAYLIGHT : TIME_ZONE_ID_STANDARD;
        }

        private static bool HasDaylight(ref TIME_ZONE_INFORMATION oTimeZone)
        {
            return oTimeZone.DaylightDate.Month != 0 && oTimeZone.StandardDate.Month != 0;
        }

        /// <summary>
        /// South of the equator the daylight period wraps the year end, so the start comes after
        /// the end.
        /// </summary>
        private static bool InPeriod(DateTime oTime, DateTime oStart, DateTime oEnd)
        {
            if (oStart < oEnd)
                return oTime >= oStart && oTime < oEnd;
            return !(oTime >= oEnd && oTime < oStart);
        }

        /// <summary>
        /// The change date in nYear: a fixed day when the record carries a year, otherwise the
        /// n-th (5 = last) given weekday of the month.
        /// </summary>
        private static DateTime ChangeDate(SYSTEMTIME oDate, int nYear)
        {
            int nDay = oDate.Day;
            if (oDate.Year == 0)
            {
                DateTime oFirst = new DateTime(nYear, oDate.Month, 1);
                nDay = 1 + (oDate.DayOfWeek - (int)oFirst.DayOfWeek + 7) % 7 + (oDate.Day - 1) * 7;
                while (nDay > DateTime.DaysInMonth(nYear, oDate.Month))
                    nDay -= 7;
            }
            return new DateTime(nYear, oDate.Month, nDay, oDate.Hour, oDate.Minute, oDate.Second, oDate.Milliseconds);
        }

        private static SYSTEMTIME ToChangeDate(TimeZoneInfo.TransitionTime oTransition, int nYear)
        {
            SYSTEMTIME oDate = new SYSTEMTIME();
            oDate.Month = (short)oTransition.Month;
            oDate.Hour = (short)oTransition.TimeOfDay.Hour;
            oDate.Minute = (short)oTransition.TimeOfDay.Minute;
            oDate.Second = (short)oTransition.TimeOfDay.Second;
            if (oTransition.IsFixedDateRule)
            {
                oDate.DayOfWeek = (short)new DateTime(nYear, oTransition.Month, oTransition.Day).DayOfWeek;
                oDate.Day = (short)(oTransition.Day + 7 > DateTime.DaysInMonth(nYear, oTransition.Month) ? 5 : (oTransition.Day - 1) / 7 + 1);
            }
            else
            {
                oDate.DayOfWeek = (short)oTransition.DayOfWeek;
                oDate.Day = (short)oTransition.Week;
            }
            return oDate;
        }

        private static bool ToDateTime(ref SYSTEMTIME oSystemTime, out DateTime oDateTime)
        {
            oDateTime = DateTime.MinValue;
            if (oSystemTime.Year < 1601 || oSystemTime.Year > 30827 || oSystemTime.Month < 1 || oSystemTime.Month > 12)
                return false;
            // Years 10000 to 30827 are rejected here because DateTime ends at 9999. Windows
            // accepts them, up to 30827.
            if (oSystemTime.Year > 9999 || oSystemTime.Day < 1 || oSystemTime.Day > DateTime.DaysInMonth(oSystemTime.Year, oSystemTime.Month))
                return false;
            if (oSystemTime.Hour < 0 || oSystemTime.Hour > 23 || oSystemTime.Minute < 0 || oSystemTime.Minute > 59 ||
                oSystemTime.Second < 0 || oSystemTime.Second > 59 || oSystemTime.Milliseconds < 0 || oSystemTime.Milliseconds > 999)
                return false;

            oDateTime = new DateTime(oSystemTime.Year, oSystemTime.Month, oSystemTime.Day, oSystemTime.Hour, oSystemTime.Minute, oSystemTime.Second, oSystemTime.Milliseconds);
            return true;
        }

        private static SYSTEMTIME FromDateTime(DateTime oDateTime)
        {
            SYSTEMTIME oSystemTime = new SYSTEMTIME();
            oSystemTime.Year = (short)oDateTime.Year;
            oSystemTime.Month = (short)oDateTime.Month;
            oSystemTime.DayOfWeek = (short)oDateTime.DayOfWeek;
            oSystemTime.Day = (short)oDateTime.Day;
            oSystemTime.Hour = (short)oDateTime.Hour;
            oSystemTime.Minute = (short)oDateTime.Minute;
            oSystemTime.Second = (short)oDateTime.Second;
            oSystemTime.Milliseconds = (short)oDateTime.Millisecond;
            return oSystemTime;
        }
    }
}
