/*
 * Checks VstTextBoxV01, a composite whose typing goes to an inner TextBox. The tests cover numeric
 * filtering and typing over the hint in a freshly shown form. They also check that cleared text
 * reads empty while the hint shows, and that an Enabled change replaces the inner box but keeps
 * the text.
 */
using System.Windows.Forms;
using GalraRo;
using Xunit;

namespace GalraRo.Tests
{
    public class TextBoxTests
    {
        [Fact]
        public void NumericOnlyDropsLettersAndThePointUnlessDecimal()
        {
            using (VstTextBoxV01 oText = new VstTextBoxV01())
            {
                oText.NumericOnly = true;
                TextBox oInner = Input.InnerTextBox(oText);
                // Input.Char returns true when the character is kept. A digit passes, a letter is
                // dropped, and the point passes only after AllowDecimal is set.
                Assert.True(Input.Char(oInner, '7'));
                Assert.False(Input.Char(oInner, 'a'));
                Assert.False(Input.Char(oInner, '.'));
                oText.AllowDecimal = true;
                Assert.True(Input.Char(oInner, '.'));
            }
        }

        [Fact]
        public void TypingIntoTheBoxFocusedAsItsFormOpensReplacesTheHint()
        {
            using (Form oForm = new Form())
            {
                // The box sits inside a UserControl on a form shown below, so no one focuses it
                // before typing starts.
                UserControl oPanel = new UserControl();
                VstTextBoxV01 oText = new VstTextBoxV01 { Hint = "Enter Username" };
                oPanel.Controls.Add(oText);
                oForm.Controls.Add(oPanel);
                oForm.Show();
                TextBox oInner = Input.InnerTextBox(oText);
                // WM_CHAR is used so that the characters really go in. Text must then hold only
                // "ops", with no trace of the hint.
                foreach (char c in "ops")
                    Input.Type(oInner, c);
                Assert.Equal("ops", oText.Text);
            }
        }

        [Fact]
        public void ClearedTextReadsEmptyWhileTheHintShows()
        {
            using (VstTextBoxV01 oText = new VstTextBoxV01())
            {
                oText.Hint = "Type Camera Name";
                oText.Text = "Gate";
                oText.Text = "";
                // The hint shows again, but Text reads "" and not the hint string.
                Assert.Equal("", oText.Text);
            }
        }

        [Fact]
        public void ChangingEnabledKeepsTheTextAndReleasesTheReplacedInnerBox()
        {
            using (VstTextBoxV01 oText = new VstTextBoxV01())
            {
                oText.Text = "Gate";
                TextBox oInner = Input.InnerTextBox(oText);
                oText.Enabled = false;
                // Disabling replaced the inner TextBox and disposed the old one, yet Text still
                // gives "Gate".
                Assert.True(oInner.IsDisposed);
                Assert.Equal("Gate", oText.Text);
            }
        }
    }
}
