/*
 * Checks the DateTimeTools conversions between UTC and a zone's local time using Windows
 * TIME_ZONE_INFORMATION. In that structure Bias is the minutes added to local time to get UTC, and
 * a daylight rule is a month, a weekday and a week number, where 5 means the last one. The tests
 * cover midnight conversion, day length across daylight changes, formatting of UTC file times and
 * calendar rollover.
 */
using System;
using Xunit;

namespace ClientInterface.Tests
{
    public class TimeTests
    {
        /// <summary>
        /// Builds a date at the given hour, with zero minutes and seconds.
        /// </summary>
        private static SYSTEMTIME Date(short nYear, short nMonth, short nDay, short nHour = 0)
        {
            return new SYSTEMTIME { Year = nYear, Month = nMonth, Day = nDay, Hour = nHour };
        }

        /// <summary>
        /// UTC+1 with summer time (UTC+2) from the last Sunday of March 02:00 to the last Sunday
        /// of October 03:00.
        /// </summary>
        private static TIME_ZONE_INFORMATION CentralEurope()
        {
            return new TIME_ZONE_INFORMATION
            {
                Bias = -60,
                DaylightBias = -60,
                DaylightDate = new SYSTEMTIME { Month = 3, DayOfWeek = 0, Day = 5, Hour = 2 },
                StandardDate = new SYSTEMTIME { Month = 10, DayOfWeek = 0, Day = 5, Hour = 3 },
            };
        }

        [Fact]
        public void LocalMidnightIsConvertedToUtcWithTheZoneOffset()
        {
            // Bias -120 means local time is UTC+2, so local midnight on 1 March 2024 is 22:00 UTC
            // on 29 February, a leap day.
            TIME_ZONE_INFORMATION oZone = new TIME_ZONE_INFORMATION { Bias = -120 };
            SYSTEMTIME oMidnight = new SYSTEMTIME();
            DateTimeTools.CreateMidnightUtcTime(ref oMidnight, 2024, 3, 1, ref oZone);

            Assert.Equal(new[] { 2024, 2, 29, 22 }, new int[] { oMidnight.Year, oMidnight.Month, oMidnight.Day, oMidnight.Hour });
        }

        [Fact]
        public void DaylightSavingChangesTheLengthOfTheDay()
        {
            TIME_ZONE_INFORMATION oZone = CentralEurope();
            SYSTEMTIME oSpring = Date(2024, 3, 31), oAutumn = Date(2024, 10, 27), oSummer = Date(2024, 6, 1);

            // 31 March 2024 is the last Sunday of March, so that day loses an hour: 23 × 3600 =
            // 82800. On 27 October it gains one: 25 × 3600 = 90000.
            Assert.Equal(82800, DateTimeTools.GetSecondsInDate(ref oSpring, ref oZone));
            Assert.Equal(90000, DateTimeTools.GetSecondsInDate(ref oAutumn, ref oZone));
            Assert.Equal(86400, DateTimeTools.GetSecondsInDate(ref oSummer, ref oZone));
        }

        [Fact]
        public void UtcTimeIdsAreShownInTheZonesLocalTime()
        {
            TIME_ZONE_INFORMATION oZone = CentralEurope();
            // These are UTC file times. 10:00 UTC in July is 12:00 summer time, and 23:30:15 UTC
            // on 31 December is 00:30:15 on 1 January at UTC+1, the next local year.
            long nSummer = new DateTime(2024, 7, 1, 10, 0, 0, DateTimeKind.Utc).ToFileTimeUtc();
            long nWinter = new DateTime(2024, 12, 31, 23, 30, 15, DateTimeKind.Utc).ToFileTimeUtc();

            // The first two flags choose whether the date part and the time part are written.
            Assert.Equal("2024-07-01 12:00:00", DateTimeTools.GetDateTimeString(nSummer, true, true, false, ref oZone));
            Assert.Equal("2025-01-01", DateTimeTools.GetDateTimeString(nWinter, true, false, false, ref oZone));
            Assert.Equal("00:30:15", DateTimeTools.GetDateTimeString(nWinter, false, true, false, ref oZone));
        }

        [Fact]
        public void SecondsAddedToASystemTimeRollOverTheCalendar()
        {
            // 23:59:00 plus 90 seconds is 00:00:30 on the next day, rolling over the day, month
            // and year.
            SYSTEMTIME oTime = Date(2024, 12, 31, 23);
            oTime.Minute = 59;
            DateTimeTools.AddSystemTime(ref oTime, 90);

            Assert.Equal(new[] { 2025, 1, 1, 0, 0, 30 }, new int[] { oTime.Year, oTime.Month, oTime.Day, oTime.Hour, oTime.Minute, oTime.Second });
        }
    }
}
