/*
 * Video window with a title strip inside a 2-pixel border: the border is drawn in the highlight
 * colour while SetFocusRect(true). Clicks on the border and on the title, left clicks on the video
 * and its other gestures are passed on as the nested *Event events. GetFittingSize gives the
 * largest size within a limit whose video surface keeps the aspect ratio, when it is enabled.
 * Camera type and mouse cursor take the VciCameraType codes (unknown arrow, PTZ hand, fixed cross).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarneNix;
using GalraRoDefines;
using VciBaseTypeLib100;

namespace GalraRo
{
    /// <summary>
    /// Builds on VideoTitleWnd by adding a BORDER-wide Padding frame around the title strip and
    /// video surface, and by raising each gesture again under its own *Event name with this window
    /// as sender. The base constructor runs first in C#, so m_oTitle and m_oVideoWnd already exist
    /// when this constructor wires their events.
    /// </summary>
    public class VideoTitleBorderWnd : VideoTitleWnd
    {
        /// <summary>
        /// Values are cast to and from the base class's int SelectionRectMode. The base setter
        /// passes on only whether the value is non-zero, so 0 turns the selection rectangle off and
        /// 1 turns it on.
        /// </summary>
        public enum DisplaySelectionRectMode
        {
            SelectionRectNoDraw = 0,
            SelectionRectAlwaysDraw = 1
        }

        public delegate void BorderClickHandler(object sender, MouseEventArgs e);
        public delegate void TitleClickHandler(object sender, MouseEventArgs e);
        public delegate void VideoWndClickHandler(object sender, PositionEventArgs e);
        public delegate void VideoWndRightClickHandler(object sender, PositionEventArgs e);
        public delegate void MousePtzBeginHandler(object sender, PositionEventArgs e);
        public delegate void MousePtzMoveHandler(object sender, PositionEventArgs e);
        public delegate void MousePtzDoneHandler(object sender, PositionEventArgs e);
        public delegate void MousePtzWheelHandler(object sender, SimpleEventArgs e);

        /// <summary>
        /// Used as both the Padding and the pen width, so the frame painted in OnPaint covers
        /// exactly the strip that the docked children leave free.
        /// </summary>
        private const int       BORDER                  = 2;

        private bool            m_bFocusRect            = false;
        private bool            m_bAspectRatio          = false;
        /// <summary>
        /// Width over height, used by GetFittingSize until SetAspectRatio replaces it.
        /// </summary>
        private float           m_fAspectRatio          = 4.0f / 3.0f;

        public event BorderClickHandler BorderClickEvent;
        public event TitleClickHandler TitleClickEvent;
        public event VideoWndClickHandler VideoWndClickEvent;
        public event VideoWndRightClickHandler VideoWndRightClickEvent;
        public event MousePtzBeginHandler MousePtzBeginEvent;
        public event MousePtzMoveHandler MousePtzMoveEvent;
        public event MousePtzDoneHandler MousePtzDoneEvent;
        public event MousePtzWheelHandler MousePtzWheelEvent;
        public event PositionEventHandler VideoWndMouseDown;
        public event PositionEventHandler VideoWndMouseMove;
        public event PositionEventHandler VideoWndMouseUp;

        public VideoTitleBorderWnd()
        {
            // ResizeRedraw repaints the whole control on every resize. Without it, only newly
            // exposed areas repaint, and the old right and bottom border lines would stay on
            // screen.
            SetStyle(ControlStyles.ResizeRedraw, true);
            InitializeComponent();
        }

        /// <summary>
        /// Subscribes to the child controls' events and to the base class's re-raised events, then
        /// sets the Padding that holds the children inside the frame.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VideoTitleBorderWnd
            // 
            this.Name = "VideoTitleBorderWnd";
            this.Padding = new Padding(BORDER);
            this.MouseClick += new MouseEventHandler(this.VideoTitleBorderWnd_MouseClick);
            this.m_oTitle.MouseClick += new MouseEventHandler(this.m_oTitle_MouseClick);
            this.m_oVideoWnd.VideoWndClick += new PositionEventHandler(this.m_oVideoWnd_VideoWndClick);
            this.m_oVideoWnd.VideoWndMouseDown += new PositionEventHandler(this.m_oVideoWnd_VideoWndMouseDown);
            this.m_oVideoWnd.VideoWndMouseMove += new PositionEventHandler(this.m_oVideoWnd_VideoWndMouseMove);
            this.m_oVideoWnd.VideoWndMouseUp += new PositionEventHandler(this.m_oVideoWnd_VideoWndMouseUp);
            this.VideoWndRightClick += new PositionEventHandler(this.VideoTitleBorderWnd_VideoWndRightClick);
            this.MousePtzBegin += new PositionEventHandler(this.VideoTitleBorderWnd_MousePtzBegin);
            this.MousePtzMove += new PositionEventHandler(this.VideoTitleBorderWnd_MousePtzMove);
            this.MousePtzDone += new PositionEventHandler(this.VideoTitleBorderWnd_MousePtzDone);
            this.MousePtzWheel += new SimpleEventHandler(this.VideoTitleBorderWnd_MousePtzWheel);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Hides the base int property with a typed one. The casts do no range check, and code that
        /// holds this window as a VideoTitleWnd still reaches the int version.
        /// </summary>
        public new DisplaySelectionRectMode SelectionRectMode
        {
            get { return (DisplaySelectionRectMode)base.SelectionRectMode; }
            set { base.SelectionRectMode = (int)value; }
        }

        /// <summary>
        /// Typed view of the base CameraType. The base title draws the PTZ icon for 1, the fixed
        /// icon for 2, and none for other values.
        /// </summary>
        public new VciCameraType CameraType
        {
            get { return (VciCameraType)base.CameraType; }
            set { base.CameraType = (int)value; }
        }

        /// <summary>
        /// Passes the code as an int to the video surface, which chooses the cursor.
        /// </summary>
        public void SelectMouseCursor(VciCameraType nType)
        {
            m_oVideoWnd.SelectMouseCursor((int)nType);
        }

        /// <summary>
        /// Draws the border in the highlight colour (true) or in the background colour.
        /// </summary>
        public void SetFocusRect(bool bFocus)
        {
            m_bFocusRect = bFocus;
            // Invalidate repaints the whole control, so OnPaint reads the new flag and redraws the
            // frame.
            Invalidate();
        }

        public void EnableAspectRatio(bool bEnable)
        {
            // Does not repaint or resize; it only changes what later GetFittingSize calls return.
            m_bAspectRatio = bEnable;
        }

        /// <summary>
        /// Width divided by height of the video; values of 0 or less are ignored.
        /// </summary>
        public void SetAspectRatio(float fRatio)
        {
            if (fRatio > 0)
                m_fAspectRatio = fRatio;
        }

        /// <summary>
        /// Largest window size within nMaxWidth by nMaxHeight whose video surface has the aspect
        /// ratio; without aspect ratio, the limit itself.
        /// </summary>
        public Size GetFittingSize(int nMaxWidth, int nMaxHeight)
        {
            // Worked example with Padding 2 and a 17-pixel title, for a limit of 644×500. The
            // extras are 4 wide and 21 high, so the video area is 640×479. Because 640 > 479·4/3 =
            // 638.67, the width shrinks to 638, and the result is 642×500.
            int nExtraWidth = this.Padding.Horizontal;
            int nExtraHeight = this.Padding.Vertical + m_oTitle.Height;
            int nVideoWidth = nMaxWidth - nExtraWidth;
            int nVideoHeight = nMaxHeight - nExtraHeight;
            // Returns the limit unchanged when the aspect ratio is off, or when the limit is too
            // small to hold the padding and the title.
            if (!m_bAspectRatio || nVideoWidth <= 0 || nVideoHeight <= 0)
                return new Size(nMaxWidth, nMaxHeight);

            // Shrinks whichever side is too long for the ratio. The int cast truncates, so the
            // result never exceeds the limit.
            if (nVideoWidth > nVideoHeight * m_fAspectRatio)
                nVideoWidth = (int)(nVideoHeight * m_fAspectRatio);
            else
                nVideoHeight = (int)(nVideoWidth / m_fAspectRatio);
            return new Size(nVideoWidth + nExtraWidth, nVideoHeight + nExtraHeight);
        }

        /// <summary>
        /// Current laid-out size of the video surface, which excludes the title strip and the
        /// frame.
        /// </summary>
        public int GetVideoWndWidth()
        {
            return m_oVideoWnd.Width;
        }

        public int GetVideoWndHeight()
        {
            return m_oVideoWnd.Height;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paints first, and the frame is drawn over the edges afterwards. The pen is
            // centred on a rectangle BORDER/2 pixels in, so its stroke lies over the outer padding
            // strip.
            base.OnPaint(e);
            // Unfocused, the frame takes the background colour, so it blends in rather than
            // disappearing.
            Color oColor = m_bFocusRect ? SkinColor.Highlight() : SkinColor.Bkg;
            using (Pen oPen = new Pen(oColor, BORDER))
                e.Graphics.DrawRectangle(oPen, BORDER / 2, BORDER / 2, this.Width - BORDER, this.Height - BORDER);
        }

        #region Events

        /// <summary>
        /// MouseClick on this control fires only over its own surface. The title and the video
        /// cover the rest, so this handler sees only clicks on the padding frame.
        /// </summary>
        private void VideoTitleBorderWnd_MouseClick(object sender, MouseEventArgs e)
        {
            if (BorderClickEvent != null) BorderClickEvent(this, e);
        }

        private void m_oTitle_MouseClick(object sender, MouseEventArgs e)
        {
            if (TitleClickEvent != null) TitleClickEvent(this, e);
        }

        /// <summary>
        /// Comes straight from the video surface. Right clicks and PTZ gestures instead arrive
        /// through the base class, which has already replaced the sender.
        /// </summary>
        private void m_oVideoWnd_VideoWndClick(object sender, PositionEventArgs e)
        {
            if (VideoWndClickEvent != null) VideoWndClickEvent(this, e);
        }

        private void m_oVideoWnd_VideoWndMouseDown(object sender, PositionEventArgs e)
        {
            if (VideoWndMouseDown != null) VideoWndMouseDown(this, e);
        }

        private void m_oVideoWnd_VideoWndMouseMove(object sender, PositionEventArgs e)
        {
            if (VideoWndMouseMove != null) VideoWndMouseMove(this, e);
        }

        private void m_oVideoWnd_VideoWndMouseUp(object sender, PositionEventArgs e)
        {
            if (VideoWndMouseUp != null) VideoWndMouseUp(this, e);
        }

        private void VideoTitleBorderWnd_VideoWndRightClick(object sender, PositionEventArgs e)
        {
            if (VideoWndRightClickEvent != null) VideoWndRightClickEvent(this, e);
        }

        private void VideoTitleBorderWnd_MousePtzBegin(object sender, PositionEventArgs e)
        {
            if (MousePtzBeginEvent != null) MousePtzBeginEvent(this, e);
        }

        private void VideoTitleBorderWnd_MousePtzMove(object sender, PositionEventArgs e)
        {
            if (MousePtzMoveEvent != null) MousePtzMoveEvent(this, e);
        }

        private void VideoTitleBorderWnd_MousePtzDone(object sender, PositionEventArgs e)
        {
            if (MousePtzDoneEvent != null) MousePtzDoneEvent(this, e);
        }

        private void VideoTitleBorderWnd_MousePtzWheel(object sender, SimpleEventArgs e)
        {
            if (MousePtzWheelEvent != null) MousePtzWheelEvent(this, e);
        }

        #endregion
    }
}
