/*
 * Wraps one VideoSplitWnd, sized to the client area, as a monitor form. The form keeps its own
 * copies of camera count, selected camera, view mode and monitor number. Host calls such as
 * SelectCamera and SetViewMode update those copies quietly, while clicks from the control update
 * them and then raise MonitorViewChanged. Every other gesture from the control is re-raised
 * unchanged as one of the form's events, except drag events, which are first stamped with this
 * monitor's number. During an interactive drag-resize, MonitorResized is held back and raised once
 * at ResizeEnd.
 */
#nullable disable
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using GarneNix;

namespace ClientInterface
{
    public class SecondaryMonitorForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Index of the selected camera, starting at 0; SelectCameraInternal pushes it to the
        /// control and reports it in MonitorViewChanged.
        /// </summary>
        private long m_nCurrentSelectedCamera;

        /// <summary>
        /// Upper bound for selection and click handling; stays 1 until SetCameraCount is called.
        /// </summary>
        private long m_nCameraCount = 1;

        /// <summary>
        /// Mode reported in events and by GetViewMode; SetViewMode stores split or plus-vertical as
        /// given and records every other value as max.
        /// </summary>
        private long m_nCurrentViewMode = (long)GalraRo.VideoSplitWnd.SplitViewModeId.vstViewModeSplit;

        /// <summary>
        /// Split or plus-vertical mode that a double-click last left; used to pick split or
        /// plus-vertical when a double-click leaves max.
        /// </summary>
        private long m_nLastSplitViewMode = (long)GalraRo.VideoSplitWnd.SplitViewModeId.vstViewModeSplit;

        /// <summary>
        /// True from ResizeBegin to ResizeEnd, so the Resize handler stops raising MonitorResized
        /// on every intermediate size.
        /// </summary>
        private bool m_bResizing;

        /// <summary>
        /// Defaults to 0 until SetMonitorNo; copied into view-changed and drag arguments and
        /// compared in HandleCameraDraggedEvent.
        /// </summary>
        private long m_nMonitorNo;

        private System.ComponentModel.IContainer components = null;

        private GalraRo.VideoSplitWnd videoSplitWnd1;

        /// <summary>
        /// Each event below has a protected virtual raiser that invokes it only when it has
        /// subscribers.
        /// </summary>
        public event SimpleEventHandler MonitorResized;
        protected virtual void OnMonitorResized(GarneNix.SimpleEventArgs e)
        {
            MonitorResized?.Invoke(this, e);
        }
        public event ViewChangedEventHandler MonitorViewChanged;
        protected virtual void OnMonitorViewChanged(GarneNix.ViewChangedEventArgs e)
        {
            MonitorViewChanged?.Invoke(this, e);
        }
        public event PositionEventHandler WindowRightClick;
        protected virtual void OnWindowRightClick(GarneNix.PositionEventArgs e)
        {
            WindowRightClick?.Invoke(this, e);
        }
        public event SimpleEventHandler SelectionRectBegin;
        protected virtual void OnSelectionRectBegin(GarneNix.SimpleEventArgs e)
        {
            SelectionRectBegin?.Invoke(this, e);
        }
        public event PositionEventHandler SelectionRectDone;
        protected virtual void OnSelectionRectDone(GarneNix.PositionEventArgs e)
        {
            SelectionRectDone?.Invoke(this, e);
        }
        public event PositionEventHandler MousePtzMoveBegin;
        protected virtual void OnMousePtzMoveBegin(GarneNix.PositionEventArgs e)
        {
            MousePtzMoveBegin?.Invoke(this, e);
        }
        public event PositionEventHandler MousePtzMove;
        protected virtual void OnMousePtzMove(GarneNix.PositionEventArgs e)
        {
            MousePtzMove?.Invoke(this, e);
        }
        public event PositionEventHandler MousePtzMoveDone;
        protected virtual void OnMousePtzMoveDone(GarneNix.PositionEventArgs e)
        {
            MousePtzMoveDone?.Invoke(this, e);
        }
        /// <summary>
        /// Raised with source and destination monitor already overwritten by
        /// videoSplitWnd1_CameraDraggedEvent.
        /// </summary>
        public event CameraDraggedEventHandler CameraDragged;
        protected virtual void OnCameraDragged(GarneNix.CameraDraggedEventArgs e)
        {
            CameraDragged?.Invoke(this, e);
        }
        public event SimpleEventHandler CameraRightClick;
        protected virtual void OnCameraRightClick(GarneNix.SimpleEventArgs e)
        {
            CameraRightClick?.Invoke(this, e);
        }

