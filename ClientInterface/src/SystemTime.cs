/*
 * The Windows time records in their native field order: a calendar date and clock time, and the
 * description of a time zone (offsets in minutes, UTC = local + bias, and the two yearly change
 * dates). NativeMethods converts between them; DateTimeTools does the arithmetic.
 */
using System.Runtime.InteropServices;

namespace ClientInterface
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SYSTEMTIME
    {
        public short Year;
        public short Month;
        /// <summary>
        /// 0 = Sunday.
        /// </summary>
        public short DayOfWeek;
        public short Day;
        public short Hour;
        public short Minute;
        public short Second;
        public short Milliseconds;
    }

    /// <summary>
    /// A change date with Year 0 recurs every year: Month, DayOfWeek, Day = week of the month 1..5
    /// (5 = last), at Hour:Minute local time. Month 0 in DaylightDate means no daylight saving.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct TIME_ZONE_INFORMATION
    {
        public int Bias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string StandardName;
        public SYSTEMTIME StandardDate;
        public int StandardBias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string DaylightName;
        public SYSTEMTIME DaylightDate;
        public int DaylightBias;
    }
}
