/*
 * Exercises three separate controls. BridgeDlg's add button sits on its inner list. ScheduleGrid's
 * cells and SelectionChanged event are used inside a shown host form. DiscoveryForm turns a
 * selected "address:port name" line into an address and a port on Accept. Each test builds its own
 * control and disposes it at the end of its using block.
 */
using System.Drawing;
using System.Windows.Forms;
using DialogInterface;
using GarneNix;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// The bridge points, the schedule grid and the camera discovery list.
    /// </summary>
    public class PanelTests
    {
        [Fact]
        public void AddedBridgePointIsNamedAndReported()
        {
            using (BridgeDlg oDlg = new BridgeDlg())
            {
                // One point already exists, so the added one lands at index 1 and is named with
                // the next number, "Point 2".
                oDlg.AddPoint("Point 1");
                StringEventArgs oAdded = null;
                oDlg.PointAdded += (s, e) => oAdded = e;

                // The search for BtnAdd starts inside List1, so only that list's button is
                // clicked.
                DialogInput.Click(DialogInput.Find<Control>(oDlg, "List1"), "BtnAdd");

                Assert.Equal(1, oAdded.nParam1);
                Assert.Equal("Point 2", oAdded.oString);
            }
        }

        [Fact]
        public void ScheduleCellsKeepTheirValueAndTheSelectionIsReported()
        {
            using (Form oHost = new Form())
            {
                ScheduleGrid oGrid = new ScheduleGrid();
                oHost.Controls.Add(oGrid);
                oHost.Show();
                int nChanged = 0;
                oGrid.SelectionChanged += (s, e) => nChanged++;

                oGrid.SetCell(5, 2, "R", "Record", Color.White, Color.Red);
                Assert.Equal("R", oGrid.GetCell(5, 2));
                // A cell that was never set reads back as null.
                Assert.Null(oGrid.GetCell(5, 7));

                DataGridView oInner = DialogInput.Find<DataGridView>(oGrid, "Grid1");
                // The counter is reset after showing and SetCell, so only the CurrentCell change
                // below is counted.
                nChanged = 0;
                oInner.CurrentCell = oInner[10, 4];
                Assert.True(nChanged > 0);

                // ModifySelection writes to the selected cell (10,4), the one made current just
                // above.
                oGrid.ModifySelection("M", "Motion", Color.White, Color.Blue);
                Assert.Equal("M", oGrid.GetCell(10, 4));
            }
        }

        [Fact]
        public void DiscoveredLineGivesItsAddressAndPort()
        {
            using (DiscoveryForm oForm = new DiscoveryForm())
            {
                oForm.Add("10.1.2.3:8080 Lobby camera");
                oForm.Add("10.1.2.4");
                oForm.Show();
                GalraRo.VstListBoxV01 oList = DialogInput.Find<GalraRo.VstListBoxV01>(oForm, "listDevices");

                // With no line selected, Accept leaves m_bAccepted false.
                DialogInput.Click(oForm, "BtnAccept");
                Assert.False(oForm.m_bAccepted);

                oList.m_oListBox.SelectedIndex = 0;
                DialogInput.Click(oForm, "BtnAccept");
                Assert.True(oForm.m_bAccepted);
                Assert.Equal("10.1.2.3", oForm.m_sNetworkAddress);
                Assert.Equal(8080, oForm.m_nNetworkPort);
            }
        }
    }
}