        public SecondaryMonitorForm()
        {
            // Creates videoSplitWnd1, so every public method here needs the constructor to have
            // run first.
            InitializeComponent();
        }
        private void SecondaryMonitorForm_Load(object sender, EventArgs e)
        {
            // Applies the stored count, which is 1 or a value set before Load; the mode and
            // selection fields are not changed here.
            videoSplitWnd1.SetCameraCount((int)m_nCameraCount);
            videoSplitWnd1.SetViewMode((int)GalraRo.VideoSplitWnd.SplitViewModeId.vstViewModeSplit);
            videoSplitWnd1.SelectCamera(0);
            ResizeInterface();
        }
        private void SecondaryMonitorForm_Resize(object sender, EventArgs e)
        {
            // The control is refitted on every Resize, even while the event itself is suppressed.
            ResizeInterface();

            // Outside a drag-resize, for example on maximise or a programmatic size change, each
            // Resize raises MonitorResized straight away.
            if (!m_bResizing)
            {
                GarneNix.SimpleEventArgs resizeE = new GarneNix.SimpleEventArgs(m_nCurrentViewMode, m_nCurrentSelectedCamera);
                OnMonitorResized(resizeE);
            }
        }

        private void SecondaryMonitorForm_ResizeBegin(object sender, EventArgs e)
        {
            m_bResizing = true;
            // The flag is set before the control is told, so no Resize event in between can slip
            // through.
            videoSplitWnd1.ResizeBegin();
        }

        private void SecondaryMonitorForm_ResizeEnd(object sender, EventArgs e)
        {
            // The control finishes its resize first, so subscribers see the final layout; the flag
            // is cleared last, which also mutes any Resize caused by the handlers.
            videoSplitWnd1.ResizeEnd();

            GarneNix.SimpleEventArgs resizeE = new GarneNix.SimpleEventArgs(m_nCurrentViewMode, m_nCurrentSelectedCamera);
            OnMonitorResized(resizeE);

            m_bResizing = false;
        }

        /// <summary>
        /// Change size of video windows to fit the form's client area
        /// </summary>
        private void ResizeInterface()
        {
            // The control is not docked, so this copy of the client size is the only thing that
            // keeps it filling the form.
            Size Size = this.ClientRectangle.Size;
            this.videoSplitWnd1.Size = Size;
        }

        public void SetMonitorNo(long nMonitorNo)
        {
            m_nMonitorNo = nMonitorNo;
        }

        /// <summary>
        /// Set up camera count
        /// </summary>
        /// <param name="nCount">New camera count</param>
        public void SetCameraCount(int nCount)
        {
            // The control is sized before the loop; the loop then hides the playback, speed, time
            // and live labels on views 0 to nCount-1, and a zero or negative count skips it.
            this.videoSplitWnd1.SetCameraCount(nCount);
            m_nCameraCount = nCount;
            for (int i = 0; i < m_nCameraCount; i++)
            {
                this.videoSplitWnd1.ShowPlaybackIcon(i, false);
                this.videoSplitWnd1.ShowSpeed(i, false);
                this.videoSplitWnd1.ShowLabelTime(i, false);
                this.videoSplitWnd1.ShowLabelLive(i, false);
            }
        }
        public IntPtr GetSmallVideoWnd(int nCamera)
        {
            // Native handle of one camera's view from the control, for the caller to render into.
            return this.videoSplitWnd1.GetVideoWnd(nCamera);
        }
        public IntPtr GetDuplicateVideoWnd()
        {
            return this.videoSplitWnd1.GetDuplicateVideoWnd();
        }
        public void SetViewMode(int nMode)
        {
            // The control gets the raw mode, while the field is normalised: passing plus-vertical
            // stores plus-vertical, and any value other than split or plus-vertical stores max.
            this.videoSplitWnd1.SetViewMode(nMode);

            switch (nMode)
            {
                case (int)GalraRo.VideoSplitWnd.SplitViewModeId.vstViewModeSplit:
                    m_nCurrentViewMode = (long)GalraRo.VideoSplitWnd.SplitViewModeId.vstViewModeSplit;
                    break;
                case (int)GalraRo.VideoSplitWnd.SplitViewModeId.vstViewModePlusVertical:
                    m_nCurrentViewMode = (long)GalraRo.VideoSplitWnd.SplitViewModeId.vstViewModePlusVertical;
                    break;
                default:
                    m_nCurrentViewMode = (long)GalraRo.VideoSplitWnd.SplitViewModeId.vstViewModeMax;
                    break;
            };
        }

