/*
 * Title strip at the top of a dialog: the caption (Text) at the left when TitleVisible, and a
 * small black video window at the right edge (4:3, the strip's height less a margin) when
 * VideoVisible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRoDefines;

namespace GalraRo
{
    /// <summary>
    /// The caption is drawn in OnPaint rather than by a child label. The video window is a child
    /// Panel whose bounds are kept in step by LayoutVideo.
    /// </summary>
    public class HeaderBeam : UserControl
    {
        private const int       MARGIN                  = 3;
        private const int       TITLE_LEFT              = 10;

        private bool            m_bTitleVisible         = true;
        private bool            m_bVideoVisible         = false;
        private Panel           m_oVideoPanel;

        public HeaderBeam()
        {
            // UserPaint with AllPaintingInWmPaint leaves all drawing to OnPaint. ResizeRedraw
            // repaints the whole strip on resize, so the ellipsis of the title is recomputed.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            InitializeComponent();
            // Must come after InitializeComponent, which creates m_oVideoPanel; called earlier it
            // would hit a null panel. At 400x47 the panel is 54x41 at x = 343.
            LayoutVideo();
        }

        private void InitializeComponent()
        {
            this.m_oVideoPanel = new Panel();
            this.SuspendLayout();
            // 
            // m_oVideoPanel
            // 
            this.m_oVideoPanel.BackColor = Color.Black;
            this.m_oVideoPanel.Name = "m_oVideoPanel";
            this.m_oVideoPanel.Visible = false;
            // 
            // HeaderBeam
            // 
            this.BackColor = Color.FromArgb(88, 88, 88);
            this.Controls.Add(this.m_oVideoPanel);
            this.ForeColor = SkinColor.Text;
            this.Name = "HeaderBeam";
            this.Size = new Size(400, 47);
            this.ResumeLayout(false);
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            // The caption is painted, not held by a control, so a repaint has to be requested.
            set { base.Text = value; Invalidate(); }
        }

        [DefaultValue(true)]
        public bool TitleVisible
        {
            get { return m_bTitleVisible; }
            set { m_bTitleVisible = value; Invalidate(); }
        }

        [DefaultValue(false)]
        public bool VideoVisible
        {
            get { return m_bVideoVisible; }
            // The panel is a child control, so showing it needs no Invalidate of the strip.
            set { m_bVideoVisible = value; m_oVideoPanel.Visible = value; }
        }

        private void LayoutVideo()
        {
            // Math.Max keeps the height at 0 for strips under 6 pixels tall. The width uses
            // integer division: a height of 41 gives 164 / 3 = 54.
            int nHeight = Math.Max(0, this.Height - 2 * MARGIN);
            int nWidth = nHeight * 4 / 3;
            m_oVideoPanel.Bounds = new Rectangle(this.Width - MARGIN - nWidth, MARGIN, nWidth, nHeight);
        }

        protected override void OnResize(EventArgs e)
        {
            // The panel is placed before base.OnResize, so Resize handlers already see the new
            // bounds.
            LayoutVideo();
            base.OnResize(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // With AllPaintingInWmPaint the background is not erased separately, so Clear has to
            // paint it.
            e.Graphics.Clear(this.BackColor);
            if (m_bTitleVisible)
            {
                Rectangle rectTitle = new Rectangle(TITLE_LEFT, 0, Math.Max(0, this.Width - TITLE_LEFT), this.Height);
                TextRenderer.DrawText(e.Graphics, this.Text, this.Font, rectTitle, this.ForeColor, this.BackColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
