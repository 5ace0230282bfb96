using System;
using System.Globalization;
using System.Threading;
using GalraRo;
using Xunit;

namespace GalraRo.Tests
{
    public class CalendarTests
    {
        [Fact]
        public void SelectionModesWidenTheChosenDay()
        {
            CultureInfo oCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            try
            {
                using (DorrezoCalendar oCalendar = new DorrezoCalendar())
                {
                    DateTime oStart = DateTime.MinValue, oEnd = DateTime.MinValue;
                    oCalendar.SELCHANGE += (s, e) => { oStart = s; oEnd = e; };
                    oCalendar.SelectDate(new DateTime(2026, 3, 12));

                    oCalendar.SelectionMode = DorrezoCalendar.SMode.Week;
                    Assert.Equal(new DateTime(2026, 3, 9), oStart);
                    Assert.Equal(new DateTime(2026, 3, 15), oEnd);

                    oCalendar.SelectionMode = DorrezoCalendar.SMode.Month;
                    Assert.Equal(new DateTime(2026, 3, 1), oStart);
                    Assert.Equal(new DateTime(2026, 3, 31), oEnd);

                    oCalendar.SelectionMode = DorrezoCalendar.SMode.Free;
                    oCalendar.CREATESELECTION(new DateTime(2026, 5, 20), true);
                    Assert.Equal(new DateTime(2026, 4, 20), oStart);
                    Assert.Equal(new DateTime(2026, 5, 20), oEnd);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oCulture;
            }
        }
    }
}
