/*
 * Camera windows of one monitor: one VideoTitleBorderWnd tile per camera, laid out by view mode.
 * Split puts the first visible-count tiles in a near-square grid; Max shows the selected tile
 * alone; PlusVertical shows the duplicate window (GetDuplicateVideoWnd, where the selected camera
 * is shown again) large on the left and the tiles in a column on the right. A left click on a
 * tile selects it (focus border on a focused monitor) and raises CameraClickEvent; a drag from a
 * tile's title onto another tile raises CameraDraggedEvent (action 1, swap; nDstCam -1 when the
 * drop is outside this control, for HandleCameraDraggedEvent of the monitor under the cursor to
 * resolve). The tiles' video gestures are passed on with the camera index in nParam1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GarneNix;

namespace GalraRo
{
    public class VideoSplitWnd : UserControl
    {
        public enum SplitViewModeId
        {
            vstViewModeMax = 0,
            vstViewModeSplit = 1,
            vstViewModePlusVertical = 2
        }

        public delegate void CameraClickHandler(object sender, SimpleEventArgs e);
        public delegate void CameraDoubleClickHandler(object sender, SimpleEventArgs e);
        public delegate void CameraRightClickHandler(object sender, SimpleEventArgs e);
        public delegate void SelectionRectBeginHandler(object sender, SimpleEventArgs e);
        public delegate void SelectionRectDoneHandler(object sender, PositionEventArgs e);
        public delegate void MousePtzBeginHandler(object sender, PositionEventArgs e);
        public delegate void MousePtzMoveHandler(object sender, PositionEventArgs e);
        public delegate void MousePtzDoneHandler(object sender, PositionEventArgs e);
        public delegate void MousePtzWheelHandler(object sender, SimpleEventArgs e);
        public delegate void VideoWndRightClickHandler(object sender, PositionEventArgs e);
        public delegate void CameraDraggedHandler(object sender, CameraDraggedEventArgs e);

        private List<VideoTitleBorderWnd> m_oTiles = new List<VideoTitleBorderWnd>();
        private VideoWnd        m_oDuplicateWnd;
        private int             m_nCameraCount          = 0;
        private int             m_nVisibleCount         = 0;
        private int             m_nViewMode             = (int)SplitViewModeId.vstViewModeSplit;
        private int             m_nSelectedCamera       = 0;
        private bool            m_bFocusMonitor         = true;
        private bool            m_bResizing             = false;
        private int             m_nDragCamera           = -1;
        private Point           m_oDragStart            = Point.Empty;
        private bool            m_bDragging             = false;
        private bool            m_bDragDone             = false;

        /// <summary>
        /// Camera events carry the camera index in nParam1.
        /// </summary>
        public event CameraClickHandler CameraClickEvent;
        public event CameraDoubleClickHandler CameraDoubleClickEvent;
        /// <summary>
        /// Right click on a title or border, or on the video of a camera without mouse PTZ.
        /// </summary>
        public event CameraRightClickHandler CameraRightClickEvent;
        public event SelectionRectBeginHandler SelectionRectBeginEvent;
        public event SelectionRectDoneHandler SelectionRectDoneEvent;
        public event MousePtzBeginHandler MousePtzBeginEvent;
        public event MousePtzMoveHandler MousePtzMoveEvent;
        public event MousePtzDoneHandler MousePtzDoneEvent;
        /// <summary>
        /// nParam2 is the wheel delta.
        /// </summary>
        public event MousePtzWheelHandler MousePtzWheelEvent;
        /// <summary>
        /// Right click on the video of a camera with mouse PTZ.
        /// </summary>
        public event VideoWndRightClickHandler VideoWndRightClickEvent;
        public event CameraDraggedHandler CameraDraggedEvent;

        public VideoSplitWnd()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_oDuplicateWnd = new VideoWnd();
            this.SuspendLayout();
            // 
            // m_oDuplicateWnd
            // 
            this.m_oDuplicateWnd.Name = "m_oDuplicateWnd";
            this.m_oDuplicateWnd.Visible = false;
            // 
            // VideoSplitWnd
            // 
            this.BackColor = Color.Black;
            this.Controls.Add(this.m_oDuplicateWnd);
            this.Name = "VideoSplitWnd";
            this.Size = new Size(413, 267);
            this.ResumeLayout(false);
        }

        #region Layout

        /// <summary>
        /// Makes nCount cameras, all visible; tiles beyond the count are hidden but kept with
        /// their windows.
        /// </summary>
        public void SetCameraCount(int nCount)
        {
            nCount = Math.Max(0, nCount);
            while (m_oTiles.Count < nCount)
                AddTile();
            m_nCameraCount = nCount;
            m_nVisibleCount = nCount;
            if (m_nSelectedCamera >= nCount)
                m_nSelectedCamera = 0;
            UpdateFocus();
            ArrangeTiles();
        }

        /// <summary>
        /// Lays out only the first nCount cameras.
        /// </summary>
        public void SetCameraVisibleCount(int nCount)
        {
            m_nVisibleCount = Math.Max(0, Math.Min(m_nCameraCount, nCount));
            ArrangeTiles();
        }

        /// <summary>
        /// One of SplitViewModeId; other values lay out as Max.
        /// </summary>
        public void SetViewMode(int nMode)
        {
            m_nViewMode = nMode;
            ArrangeTiles();
        }

        /// <summary>
        /// Selects a camera without raising an event; an index outside the count is ignored.
        /// </summary>
        public void SelectCamera(int nCamera)
        {
            if (nCamera < 0 || nCamera >= m_nCameraCount)
                return;
            m_nSelectedCamera = nCamera;
            UpdateFocus();
            ArrangeTiles();
        }

        public int GetSelectedCamera()
        {
            return m_nSelectedCamera;
        }

        /// <summary>
        /// The selected tile shows its focus border only while the monitor has the focus.
        /// </summary>
        public void SetFocusMonitor(bool bOnFocus)
        {
            m_bFocusMonitor = bOnFocus;
            UpdateFocus();
        }

        /// <summary>
        /// Holds the layout from ResizeBegin to ResizeEnd, which lays out once at the final size.
        /// </summary>
        public void ResizeBegin()
        {
            m_bResizing = true;
        }

        public void ResizeEnd()
        {
            m_bResizing = false;
            ArrangeTiles();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ArrangeTiles();
        }

        private void UpdateFocus()
        {
            for (int i = 0; i < m_oTiles.Count; i++)
                m_oTiles[i].SetFocusRect(m_bFocusMonitor && i == m_nSelectedCamera);
        }

        /// <summary>
        /// Cell nCol, nRow of a grid of nCols by nRows over rArea, sharing the rest pixels.
        /// </summary>
        private static Rectangle GetCell(Rectangle rArea, int nCol, int nRow, int nCols, int nRows)
        {
            int nLeft = rArea.X + rArea.Width * nCol / nCols;
            int nTop = rArea.Y + rArea.Height * nRow / nRows;
            int nRight = rArea.X + rArea.Width * (nCol + 1) / nCols;
            int nBottom = rArea.Y + rArea.Height * (nRow + 1) / nRows;
            return Rectangle.FromLTRB(nLeft, nTop, nRight, nBottom);
        }

        private void ArrangeTiles()
        {
            if (m_bResizing || m_oDuplicateWnd == null)
                return;

            Rectangle rArea = this.ClientRectangle;
            int nCount = Math.Min(m_nVisibleCount, m_nCameraCount);
            Rectangle[] rTiles = new Rectangle[nCount];
            bool[] bShown = new bool[nCount];
            bool bPlus = (m_nViewMode == (int)SplitViewModeId.vstViewModePlusVertical && nCount > 0);

            if (m_nViewMode == (int)SplitViewModeId.vstViewModeSplit && nCount > 0)
            {
                int nCols = (int)Math.Ceiling(Math.Sqrt(nCount));
                int nRows = (nCount + nCols - 1) / nCols;
                for (int i = 0; i < nCount; i++)
                {
                    rTiles[i] = GetCell(rArea, i % nCols, i / nCols, nCols, nRows);
                    bShown[i] = true;
                }
            }
            else if (bPlus)
            {
                int nColumnWidth = rArea.Width / 4;
                m_oDuplicateWnd.Bounds = new Rectangle(0, 0, rArea.Width - nColumnWidth, rArea.Height);
                Rectangle rColumn = new Rectangle(rArea.Width - nColumnWidth, 0, nColumnWidth, rArea.Height);
                for (int i = 0; i < nCount; i++)
                {
                    rTiles[i] = GetCell(rColumn, 0, i, 1, nCount);
                    bShown[i] = true;
                }
            }
            else if (nCount > 0)
            {
                int nShown = (m_nSelectedCamera < nCount) ? m_nSelectedCamera : 0;
                rTiles[nShown] = rArea;
                bShown[nShown] = true;
            }

            m_oDuplicateWnd.Visible = bPlus;
            for (int i = 0; i < m_oTiles.Count; i++)
            {
                bool bShow = (i < nCount && bShown[i]);
                if (bShow)
                    m_oTiles[i].Bounds = rTiles[i];
                m_oTiles[i].Visible = bShow;
            }
        }

        /// <summary>
        /// Index of the shown tile at a point of this control, or -1.
        /// </summary>
        private int GetCameraAt(Point oPoint)
        {
            int nCount = Math.Min(m_nVisibleCount, m_nCameraCount);
            for (int i = 0; i < nCount; i++)
            {
                if (m_oTiles[i].Visible && m_oTiles[i].Bounds.Contains(oPoint))
                    return i;
            }
            return -1;
        }

        #endregion

        #region Cameras

        private VideoTitleBorderWnd GetTile(int nCamera)
        {
            return (nCamera >= 0 && nCamera < m_nCameraCount) ? m_oTiles[nCamera] : null;
        }

        /// <summary>
        /// Native handle of a camera's video, or IntPtr.Zero outside the count.
        /// </summary>
        public IntPtr GetVideoWnd(int nCamera)
        {
            VideoTitleBorderWnd o = GetTile(nCamera);
            return (o != null) ? o.GetVideoWnd() : IntPtr.Zero;
        }

        public IntPtr GetDuplicateVideoWnd()
        {
            return m_oDuplicateWnd.GetHwnd();
        }

        public void SetCameraName(int nCamera, string sName)
        {
            VideoTitleBorderWnd o = GetTile(nCamera);
            if (o != null) o.CameraName = sName;
        }

        public string GetCameraName(int nCamera)
        {
            VideoTitleBorderWnd o = GetTile(nCamera);
            return (o != null) ? o.CameraName : "";
        }

        public void SetServerName(int nCamera, string sName)
        {
            VideoTitleBorderWnd o = GetTile(nCamera);
            if (o != null) o.ServerName = sName;
        }

        /// <summary>
        /// 0 none, 1 PTZ, 2 fixed.
        /// </summary>
        public void SetCameraType(int nCamera, int nType)
        {
            VideoTitleBorderWnd o = GetTile(nCamera);
            if (o != null) ((VideoTitleWnd)o).CameraType = nType;
        }

        public void SetIconToolTip(int nCamera, string sToolTip)
        {
            VideoTitleBorderWnd o = GetTile(nCamera);
            if (o != null) o.IconToolTip = sToolTip;
        }

        public void ShowActionIcon(int nCamera, bool bShow)
        {
            VideoTitleBorderWnd o = GetTile(nCamera);
            if (o != null) o.ActionIconVisible = bShow;
        }

        public void ShowWarningIcon(int nCamera, bool bShow)
        {
            VideoTitleBorderWnd o = GetTile(nCamera);
            if (o != null) o.WarningIconVisible = bShow;
        }

        public void ShowLabelLive(int nCamera, bool bShow)
        {
            VideoTitleBorderWnd o = GetTile(nCamera);
            if (o != null) o.LabelLiveVisible = bShow;
        }

        public void ShowLabelTime(int nCamera, bool bShow)
        {
            VideoTitleBorderWnd o = GetTile(nCamera);
            if (o != null) o.LabelTimeVisible = bShow;
        }

        public void SetLabelTime(int nCamera, string sTime)
        {
            VideoTitleBorderWnd o = GetTile(nCamera);
            if (o != null) o.LabelTime = sTime;
        }

        public void ShowSpeed(int nCamera, bool bShow)
        {
            VideoTitleBorderWnd o = GetTile(nCamera);
            if (o != null) o.SpeedVisible = bShow;
        }

        public void SetSpeed(int nCamera, string sSpeed)
        {
            VideoTitleBorderWnd o = GetTile(nCamera);
            if (o != null) o.Speed = sSpeed;
        }

        public void ShowPlaybackIcon(int nCamera, bool bShow)
        {
            VideoTitleBorderWnd o = GetTile(nCamera);
            if (o != null) o.PlaybackIconVisible = bShow;
        }

        public void SetPlaybackIcon(int nCamera, int nIcon)
        {
            VideoTitleBorderWnd o = GetTile(nCamera);
            if (o != null) o.PlaybackIconNo = nIcon;
        }

        /// <summary>
        /// Mode 0 switches the selection rectangle off, other modes on.
        /// </summary>
        public void EnableSelectionRect(int nCamera, int nEnableMode)
        {
            VideoTitleBorderWnd o = GetTile(nCamera);
            if (o != null) ((VideoTitleWnd)o).SelectionRectMode = nEnableMode;
        }

        /// <summary>
        /// Mode 0 switches mouse PTZ off, other modes on.
        /// </summary>
        public void EnableMousePtz(int nCamera, int nEnableMode)
        {
            VideoTitleBorderWnd o = GetTile(nCamera);
            if (o != null) o.MousePtzMode = nEnableMode;
        }

        /// <summary>
        /// 0 arrow, 1 hand.
        /// </summary>
        public void SelectMouseCursor(int nCamera, int nCursor)
        {
            VideoTitleBorderWnd o = GetTile(nCamera);
            if (o != null) o.m_oVideoWnd.SelectMouseCursor(nCursor);
        }

        /// <summary>
        /// Finds the tile of this control under the mouse for a drag raised by any monitor. When
        /// there is one (other than the source on the same monitor) it is written to nDstCam and
        /// e.nDstCam and 1 is returned; otherwise 0.
        /// </summary>
        public int HandleCameraDraggedEvent(CameraDraggedEventArgs e, bool bSameMonitor, ref int nDstCam)
        {
            int nCamera = GetCameraAt(PointToClient(Control.MousePosition));
            if (nCamera < 0 || (bSameMonitor && nCamera == e.nSrcCam))
                return 0;
            nDstCam = nCamera;
            e.nDstCam = nCamera;
            return 1;
        }

        #endregion

        #region Tile events

        private void AddTile()
        {
            VideoTitleBorderWnd o = new VideoTitleBorderWnd();
            o.Name = "videoWnd" + m_oTiles.Count;
            o.Visible = false;
            o.BorderClickEvent += new VideoTitleBorderWnd.BorderClickHandler(this.Tile_MouseClick);
            o.TitleClickEvent += new VideoTitleBorderWnd.TitleClickHandler(this.Tile_TitleClick);
            o.VideoWndClickEvent += new VideoTitleBorderWnd.VideoWndClickHandler(this.Tile_VideoWndClick);
            o.VideoWndRightClick += new PositionEventHandler(this.Tile_VideoWndRightClick);
            o.m_oTitle.DoubleClick += new EventHandler(this.Tile_DoubleClick);
            o.m_oVideoWnd.DoubleClick += new EventHandler(this.Tile_DoubleClick);
            o.SelectionRectBeginEvent += new VideoTitleWnd.SelectionRectBeginHandler(this.Tile_SelectionRectBegin);
            o.SelectionRectDoneEvent += new VideoTitleWnd.SelectionRectDoneHandler(this.Tile_SelectionRectDone);
            o.MousePtzBegin += new PositionEventHandler(this.Tile_MousePtzBegin);
            o.MousePtzMove += new PositionEventHandler(this.Tile_MousePtzMove);
            o.MousePtzDone += new PositionEventHandler(this.Tile_MousePtzDone);
            o.MousePtzWheel += new SimpleEventHandler(this.Tile_MousePtzWheel);
            o.m_oTitle.MouseDown += new MouseEventHandler(this.Title_MouseDown);
            o.m_oTitle.MouseMove += new MouseEventHandler(this.Title_MouseMove);
            o.m_oTitle.MouseUp += new MouseEventHandler(this.Title_MouseUp);
            m_oTiles.Add(o);
            this.Controls.Add(o);
        }

        /// <summary>
        /// Camera index of a tile or of a control inside it.
        /// </summary>
        private int GetCameraOf(object sender)
        {
            Control c = sender as Control;
            while (c != null && !(c is VideoTitleBorderWnd))
                c = c.Parent;
            return m_oTiles.IndexOf(c as VideoTitleBorderWnd);
        }

        private static PositionEventArgs WithCamera(int nCamera, PositionEventArgs e)
        {
            return new PositionEventArgs(nCamera, e.nParam2, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
        }

        private void ClickCamera(int nCamera)
        {
            if (nCamera < 0)
                return;
            SelectCamera(nCamera);
            if (CameraClickEvent != null) CameraClickEvent(this, new SimpleEventArgs(nCamera, 0));
        }

        /// <summary>
        /// A click on a title that ends a camera drag is not a click.
        /// </summary>
        private void Tile_TitleClick(object sender, MouseEventArgs e)
        {
            if (!m_bDragging && !m_bDragDone)
                Tile_MouseClick(sender, e);
        }

        private void Tile_MouseClick(object sender, MouseEventArgs e)
        {
            int nCamera = GetCameraOf(sender);
            if (e.Button == MouseButtons.Right)
            {
                if (CameraRightClickEvent != null) CameraRightClickEvent(this, new SimpleEventArgs(nCamera, 0));
            }
            else if (e.Button == MouseButtons.Left)
                ClickCamera(nCamera);
        }

        private void Tile_VideoWndClick(object sender, PositionEventArgs e)
        {
            ClickCamera(GetCameraOf(sender));
        }

        private void Tile_VideoWndRightClick(object sender, PositionEventArgs e)
        {
            int nCamera = GetCameraOf(sender);
            if (m_oTiles[nCamera].MousePtzMode != 0)
            {
                if (VideoWndRightClickEvent != null) VideoWndRightClickEvent(this, WithCamera(nCamera, e));
            }
            else if (CameraRightClickEvent != null)
                CameraRightClickEvent(this, new SimpleEventArgs(nCamera, 0));
        }

        private void Tile_DoubleClick(object sender, EventArgs e)
        {
            if (CameraDoubleClickEvent != null) CameraDoubleClickEvent(this, new SimpleEventArgs(GetCameraOf(sender), 0));
        }

        private void Tile_SelectionRectBegin(object sender, SimpleEventArgs e)
        {
            if (SelectionRectBeginEvent != null) SelectionRectBeginEvent(this, new SimpleEventArgs(GetCameraOf(sender), 0));
        }

        private void Tile_SelectionRectDone(object sender, PositionEventArgs e)
        {
            if (SelectionRectDoneEvent != null) SelectionRectDoneEvent(this, WithCamera(GetCameraOf(sender), e));
        }

        private void Tile_MousePtzBegin(object sender, PositionEventArgs e)
        {
            if (MousePtzBeginEvent != null) MousePtzBeginEvent(this, WithCamera(GetCameraOf(sender), e));
        }

        private void Tile_MousePtzMove(object sender, PositionEventArgs e)
        {
            if (MousePtzMoveEvent != null) MousePtzMoveEvent(this, WithCamera(GetCameraOf(sender), e));
        }

        private void Tile_MousePtzDone(object sender, PositionEventArgs e)
        {
            if (MousePtzDoneEvent != null) MousePtzDoneEvent(this, WithCamera(GetCameraOf(sender), e));
        }

        private void Tile_MousePtzWheel(object sender, SimpleEventArgs e)
        {
            if (MousePtzWheelEvent != null) MousePtzWheelEvent(this, new SimpleEventArgs(GetCameraOf(sender), e.nParam1));
        }

        private void Title_MouseDown(object sender, MouseEventArgs e)
        {
            m_bDragDone = false;
            m_bDragging = false;
            m_nDragCamera = (e.Button == MouseButtons.Left) ? GetCameraOf(sender) : -1;
            m_oDragStart = e.Location;
        }

        private void Title_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_nDragCamera < 0 || m_bDragging)
                return;
            Size szDrag = SystemInformation.DragSize;
            if (Math.Abs(e.X - m_oDragStart.X) > szDrag.Width / 2 || Math.Abs(e.Y - m_oDragStart.Y) > szDrag.Height / 2)
                m_bDragging = true;
        }

        private void Title_MouseUp(object sender, MouseEventArgs e)
        {
            int nSrcCamera = m_nDragCamera;
            m_nDragCamera = -1;
            if (!m_bDragging)
                return;
            m_bDragging = false;
            m_bDragDone = true;

            // Drop point in this control's coordinates
            Point oPoint = e.Location;
            for (Control c = (Control)sender; c != null && c != this; c = c.Parent)
                oPoint.Offset(c.Left, c.Top);

            int nDstCamera = -1;
            if (this.ClientRectangle.Contains(oPoint))
            {
                nDstCamera = GetCameraAt(oPoint);
                if (nDstCamera < 0 || nDstCamera == nSrcCamera)
                    return;
            }
            if (CameraDraggedEvent != null) CameraDraggedEvent(this, new CameraDraggedEventArgs(0, 0, 1, 0, 0, nSrcCamera, nDstCamera));
        }

        #endregion
    }
}
