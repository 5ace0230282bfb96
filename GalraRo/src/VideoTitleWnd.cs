/*
 * Video window with a title strip: the strip shows the camera type icon (1 PTZ, 2 fixed), the
 * camera and server names and, from the right, the action and warning icons, the playback icon
 * (0 rewind, 1 pause, 2 play, 3 fast forward, 4 skip back, 5 skip forward), the speed, the time
 * label and the live label, each as its setter says. Below it a VideoWnd surface takes the video
 * (GetVideoWnd) and the mouse; its gestures are passed on with this window as sender.
 * SelectionRectMode and MousePtzMode switch the surface's gestures (0 off, other values on).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarneNix;
using GalraRoDefines;

namespace GalraRo
{
    /// <summary>
    /// Hosts a title Panel docked at the top and a VideoWnd filling the rest. Both are internal so
    /// that the bordered subclass can subscribe to their events directly.
    /// </summary>
    public class VideoTitleWnd : UserControl
    {
        public delegate void SelectionRectBeginHandler(object sender, SimpleEventArgs e);
        public delegate void SelectionRectDoneHandler(object sender, PositionEventArgs e);

        /// <summary>
        /// Pixel gap between title items; text labels use twice this value.
        /// </summary>
        private const int       TITLE_SPACING           = 4;

        internal Panel          m_oTitle;
        internal VideoWnd       m_oVideoWnd;
        private ToolTip         m_oToolTip;
        /// <summary>
        /// Holds the ToolTip, so that Dispose releases it together with the container.
        /// </summary>
        private IContainer      components              = null;

        /// <summary>
        /// Every string setter turns null into "". The paint handler relies on this when it reads
        /// Length without a null check.
        /// </summary>
        private string          m_sCameraName           = "";
        private string          m_sServerName           = "";
        private string          m_sLabelTime            = "";
        private string          m_sSpeed                = "";
        private string          m_sIconToolTip          = "";
        private int             m_nCameraType           = 0;
        private int             m_nPlaybackIconNo       = 0;
        /// <summary>
        /// Stored exactly as given, but only zero versus non-zero reaches the video surface.
        /// </summary>
        private int             m_nSelectionRectMode    = 0;
        private int             m_nMousePtzMode         = 0;
        private bool            m_bActionIconVisible    = false;
        private bool            m_bWarningIconVisible   = false;
        private bool            m_bLabelLiveVisible     = false;
        private bool            m_bLabelTimeVisible     = false;
        private bool            m_bSpeedVisible         = false;
        private bool            m_bPlaybackIconVisible  = false;

        public event SelectionRectBeginHandler SelectionRectBeginEvent;
        public event SelectionRectDoneHandler SelectionRectDoneEvent;
        public event PositionEventHandler VideoWndRightClick;
        public event PositionEventHandler MousePtzBegin;
        public event PositionEventHandler MousePtzMove;
        public event PositionEventHandler MousePtzDone;
        public event SimpleEventHandler MousePtzWheel;

        public VideoTitleWnd()
        {
            InitializeComponent();
            // Sizes the title to the font height plus 4 pixels, replacing the designer height of
            // 20. For example, a 13-pixel font gives a 17-pixel strip.
            m_oTitle.Height = this.Font.Height + 4;
        }

        /// <summary>
        /// The title is added to Controls after the video surface, so docking lays it out first at
        /// the top, and the Fill surface takes only the remaining area. Swapping the two Add calls
        /// would let the surface cover the strip.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.m_oTitle = new Panel();
            this.m_oVideoWnd = new VideoWnd();
            this.m_oToolTip = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // m_oTitle
            // 
            this.m_oTitle.BackColor = SkinColor.Bkg;
            this.m_oTitle.Dock = DockStyle.Top;
            this.m_oTitle.ForeColor = SkinColor.Text;
            this.m_oTitle.Name = "m_oTitle";
            this.m_oTitle.Size = new Size(320, 20);
            this.m_oTitle.Paint += new PaintEventHandler(this.m_oTitle_Paint);
            // 
            // m_oVideoWnd
            // 
            this.m_oVideoWnd.Dock = DockStyle.Fill;
            this.m_oVideoWnd.Name = "m_oVideoWnd";
            this.m_oVideoWnd.SelectionRectBegin += new SimpleEventHandler(this.m_oVideoWnd_SelectionRectBegin);
            this.m_oVideoWnd.SelectionRectDone += new PositionEventHandler(this.m_oVideoWnd_SelectionRectDone);
            this.m_oVideoWnd.VideoWndRightClick += new PositionEventHandler(this.m_oVideoWnd_VideoWndRightClick);
            this.m_oVideoWnd.MousePtzBegin += new PositionEventHandler(this.m_oVideoWnd_MousePtzBegin);
            this.m_oVideoWnd.MousePtzMove += new PositionEventHandler(this.m_oVideoWnd_MousePtzMove);
            this.m_oVideoWnd.MousePtzDone += new PositionEventHandler(this.m_oVideoWnd_MousePtzDone);
            this.m_oVideoWnd.MousePtzWheel += new SimpleEventHandler(this.m_oVideoWnd_MousePtzWheel);
            // 
            // VideoTitleWnd
            // 
            this.BackColor = SkinColor.Bkg;
            this.Controls.Add(this.m_oVideoWnd);
            this.Controls.Add(this.m_oTitle);
            this.Name = "VideoTitleWnd";
            this.Size = new Size(320, 260);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disposes the component container that owns the tool tip. The child controls are released
        /// by the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Title content

        public string CameraName
        {
            get { return m_sCameraName; }
            // Only the title strip is invalidated; the video surface is not repainted.
            set { m_sCameraName = value ?? ""; m_oTitle.Invalidate(); }
        }

        public string ServerName
        {
            get { return m_sServerName; }
            set { m_sServerName = value ?? ""; m_oTitle.Invalidate(); }
        }

        /// <summary>
        /// 0 none, 1 PTZ, 2 fixed: picks the icon before the name.
        /// </summary>
        public int CameraType
        {
            get { return m_nCameraType; }
            // No range check is made; the paint handler draws no icon for any value other than 1
            // or 2.
            set { m_nCameraType = value; m_oTitle.Invalidate(); }
        }

        public bool ActionIconVisible
        {
            get { return m_bActionIconVisible; }
            set { m_bActionIconVisible = value; m_oTitle.Invalidate(); }
        }

        public bool WarningIconVisible
        {
            get { return m_bWarningIconVisible; }
            set { m_bWarningIconVisible = value; m_oTitle.Invalidate(); }
        }

        /// <summary>
        /// Tool tip of the title strip, where the action and warning icons are; empty for none.
        /// </summary>
        public string IconToolTip
        {
            get { return m_sIconToolTip; }
            // Applied at once to the whole title strip, with no repaint needed. An empty string
            // shows no tip.
            set { m_sIconToolTip = value ?? ""; m_oToolTip.SetToolTip(m_oTitle, m_sIconToolTip); }
        }

        public bool LabelLiveVisible
        {
            get { return m_bLabelLiveVisible; }
            set { m_bLabelLiveVisible = value; m_oTitle.Invalidate(); }
        }

        public string LabelTime
        {
            get { return m_sLabelTime; }
            set { m_sLabelTime = value ?? ""; m_oTitle.Invalidate(); }
        }

        public bool LabelTimeVisible
        {
            get { return m_bLabelTimeVisible; }
            set { m_bLabelTimeVisible = value; m_oTitle.Invalidate(); }
        }

        public string Speed
        {
            get { return m_sSpeed; }
            set { m_sSpeed = value ?? ""; m_oTitle.Invalidate(); }
        }

        public bool SpeedVisible
        {
            get { return m_bSpeedVisible; }
            set { m_bSpeedVisible = value; m_oTitle.Invalidate(); }
        }

        /// <summary>
        /// Codes that GetPlaybackImage does not know draw no icon and take no space in the strip.
        /// </summary>
        public int PlaybackIconNo
        {
            get { return m_nPlaybackIconNo; }
            set { m_nPlaybackIconNo = value; m_oTitle.Invalidate(); }
        }

        public bool PlaybackIconVisible
        {
            get { return m_bPlaybackIconVisible; }
            set { m_bPlaybackIconVisible = value; m_oTitle.Invalidate(); }
        }

        #endregion

        #region Video

        /// <summary>
        /// 0 no selection rectangle; other values let a left drag draw one.
        /// </summary>
        public int SelectionRectMode
        {
            get { return m_nSelectionRectMode; }
            // Stores the raw value, then enables the surface's selection rectangle for any
            // non-zero value.
            set { m_nSelectionRectMode = value; m_oVideoWnd.EnableSelectionRect(value != 0); }
        }

        /// <summary>
        /// 0 no mouse PTZ; other values let a left drag and the wheel steer the camera.
        /// </summary>
        public int MousePtzMode
        {
            get { return m_nMousePtzMode; }
            set { m_nMousePtzMode = value; m_oVideoWnd.EnableMousePtz(value != 0); }
        }

        /// <summary>
        /// Native handle of the video surface, for the renderer to draw into.
        /// </summary>
        public IntPtr GetVideoWnd()
        {
            // Handle of the inner surface, not of this control, so the title strip stays outside
            // the drawn video.
            return m_oVideoWnd.GetHwnd();
        }

        #endregion

        #region Events

        /// <summary>
        /// Each gesture is raised again with this window as sender, so subscribers see the
        /// composite window rather than the inner surface.
        /// </summary>
        private void m_oVideoWnd_SelectionRectBegin(object sender, SimpleEventArgs e)
        {
            if (SelectionRectBeginEvent != null) SelectionRectBeginEvent(this, e);
        }

        private void m_oVideoWnd_SelectionRectDone(object sender, PositionEventArgs e)
        {
            if (SelectionRectDoneEvent != null) SelectionRectDoneEvent(this, e);
        }

        private void m_oVideoWnd_VideoWndRightClick(object sender, PositionEventArgs e)
        {
            if (VideoWndRightClick != null) VideoWndRightClick(this, e);
        }

        private void m_oVideoWnd_MousePtzBegin(object sender, PositionEventArgs e)
        {
            if (MousePtzBegin != null) MousePtzBegin(this, e);
        }

        private void m_oVideoWnd_MousePtzMove(object sender, PositionEventArgs e)
        {
            if (MousePtzMove != null) MousePtzMove(this, e);
        }

        private void m_oVideoWnd_MousePtzDone(object sender, PositionEventArgs e)
        {
            if (MousePtzDone != null) MousePtzDone(this, e);
        }

        private void m_oVideoWnd_MousePtzWheel(object sender, SimpleEventArgs e)
        {
            if (MousePtzWheel != null) MousePtzWheel(this, e);
        }

        #endregion

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // Keeps the strip height in step with the font. The docked video surface then takes
            // the space left over.
            m_oTitle.Height = this.Font.Height + 4;
        }

        /// <summary>
        /// Icon of a playback code, or null for an unknown code.
        /// </summary>
        private static Image GetPlaybackImage(int nIcon)
        {
            switch (nIcon)
            {
                case 0: return Properties.Resources.rewind;
                case 1: return Properties.Resources.pause;
                case 2: return Properties.Resources.play;
                case 3: return Properties.Resources.fast_forward;
                case 4: return Properties.Resources.skip_previous;
                case 5: return Properties.Resources.skip_next;
                default: return null;
            }
        }

        /// <summary>
        /// Lays out the strip from both ends. Icons and labels are placed leftwards from the right
        /// edge, and the names then fill what remains after the type icon on the left.
        /// </summary>
        private void m_oTitle_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int nHeight = m_oTitle.Height;
            // Icons are at most 16 pixels and at least 1 pixel smaller than the strip on each
            // side, then centred. For example, a 17-pixel strip gives a 15-pixel icon at top 1,
            // and a 22-pixel strip gives 16 at top 3.
            int nIcon = Math.Min(16, nHeight - 2);
            int nIconTop = (nHeight - nIcon) / 2;
            // NoPadding keeps the measured width equal to the drawn width, so the right-to-left
            // offsets add up.
            TextFormatFlags nFlags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding;

            // Right side, from the right edge
            int nRight = m_oTitle.Width - TITLE_SPACING;
            // Each visible item subtracts its width from nRight, draws at the new nRight, then
            // subtracts the spacing. Later items therefore sit further left.
            if (m_bActionIconVisible)
            {
                nRight -= nIcon;
                using (Brush oBrush = new SolidBrush(SkinColor.Highlight()))
                    g.FillEllipse(oBrush, nRight + 2, nIconTop + 2, nIcon - 4, nIcon - 4);
                nRight -= TITLE_SPACING;
            }
            if (m_bWarningIconVisible)
            {
                nRight -= nIcon;
                Rectangle r = new Rectangle(nRight, nIconTop, nIcon, nIcon);
                using (Brush oBrush = new SolidBrush(SkinColor.Highlight()))
                    g.FillRectangle(oBrush, r);
                TextRenderer.DrawText(g, "!", this.Font, r, SkinColor.Text, TextFormatFlags.HorizontalCenter | nFlags);
                nRight -= TITLE_SPACING;
            }
            // Takes space only when the icon is visible and its code maps to an image.
            Image oPlayback = m_bPlaybackIconVisible ? GetPlaybackImage(m_nPlaybackIconNo) : null;
            if (oPlayback != null)
            {
                nRight -= nIcon;
                g.DrawImage(oPlayback, nRight, nIconTop, nIcon, nIcon);
                nRight -= TITLE_SPACING;
            }
            // Hidden labels become "" and are skipped below. Speed therefore ends up rightmost,
            // then time, then the live label.
            string[] sLabels = new string[] { m_bSpeedVisible ? m_sSpeed : "", m_bLabelTimeVisible ? m_sLabelTime : "", m_bLabelLiveVisible ? "LIVE" : "" };
            foreach (string s in sLabels)
            {
                if (s.Length == 0)
                    continue;
                // Size.Empty measures without a width limit, giving the label's full single-line
                // width.
                int nWidth = TextRenderer.MeasureText(g, s, this.Font, Size.Empty, nFlags).Width;
                nRight -= nWidth;
                TextRenderer.DrawText(g, s, this.Font, new Rectangle(nRight, 0, nWidth, nHeight), SkinColor.Text, nFlags);
                // Labels are separated by twice the item spacing.
                nRight -= TITLE_SPACING * 2;
            }

            // Left side: type icon, then the names in what is left
            int nLeft = TITLE_SPACING;
            // Icon for camera types 1 and 2; any other value leaves the names starting at the left
            // spacing.
            Icon oType = (m_nCameraType == 1) ? Properties.Resources.CamBtnPtz : (m_nCameraType == 2) ? Properties.Resources.CamBtnFixed : null;
            if (oType != null)
            {
                g.DrawIcon(oType, new Rectangle(nLeft, nIconTop, nIcon, nIcon));
                nLeft += nIcon + TITLE_SPACING;
            }
            // The server part and its separator are added only when a server name is set.
            string sName = (m_sServerName.Length > 0) ? m_sCameraName + " - " + m_sServerName : m_sCameraName;
            // The width is clamped at 0, so when the right-hand items reach past nLeft the name
            // gets an empty rectangle rather than a negative width.
            Rectangle rName = new Rectangle(nLeft, 0, Math.Max(0, nRight - nLeft), nHeight);
            // EndEllipsis cuts a name that is too long with "…" inside the space left between the
            // icons.
            TextRenderer.DrawText(g, sName, this.Font, rName, SkinColor.Text, nFlags | TextFormatFlags.EndEllipsis);
        }
    }
}
