/*
 * Builds the client's main screen from a video panel, a side panel (MainPanel), a bottom button
 * bar and a close-button panel, and re-raises the events of those children as its own public
 * events so the host only subscribes here. The host pushes state in through many thin setters that
 * forward to MainPanel, and ResizeInterface places the children in one of three layouts chosen
 * from the fullscreen and full-interface flags. Layout stays off until Load sets m_bLoaded, so
 * setters called earlier only store flags that the first ResizeInterface applies. Eight
 * SecondaryMonitorForm windows are created in the constructor and shown then hidden on Load, and
 * their resize, drag and right-click events are funnelled into this control's handlers. A
 * hourglass flag set by ShowHourglass is read in WndProc on every WM_SETCURSOR.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GalraRo;
using GarneNix;
using VstTools;
using System.Collections.Generic;

namespace ClientInterface
{
	public class MainDlg2 : System.Windows.Forms.UserControl
	{ 
        private const int MINI_INTERFACE_HEIGHT = 574;
        /// <summary>
        /// The constructor creates MAX_MONITOR - 1 = 8 secondary forms, numbered 1 to 8, with
        /// monitor 0 being this control's own window; ShowOrganizeCamOrderForm instead works with
        /// MAX_MONITOR + 1 = 10 monitor entries.
        /// </summary>
        private const int MAX_MONITOR = 9;
        private const int MAX_CAM = 64;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Button buttonLeaveFullscreen;
        private MainPanel mainPanel;
        private GalraRo.VstButtonV04 BtnPlayback;
        private GalraRo.VstButtonV04 BtnFullscreen;
        private GalraRo.VstButtonV04 BtnViewModeRight;
        private GalraRo.VstButtonV04 BtnViewModeLeft;
        private GalraRo.SplitButtons splitButtons1;
        public GalraRo.SplitButtons splitButtons;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem MenuOrganize;
        private ToolStripMenuItem MenuSingleView;
        private ToolStripMenuItem MenuGridView;
        private ToolStripMenuItem MenuHybridView;
        private Panel panelVideoWnd;
        private GalraRo.VideoSplitWnd videoSplitWnd1;
        /// <summary>
        /// Set only in MainDlg2_Load; until then ResizeInterface returns at once, and
        /// ShowPlaybackButton and ShowCloseButton just record their flag for the first layout pass
        /// to apply.
        /// </summary>
        private bool m_bLoaded = false;
        /// <summary>
        /// Exclusive upper bound for camera numbers accepted by PerformCameraDoubleClick; it starts
        /// at 1, so only camera 0 qualifies until SetCameraCount is called.
        /// </summary>
        private long m_nCameraCount = 1;
        /// <summary>
        /// Indexed by camera number with 256 slots; SelectCameraInPanel maps any number outside
        /// 0..255 to 0, but EnablePtzControls indexes directly and throws IndexOutOfRangeException
        /// for such a number.
        /// </summary>
        private bool[] m_bEnableRelativeControls = new bool[256];
        private bool[] m_bEnableAbsoluteControls = new bool[256];
        /// <summary>
        /// Holds 0, 1 or 2, the same values the context menu passes for single, grid and hybrid
        /// view; PerformCameraDoubleClick toggles it between 0 and m_nLastSplitViewMode.
        /// </summary>
        private long m_nCurrentViewMode = 0;
        private long m_nLastSplitViewMode = 1;
        private bool m_bPlaybackButtonVisible = true;
        System.Windows.Forms.ToolTip m_oToolTip = new System.Windows.Forms.ToolTip();
        string m_sOemPath = "";
        string m_sOemLang = "English";
        /// <summary>
        /// Read by WndProc on each WM_SETCURSOR, so the wait cursor survives the system resetting
        /// the cursor as the mouse moves.
        /// </summary>
        private bool m_bShowHourglass = false;
        VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
        System.Random m_oRandom = new Random();
        NotificationEvents m_oNotificationEvents = new NotificationEvents();
        /// <summary>
        /// Both imports serve GetMonitorFromPoint: WindowFromPoint finds the window under a screen
        /// point and GetParent is climbed to its outermost ancestor.
        /// </summary>
        [DllImport("user32.dll")] public static extern IntPtr WindowFromPoint(System.Drawing.Point lpPoint);
        [DllImport("user32.dll")] public static extern IntPtr GetParent(IntPtr hWnd);

        /// <summary>
        /// Visible from construction; ShowEventBalloon hides and re-shows it around each balloon
        /// and PrepareClose hides it for good.
        /// </summary>
        private System.Windows.Forms.NotifyIcon m_notifyIcon = new System.Windows.Forms.NotifyIcon
		{
			Visible = true
		};

		/// <summary>
		/// Slot i holds the form for monitor number i + 1; GetSecondaryMonitorWndHandle and
		/// GetMonitorFromPoint rely on that offset.
		/// </summary>
		SecondaryMonitorForm[] m_oSecondaryMonitorForm;

		/// <summary>
		/// Sets both layout flags before InitializeComponent so the designer-driven events see
		/// full-interface, non-fullscreen mode, then builds the secondary monitor forms that exist
		/// for the whole lifetime of the control.
		/// </summary>
		public MainDlg2()
		{		
            m_bFullScreenMode = false;

            m_bFullInterfaceMode = true;

			InitializeComponent();

			// The same bell icon is reassigned before every balloon in ShowEventBalloon.
			m_oBalloonIcon = ClientInterface.Properties.Resources.AlarmBell;
            m_notifyIcon.Icon = m_oBalloonIcon;

            contextMenuStrip1.Renderer = new MyToolStripRenderer();

            m_bShowHourglass = false;

            m_nCameraCount = 1;
			m_nCurrentViewMode = 0;
			m_nLastSplitViewMode = 1;
			// Both arrays already start as false from their initializers; this loop resets them
			// again, so every camera starts with PTZ controls disabled.
			for(long i = 0; i < 256; i++)
			{
				m_bEnableRelativeControls[i] = false;
				m_bEnableAbsoluteControls[i] = false;
			}

			// Each form gets SetMonitorNo(i + 1), and all three of its events are routed to
			// handlers shared by every monitor, so a listener of MonitorResized cannot tell which
			// monitor fired.
			m_oSecondaryMonitorForm = new SecondaryMonitorForm[MAX_MONITOR - 1];
			for(int i = 0; i < MAX_MONITOR - 1; i++)
			{
                m_oSecondaryMonitorForm[i] = new SecondaryMonitorForm();
				m_oSecondaryMonitorForm[i].SetMonitorNo(i + 1);
				m_oSecondaryMonitorForm[i].MonitorResized += new SimpleEventHandler(MonitorResizedEvent);
				m_oSecondaryMonitorForm[i].CameraDragged += new CameraDraggedEventHandler(MonitorCameraDraggedEvent);
				m_oSecondaryMonitorForm[i].CameraRightClick += new SimpleEventHandler(MonitorCameraRightClickEvent);
			}
		}

		// Events, Delegates
		public event ButtonConfigEventHandler ButtonConfig;
		/// <summary>
		/// Every On... method below follows one pattern: check for subscribers, then raise the
		/// event with this control as sender; the private mainPanel_* and Btn* handlers call them
		/// to pass child events outward.
		/// </summary>
		protected virtual void OnButtonConfig(ButtonConfigEventArgs e)
		{
		   if (ButtonConfig != null)
			  ButtonConfig(this, e);
		}

        /// <summary>
        /// NotificationEvents turns the server number, event bits, sub-event and trigger text into
        /// the balloon title; its server list is filled by AddServer and emptied by
        /// ClearServerList, and its captions come from LoadOemSkin.
        /// </summary>
        public void ShowNotification(int nServerNo, long nEventNos, int nSubEventNo, string sTriggerDesc)
        {
            string sTitle = m_oNotificationEvents.FormatDescString
                (nServerNo, nEventNos, nSubEventNo, sTriggerDesc);
            ShowEventBalloon(sTitle);
        }

        System.Drawing.Icon m_oBalloonIcon;
        /// <summary>
        /// The tray icon is hidden and made visible again before each balloon; the body text is the
        /// current time in long time format and a 2000 ms timeout is requested from the shell.
        /// </summary>
        private void ShowEventBalloon(string sTitle)
        {
            m_notifyIcon.Visible = false;
            m_notifyIcon.Icon = m_oBalloonIcon;
            m_notifyIcon.BalloonTipTitle = sTitle;
            m_notifyIcon.BalloonTipText = DateTime.Now.ToLongTimeString();
            m_notifyIcon.Visible = true;
            m_notifyIcon.ShowBalloonTip(2000);
        }

        public event SimpleEventHandler ButtonConnectServer;
		protected virtual void OnButtonConnectServer(GarneNix.SimpleEventArgs e)
		{
			if(ButtonConnectServer != null)
				ButtonConnectServer(this, e);
		}

		public event System.EventHandler ButtonDisconnectServer;
		protected virtual void OnButtonDisconnectServer(System.EventArgs e)
		{
			if(ButtonDisconnectServer != null)
				ButtonDisconnectServer(this, e);
		}

		public event SimpleEventHandler ComboServerChanged;
		protected virtual void OnComboServerChanged(GarneNix.SimpleEventArgs e)
		{
			if(ComboServerChanged != null)
				ComboServerChanged(this, e);
		}

		public event SimpleEventHandler ButtonCallPreset;
		protected virtual void OnButtonCallPreset(GarneNix.SimpleEventArgs e)
		{
			if(ButtonCallPreset != null)
				ButtonCallPreset(this, e);
		}

		public event System.EventHandler ButtonCamera;
		protected virtual void OnButtonCamera(System.EventArgs e)
		{
			if(ButtonCamera != null)
				ButtonCamera(this, e);
		}

		public event SimpleEventHandler AlarmOutputClicked;
		protected virtual void OnAlarmOutputClicked(GarneNix.SimpleEventArgs e)
		{
			if(AlarmOutputClicked != null)
				AlarmOutputClicked(this, e);
		}

		public event SimpleEventHandler ButtonManual;
		protected virtual void OnButtonManual(GarneNix.SimpleEventArgs e)
		{
			if(ButtonManual != null)
				ButtonManual(this, e);
		}

		public event System.EventHandler ButtonSetup;
		protected virtual void OnButtonSetup(System.EventArgs e)
		{
			if(ButtonSetup != null)
				ButtonSetup(this, e);
		}

		public event System.EventHandler ButtonPlayback;
		protected virtual void OnButtonPlayback(System.EventArgs e)
		{
			if(ButtonPlayback != null)
				ButtonPlayback(this, e);
		}

		public event System.EventHandler ButtonClose;
		protected virtual void OnButtonClose(System.EventArgs e)
		{
			if(ButtonClose != null)
				ButtonClose(this, e);
		}

		public event System.EventHandler ButtonFullscreen;
		protected virtual void OnButtonFullscreen(System.EventArgs e)
		{
			if(ButtonFullscreen != null)
				ButtonFullscreen(this, e);
		}

		public event SimpleEventHandler CheckBoxRememberMe;
		protected virtual void OnCheckBoxRememberMe(GarneNix.SimpleEventArgs e)
		{
			if(CheckBoxRememberMe != null)
				CheckBoxRememberMe(this, e);
		}

		public event SimpleEventHandler PtzStart;
		protected virtual void OnPtzStart(GarneNix.SimpleEventArgs e)
		{
			if(PtzStart != null)
				PtzStart(this, e);
		}

		public event System.EventHandler PtzStop;
		protected virtual void OnPtzStop(System.EventArgs e)
		{
			if(PtzStop != null)
				PtzStop(this, e);
		}

		public event PositionEventHandler WindowRightClick;
		protected virtual void OnWindowRightClick(GarneNix.PositionEventArgs e)
		{
			if(WindowRightClick != null)
				WindowRightClick(this, e);
		}

		public event System.EventHandler WindowRectDrawBegin;
		protected virtual void OnWindowRectDrawBegin(System.EventArgs e)
		{
			if(WindowRectDrawBegin != null)
				WindowRectDrawBegin(this, e);
		}

		public event PositionEventHandler WindowRectDrawn;
		protected virtual void OnWindowRectDrawn(GarneNix.PositionEventArgs e)
		{
			if(WindowRectDrawn != null)
				WindowRectDrawn(this, e);
		}

		public event SimpleEventHandler ZoomSliderChanged;
		protected virtual void OnZoomSliderChanged(GarneNix.SimpleEventArgs e)
		{
			if(ZoomSliderChanged != null)
				ZoomSliderChanged(this, e);
		}

		public event SimpleEventHandler PtzAbsolutePositionning;
		protected virtual void OnPtzAbsolutePositionning(GarneNix.SimpleEventArgs e)
		{
			if(PtzAbsolutePositionning != null)
				PtzAbsolutePositionning(this, e);
		}

		public event ViewChangedEventHandler ViewChanged;
		protected virtual void OnViewChanged(GarneNix.ViewChangedEventArgs e)
		{
			if(ViewChanged != null)
				ViewChanged(this, e);
		}

		public event System.EventHandler ButtonNextCamera;
		protected virtual void OnButtonNextCamera(System.EventArgs e)
		{
			if(ButtonNextCamera != null)
				ButtonNextCamera(this, e);
		}

		public event System.EventHandler ButtonPreviousCamera;
		protected virtual void OnButtonPreviousCamera(System.EventArgs e)
		{
			if(ButtonPreviousCamera != null)
				ButtonPreviousCamera(this, e);
		}

		public event PositionEventHandler MousePtzMoveBegin;
		protected virtual void OnMousePtzMoveBegin(GarneNix.PositionEventArgs e)
		{
			if(MousePtzMoveBegin != null)
				MousePtzMoveBegin(this, e);
		}

		public event PositionEventHandler MousePtzMove;
		protected virtual void OnMousePtzMove(GarneNix.PositionEventArgs e)
		{
			if(MousePtzMove != null)
				MousePtzMove(this, e);
		}

		public event PositionEventHandler MousePtzMoveDone;
		protected virtual void OnMousePtzMoveDone(GarneNix.PositionEventArgs e)
		{
			if(MousePtzMoveDone != null)
				MousePtzMoveDone(this, e);
		}

        public event SimpleEventHandler MonitorResized;
		protected virtual void OnMonitorResized(GarneNix.SimpleEventArgs e)
		{
		   if (MonitorResized != null)
			  MonitorResized(this, e);
		}

        public event SimpleEventHandler CameraOrderChangeBegin;
        protected virtual void OnCameraOrderChangeBegin(GarneNix.SimpleEventArgs e)
        {
            if (CameraOrderChangeBegin != null)
                CameraOrderChangeBegin(this, e);
        }

        public event SimpleEventHandler CameraOrderChanged;
        protected virtual void OnCameraOrderChanged(GarneNix.SimpleEventArgs e)
        {
            if (CameraOrderChanged != null)
                CameraOrderChanged(this, e);
        }

        public event SimpleEventHandler ButtonUpgradeVersion;
        protected virtual void OnButtonUpgradeVersion(GarneNix.SimpleEventArgs e)
        {
           if (ButtonUpgradeVersion != null)
              ButtonUpgradeVersion(this, e);
        }

        public event SimpleEventHandler MenuOrganizeClicked;
        protected virtual void OnMenuOrganizeClicked(GarneNix.SimpleEventArgs e)
        {
           if (MenuOrganizeClicked != null)
              MenuOrganizeClicked(this, e);
        }

        private bool m_bFullInterfaceMode;
        /// <summary>
        /// Fullscreen wins over the interface mode in ResizeInterface, so m_bFullInterfaceMode only
        /// matters while this is false.
        /// </summary>
        private bool m_bFullScreenMode;
        /// <summary>
        /// Applied to panelBottomRight only in the full-interface layout; fullscreen and mini
        /// layouts always hide that panel.
        /// </summary>
        private bool m_bShowCloseButton;
        Panel panelBottomRight;
        GalraRo.VstButtonV04 BtnClose;

        private bool m_bHealthMode;

        /// <summary>
        /// m_bLoaded must be set first, otherwise the ResizeInterface call made through
        /// SetInterfaceMode would return without laying anything out.
        /// </summary>
        private void MainDlg2_Load(object sender, System.EventArgs e)
		{
			m_bLoaded = true;
			mainPanel.SelectedCamera = 0;

            SetInterfaceMode(m_bFullInterfaceMode);

            Bitmap b = ClientInterface.Properties.Resources.LeaveFullscreen2;
            // The colour of the top-left pixel becomes transparent, so the button image shows only
            // its drawn glyph.
            b.MakeTransparent(b.GetPixel(0, 0));
            buttonLeaveFullscreen.BackgroundImage = b;
            // These counts replace the designer's 6 inputs and 15 outputs on every load.
            mainPanel.AlarmInputCount = 8;
            mainPanel.AlarmOutputCount = 16;

            // Each form is shown once and immediately hidden, so its window has been created and
            // shown but stays off screen; nothing in this control makes it visible again.
            for (int i = 0; i < MAX_MONITOR - 1; i++)
            {
                m_oSecondaryMonitorForm[i].Show();
                m_oSecondaryMonitorForm[i].Visible = false;
                m_oSecondaryMonitorForm[i].Opacity = 100;
            }

            ResizeInterface();
        }

        private void MainDlg2_Resize(object sender, System.EventArgs e)
		{
			ResizeInterface();
		}

        public void ResizeBegin()
        {
        }

        public void ResizeEnd()
        {
        }

        /// <summary>
        /// Re-runs the layout with the control's current size; the host calls this after moving it.
        /// </summary>
        public void PerformMove()
        {
            ResizeInterface();
        }

        /// <summary>
        /// Chooses one of three layouts. Fullscreen puts the video panel at (0,0) over the whole
        /// control; it sits above bottomPanel in z-order, so the bar is covered and only the leave
        /// button, 3 px in from the right edge, stays on top. Full interface docks mainPanel right
        /// and bottomPanel at the bottom and gives the rest to video. Mini shows only mainPanel and
        /// parks a 40x40 video panel outside the visible area at (-50,50).
        /// </summary>
        private void ResizeInterface()
		{
			if(!m_bLoaded) return;

            BtnPlayback.Visible = m_bPlaybackButtonVisible;
            if (m_bFullScreenMode)
            {
                bottomPanel.Visible = true;
                mainPanel.Visible = false;
                panelBottomRight.Visible = false;

                panelVideoWnd.Location = new System.Drawing.Point(0, 0);
                panelVideoWnd.Size = new System.Drawing.Size(this.Width, this.Height);

                buttonLeaveFullscreen.Left = this.Width - buttonLeaveFullscreen.Width - 3;
                buttonLeaveFullscreen.Top = 1;
            }
            else if (m_bFullInterfaceMode)
            {
                Point poPos = new Point(0, 0);
                panelVideoWnd.Location = new System.Drawing.Point(-1, -1);


                bottomPanel.Visible = true;
                mainPanel.Visible = true;

                // Example with the designer sizes: a 790x869 control and a 208 px wide mainPanel
                // put it at X = 582, the 36 px bar at Y = 833, and the video becomes 578x830 at
                // (-1,-1); if the control is narrower than mainPanel, X is negative and this whole
                // layout is skipped, leaving the previous positions in place.
                poPos = new System.Drawing.Point(this.Width - mainPanel.Width, 0);
                if (poPos.X >= 0 && poPos.Y >= 0)
                {
                    mainPanel.Location = poPos;

                    poPos = new System.Drawing.Point(0, this.Height - bottomPanel.Height);
                    bottomPanel.Location = poPos;

                    System.Drawing.Size sizeVideo = new System.Drawing.Size
                        (mainPanel.Left, bottomPanel.Top);

                    panelBottomRight.Visible = m_bShowCloseButton;

                    panelVideoWnd.Size = new System.Drawing.Size(sizeVideo.Width - 4, sizeVideo.Height - 3);
                }
            }
            else
            {
                mainPanel.Visible = true;
                System.Drawing.Point poInterface = new Point(0, 0);
                mainPanel.Location = new System.Drawing.Point(5, 0);

                bottomPanel.Visible = false;
                panelBottomRight.Visible = false;

                panelVideoWnd.Location = new System.Drawing.Point(-50, 50);
                panelVideoWnd.Size = new System.Drawing.Size(40, 40);
            }

            // Runs for every layout: the close panel is anchored to the bottom-right corner, e.g.
            // (790 - 121, 869 - 42) = (669, 827) for the designer sizes, even when it is hidden.
            buttonLeaveFullscreen.Visible = m_bFullScreenMode;
            panelBottomRight.Location = new System.Drawing.Point(Width - panelBottomRight.Width, 
                Height - panelBottomRight.Height);

            return;
		}

        public void EnableVideoWindow()
        {
            panelVideoWnd.Enabled = true;
        }

        public void DisableVideoWindow()
        {
            panelVideoWnd.Enabled = false;
        }

        /// <summary>
        /// Reading Handle creates the panel's window if it does not exist yet, so the returned
        /// handle is always a real window handle.
        /// </summary>
        public IntPtr GetVideoWindow()
		{
            return panelVideoWnd.Handle;
		}

		public System.Drawing.Size GetVideoWindowSize()
		{
            return panelVideoWnd.Size;
		}

		/// <summary>
		/// Re-wraps the side panel's button number (nParam1) into the host-facing
		/// ButtonConfigEventArgs.
		/// </summary>
		private void mainPanel_ButtonConfig(object sender, GarneNix.SimpleEventArgs e)
		{
			ButtonConfigEventArgs e2 = new ButtonConfigEventArgs(e.nParam1);
			OnButtonConfig(e2);
		}

		private void mainPanel_ButtonLogin(object sender, GarneNix.SimpleEventArgs e)
		{
			OnButtonConnectServer(e);
		}

		private void mainPanel_ButtonLogoff(object sender, System.EventArgs e)
		{
			OnButtonDisconnectServer(e);			
		}

        private void mainPanel_ButtonClientSetup(object sender, System.EventArgs e)
        {
            OnButtonSetup(e);
        }

		private void mainPanel_PtzStart(object sender, GarneNix.SimpleEventArgs e)
		{
			OnPtzStart(e);
		}

		private void mainPanel_PtzStop(object sender, System.EventArgs e)
		{
			OnPtzStop(e);
		}

        /// <summary>
        /// nMonitor is an array index 0..7, i.e. the monitor number minus one; any other value
        /// throws IndexOutOfRangeException.
        /// </summary>
        public IntPtr GetSecondaryMonitorWndHandle(int nMonitor)
        {
            return m_oSecondaryMonitorForm[nMonitor].Handle;
        }

		public long GetCameraCount()
		{
			return m_nCameraCount;
		}

		/// <summary>
		/// The count bounds which cameras PerformCameraDoubleClick accepts and sets the cameras of
		/// the video area; a layout pass follows.
		/// </summary>
		public void SetCameraCount(int nTotalCount)
		{
			m_nCameraCount = nTotalCount;
			videoSplitWnd1.SetCameraCount(nTotalCount);

			ResizeInterface();
		}

        /// <summary>
        /// Records the mode for the double-click toggle and moves the split buttons to match.
        /// </summary>
        public void SetViewMode(int nMonitor1)
        {
            m_nCurrentViewMode = nMonitor1;
            splitButtons.SetSplitMode(nMonitor1);
        }

        public void EnableSetAlarmPinStates(bool bEnable)
        {
            mainPanel.EnableManualAlarmOutput(bEnable);
        }

        /// <summary>
        /// The alarm counts live in mainPanel, not here; MainDlg2_Load resets them to 8 and 16.
        /// </summary>
        public int AlarmOutputCount
        {
            get
            {
                return mainPanel.AlarmOutputCount;
            }
            set
            {
                mainPanel.AlarmOutputCount = value;
            }
        } 
        
        public int AlarmInputCount
        {
            get
            {
                return mainPanel.AlarmInputCount;
            }
            set
            {
                mainPanel.AlarmInputCount = value;
            }
        }

        public void SetAlarmOutputType(int nIndex, bool bReliability)
        {
            mainPanel.SetAlarmOutputType(nIndex, bReliability);
        }

        public void SetAlarmOutputName(short nIndex, string sName)
        {
            mainPanel.SetAlarmOutputName(nIndex, sName);
        }

        public void SetAlarmInputName(short nIndex, string sName)
        {
            mainPanel.SetAlarmInputName(nIndex, sName);
        }

		public string Status
		{
			get
			{
				return mainPanel.Status;
			}
			set
			{
				mainPanel.Status = value;
			}
		}

		public string Action
		{
			get
			{
				return mainPanel.Action;
			}
			set
			{
				mainPanel.Action = value;
			}
		}

        public void SetErrorStatus(bool bVisible, string sErrorStatus)
        {
            mainPanel.SetErrorStatus(bVisible, sErrorStatus);
        }

		public string Username
		{
			get
			{
				return mainPanel.Username;
			}
			set
			{
				mainPanel.Username = value;
			}
		}

		public string Password
		{
			get
			{
				return mainPanel.Password;
			}
			set
			{
				mainPanel.Password = value;
			}
		}

		public void RemoveAllCfgButtons()
		{
			mainPanel.RemoveAllCfgButtons();
		}

		public void AddCfgButton(string sKeyName, string sDefaultName, int nSection)
		{
			mainPanel.AddCfgButton(sKeyName, sDefaultName, nSection);
		}

        public void AddCfgButtonClientSetup()
        {
            mainPanel.AddCfgButtonClientSetup();
        }

        public void ShowSecretSection(bool bShow)
        {
            mainPanel.ShowSecretSection(bShow);
        }

        public void ClearPresetList()
		{
			mainPanel.PresetListClear();
		}

		public void AddPreset(string name)
		{
			mainPanel.PresetListAdd(name);
		}

		/// <summary>
		/// Empties both the side panel's server list and the notification server list together.
		/// </summary>
		public void ClearServerList()
		{
			mainPanel.ServerListClear();
            m_oNotificationEvents.ServerListClear();
		}

		/// <summary>
		/// Added as a non-group entry with the caller's hidden flag; AddGroup below adds to the
		/// same list with the group flag set and never hidden. Servers also go to the notification
		/// server list in the same order, so ShowNotification can name them by server number.
		/// </summary>
		public void AddServer(string name, bool bHidden)
		{
			mainPanel.ServerListAdd(name, false, bHidden);
            VstDefines.stNotifServerElement stElement = new VstDefines.stNotifServerElement();
            stElement.sName = name;
            m_oNotificationEvents.ServerListAdd(ref stElement);
        }

		public void AddGroup(string name)
		{
			mainPanel.ServerListAdd(name, true, false);
		}

		public void ClearCameraList()
		{
			mainPanel.CameraListClear();
		}

		public void AddCamera(string name)
		{
			mainPanel.CameraListAdd(name);
		}

		public void SelectCamera(int nCamera)
		{
			SelectCameraInPanel(nCamera);
		}		

		/// <summary>
		/// Example: -1 or 300 both become camera 0; the stored PTZ flags of the chosen camera then
		/// enable or disable the side panel's PTZ controls.
		/// </summary>
		private void SelectCameraInPanel(int nCamNo)
		{
            if (nCamNo < 0 || nCamNo >= m_bEnableRelativeControls.Length)
                nCamNo = 0;

            mainPanel.SelectedCamera = nCamNo;
            mainPanel.EnablePtzControls(m_bEnableRelativeControls[nCamNo], m_bEnableAbsoluteControls[nCamNo]);
        }

		/// <summary>
		/// Called from another thread, it blocks while re-running itself on the UI thread through
		/// Invoke.
		/// </summary>
		public void JoystickSwitchCam(long nDirection)
		{
			if(this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(delegate()
				{
				    JoystickSwitchCam(nDirection);
				}));
				return;
			}
			// A positive direction goes to the next camera and a negative one to the previous, as
			// the arrow buttons do.
			if (nDirection > 0)
				OnButtonNextCamera(new System.EventArgs());
			else if (nDirection < 0)
				OnButtonPreviousCamera(new System.EventArgs());
		}

		public int GetSelectedPreset()
		{
			return mainPanel.SelectedPreset;
		}

		public void SelectPreset(int PresetNo)
		{
			mainPanel.SelectedPreset = PresetNo;
		}

        public int GetSelectedServer()
        {
            return mainPanel.SelectedServer;
        }
        public void SelectServer(int ServerNo)
        {
            mainPanel.SelectedServer = ServerNo;
        }

        public void SetConnectionState(bool bConnected)
        {
            mainPanel.Connected = bConnected;
        }

        public void ShowRememberMe(bool bShow)
        {
            mainPanel.RememberMeVisible = bShow;
        }

        public void ShowConfigButton(bool bShow)
        {
            mainPanel.ConfigButtonVisible = bShow;
        }

        public void ShowUserButton(bool bShow)
        {
            mainPanel.UserButtonVisible = bShow;
        }

        /// <summary>
        /// Before Load only the flag changes, and ResizeInterface copies it onto BtnPlayback on its
        /// first pass.
        /// </summary>
        public void ShowPlaybackButton(bool bShow)
        {
            m_bPlaybackButtonVisible = bShow;

            if (m_bLoaded)
                BtnPlayback.Visible = bShow;
        }

        /// <summary>
        /// Before Load only the flag changes; afterwards it is applied at once, but the next
        /// ResizeInterface in fullscreen or mini mode hides the panel again regardless.
        /// </summary>
        public void ShowCloseButton(bool bShow)
        {
            m_bShowCloseButton = bShow;

            if(m_bLoaded)
                panelBottomRight.Visible = m_bShowCloseButton;
        }

        public void SetRemoteMode(bool bRemote)
        {
            mainPanel.RemoteMode = bRemote;
        }

        public void SetCmdLineMode(bool bCmdLineMode)
        {
            mainPanel.CmdLineMode = bCmdLineMode;
        }

        public void SetCmdLineServerName(string sServerName)
        {
            mainPanel.CmdLineServerName = sServerName;
        }

		/// <summary>
		/// true selects the full layout and false the mini layout, passed on to mainPanel as well;
		/// the fullscreen flag still overrides both in ResizeInterface.
		/// </summary>
		public void SetInterfaceMode(bool bFullMode)
		{
			m_bFullInterfaceMode = bFullMode;
            mainPanel.SetInterfaceMode(bFullMode);
			ResizeInterface();
		}

        /// <summary>
        /// Side panel size plus 20 px each way, e.g. 208x790 from the designer gives 228x810.
        /// </summary>
        public System.Drawing.Size GetMiniInterfaceSize()
        {
            return new System.Drawing.Size(mainPanel.Width + 20, mainPanel.Height + 20);
        }

        public void SetZoomLevel(int nPos)
		{
			mainPanel.ZoomLevel = nPos;
		}

		public int GetZoomLevel()
		{
			return mainPanel.ZoomLevel;
		}

		/// <summary>
		/// Stores the flags for nCamera (0..255) so SelectCameraInPanel can re-apply them when that
		/// camera is chosen later.
		/// </summary>
		public void EnablePtzControls(int nCamera, bool bEnableRelative, bool bEnableAbsolute)
		{
            m_bEnableRelativeControls[nCamera] = bEnableRelative;
			m_bEnableAbsoluteControls[nCamera] = bEnableAbsolute;

            // If this is current camera, then we have to enable the ptz buttons here
            int nCurrentCamera = mainPanel.SelectedCamera;
            if (nCurrentCamera >= 0)
                mainPanel.EnablePtzControls
			       (m_bEnableRelativeControls[nCurrentCamera], m_bEnableAbsoluteControls[nCurrentCamera]);
		}

		public void SetAbsolutePanTilt(int nPan, int nTilt)
		{
			mainPanel.SetAbsolutePanTilt(nPan, nTilt);
		}

		public void SetAbsolutePanTiltZoom(int nPan, int nTilt, int nZoom)
		{
			mainPanel.SetAbsolutePanTiltZoom(nPan, nTilt, nZoom);
		}

		/// <summary>
		/// Each wrapper from here on forwards a fixed section or button index to MainPanel, so
		/// renumbering the sections or config buttons there must be matched here.
		/// </summary>
		public void EnableButtonBullseye(bool bEnable)
		{
			mainPanel.EnableSectionButton(1, bEnable);
		}

		public void EnableButtonPtz(bool bEnable)
		{
			mainPanel.EnableSectionButton(2, bEnable);
		}

		public void EnableCfgButton(int nButtonIdx, bool bEnable)
		{
			mainPanel.EnableConfigButton(nButtonIdx, bEnable);
		}

        public void EnableButtonAlarmState(bool bEnable)
        {
            mainPanel.EnableSectionButton(3, bEnable);
        }

        public void EnableButtonSettings(bool bEnable)
        {
            mainPanel.EnableSectionButton(4, bEnable);
        }

        public void EnableButtonGeneral(bool bEnable)
        {
            mainPanel.EnableConfigButton(1, bEnable);
        }

        public void EnableButtonSystem(bool bEnable)
        {
            mainPanel.EnableConfigButton(9, bEnable);
        }

        public void EnableButtonRecording(bool bEnable)
        {
            mainPanel.EnableConfigButton(10, bEnable);
        }

        public void EnableButtonBridge(bool bEnable)
        {
            mainPanel.EnableConfigButton(7, bEnable);
        }

        public void EnableButtonZone(bool bEnable)
        {
            mainPanel.EnableConfigButton(2, bEnable);
        }

        public void EnableButtonPreset(bool bEnable)
        {
            mainPanel.EnableConfigButton(3, bEnable);
        }

        public void EnableButtonTour(bool bEnable)
        {
            mainPanel.EnableConfigButton(4, bEnable);
        }

        public void EnableButtonSchedule(bool bEnable)
        {
            mainPanel.EnableConfigButton(8, bEnable);
        }

        public void EnableButtonCamera(bool bEnable)
        {
            mainPanel.EnableConfigButton(11, bEnable);
        }

        public void EnableButtonAlarm(bool bEnable)
        {
            mainPanel.EnableConfigButton(5, bEnable);
        }

        public void EnableButtonProfile(bool bEnable)
        {
            mainPanel.EnableConfigButton(6, bEnable);
        }

        /// <summary>
        /// Only stores the flag and re-lays out; the fullscreen layout takes effect only after
        /// Load.
        /// </summary>
        public void SetFullScreen(bool bFullScreen)
        {
            m_bFullScreenMode = bFullScreen;
            
            ResizeInterface();
        }

        /// <summary>
        /// The path and language are kept for the organize dialog's skin; NotificationEvents is
        /// skinned every time, but captions, the context menu and mainPanel are loaded only if the
        /// ini file setup succeeds.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang, bool bHealthMode, bool bVideoSenseMode)
        {
            m_sOemPath = oPath;
            m_sOemLang = sLang;
            m_bHealthMode = bHealthMode;
            m_oNotificationEvents.LoadOemSkin(oPath, sLang);

            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Main.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                m_oIniFile.LoadOemContextMenuStrip(contextMenuStrip1);
                mainPanel.LoadOemSkin(oPath, sLang, bHealthMode, bVideoSenseMode);
            }
        }

        public void PushManualButton(bool bPushed)
        {
            mainPanel.ManualButtonPushed = bPushed;
        }

        public void EnableButtonManual(bool bEnable)
        {
            mainPanel.ManualButtonEnabled = bEnable;
        }

        public void EnableManualPresetCall(bool bEnable)
        {
            mainPanel.PresetListEnabled = bEnable;
        }

        public void SetVersionMismatchInfo(bool bNewerServer, bool bConfiguratorFound,
            string oClientVersion, string oServerVersion)
        {
            mainPanel.SetVersionMismatchInfo(bNewerServer, bConfiguratorFound, oClientVersion, oServerVersion);
        }

        public void SetLicenseState(long nLicenseState, long nDaysLeft)
        {
            mainPanel.SetLicenseState(nLicenseState, nDaysLeft);
        }

        public void SetAlarmStates(uint nOutputLow, uint nOutputHi, uint nInputLow, uint nInputHi)
        {
            mainPanel.SetAlarmStates(nOutputLow, nOutputHi, nInputLow, nInputHi);
        }

        /// <summary>
        /// Enables or disables both the bottom-bar playback button and the side panel's one.
        /// </summary>
        public void EnableButtonPlayback(bool bEnable)
        {
            BtnPlayback.Enabled = bEnable;
            mainPanel.EnableButtonPlayback(bEnable);
        }

        public void SetCheckRemember(bool bChecked)
        {
            mainPanel.RememberMeChecked = bChecked;
        }

        public bool GetCheckRemember()
        {
            return mainPanel.RememberMeChecked;
        }

        /// <summary>
        /// Sets the flag WndProc reads and also the WinForms wait-cursor properties; HideHourglass
        /// undoes all three.
        /// </summary>
        public void ShowHourglass()
        {
            m_bShowHourglass = true;

            this.UseWaitCursor = true;
            this.Cursor = Cursors.WaitCursor;
        }

        public void HideHourglass()
        {
            m_bShowHourglass = false;

            this.UseWaitCursor = false;
            this.Cursor = Cursors.Default;
        }

        private void sidePanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void videoSplitWnd1_CameraClickEvent(object sender, GarneNix.SimpleEventArgs e)
        {
            PerformCameraClick(e.nParam1);
        }

        private void videoSplitWnd1_CameraDoubleClickEvent(object sender, GarneNix.SimpleEventArgs e)
        {
            PerformCameraDoubleClick(e.nParam1);
        }

        private void videoSplitWnd1_CameraRightClickEvent(object sender, GarneNix.SimpleEventArgs e)
        {
            ShowCameraContextMenu();
        }

        /// <summary>
        /// Opens at the current screen mouse position; right-clicks on the video area and on
        /// secondary monitors share it.
        /// </summary>
        public void ShowCameraContextMenu()
        {
            contextMenuStrip1.Show(Control.MousePosition);
        }

        public void HideCameraContextMenu()
        {
            contextMenuStrip1.Hide();
        }

        /// <summary>
        /// The mouse position is converted to this control's client coordinates and moved 20 px
        /// right so the tip does not sit under the pointer; it shows for up to 20000 ms.
        /// </summary>
        public void ShowToolTip(string sTip)
        {
            System.Drawing.Point poPos = this.PointToClient(Control.MousePosition);
            poPos.X += 20;

            m_oToolTip.ShowAlways = true;
            m_oToolTip.Show(sTip, this, poPos, 20000);
        }

        public void HideToolTip()
        {
            m_oToolTip.Hide(this);
        }

        /// <summary>
        /// Toggles the stored mode: from 0 it goes to 1 when m_nLastSplitViewMode is 1, otherwise
        /// to 2; from 1 or 2 it goes back to 0. Cameras outside [0, m_nCameraCount) leave it
        /// unchanged, and no event is raised here.
        /// </summary>
        private void PerformCameraDoubleClick(long nCamera)
		{
            if (nCamera >= 0 && nCamera < m_nCameraCount)
            {
                if (m_nCurrentViewMode == 0)
                {
                    if (m_nLastSplitViewMode == 1)
                    {
                        m_nCurrentViewMode = 1;
                    }
                    else
                    {
                        m_nCurrentViewMode = 2;
                    }
                }
                else
                {
                    m_nCurrentViewMode = 0;
                }
            }
		}

		/// <summary>
		/// A camera chosen in the video area or in the side panel's camera list; no event is raised.
		/// The video area's windows belong to the engine, which selects a clicked camera itself
		/// and reports the selection to the host.
		/// </summary>
		private void PerformCameraClick(long nCamera)
		{
		}

		private void mainPanel_ButtonManual(object sender, GarneNix.SimpleEventArgs e)
		{
			OnButtonManual(e);
		}

		private void mainPanel_ButtonCallPreset(object sender, GarneNix.SimpleEventArgs e)
		{
			OnButtonCallPreset(e);
		}

		private void mainPanel_AlarmOutputButtonClick(object sender, GarneNix.SimpleEventArgs e)
		{
			OnAlarmOutputClicked(e);
		}

		private void mainPanel_CheckRememberMe(object sender, GarneNix.SimpleEventArgs e)
		{
			OnCheckBoxRememberMe(e);
		}

		private void mainPanel_ComboCameraChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			long nCamera = e.nParam1;

			if(nCamera < 0) return;
            long nCamWnd = nCamera;
            PerformCameraClick(nCamWnd);
		}

		private void mainPanel_ComboServerChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			OnComboServerChanged(e);
		}

		private void mainPanel_PtzAbsolutePositionning(object sender, GarneNix.SimpleEventArgs e)
		{
			OnPtzAbsolutePositionning(e);
		}

		private void mainPanel_ZoomSliderChanged(object sender, GarneNix.SimpleEventArgs e)
		{
			OnZoomSliderChanged(e);
		}

 	
		private void buttonLeaveFullscreen_Click(object sender, System.EventArgs e)
		{
			OnButtonFullscreen(e);
		}

        const int WM_SETCURSOR = 0x0020;

		/// <summary>
		/// WM_SETCURSOR is answered here by setting the cursor from m_bShowHourglass and returning
		/// without base.WndProc, so the default handling cannot replace it; all other messages go
		/// to the base.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if(m.Msg == WM_SETCURSOR)
			{
                if (m_bShowHourglass)
                {
                    Cursor.Current = Cursors.WaitCursor;
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                }

                return;
			}

			base.WndProc(ref m);
		}

        private void BtnPlayback_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            System.EventArgs e2 = new System.EventArgs();
            OnButtonPlayback(e2);
        }

        /// <summary>
        /// Fullscreen and the leave-fullscreen button both raise ButtonFullscreen; the host decides
        /// the new state and calls SetFullScreen.
        /// </summary>
        private void BtnFullscreen_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            System.EventArgs e2 = new System.EventArgs();
            OnButtonFullscreen(e2);
        }

        /// <summary>
        /// The right arrow raises ButtonNextCamera and the left arrow ButtonPreviousCamera; neither
        /// reads its event arguments, which lets TestRandomAction pass null.
        /// </summary>
        private void BtnViewModeRight_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            System.EventArgs e2 = new System.EventArgs();
            OnButtonNextCamera(e2);
        }

        private void BtnViewModeLeft_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            System.EventArgs e2 = new System.EventArgs();
            OnButtonPreviousCamera(e2);
        }

        /// <summary>
        /// nParam1 carries the chosen split mode, narrowed to int.
        /// </summary>
        private void splitButtons_SplitChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            long nSplitMode = e.nParam1;
            PerformSplitChanged((int)nSplitMode);            
        }

        /// <summary>
        /// Only the mode is filled in, as the fourth argument, with zeros elsewhere;
        /// m_nCurrentViewMode is not changed here, only through SetViewMode or a double-click.
        /// </summary>
        private void PerformSplitChanged(int nViewMode)
        {
            int nSmallestCameraIndexInView = 0;

            GarneNix.ViewChangedEventArgs e = new GarneNix.ViewChangedEventArgs
                (0, 0, nSmallestCameraIndexInView, nViewMode, 0);
            OnViewChanged(e);
        }

        private void videoSplitWnd1_VideoWndRightClickEvent(object sender, GarneNix.PositionEventArgs e)
        {
            OnWindowRightClick(e);
        }

        private void videoSplitWnd1_SelectionRectBeginEvent(object sender, GarneNix.SimpleEventArgs e)
        {
            System.EventArgs e2 = new System.EventArgs();
            OnWindowRectDrawBegin(e2);
        }

        private void videoSplitWnd1_SelectionRectDoneEvent(object sender, GarneNix.PositionEventArgs e)
        {
            OnWindowRectDrawn(e);
        }

        private void videoSplitWnd1_MousePtzBeginEvent(object sender, GarneNix.PositionEventArgs e)
        {
            OnMousePtzMoveBegin(e);
        }

        private void videoSplitWnd1_MousePtzMoveEvent(object sender, GarneNix.PositionEventArgs e)
        {
            OnMousePtzMove(e);
        }

        private void videoSplitWnd1_MousePtzDoneEvent(object sender, GarneNix.PositionEventArgs e)
        {
            OnMousePtzMoveDone(e);
        }

        private void videoSplitWnd1_MousePtzWheelEvent(object sender, GarneNix.SimpleEventArgs e)
        {
        }

		private void mainPanel_ButtonPlayback(object sender, System.EventArgs e)
		{
            System.EventArgs e2 = new System.EventArgs();
            OnButtonPlayback(e2);
		}

        public void SetMeters(bool bConnected, int nMemoryUsagePercent, int nCpuUsagePercent,
            int nNetworkUsagePercent, int nHddUsagePercent, int nFpsLoadPercent, 
			int nCamCount, int []nFpsDetail)
        {
            mainPanel.SetMeters(bConnected, nMemoryUsagePercent, nCpuUsagePercent,
                nNetworkUsagePercent, nHddUsagePercent, nFpsLoadPercent, nCamCount, nFpsDetail);
        }

        private void MultiMonitorViewChangedEvent(object sender, GarneNix.ViewChangedEventArgs e)
        {
        }

        /// <summary>
        /// A resize on any secondary form is re-raised with (0, 0) arguments.
        /// </summary>
        private void MonitorResizedEvent(object sender, GarneNix.SimpleEventArgs e)
        {
            SimpleEventArgs e2 = new SimpleEventArgs(0, 0);
            OnMonitorResized(e2);
        }

        /// <summary>
        /// Climbs GetParent until it returns zero, yielding the outermost window of the chain.
        /// </summary>
        private IntPtr GetTopParent(IntPtr nWnd)
        {
            IntPtr nParent;
            while((nParent = GetParent(nWnd)) != (IntPtr)0)
            {
                nWnd = nParent;
            }
            return nWnd;
        }
        /// <summary>
        /// Returns 0 when the window under the point belongs to this control's top window, i + 1
        /// when it belongs to secondary form i (e.g. form index 2 gives 3), and -1 otherwise;
        /// coordinates are truncated to int.
        /// </summary>
        private int GetMonitorFromPoint(long nScreenPosX, long nScreenPosY)
        {
            System.Drawing.Point poPos = new Point((int)nScreenPosX, (int)nScreenPosY);
            
            IntPtr hWnd = WindowFromPoint(poPos);            
            hWnd = GetTopParent(hWnd);

            IntPtr hWndThis = this.Handle;
            hWndThis = GetTopParent(hWndThis);

            if(hWnd == hWndThis)
            {
                return 0;
            }
            
            for(int i = 0; i < MAX_MONITOR - 1; i++)
            {
                hWndThis = GetTopParent(m_oSecondaryMonitorForm[i].Handle);
                if(hWnd == hWndThis)
                {
                    return i + 1;
                }
            }
            return -1;
        }

        /// <summary>
        /// Hides the tray icon and every secondary form before shutdown.
        /// </summary>
        public void PrepareClose()
        {
            m_notifyIcon.Visible = false;
			for(int i = 0; i < MAX_MONITOR - 1; i++)
			{
				m_oSecondaryMonitorForm[i].Visible = false;
			}			
        }

        private void videoSplitWnd1_CameraDraggedEvent(object sender, GarneNix.CameraDraggedEventArgs e)
        {
            HandleCameraDraggedEvent(e);
        }

        /// <summary>
        /// Drags from a secondary monitor go to the same handler as drags from the main video area.
        /// </summary>
        private void MonitorCameraDraggedEvent(object sender, GarneNix.CameraDraggedEventArgs e)
        {
            HandleCameraDraggedEvent(e);
        }

        /// <summary>
        /// The renderer that owns the video windows reorders the cameras as it handles the same drop,
        /// so the order change begins now and ends once this event is over (nParam1 1 when the
        /// title was dropped on no tile).
        /// </summary>
        private void HandleCameraDraggedEvent(GarneNix.CameraDraggedEventArgs e)
        {
            OnCameraOrderChangeBegin(new SimpleEventArgs(0, 0));
            long nUnchanged = (e.nDstCam < 0) ? 1 : 0;
            BeginInvoke(new MethodInvoker(delegate { OnCameraOrderChanged(new SimpleEventArgs(nUnchanged, 0)); }));
        }

        private void MonitorCameraRightClickEvent(object sender, GarneNix.SimpleEventArgs e)
        {
            ShowCameraContextMenu();
        }      

        /// <summary>
        /// Only the Organize item is handled by name here; the three view items raise ViewChanged
        /// from their own Click handlers.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "MenuOrganize")
            {
                // The menu closes before the modal dialog opens.
                contextMenuStrip1.Close();
                SimpleEventArgs ee = new SimpleEventArgs(0, 0);
                OnMenuOrganizeClicked(ee);
            }
        }

        /// <summary>
        /// Every input array must hold at least MAX_MONITOR + 1 = 10 entries or the loop throws.
        /// The dialog is modal; only when it is accepted are both ref arrays replaced, the camera
        /// counts with a fresh 10-entry array filled by GetDisplayOrder, and true returned. On
        /// cancel they stay untouched and false is returned. CameraOrderChangeBegin is raised as
        /// the dialog opens and CameraOrderChanged once it is closed and the arrays are set, with
        /// nParam1 0 when accepted and 1 when the order was left as it was.
        /// </summary>
        public bool ShowOrganizeCamOrderForm(int nCameraCount, int[]nDisplayOrder, string[]oCameraName, 
				bool[]bMonitorEnabled, int[]nMonitorCameraCount, ref int []pResultDisplayOrder,
				ref int []pResultMonitorCameraCount, int nSpotMonitor)
        {
			OrganizeCamOrderForm oForm = new OrganizeCamOrderForm(true);
            oForm.LoadOemSkin(m_sOemPath, m_sOemLang);
            
			stMonitor[]monitors = new stMonitor[MAX_MONITOR + 1];

			for(int i = 0; i < MAX_MONITOR + 1; i++)
			{
				monitors[i].bEnabled = bMonitorEnabled[i];
				monitors[i].nDisplayMonitorNo = i;
				monitors[i].nCameraCount = nMonitorCameraCount[i];
				monitors[i].pSecondaryMonitorForm = null;
			}
			oForm.SetDisplayOrder(nDisplayOrder, oCameraName, nCameraCount, ref monitors, nSpotMonitor);

            OnCameraOrderChangeBegin(new SimpleEventArgs(0, 0));
            oForm.ShowDialog(this);

            bool bRet = false;
            if (oForm.m_bAccepted)
            {
				pResultMonitorCameraCount = new int[MAX_MONITOR + 1];
                pResultDisplayOrder = oForm.GetDisplayOrder(ref pResultMonitorCameraCount);
                bRet = true;
            }
            OnCameraOrderChanged(new SimpleEventArgs(bRet ? 0 : 1, 0));
            return bRet;
		}

        /// <summary>
        /// Next(0, 15) gives 0..14, so four values act and eleven do nothing, about a 4 in 15
        /// chance per call; the same Random is shared with the split buttons and mainPanel by ref.
        /// </summary>
        public void TestRandomAction()
        {
            if (m_bLoaded)
            {
                int nRandom = m_oRandom.Next(0, 15);
                if (nRandom == 0)
                {
                    splitButtons.TestRandomAction(ref m_oRandom);
                }
                else if (nRandom == 1)
                {
                    BtnViewModeLeft_ButtonClick(this, null);
                }
                else if (nRandom == 2)
                {
                    BtnViewModeRight_ButtonClick(this, null);
                }
                else if (nRandom == 3)
                {
                    mainPanel.TestRandomAction(ref m_oRandom);
                }
            }
        }

        /// <summary>
        /// The menu sends 0, 1 and 2 for single, grid and hybrid view without changing the split
        /// buttons.
        /// </summary>
        private void MenuSingleView_Click(object sender, EventArgs e)
        {
            PerformSplitChanged(0);
        }

        private void MenuGridView_Click(object sender, EventArgs e)
        {
            PerformSplitChanged(1);
        }

        private void MenuHybridView_Click(object sender, EventArgs e)
        {
            PerformSplitChanged(2);
        }

        private void splitButtons_Load(object sender, EventArgs e)
        {

        }

        public void EnableDragging(bool bEnable)
        {
            // Index 3 is MenuOrganize by the AddRange order in InitializeComponent; reordering the
            // menu items changes which item this hides.
            contextMenuStrip1.Items[3].Visible = bEnable;
        }

        public void EnableHybridMode(bool bEnable)
        {
            splitButtons.ButtonMultiVisible = bEnable;
            // Index 2 is MenuHybridView, hidden together with the split buttons' multi button.
            contextMenuStrip1.Items[2].Visible = bEnable;
        }

        public void ShowUpgradeVersion(int nServerVersion)
        {
            mainPanel.ShowUpgradeVersion(nServerVersion);
        }

        private void mainPanel_ButtonUpgradeVersion(object sender, GarneNix.SimpleEventArgs e)
        {
            OnButtonUpgradeVersion(e);
        }

        public void StartUpgradeVersion(int nServerVersion)
        {
        }

        private void BtnClose_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            System.EventArgs e2 = new System.EventArgs();
            OnButtonClose(e2);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns contextMenuStrip1, which was created with it in
				// InitializeComponent.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDlg2));
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.splitButtons = new GalraRo.SplitButtons();
            this.BtnViewModeLeft = new GalraRo.VstButtonV04();
            this.BtnViewModeRight = new GalraRo.VstButtonV04();
            this.BtnFullscreen = new GalraRo.VstButtonV04();
            this.BtnPlayback = new GalraRo.VstButtonV04();
            this.buttonLeaveFullscreen = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuSingleView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuGridView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHybridView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuOrganize = new System.Windows.Forms.ToolStripMenuItem();
            this.panelVideoWnd = new System.Windows.Forms.Panel();
            this.videoSplitWnd1 = new GalraRo.VideoSplitWnd();
            this.splitButtons1 = new GalraRo.SplitButtons();
            this.panelBottomRight = new System.Windows.Forms.Panel();
            this.BtnClose = new GalraRo.VstButtonV04();
            this.mainPanel = new ClientInterface.MainPanel();
            this.bottomPanel.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panelBottomRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.bottomPanel.Controls.Add(this.splitButtons);
            this.bottomPanel.Controls.Add(this.BtnViewModeLeft);
            this.bottomPanel.Controls.Add(this.BtnViewModeRight);
            this.bottomPanel.Controls.Add(this.BtnFullscreen);
            this.bottomPanel.Controls.Add(this.BtnPlayback);
            this.bottomPanel.Location = new System.Drawing.Point(0, 421);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(560, 36);
            this.bottomPanel.TabIndex = 1;
            // 
            // splitButtons
            // 
            this.splitButtons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.splitButtons.ButtonMultiVisible = true;
            this.splitButtons.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitButtons.Location = new System.Drawing.Point(0, 0);
            this.splitButtons.Name = "splitButtons";
            this.splitButtons.Size = new System.Drawing.Size(145, 50);
            this.splitButtons.TabIndex = 2;
            this.splitButtons.SplitChanged += new GalraRo.SplitButtons.SplitChangedHandler(this.splitButtons_SplitChanged);
            this.splitButtons.Load += new System.EventHandler(this.splitButtons_Load);
            // 
            // BtnViewModeLeft
            // 
            this.BtnViewModeLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnViewModeLeft.Borderless = true;
            this.BtnViewModeLeft.CustomInt1 = 0;
            this.BtnViewModeLeft.CustomInt2 = 0;
            this.BtnViewModeLeft.CustomInt3 = 0;
            this.BtnViewModeLeft.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnViewModeLeft.FontUseCustom = false;
            this.BtnViewModeLeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnViewModeLeft.Location = new System.Drawing.Point(146, 0);
            this.BtnViewModeLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnViewModeLeft.Name = "BtnViewModeLeft";
            this.BtnViewModeLeft.Picture = global::ClientInterface.Properties.Resources.arrow_left;
            this.BtnViewModeLeft.PictureDisabled = global::ClientInterface.Properties.Resources.arrow_left2;
            this.BtnViewModeLeft.Size = new System.Drawing.Size(44, 38);
            this.BtnViewModeLeft.TabIndex = 3;
            this.BtnViewModeLeft.Tag = "";
            this.BtnViewModeLeft.Text = "Button";
            this.BtnViewModeLeft.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnViewModeLeft.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnViewModeLeft_ButtonClick);
            // 
            // BtnViewModeRight
            // 
            this.BtnViewModeRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnViewModeRight.Borderless = true;
            this.BtnViewModeRight.CustomInt1 = 0;
            this.BtnViewModeRight.CustomInt2 = 0;
            this.BtnViewModeRight.CustomInt3 = 0;
            this.BtnViewModeRight.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnViewModeRight.FontUseCustom = false;
            this.BtnViewModeRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnViewModeRight.Location = new System.Drawing.Point(191, 0);
            this.BtnViewModeRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnViewModeRight.Name = "BtnViewModeRight";
            this.BtnViewModeRight.Picture = global::ClientInterface.Properties.Resources.arrow_right;
            this.BtnViewModeRight.PictureDisabled = global::ClientInterface.Properties.Resources.arrow_right2;
            this.BtnViewModeRight.Size = new System.Drawing.Size(44, 38);
            this.BtnViewModeRight.TabIndex = 4;
            this.BtnViewModeRight.Tag = "";
            this.BtnViewModeRight.Text = "Button";
            this.BtnViewModeRight.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnViewModeRight.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnViewModeRight_ButtonClick);
            // 
            // BtnFullscreen
            // 
            this.BtnFullscreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnFullscreen.Borderless = true;
            this.BtnFullscreen.CustomInt1 = 0;
            this.BtnFullscreen.CustomInt2 = 0;
            this.BtnFullscreen.CustomInt3 = 0;
            this.BtnFullscreen.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnFullscreen.FontUseCustom = false;
            this.BtnFullscreen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnFullscreen.Location = new System.Drawing.Point(247, 0);
            this.BtnFullscreen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnFullscreen.Name = "BtnFullscreen";
            this.BtnFullscreen.Size = new System.Drawing.Size(90, 38);
            this.BtnFullscreen.TabIndex = 5;
            this.BtnFullscreen.Tag = "BTN_FULLSCREEN";
            this.BtnFullscreen.Text = "Fullscreen";
            this.BtnFullscreen.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnFullscreen.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnFullscreen_ButtonClick);
            // 
            // BtnPlayback
            // 
            this.BtnPlayback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnPlayback.Borderless = true;
            this.BtnPlayback.CustomInt1 = 0;
            this.BtnPlayback.CustomInt2 = 0;
            this.BtnPlayback.CustomInt3 = 0;
            this.BtnPlayback.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPlayback.FontUseCustom = false;
            this.BtnPlayback.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnPlayback.Location = new System.Drawing.Point(344, 0);
            this.BtnPlayback.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPlayback.Name = "BtnPlayback";
            this.BtnPlayback.Size = new System.Drawing.Size(90, 38);
            this.BtnPlayback.TabIndex = 6;
            this.BtnPlayback.Tag = "BTN_PLAYBACK";
            this.BtnPlayback.Text = "Playback";
            this.BtnPlayback.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnPlayback.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnPlayback_ButtonClick);
            // 
            // buttonLeaveFullscreen
            // 
            this.buttonLeaveFullscreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonLeaveFullscreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLeaveFullscreen.Location = new System.Drawing.Point(419, 19);
            this.buttonLeaveFullscreen.Name = "buttonLeaveFullscreen";
            this.buttonLeaveFullscreen.Size = new System.Drawing.Size(21, 17);
            this.buttonLeaveFullscreen.TabIndex = 6;
            this.buttonLeaveFullscreen.UseVisualStyleBackColor = true;
            this.buttonLeaveFullscreen.Click += new System.EventHandler(this.buttonLeaveFullscreen_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuSingleView,
            this.MenuGridView,
            this.MenuHybridView,
            this.MenuOrganize});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.Size = new System.Drawing.Size(137, 92);
            this.contextMenuStrip1.Tag = "";
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // MenuSingleView
            // 
            this.MenuSingleView.Image = ((System.Drawing.Image)(resources.GetObject("MenuSingleView.Image")));
            this.MenuSingleView.Name = "MenuSingleView";
            this.MenuSingleView.Size = new System.Drawing.Size(136, 22);
            this.MenuSingleView.Tag = "BTN_SINGLE_VIEW";
            this.MenuSingleView.Text = "Single View";
            this.MenuSingleView.Click += new System.EventHandler(this.MenuSingleView_Click);
            // 
            // MenuGridView
            // 
            this.MenuGridView.Image = global::ClientInterface.Properties.Resources.split2;
            this.MenuGridView.Name = "MenuGridView";
            this.MenuGridView.Size = new System.Drawing.Size(136, 22);
            this.MenuGridView.Tag = "BTN_GRID_VIEW";
            this.MenuGridView.Text = "Grid View";
            this.MenuGridView.Click += new System.EventHandler(this.MenuGridView_Click);
            // 
            // MenuHybridView
            // 
            this.MenuHybridView.Image = global::ClientInterface.Properties.Resources.split3;
            this.MenuHybridView.Name = "MenuHybridView";
            this.MenuHybridView.Size = new System.Drawing.Size(136, 22);
            this.MenuHybridView.Tag = "BTN_HYBRID_VIEW";
            this.MenuHybridView.Text = "Hybrid View";
            this.MenuHybridView.Click += new System.EventHandler(this.MenuHybridView_Click);
            // 
            // MenuOrganize
            // 
            this.MenuOrganize.Name = "MenuOrganize";
            this.MenuOrganize.Size = new System.Drawing.Size(136, 22);
            this.MenuOrganize.Tag = "BTN_ORGANIZE";
            this.MenuOrganize.Text = "Organize...";
            // 
            // panelVideoWnd
            // 
            this.panelVideoWnd.BackColor = System.Drawing.Color.Black;
            this.panelVideoWnd.Controls.Add(this.videoSplitWnd1);
            this.panelVideoWnd.Location = new System.Drawing.Point(127, 77);
            this.panelVideoWnd.Name = "panelVideoWnd";
            this.panelVideoWnd.Size = new System.Drawing.Size(433, 355);
            this.panelVideoWnd.TabIndex = 14;
            // 
            // videoSplitWnd1
            // 
            this.videoSplitWnd1.BackColor = System.Drawing.Color.Black;
            this.videoSplitWnd1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoSplitWnd1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoSplitWnd1.Location = new System.Drawing.Point(0, 0);
            this.videoSplitWnd1.Name = "videoSplitWnd1";
            this.videoSplitWnd1.Size = new System.Drawing.Size(433, 355);
            this.videoSplitWnd1.TabIndex = 0;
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
            // splitButtons1
            // 
            this.splitButtons1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.splitButtons1.ButtonMultiVisible = false;
            this.splitButtons1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitButtons1.Location = new System.Drawing.Point(115, 14);
            this.splitButtons1.Name = "splitButtons1";
            this.splitButtons1.Size = new System.Drawing.Size(103, 51);
            this.splitButtons1.TabIndex = 47;
            // 
            // panelBottomRight
            // 
            this.panelBottomRight.Controls.Add(this.BtnClose);
            this.panelBottomRight.Location = new System.Drawing.Point(520, 495);
            this.panelBottomRight.Name = "panelBottomRight";
            this.panelBottomRight.Size = new System.Drawing.Size(121, 42);
            this.panelBottomRight.TabIndex = 15;
            // 
            // BtnClose
            // 
            this.BtnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnClose.CustomInt1 = 0;
            this.BtnClose.CustomInt2 = 0;
            this.BtnClose.CustomInt3 = 0;
            this.BtnClose.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnClose.FontUseCustom = false;
            this.BtnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnClose.Location = new System.Drawing.Point(25, 1);
            this.BtnClose.Margin = new System.Windows.Forms.Padding(2);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(90, 38);
            this.BtnClose.TabIndex = 23;
            this.BtnClose.Tag = "BTN_CLOSE";
            this.BtnClose.Text = "Close";
            this.BtnClose.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnClose.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnClose_ButtonClick);
            // 
            // mainPanel
            // 
            this.mainPanel.Action = "...";
            this.mainPanel.AlarmInputCount = 6;
            this.mainPanel.AlarmOutputCount = 15;
            this.mainPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.mainPanel.CmdLineMode = false;
            this.mainPanel.CmdLineServerName = "Server1";
            this.mainPanel.ConfigButtonVisible = true;
            this.mainPanel.Connected = false;
            this.mainPanel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainPanel.Location = new System.Drawing.Point(576, 0);
            this.mainPanel.ManualButtonEnabled = true;
            this.mainPanel.ManualButtonPushed = false;
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Password = "";
            this.mainPanel.PresetListEnabled = true;
            this.mainPanel.PtzBullseyeMode = false;
            this.mainPanel.RememberMeChecked = false;
            this.mainPanel.RememberMeVisible = true;
            this.mainPanel.RemoteMode = true;
            this.mainPanel.SelectedCamera = -1;
            this.mainPanel.SelectedPreset = -1;
            this.mainPanel.SelectedServer = 0;
            this.mainPanel.Size = new System.Drawing.Size(208, 790);
            this.mainPanel.Status = "...";
            this.mainPanel.TabIndex = 0;
            this.mainPanel.Username = "";
            this.mainPanel.ZoomLevel = 50;
            this.mainPanel.ButtonClientSetup += new System.EventHandler(this.mainPanel_ButtonClientSetup);
            this.mainPanel.ButtonLogin += new GarneNix.SimpleEventHandler(this.mainPanel_ButtonLogin);
            this.mainPanel.ButtonLogoff += new System.EventHandler(this.mainPanel_ButtonLogoff);
            this.mainPanel.CheckRememberMe += new GarneNix.SimpleEventHandler(this.mainPanel_CheckRememberMe);
            this.mainPanel.ComboServerChanged += new GarneNix.SimpleEventHandler(this.mainPanel_ComboServerChanged);
            this.mainPanel.ButtonConfig += new GarneNix.SimpleEventHandler(this.mainPanel_ButtonConfig);
            this.mainPanel.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.mainPanel_PtzAbsolutePositionning);
            this.mainPanel.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.mainPanel_ZoomSliderChanged);
            this.mainPanel.ButtonManual += new GarneNix.SimpleEventHandler(this.mainPanel_ButtonManual);
            this.mainPanel.ButtonCallPreset += new GarneNix.SimpleEventHandler(this.mainPanel_ButtonCallPreset);
            this.mainPanel.PtzStart += new GarneNix.SimpleEventHandler(this.mainPanel_PtzStart);
            this.mainPanel.PtzStop += new System.EventHandler(this.mainPanel_PtzStop);
            this.mainPanel.ComboCameraChanged += new GarneNix.SimpleEventHandler(this.mainPanel_ComboCameraChanged);
            this.mainPanel.AlarmOutputButtonClick += new GarneNix.SimpleEventHandler(this.mainPanel_AlarmOutputButtonClick);
            this.mainPanel.ButtonPlayback += new System.EventHandler(this.mainPanel_ButtonPlayback);
            this.mainPanel.ButtonUpgradeVersion += new GarneNix.SimpleEventHandler(this.mainPanel_ButtonUpgradeVersion);
            // 
            // MainDlg2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Controls.Add(this.panelBottomRight);
            this.Controls.Add(this.buttonLeaveFullscreen);
            this.Controls.Add(this.panelVideoWnd);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.bottomPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MainDlg2";
            this.Size = new System.Drawing.Size(790, 869);
            this.Load += new System.EventHandler(this.MainDlg2_Load);
            this.Resize += new System.EventHandler(this.MainDlg2_Resize);
            this.bottomPanel.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelBottomRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