        public int GetViewMode()
        {
            return (int)this.m_nCurrentViewMode;
        }

        public void SelectCamera(int nCamera)
        {
            // Only the upper bound is checked; an index at or above the count is silently ignored.
            if (nCamera >= m_nCameraCount)
                return;

            m_nCurrentSelectedCamera = nCamera;

            // No event is raised, so a selection pushed by the host does not echo back to it.
            SelectCameraInternal(false);
        }

        private void SelectCameraInternal(bool bRaiseEvent)
        {
            int selectedCam = (int)m_nCurrentSelectedCamera;
            this.videoSplitWnd1.SelectCamera(selectedCam);

            if (bRaiseEvent)
            {
                // The first two arguments are always 0, followed by monitor number, current mode
                // and selected camera.
                GarneNix.ViewChangedEventArgs viewE = new GarneNix.ViewChangedEventArgs(0, 0, m_nMonitorNo, m_nCurrentViewMode, m_nCurrentSelectedCamera);
                OnMonitorViewChanged(viewE);
            }
        }

        public int GetSelectedCamera()
        {
            return (int)m_nCurrentSelectedCamera;
        }

        public void SetCameraName(int nCamera, string oName)
        {
            this.videoSplitWnd1.SetCameraName(nCamera, oName);
        }

        public string GetCameraName(int nCamera)
        {
            return this.videoSplitWnd1.GetCameraName(nCamera);
        }

        public void EnableSelectionRect(int nCamera, int nEnableMode)
        {
            this.videoSplitWnd1.EnableSelectionRect(nCamera, nEnableMode);
        }

        public void EnableMousePtz(int nCamera, int nEnableMode)
        {
            this.videoSplitWnd1.EnableMousePtz(nCamera, nEnableMode);
        }

        public void SetCameraType(int nCamera, int nType)
        {
            this.videoSplitWnd1.SetCameraType(nCamera, nType);
        }

        public void ShowActionIcon(int nCamera, bool bShow)
        {
            this.videoSplitWnd1.ShowActionIcon(nCamera, bShow);
        }

        public void ShowWarningIcon(int nCamera, bool bShow)
        {
            this.videoSplitWnd1.ShowWarningIcon(nCamera, bShow);
        }

        public void SetIconToolTip(int nCamera, string sToolTip)
        {
            this.videoSplitWnd1.SetIconToolTip(nCamera, sToolTip);
        }

        private void videoSplitWnd1_CameraClickEvent(object sender, GarneNix.SimpleEventArgs e)
        {
            // nParam1 carries the clicked camera index.
            PerformCameraClick(e.nParam1);
        }

        private void videoSplitWnd1_CameraDoubleClickEvent(object sender, GarneNix.SimpleEventArgs e)
        {
            PerformCameraDoubleClick(e.nParam1);
        }

