using GalraRo;
using Xunit;

namespace GalraRo.Tests
{
    public class ButtonTests
    {
        [Fact]
        public void PushModeClickReportsTheNewPushedState()
        {
            using (VstButtonV04 oBtn = new VstButtonV04())
            {
                oBtn.PushMode = true;
                bool? bReported = null;
                oBtn.ButtonClick += (s, e) => bReported = e.bPushed;

                Input.Click(oBtn);
                Assert.True(oBtn.Pushed);
                Assert.True(bReported);

                Input.Click(oBtn);
                Assert.False(oBtn.Pushed);
                Assert.False(bReported);
            }
        }

        [Fact]
        public void UnpushableButtonStaysPushedOnClick()
        {
            using (VstButtonV04 oBtn = new VstButtonV04())
            {
                oBtn.PushMode = true;
                oBtn.Unpushable = true;
                Input.Click(oBtn);
                Assert.True(oBtn.Pushed);

                Input.Click(oBtn);
                Assert.True(oBtn.Pushed);
            }
        }
    }
}
