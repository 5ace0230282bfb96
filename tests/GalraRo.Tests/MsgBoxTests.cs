/*
 * Shows modal message boxes and answers them from a WinForms timer. The timer ticks inside the
 * box's modal message loop, so the test thread is never blocked. The handler writes the captions
 * of the visible buttons into a shared list, then clicks the requested one. The tests check that
 * questions offer Yes and No and return the choice, and that other icons offer only OK and return
 * true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalraRo;
using Xunit;

namespace GalraRo.Tests
{
    public class MsgBoxTests
    {
        /// <summary>
        /// Runs fnShow while a timer waits for the box, notes its buttons and clicks sButton.
        /// </summary>
        private static bool ShowAndClick(Func<bool> fnShow, string sButton, List<string> oButtons)
        {
            // ShowModal blocks this thread, so the Tick handler, every 100 ms, is what reaches the
            // box.
            using (Timer oTimer = new Timer { Interval = 100 })
            {
                oTimer.Tick += (s, e) =>
                {
                    MsgBox oBox = Application.OpenForms.OfType<MsgBox>().FirstOrDefault(f => f.Visible);
                    // A tick that comes before any MsgBox is visible does nothing and waits for
                    // the next one.
                    if (oBox == null)
                        return;
                    // The timer is stopped before the click, so each call answers only one box.
                    oTimer.Stop();
                    List<VstButtonV04> oShown = oBox.Controls.OfType<VstButtonV04>().Where(b => b.Visible).ToList();
                    oButtons.AddRange(oShown.Select(b => b.Text));
                    // First throws when no visible button has the caption, which fails the test.
                    Input.Click(oShown.First(b => b.Text == sButton));
                };
                oTimer.Start();
                return fnShow();
            }
        }

        [Fact]
        public void QuestionAsksYesOrNoAndReturnsTheChoice()
        {
            List<string> oButtons = new List<string>();
            // The question is asked once by int type and once by MsgBoxIcon.Question. Both list
            // Yes then No, so the shared list ends with four captions.
            Assert.False(ShowAndClick(() => MsgBox.ShowModal("Delete", "Delete the group?", (int)MsgBox.enType.MT_INFOYESNO, false), "No", oButtons));
            Assert.True(ShowAndClick(() => MsgBox.ShowModal("Export", "Export anyway?", MsgBoxIcon.Question, true), "Yes", oButtons));
            Assert.Equal(new[] { "Yes", "No", "Yes", "No" }, oButtons);
        }

        [Fact]
        public void OtherIconsShowOkAndReturnTrue()
        {
            using (Form oOwner = new Form())
            {
                oOwner.Show();
                List<string> oButtons = new List<string>();
                // This overload also takes an owner form, shown first.
                Assert.True(ShowAndClick(() => MsgBox.ShowModal("Port", "Invalid port", (int)GalraRoDefines.MessageBoxIcon.Warning, oOwner, false), "OK", oButtons));
                Assert.Equal(new[] { "OK" }, oButtons);
            }
        }
    }
}
