/*
 * Shows a borderless list window under a drop-down, lets the user hover, scroll, check or pick an
 * entry, and hides itself when a pick is made or a click lands outside. Items arrive through
 * AddItem before or after the window loads. Load measures the row height, then ComputeExtent finds
 * the widest entry and ResizeInternal sizes the form and both scrollbars from that width and the
 * row count. m_nTopIndex and m_nLeftPos hold the scroll position that painting, hit testing and
 * the scrollbar handlers all share. The owner drives keyboard navigation through the SendKey
 * methods, reads the pick with GetSelectedIndex after the window hides, and hears checkbox toggles
 * through SelectionChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace GalraRo
{
    public class DorrezoComboBoxDropV03 : Form
    {
        private List<ComboItemV03> m_oList = null;
        /// <summary>
        /// Number of rows shown at once. It sets the form height, the vertical scroll range (count
        /// minus this) and the range of rows painted and hit tested.
        /// </summary>
        private int MAX_VISIBLE = 14;
        private const int m_nLeftRightPadding = 2;
        /// <summary>
        /// Upper bound in pixels for the automatic drop width. Wider entries are reached with the
        /// horizontal scrollbar instead.
        /// </summary>
        private int MAX_WIDTH = 400;
        private Point m_oStartLocation = new Point(0, 0);
        /// <summary>
        /// Width and height passed in by the owner. The width is the minimum drop width, and the
        /// height is used to flip the list above the start point when it would run off the bottom
        /// of the screen.
        /// </summary>
        private int m_nStartWidth = 50;
        private int m_nStartHeight = 24;
        /// <summary>
        /// Index of the committed pick, or -1 for none or cancelled. It stays separate from the
        /// hover row, which only becomes the pick on click or Enter.
        /// </summary>
        int m_nSelectedIndex = -1;
        int m_nHoverIndex = -1;
        /// <summary>
        /// Pixel height of one row. The value here is only a placeholder until Load measures the
        /// font.
        /// </summary>
        int m_nItemHeight = 12;
        /// <summary>
        /// Set in Load. Before that, layout calls return early or skip resizing, because the row
        /// height is not yet measured and the form has no position.
        /// </summary>
        private bool m_bLoaded = false;
        private bool m_bAutoAdjustDropWidth = true;
        /// <summary>
        /// First item shown in the top row. It must stay between 0 and the vertical scrollbar
        /// Maximum so that painting never starts past the list.
        /// </summary>
        private int m_nTopIndex = 0;
        /// <summary>
        /// Horizontal scroll offset in pixels. OnPaint subtracts it from the text and icon x
        /// position.
        /// </summary>
        private int m_nLeftPos = 0;
        /// <summary>
        /// Widest item in pixels, including any checkbox or image space. ComputeExtent grows it and
        /// resets it to 0 for a full rescan.
        /// </summary>
        private int m_nMaxHorizontalExtent = 0;
        private Pen m_oPenBorder1 = new System.Drawing.Pen(Color.FromArgb(172, 168, 153));
        private Pen m_oPenBorder2 = new System.Drawing.Pen(Color.FromArgb(255, 255, 255));
        private Pen m_oPenBorder3 = new System.Drawing.Pen(Color.FromArgb(60, 60, 60));
        private Font m_oTextFont = new Font("Segoe UI", 9.75f, FontStyle.Regular);
        private bool m_bCheckBoxMode = false;
        private bool m_bCheckBoxShowAll = false;
        private ImageList m_oImageList = null;
        private IContainer components;
        private DorrezoScrollbarV01 HScroll1;
        private DorrezoScrollbarV01 VScroll1;

    public event GarneNix.SimpleEventHandler SelectionChanged;
    /// <summary>
    /// Raised only from PerformCheckBoxClick, after each checkbox toggle, with the selected index
    /// and the item count.
    /// </summary>
    protected virtual void OnSelectionChanged(GarneNix.SimpleEventArgs e) { if (SelectionChanged != null) SelectionChanged(this, e); }
        /// <summary>
        /// Only stores the placement. Load applies it, because the row height and the screen bounds
        /// are read there.
        /// </summary>
        public DorrezoComboBoxDropV03(Point oStartLocation, int nWidth, int nHeight)
        {
            InitializeComponent();
            m_oStartLocation = oStartLocation;
            m_nStartWidth = nWidth;
            m_nStartHeight = nHeight;
        }
        private void DorrezoComboBoxDropV03_Load(object sender, EventArgs e)
        {
            VScroll1.PreventActivate(true);
            HScroll1.PreventActivate(true);
            VScroll1.AutoViewPort = false;
            VScroll1.AutoLargeChange = false;
            HScroll1.AutoViewPort = false;
            HScroll1.AutoLargeChange = false;
            // A Graphics object is needed to measure text. The sample string only gives the line
            // height of m_oTextFont, which every row uses.
            Graphics oGraphics = CreateGraphics();

            m_nItemHeight = (int)oGraphics.MeasureString("Salut", m_oTextFont).Height;
        // Must be set before ComputeExtent and ResizeInternal run below, or ResizeInternal returns
        // without sizing the form.
        m_bLoaded = true;
            Location = m_oStartLocation;
            Width = m_nStartWidth;
            // Starts the list scrolled so the selected row is the last visible one. For example,
            // with 14 visible rows and selection 20, the top row becomes 7 and rows 7 to 20 are
            // shown.
            if (m_nSelectedIndex > MAX_VISIBLE)
                m_nTopIndex = m_nSelectedIndex - MAX_VISIBLE + 1;
            ComputeExtent(-1);
            ResizeInternal();
            if (m_nTopIndex >= 0)
                VScroll1.Value = m_nTopIndex;

            Rectangle oRectangle = Screen.GetWorkingArea(m_oStartLocation);
            // Keeps the right edge inside the working area by sliding the list left.
            if (m_oStartLocation.X + Width > oRectangle.Left + oRectangle.Width)
                m_oStartLocation.X = oRectangle.Left + oRectangle.Width - Width;
            // When the bottom would overflow, the list moves above the start point by its own
            // height plus the owner height minus 1. For example, Y 700, Height 241 and start
            // height 24 give a new Y of 436.
            if (m_oStartLocation.Y + Height > oRectangle.Top + oRectangle.Height)
                m_oStartLocation.Y = m_oStartLocation.Y - Height - m_nStartHeight + 1;

            Location = m_oStartLocation;
            // Capturing the mouse routes clicks outside the window to this form, so MouseDown can
            // hide the list.
            Capture = true;
        }
        /// <summary>
        /// Scrolls the least needed so that index falls in the visible band, from m_nTopIndex up to
        /// but not including m_nTopIndex plus MAX_VISIBLE. The vertical scrollbar is kept in step
        /// with m_nTopIndex.
        /// </summary>
        private void ScrollToIndex(int index)
        {
            int nMinIndex = m_nTopIndex;
            int nMaxIndex = m_nTopIndex + MAX_VISIBLE;
            if (index >= nMinIndex && index < nMaxIndex)
                return;
            // SELECTED ELEMENT is not visible
            if (index == nMinIndex - 1)
            {
                m_nTopIndex--; //Scroll DOWN
                VScroll1.Value--;
            }
            else if (index < MAX_VISIBLE)
            {
                m_nTopIndex = 0;
                VScroll1.Value = 0;
            }
            else
            {
                // Puts index on the bottom row. For example, index 20 with 14 visible rows gives a
                // top of 7.
                m_nTopIndex = index - MAX_VISIBLE + 1;//Scroll UP
                VScroll1.Value = m_nTopIndex;
            }
        }
        private void ResizeInternal()
        {
            if (!m_bLoaded) return;

            // An empty or null list still sizes for one row, so the window never collapses to its
            // border.
            int nCount = 1;
            if (m_oList != null && m_oList.Count > 0)
                nCount = m_oList.Count;
            // RESIZER PAR DEFAUT LA FORM DE MAXI
            bool bLargeCount = nCount > MAX_VISIBLE;
            VScroll1.Visible = bLargeCount;
            // CHECK IF NEED Vertical Scrollbar
            int nVWidth = 0;
            if (bLargeCount)
                nVWidth = VScroll1.Width;
            // compute drop down width
            if (m_bAutoAdjustDropWidth)
            {
                int nMaxWidth = 0;
                // Test max width because sometimes, we need to use a big one
                if (m_nMaxHorizontalExtent < MAX_WIDTH)
                    nMaxWidth = m_nMaxHorizontalExtent + nVWidth + 2 + 1;
                else
                    nMaxWidth = MAX_WIDTH;
                if (nMaxWidth < m_nStartWidth) // ComboBox width
                    nMaxWidth = m_nStartWidth;
                Width = nMaxWidth;
            }
            else Width = m_nStartWidth;  // ComboBox width
            VScroll1.Top = 1;
            VScroll1.Left = Width - VScroll1.Width - 2;

            // Vertical Scrollbar range
            int nExcess = nCount - MAX_VISIBLE;
            VScroll1.Minimum = 0;
            // Maximum is only raised when rows overflow. Otherwise it keeps its previous value,
            // and the scrollbar is hidden anyway.
            if (nExcess > 0)
                VScroll1.Maximum = nExcess;
            if (nCount > MAX_VISIBLE)
                nCount = MAX_VISIBLE;// Trim to max elements
            // Text area width inside the borders and beside any vertical scrollbar. The horizontal
            // range is how far the widest item exceeds it.
            int nVisibleWidth = Width - 2 - 1 - nVWidth;
            int nHExcess = m_nMaxHorizontalExtent - nVisibleWidth;
            if (nHExcess < 0) nHExcess = 0;
            HScroll1.Minimum = 0;
            HScroll1.Maximum = nHExcess;
            bool bHScrollVisible = nHExcess > 0;
            HScroll1.Visible = bHScrollVisible;
            // Check if we need Horizontal Scrollbar
            int nHHeight = 0;
            if (bHScrollVisible)
                nHHeight = HScroll1.Height;
            // 2 px for border (use 3 to 'overskaler' a little)
            Height = m_nItemHeight * nCount + 2 + 1 + nHHeight;

            if (bHScrollVisible)
            {
                HScroll1.ViewPortMax = nVisibleWidth;
                // One page of horizontal scroll is the visible text width minus a pixel, so a page
                // step keeps one pixel of overlap.
                HScroll1.LargeChange = nVisibleWidth - 1;
                HScroll1.Left = 1;
                HScroll1.Top = Height - HScroll1.Height - 2 - 1;
                HScroll1.Width = nVisibleWidth;
            }
            else HScroll1.Visible = false;
            // The vertical scrollbar spans the rows only, stopping above the horizontal one.
            VScroll1.Height = Height - 2 - 1 - nHHeight;
        }
        /// <summary>
        /// Lets the list appear without taking focus from the owner. DefWndProc keeps it that way
        /// on clicks.
        /// </summary>
        protected override bool ShowWithoutActivation { get { return true; } }
        /// <summary>
        /// The list draws its own border. Mono gives a form without its icon (ShowIcon false) a
        /// dialog frame even when it has no border, which took 3 px off each side of the rows.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle &= ~0x1; // WS_EX_DLGMODALFRAME
                return cp;
            }
        }
        /// <summary>
        /// Every Hide() ends the modal list; it ends it through DialogResult, since under Mono a
        /// modal form ended by hiding leaves its owner disabled.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (!value && Modal && DialogResult == DialogResult.None)
                DialogResult = DialogResult.Cancel;
            else base.SetVisibleCore(value);
        }

        private void DorrezoComboBoxDropV03_MouseDown(object sender, MouseEventArgs e)
        {
            // With Capture set, clicks anywhere arrive here, so a point outside the client area
            // means a click elsewhere, which closes the list.
            if (!ClientRectangle.Contains(PointToClient(Control.MousePosition)))
            {
                Hide();
                return;
            }
        }
        private void DorrezoComboBoxDropV03_MouseEnter(object sender, EventArgs e)
        {
            // Releasing capture while the pointer is inside lets the child scrollbars receive
            // their own mouse input.
            Capture = false;
        }
        private void DorrezoComboBoxDropV03_MouseLeave(object sender, EventArgs e)
        {
            // Capture is taken again whenever the pointer leaves the form or a scrollbar, so the
            // next outside click still reaches MouseDown.
            Capture = true;
        }
        private void VScroll1_ScrollMouseLeave(object sender, EventArgs e)
        {
            Capture = true;
        }
        private void HScroll1_ScrollMouseLeave(object sender, EventArgs e)
        {
            Capture = true;
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            // Sender
            if (ClientRectangle.Contains(PointToClient(Control.MousePosition)))
                return;
            base.OnMouseLeave(e);
        }
        private void DorrezoComboBoxDropV03_MouseMove(object sender, MouseEventArgs e)
        {
            if (!m_bLoaded) return;
            int index = GetIndexFromMousePos(e.X, e.Y);
            // A -1 result (border or past the last item) leaves the previous hover row lit,
            // avoiding flicker at the edges.
            if (index != m_nHoverIndex && index != -1)
            {
                m_nHoverIndex = index;
                Invalidate();
            }
        }
        private void DorrezoComboBoxDropV03_MouseClick(object sender, MouseEventArgs e)
        {
            // In checkbox mode a click toggles the row and the list stays open. Otherwise the
            // clicked row becomes the pick and the list closes; a border click picks -1.
            if (m_bCheckBoxMode)
            {
                int index = GetIndexFromMousePos(e.X, e.Y);
                if (index < 0 || index >= m_oList.Count)
                    return;
                PerformCheckBoxClick(index);
                return;
            }
            m_nSelectedIndex = GetIndexFromMousePos(e.X, e.Y);
            Hide();
        }
        private bool GetEnabledInternal(int nIndex)
        {
            if (m_oList == null)
                return false;
            if (nIndex < 0 || nIndex >= m_oList.Count)
                return false;
            return m_oList[nIndex].Enabled;
        }
        /// <summary>
        /// Public entry point. Unlike SetCheckInternal it also refreshes the select-all row and
        /// repaints.
        /// </summary>
        public void SetCheck(int nIndex, bool bChecked)
        {
            SetCheckInternal(nIndex, bChecked);
            UpdateCheckBoxShowAll();
            if (m_bLoaded)
                Invalidate();
        }
        public void SetCheckInternal(int nIndex, bool bChecked)
        {
            if (nIndex < 0) return;
            if (nIndex >= m_oList.Count) return;
            m_oList[nIndex].Checked = bChecked;
        }
        /// <summary>
        /// Bit 0 maps to the first real item, skipping the select-all row when one is shown. For
        /// example, with 4 items and the select-all row, the count drops to 3, then the loop runs
        /// items 1 to 3 from bits 0 to 2.
        /// </summary>
        public void SetChecks(ulong nCheckBitMask)
        {
            if (m_oList == null) return;
            int nNumObjects = m_oList.Count;
            if (m_bCheckBoxMode && m_bCheckBoxShowAll)
                nNumObjects--;
            // LIMITED TO 64 objects (0..63 Bits)
            if (nNumObjects > 64) nNumObjects = 64;
            // Check BitMask as normal 0..64
            ulong uOne = 1;
            int nItemStart = 0;
            if (m_bCheckBoxMode && m_bCheckBoxShowAll)
            {
                nItemStart++;
                // The count is shifted back up by one so the loop end matches the shifted start
                // index.
                nNumObjects++;
            }
            for (int i = nItemStart; i < nNumObjects; i++)
            {
                bool bCheck = (nCheckBitMask & uOne) != 0;
                m_oList[i].Checked = bCheck;
                // Each item consumes the next higher bit.
                uOne <<= 1;
            }
            UpdateCheckBoxShowAll();
            if (m_bLoaded)
                Invalidate();
        }
        private void PerformCheckBoxClick(int nIndex)
        {
            if (!GetEnabledInternal(nIndex)) return;
            bool bChecked = m_oList[nIndex].Checked;
            // Clicking the select-all row checks or clears every bit-mapped item through
            // SetChecks, then sets row 0 itself to the flipped state.
            if (nIndex == 0 && m_bCheckBoxMode && m_bCheckBoxShowAll)
            {
                if (!bChecked)
                    SetChecks(UInt64.MaxValue);
                else SetChecks(0);
                m_oList[0].Checked = !bChecked;
                Invalidate();
            }
            else SetCheckInternal(nIndex, !bChecked);
            // Recomputes row 0 from the other rows, so after any single toggle it shows checked,
            // unchecked or half-checked.
            UpdateCheckBoxShowAll();
            if (m_bLoaded)
                Invalidate();
            // The event carries the toggled row as the combo counts it (the "All" row is -1) and
            // its new check state.
            int nShift = (m_bCheckBoxMode && m_bCheckBoxShowAll) ? 1 : 0;
            GarneNix.SimpleEventArgs oEventsArgs = new GarneNix.SimpleEventArgs(nIndex - nShift, m_oList[nIndex].Checked);
            OnSelectionChanged(oEventsArgs);
        }
        /// <summary>
        /// Maps a client point to an item index, or -1 if outside the 1 px border or past the list.
        /// For example, with row height 17, y 40 and top 3, the result is 40 / 17 + 3 = 5.
        /// </summary>
        private int GetIndexFromMousePos(int nMouseX, int nMouseY)
        {
            if (m_oList == null)
                return -1;
            Rectangle oRect = ClientRectangle;
            // DROP DOWN BORDER = 2 px
            oRect.Width -= 2;
            oRect.Height -= 2;
            int nIndex = nMouseY / m_nItemHeight;
            nIndex += m_nTopIndex;
            // Return -1 if not inside window
            if (nMouseX < 1 || nMouseX >= oRect.Width)
                nIndex = -1; // DropDown border = 1px
            if (nMouseY < 1 || nMouseY >= oRect.Height)
                nIndex = -1;
            // Test if index is valid
            if (nIndex < 0 || nIndex >= m_oList.Count)
                nIndex = -1;
            return nIndex;
        }
        private void DorrezoComboBoxDropV03_Deactivate(object sender, EventArgs e)
        {
            Hide();
        }
        private void DorrezoComboBoxDropV03_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Hide();
                return;
            }
        }
        private void DorrezoComboBoxDropV03_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Answering WM_MOUSEACTIVATE with MA_NOACTIVATE keeps clicks from activating the list, so
        /// focus and keyboard input stay with the owner control.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            const int WM_MOUSEACTIVATE = 0x21;
            if (m.Msg == WM_MOUSEACTIVATE)
            {
                // MA_NOACTIVATE         = 0x0003,
                m.Result = (IntPtr)0x0003;
                return;
            }
            base.DefWndProc(ref m);
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (VScroll1.Visible)
            {
                // Each wheel notch moves two rows. The result is clamped to the scrollbar range,
                // whose Maximum is the item count minus MAX_VISIBLE.
                if (e.Delta < 0)
                    m_nTopIndex += 2;
                else if (e.Delta > 0)
                    m_nTopIndex -= 2;

                if (m_nTopIndex < VScroll1.Minimum)
                    m_nTopIndex = VScroll1.Minimum;
                else if (m_nTopIndex > VScroll1.Maximum)
                    m_nTopIndex = VScroll1.Maximum;
                VScroll1.Value = m_nTopIndex;
                Invalidate();
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            int nNumObjects = 0;
            if (m_oList != null)
                nNumObjects = m_oList.Count;
            TextFormatFlags txtFlags = TextFormatFlags.Default;
            // rect is one row band inside the 1 px border, used for the hover fill. rect2 is the
            // text box shifted left by the horizontal offset and widened by the same amount, so
            // its right edge stays put.
            Rectangle rect = ClientRectangle;
            rect.X += 1;
            rect.Y += 1;
            rect.Width -= 2;
            rect.Height -= 2;
            rect.Height = m_nItemHeight;
            Rectangle rect2 = rect;
            rect2.X -= m_nLeftPos;
            rect2.Width += m_nLeftPos;
            // The icon box is copied before the text is pushed right, so icons scroll horizontally
            // with the text.
            Rectangle rectIcon = rect2;
            // Tweak for normal mode
            // NEED TO TWEAK // 2px of inner rectangle that prevent 10px 16x16 icon
            // CAN'T Tweak event with
            // Have to spare space for checkbox icon
            Size szCheckSize = new Size(0, 0);
            if (m_bCheckBoxMode)
            {
                szCheckSize = GalraRo.Properties.Resources.CheckBox1.Size;
                // Text moves right by the icon width plus 4, the same room ComputeExtent adds to
                // each width.
                rect2.X += szCheckSize.Width + 4;
            }
            else if (m_oImageList != null)
            {
                szCheckSize = m_oImageList.ImageSize;
                rect2.X += szCheckSize.Width + 4;
            }
            rectIcon.Width = szCheckSize.Width;
            rectIcon.Height = szCheckSize.Height;
            rectIcon.X += 2;
            rectIcon.Y += 3;
            // draw rows
            // MASK nNumObjects
            if (nNumObjects > m_nTopIndex + MAX_VISIBLE)
                nNumObjects = m_nTopIndex + MAX_VISIBLE;

            for (int i = m_nTopIndex; i < nNumObjects; i++)
            {
                // Hover
                if (m_nHoverIndex == i)
                    e.Graphics.FillRectangle(new SolidBrush(GalraRoDefines.SkinColor.Highlight()), rect);

                // Test if need to draw image
                int nImgIndex = m_oList[i].ImageIndex;
                if (m_oImageList != null)
                {
                    // An image index outside the list draws no image, but the text is still
                    // offset.
                    if (nImgIndex < 0 || nImgIndex >= m_oImageList.Images.Count)
                        nImgIndex = -1;
                }
                else nImgIndex = -1;
                // Draw CheckBox before Image -> NORMAL MODE
                if (m_bCheckBoxMode)
                {
                    bool bEnabled = m_oList[i].Enabled;
                    // A disabled form draws every checkbox disabled, whatever the item state.
                    if (!Enabled)
                        bEnabled = false;
                    bool bChecked = m_oList[i].Checked;
                    bool bHalfChecked = m_oList[i].HalfChecked;

                    if (bEnabled)
                    {
                        // Half-checked wins over checked. Disabled rows have no half-checked image
                        // and fall back to checked or unchecked.
                        if (bHalfChecked)
                            e.Graphics.DrawIcon(GalraRo.Properties.Resources.CheckBox3, rectIcon);
                        else if (bChecked)
                            e.Graphics.DrawIcon(GalraRo.Properties.Resources.CheckBox1, rectIcon);
                        else e.Graphics.DrawIcon(GalraRo.Properties.Resources.CheckBox2, rectIcon);
                    }
                    else
                    {
                        if (bChecked)
                            e.Graphics.DrawIcon(GalraRo.Properties.Resources.CheckBox1Disabled, rectIcon);
                        else e.Graphics.DrawIcon(GalraRo.Properties.Resources.CheckBox2Disabled, rectIcon);
                    }
                }
                else if (nImgIndex > -1)
                    m_oImageList.Draw(e.Graphics, rectIcon.X, rectIcon.Y, nImgIndex);

                // Draw text
                if (m_oList[i].Enabled)
                    TextRenderer.DrawText(e.Graphics, m_oList[i].ToString(), m_oTextFont, rect2, ForeColor, txtFlags);
                else TextRenderer.DrawText(e.Graphics, m_oList[i].ToString(), m_oTextFont, rect2, GalraRoDefines.SkinColor.TextDisabled, txtFlags);
                // All three boxes advance one row together.
                rect.Y += m_nItemHeight;
                rect2.Y += m_nItemHeight;
                rectIcon.Y += m_nItemHeight;
            }

            // WindowsXP BORDER Style
            e.Graphics.DrawLine(m_oPenBorder2, new Point(0, 0), new Point(ClientRectangle.Width - 2, 0));
            // Light top and left edges, darker inner right and bottom edges at width - 2, and a
            // shadow at width - 1. These lines use the 3 px that the layout reserves.
            e.Graphics.DrawLine(m_oPenBorder2, new Point(0, 0), new Point(0, ClientRectangle.Height - 2));
            // 3d sombre
            e.Graphics.DrawLine(m_oPenBorder1, new Point(ClientRectangle.Width - 2, 0), new Point(ClientRectangle.Width - 2, ClientRectangle.Height - 2));
            e.Graphics.DrawLine(m_oPenBorder1, new Point(0, ClientRectangle.Height - 2), new Point(ClientRectangle.Width - 2, ClientRectangle.Height - 2));
            // Shadow
            e.Graphics.DrawLine(m_oPenBorder3, new Point(ClientRectangle.Width - 1, 1), new Point(ClientRectangle.Width - 1, ClientRectangle.Height - 1));
            e.Graphics.DrawLine(m_oPenBorder3, new Point(1, ClientRectangle.Height - 1), new Point(ClientRectangle.Width - 1, ClientRectangle.Height - 1));
        }
        /* public functions*/
        public void Clear()
        {
            // Resets the scroll position and extent as well. After load the window shrinks to the
            // one-row minimum.
            if (m_oList != null)
                m_oList.Clear();
            m_nSelectedIndex = -1;
            m_nTopIndex = 0;
            m_nMaxHorizontalExtent = 0;
            UpdateCheckBoxShowAll();
            if (m_bLoaded)
            {
                ComputeExtent(-1);
                ResizeInternal();
                Invalidate();
            }
        }
        public void AddItem(ComboItemV03 oItem)
        {
            if (m_oList == null)
                m_oList = new List<ComboItemV03>();
            // After load, each add re-measures every item, because ComputeExtent(-1) rescans the
            // whole list.
            m_oList.Add(oItem);
            UpdateCheckBoxShowAll();
            if (m_bLoaded)
            {
                ComputeExtent(-1);
                ResizeInternal();
                Invalidate();
            }
        }
        public int GetSelectedIndex()
        {
            return m_nSelectedIndex;
        }
        /// <summary>
        /// The hover row follows the selection, so keyboard moves start from the current pick.
        /// Before Load, this value also sets the initial scroll.
        /// </summary>
        public void SetSelectedIndex(int nIndex)
        {
            m_nSelectedIndex = nIndex;
            m_nHoverIndex = nIndex;
        }
        public void SendKeyDown(int nStep)
        {
            if (m_oList == null) return;
            if (m_oList.Count <= 0) return;
            // The new hover row is clamped to the list. For example, hover 12, step 5 and 15 items
            // give 14. A hover of -1 plus 1 starts at row 0.
            int nResult = m_nHoverIndex + nStep;
            if (nResult < 0) nResult = 0;
            if (nResult >= m_oList.Count) nResult = m_oList.Count - 1;
            m_nHoverIndex = nResult;
            ScrollToIndex(m_nHoverIndex);
            Invalidate();
        }
        public void SendKeyUp(int nStep)
        {
            if (m_oList == null) return;
            if (m_oList.Count <= 0) return;
            // Same clamp as SendKeyDown, moving upward. For example, hover 2 with step 5 gives 0.
            int nResult = m_nHoverIndex - nStep;
            if (nResult < 0) nResult = 0;
            if (nResult >= m_oList.Count) nResult = m_oList.Count - 1;
            m_nHoverIndex = nResult;
            ScrollToIndex(m_nHoverIndex);
            Invalidate();
        }
        public void SendKeyEsc()
        {
            // Clearing the pick before hiding lets the owner read -1 from GetSelectedIndex and
            // tell a cancel from a choice. The Escape key handler hides without clearing it.
            m_nSelectedIndex = -1;
            Hide();
        }
        public void SendKeyEnter()
        {
            // DEAL WITH CHECKBOX MODE
            if (m_bCheckBoxMode)
            {
                // A hover of -1 does nothing, because PerformCheckBoxClick rejects it through
                // GetEnabledInternal.
                PerformCheckBoxClick(m_nHoverIndex);
                return;
            }
            // NON-CHECKBOX MODE
            m_nSelectedIndex = m_nHoverIndex;
            Hide();
        }
        public void SendKeySpace()
        {
            // DEAL WITH CHECKBOX MODE
            if (m_bCheckBoxMode)
            {
                PerformCheckBoxClick(m_nHoverIndex);
                return;
            }
        }
        private void VScroll1_Scroll(object sender, GarneNix.SimpleEventArgs e)
        {
            // nParam1 carries the new scrollbar position, which is used directly as the top row.
            int nScrollPos = (int)e.nParam1;
            m_nTopIndex = nScrollPos;
            Invalidate();
        }
        private void HScroll1_Scroll(object sender, GarneNix.SimpleEventArgs e)
        {
            int nScrollPos = (int)e.nParam1;
            // Here the position is a pixel offset, because the horizontal range was set in pixels
            // by ResizeInternal.
            m_nLeftPos = nScrollPos;
            Invalidate();
        }
        /// <summary>
        /// A negative index resets the extent and measures every item. A valid index only widens
        /// the extent if that item is wider, so a shrinking item never narrows it.
        /// </summary>
        private void ComputeExtent(int nIndex)
        {
            if (m_oList == null)
                return;

            if (nIndex < 0)
            {
                m_nMaxHorizontalExtent = 0;
                int nElementCount = m_oList.Count;
                for (int i = 0; i < nElementCount; i++)
                    ComputeExtent(i);
                return;
            }
            int nPixelWidth = (int)this.CreateGraphics().MeasureString(m_oList[nIndex].ToString(), m_oTextFont).Width;
            // Tweak for normal mode
            // NEED TO TWEAK // 2px of inner rectangle that prevent 10px 16x16 icon
            // CAN'T TWEAK event with
            // Have to spare space for checkbox icon
            if (m_bCheckBoxMode)
            {
                Size szCheck = GalraRo.Properties.Resources.CheckBox1.Size;
                // The checkbox room is added in checkbox mode, and image room is added separately
                // when the item has a valid image.
                nPixelWidth += szCheck.Width + 4;
            }
            // Need compte Image size  through ImageList
            if (m_oImageList != null)
            {
                int nImageIndex = m_oList[nIndex].ImageIndex;
                if (nImageIndex >= 0 && nImageIndex < m_oImageList.Images.Count)
                    nPixelWidth += m_oImageList.ImageSize.Width + 4;
            }
            // UPDATE DROP DOWN WIDTH IF NEEDED
            if (nPixelWidth > m_nMaxHorizontalExtent)
                m_nMaxHorizontalExtent = nPixelWidth;
        }
        // Public members
        public bool AutoAdjustDropWidth
        {
            get
            {
                return m_bAutoAdjustDropWidth;
            }
            set
            {
                m_bAutoAdjustDropWidth = value;
                // ResizeInternal returns early before Load, so setting this first only takes
                // effect when the window loads.
                ResizeInternal();
            }
        }
        public bool CheckBoxMode
        {
            get
            {
                return m_bCheckBoxMode;
            }
            set
            {
                // Switching modes refreshes the select-all row but does not re-measure widths.
                m_bCheckBoxMode = value;
                UpdateCheckBoxShowAll();
                if (m_bLoaded)
                    Invalidate();
            }
        }
        public bool CheckBoxShowAll
        {
            get
            {
                return m_bCheckBoxShowAll;
            }
            set
            {
                m_bCheckBoxShowAll = value;
                UpdateCheckBoxShowAll();
                if (m_bLoaded)
                    Invalidate();
            }
        }
        /// <summary>
        /// Keeps row 0 as a summary of rows 1 onward: all checked gives checked, none gives
        /// unchecked, and a mix gives checked plus half-checked. For example, 2 of 3 checked gives
        /// half. Lists with fewer than two items are left alone.
        /// </summary>
        private void UpdateCheckBoxShowAll()
        {
            // SHOW ALL NEED CHECKBOX
            if (!m_bCheckBoxMode)
                return;
            if (!m_bCheckBoxShowAll)
                return;
            if (m_oList == null)
                return;

            // LET'S GO
            bool bAllCheck = true;
            bool bNotOneCheck = true;
            int nNumObject = m_oList.Count;
            if (nNumObject < 2)
                return;// NO YES/NO CASE
            // START AT 1 : 0=yes or no
            for (int i = 1; i < nNumObject; i++)
            {
                if (m_oList[i].Checked)
                    bNotOneCheck = false;
                else bAllCheck = false;
            }
            // ALL CHECKED -> SELECT ALL TRUE
            if (bAllCheck)
            {
                m_oList[0].Checked = true;
                m_oList[0].HalfChecked = false;// CLEAR TRISTATE
                return;
            }
            // NO CHECK -> SELECT ALL FALSE
            if (bNotOneCheck)
            {
                m_oList[0].Checked = false;
                m_oList[0].HalfChecked = false;// CLEAR TRISTATE
                return;
            }
            // ELSE SELECTED ALL IS TRISTATE
            m_oList[0].Checked = true;
            m_oList[0].HalfChecked = true;
        }
        public ImageList ImageList
        {
            get
            {
                return m_oImageList;
            }
            set
            {
                // Only repaints. Widths are re-measured on the next ComputeExtent call.
                m_oImageList = value;
                if (m_bLoaded)
                    Invalidate();
            }
        }
        public Font TextFont
        {
            get
            {
                return m_oTextFont;
            }
            set
            {
                // Only repaints. The row height stays the one measured in Load.
                m_oTextFont = value;
                if (m_bLoaded)
                    Invalidate();
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            HScroll1 = new DorrezoScrollbarV01();
            VScroll1 = new DorrezoScrollbarV01();
            this.SuspendLayout();
            // 
            // HScroll1
            // 
            HScroll1.AutoLargeChange = true;
            HScroll1.AutoViewPort = true;
            HScroll1.BackColor = Color.Red;
            HScroll1.Font = new Font("Segoe UI", 9.75F);
            HScroll1.LargeChange = 10;
            HScroll1.Location = new Point(45, 58);
            HScroll1.Margin = new Padding(3, 4, 3, 4);
            HScroll1.Maximum = 4;
            HScroll1.MaximumSize = new Size(9999, 19);
            HScroll1.Minimum = 0;
            HScroll1.MinimumSize = new Size(40, 19);
            HScroll1.Name = "HScroll1";
            HScroll1.Orientation = ScrollBarOrientation.Horizontal;
            HScroll1.Size = new Size(147, 19);
            HScroll1.TabIndex = 4;
            HScroll1.Value = 0;
            HScroll1.ViewPortMax = 5;
            HScroll1.Scroll += HScroll1_Scroll;
            HScroll1.ScrollMouseLeave += HScroll1_ScrollMouseLeave;
            // 
            // VScroll1
            // 
            VScroll1.AutoLargeChange = true;
            VScroll1.AutoViewPort = true;
            VScroll1.BackColor = Color.Red;
            VScroll1.Font = new Font("Segoe UI", 9.75F);
            VScroll1.LargeChange = 10;
            VScroll1.Location = new Point(220, 72);
            VScroll1.Margin = new Padding(3, 4, 3, 4);
            VScroll1.Maximum = 4;
            VScroll1.MaximumSize = new Size(19, 9999);
            VScroll1.Minimum = 0;
            VScroll1.MinimumSize = new Size(19, 40);
            VScroll1.Name = "VScroll1";
            VScroll1.Orientation = ScrollBarOrientation.Vertical;
            VScroll1.Size = new Size(19, 133);
            VScroll1.TabIndex = 3;
            VScroll1.Value = 0;
            VScroll1.ViewPortMax = 5;
            VScroll1.Scroll += VScroll1_Scroll;
            VScroll1.ScrollMouseLeave += VScroll1_ScrollMouseLeave;
            // 
            // DorrezoComboBoxDropV03
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(64, 64, 64);
            ClientSize = new Size(284, 262);
            Controls.Add(HScroll1);
            Controls.Add(VScroll1);
            DoubleBuffered = true;
            Font = new Font("Segoe UI", 9.75F);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DorrezoComboBoxDropV03";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "DorrezoComboBoxDropV03";
            Deactivate += DorrezoComboBoxDropV03_Deactivate;
            Load += DorrezoComboBoxDropV03_Load;
            KeyDown += DorrezoComboBoxDropV03_KeyDown;
            MouseClick += DorrezoComboBoxDropV03_MouseClick;
            MouseDown += DorrezoComboBoxDropV03_MouseDown;
            MouseEnter += DorrezoComboBoxDropV03_MouseEnter;
            MouseLeave += DorrezoComboBoxDropV03_MouseLeave;
            MouseMove += DorrezoComboBoxDropV03_MouseMove;
            Resize += DorrezoComboBoxDropV03_Resize;
            ResumeLayout(false);
        }

        #endregion
    }
}
