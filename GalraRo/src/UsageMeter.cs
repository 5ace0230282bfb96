/*
 * Vertical usage gauge: a black well filled from the bottom up to Percent (clamped to 0..100).
 * The fill is red from RedThreshold up, else yellow from YellowThreshold up, else green; a
 * threshold of -1 (any negative value) is switched off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    public class UsageMeter : Control
    {
        private static readonly Color COLOR_GREEN           = Color.FromArgb(34, 177, 76);
        private static readonly Color COLOR_YELLOW          = Color.FromArgb(255, 201, 14);
        private static readonly Color COLOR_RED             = Color.FromArgb(237, 28, 36);

        private int             m_nPercent              = 0;
        private int             m_nYellowThreshold      = -1;
        private int             m_nRedThreshold         = -1;

        public UsageMeter()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            InitializeComponent();
        }

        /// <summary>
        /// Adds the meter to the given container, which then disposes it.
        /// </summary>
        public UsageMeter(IContainer container) : this()
        {
            container.Add(this);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UsageMeter
            // 
            this.BackColor = Color.Black;
            this.Name = "UsageMeter";
            this.Size = new Size(11, 34);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Filled part, clamped to 0..100.
        /// </summary>
        [DefaultValue(0)]
        public int Percent
        {
            get { return m_nPercent; }
            set { m_nPercent = Math.Max(0, Math.Min(100, value)); Invalidate(); }
        }

        /// <summary>
        /// Percent from which the fill turns yellow; -1 for none.
        /// </summary>
        [DefaultValue(-1)]
        public int YellowThreshold
        {
            get { return m_nYellowThreshold; }
            set { m_nYellowThreshold = value; Invalidate(); }
        }

        /// <summary>
        /// Percent from which the fill turns red; -1 for none. Red wins over yellow.
        /// </summary>
        [DefaultValue(-1)]
        public int RedThreshold
        {
            get { return m_nRedThreshold; }
            set { m_nRedThreshold = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(this.BackColor);

            Color oFill = COLOR_GREEN;
            if (m_nRedThreshold >= 0 && m_nPercent >= m_nRedThreshold)
                oFill = COLOR_RED;
            else if (m_nYellowThreshold >= 0 && m_nPercent >= m_nYellowThreshold)
                oFill = COLOR_YELLOW;

            int nHeight = this.Height * m_nPercent / 100;
            using (Brush oBrush = new SolidBrush(oFill))
                g.FillRectangle(oBrush, 0, this.Height - nHeight, this.Width, nHeight);
        }
    }
}
