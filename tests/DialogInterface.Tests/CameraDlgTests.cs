/*
 * Checks that five remote-control keys of the camera panel each raise their own event once, in the
 * order they are clicked.
 */
using System.Collections.Generic;
using DialogInterface;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// The camera remote-control panel: each key reaches the host as its own event.
    /// </summary>
    public class CameraDlgTests
    {
        [Fact]
        public void EachKeyRaisesItsOwnEvent()
        {
            using (CameraDlg oDlg = new CameraDlg())
            {
                List<string> oRaised = new List<string>();
                oDlg.ButtonUp += (s, e) => oRaised.Add("Up");
                oDlg.ButtonPlus += (s, e) => oRaised.Add("Plus");
                oDlg.ButtonIrisClose += (s, e) => oRaised.Add("IrisClose");
                oDlg.ButtonTestWatchdog += (s, e) => oRaised.Add("Watchdog");
                oDlg.ButtonClose += (s, e) => oRaised.Add("Close");

                // The raised list must match this order exactly, so a key that raises another
                // key's event, a second event or none fails the test.
                foreach (string sName in new[] { "BtnUp", "BtnPlus", "BtnIrisClose", "BtnTestWatchdog", "BtnClose" })
                    DialogInput.Click(oDlg, sName);

                Assert.Equal(new[] { "Up", "Plus", "IrisClose", "Watchdog", "Close" }, oRaised);
            }
        }
    }
}
