/*
 * Checks that in CheckBoxMode a group box shows its Text on an inner check box. A click on that
 * box must turn into Checked on the group and one CheckedChanged.
 */
using System.Windows.Forms;
using GalraRo;
using Xunit;

namespace GalraRo.Tests
{
    public class GroupBoxTests
    {
        [Fact]
        public void CheckCaptionShowsTheTextAndRelaysAClick()
        {
            using (Form oForm = new Form())
            {
                VstGroupBoxV01 oGroup = new VstGroupBoxV01();
                oForm.Controls.Add(oGroup);
                oForm.Show();
                oGroup.CheckBoxMode = true;
                oGroup.Text = "Recording";
                int nChanges = 0;
                oGroup.CheckedChanged += (s, e) => nChanges++;

                VstCheckBoxV01 oCheck = null;
                // The loop keeps the last VstCheckBoxV01 among the group's direct children.
                foreach (Control c in oGroup.Controls)
                    if (c is VstCheckBoxV01) oCheck = (VstCheckBoxV01)c;
                Assert.True(oCheck.Visible);
                Assert.Equal("Recording", oCheck.Text);

                // The click goes to the inner check box, not to the group, as a user's click
                // would.
                Input.Click(oCheck);
                Assert.True(oGroup.Checked);
                Assert.Equal(1, nChanges);
            }
        }
    }
}