        private void PerformCameraDoubleClick(long nCamera)
        {
            // Indices outside 0 to count-1 are ignored.
            if (nCamera >= 0 && nCamera < m_nCameraCount)
            {
                m_nCurrentSelectedCamera = nCamera;

                // The mode being left is captured before it changes; unless it is max, it is stored
                // once the event has been raised.
                long LastViewMode = m_nCurrentViewMode;

                // Toggle trace: from split, a double-click gives max and remembers split; a second
                // double-click restores split and keeps split remembered; from plus-vertical it
                // goes to max and back to plus-vertical.
                if (m_nCurrentViewMode == (long)GalraRo.VideoSplitWnd.SplitViewModeId.vstViewModeMax)
                {
                    if (m_nLastSplitViewMode == (long)GalraRo.VideoSplitWnd.SplitViewModeId.vstViewModeSplit)
                        m_nCurrentViewMode = (long)GalraRo.VideoSplitWnd.SplitViewModeId.vstViewModeSplit;
                    else
                        m_nCurrentViewMode = (long)GalraRo.VideoSplitWnd.SplitViewModeId.vstViewModePlusVertical;
                }
                else
                {
                    m_nCurrentViewMode = (long)GalraRo.VideoSplitWnd.SplitViewModeId.vstViewModeMax;
                }

                // Only the event carries the new mode; the control's layout is not changed in this
                // method.
                SelectCameraInternal(true);

                if (LastViewMode != (long)GalraRo.VideoSplitWnd.SplitViewModeId.vstViewModeMax)
                    m_nLastSplitViewMode = LastViewMode;
            }
        }

        private void PerformCameraClick(long nCamera)
        {
            // Selection alone, with no mode change, reported through MonitorViewChanged.
            if (nCamera >= 0 && nCamera < m_nCameraCount)
            {
                m_nCurrentSelectedCamera = nCamera;

                SelectCameraInternal(true);
            }
        }

        public void SetFocusMonitor(bool bOnFocus)
        {
            this.videoSplitWnd1.SetFocusMonitor(bOnFocus);
        }

        private void SecondaryMonitorForm_VisibleChanged(object sender, EventArgs e)
        {
            int currentSelectedCamera = videoSplitWnd1.GetSelectedCamera();
        }

        private void videoSplitWnd1_VideoWndRightClickEvent(object sender, GarneNix.PositionEventArgs e)
        {
            OnWindowRightClick(e);
        }

        private void videoSplitWnd1_SelectionRectBeginEvent(object sender, GarneNix.SimpleEventArgs e)
        {
            OnSelectionRectBegin(e);
        }

        private void videoSplitWnd1_SelectionRectDoneEvent(object sender, GarneNix.PositionEventArgs e)
        {
            OnSelectionRectDone(e);
        }

        private void videoSplitWnd1_MousePtzBeginEvent(object sender, GarneNix.PositionEventArgs e)
        {
            OnMousePtzMoveBegin(e);
        }

        private void videoSplitWnd1_MousePtzDoneEvent(object sender, GarneNix.PositionEventArgs e)
        {
            OnMousePtzMoveDone(e);
        }

        private void videoSplitWnd1_MousePtzMoveEvent(object sender, GarneNix.PositionEventArgs e)
        {
            OnMousePtzMove(e);
        }

        private void videoSplitWnd1_MousePtzWheelEvent(object sender, GarneNix.SimpleEventArgs e)
        {
        }

        private void videoSplitWnd1_CameraDraggedEvent(object sender, GarneNix.CameraDraggedEventArgs e)
        {
            // Both ends are stamped with this monitor's number before the host sees the drag.
            e.nSrcMonitor = m_nMonitorNo;
            e.nDstMonitor = m_nMonitorNo;

            OnCameraDragged(e);
        }

        public int HandleCameraDraggedEvent(GarneNix.CameraDraggedEventArgs e, ref int nDstCam)
        {
            // The control learns whether the drop lands on this monitor; it fills nDstCam and
            // supplies the return value.
            return this.videoSplitWnd1.HandleCameraDraggedEvent(e, e.nDstMonitor == m_nMonitorNo, ref nDstCam);
        }

        private void videoSplitWnd1_CameraRightClickEvent(object sender, GarneNix.SimpleEventArgs e)
        {
            OnCameraRightClick(e);
        }

