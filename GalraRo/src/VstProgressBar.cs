/*
 * Skinned progress bar: a thin frame in the skin's underline colour, filled from the left in
 * ProgressBarColor in proportion to Value within Minimum..Maximum. Value is clamped to the range.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRoDefines;

namespace GalraRo
{
    public class VstProgressBar : UserControl
    {
        private int             m_nMinimum              = 0;
        private int             m_nMaximum              = 100;
        private int             m_nValue                = 0;
        private Color           m_oProgressBarColor     = SkinColor.Highlight();

        public VstProgressBar()
        {
            // ResizeRedraw repaints on every resize, so the fill width follows the control's new
            // width.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VstProgressBar
            // 
            this.BackColor = SkinColor.Bkg;
            this.Name = "VstProgressBar";
            this.Size = new Size(150, 16);
            this.ResumeLayout(false);
        }

        [DefaultValue(0)]
        public int Minimum
        {
            get { return m_nMinimum; }
            // Raising Minimum above Maximum drags Maximum up with it; reassigning Value re-clamps
            // the current value into the new range and repaints.
            set { m_nMinimum = value; if (m_nMaximum < value) m_nMaximum = value; Value = m_nValue; }
        }

        [DefaultValue(100)]
        public int Maximum
        {
            get { return m_nMaximum; }
            // Lowering Maximum below Minimum pulls Minimum down, then Value is re-clamped the same
            // way.
            set { m_nMaximum = value; if (m_nMinimum > value) m_nMinimum = value; Value = m_nValue; }
        }

        /// <summary>
        /// Clamped to Minimum..Maximum.
        /// </summary>
        [DefaultValue(0)]
        public int Value
        {
            get { return m_nValue; }
            // With a range of 0..100, 150 becomes 100 and -5 becomes 0.
            set { m_nValue = Math.Max(m_nMinimum, Math.Min(m_nMaximum, value)); Invalidate(); }
        }

        public Color ProgressBarColor
        {
            get { return m_oProgressBarColor; }
            set { m_oProgressBarColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(this.BackColor);
            // The inner area leaves a one-pixel margin for the frame; Math.Max keeps it from going
            // negative when the control is under two pixels.
            Rectangle rectInner = new Rectangle(1, 1, Math.Max(0, this.Width - 2), Math.Max(0, this.Height - 2));
            // An empty range, with Maximum equal to Minimum, draws no fill and so never divides by
            // zero.
            if (m_nMaximum > m_nMinimum)
            {
                // Multiplying in long avoids int overflow; for example, width 148 and value 25 of
                // 0..100 give 148*25/100 = 37 pixels.
                int nFill = (int)((long)rectInner.Width * (m_nValue - m_nMinimum) / (m_nMaximum - m_nMinimum));
                using (Brush oBrush = new SolidBrush(m_oProgressBarColor))
                    g.FillRectangle(oBrush, rectInner.Left, rectInner.Top, nFill, rectInner.Height);
            }
            using (Pen oPen = new Pen(SkinColor.Underline))
                g.DrawRectangle(oPen, 0, 0, this.Width - 1, this.Height - 1);
        }
    }
}
