/*
 * Drives the main screen through its public calls and through simulated clicks, and checks the
 * video area's layout and the events the screen raises for its host. Each test builds a MainDlg2,
 * shows it alone in a form through Input.Show and disposes that form when the test is done. Modal
 * dialogs opened from the screen are handled by Input.WhileModal, whose callback clicks inside the
 * dialog while the opening call is still blocked. Named controls are found with Input.Find, and
 * the settings buttons through the local Descendants walk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalraRo;
using Xunit;

namespace ClientInterface.Tests
{
    public class MainScreenTests
    {
        [Fact]
        public void VideoAreaFollowsTheFullscreenFullAndMiniLayouts()
        {
            MainDlg2 oDlg = new MainDlg2();
            using (Input.Show(oDlg))
            {
                // In fullscreen the video area is expected to be as large as the whole dialog.
                oDlg.SetFullScreen(true);
                Assert.Equal(oDlg.Size, oDlg.GetVideoWindowSize());

                oDlg.SetFullScreen(false);
                // Leaving fullscreen gives the fixed size this expression works out to, 578 by
                // 830.
                Assert.Equal(new System.Drawing.Size(790 - 208 - 4, 869 - 36 - 3), oDlg.GetVideoWindowSize());

                // With the interface mode switched off, the video area is expected to shrink to 40
                // by 40.
                oDlg.SetInterfaceMode(false);
                Assert.Equal(new System.Drawing.Size(40, 40), oDlg.GetVideoWindowSize());
            }
        }

        [Fact]
        public void SplitButtonsRaiseViewChangedButSetViewModeDoesNot()
        {
            MainDlg2 oDlg = new MainDlg2();
            using (Input.Show(oDlg))
            {
                List<long> oModes = new List<long>();
                oDlg.ViewChanged += (s, e) => oModes.Add(e.ViewMode);

                // Setting the mode from code changes the split buttons' mode to 1 but must raise
                // no ViewChanged. If it did, oModes would hold more than the single 2 from the
                // click below.
                oDlg.SetViewMode(1);
                Assert.Equal(1, oDlg.splitButtons.GetSplitMode());

                Input.Click(Input.Find<VstButtonV04>(oDlg.splitButtons, "BtnMulti"));
                Assert.Equal(new long[] { 2 }, oModes);
            }
        }

        [Fact]
        public void SettingsButtonsRaiseButtonConfigWithTheirDialogNumber()
        {
            MainDlg2 oDlg = new MainDlg2();
            using (Input.Show(oDlg))
            {
                long nDialogNo = -1;
                oDlg.ButtonConfig += (s, e) => nDialogNo = e.DialogNo;
                // The first argument becomes the button's Tag, which the lookups below match on.
                // Two of the buttons share dialog number 1.
                oDlg.AddCfgButton("BTN_GENERAL", "General", 1);
                oDlg.AddCfgButton("BTN_ZONE", "Zones", 1);
                oDlg.AddCfgButton("BTN_SCHEDULE", "Schedule", 3);

                Input.Click(Descendants(oDlg).OfType<VstButtonV04>().Single(b => (b.Tag as string) == "BTN_ZONE"));
                Assert.Equal(1, nDialogNo);

                // The schedule button, added with 3, is expected to report dialog number 2.
                Input.Click(Descendants(oDlg).OfType<VstButtonV04>().Single(b => (b.Tag as string) == "BTN_SCHEDULE"));
                Assert.Equal(2, nDialogNo);
            }
        }

        [Fact]
        public void OrganizeDialogBracketsTheOrderChangeAndReturnsTheNewOrder()
        {
            MainDlg2 oDlg = new MainDlg2();
            using (Input.Show(oDlg))
            {
                List<string> oEvents = new List<string>();
                oDlg.CameraOrderChangeBegin += (s, e) => oEvents.Add("begin");
                oDlg.CameraOrderChanged += (s, e) => oEvents.Add("changed " + e.nParam1);

                // Only monitor 0 is enabled, holding 3 cameras. The other nine monitors are off.
                bool[] bEnabled = new bool[10];
                bEnabled[0] = true;
                int[] nCounts = new int[10];
                nCounts[0] = 3;
                int[] nOrder = null;
                int[] nResultCounts = null;

                bool bAccepted = Input.WhileModal<OrganizeCamOrderForm, bool>(
                    () => oDlg.ShowOrganizeCamOrderForm(3, new[] { 0, 1, 2 }, new[] { "A", "B", "C" }, bEnabled, nCounts, ref nOrder, ref nResultCounts, -1),
                    f =>
                    {
                        // Selecting C, the third entry, and moving it up once swaps it with B,
                        // which gives the order 0, 2, 1.
                        Input.Find<VstListBoxV01>(f, "ListSelection").m_oListBox.SelectedIndex = 2;
                        Input.Click(Input.Find<VstButtonV04>(f, "BtnUp"));
                        Input.Click(Input.Find<VstButtonV04>(f, "BtnAccept"));
                    });
                Assert.True(bAccepted);
                Assert.Equal(new[] { 0, 2, 1 }, nOrder);

                // nOrder is passed by value as the starting order, here {0, 2, 1}, and by ref for
                // the result, so both uses point at the same array.
                bAccepted = Input.WhileModal<OrganizeCamOrderForm, bool>(
                    () => oDlg.ShowOrganizeCamOrderForm(3, nOrder, new[] { "A", "B", "C" }, bEnabled, nCounts, ref nOrder, ref nResultCounts, -1),
                    f => Input.Click(Input.Find<VstButtonV04>(f, "BtnCancel")));
                // Cancelling returns false. Each opening of the dialog raises begin and then
                // changed, with nParam1 0 after the accepted run and 1 after the cancelled one.
                Assert.False(bAccepted);
                Assert.Equal(new[] { "begin", "changed 0", "begin", "changed 1" }, oEvents);
            }
        }

        [Fact]
        public void DistributeLeavesTheSpotMonitorEmptyWhenAnEarlierMonitorIsDisabled()
        {
            MainDlg2 oDlg = new MainDlg2();
            using (Input.Show(oDlg))
            {
                bool[] bEnabled = new bool[10];
                // Monitors 0, 3 and 4 are enabled with 2 cameras each. Monitors 1 and 2, between
                // them, are disabled.
                bEnabled[0] = bEnabled[3] = bEnabled[4] = true;
                int[] nCounts = new int[10];
                nCounts[0] = nCounts[3] = nCounts[4] = 2;
                int[] nOrder = null;
                int[] nResultCounts = null;

                bool bAccepted = Input.WhileModal<OrganizeCamOrderForm, bool>(
                    () => oDlg.ShowOrganizeCamOrderForm(6, new[] { 0, 1, 2, 3, 4, 5 }, new[] { "A", "B", "C", "D", "E", "F" }, bEnabled, nCounts, ref nOrder, ref nResultCounts, 4),
                    f =>
                    {
                        // Reset redistributes the six cameras before accepting. The expected
                        // result puts 3 on monitor 0 and 3 on monitor 3, and none on monitor 4,
                        // the index passed as the last argument.
                        Input.Click(Input.Find<VstButtonV04>(f, "BtnReset"));
                        Input.Click(Input.Find<VstButtonV04>(f, "BtnAccept"));
                    });
                Assert.True(bAccepted);
                Assert.Equal(new[] { 3, 0, 0, 3, 0, 0, 0, 0, 0, 0 }, nResultCounts);
            }
        }

        /// <summary>
        /// Walks the whole control tree depth first, yielding each child before its own children,
        /// so the settings buttons are found however deeply they are nested.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control oParent)
        {
            foreach (Control oChild in oParent.Controls)
            {
                yield return oChild;
                foreach (Control oGrandChild in Descendants(oChild))
                    yield return oGrandChild;
            }
        }
    }
}
