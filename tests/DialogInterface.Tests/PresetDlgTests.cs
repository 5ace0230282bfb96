/*
 * Checks PresetDlg through the buttons of its listPresets list. BtnAdd appends a preset named from
 * its number and reports the index and name through PresetAdded. BtnUp swaps the selected row with
 * the one above and reports both indexes through SwitchOrder. GetPresetName fills the name by ref
 * and returns true for an index that holds a preset.
 */
using System.Windows.Forms;
using DialogInterface;
using GalraRo;
using GarneNix;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// The preset panel: the host keeps its preset records in step through the panel's events.
    /// </summary>
    public class PresetDlgTests
    {
        [Fact]
        public void AddedPresetIsNamedReportedAndReadBack()
        {
            using (PresetDlg oDlg = new PresetDlg())
            {
                oDlg.AddPreset("Door");
                StringEventArgs oAdded = null;
                oDlg.PresetAdded += (s, e) => oAdded = e;

                // BtnAdd is searched inside listPresets, so the list's own add button is clicked;
                // with "Door" at index 0, the new preset is index 1, "Preset 2".
                DialogInput.Click(DialogInput.Find<Control>(oDlg, "listPresets"), "BtnAdd");

                Assert.Equal(1, oAdded.nParam1);
                Assert.Equal("Preset 2", oAdded.oString);
                string sName = null;
                Assert.True(oDlg.GetPresetName(1, ref sName));
                Assert.Equal("Preset 2", sName);
            }
        }

        [Fact]
        public void MovingAPresetUpSwapsTheRowsAndReportsBoth()
        {
            using (PresetDlg oDlg = new PresetDlg())
            {
                oDlg.AddPreset("A");
                oDlg.AddPreset("B");
                SimpleEventArgs oSwitched = null;
                oDlg.SwitchOrder += (s, e) => oSwitched = e;
                ConfigurableList oList = DialogInput.Find<ConfigurableList>(oDlg, "listPresets");
                // Selecting row 1 ("B") makes BtnUp move it to row 0, which then reads back as
                // "B".
                oList.SelectLine(1);

                DialogInput.Click(oList, "BtnUp");

                Assert.Equal(new long[] { 1, 0 }, new[] { oSwitched.nParam1, oSwitched.nParam2 });
                string sName = null;
                oDlg.GetPresetName(0, ref sName);
                Assert.Equal("B", sName);
            }
        }
    }
}
