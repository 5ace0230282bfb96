/*
 * Builds a three-line grid and checks that a user's check-box change reaches CellChanged with its
 * line and cell numbers, while SetCheck and SetCheckState raise nothing. FindChild searches the
 * grid's whole control tree for the check box.
 */
using System.Windows.Forms;
using GalraRo;
using GarneNix;
using Xunit;

namespace GalraRo.Tests
{
    public class GridTests
    {
        /// <summary>
        /// A grid of three lines whose only check box is cell 1 of line 2.
        /// </summary>
        static VstGridV01 CreateGrid()
        {
            VstGridV01 oGrid = new VstGridV01();
            for (int i = 0; i < 3; i++)
            {
                oGrid.AddLine(20);
                oGrid.AddCell(i, 0, 50, 0, false);
                oGrid.AddCell(i, i == 2 ? 3 : 0, 50, 0, false);
            }
            return oGrid;
        }

        /// <summary>
        /// Depth first: each child is tested, then its descendants, before the next sibling. The
        /// result is null when no control of type T exists.
        /// </summary>
        static T FindChild<T>(Control oParent) where T : Control
        {
            foreach (Control oChild in oParent.Controls)
            {
                if (oChild is T)
                    return (T)oChild;
                T oFound = FindChild<T>(oChild);
                if (oFound != null)
                    return oFound;
            }
            return null;
        }

        [Fact]
        public void UserCellChangeReachesGridWithLineAndCell()
        {
            using (VstGridV01 oGrid = CreateGrid())
            {
                GridEventArgs oArgs = null;
                oGrid.CellChanged += (s, e) => oArgs = e;

                FindChild<VstCheckBoxV01>(oGrid).Checked = true;

                Assert.NotNull(oArgs);
                Assert.Equal(2, oArgs.nLineNo);
                Assert.Equal(1, oArgs.nCellNo);
                Assert.True(oGrid.GetCheck(2, 1));
            }
        }

        [Fact]
        public void GridSettersRaiseNoCellChanged()
        {
            using (VstGridV01 oGrid = CreateGrid())
            {
                int nCount = 0;
                oGrid.CellChanged += (s, e) => nCount++;

                oGrid.SetCheck(2, 1, true);
                // SetCheckState runs after SetCheck, so GetCheck ends up false and both setters
                // have run while nCount stays 0.
                oGrid.SetCheckState(2, 1, CheckState.Unchecked);

                Assert.Equal(0, nCount);
                Assert.False(oGrid.GetCheck(2, 1));
            }
        }
    }
}
