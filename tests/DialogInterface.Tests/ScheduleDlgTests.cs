/*
 * Checks that a week given to ScheduleDlg before it is shown appears in its grid, and that a
 * profile applied to the current cell is returned by GetSchedule. The week is an int array of 96
 * quarter hours by 7 days holding profile indexes. GetSchedule fills an array of the same shape
 * that the caller supplies.
 */
using System;
using System.Windows.Forms;
using DialogInterface;
using GalraRo;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// The schedule panel: the week of quarter-hour profiles and the special days.
    /// </summary>
    public class ScheduleDlgTests
    {
        [Fact]
        public void WeekSetBeforeShowingReachesTheGridAndUserEditsComeBack()
        {
            using (Form oHost = new Form())
            {
                ScheduleDlg oDlg = new ScheduleDlg();
                oDlg.AddProfile("Day");
                oDlg.AddProfile("Night");
                int[,] oWeek = new int[96, 7];
                oWeek[5, 2] = 1;
                // The schedule is set before the panel is shown, and cell (5,2) must still display
                // profile 1 once it is.
                oDlg.SetSchedule(oWeek);
                oHost.Controls.Add(oDlg);
                oHost.Show();
                Assert.Equal("1", DialogInput.Find<ScheduleGrid>(oDlg, "scheduleGrid1").GetCell(5, 2));

                DialogInput.Find<DataGridView>(oDlg, "Grid1").CurrentCell = DialogInput.Find<DataGridView>(oDlg, "Grid1")[10, 4];
                // Profile 1 is chosen, and BtnApply writes it to the current cell (10,4) only; its
                // neighbour (11,4) stays 0.
                DialogInput.Find<VstComboBoxV03>(oDlg, "comboProfile").SelectedIndex = 1;
                DialogInput.Click(oDlg, "BtnApply");

                int[,] oRead = new int[96, 7];
                oDlg.GetSchedule(oRead);
                Assert.Equal(1, oRead[5, 2]);
                Assert.Equal(1, oRead[10, 4]);
                Assert.Equal(0, oRead[11, 4]);
            }
        }
    }
}
