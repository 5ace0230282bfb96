/*
 * Tests DorrezoCalendar's selection: how Week, Month and Free modes widen or extend a chosen day,
 * and which day a click at given pixel coordinates selects. Each test switches the thread to the
 * fr-FR culture, whose weeks start on Monday. It restores the previous culture in finally so later
 * tests on the thread keep theirs.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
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

                    // 12 March 2026 is a Thursday, so its Monday-to-Sunday week runs from 9 to 15
                    // March.
                    oCalendar.SelectionMode = DorrezoCalendar.SMode.Week;
                    Assert.Equal(new DateTime(2026, 3, 9), oStart);
                    Assert.Equal(new DateTime(2026, 3, 15), oEnd);

                    oCalendar.SelectionMode = DorrezoCalendar.SMode.Month;
                    Assert.Equal(new DateTime(2026, 3, 1), oStart);
                    Assert.Equal(new DateTime(2026, 3, 31), oEnd);

                    oCalendar.SelectionMode = DorrezoCalendar.SMode.Free;
                    // The expected range ends at the given day and starts one month earlier,
                    // running from 20 April to 20 May.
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

        [Fact]
        public void ClicksOnTheWeekdayNamesOrPastTheLastColumnStayOffOtherDays()
        {
            CultureInfo oCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            try
            {
                using (Form oForm = new Form())
                {
                    DorrezoCalendar oCalendar = new DorrezoCalendar();
                    oCalendar.SetBounds(0, 0, 300, 200);
                    oForm.ClientSize = oCalendar.Size;
                    oForm.Controls.Add(oCalendar);
                    oForm.Show();
                    oCalendar.SelectDate(new DateTime(2026, 6, 15));
                    oCalendar.Refresh();
                    int h = oCalendar.Font.Height;
                    DateTime oStart = DateTime.MinValue, oEnd = DateTime.MinValue;
                    oCalendar.SELCHANGE += (s, e) => { oStart = s; oEnd = e; };

                    // Rows are one font height tall from y = 2, so this point is mid-row of the
                    // weekday names. That click must raise no SELCHANGE, so oStart stays MinValue.
                    Input.LeftClickAt(oCalendar, 5, 2 + h + h / 2);
                    Assert.Equal(DateTime.MinValue, oStart);

                    // Columns are 300 / 7 = 42 pixels wide, so x = 297 lies past the seventh
                    // column's end at 294 but must still map to Sunday. The first day row runs
                    // from Monday 1 to Sunday 7 June.
                    Input.LeftClickAt(oCalendar, 297, 2 + 2 * h + h / 2);
                    Assert.Equal(new DateTime(2026, 6, 7), oStart);

                    // In Free mode a click on a later day extends the range to it.
                    oCalendar.SelectionMode = DorrezoCalendar.SMode.Free;
                    // x = 136 falls in column 3 (Thursday), and the third day row holds 15 to 21
                    // June, so the range runs from 7 June to Thursday 18 June.
                    Input.LeftClickAt(oCalendar, 3 * (300 / 7) + 10, 2 + 4 * h + h / 2);
                    Assert.Equal(new DateTime(2026, 6, 7), oStart);
                    Assert.Equal(new DateTime(2026, 6, 18), oEnd);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oCulture;
            }
        }
    }
}
