/*
 * Checks PatternDlg's list through its buttons and its grid. BtnAdd names a new pattern from
 * NewPatternName and its number. BtnUp swaps the selected pattern with the one above and reports
 * both indexes through SwitchOrder. Editing the grid's name cell renames the pattern, and a blank
 * name makes Accept show a message box.
 */
using System;
using DialogInterface;
using GalraRo;
using GarneNix;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// The pattern list panel: adding, reordering and renaming patterns.
    /// </summary>
    public class PatternDlgTests
    {
        [Fact]
        public void AddedPatternIsNamedAfterItsNumberAndReported()
        {
            using (PatternDlg oDlg = new PatternDlg())
            {
                // With one pattern already present, the new one goes to index 1 and is named
                // "Profile" followed by its 1-based number, 2.
                oDlg.NewPatternName = "Profile";
                oDlg.AddPattern("Day");
                StringEventArgs oAdded = null;
                oDlg.PatternAdded += (s, e) => oAdded = e;

                DialogInput.Click(oDlg, "BtnAdd");

                Assert.Equal(1, oAdded.nParam1);
                Assert.Equal("Profile 2", oAdded.oString);
                Assert.Equal("Profile 2", oDlg.GetPatternName(1));
            }
        }

        [Fact]
        public void MovingAPatternUpSwapsItWithTheOneAbove()
        {
            using (PatternDlg oDlg = new PatternDlg())
            {
                oDlg.AddPattern("Day");
                oDlg.AddPattern("Night");
                DialogInput.Find<ConfigurableList>(oDlg, "ListPatterns").SelectLine(1);
                long[] nSwapped = null;
                oDlg.SwitchOrder += (s, e) => nSwapped = new[] { e.nParam1, e.nParam2 };

                DialogInput.Click(oDlg, "BtnUp");

                // The event gives the two swapped indexes with the selected row first: 1, then 0.
                Assert.Equal(new long[] { 1, 0 }, nSwapped);
                Assert.Equal("Night", oDlg.GetPatternName(0));
            }
        }

        [Fact]
        public void RenamedPatternComesBackAndAnEmptyNameIsRefused()
        {
            using (PatternDlg oDlg = new PatternDlg())
            {
                oDlg.AddPattern("Day");
                VstGridV01 oGrid = DialogInput.Find<VstGridV01>(oDlg, "m_oGrid");
                int nAccepted = 0;
                oDlg.ButtonAccept += (s, e) => nAccepted++;

                // Column 1 of row 0 holds the pattern name, and GetPatternName reads the edit
                // back.
                oGrid.SetText(0, 1, "Weekend");
                Assert.Equal("Weekend", oDlg.GetPatternName(0));

                // A name made of a single space counts as empty, so Accept shows a box and
                // ButtonAccept is not raised.
                oGrid.SetText(0, 1, " ");
                Assert.True(DialogInput.AnswerMessageBox(() => DialogInput.Click(oDlg, "BtnAccept")));
                Assert.Equal(0, nAccepted);
            }
        }
    }
}
