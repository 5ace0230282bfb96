/*
 * Pop-up host for a drop-down list: a ToolStripDropDown that holds one control and shows it below
 * its owner. It closes by itself on a click outside, and remembers when it last closed so that the
 * owner can ignore the click that closed it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    public class PoperContainer : ToolStripDropDown
    {
        /// <summary>
        /// Environment.TickCount at the last close, 0 before the first.
        /// </summary>
        private long m_nLastCloseTime = 0;

        public event EventHandler PopupClosed;

        public PoperContainer(Control oContent)
        {
            this.AutoClose = true;
            this.AutoSize = false;
            this.DropShadowEnabled = false;
            this.Padding = Padding.Empty;
            this.Margin = Padding.Empty;

            ToolStripControlHost oHost = new ToolStripControlHost(oContent);
            oHost.Margin = Padding.Empty;
            oHost.Padding = Padding.Empty;
            oHost.AutoSize = false;
            oHost.Size = oContent.Size;
            this.Size = oContent.Size;
            this.Items.Add(oHost);
        }

        /// <summary>
        /// Shows the content just below the owner, left edges aligned.
        /// </summary>
        public void Show(Control oOwner)
        {
            if (this.Items.Count > 0)
            {
                Control oContent = ((ToolStripControlHost)this.Items[0]).Control;
                this.Items[0].Size = oContent.Size;
                this.Size = oContent.Size;
            }
            Show(oOwner, new Point(0, oOwner.Height));
        }

        public long GetLastCloseTime()
        {
            return m_nLastCloseTime;
        }

        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {
            m_nLastCloseTime = Environment.TickCount;
            base.OnClosed(e);
            PopupClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
