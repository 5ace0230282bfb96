/*
 * Hosts an owner-drawn ListBox, the nested ScrollingListBox, inside a UserControl. It paints a
 * two-tone border around that list and drives two VstScrollbarV01 bars in place of the native
 * ones. Each item is wrapped in a ListBoxItem that carries an image index plus check, half-check
 * and enabled state. In check-box mode with CheckBoxShowAll, row 0 is a synthetic "All" row, so
 * public indices are shifted by one through ValidateIndex, GetCount and SelectedIndex. Every
 * change to the items sets m_bInternalModif so the forwarded SelectedIndexChanged stays silent,
 * then ComputeExtent tracks the widest row and ResizeInternal lays out the list and bars, which
 * AdjustScrollbar then ranges. No layout happens before Load sets m_bLoaded, and batch mode defers
 * layout until BatchModeEnd.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GalraRo
{
    public class VstListBoxV01 : UserControl
    {
        /// <summary>
        /// The Paint handler draws the top and left edges with m_oPenBorder1 and the bottom and
        /// right edges with m_oPenBorder2; popup mode swaps the two.
        /// </summary>
        readonly Pen m_oPenBorder1 = new Pen(Color.FromArgb(172, 168, 153));
        readonly Pen m_oPenBorder2 = new Pen(Color.FromArgb(255, 255, 255));
        /// <summary>
        /// Text colour for disabled rows, used only when drawing in check-box mode.
        /// </summary>
        readonly Color m_oDisabledForeColor = Color.FromArgb(128, 128, 128); // 灰

        /// <summary>
        /// Set by ResizeInternal and read by AdjustScrollbar, the Paint handler and
        /// GetMaxFittingWidth.
        /// </summary>
        private bool m_bVScrollVisible;   // do we display a scrollbar ?
        private bool m_bHScrollVisible;   // do we display a scrollbar ?
        /// <summary>
        /// Checked first by MustShowHScrollbar; while false the horizontal bar never appears,
        /// whatever the content width.
        /// </summary>
        private bool m_bCanShowHScrollbar = true;
        private bool m_bHotTrack = false;
        private bool m_bUseToolTip = false;
        private bool m_bHotTrackKeepFocus = true;
        /// <summary>
        /// Inner-list index under the mouse, or -1; it counts the "All" row, unlike the public
        /// indices.
        /// </summary>
        private int m_nHotItem = -1;
        private bool m_bCheckBoxMode = false;
        private bool m_bCheckBoxShowAll = false;
        private string m_sAllString = "All";
        private bool m_bPopupMode = false;
        /// <summary>
        /// True while the control itself changes items or selection, which keeps the public
        /// SelectedIndexChanged from firing. Every setter must reset it to false afterwards,
        /// otherwise later user selections would no longer be reported.
        /// </summary>
        private bool m_bInternalModif = false;
        private bool m_bRightClickSelectable = false;
        private Color m_oListBackColor = Color.FromArgb(64, 64, 64);
        /// <summary>
        /// Gap in pixels between the row's left edge and its checkbox or image.
        /// </summary>
        private const int m_nLeftRightPadding = 2;
        /// <summary>
        /// Widest measured row in pixels, including any checkbox or image allowance.
        /// ComputeExtent(n) can only raise it; ComputeExtent(-1) rebuilds it from zero.
        /// </summary>
        private int m_nMaxHorizontalExtent = 0;
        /// <summary>
        /// Set at the very start of Load. Until then ResizeInternal returns at once, and property
        /// setters skip touching the inner list.
        /// </summary>
        private bool m_bLoaded = false;
        private ToolTip m_oToolTip = new ToolTip();

        /// <summary>
        /// Copied from the generic default format; Load switches it to no-wrap and no trimming, so
        /// long text runs past the row and relies on horizontal scrolling.
        /// </summary>
        private StringFormat m_oStringFormat = new StringFormat(StringFormat.GenericDefault);

        /// <summary>
        /// While true, ResizeInternal returns immediately, so a run of BatchAdd calls costs no
        /// layout work.
        /// </summary>
        private bool m_bBatchMode = false;

        private System.ComponentModel.IContainer components = null;
        private VstScrollbarV01 VScroll1;
        private VstScrollbarV01 HScroll1;


        /// <summary>
        /// Wrapper stored in the inner ListBox's Items. Its ToString forwards to the wrapped
        /// object, so measuring, drawing and tooltips all show the object's own text.
        /// </summary>
        private class ListBoxItem
        {
            private object m_oObject = null;
            private int m_nImageIndex = -1;
            private bool m_bChecked = false;
            private bool m_bHalfChecked = false;
            private bool m_bEnabled = true;

            public ListBoxItem(object oObject, int nImgIndex, bool bChecked, bool bEnabled)
            {
                m_oObject = oObject;
                m_nImageIndex = nImgIndex;
                m_bChecked = bChecked;
                m_bEnabled = bEnabled;
                // HalfChecked always starts false; only UpdateCheckBoxShowAll sets it, and only on
                // row 0.
                m_bHalfChecked = false;
            }

            public object Object
            {
                get
                {
                    return m_oObject;
                }
                set
                {
                    m_oObject = value;
                }
            }

            public int ImageIndex
            {
                get
                {
                    return m_nImageIndex;
                }
                set
                {
                    m_nImageIndex = value;
                }
            }

            public bool Checked
            {
                get
                {
                    return m_bChecked;
                }
                set
                {
                    m_bChecked = value;
                }
            }

            public bool HalfChecked
            {
                get
                {
                    return m_bHalfChecked;
                }
                set
                {
                    m_bHalfChecked = value;
                }
            }

            public bool Enabled
            {
                get
                {
                    return m_bEnabled;
                }
                set
                {
                    m_bEnabled = value;
                }
            }

            /// <summary>
            /// This text is what ComputeExtent measures, DrawItem paints and the tooltip shows.
            /// </summary>
            public override string ToString()
            {
                return (m_oObject.ToString());
            }
        }

        /// <summary>
        /// Only the two custom scrollbars are built here; the inner list is created by its field
        /// initializer but is not parented until Load.
        /// </summary>
        public VstListBoxV01()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                m_oPenBorder1.Dispose();
                m_oPenBorder2.Dispose();
                m_oToolTip.Dispose();
                m_oStringFormat.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The locations and sizes given to the bars here are replaced by ResizeInternal once the
        /// control has loaded. AutoScaleMode None keeps the pixel-based row and bar arithmetic
        /// unscaled.
        /// </summary>
        private void InitializeComponent()
        {
            this.VScroll1 = new VstScrollbarV01();
            this.HScroll1 = new VstScrollbarV01();
            this.SuspendLayout();
            // 
            // VScroll1
            // 
            this.VScroll1.BackColor = Color.Red;
            this.VScroll1.Location = new Point(190, 30);
            this.VScroll1.Margin = new Padding(3, 4, 3, 4);
            this.VScroll1.Maximum = 4;
            this.VScroll1.MaximumSize = new Size(19, 9999);
            this.VScroll1.Minimum = 0;
            this.VScroll1.MinimumSize = new Size(19, 40);
            this.VScroll1.Name = "VScroll1";
            this.VScroll1.Orientation = ScrollBarOrientation.Vertical;
            this.VScroll1.Size = new Size(19, 133);
            this.VScroll1.TabIndex = 1;
            this.VScroll1.Value = 0;
            this.VScroll1.Scroll += new GarneNix.SimpleEventHandler(this.VScroll1_Scroll);
            // 
            // HScroll1
            // 
            this.HScroll1.BackColor = Color.Red;
            this.HScroll1.Location = new Point(15, 16);
            this.HScroll1.Margin = new Padding(3, 4, 3, 4);
            this.HScroll1.Maximum = 4;
            this.HScroll1.MaximumSize = new Size(9999, 19);
            this.HScroll1.Minimum = 0;
            this.HScroll1.MinimumSize = new Size(40, 19);
            this.HScroll1.Name = "HScroll1";
            this.HScroll1.Orientation = ScrollBarOrientation.Horizontal;
            this.HScroll1.Size = new Size(147, 19);
            this.HScroll1.TabIndex = 2;
            this.HScroll1.Value = 0;
            this.HScroll1.Scroll += new GarneNix.SimpleEventHandler(this.HScroll1_Scroll);
            // 
            // VstListBoxV01
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(66, 66, 66);
            this.Controls.Add(this.HScroll1);
            this.Controls.Add(this.VScroll1);
            this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "VstListBoxV01";
            this.Size = new Size(335, 185);
            this.Load += new EventHandler(this.VstListBoxV01_Load);
            this.Paint += new PaintEventHandler(this.VstListBoxV01_Paint);
            this.FontChanged += new EventHandler(this.VstListBoxV01_FontChanged);
            this.Resize += new EventHandler(this.VstListBoxV01_Resize);
            this.Enter += new EventHandler(this.VstListBoxV01_Enter);
            this.ResumeLayout(false);
        }

        //---------------------------------------------------------------------
        // called *after* InitializeComponent()
        private void VstListBoxV01_Load(object sender, EventArgs e)
        {
            // Must come first so the ResizeInternal call below, and the design-time Add calls,
            // actually perform layout.
            m_bLoaded = true;

            // NoWrap keeps each item on a single row of the fixed ItemHeight.
            m_oStringFormat.Trimming = StringTrimming.None;
            m_oStringFormat.FormatFlags = StringFormatFlags.NoWrap;

            m_oListBox.BorderStyle = BorderStyle.None;
            m_oListBox.Font = Font;
            // The list is placed at (1,1) so the 1-pixel border drawn by the Paint handler stays
            // visible around it.
            Controls.Add(m_oListBox);
            m_oListBox.Location = new Point(1, 1);
            m_oListBox.BackColor = m_oListBackColor;
            m_oListBox.ForeColor = Color.FromArgb(255, 255, 255); // 白

            // HorizontalExtent, set in AdjustScrollbar, only takes effect while
            // HorizontalScrollbar is true; HScrollThumbPosition relies on that extent to scroll by
            // pixels.
            m_oListBox.HorizontalScrollbar = true;
            m_oListBox.DrawMode = DrawMode.OwnerDrawFixed;
            {
                // Row height comes from measuring a sample string in the list font, truncated to
                // int. FontChanged repeats the same measure. ResizeInternal and AdjustScrollbar
                // divide by this value.
                int nItemHeight;
                using (Graphics oGraphics = CreateGraphics())
                {
                    nItemHeight = (int)oGraphics.MeasureString("test", m_oListBox.Font).Height;
                }
                m_oListBox.ItemHeight = nItemHeight;
            }

            // These handlers forward or translate the inner list's events into this control's own
            // events and keep VScroll1 in step.
            m_oListBox.SelectedIndexChanged += new EventHandler(this.m_oListBox_SelectedIndexChanged);
            m_oListBox.SelectedValueChanged += new EventHandler(this.m_oListBox_SelectedValueChanged);
            m_oListBox.Scrolled += new ScrollEventHandler(this.m_oListBox_Scrolled);
            m_oListBox.DrawItem += new DrawItemEventHandler(this.m_oListBox_DrawItem);
            m_oListBox.DoubleClick += new EventHandler(this.m_oListBox_DoubleClick);
            m_oListBox.KeyDown += new KeyEventHandler(this.m_oListBox_KeyDown);
            m_oListBox.KeyPress += new KeyPressEventHandler(this.m_oListBox_KeyPress);
            m_oListBox.KeyUp += new KeyEventHandler(this.m_oListBox_KeyUp);
            m_oListBox.MouseMove += new MouseEventHandler(this.m_oListBox_MouseMove);
            m_oListBox.MouseClick += new MouseEventHandler(this.m_oListBox_MouseClick);
            m_oListBox.MouseDown += new MouseEventHandler(this.m_oListBox_MouseDown);
            m_oListBox.MouseLeave += new EventHandler(this.m_oListBox_MouseLeave);

            // Automatic viewport and large-change sizing are off because AdjustScrollbar sets
            // ViewPortMax and LargeChange itself. The vertical bar is brought in front of the list
            // it overlaps.
            VScroll1.AutoViewPort = false;
            VScroll1.AutoLargeChange = false;
            VScroll1.BringToFront();
            HScroll1.AutoViewPort = false;
            HScroll1.AutoLargeChange = false;

            // First real layout; every earlier Resize returned early because m_bLoaded was still
            // false.
            ResizeInternal();

            if (DesignMode)
            {
                // quelques éléments pour Design Time :
                Add("Item 1");
                // Both sample rows go through the normal Add path, so they are measured and laid
                // out like real items.
                Add("Item 2");
            }
        }

        //---------------------------------------------------------------------

        public ScrollingListBox m_oListBox = new ScrollingListBox();

        /// <summary>
        /// Returns the same instance DrawItem uses, so a caller's changes to it affect every row at
        /// the next repaint.
        /// </summary>
        [Description("")]
        [ReadOnly(true)]
        public StringFormat StringFormat
        {
            get
            {
                return m_oStringFormat;
            }
        }

        /// <summary>
        /// MultiExtended allows shift and ctrl ranges. The SelectedIndex setter still clears the
        /// selection before selecting its single row.
        /// </summary>
        public void EnableMultipleSelection(bool bEnable)
        {
            if (bEnable == true)
            {
                m_oListBox.SelectionMode = SelectionMode.MultiExtended;
            }
            else
            {
                m_oListBox.SelectionMode = System.Windows.Forms.SelectionMode.One;
            }
        }

        public void Clear()
        {
            // The flag keeps Items.Clear from raising the public SelectedIndexChanged.
            m_bInternalModif = true;
            m_oListBox.Items.Clear();
            m_bInternalModif = false;
            
            // Resetting the extent to zero lets the horizontal bar disappear after the list is
            // emptied.
            m_nMaxHorizontalExtent = 0;
            m_oListBox.HorizontalExtent = 0;
            // The "All" row is only ever inserted here, so set CheckBoxMode and CheckBoxShowAll
            // before calling Clear if row 0 is to be the tri-state entry.
            if ((m_bCheckBoxMode == true) && (m_bCheckBoxShowAll == true))
            {
                Add(m_sAllString);
            }
            ResizeInternal();
        }

        /// <summary>
        /// Shared image list. ComputeExtent and DrawItem test it for null and test each item's
        /// index against its count; DrawItem uses it only when check-box mode is off.
        /// </summary>
        ImageList m_oImageList = null;

        /// <summary>
        /// Only the reference is stored. Rows added earlier keep their old extents until a
        /// ComputeExtent(-1), for example through ReplaceAt, RemoveAt or a font change.
        /// </summary>
        public void SetImageList(ref ImageList oImgList)
        {
            m_oImageList = oImgList;
        }

        //---------------------------------------------------------------------
        // batch operations for mass loading

        public void BatchModeBegin()
        {
            // Must be paired with BatchModeEnd; until then the bars and the list size stay as they
            // were.
            m_bBatchMode = true;
        }

        /// <summary>
        /// Always adds with no image, unchecked and enabled, and never calls ResizeInternal. Each
        /// row's width is still folded into the extent, so BatchModeEnd can lay out with the
        /// correct width.
        /// </summary>
        public void BatchAdd(object item)
        {
            ListBoxItem oLBItem = new ListBoxItem(item, -1, false, true);

            m_bInternalModif = true;
            m_oListBox.Items.Add(oLBItem);
            UpdateCheckBoxShowAll();
            m_bInternalModif = false;

            // Count - 1 is the row just appended; measuring only that row keeps each add's extent
            // update to one measurement.
            ComputeExtent(m_oListBox.Items.Count - 1);
        }

        public void BatchModeEnd()
        {
            // The flag must drop before ResizeInternal, otherwise that call would return early
            // again.
            m_bBatchMode = false;
            ResizeInternal();
        }

        //---------------------------------------------------------------------

        public void Add(object item)
        {
            Add(item, -1);
        }

        public void Add(object item, int nImgIndex)
        {
            Add(item, nImgIndex, false);
        }

        public void Add(object item, int nImgIndex, bool bChecked)
        {
            Add(item, nImgIndex, bChecked, true);
        }

        /// <summary>
        /// All shorter Add overloads end here, filling in no image, unchecked and enabled as
        /// defaults.
        /// </summary>
        public void Add(object item, int nImgIndex, bool bChecked, bool bEnabled)
        {
            ListBoxItem oLBItem = new ListBoxItem(item, nImgIndex, bChecked, bEnabled);

            m_bInternalModif = true;
            m_oListBox.Items.Add(oLBItem);
            // Refreshes the "All" row's tri-state after each append; while only the "All" row
            // itself exists, the count is under 2 and nothing changes.
            UpdateCheckBoxShowAll();
            m_bInternalModif = false;

            ComputeExtent(m_oListBox.Items.Count - 1);
            ResizeInternal();
        }

        //---------------------------------------------------------------------

        private void ComputeExtent(int nIndex)
        {
            // A negative index means rebuild the extent from every row. Example: rows measuring 12
            // and 40 px in check-box mode with a 16 px checkbox give 12+20=32 and 40+20=60, so the
            // extent ends at 60.
            if (nIndex < 0)
            {
                m_nMaxHorizontalExtent = 0;
                int nC = m_oListBox.Items.Count;
                {
                    for (int nIndex2 = 0; nIndex2 < nC; nIndex2++)
                    {
                        ComputeExtent(nIndex2);
                    }
                }
                return;
            }

            // Measures the wrapper's ToString, that is the wrapped object's text, in the list
            // font.
            int nExtent;
            using (Graphics oGraphics = m_oListBox.CreateGraphics())
            {
                nExtent = (int)oGraphics.MeasureString(m_oListBox.Items[nIndex].ToString(), m_oListBox.Font).Width;
            }
            if (m_bCheckBoxMode == true)
            {
                // The checkbox width plus a 4-pixel gap matches where DrawItem starts the text
                // after the checkbox.
                nExtent += GalraRo.Properties.Resources.CheckBox1.Size.Width + 4;
            }
            if (m_oImageList != null)
            {
                int nImgIndex = ((ListBoxItem)m_oListBox.Items[nIndex]).ImageIndex;
                // Image width is added only for an index inside the image list, the same test
                // DrawItem applies.
                if ((nImgIndex >= 0) && (nImgIndex < m_oImageList.Images.Count))
                {
                    nExtent += m_oImageList.ImageSize.Width + 4;
                }
            }

            // Only raises the maximum; rows that shrink or disappear need ComputeExtent(-1) to
            // lower it.
            if (nExtent > m_nMaxHorizontalExtent)
            {
                m_nMaxHorizontalExtent = nExtent;
            }
        }

        /// <summary>
        /// Takes a public index and returns the wrapped object, or null when the index is out of
        /// range.
        /// </summary>
        public object Get(int nIndex)
        {
            if (ValidateIndex(ref nIndex) == false)
            {
                return null;
            }
            return ((ListBoxItem)m_oListBox.Items[nIndex]).Object;
        }

        /// <summary>
        /// The index must name an existing public row, so appending at GetCount() is rejected here;
        /// InsertOrAppend covers that case. After the shift the new row lands after the "All" row.
        /// </summary>
        public void Insert(int nIndex, object item)
        {
            if (ValidateIndex(ref nIndex) == false)
            {
                return;
            }
            ListBoxItem oLBItem = new ListBoxItem(item, -1, false, true);

            m_bInternalModif = true;
            m_oListBox.Items.Insert(nIndex, oLBItem);
            UpdateCheckBoxShowAll();
            m_bInternalModif = false;
            
            ComputeExtent(nIndex);
            ResizeInternal();
        }

        /// <summary>
        /// Any out-of-range index, negative or too large, falls back to Add, which also refreshes
        /// the "All" row's state.
        /// </summary>
        public void InsertOrAppend(int nIndex, object item)
        {
            if (ValidateIndex(ref nIndex) == false)
            {
                Add(item); // append
                return;
            }
            ListBoxItem oLBItem = new ListBoxItem(item, -1, false, true);

            m_bInternalModif = true;
            m_oListBox.Items.Insert(nIndex, oLBItem);
            UpdateCheckBoxShowAll();
            m_bInternalModif = false;

            ComputeExtent(nIndex);
            ResizeInternal();
        }

        /// <summary>
        /// Replaces the whole wrapper, so the row's image, check and enabled state reset to
        /// defaults. The extent is rebuilt in full because the replaced row may have been the
        /// widest.
        /// </summary>
        public void ReplaceAt(int nIndex, object item)
        {
            if (ValidateIndex(ref nIndex) == false)
            {
                return;
            }
            ListBoxItem oLBItem = new ListBoxItem(item, -1, false, true);

            m_bInternalModif = true;
            m_oListBox.Items[nIndex] = oLBItem;
            UpdateCheckBoxShowAll();
            m_bInternalModif = false;

            ComputeExtent(-1);
            ResizeInternal();
        }
        
        /// <summary>
        /// An out-of-range index yields a 1x1 rectangle at the origin instead of an exception;
        /// valid results are in the inner list's client coordinates.
        /// </summary>
        public Rectangle GetItemRectangle(int nIndex)
        {
            if (ValidateIndex(ref nIndex) == false)
            {
                return new Rectangle(0, 0, 1, 1);
            }
            return m_oListBox.GetItemRectangle(nIndex);
        }

        public bool GetEnabled(int nIndex)
        {
            if (ValidateIndex(ref nIndex) == false)
            {
                return false;
            }
            return GetEnabledInternal(nIndex);
        }

        /// <summary>
        /// Takes an inner-list index, already shifted past any "All" row.
        /// </summary>
        private bool GetEnabledInternal(int nIndex)
        {
            return ((ListBoxItem)m_oListBox.Items[nIndex]).Enabled;
        }

        /// <summary>
        /// The wrapper is written back into Items under the internal flag, so the list control
        /// picks up the change for that row without raising the public selection event.
        /// </summary>
        public void SetEnabled(int nIndex, bool bEnable)
        {
            if (ValidateIndex(ref nIndex) == false)
            {
                return;
            }
            ListBoxItem oLBItem = (ListBoxItem)m_oListBox.Items[nIndex];
            oLBItem.Enabled = bEnable;
            m_bInternalModif = true;
            m_oListBox.Items[nIndex] = oLBItem;
            m_bInternalModif = false;
        }

        /// <summary>
        /// Bit k of the mask sets public item k, lowest bit first. Only the first 64 public items
        /// are touched; later rows keep their state. Example: with an "All" row, mask 5 (binary
        /// 101) enables rows 1 and 3 and disables row 2.
        /// </summary>
        public void SetEnableds(UInt64 nEnabledBitMask)
        {
            // The count is first reduced to public items so the 64 cap applies to them, then
            // raised by one below because the loop runs over inner indices starting at 1. Example:
            // 70 inner rows give 69, capped to 64, and the loop covers rows 1 to 64.
            int nCount = m_oListBox.Items.Count;
            if ((m_bCheckBoxMode == true) && (m_bCheckBoxShowAll == true))
            {
                nCount--;
            }
            if (nCount > 64)
            {
                nCount = 64;
            }

            UInt64 nMask = 1;

            int nBaseIndex = 0;

            // Note that if present, the first checkbox dedicated to the "All"
            // item mustn't be affected by this SetEnableds function.
            if ((m_bCheckBoxMode == true) && (m_bCheckBoxShowAll == true))
            {
                nBaseIndex++;
                nCount++;
            }

            for (int nIndex = nBaseIndex; nIndex < nCount; nIndex++)
            {
                // The 64-bit mask tests one bit per row, which is why the count is capped at 64.
                bool bEnabled = ((nEnabledBitMask & nMask) != 0);

                ListBoxItem oLBItem = (ListBoxItem)m_oListBox.Items[nIndex];
                oLBItem.Enabled = bEnabled;

                m_bInternalModif = true;
                m_oListBox.Items[nIndex] = oLBItem;
                m_bInternalModif = false;
                // Shifting after each row makes the next pass test the next bit.
                nMask <<= 1;
            }
        }

        //--------------------------
        // converts external index to internal

        private bool ValidateIndex(ref int nIndex)
        {
            // Converts a public index to an inner one in place and reports whether it was valid;
            // on failure nIndex is left unchanged. Example: an "All" row plus 3 items means 4
            // rows, so public 2 becomes 3, while public 3 returns false.
            int nCount = m_oListBox.Items.Count;
            if ((m_bCheckBoxMode == true) && (m_bCheckBoxShowAll == true))
            {
                nCount--;
            }

            if ((nIndex < 0) || (nIndex >= nCount))
            {
                return false;
            }

            if ((m_bCheckBoxMode == true) && (m_bCheckBoxShowAll == true))
            {
                nIndex++;
            }

            return true;
        }

        //---------------------------------------------------------------------

        public bool GetCheck(int nIndex)
        {
            if (ValidateIndex(ref nIndex) == false)
            {
                return false;
            }

            return GetCheckInternal(nIndex);
        }

        /// <summary>
        /// Takes an inner index, already shifted past any "All" row.
        /// </summary>
        private bool GetCheckInternal(int nIndex)
        {
            return ((ListBoxItem)m_oListBox.Items[nIndex]).Checked;
        }

        public void SetCheck(int nIndex, bool bChecked)
        {
            if (ValidateIndex(ref nIndex) == false)
            {
                return;
            }

            SetCheckInternal(nIndex, bChecked);
        }

        /// <summary>
        /// Expects an inner index, already shifted past any "All" row. After writing the row it
        /// refreshes the "All" row's state.
        /// </summary>
        public void SetCheckInternal(int nIndex, bool bChecked)
        {
            ListBoxItem oLBItem = (ListBoxItem)m_oListBox.Items[nIndex];
            oLBItem.Checked = bChecked;
            m_bInternalModif = true;
            m_oListBox.Items[nIndex] = oLBItem;
            UpdateCheckBoxShowAll();
            m_bInternalModif = false;
        }

        /// <summary>
        /// Derives row 0's tri-state from rows 1 onward: all checked gives Checked, none checked
        /// gives unchecked, and a mix gives Checked plus HalfChecked, which DrawItem paints with
        /// the CheckBox3 icon. Example: rows 1 to 3 set to [true, false, true] give the mixed
        /// state. The method leaves m_bInternalModif alone; its callers set it.
        /// </summary>
        private void UpdateCheckBoxShowAll()
        {
            if (m_bCheckBoxMode == false)
            {
                return;
            }
            if (m_bCheckBoxShowAll == false)
            {
                return;
            }

            bool bAllChecked = true;
            bool bNoneChecked = true;

            int nCount = m_oListBox.Items.Count;
            // With only the "All" row there is nothing to summarise, so row 0 keeps whatever state
            // it had.
            if (nCount < 2)
            {
                return;
            }

            // Starts at 1 so the "All" row does not count toward its own state.
            for (int nIndex = 1; nIndex < nCount; nIndex++)
            {
                if (((ListBoxItem)m_oListBox.Items[nIndex]).Checked == true)
                {
                    bNoneChecked = false;
                }
                else
                {
                    bAllChecked = false;
                }
            }

            if (bAllChecked == true)
            {
                ListBoxItem oLBItem = (ListBoxItem)m_oListBox.Items[0];
                oLBItem.Checked = true;
                oLBItem.HalfChecked = false;
                m_oListBox.Items[0] = oLBItem;
            }
            else if (bNoneChecked == true)
            {
                ListBoxItem oLBItem = (ListBoxItem)m_oListBox.Items[0];
                oLBItem.Checked = false;
                oLBItem.HalfChecked = false;
                m_oListBox.Items[0] = oLBItem;
            }
            else
            {
                ListBoxItem oLBItem = (ListBoxItem)m_oListBox.Items[0];
                oLBItem.Checked = true;
                oLBItem.HalfChecked = true;
                m_oListBox.Items[0] = oLBItem;
            }
            // Repaints row 0's band, measured relative to the current top row.
            InvalidateLine(0);
        }

        //-------------------------------------

        public void SetChecks(UInt64 nCheckBitMask)
        {
            // Uses the same bit-per-public-item mapping and 64-row cap as SetEnableds. Clicking
            // the "All" row calls this with all bits set or with zero.
            int nCount = m_oListBox.Items.Count;
            if ((m_bCheckBoxMode == true) && (m_bCheckBoxShowAll == true))
            {
                nCount--;
            }
            if (nCount > 64)
            {
                nCount = 64;
            }

            UInt64 nMask = 1;

            int nBaseIndex = 0;

            // Note that if present, the first checkbox dedicated to the "All"
            // item mustn't be affected by this SetChecks function.
            if ((m_bCheckBoxMode == true) && (m_bCheckBoxShowAll == true))
            {
                nBaseIndex++;
                nCount++;
            }

            // One flag span covers the whole loop, so the public SelectedIndexChanged stays silent
            // for every row changed.
            m_bInternalModif = true;

            for (int nIndex = nBaseIndex; nIndex < nCount; nIndex++)
            {
                bool bCheck = ((nCheckBitMask & nMask) != 0);

                ListBoxItem oLBItem = (ListBoxItem)m_oListBox.Items[nIndex];
                oLBItem.Checked = bCheck;
                m_oListBox.Items[nIndex] = oLBItem;
                nMask <<= 1;
            }
            // The "All" row is refreshed once after the loop rather than once per row.
            UpdateCheckBoxShowAll();
            
            m_bInternalModif = false;
        }

        /// <summary>
        /// Inverse of SetChecks: bit k reflects public item k, and items after the 64th are not
        /// represented. Example: public items [true, false, true] give 5.
        /// </summary>
        public UInt64 GetChecks()
        {
            int nCount = m_oListBox.Items.Count;
            if ((m_bCheckBoxMode == true) && (m_bCheckBoxShowAll == true))
            {
                nCount--;
            }
            if (nCount > 64)
            {
                nCount = 64;
            }

            UInt64 nCheckBitMask = 0;
            UInt64 nMask = 1;

            int nBaseIndex = 0;
            if ((m_bCheckBoxMode == true) && (m_bCheckBoxShowAll == true))
            {
                nBaseIndex++;
                nCount++;
            }

            for (int nIndex = nBaseIndex; nIndex < nCount; nIndex++)
            {
                if (((ListBoxItem)m_oListBox.Items[nIndex]).Checked == true)
                {
                    nCheckBitMask |= nMask;
                }
                nMask <<= 1;
            }

            return nCheckBitMask;
        }

        /// <summary>
        /// Swaps only the wrapped object and keeps the row's image, check and enabled state, unlike
        /// ReplaceAt.
        /// </summary>
        public void Modify(int nIndex, object item)
        {
            if (ValidateIndex(ref nIndex) == false)
            {
                return;
            }

            ListBoxItem oLBItem = (ListBoxItem)m_oListBox.Items[nIndex];

            oLBItem.Object = item;
            m_bInternalModif = true;
            m_oListBox.Items[nIndex] = oLBItem;
            m_bInternalModif = false;

            ComputeExtent(nIndex);
            ResizeInternal();
        }

        /// <summary>
        /// Like the overload above, but also replaces the image index.
        /// </summary>
        public void Modify(int nIndex, object item, int nImgIndex)
        {
            if (ValidateIndex(ref nIndex) == false)
            {
                return;
            }

            ListBoxItem oLBItem = (ListBoxItem)m_oListBox.Items[nIndex];

            oLBItem.Object = item;
            oLBItem.ImageIndex = nImgIndex;
            m_bInternalModif = true;
            m_oListBox.Items[nIndex] = oLBItem;
            m_bInternalModif = false;

            ComputeExtent(nIndex);
            ResizeInternal();
        }

        /// <summary>
        /// Works out which inner row should be selected once the row is gone. Example: selection 5
        /// and removal 2 give 4. Removing the selected row 5 gives 4 when bAutoChangeSelection is
        /// true and -1 when it is false. Removing a selected row 0 keeps 0, which is now the
        /// following row.
        /// </summary>
        public void RemoveAt(int nIndex, bool bAutoChangeSelection)
        {
            if (ValidateIndex(ref nIndex) == false)
            {
                return;
            }

            int newSelIndex = -1;
            int selIndex = m_oListBox.SelectedIndex;

            if (selIndex != -1)
            {
                if (nIndex == selIndex)
                {
                    if (bAutoChangeSelection == true)
                    {
                        newSelIndex = selIndex - 1;
                        if (newSelIndex < 0)
                        {
                            newSelIndex = 0;
                        }
                    }
                    else
                    {
                        newSelIndex = -1;
                    }
                }
                else if (nIndex < selIndex)
                {
                    newSelIndex = selIndex - 1;
                }
                else
                {
                    newSelIndex = selIndex;
                }
            }

            m_bInternalModif = true;
            m_oListBox.Items.RemoveAt(nIndex);
            // -1 clears the selection. The upper check skips the assignment when the target no
            // longer exists, for example after removing the last remaining row.
            if ((newSelIndex >= -1) && (newSelIndex < m_oListBox.Items.Count))
            {
                m_oListBox.SelectedIndex = newSelIndex;
            }
            UpdateCheckBoxShowAll();
            m_bInternalModif = false;
            
            // Full rebuild because the removed row may have been the widest.
            ComputeExtent(-1);
            ResizeInternal();
        }
       
        /// <summary>
        /// Swaps whole wrappers, so image, check and enabled state travel with the text. A
        /// selection on either row follows its item. The extent is unchanged because the same rows
        /// remain.
        /// </summary>
        public void SwapLines(int nIndex1, int nIndex2)
        {
            if (ValidateIndex(ref nIndex1) == false)
            {
                return;
            }
            if (ValidateIndex(ref nIndex2) == false)
            {
                return;
            }

            bool bShiftSelection = false;
            int nSelIndex = m_oListBox.SelectedIndex;
            int nNewSelIndex = -1;
            if (nSelIndex == nIndex1)
            {
                bShiftSelection = true;
                nNewSelIndex = nIndex2;
            }
            else if (nSelIndex == nIndex2)
            {
                bShiftSelection = true;
                nNewSelIndex = nIndex1;
            }
            
            object smapPaarIndex = m_oListBox.Items[nIndex1];
            m_bInternalModif = true;
            m_oListBox.Items[nIndex1] = m_oListBox.Items[nIndex2];
            m_oListBox.Items[nIndex2] = smapPaarIndex;
            if (bShiftSelection == true)
            {
                m_oListBox.SelectedIndex = nNewSelIndex;
            }
            m_bInternalModif = false;
        }

        /// <summary>
        /// Number of public items, excluding the "All" row.
        /// </summary>
        public int GetCount()
        {
            int nCount = m_oListBox.Items.Count;
            if ((m_bCheckBoxMode == true) && (m_bCheckBoxShowAll == true))
            {
                nCount--;
            }
            return nCount;
        }

        /// <summary>
        /// Public index: one less than the inner index when the "All" row exists, so selecting the
        /// "All" row reads as -1.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                int nIndex = m_oListBox.SelectedIndex;
                if ((m_bCheckBoxMode == true) && (m_bCheckBoxShowAll == true))
                {
                    nIndex--;
                }
                return nIndex;
            }
            set
            {
                // Shifts the public value to an inner index before the range check. -1 is accepted
                // and clears the selection when there is no "All" row.
                int nIndex = value;

                if ((m_bCheckBoxMode == true) && (m_bCheckBoxShowAll == true))
                {
                    nIndex++;
                }

                if ((nIndex >= -1) && (nIndex < m_oListBox.Items.Count))
                {
                    m_bInternalModif = true;
                    // ClearSelected first, so that in multi-select mode only the requested row
                    // stays selected.
                    m_oListBox.ClearSelected();
                    m_oListBox.SelectedIndex = nIndex;
                    m_bInternalModif = false;
                    // Re-ranges the bars; VScroll1's value is already updated by the
                    // SelectedIndexChanged handler, which runs even during internal changes.
                    AdjustScrollbar();
                }
            }
        }

        /// <summary>
        /// Stored before Load and applied there. Hot-tracking also uses this colour for the
        /// background of rows that are not hot.
        /// </summary>
        public Color ListBackColor
        {
            get
            {
                return m_oListBackColor;
            }
            set
            {
                m_oListBackColor = value;
                if (m_bLoaded == true)
                {
                    m_oListBox.BackColor = m_oListBackColor;
                }
            }
        }

        /// <summary>
        /// Changing it re-runs the layout, which may add or remove the horizontal bar.
        /// </summary>
        [Description("The drop-down list can show a horizontal scrollbar.")]
        [DefaultValue(true)]
        public bool CanShowHScrollbar
        {
            get
            {
                return m_bCanShowHScrollbar;
            }
            set
            {
                m_bCanShowHScrollbar = value;
                if (m_bLoaded == true)
                {
                    ResizeInternal();
                }
            }
        }

        /// <summary>
        /// Only repaints the list. Existing rows are not re-measured, and the "All" row is neither
        /// added nor removed here.
        /// </summary>
        public bool CheckBoxMode
        {
            get
            {
                return m_bCheckBoxMode;
            }
            set
            {
                m_bCheckBoxMode = value;
                if (m_bLoaded == true)
                {
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Takes effect on index shifting and clicks right away, but the "All" row itself only
        /// appears through Clear.
        /// </summary>
        public bool CheckBoxShowAll
        {
            get
            {
                return m_bCheckBoxShowAll;
            }
            set
            {
                m_bCheckBoxShowAll = value;
                if (m_bLoaded == true)
                {
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Text Clear uses for the "All" row; an existing "All" row is not renamed.
        /// </summary>
        public string AllString
        {
            get
            {
                return m_sAllString;
            }
            set
            {
                m_sAllString = value;
                if (m_bLoaded == true)
                {
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Swaps the two border pens in the Paint handler.
        /// </summary>
        public bool PopupMode
        {
            get
            {
                return m_bPopupMode;
            }
            set
            {
                m_bPopupMode = value;
                if (m_bLoaded == true)
                {
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Read by the MouseDown handler: when true, a right-click also selects the row under the
        /// pointer.
        /// </summary>
        public bool RightClickSelectable
        {
            get
            {
                return m_bRightClickSelectable;
            }
            set
            {
                m_bRightClickSelectable = value;
            }
        }

        /// <summary>
        /// True only when horizontal bars are allowed, the list has rows and the widest row exceeds
        /// the given width. Example: an extent of 300 against a width of 250 shows the bar.
        /// </summary>
        private bool MustShowHScrollbar(int nListBoxWidth)
        {
            if (m_bCanShowHScrollbar == false)
            {
                return false;
            }

            if (m_oListBox.Items.Count <= 0)
            {
                // pas d'ascenseur si pas de contenu
                return false;
            }

            if (m_nMaxHorizontalExtent > nListBoxWidth)
            {
                // display
                return true;
            }

            return false;
        }

        /// <summary>
        /// Pushes the extent into the native list, then ranges the custom bars. Vertical: page =
        /// rows that fit, max = Count - page. Example: height 180 with ItemHeight 18 gives a page
        /// of 10; 25 rows give max 15 and LargeChange 9. Horizontal works the same way in pixels:
        /// extent 400 over width 300 gives max 100. With max 0, ViewPortMax and LargeChange keep
        /// their previous values.
        /// </summary>
        private void AdjustScrollbar()
        {
            if (m_oListBox.Items.Count <= 0)
            {
                // pas d'ascenseur si pas de contenu
                m_oListBox.HorizontalExtent = 0;
                // An empty list scrolls its content back to 0 and resets the bar so nothing stays
                // shifted.
                m_oListBox.HScrollThumbPosition(0);
                HScroll1.Value = 0;
            }
            else
            {
                m_oListBox.HorizontalExtent = m_nMaxHorizontalExtent;
            }

            if (m_bVScrollVisible == true)
            {
                int nPageSize = m_oListBox.Height / m_oListBox.ItemHeight;
                int nMaxScroll = m_oListBox.Items.Count - nPageSize;
                if (nMaxScroll < 0)
                {
                    nMaxScroll = 0;
                }
                VScroll1.Minimum = 0;
                VScroll1.Maximum = nMaxScroll;
                if (nMaxScroll > 0)
                {
                    VScroll1.ViewPortMax = nPageSize;
                    VScroll1.LargeChange = nPageSize - 1;
                }
            }

            if (m_bHScrollVisible == true)
            {

                int nPageSize = m_oListBox.Width;
                int nMaxScroll = m_nMaxHorizontalExtent - nPageSize;
                if (nMaxScroll < 0)
                {
                    nMaxScroll = 0;
                }
                HScroll1.Minimum = 0;
                HScroll1.Maximum = nMaxScroll;
                if (nMaxScroll > 0)
                {
                    HScroll1.ViewPortMax = nPageSize;
                    HScroll1.LargeChange = nPageSize - 1;
                }
            }
        }

        /// <summary>
        /// VScroll1 is resynced on every selection change, since keyboard selection can scroll the
        /// list. The public event is raised only for user-driven changes and carries the public
        /// SelectedIndex (past any "All" row) and the number of selected items.
        /// </summary>
        private void m_oListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nTopIndex = m_oListBox.TopIndex;
            VScroll1.Value = nTopIndex;

            if (m_bInternalModif == false)
            {
                GarneNix.SimpleEventArgs args = new GarneNix.SimpleEventArgs(this.SelectedIndex, m_oListBox.SelectedItems.Count);
                this.OnSelectedIndexChanged(args);
            }
        }

        public event GarneNix.SimpleEventHandler SelectedIndexChanged;

        protected virtual void OnSelectedIndexChanged(GarneNix.SimpleEventArgs e)
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, e);
            }
        }

        public event GarneNix.SimpleEventHandler SelectedValueChanged;

        protected virtual void OnSelectedValueChanged(GarneNix.SimpleEventArgs e)
        {
            if (SelectedValueChanged != null)
            {
                SelectedValueChanged(this, e);
            }
        }

        /// <summary>
        /// Raised even during internal changes, since m_bInternalModif is not tested here; the
        /// arguments are always zero.
        /// </summary>
        private void m_oListBox_SelectedValueChanged(object sender, EventArgs e)
        {
            int nTopIndex = m_oListBox.TopIndex;
            VScroll1.Value = nTopIndex;

            GarneNix.SimpleEventArgs args = new GarneNix.SimpleEventArgs(0,0);
            this.OnSelectedValueChanged(args);
        }

        /// <summary>
        /// Fired by ScrollingListBox's WndProc after native scroll messages, including those it
        /// posts for the mouse wheel, so VScroll1 follows TopIndex.
        /// </summary>
        private void m_oListBox_Scrolled(object sender, ScrollEventArgs e)
        {
            int nTopIndex = m_oListBox.TopIndex;
            VScroll1.Value = nTopIndex;
        }

        /// <summary>
        /// Once any handler is attached, the inner list's DrawItem handler leaves all row painting
        /// to it, after any tooltip work.
        /// </summary>
        public event DrawItemEventHandler DrawItem;

        protected virtual void OnDrawItem(DrawItemEventArgs e)
        {
            if (DrawItem != null)
            {
                DrawItem(this, e);
            }
        }

        /// <summary>
        /// Double-clicks on the inner list surface as this control's DoubleClick event.
        /// </summary>
        private void m_oListBox_DoubleClick(object sender, EventArgs e)
        {
            OnDoubleClick(e);
        }

        public event EventHandler DoubleClick;

        protected virtual void OnDoubleClick(EventArgs e)
        {
            if (DoubleClick != null)
            {
                DoubleClick(this, e);
            }
        }

        /// <summary>
        /// When true, DrawItem fills the hot row with the skin highlight and skips the focus
        /// rectangle. HotItem is tracked on mouse move either way.
        /// </summary>
        public bool HotTrack
        {
            get
            {
                return m_bHotTrack;
            }
            set
            {
                m_bHotTrack = value;
            }
        }

        /// <summary>
        /// The tooltip is set only inside DrawItem's branch for an attached DrawItem handler, so it
        /// has no effect otherwise.
        /// </summary>
        public bool UseToolTip
        {
            get
            {
                return m_bUseToolTip;
            }
            set
            {
                m_bUseToolTip = value;
            }
        }

        /// <summary>
        /// When true, leaving the list keeps the last hot row highlighted.
        /// </summary>
        public bool HotTrackKeepFocus
        {
            get
            {
                return m_bHotTrackKeepFocus;
            }
            set
            {
                m_bHotTrackKeepFocus = value;
            }
        }

        /// <summary>
        /// Holds an inner-list index. The setter does not repaint; callers invalidate the affected
        /// rows themselves.
        /// </summary>
        public int HotItem
        {
            get
            {
                return m_nHotItem;
            }
            set
            {
                if (m_nHotItem != value)
                {
                    if (m_nHotItem != value)
                    {
                        m_nHotItem = value;
                    }
                }
            }
        }

        /// <summary>
        /// Focus sits on the inner list after Enter, so its key events are re-raised as this
        /// control's own.
        /// </summary>
        private void m_oListBox_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private void m_oListBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.OnKeyPress(e);
        }

        private void m_oListBox_KeyUp(object sender, KeyEventArgs e)
        {
            this.OnKeyUp(e);
        }

        /// <summary>
        /// Reads the pointer from Cursor.Position, converted to list coordinates. IndexFromPoint
        /// gives -1 when no row is under the pointer.
        /// </summary>
        private void m_oListBox_MouseMove(object sender, MouseEventArgs e)
        {
            int nOldHotItem = HotItem;
            Point ptMouse = m_oListBox.PointToClient(Cursor.Position);
            HotItem = m_oListBox.IndexFromPoint(ptMouse);

            if (m_bHotTrack == true)
            {
                // Only the old and new hot rows are repainted, and only when the hot row actually
                // changes.
                if (nOldHotItem != HotItem)
                {
                    InvalidateLine(nOldHotItem);
                    InvalidateLine(HotItem);
                }
            }

            // Fires on every move over space with no row, not just on entry.
            if (HotItem == -1)
            {
                GarneNix.SimpleEventArgs oSimpleEventArgs = new GarneNix.SimpleEventArgs(0,0);
                OnMouseMoveOverEmptySpace(oSimpleEventArgs);
            }
        }

        private void m_oListBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // e.X and e.Y are already relative to the inner list. The index is an inner one,
                // including any "All" row.
                int intCurrentItem = m_oListBox.IndexFromPoint(new Point(e.X, e.Y));
                if (intCurrentItem < 0)
                {
                    return;
                }

                if (m_bRightClickSelectable == true)
                {
                    // Set without m_bInternalModif, so the public SelectedIndexChanged does fire
                    // for a right-click selection.
                    m_oListBox.SelectedIndex = intCurrentItem;
                }

                GarneNix.SimpleEventArgs args = new GarneNix.SimpleEventArgs(intCurrentItem, 0);
                this.OnRightClick(args);
            }
        }

        public event GarneNix.SimpleEventHandler RightClick;

        protected virtual void OnRightClick(GarneNix.SimpleEventArgs e)
        {
            if (RightClick != null)
            {
                RightClick(this, e);
            }
        }

        /// <summary>
        /// Any left click inside an enabled row toggles its check, not only a click on the box
        /// itself.
        /// </summary>
        private void m_oListBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_bCheckBoxMode == false)
            {
                return;
            }
            int nIndex = m_oListBox.IndexFromPoint(new Point(e.X, e.Y));
            if ((nIndex < 0) || (nIndex >= m_oListBox.Items.Count))
            {
                return;
            }

            if (GetEnabledInternal(nIndex) == false)
            {
                return;
            }

            bool bChecked = GetCheckInternal(nIndex);
            // Clicking the "All" row checks every public item when it is unchecked and clears them
            // all otherwise. A mixed "All" row also has Checked set, so clicking it clears
            // everything.
            if ((nIndex == 0) && (m_bCheckBoxMode == true) && (m_bCheckBoxShowAll == true))
            {
                // spéciale : change all checkbox at the same time
                if (bChecked == false)
                {
                    SetChecks(UInt64.MaxValue);
                }
                else
                {
                    SetChecks(0);
                }
                // Refresh repaints the whole list because every row may have changed.
                Refresh();
            }
            else
            {
                SetCheckInternal(nIndex, !bChecked);
            }
            InvalidateLine(nIndex);
        }

        private void m_oListBox_MouseLeave(object sender, EventArgs e)
        {
            if (m_bHotTrackKeepFocus == true)
            {
                return;
            }
            // Clears the hot row and repaints its former band so the highlight disappears.
            int nOldHotItem = m_nHotItem;
            m_nHotItem = -1;
            InvalidateLine(nOldHotItem);
        }

        private void InvalidateLine(int nLine)
        {
            int nItemHeight = m_oListBox.ItemHeight;
            Rectangle oRect = new Rectangle(0, 0, Width, nItemHeight);
            int nRelativeLine = nLine - m_oListBox.TopIndex;
            oRect.Y = nRelativeLine * nItemHeight;
            m_oListBox.Invalidate(oRect);
        }

        /// <summary>
        /// Raised from the MouseMove handler whenever the pointer is over no row.
        /// </summary>
        public event GarneNix.SimpleEventHandler MouseMoveOverEmptySpace;

        protected virtual void OnMouseMoveOverEmptySpace(GarneNix.SimpleEventArgs e)
        {
            if (MouseMoveOverEmptySpace != null)
            {
                MouseMoveOverEmptySpace(this, e);
            }
        }

        /// <summary>
        /// Three paths: hand painting to an attached DrawItem handler, draw in check-box mode, or
        /// draw with an optional image. The tooltip is reset to null and then set to the hot row's
        /// text, so it always shows the row now under the mouse.
        /// </summary>
        private void m_oListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // draw
            if (DrawItem != null)
            {
                if ((HotItem == e.Index) && (e.Index > -1) && (m_bUseToolTip == true))
                {
                    m_oToolTip.SetToolTip(m_oListBox, null);
                    m_oToolTip.AutoPopDelay = 5000;
                    m_oToolTip.InitialDelay = 200;
                    m_oToolTip.ReshowDelay = 200;
                    m_oToolTip.UseFading = false;
                    m_oToolTip.UseAnimation = false;
                    string sText = m_oListBox.Items[e.Index].ToString();
                    m_oToolTip.SetToolTip(m_oListBox, sText);

                }
                OnDrawItem(e);
                return;
            }

            // With hot-tracking the background is painted by hand; otherwise the system selection
            // background is used.
            if (m_bHotTrack == true)
            {
                if ((this.Enabled == true) && (HotItem == e.Index) && (e.Index > -1))
                {
                    using (SolidBrush oBrush = new SolidBrush(GalraRoDefines.SkinColor.Highlight()))
                    {
                        e.Graphics.FillRectangle(oBrush, e.Bounds);
                    }
                }
                else
                {
                    using (SolidBrush oBrush = new SolidBrush(m_oListBackColor))
                    {
                        e.Graphics.FillRectangle(oBrush, e.Bounds);
                    }
                }
            }
            else
            {
                e.DrawBackground();
            }

            // e.Index is -1 when the list draws with no item, for example focus on an empty list;
            // only the background and focus parts are drawn then.
            if (e.Index > -1)
            {
                int nImgIndex = ((ListBoxItem)m_oListBox.Items[e.Index]).ImageIndex;

                Size szImage = new Size(0, 0);

                // szImage sets the text offset: checkbox size in check-box mode, image list size
                // otherwise, and zero when neither applies.
                if (m_bCheckBoxMode == true)
                {
                    szImage = GalraRo.Properties.Resources.CheckBox1.Size;
                }
                else
                {
                    if (m_oImageList != null)
                    {
                        szImage = m_oImageList.ImageSize;
                        if ((nImgIndex < 0) || (nImgIndex >= m_oImageList.Images.Count))
                        {
                            nImgIndex = -1;
                        }
                    }
                    else
                    {
                        nImgIndex = -1;
                    }
                }

                if (m_bCheckBoxMode == true)
                {
                    // Centres the icon vertically. Example: a 20 px row with a 16 px icon gives 2;
                    // an icon taller than the row is clamped to the top.
                    int nTopSpacing = (e.Bounds.Height - szImage.Height) / 2;
                    if (nTopSpacing < 0)
                    {
                        nTopSpacing = 0;
                    }

                    bool bEnabled = ((ListBoxItem)m_oListBox.Items[e.Index]).Enabled;
                    // A disabled control forces every row to the disabled look.
                    if (this.Enabled == false)
                    {
                        bEnabled = false;
                    }

                    bool bChecked = ((ListBoxItem)m_oListBox.Items[e.Index]).Checked;
                    bool bHalfChecked = ((ListBoxItem)m_oListBox.Items[e.Index]).HalfChecked;

                    if (bEnabled == true)
                    {
                        // Half-checked is tested first because a mixed "All" row also has Checked
                        // set. The disabled branch has no half-checked icon, so a disabled mixed
                        // row shows as checked.
                        if (bHalfChecked == true)
                        {
                            e.Graphics.DrawIcon(GalraRo.Properties.Resources.CheckBox3, e.Bounds.Left + m_nLeftRightPadding, e.Bounds.Top + nTopSpacing);
                        }
                        else if (bChecked == true)
                        {
                            e.Graphics.DrawIcon(GalraRo.Properties.Resources.CheckBox1, e.Bounds.Left + m_nLeftRightPadding, e.Bounds.Top + nTopSpacing);
                        }
                        else
                        {
                            e.Graphics.DrawIcon(GalraRo.Properties.Resources.CheckBox2, e.Bounds.Left + m_nLeftRightPadding, e.Bounds.Top + nTopSpacing);
                        }
                    }
                    else
                    {
                        if (bChecked == true)
                        {
                            e.Graphics.DrawIcon(GalraRo.Properties.Resources.CheckBox1Disabled, e.Bounds.Left + m_nLeftRightPadding, e.Bounds.Top + nTopSpacing);
                        }
                        else
                        {
                            e.Graphics.DrawIcon(GalraRo.Properties.Resources.CheckBox2Disabled, e.Bounds.Left + m_nLeftRightPadding, e.Bounds.Top + nTopSpacing);
                        }
                    }

                    // The text starts after the checkbox width plus 4 px, the same allowance
                    // ComputeExtent adds.
                    if (bEnabled == true)
                    {
                        using (SolidBrush oBrush = new SolidBrush(e.ForeColor))
                        {
                            e.Graphics.DrawString(m_oListBox.Items[e.Index].ToString(),
                                                  e.Font,
                                                  oBrush,
                                                  e.Bounds.Left + szImage.Width + 4,
                                                  e.Bounds.Top,
                                                  StringFormat);
                        }
                    }
                    else
                    {
                        using (SolidBrush oBrush = new SolidBrush(m_oDisabledForeColor))
                        {
                            e.Graphics.DrawString(m_oListBox.Items[e.Index].ToString(),
                                                  e.Font,
                                                  oBrush,
                                                  e.Bounds.Left + szImage.Width + 4,
                                                  e.Bounds.Top,
                                                  StringFormat);
                        }
                    }
                }
                else
                {

                    // The image is centred like the checkbox; text follows the image list's width
                    // plus 4 px.
                    if (nImgIndex > -1)
                    {
                        int nTopSpacing = (e.Bounds.Height - szImage.Height) / 2;
                        if (nTopSpacing < 0)
                        {
                            nTopSpacing = 0;
                        }
                        m_oImageList.Draw(e.Graphics, e.Bounds.Left + m_nLeftRightPadding, e.Bounds.Top + nTopSpacing, nImgIndex);
                        using (SolidBrush oBrush = new SolidBrush(e.ForeColor))
                        {
                            e.Graphics.DrawString(m_oListBox.Items[e.Index].ToString(),
                                                  e.Font,
                                                  oBrush,
                                                  e.Bounds.Left + szImage.Width + 4,
                                                  e.Bounds.Top,
                                                  StringFormat);
                        }
                    }
                    else
                    {
                        // Without an image the text fills the row bounds from the left edge.
                        using (SolidBrush oBrush = new SolidBrush(e.ForeColor))
                        {
                            e.Graphics.DrawString(m_oListBox.Items[e.Index].ToString(),
                                                  e.Font,
                                                  oBrush,
                                                  e.Bounds,
                                                  StringFormat);
                        }
                    }
                }
            }
            // The focus rectangle is skipped while hot-tracking, where the highlight marks the row
            // instead.
            if (m_bHotTrack == false)
            {
                e.DrawFocusRectangle();
            }
        }

        private void VstListBoxV01_Enter(object sender, EventArgs e)
        {
            // Passes focus straight to the inner list, which is why its key events are forwarded.
            m_oListBox.Focus();
        }

        private void VScroll1_Scroll(object sender, GarneNix.SimpleEventArgs e)
        {
            // nParam1 is the bar's new value, used directly as the top row index.
            int nNewPos = (int)e.nParam1;
            m_oListBox.TopIndex = nNewPos;
        }

        private void HScroll1_Scroll(object sender, GarneNix.SimpleEventArgs e)
        {
            // nParam1 is a pixel offset, posted to the native list as a thumb position.
            int nNewPos = (int)e.nParam1;
            m_oListBox.HScrollThumbPosition(nNewPos);
        }

//---------------------------------------------------------------------

        private void VstListBoxV01_Paint(object sender, PaintEventArgs e)
        {
            // Zero-width clip rectangles occur during initialisation and need no painting.
            if (e.ClipRectangle.Width == 0)
            {
                // multiple paint events on init
                return;
            }

            Rectangle oRect = ClientRectangle;

            // drawing borders

            int nLeft = oRect.Left;
            int nTop = oRect.Top;
            int nRight = nLeft + oRect.Width - 1;
            // The bottom edge sits just below the list, or at the bottom of the horizontal bar
            // when it is shown; the right edge is the last client column.
            int nBottom = m_oListBox.Height + 1;
            if (m_bHScrollVisible == true)
            {
                nBottom = HScroll1.Top + HScroll1.Height;
            }

            // Popup mode swaps the pens so the light edge is on the top and left.
            if (m_bPopupMode == true)
            {
                e.Graphics.DrawLine(m_oPenBorder2, new Point(nLeft, nTop), new Point(nRight, nTop));
                e.Graphics.DrawLine(m_oPenBorder2, new Point(nLeft, nTop), new Point(nLeft, nBottom));
                e.Graphics.DrawLine(m_oPenBorder1, new Point(nRight, nTop), new Point(nRight, nBottom));
                e.Graphics.DrawLine(m_oPenBorder1, new Point(nLeft, nBottom), new Point(nRight, nBottom));
            }
            else
            {
                e.Graphics.DrawLine(m_oPenBorder1, new Point(nLeft, nTop), new Point(nRight, nTop));
                e.Graphics.DrawLine(m_oPenBorder1, new Point(nLeft, nTop), new Point(nLeft, nBottom));
                e.Graphics.DrawLine(m_oPenBorder2, new Point(nRight, nTop), new Point(nRight, nBottom));
                e.Graphics.DrawLine(m_oPenBorder2, new Point(nLeft, nBottom), new Point(nRight, nBottom));
            }
        }

//---------------------------------------------------------------------

        private void VstListBoxV01_Resize(object sender, EventArgs e)
        {
            // Resizing the control always triggers a full layout pass.
            ResizeInternal();
        }

        /// <summary>
        /// Lays out the list and bars inside a 1-pixel border. Each bar can make the other
        /// necessary, so the loop repeats until neither changes. Space only shrinks, so a bar once
        /// shown stays shown and each size is subtracted at most once, which ends the loop.
        /// Example: 300x200 control, ItemHeight 18, 30 rows, extent 350 and 19 px bars: 198 px fits
        /// 11 rows so V shows and width becomes 279; 350 &gt; 279 so H shows and height becomes
        /// 179; the next pass fits 9 rows (162 px), nothing flips and the loop ends.
        /// </summary>
        private void ResizeInternal()
        {
            if (m_bLoaded == false)
            {
                return;
            }

            if (m_bBatchMode == true)
            {
                // no resize for hotpath loading
                return;
            }

            int nControlW = this.Width - 2;
            int nControlH = this.Height - 2;
            int nListBoxH = nControlH;
            bool bVScrollVisibleOld = false;
            bool bHScrollVisibleOld = false;

            bool bVScrollChanged = true;
            bool bHScrollChanged = true;
            while (bVScrollChanged || bHScrollChanged)
            {
                int nItemsPerPage = nControlH / m_oListBox.ItemHeight;
                // List height is rounded down to whole rows, so no partial row shows at the bottom
                // and the horizontal bar sits right under the last full row.
                nListBoxH = nItemsPerPage * m_oListBox.ItemHeight;

                m_bVScrollVisible = nItemsPerPage < m_oListBox.Items.Count;
                bVScrollChanged = m_bVScrollVisible != bVScrollVisibleOld;
                if (bVScrollChanged == true)
                {
                    nControlW -= VScroll1.Width;
                    bVScrollVisibleOld = true;
                }

                m_bHScrollVisible = MustShowHScrollbar(nControlW);

                bHScrollChanged = m_bHScrollVisible != bHScrollVisibleOld;
                if (bHScrollChanged == true)
                {
                    nControlH -= HScroll1.Height;
                    bHScrollVisibleOld = true;
                }
            }

            if (m_bVScrollVisible == true)
            {
                VScroll1.Left = nControlW;
                VScroll1.Top = 1;
                VScroll1.Height = nListBoxH;
            }
            VScroll1.Visible = m_bVScrollVisible;

            if (m_bHScrollVisible == true)
            {
                HScroll1.Left = 1;
                HScroll1.Top = nListBoxH;
                HScroll1.Width = nControlW;
            }
            HScroll1.Visible = m_bHScrollVisible;
            // The list is sized only after the loop, because AdjustScrollbar below divides by its
            // height and compares against its width.
            m_oListBox.Size = new Size(nControlW, nListBoxH);

            AdjustScrollbar();
        }

        //---------------------------------------------------------------------

        public int GetMaxFittingWidth()
        {
            // Width at which no horizontal scrolling is needed, plus the vertical bar when it is
            // shown; the border is not included.
            if (m_bVScrollVisible == true)
            {
                return m_nMaxHorizontalExtent + VScroll1.Width;
            }
            return m_nMaxHorizontalExtent;
        }

        //---------------------------------------------------------------------

        public int GetMaxFittingHeight()
        {
            // Height that would show every row, plus the horizontal bar if the current list width
            // needs one.
            int nHeight = m_oListBox.Items.Count * m_oListBox.ItemHeight;
            if (MustShowHScrollbar(m_oListBox.Width) == true)
            {
                nHeight += HScroll1.Height;
            }
            return nHeight;
        }

        //---------------------------------------------------------------------

        public int GetFittingHeight()
        {
            // Snaps the current height down to whole rows, keeping room for the horizontal bar if
            // needed. Example: Height 200 and ItemHeight 18 give 198/18 = 11 rows, so 198; with a
            // 19 px bar, (198-19)/18 = 9 rows, so 162+19 = 181.
            int nControlH = this.Height - 2;
            int nHSHeight = 0;
            if (MustShowHScrollbar(m_oListBox.Width) == true)
            {
                nHSHeight = HScroll1.Height;
            }
            int nItemsPerPage = (nControlH - nHSHeight) / m_oListBox.ItemHeight;
            return nItemsPerPage * m_oListBox.ItemHeight + nHSHeight;
        }

        private void VstListBoxV01_FontChanged(object sender, EventArgs e)
        {
            // Uses the same measurement as Load so row heights agree. Every extent is rebuilt for
            // the new font; before Load, ResizeInternal returns early.
            m_oListBox.Font = Font;
            int nItemHeight;
            using (Graphics oGraphics = CreateGraphics())
            {
                nItemHeight = (int)oGraphics.MeasureString("test", m_oListBox.Font).Height;
            }
            m_oListBox.ItemHeight = nItemHeight;
            ComputeExtent(-1);
            ResizeInternal();
        }

        public ListBox.SelectedIndexCollection GetSelectedIndexCollection()
        {
            // Returns the inner list's live collection of inner indices, so it counts any "All"
            // row and follows later selection changes.
            return m_oListBox.SelectedIndices;
        }

        /// <summary>
        /// ListBox subclass that reports native scroll messages through Scrolled, replaces wheel
        /// scrolling with single-line steps, and can post a horizontal thumb position.
        /// </summary>
        public class ScrollingListBox : ListBox
        {
            //---------------------------------------------------------------------
            // scrollbar messages et codes 
            #region scrolling messages

            const int WM_HSCROLL = 0x0114;
            /// <summary>
            /// Win32 message and scroll-code values used by WndProc and HScrollThumbPosition.
            /// </summary>
            const int WM_VSCROLL = 0x0115;
            const int WM_MOUSEWHEEL = 0x020A;

            const int SB_LINELEFT = 0;
            const int SB_LINERIGHT = 1;

            const int SB_LINEUP = 0;
            const int SB_LINEDOWN = 1;
            const int SB_PAGELEFT = 2;
            const int SB_PAGERIGHT = 3;
            const int SB_THUMBPOSITION = 4;
            const int SB_THUMBTRACK = 5;
            const int SB_LEFT = 6;
            const int SB_RIGHT = 7;
            const int SB_ENDSCROLL = 8;
            const int SIF_TRACKPOS = 0x00000010;
            const int SIF_RANGE = 0x00000001;
            const int SIF_POS = 0x00000004;
            const int SIF_PAGE = 0x00000002;
            const int SIF_ALL = SIF_RANGE + SIF_PAGE + SIF_POS + SIF_TRACKPOS;

            /// <summary>
            /// Field order must match the native scroll-info layout; cbSize must be set before
            /// GetScrollInfo is called.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            private struct ScrollInfoStruct
            {
                public int cbSize;
                public int fMask;
                public int nMin;
                public int nMax;
                public int nPage;
                public int nPos;
                public int nTrackPos;
            }

            [DllImport("user32.dll", SetLastError = true)]
            static extern int GetScrollInfo(IntPtr hWnd, int n, ref ScrollInfoStruct lpScrollInfo);

            /// <summary>
            /// Posts asynchronously, so the message is handled after the current one returns; the
            /// window handle is passed as an int.
            /// </summary>
            [DllImport("user32.dll", CharSet = CharSet.Auto)]
            public static extern bool PostMessage(int hhwnd, uint msg, IntPtr wparam, IntPtr lparam);

            #endregion
            //---------------------------------------------------------------------

            public void HScrollThumbPosition(int nPos)
            {
                // Packs the position into the high word and SB_THUMBPOSITION into the low word.
                // Example: nPos 120 gives (120 << 16) | 4 = 7864324.
                int nWPARAM = nPos << 16;
                nWPARAM |= SB_THUMBPOSITION;
                PostMessage((int)Handle, WM_HSCROLL, (IntPtr)nWPARAM, (IntPtr)nPos);
            }

            //---------------------------------------------------------------------

            [Category("Action")]
            public event ScrollEventHandler Scrolled;

            /// <summary>
            /// Scroll messages are reported through Scrolled with the position read from scroll
            /// info for bar index 0, then handled by the base class. Wheel messages are swallowed
            /// and replaced by one line step plus an end-scroll, whatever the delta's size. Those
            /// posted messages return through this method and fire Scrolled.
            /// </summary>
            protected override void WndProc(ref Message msg)
            {
                {
                    if (msg.Msg == WM_HSCROLL || msg.Msg == WM_VSCROLL)
                    {
                        if (Scrolled != null)
                        {
                            ScrollInfoStruct si = new ScrollInfoStruct();
                            si.fMask = SIF_ALL;
                            si.cbSize = Marshal.SizeOf(si);
                            GetScrollInfo(msg.HWnd, 0, ref si);
                            ScrollEventArgs e = new ScrollEventArgs(ScrollEventType.EndScroll, si.nPos);
                            Scrolled(this, e);
                        }
                    }
                    else if (msg.Msg == WM_MOUSEWHEEL)
                    {
                        int wheelDelta;
                        // The delta is the signed high word of wParam; only its sign is used.
                        wheelDelta = GET_WHEEL_DELTA_WPARAM(msg.WParam);
                        if (wheelDelta < 0)
                        {
                            PostMessage((int)Handle, WM_VSCROLL, (IntPtr)SB_LINEDOWN, (IntPtr)0);
                            PostMessage((int)Handle, WM_VSCROLL, (IntPtr)SB_ENDSCROLL, (IntPtr)0);
                        }
                        else if (wheelDelta > 0)
                        {
                            PostMessage((int)Handle, WM_VSCROLL, (IntPtr)SB_LINEUP, (IntPtr)0);
                            PostMessage((int)Handle, WM_VSCROLL, (IntPtr)SB_ENDSCROLL, (IntPtr)0);
                        }
                        return;
                    }
                }
                base.WndProc(ref msg);
            }

            //---------------------------------------------------------------------

            internal static ushort HIWORD(IntPtr dwValue)
            {
                // Takes bits 16 to 31. Example: 0xFF880000 gives 0xFF88, which the short cast in
                // GET_WHEEL_DELTA_WPARAM turns into -120.
                return (ushort)((((long)dwValue) >> 16) & 0xffff);
            }

            internal static ushort HIWORD(uint dwValue)
            {
                return (ushort)(dwValue >> 16);
            }

            internal static int GET_WHEEL_DELTA_WPARAM(IntPtr wParam)
            {
                return (short)ScrollingListBox.HIWORD(wParam);
            }

            internal static int GET_WHEEL_DELTA_WPARAM(uint wParam)
            {
                return (short)ScrollingListBox.HIWORD(wParam);
            }

            /// <summary>
            /// Defaults to false, so CreateParams clears its two style bits unless ShowScrollbar is
            /// turned on.
            /// </summary>
            private bool mShowScroll;

            private System.ComponentModel.Container components = null;
            public ScrollingListBox()
            {
                InitializeComponent();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// The two bits are cleared each time a handle is created, so the setting only takes
            /// effect through handle creation.
            /// </summary>
            protected override CreateParams CreateParams
            {
                get
                {
                    CreateParams cp = base.CreateParams;
                    if (!mShowScroll)
                        cp.Style &= ~0x00200000;
                    if (!mShowScroll)
                        cp.Style &= ~0x00100000;
                    return cp;
                }
            }

            [DefaultValue(false)]
            public bool ShowScrollbar
            {
                get { return mShowScroll; }
                // Style bits are read only when the handle is created, hence the RecreateHandle
                // call. Reading Handle here creates the handle if it does not exist yet.
                set
                {
                    if (value == mShowScroll)
                        return;
                    mShowScroll = value;
                    if (Handle != IntPtr.Zero)
                        RecreateHandle();
                }
            }

            /// <summary>
            /// Creates the container that Dispose releases.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
            }
        }
    }
}
