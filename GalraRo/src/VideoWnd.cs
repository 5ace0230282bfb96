/*
 * Video surface: a plain window that the native renderer paints into (GetHwnd), and that turns
 * mouse input into the video gestures. A left drag beyond the system drag size either draws a
 * selection rectangle (when selection is on, and with Ctrl held while mouse PTZ is also on) or
 * steers the camera (mouse PTZ: begin at the press point, move, done at release); a left press
 * and release without a drag is a click. The wheel zooms under mouse PTZ, a right click is passed
 * on, and so are the raw mouse down, move and up. Positions are client pixels, with nWidth and
 * nHeight the surface size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GarneNix;
using GalraRoDefines;

namespace GalraRo
{
    public class VideoWnd : Control
    {
        private enum DragMode
        {
            None,
            Selection,
            Ptz
        }

        private bool            m_bMousePtz             = false;
        private bool            m_bSelectionRect        = false;
        private bool            m_bLeftDown             = false;
        private Point           m_oDownPoint            = Point.Empty;
        private Rectangle       m_oSelectionRect        = Rectangle.Empty;
        private DragMode        m_nDragMode             = DragMode.None;

        public event SimpleEventHandler SelectionRectBegin;
        public event PositionEventHandler SelectionRectDone;
        public event PositionEventHandler VideoWndRightClick;
        public event PositionEventHandler VideoWndMouseDown;
        public event PositionEventHandler VideoWndMouseMove;
        public event PositionEventHandler VideoWndMouseUp;
        public event PositionEventHandler MousePtzBegin;
        public event PositionEventHandler MousePtzMove;
        public event PositionEventHandler MousePtzDone;
        /// <summary>
        /// nParam1 is the wheel delta (120 per notch, negative towards the user).
        /// </summary>
        public event SimpleEventHandler MousePtzWheel;
        /// <summary>
        /// A left press and release without a drag; for the windows that host the surface.
        /// </summary>
        internal event PositionEventHandler VideoWndClick;

        public VideoWnd()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VideoWnd
            // 
            this.BackColor = Color.Black;
            this.Name = "VideoWnd";
            this.Size = new Size(320, 240);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Native handle of the surface, for the renderer to draw into.
        /// </summary>
        public IntPtr GetHwnd()
        {
            return this.Handle;
        }

        /// <summary>
        /// 0 arrow, 1 hand, 2 cross hair, 3 drawing pointer; other codes give the arrow.
        /// </summary>
        public void SelectMouseCursor(int nCursor)
        {
            switch (nCursor)
            {
                case 1: this.Cursor = Cursors.Hand; break;
                case 2: this.Cursor = Cursors.Cross; break;
                case 3: this.Cursor = Cursors.UpArrow; break;
                default: this.Cursor = Cursors.Default; break;
            }
        }

        public void EnableMousePtz(bool bEnable)
        {
            m_bMousePtz = bEnable;
        }

        public void EnableSelectionRect(bool bEnable)
        {
            m_bSelectionRect = bEnable;
        }

        private PositionEventArgs Position(Point oPoint)
        {
            return new PositionEventArgs(0, 0, oPoint.X, oPoint.Y, 0, 0, this.Width, this.Height);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (VideoWndMouseDown != null) VideoWndMouseDown(this, Position(e.Location));
            if (e.Button == MouseButtons.Left)
            {
                m_bLeftDown = true;
                m_oDownPoint = e.Location;
                m_nDragMode = DragMode.None;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (VideoWndMouseMove != null) VideoWndMouseMove(this, Position(e.Location));
            if (!m_bLeftDown)
                return;

            if (m_nDragMode == DragMode.None)
            {
                Size szDrag = SystemInformation.DragSize;
                if (Math.Abs(e.X - m_oDownPoint.X) <= szDrag.Width / 2 && Math.Abs(e.Y - m_oDownPoint.Y) <= szDrag.Height / 2)
                    return;

                if (m_bSelectionRect && (!m_bMousePtz || (Control.ModifierKeys & Keys.Control) != 0))
                {
                    m_nDragMode = DragMode.Selection;
                    if (SelectionRectBegin != null) SelectionRectBegin(this, new SimpleEventArgs(0, 0));
                }
                else if (m_bMousePtz)
                {
                    m_nDragMode = DragMode.Ptz;
                    if (MousePtzBegin != null) MousePtzBegin(this, Position(m_oDownPoint));
                }
                else
                    return;
            }

            if (m_nDragMode == DragMode.Selection)
            {
                m_oSelectionRect = GetSelectionRect(e.Location);
                Invalidate();
            }
            else if (m_nDragMode == DragMode.Ptz && MousePtzMove != null)
            {
                MousePtzMove(this, new PositionEventArgs(0, 0, e.X, e.Y, m_oDownPoint.X, m_oDownPoint.Y, this.Width, this.Height));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (VideoWndMouseUp != null) VideoWndMouseUp(this, Position(e.Location));

            if (e.Button == MouseButtons.Left && m_bLeftDown)
            {
                m_bLeftDown = false;
                if (m_nDragMode == DragMode.Selection)
                {
                    Rectangle r = GetSelectionRect(e.Location);
                    m_oSelectionRect = Rectangle.Empty;
                    Invalidate();
                    if (SelectionRectDone != null) SelectionRectDone(this, new PositionEventArgs(0, 0, r.Left, r.Top, r.Right, r.Bottom, this.Width, this.Height));
                }
                else if (m_nDragMode == DragMode.Ptz)
                {
                    if (MousePtzDone != null) MousePtzDone(this, Position(e.Location));
                }
                else if (VideoWndClick != null)
                    VideoWndClick(this, Position(e.Location));
                m_nDragMode = DragMode.None;
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (VideoWndRightClick != null) VideoWndRightClick(this, Position(e.Location));
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (m_bMousePtz && MousePtzWheel != null)
                MousePtzWheel(this, new SimpleEventArgs(e.Delta, 0));
        }

        /// <summary>
        /// Rectangle from the press point to oPoint, kept inside the surface.
        /// </summary>
        private Rectangle GetSelectionRect(Point oPoint)
        {
            int nX = Math.Max(0, Math.Min(this.Width, oPoint.X));
            int nY = Math.Max(0, Math.Min(this.Height, oPoint.Y));
            return Rectangle.FromLTRB(Math.Min(nX, m_oDownPoint.X), Math.Min(nY, m_oDownPoint.Y), Math.Max(nX, m_oDownPoint.X), Math.Max(nY, m_oDownPoint.Y));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_nDragMode == DragMode.Selection && m_oSelectionRect.Width > 0 && m_oSelectionRect.Height > 0)
            {
                using (Pen oPen = new Pen(SkinColor.Highlight()))
                    e.Graphics.DrawRectangle(oPen, m_oSelectionRect.X, m_oSelectionRect.Y, m_oSelectionRect.Width - 1, m_oSelectionRect.Height - 1);
            }
        }
    }
}
