/*
 * Frame around a status display: the eight StatusWndBorder0V02-7V02 pieces clockwise from the
 * top-left corner (corner, top, corner, right, corner, bottom, corner, left), scaled by
 * BorderRatio. Inside the frame it shows BackColor, or black once EnablePaintBackground(true) was
 * called, matching the black status labels laid over it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    public class StatusWndDecorationV02 : UserControl
    {
        private float           m_fBorderRatio          = 1.0f;
        private bool            m_bPaintBackground      = false;
        private Image[]         m_aBorder;

        public StatusWndDecorationV02()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // StatusWndDecorationV02
            // 
            this.Name = "StatusWndDecorationV02";
            this.Size = new Size(160, 48);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Scale of the frame pieces, 1 for their own size.
        /// </summary>
        [DefaultValue(1.0f)]
        public float BorderRatio
        {
            get { return m_fBorderRatio; }
            set { m_fBorderRatio = value; Invalidate(); }
        }

        /// <summary>
        /// Paints the inside black (true) or in BackColor (false).
        /// </summary>
        public void EnablePaintBackground(bool bEnable)
        {
            m_bPaintBackground = bEnable;
            Invalidate();
        }

        /// <summary>
        /// Resource name of frame piece n (0 to 7).
        /// </summary>
        protected virtual string GetBorderName(int n)
        {
            return "StatusWndBorder" + n + "V02";
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_aBorder == null)
            {
                m_aBorder = new Image[8];
                for (int i = 0; i < 8; i++)
                    m_aBorder[i] = (Image)Properties.Resources.ResourceManager.GetObject(GetBorderName(i), Properties.Resources.Culture);
            }
            e.Graphics.Clear(m_bPaintBackground ? Color.Black : this.BackColor);
            VstButtonV04.DrawEdges(e.Graphics, this.ClientRectangle, m_aBorder, m_fBorderRatio);
        }
    }
}
