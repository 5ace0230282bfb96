/*
 * Checks ProfileDlg's time fields and its home preset choice. Times round-trip through their
 * properties, with -1 standing for no time. Emptying a time's text box reads back as -1. The home
 * preset combo is moved by a simulated End key, which must raise HomePresetChanged with the new
 * index.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DialogInterface;
using GalraRo;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// The camera profile panel: analysis times and the home preset.
    /// </summary>
    public class ProfileDlgTests
    {
        [Fact]
        public void TimesComeBackAndAnEmptyTimeIsNone()
        {
            using (ProfileDlg oDlg = new ProfileDlg())
            {
                oDlg.ManualPtzTime = 30;
                oDlg.TrackingLimit = -1;
                oDlg.TrackingModePtz = 0;

                Assert.Equal(30, oDlg.ManualPtzTime);
                Assert.Equal(-1, oDlg.TrackingLimit);
                Assert.Equal(0, oDlg.TrackingModePtz);

                // Clearing the text box directly makes ManualPtzTime read -1, although it was set
                // to 30 before.
                DialogInput.Find<VstTextBoxV01>(oDlg, "tbManualPtzTime").Text = "";
                Assert.Equal(-1, oDlg.ManualPtzTime);
            }
        }

        [Fact]
        public void ChoosingAHomePresetAsksTheHostToCallIt()
        {
            using (ProfileDlg oDlg = new ProfileDlg())
            {
                oDlg.AddHomePreset("No home");
                oDlg.AddHomePreset("Preset 1");
                oDlg.AddHomePreset("Preset 2");
                // Index 0 is the "No home" entry, and End moves to the last of the three entries,
                // index 2.
                oDlg.HomePreset = 0;
                long nPreset = -1;
                oDlg.HomePresetChanged += (s, e) => nPreset = e.nParam1;

                KeyDown(DialogInput.Find<Control>(oDlg, "comboHomePreset"), Keys.End);

                Assert.Equal(2, nPreset);
                Assert.Equal(2, oDlg.HomePreset);
            }
        }

        /// <summary>
        /// Invokes Control's protected OnKeyDown through reflection, as DialogInput.Click does with
        /// OnClick, so the control handles the key as it would a real press.
        /// </summary>
        private static void KeyDown(Control oControl, Keys nKey)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oControl, new object[] { new KeyEventArgs(nKey) });
        }
    }
}
