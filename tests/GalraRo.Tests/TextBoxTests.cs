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
                Assert.True(Input.Char(oInner, '7'));
                Assert.False(Input.Char(oInner, 'a'));
                Assert.False(Input.Char(oInner, '.'));
                oText.AllowDecimal = true;
                Assert.True(Input.Char(oInner, '.'));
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
                Assert.Equal("", oText.Text);
            }
        }
    }
}
