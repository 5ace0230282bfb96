/*
 * Skinned scroll bar, 19 pixels thick, vertical or horizontal. Value runs from Minimum to Maximum,
 * where Maximum is the largest first visible position (count minus page), not the WinForms maximum.
 * ViewPortMax is the page size and sets the thumb length; LargeChange is the step of a click in the
 * track and an arrow click steps by one. Scroll is raised with the new Value in nParam1 after a user
 * action only, never when Value is set by code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRoDefines;
using GarneNix;

namespace GalraRo
{
    /// <summary>
    /// Geometry is recomputed from the client size on every use: an arrow at each end, the track
    /// between them, and the thumb inside the track. A left press picks a part by position. The
    /// arrows and the track start an auto-repeat, while the thumb starts a drag that maps the
    /// pointer back to a Value.
    /// </summary>
    public class VstScrollbarV01 : UserControl
    {
        /// <summary>
        /// Caps the arrow length and gives the default width; the thumb and arrows span the full
        /// client thickness, whatever it is.
        /// </summary>
        private const int       BAR_THICKNESS           = 19;
        /// <summary>
        /// Floor for the thumb length. ThumbLength then caps it at the track length, so a track
        /// shorter than this gives a thumb exactly as long as the track.
        /// </summary>
        private const int       MIN_THUMB_LENGTH        = 10;
        /// <summary>
        /// WM_MOUSEACTIVATE is the message Windows sends before a click activates a window.
        /// Answering MA_NOACTIVATE lets the click through without activating the window.
        /// </summary>
        private const int       WM_MOUSEACTIVATE        = 0x0021;
        private const int       MA_NOACTIVATE           = 3;

        private int             m_nMinimum              = 0;
        private int             m_nMaximum              = 100;
        private int             m_nValue                = 0;
        private int             m_nViewPortMax          = 10;
        private int             m_nLargeChange          = 10;
        private bool            m_bAutoViewPort         = true;
        private bool            m_bAutoLargeChange      = true;
        private bool            m_bPreventActivate      = false;
        private ScrollBarOrientation m_nOrientation     = ScrollBarOrientation.Vertical;

        /// <summary>
        /// Set by a press on an arrow or in the track, not only on an arrow, and cleared on mouse
        /// up. The timer stops itself on its next tick once this is false.
        /// </summary>
        private bool            m_bArrowPressed         = false;
        private bool            m_bThumbDragging        = false;
        /// <summary>
        /// Distance from the thumb's start to the point where it was grabbed, so the thumb does not
        /// jump to the pointer when a drag begins.
        /// </summary>
        private int             m_nDragOffset           = 0;
        private Timer           m_oRepeatTimer;
        /// <summary>
        /// Signed step added on each repeat: ±1 for arrows and ±LargeChange for the track.
        /// </summary>
        private int             m_nRepeatStep           = 0;

        /// <summary>
        /// `new` hides the Scroll event that UserControl inherits, so handlers get a
        /// SimpleEventArgs carrying the Value instead.
        /// </summary>
        public new event SimpleEventHandler Scroll;
        public event EventHandler ScrollMouseLeave;

        public VstScrollbarV01()
        {
            // ResizeRedraw is needed because arrow, track and thumb sizes all derive from the
            // client size.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_oRepeatTimer = new Timer();
            this.SuspendLayout();
            // 
            // m_oRepeatTimer
            // 
            this.m_oRepeatTimer.Interval = 80;
            this.m_oRepeatTimer.Tick += new EventHandler(this.m_oRepeatTimer_Tick);
            // 
            // VstScrollbarV01
            // 
            this.BackColor = SkinColor.Bkg;
            this.Name = "VstScrollbarV01";
            this.Size = new Size(BAR_THICKNESS, 133);
            this.ResumeLayout(false);
        }

        [DefaultValue(0), Category("Behavior")]
        public int Minimum
        {
            get { return m_nMinimum; }
            set
            {
                m_nMinimum = value;
                // Maximum is pulled up to a new larger Minimum, then Value is re-clamped without
                // raising Scroll.
                if (m_nMaximum < m_nMinimum) m_nMaximum = m_nMinimum;
                SetValueInternal(m_nValue, false);
            }
        }

        /// <summary>
        /// Largest Value, i.e. the first visible position of the last page.
        /// </summary>
        [DefaultValue(100), Category("Behavior")]
        public int Maximum
        {
            get { return m_nMaximum; }
            set
            {
                m_nMaximum = value;
                // Symmetric with Minimum: Minimum is pulled down, and Value is re-clamped
                // silently.
                if (m_nMinimum > m_nMaximum) m_nMinimum = m_nMaximum;
                SetValueInternal(m_nValue, false);
            }
        }

        [DefaultValue(0), Category("Behavior")]
        public int Value
        {
            get { return m_nValue; }
            set { SetValueInternal(value, false); }
        }

        /// <summary>
        /// Page size; the thumb covers ViewPortMax out of (range + ViewPortMax).
        /// </summary>
        [DefaultValue(10), Category("Behavior")]
        public int ViewPortMax
        {
            get { return m_nViewPortMax; }
            set
            {
                // The page is kept at least 1. With AutoLargeChange on, LargeChange follows it.
                m_nViewPortMax = Math.Max(1, value);
                if (m_bAutoLargeChange) m_nLargeChange = m_nViewPortMax;
                Invalidate();
            }
        }

        [DefaultValue(10), Category("Behavior")]
        public int LargeChange
        {
            get { return m_nLargeChange; }
            set { m_nLargeChange = Math.Max(1, value); }
        }

        /// <summary>
        /// When set, the thumb has the same length whatever ViewPortMax is.
        /// </summary>
        [DefaultValue(true), Category("Behavior")]
        public bool AutoViewPort
        {
            get { return m_bAutoViewPort; }
            set { m_bAutoViewPort = value; Invalidate(); }
        }

        /// <summary>
        /// When set, LargeChange follows ViewPortMax.
        /// </summary>
        [DefaultValue(true), Category("Behavior")]
        public bool AutoLargeChange
        {
            get { return m_bAutoLargeChange; }
            set { m_bAutoLargeChange = value; if (value) m_nLargeChange = m_nViewPortMax; }
        }

        [DefaultValue(ScrollBarOrientation.Vertical), Category("Appearance")]
        public ScrollBarOrientation Orientation
        {
            get { return m_nOrientation; }
            set { m_nOrientation = value; Invalidate(); }
        }

        /// <summary>
        /// Clicks on the bar leave the active window active (used inside drop-down forms).
        /// </summary>
        public void PreventActivate(bool bPrevent)
        {
            m_bPreventActivate = bPrevent;
        }

        protected override void WndProc(ref Message m)
        {
            if (m_bPreventActivate && m.Msg == WM_MOUSEACTIVATE)
            {
                // Only while PreventActivate(true) is in force; all other messages take the normal
                // path.
                m.Result = (IntPtr)MA_NOACTIVATE;
                return;
            }
            base.WndProc(ref m);
        }

        private bool IsVertical
        {
            get { return m_nOrientation == ScrollBarOrientation.Vertical; }
        }

        private int Length
        {
            get { return IsVertical ? this.ClientSize.Height : this.ClientSize.Width; }
        }

        private int ArrowLength
        {
            // Short bars split their length between the arrows. For example, a Length of 30 gives
            // 15 per arrow and a TrackLength of 0.
            get { return Math.Min(BAR_THICKNESS, Length / 2); }
        }

        private int TrackLength
        {
            get { return Math.Max(0, Length - 2 * ArrowLength); }
        }

        private int ThumbLength
        {
            get
            {
                // Example: Length 133 gives a track of 133 − 38 = 95. With AutoViewPort the thumb
                // is 95 / 4 = 23. Otherwise, with range 90 and page 10, it is 95 × 10 / 100 = 9,
                // raised to 10.
                int nRange = m_nMaximum - m_nMinimum;
                int nTrack = TrackLength;
                int nThumb;
                if (m_bAutoViewPort)
                    nThumb = nTrack / 4;
                else
                    nThumb = (int)((long)nTrack * m_nViewPortMax / Math.Max(1, nRange + m_nViewPortMax));
                nThumb = Math.Max(MIN_THUMB_LENGTH, nThumb);
                return Math.Min(nTrack, nThumb);
            }
        }

        /// <summary>
        /// Offset of the thumb from the start of the track.
        /// </summary>
        private int ThumbOffset
        {
            get
            {
                int nRange = m_nMaximum - m_nMinimum;
                // An empty range pins the thumb at the track start; this also avoids dividing by
                // zero.
                if (nRange <= 0) return 0;
                // Example: track 95, thumb 23 (72 pixels of travel), range 0..100, Value 45 gives
                // 72 × 45 / 100 = 32.
                return (int)((long)(TrackLength - ThumbLength) * (m_nValue - m_nMinimum) / nRange);
            }
        }

        /// <summary>
        /// Turns a start and length along the bar into a rectangle spanning the whole thickness, so
        /// the same code serves both orientations.
        /// </summary>
        private Rectangle PartRect(int nStart, int nLength)
        {
            if (IsVertical) return new Rectangle(0, nStart, this.ClientSize.Width, nLength);
            return new Rectangle(nStart, 0, nLength, this.ClientSize.Height);
        }

        private void SetValueInternal(int nValue, bool bRaise)
        {
            // The clamp means repeats past either end do nothing: Value does not change, so there
            // is no repaint and Scroll is not raised again.
            if (nValue < m_nMinimum) nValue = m_nMinimum;
            if (nValue > m_nMaximum) nValue = m_nMaximum;
            bool bChanged = (nValue != m_nValue);
            m_nValue = nValue;
            if (bChanged) Invalidate();
            if (bRaise && bChanged) OnScroll(new SimpleEventArgs(m_nValue, 0));
        }

        protected virtual void OnScroll(SimpleEventArgs e)
        {
            if (Scroll != null) Scroll(this, e);
        }

        protected virtual void OnScrollMouseLeave(EventArgs e)
        {
            if (ScrollMouseLeave != null) ScrollMouseLeave(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(SkinColor.Bkg);
            int nArrow = ArrowLength;
            Rectangle rectFirst = PartRect(0, nArrow);
            Rectangle rectLast = PartRect(Length - nArrow, nArrow);
            // A single down-arrow image is used for both ends. Each end draws its own copy,
            // rotated or flipped as needed: flipped for the top arrow, and turned 90° and 270° for
            // the left and right arrows.
            Image oArrow = this.Enabled ? Properties.Resources.ScrollBarArrowDown : Properties.Resources.ScrollBarArrowDownDisabled;
            using (Bitmap oLast = new Bitmap(oArrow))
            using (Bitmap oFirst = new Bitmap(oArrow))
            {
                if (IsVertical)
                    oFirst.RotateFlip(RotateFlipType.RotateNoneFlipY);
                else
                {
                    oFirst.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    oLast.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }
                g.DrawImage(oFirst, rectFirst);
                g.DrawImage(oLast, rectLast);
            }
            using (Pen oPen = new Pen(this.Enabled ? SkinColor.Underline : SkinColor.UnderlineDisabled))
            {
                // Width and height minus 1 because DrawRectangle's outline covers one pixel more
                // than the given size.
                g.DrawRectangle(oPen, rectFirst.X, rectFirst.Y, rectFirst.Width - 1, rectFirst.Height - 1);
                g.DrawRectangle(oPen, rectLast.X, rectLast.Y, rectLast.Width - 1, rectLast.Height - 1);
            }
            // No thumb is drawn when disabled or when there is nothing to scroll.
            if (this.Enabled && m_nMaximum > m_nMinimum)
            {
                Rectangle rectThumb = PartRect(nArrow + ThumbOffset, ThumbLength);
                // The thumb is narrowed by 3 pixels on each side across the bar, but keeps its
                // full length along it.
                rectThumb.Inflate(IsVertical ? -3 : 0, IsVertical ? 0 : -3);
                using (SolidBrush oBrush = new SolidBrush(m_bThumbDragging ? SkinColor.BtnDown : SkinColor.BtnHover))
                    g.FillRectangle(oBrush, rectThumb);
                Image oGrip = Properties.Resources.ScrollBarGrip;
                g.DrawImage(oGrip, rectThumb.Left + (rectThumb.Width - oGrip.Width) / 2, rectThumb.Top + (rectThumb.Height - oGrip.Height) / 2);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || !this.Enabled)
                return;

            // Hit order: first arrow, last arrow, track before the thumb, track after it, then the
            // thumb itself. Example: arrows 19, offset 32, thumb 23; a click at 40 lands on the
            // thumb (51 to 73 is the thumb).
            int nPos = IsVertical ? e.Y : e.X;
            int nArrow = ArrowLength;
            int nThumbStart = nArrow + ThumbOffset;
            if (nPos < nArrow)
                StartRepeat(-1);
            else if (nPos >= Length - nArrow)
                StartRepeat(1);
            else if (nPos < nThumbStart)
                StartRepeat(-m_nLargeChange);
            else if (nPos >= nThumbStart + ThumbLength)
                StartRepeat(m_nLargeChange);
            else
            {
                m_bThumbDragging = true;
                // Only the grab point is stored; Value changes only once the mouse moves.
                m_nDragOffset = nPos - nThumbStart;
                Invalidate();
            }
        }

        private void StartRepeat(int nStep)
        {
            m_bArrowPressed = true;
            m_nRepeatStep = nStep;
            // One step is taken at once, then 400 ms pass before steps repeat every 80 ms.
            SetValueInternal(m_nValue + nStep, true);
            m_oRepeatTimer.Interval = 400;
            m_oRepeatTimer.Start();
        }

        private void m_oRepeatTimer_Tick(object sender, EventArgs e)
        {
            m_oRepeatTimer.Interval = 80;
            if (m_bArrowPressed)
                SetValueInternal(m_nValue + m_nRepeatStep, true);
            else
                m_oRepeatTimer.Stop();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!m_bThumbDragging)
                return;
            // Travel ≤ 0 means the thumb fills the track, so there is nothing to drag and no
            // division by zero.
            int nTravel = TrackLength - ThumbLength;
            if (nTravel <= 0)
                return;
            int nPos = (IsVertical ? e.Y : e.X) - ArrowLength - m_nDragOffset;
            int nRange = m_nMaximum - m_nMinimum;
            // Example: travel 72, range 0..100, with the pointer putting the thumb start at 36
            // gives Round(36 × 100 / 72) = 50. Positions outside the track are clamped by
            // SetValueInternal.
            int nValue = m_nMinimum + (int)Math.Round((double)nPos * nRange / nTravel);
            SetValueInternal(nValue, true);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Any button release ends the repeat and the drag, not only the left one.
            m_bArrowPressed = false;
            m_oRepeatTimer.Stop();
            if (m_bThumbDragging)
            {
                m_bThumbDragging = false;
                Invalidate();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Each wheel event moves one unit whatever the size of Delta. A positive Delta, the
            // wheel turned away, lowers Value.
            SetValueInternal(m_nValue - Math.Sign(e.Delta), true);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            OnScrollMouseLeave(e);
        }
    }
}
