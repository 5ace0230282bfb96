/*
 * Frame around a video window, black inside. ThicknessStyle picks the frame: kVstBorderNormal (0)
 * draws the VideoWndMedBorder0-3 edges (top, right, bottom, left) stretched along each side; any
 * other style draws the thicker eight-piece VideoWndBigBorder0-7 frame (corner, top, corner,
 * right, corner, bottom, corner, left, clockwise from the top-left).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    public class VideoWndDecoration : UserControl
    {
        /// <summary>
        /// ThicknessStyle codes.
        /// </summary>
        public static class ThicknessStyles
        {
            public const int kVstBorderNormal = 0;
        }

        private int             m_nThicknessStyle       = ThicknessStyles.kVstBorderNormal;

        public VideoWndDecoration()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VideoWndDecoration
            // 
            this.BackColor = Color.Black;
            this.Name = "VideoWndDecoration";
            this.Size = new Size(352, 288);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One of the ThicknessStyles codes.
        /// </summary>
        [DefaultValue(0)]
        public int ThicknessStyle
        {
            get { return m_nThicknessStyle; }
            set { m_nThicknessStyle = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image[] aPieces;
            if (m_nThicknessStyle == ThicknessStyles.kVstBorderNormal)
            {
                aPieces = new Image[] { null, Properties.Resources.VideoWndMedBorder0, null, Properties.Resources.VideoWndMedBorder1,
                                        null, Properties.Resources.VideoWndMedBorder2, null, Properties.Resources.VideoWndMedBorder3 };
            }
            else
            {
                aPieces = new Image[] { Properties.Resources.VideoWndBigBorder0, Properties.Resources.VideoWndBigBorder1, Properties.Resources.VideoWndBigBorder2, Properties.Resources.VideoWndBigBorder3,
                                        Properties.Resources.VideoWndBigBorder4, Properties.Resources.VideoWndBigBorder5, Properties.Resources.VideoWndBigBorder6, Properties.Resources.VideoWndBigBorder7 };
            }
            e.Graphics.Clear(this.BackColor);
            VstButtonV04.DrawEdges(e.Graphics, this.ClientRectangle, aPieces, 1.0f);
            foreach (Image oPiece in aPieces)
            {
                if (oPiece != null)
                    oPiece.Dispose();
            }
        }
    }
}
