using GalraRo;
using Xunit;

namespace GalraRo.Tests
{
    public class ScrollbarTests
    {
        [Fact]
        public void ValueStaysInRange()
        {
            using (VstScrollbarV01 oBar = new VstScrollbarV01())
            {
                oBar.Minimum = 0;
                oBar.Maximum = 20;
                oBar.Value = 25;
                Assert.Equal(20, oBar.Value);
                oBar.Value = -3;
                Assert.Equal(0, oBar.Value);
                oBar.Maximum = 5;
                Assert.Equal(0, oBar.Value);
            }
        }
    }
}
