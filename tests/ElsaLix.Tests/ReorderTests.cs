/*
 * Checks that dragging a camera's title panel onto another window of the main split view swaps the
 * two cameras and saves the new order in client.ini. Mouse events are invoked directly on the
 * title panel, so the drop point is given in that panel's own coordinates.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ElsaLix.Tests
{
    public class ReorderTests
    {
        private static void Mouse(Control oControl, string sMethod, int nX, int nY)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, nX, nY, 0);
            // Passing the parameter types selects the MouseEventArgs overload of the protected
            // handler. Each event uses the left button with one click.
            typeof(Control).GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null).Invoke(oControl, new object[] { e });
        }

        [Fact]
        public void DraggingACameraOntoAnotherSwapsThemAndSavesTheOrder()
        {
            using (Client c = new Client())
            {
                c.Connect(0);
                Control oSource = Control.FromHandle(c.MainSplit.GetVideoWnd(0)).Parent;
                Control oTarget = Control.FromHandle(c.MainSplit.GetVideoWnd(2)).Parent;
                Control oTitle = oSource.Controls.OfType<Panel>().First();
                // The target's centre is converted from screen coordinates into the title's,
                // because all three events go to the title panel.
                Point oDrop = oTitle.PointToClient(oTarget.PointToScreen(new Point(oTarget.Width / 2, oTarget.Height / 2)));

                Mouse(oTitle, "OnMouseDown", 10, 5);
                Mouse(oTitle, "OnMouseMove", oDrop.X, oDrop.Y);
                Mouse(oTitle, "OnMouseUp", oDrop.X, oDrop.Y);
                Client.Pump(300);

                Assert.Equal("Parking", c.MainSplit.GetCameraName(0));
                Assert.Equal("Entrance", c.MainSplit.GetCameraName(2));
                // Windows 0 and 2 have swapped, so the saved order becomes 2,1,0,3.
                Assert.Equal("2,1,0,3", c.Get("client.ini", "Server0", "DisplayOrder"));
            }
        }
    }
}
