/*
 * Checks the latched behaviour of a push-mode button. With Unpushable set, a second click releases
 * it and ButtonClick reports each new state; without Unpushable, a second click leaves it pushed.
 */
using GalraRo;
using Xunit;

namespace GalraRo.Tests
{
    public class ButtonTests
    {
        [Fact]
        public void UnpushableButtonClickReportsTheNewPushedState()
        {
            using (VstButtonV04 oBtn = new VstButtonV04())
            {
                oBtn.PushMode = true;
                oBtn.Unpushable = true;
                // Starts as null so Assert.True fails if the event is never raised.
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
        public void PushedButtonStaysPushedOnClick()
        {
            using (VstButtonV04 oBtn = new VstButtonV04())
            {
                oBtn.PushMode = true;
                Input.Click(oBtn);
                Assert.True(oBtn.Pushed);

                Input.Click(oBtn);
                Assert.True(oBtn.Pushed);
            }
        }
    }
}