        private void SecondaryMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Close requests are cancelled, except on application exit or system shutdown, so the
            // form and its state survive a close.
            if (e.CloseReason != CloseReason.ApplicationExitCall && e.CloseReason != CloseReason.WindowsShutDown)
                e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal of components, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: opacity 0 makes the form invisible until changed, there is no control
        /// box or taskbar entry, and the control's fixed starting size is replaced by
        /// ResizeInterface on Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecondaryMonitorForm));
            this.videoSplitWnd1 = new GalraRo.VideoSplitWnd();
            this.SuspendLayout();
            // 
            // videoSplitWnd1
            // 
            this.videoSplitWnd1.BackColor = System.Drawing.Color.Black;
            this.videoSplitWnd1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoSplitWnd1.Location = new System.Drawing.Point(0, 0);
            this.videoSplitWnd1.Name = "videoSplitWnd1";
            this.videoSplitWnd1.Size = new System.Drawing.Size(413, 267);
            this.videoSplitWnd1.TabIndex = 9;
            this.videoSplitWnd1.TabStop = false;
            this.videoSplitWnd1.CameraClickEvent += new GalraRo.VideoSplitWnd.CameraClickHandler(this.videoSplitWnd1_CameraClickEvent);
            this.videoSplitWnd1.CameraDoubleClickEvent += new GalraRo.VideoSplitWnd.CameraDoubleClickHandler(this.videoSplitWnd1_CameraDoubleClickEvent);
            this.videoSplitWnd1.CameraRightClickEvent += new GalraRo.VideoSplitWnd.CameraRightClickHandler(this.videoSplitWnd1_CameraRightClickEvent);
            this.videoSplitWnd1.SelectionRectBeginEvent += new GalraRo.VideoSplitWnd.SelectionRectBeginHandler(this.videoSplitWnd1_SelectionRectBeginEvent);
            this.videoSplitWnd1.SelectionRectDoneEvent += new GalraRo.VideoSplitWnd.SelectionRectDoneHandler(this.videoSplitWnd1_SelectionRectDoneEvent);
            this.videoSplitWnd1.MousePtzBeginEvent += new GalraRo.VideoSplitWnd.MousePtzBeginHandler(this.videoSplitWnd1_MousePtzBeginEvent);
            this.videoSplitWnd1.MousePtzMoveEvent += new GalraRo.VideoSplitWnd.MousePtzMoveHandler(this.videoSplitWnd1_MousePtzMoveEvent);
            this.videoSplitWnd1.MousePtzDoneEvent += new GalraRo.VideoSplitWnd.MousePtzDoneHandler(this.videoSplitWnd1_MousePtzDoneEvent);
            this.videoSplitWnd1.MousePtzWheelEvent += new GalraRo.VideoSplitWnd.MousePtzWheelHandler(this.videoSplitWnd1_MousePtzWheelEvent);
            this.videoSplitWnd1.VideoWndRightClickEvent += new GalraRo.VideoSplitWnd.VideoWndRightClickHandler(this.videoSplitWnd1_VideoWndRightClickEvent);
            this.videoSplitWnd1.CameraDraggedEvent += new GalraRo.VideoSplitWnd.CameraDraggedHandler(this.videoSplitWnd1_CameraDraggedEvent);
            // 
            // SecondaryMonitorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(594, 475);
            this.ControlBox = false;
            this.Controls.Add(this.videoSplitWnd1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SecondaryMonitorForm";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Monitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SecondaryMonitorForm_FormClosing);
            this.Load += new System.EventHandler(this.SecondaryMonitorForm_Load);
            this.ResizeBegin += new System.EventHandler(this.SecondaryMonitorForm_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.SecondaryMonitorForm_ResizeEnd);
            this.VisibleChanged += new System.EventHandler(this.SecondaryMonitorForm_VisibleChanged);
            this.Resize += new System.EventHandler(this.SecondaryMonitorForm_Resize);
            this.ResumeLayout(false);
        }
    }
}
