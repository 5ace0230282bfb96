/*
 * Checks that TourDlg's BtnAdd on the listTour list adds the preset picked in comboPreset as a new
 * tour stop. The new stop is reported through PresetAdded.
 */
using System.Windows.Forms;
using DialogInterface;
using GalraRo;
using GarneNix;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// The tour panel: the picked presets and the test run.
    /// </summary>
    public class TourDlgTests
    {
        [Fact]
        public void AddedStopGivesThePickedPresetAndItsRow()
        {
            using (TourDlg oDlg = new TourDlg())
            {
                oDlg.AddPreset("Door");
                oDlg.AddPreset("Gate");
                oDlg.AddTourPreset("Door");
                StringEventArgs oAdded = null;
                oDlg.PresetAdded += (s, e) => oAdded = e;
                DialogInput.Find<VstComboBoxV03>(oDlg, "comboPreset").SelectedIndex = 1;

                DialogInput.Click(DialogInput.Find<Control>(oDlg, "listTour"), "BtnAdd");

                // "Gate" is index 1 in comboPreset and the tour already has one stop, so the new
                // stop is row 1 and both parameters are 1.
                Assert.Equal(new long[] { 1, 1 }, new[] { oAdded.nParam1, oAdded.nParam2 });
                Assert.Equal("Gate", oAdded.oString);
                Assert.Equal(2, oDlg.GetTourPresetCount());
            }
        }
    }
}
