/*
 * Paints selected menu items with a solid skin highlight brush over their whole bounds and leaves
 * all other items to the system renderer.
 */
using System.Drawing;
using System.Windows.Forms;

using GalraRo;

namespace ClientInterface
{
    internal class MyToolStripRenderer : ToolStripSystemRenderer
    {
        private SolidBrush m_oHighlightBrush = new SolidBrush(GalraRoDefines.SkinColor.Highlight());

        public MyToolStripRenderer()
        {
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (!e.Item.Selected)
            {
                base.OnRenderMenuItemBackground(e);
                return;
            }

            // The rectangle is in item coordinates, starting at the origin.
            Rectangle oRect = new Rectangle(Point.Empty, e.Item.Size);
            e.Graphics.FillRectangle(m_oHighlightBrush, oRect);
        }
    }
}
