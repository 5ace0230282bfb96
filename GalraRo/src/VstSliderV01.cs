/*
 * Skinned horizontal slider: a track (SliderTrackLineLeft, SliderTrackLine stretched,
 * SliderTrackLineRight) with the SliderGrip image at the value, in a 28 pixel high row. Below it,
 * TickMode draws a tick at every tenth of the range and ShowCaption writes the value (with a
 * percent sign if ShowCaptionPercentSign). Value is always kept within Minimum..Maximum (0..100 by
 * default). Dragging raises Scrolling at each step and ValueChanged when the mouse is released on
 * a new value; setting Value from code raises ValueChanged when it changes. Both carry the value
 * in nParam1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRoDefines;

namespace GalraRo
{
    /// <summary>
    /// The track, the grip and the mouse drag all share one mapping: the grip's centre moves
    /// between half a grip width from each edge. ValueToX and XToValue convert along that span.
    /// </summary>
    public class VstSliderV01 : UserControl
    {
        /// <summary>
        /// Height of the row that the track and grip are centred in. Ticks and the caption are
        /// drawn below it, in the control's extra height.
        /// </summary>
        private const int       TRACK_HEIGHT            = 28;
        private const int       TICK_HEIGHT             = 5;
        private const int       TICK_COUNT              = 10;
        /// <summary>
        /// Indices into m_aImages; the disabled look of each image sits 4 places later.
        /// </summary>
        private const int       IMG_GRIP                = 0;
        private const int       IMG_LEFT                = 1;
        private const int       IMG_LINE                = 2;
        private const int       IMG_RIGHT               = 3;

        private int             m_nValue                = 0;
        private int             m_nMinimum              = 0;
        private int             m_nMaximum              = 100;
        private bool            m_bTickMode             = false;
        private bool            m_bShowCaption          = false;
        private bool            m_bShowCaptionPercent   = false;
        private bool            m_bDragging             = false;
        /// <summary>
        /// Value when the drag began. Mouse up compares against it to decide whether ValueChanged
        /// is due.
        /// </summary>
        private int             m_nDragStartValue       = 0;

        /// <summary>
        /// Grip, track left, track line and track right images, enabled then disabled; loaded
        /// once.
        /// </summary>
        private static Image[]  m_aImages;

        public event GarneNix.SimpleEventHandler ValueChanged;
        public event GarneNix.SimpleEventHandler Scrolling;

        public VstSliderV01()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VstSliderV01
            // 
            this.BackColor = SkinColor.Bkg;
            this.ForeColor = SkinColor.Text;
            this.MaximumSize = new Size(9999, 9999);
            this.MinimumSize = new Size(18, 28);
            this.Name = "VstSliderV01";
            this.Size = new Size(150, 28);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Clamped to Minimum..Maximum; a change raises ValueChanged.
        /// </summary>
        [DefaultValue(0)]
        public int Value
        {
            get { return m_nValue; }
            set
            {
                // SetValue returns true only when the clamped value differs, so setting an equal
                // or out-of-range value that clamps to the current one raises nothing.
                if (SetValue(value))
                    OnValueChanged(new GarneNix.SimpleEventArgs(m_nValue, 0));
            }
        }

        [DefaultValue(0)]
        public int Minimum
        {
            get { return m_nMinimum; }
            set
            {
                // Maximum is raised to meet a larger Minimum. Going through the Value setter
                // re-clamps and raises ValueChanged if the clamp moved the value. Invalidate is
                // still needed because the grip position changes with the range.
                m_nMinimum = value;
                if (m_nMaximum < m_nMinimum) m_nMaximum = m_nMinimum;
                this.Value = m_nValue;
                Invalidate();
            }
        }

        [DefaultValue(100)]
        public int Maximum
        {
            get { return m_nMaximum; }
            set
            {
                // Mirror of Minimum: Minimum is lowered, Value is re-clamped, and the track is
                // redrawn.
                m_nMaximum = value;
                if (m_nMinimum > m_nMaximum) m_nMinimum = m_nMaximum;
                this.Value = m_nValue;
                Invalidate();
            }
        }

        [DefaultValue(false)]
        public bool TickMode
        {
            get { return m_bTickMode; }
            set { m_bTickMode = value; Invalidate(); }
        }

        [DefaultValue(false)]
        public bool ShowCaption
        {
            get { return m_bShowCaption; }
            set { m_bShowCaption = value; Invalidate(); }
        }

        [DefaultValue(false)]
        public bool ShowCaptionPercentSign
        {
            get { return m_bShowCaptionPercent; }
            set { m_bShowCaptionPercent = value; Invalidate(); }
        }

        protected virtual void OnValueChanged(GarneNix.SimpleEventArgs e)
        {
            if (ValueChanged != null) ValueChanged(this, e);
        }

        protected virtual void OnScrolling(GarneNix.SimpleEventArgs e)
        {
            if (Scrolling != null) Scrolling(this, e);
        }

        /// <summary>
        /// Stores the clamped value; returns true when it changed.
        /// </summary>
        private bool SetValue(int nValue)
        {
            // Clamping Minimum last means Minimum wins if the bounds ever crossed.
            nValue = Math.Max(m_nMinimum, Math.Min(m_nMaximum, nValue));
            if (nValue == m_nValue)
                return false;
            m_nValue = nValue;
            Invalidate();
            return true;
        }

        /// <summary>
        /// One of the IMG_ images in the look of the current Enabled state.
        /// </summary>
        private Image GetImage(int nImage)
        {
            // Static, so the eight images are loaded once and shared by every slider.
            if (m_aImages == null)
            {
                m_aImages = new Image[] {
                    Properties.Resources.SliderGrip, Properties.Resources.SliderTrackLineLeft, Properties.Resources.SliderTrackLine, Properties.Resources.SliderTrackLineRight,
                    Properties.Resources.SliderGripDisabled, Properties.Resources.SliderTrackLineLeftDisabled, Properties.Resources.SliderTrackLineDisabled, Properties.Resources.SliderTrackLineRightDisabled };
            }
            // The disabled images follow the four enabled ones, hence the offset of 4.
            return m_aImages[this.Enabled ? nImage : nImage + 4];
        }

        /// <summary>
        /// Left and right x of the grip centre's travel.
        /// </summary>
        private void GetTravel(out int nLeft, out int nRight)
        {
            // Example: with a grip 12 wide and Width 150, the centre travels from 6 to 143. For a
            // narrow control, nRight is held at nLeft so the span is never negative.
            int nHalfGrip = GetImage(IMG_GRIP).Width / 2;
            nLeft = nHalfGrip;
            nRight = Math.Max(nLeft, this.Width - 1 - nHalfGrip);
        }

        private int ValueToX(int nValue)
        {
            int nLeft, nRight;
            GetTravel(out nLeft, out nRight);
            if (m_nMaximum == m_nMinimum)
                return nLeft;
            // Example: travel 6..143, range 0..100, value 50 gives 6 + 50 × 137 / 100 = 74. The
            // long cast guards the product against overflow.
            return nLeft + (int)((long)(nValue - m_nMinimum) * (nRight - nLeft) / (m_nMaximum - m_nMinimum));
        }

        private int XToValue(int nX)
        {
            int nLeft, nRight;
            GetTravel(out nLeft, out nRight);
            // A zero-width travel maps every x to Minimum, avoiding a division by zero.
            if (nRight == nLeft)
                return m_nMinimum;
            double fRatio = (double)(nX - nLeft) / (nRight - nLeft);
            // Inverse of ValueToX with rounding: x 74 gives 68 / 137 × 100 ≈ 49.6, which rounds to
            // 50. Points past either end give out-of-range values that SetValue clamps.
            return m_nMinimum + (int)Math.Round(fRatio * (m_nMaximum - m_nMinimum));
        }

        private void DragTo(int nX)
        {
            // Scrolling is raised only for steps that actually change the value.
            if (SetValue(XToValue(nX)))
                OnScrolling(new GarneNix.SimpleEventArgs(m_nValue, 0));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            m_bDragging = true;
            m_nDragStartValue = m_nValue;
            // Capture keeps mouse moves and the release coming while the pointer is outside the
            // control. The press itself jumps the grip to the pointer.
            this.Capture = true;
            DragTo(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_bDragging)
                DragTo(e.X);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!m_bDragging)
                return;
            m_bDragging = false;
            this.Capture = false;
            // A drag that ends on its starting value raises no ValueChanged, even if intermediate
            // steps raised Scrolling.
            if (m_nValue != m_nDragStartValue)
                OnValueChanged(new GarneNix.SimpleEventArgs(m_nValue, 0));
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Every image and colour depends on Enabled, so a state change must repaint.
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(this.BackColor);
            bool bEnabled = this.Enabled;

            // track
            Image oLeft = GetImage(IMG_LEFT);
            Image oLine = GetImage(IMG_LINE);
            Image oRight = GetImage(IMG_RIGHT);
            int nTrackTop = (TRACK_HEIGHT - oLine.Height) / 2;
            g.DrawImage(oLeft, 0, nTrackTop, oLeft.Width, oLeft.Height);
            // The line image is stretched between the two end caps; the width is held at 0 or more
            // for very narrow controls.
            g.DrawImage(oLine, new Rectangle(oLeft.Width, nTrackTop, Math.Max(0, this.Width - oLeft.Width - oRight.Width), oLine.Height));
            g.DrawImage(oRight, this.Width - oRight.Width, nTrackTop, oRight.Width, oRight.Height);

            // ticks
            Color oText = bEnabled ? this.ForeColor : SkinColor.TextDisabled;
            // Anything drawn below starts under the track, and the ticks push the caption a
            // further TICK_HEIGHT down.
            int nTop = TRACK_HEIGHT;
            if (m_bTickMode)
            {
                int nLeft, nRight;
                GetTravel(out nLeft, out nRight);
                using (Pen oPen = new Pen(bEnabled ? SkinColor.Underline : SkinColor.UnderlineDisabled))
                {
                    for (int i = 0; i <= TICK_COUNT; i++)
                    {
                        // The TICK_COUNT + 1 ticks include both ends. Example: travel 6..143, tick
                        // 5 is at 6 + 137 × 5 / 10 = 74, under the grip for value 50.
                        int nX = nLeft + (nRight - nLeft) * i / TICK_COUNT;
                        g.DrawLine(oPen, nX, nTop, nX, nTop + TICK_HEIGHT - 1);
                    }
                }
                nTop += TICK_HEIGHT;
            }

            // grip
            Image oGrip = GetImage(IMG_GRIP);
            int nGripX = ValueToX(m_nValue);
            // The grip image is centred on the mapped x and vertically within the track row.
            g.DrawImage(oGrip, nGripX - oGrip.Width / 2, (TRACK_HEIGHT - oGrip.Height) / 2, oGrip.Width, oGrip.Height);

            // caption, centred under the grip
            if (m_bShowCaption)
            {
                string sCaption = m_nValue.ToString() + (m_bShowCaptionPercent ? "%" : "");
                Size szText = TextRenderer.MeasureText(g, sCaption, this.Font);
                // The caption is centred on the grip but kept inside the control. If the text is
                // wider than the control, the outer 0 wins and it starts at the left edge.
                int nX = Math.Max(0, Math.Min(this.Width - szText.Width, nGripX - szText.Width / 2));
                TextRenderer.DrawText(g, sCaption, this.Font, new Point(nX, nTop), oText, this.BackColor);
            }
        }
    }
}
