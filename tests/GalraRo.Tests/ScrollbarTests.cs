/*
 * Checks that the scrollbar keeps Value within 0..Maximum and that only mouse presses raise
 * Scroll. Value and Maximum set from code raise nothing.
 */
using GalraRo;
using Xunit;

namespace GalraRo.Tests
{
    public class ScrollbarTests
    {
        [Fact]
        public void ValueStaysInRangeAndOnlyUserActionsRaiseScroll()
        {
            using (VstScrollbarV01 oBar = new VstScrollbarV01())
            {
                oBar.Size = new System.Drawing.Size(19, 200);
                oBar.Maximum = 20;
                oBar.AutoLargeChange = false;
                // With AutoLargeChange off, a page step is exactly 5.
                oBar.LargeChange = 5;
                long nRaised = -1;
                oBar.Scroll += (s, e) => nRaised = e.nParam1;

                // 25 is above Maximum 20, so Value becomes 20.
                oBar.Value = 25;
                Assert.Equal(20, oBar.Value);
                oBar.Value = 0;
                // Neither set raised Scroll, so nRaised is still -1.
                Assert.Equal(-1, nRaised);

                // On the 200-pixel bar, a press at y 195 steps 0 to 1. A press at y 150 pages by 5
                // to 6, and a press at y 5 steps back to 5.
                Input.LeftClickAt(oBar, 9, 195);
                Assert.Equal(1, nRaised);
                Input.LeftClickAt(oBar, 9, 150);
                Assert.Equal(6, nRaised);
                Input.LeftClickAt(oBar, 9, 5);
                Assert.Equal(5, oBar.Value);

                // Lowering Maximum below the current 5 pulls Value down to 3.
                oBar.Maximum = 3;
                Assert.Equal(3, oBar.Value);
            }
        }
    }
}
