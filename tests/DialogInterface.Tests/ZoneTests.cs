/*
 * Drives ZoneDlg through its API calls and through buttons inside its zone panels. SetZoneType
 * chooses the kind of zone the later calls work on: 0 for masks, 1 for detection zones and 2 for
 * transitions. The full AddZone stores a name, four priorities, a call-preset flag, a preset
 * number and a duration. The one-argument form takes only a name and refuses an empty one.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DialogInterface;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// The zone panels, driven through ZoneDlg as the zone form drives it.
    /// </summary>
    public class ZoneTests
    {
        /// <summary>
        /// A user's click: the control's protected OnClick.
        /// </summary>
        static void Click(Control oParent, string sPanel, string sButton)
        {
            // The button is searched only inside the named panel, so a button of the same name in
            // another panel is not picked.
            Control oPanel = oParent.Controls.Find(sPanel, true)[0];
            Control oButton = oPanel.Controls.Find(sButton, true)[0];
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oButton, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void DetectionZoneKeepsItsNameAndPriorities()
        {
            using (ZoneDlg oDlg = new ZoneDlg())
            {
                oDlg.SetZoneType(1);
                // The arguments map to priorities 3, 1, 0 and 4, call-preset true, preset 2 and
                // duration 10, each read back below.
                Assert.True(oDlg.AddZone("Gate", 3, 1, 0, 4, true, 2, 10));

                oDlg.SelectZone(0);

                string sName = null;
                Assert.True(oDlg.GetZoneName(0, ref sName));
                Assert.Equal("Gate", sName);
                Assert.Equal(new[] { 3, 1, 0, 4 }, new[] { oDlg.GetPriorityZone(0), oDlg.GetPriorityPerson(0), oDlg.GetPriorityVehicule(0), oDlg.GetPriorityOther(0) });
                Assert.True(oDlg.GetCallPreset(0));
                Assert.Equal(2, oDlg.GetPresetNo(0));
                Assert.Equal(10, oDlg.GetDuring(0));
            }
        }

        [Fact]
        public void DrawAndEraseButtonsRaiseTheirEvents()
        {
            using (ZoneDlg oDlg = new ZoneDlg())
            {
                int nDraw = 0, nErase = 0;
                oDlg.ButtonDraw += (s, e) => nDraw++;
                oDlg.ButtonErase += (s, e) => nErase++;
                oDlg.SetZoneType(0);

                // BtnEdit is clicked first. After that, Draw sets draw button 1 and Erase sets 2,
                // and editing mode stays on.
                Click(oDlg, "panelMask1", "BtnEdit");
                Click(oDlg, "panelMask1", "BtnDraw");
                Assert.Equal(1, nDraw);
                Assert.Equal(1, oDlg.GetDrawButton());

                Click(oDlg, "panelMask1", "BtnErase");
                Assert.Equal(1, nErase);
                Assert.Equal(2, oDlg.GetDrawButton());
                Assert.True(oDlg.GetEditingMode());
            }
        }

        [Fact]
        public void UserAddedZoneIsReportedAndDrawnAtOnce()
        {
            using (ZoneDlg oDlg = new ZoneDlg())
            {
                GarneNix.StringEventArgs oAdded = null;
                oDlg.ZoneAdded += (s, e) => oAdded = e;
                oDlg.SetZoneType(2);
                // One zone exists already, so the zone added with BtnAdd is index 1, and its name
                // is the one ZoneAdded reported.
                oDlg.AddZone("Road");

                Click(oDlg, "panelTransition1", "BtnAdd");

                string sName = null;
                Assert.True(oDlg.GetZoneName(1, ref sName));
                Assert.Equal(sName, oAdded.oString);
                // Adding a zone by button also turns on editing with draw button 1, so its shape
                // can be drawn straight away.
                Assert.True(oDlg.GetEditingMode());
                Assert.Equal(1, oDlg.GetDrawButton());
            }
        }

        [Fact]
        public void ZoneWithoutNameIsRefused()
        {
            using (ZoneDlg oDlg = new ZoneDlg())
            {
                oDlg.SetZoneType(0);

                // An empty name makes AddZone return false and creates no zone 0, so GetZoneName
                // also returns false.
                Assert.False(oDlg.AddZone(""));

                string sName = null;
                Assert.False(oDlg.GetZoneName(0, ref sName));
            }
        }
    }
}
