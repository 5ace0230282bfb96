/*
 * The server view of the notification centre: one row per notification server, in the order the
 * host adds them, so a row index is the server number. Each row shows a connection-state icon, the
 * server name with its address (the IPv6 one in rescue-server mode) and, while the live list is
 * ignoring that server's events, an "ignoring" mark. Selecting a row raises
 * ServerSelectionChanged with the row index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRoDefines;
using GarneNix;
using VstDefines;
using VstGlobalDefines;
using VstTools;

namespace ClientInterface
{
    /// <summary>
    /// Each row is a CListElement held by the list box. ListAdd, SetState, SetIgnoringState and
    /// ServerSelectionChanged all use the same row index, so servers must be added in server-number
    /// order and the rows never reordered.
    /// </summary>
    public class NotificationPanelServers : UserControl
    {
        /// <summary>
        /// Same bound as NotificationWnd's per-server arrays.
        /// </summary>
        private const int MAX_SERVER_COUNT = 256;

        /// <summary>
        /// One row: the server, the last state SetState gave (-1 until then) and the ignoring flag.
        /// </summary>
        private class CListElement
        {
            public stNotifServerElement m_oServer;
            /// <summary>
            /// A row is drawn off-line while this is still -1.
            /// </summary>
            public int m_nState = -1;
            public bool m_bIgnoring = false;

            public CListElement(ref stNotifServerElement oServer)
            {
                m_oServer = oServer;
            }
        }

        private IContainer components = null;
        private GalraRo.VstListBoxV01 ListBox1;
        private PictureBox emptyListBox1;

        private CIniFileTools m_oIniFile = new CIniFileTools();
        private bool m_bRescueServerMode = false;
        private string m_sOemLbIgnoring = "Ignoring";
        /// <summary>
        /// Each of these icons and brushes is created once and shared by every row that DrawItem
        /// paints.
        /// </summary>
        private Bitmap m_oIconOnline = ClientInterface.Properties.Resources.NetworkOn1;
        private Bitmap m_oIconOffline = ClientInterface.Properties.Resources.NetworkOff;
        private SolidBrush m_oBrushText = new SolidBrush(SkinColor.Text);
        private SolidBrush m_oBrushHint = new SolidBrush(SkinColor.TextHint);
        private SolidBrush m_oHighlightBrush = new SolidBrush(SkinColor.Highlight());

        /// <summary>
        /// The first value of the arguments is the new row index, -1 when the selection is cleared.
        /// The second value is always 0.
        /// </summary>
        public event SimpleEventHandler ServerSelectionChanged;
        protected virtual void OnServerSelectionChanged(SimpleEventArgs e)
        {
            if (ServerSelectionChanged != null)
                ServerSelectionChanged(this, e);
        }

        public NotificationPanelServers()
        {
            InitializeComponent();
            // The rows are CListElement objects rather than text, so this handler does all of
            // their drawing.
            ListBox1.DrawItem += new DrawItemEventHandler(ListBox1_DrawItem);
        }

        /// <summary>
        /// Rows show the IPv6 address instead of the IPv4 one, as NotificationServerForm edits it
        /// only for a rescue server.
        /// </summary>
        public bool RescueServerMode
        {
            get { return m_bRescueServerMode; }
            // Refresh repaints the rows so they switch between the IPv4 and IPv6 address at once.
            set { m_bRescueServerMode = value; ListBox1.Refresh(); }
        }

        /// <summary>
        /// Returns false, adding nothing, once MAX_SERVER_COUNT servers are listed.
        /// </summary>
        public bool ListAdd(ref stNotifServerElement oElement)
        {
            // With 255 rows the add succeeds and makes 256. Every add after that returns false.
            if (ListBox1.GetCount() >= MAX_SERVER_COUNT)
                return false;

            ListBox1.Add(new CListElement(ref oElement));
            return true;
        }

        public void ListClear()
        {
            ListBox1.Clear();
        }

        /// <summary>
        /// nState is a VstGlobalDefines.ConnectionState value; indexes outside the list are ignored.
        /// </summary>
        public void SetState(int nIndex, int nState)
        {
            CListElement oItem = (CListElement)ListBox1.Get(nIndex);
            // An unchanged state returns early, so repeated reports of the same state cause no
            // ReplaceAt.
            if (oItem == null || oItem.m_nState == nState)
                return;

            oItem.m_nState = nState;
            // The row is changed in place and then handed back at the same index, so the change
            // goes through the list box and not only through the shared object.
            ListBox1.ReplaceAt(nIndex, oItem);
        }

        public void SetIgnoringState(int nIndex, bool bIgnoring)
        {
            CListElement oItem = (CListElement)ListBox1.Get(nIndex);
            // The same early return applies to the ignoring flag.
            if (oItem == null || oItem.m_bIgnoring == bIgnoring)
                return;

            oItem.m_bIgnoring = bIgnoring;
            ListBox1.ReplaceAt(nIndex, oItem);
        }

        /// <summary>
        /// -1 when no server is selected.
        /// </summary>
        public int GetSelectedIndex()
        {
            return ListBox1.SelectedIndex;
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "CMS.ini"))
            {
                // Only the ignoring mark is translated here; this panel has no tagged controls to
                // fill.
                m_sOemLbIgnoring = m_oIniFile.Read("LABELS", "LB_IGNORING", m_sOemLbIgnoring);
            }
        }

        /// <summary>
        /// As in NotificationWnd, a plain box stands in for the list while a resize runs.
        /// </summary>
        public void ResizeBegin()
        {
            // The placeholder is shown before the list is hidden, and ResizeEnd reverses the
            // order, so the panel area is never left empty.
            emptyListBox1.Visible = true;
            ListBox1.Visible = false;
        }

        public void ResizeEnd()
        {
            ListBox1.Visible = true;
            emptyListBox1.Visible = false;
        }

        private void NotificationPanelServers_Resize(object sender, EventArgs e)
        {
            // Both controls always take the panel's size, so whichever is visible fills it.
            ListBox1.Size = this.Size;
            emptyListBox1.Size = this.Size;
        }

        private void ListBox1_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            OnServerSelectionChanged(new SimpleEventArgs(ListBox1.SelectedIndex, 0));
        }

        /// <summary>
        /// A server is drawn off-line until it reports a state, and while it is not authenticated.
        /// </summary>
        private void ListBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The background is painted before the index check, so even a call with no row clears
            // its bounds.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                e.Graphics.FillRectangle(m_oHighlightBrush, e.Bounds);
            else
                e.DrawBackground();

            if (e.Index < 0)
                return;

            CListElement oItem = (CListElement)ListBox1.Get(e.Index);
            if (oItem == null)
                return;

            // State -1 (never reported) and CS_NOT_AUTHENTICATED give the off-line icon. Any other
            // value of 0 or more gives the online icon.
            bool bOnline = oItem.m_nState >= 0 && oItem.m_nState != (int)ConnectionState.CS_NOT_AUTHENTICATED;
            Bitmap oIcon = bOnline ? m_oIconOnline : m_oIconOffline;
            // The icon is at most 16 pixels and centred vertically. A 20-pixel row gets a 16-pixel
            // icon at Y + 2, and a 12-pixel row gets a 12-pixel icon at Y + 0.
            int nIconSize = Math.Min(16, e.Bounds.Height);
            e.Graphics.DrawImage(oIcon, e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - nIconSize) / 2, nIconSize, nIconSize);

            // An empty or null address leaves the name without the parentheses.
            string sAddress = m_bRescueServerMode ? oItem.m_oServer.sAddressV6 : oItem.m_oServer.sAddressV4;
            string sText = oItem.m_oServer.sName;
            if (!string.IsNullOrEmpty(sAddress))
                sText += " (" + sAddress + ")";

            Rectangle oRect = e.Bounds;
            // The text starts 6 pixels to the right of the icon.
            oRect.X += nIconSize + 6;
            oRect.Width -= nIconSize + 6;
            if (oItem.m_bIgnoring)
            {
                SizeF oSize = e.Graphics.MeasureString(m_sOemLbIgnoring, e.Font);
                // With an ignoring mark 60 pixels wide in a 200-pixel row with a 16-pixel icon,
                // the text area shrinks from 178 to 114 pixels. The mark is drawn 2 pixels past
                // its right edge, keeping a gap on each side.
                oRect.Width -= (int)oSize.Width + 4;
                e.Graphics.DrawString(m_sOemLbIgnoring, e.Font, m_oBrushHint, oRect.Right + 2, oRect.Y);
            }
            // Drawing into the rectangle keeps a long name inside the text area, so it cannot run
            // over the ignoring mark.
            e.Graphics.DrawString(sText, e.Font, m_oBrushText, oRect);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ListBox1 = new GalraRo.VstListBoxV01();
            this.emptyListBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.emptyListBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ListBox1
            // 
            this.ListBox1.AllString = "All";
            this.ListBox1.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.ListBox1.CheckBoxMode = false;
            this.ListBox1.CheckBoxShowAll = false;
            this.ListBox1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListBox1.HotItem = -1;
            this.ListBox1.HotTrack = false;
            this.ListBox1.HotTrackKeepFocus = false;
            this.ListBox1.ListBackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.ListBox1.Location = new System.Drawing.Point(0, 0);
            this.ListBox1.Name = "ListBox1";
            this.ListBox1.PopupMode = false;
            this.ListBox1.RightClickSelectable = false;
            this.ListBox1.SelectedIndex = -1;
            this.ListBox1.Size = new System.Drawing.Size(259, 270);
            this.ListBox1.TabIndex = 0;
            this.ListBox1.UseToolTip = false;
            this.ListBox1.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ListBox1_SelectedIndexChanged);
            // 
            // emptyListBox1
            // 
            this.emptyListBox1.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.emptyListBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.emptyListBox1.Location = new System.Drawing.Point(0, 0);
            this.emptyListBox1.Name = "emptyListBox1";
            this.emptyListBox1.Size = new System.Drawing.Size(259, 270);
            this.emptyListBox1.TabIndex = 1;
            this.emptyListBox1.TabStop = false;
            this.emptyListBox1.Visible = false;
            // 
            // NotificationPanelServers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.Controls.Add(this.ListBox1);
            this.Controls.Add(this.emptyListBox1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "NotificationPanelServers";
            this.Size = new System.Drawing.Size(259, 270);
            this.Resize += new System.EventHandler(this.NotificationPanelServers_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.emptyListBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
