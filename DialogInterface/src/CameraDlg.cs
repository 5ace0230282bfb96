/*
 * Camera remote-control panel hosted by the camera form: the camera header, the live video window
 * (GetVideoWnd; mouse PTZ, wheel zoom and box drawing with Ctrl), the PTZ pad with its zoom slider,
 * the camera's on-screen menu keys (Up, Down, Left, Right, Enter, Esc, Ok, Plus, Minus, Reset,
 * Show, Hide), the lens keys (focus near and far, iris open and close), Test watchdog and Close.
 * It edits no settings: every key raises its own event for the host to send, and the host shows
 * the camera's position through SetAbsolutePanTilt and SetZoomLevel. Captions come from
 * Camera.ini.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarneNix;

namespace DialogInterface
{
    /// <summary>
    /// Forwards what the user does on a camera panel to its host and shows what the host reports
    /// back. Clicks on the eighteen command keys all reach one handler that maps the clicked key to
    /// its own event. Camera selector, PTZ pad and video window events are re-raised one to one,
    /// with CameraDlg as sender and the original arguments. The host drives the other direction
    /// through the selector, pad and video methods, and LoadOemSkin relabels controls by their Tag
    /// keys. An event with no subscriber is dropped.
    /// </summary>
    public class CameraDlg : UserControl
    {
        /// <summary>
        /// One event per command key, raised by BtnCommand_ButtonClick with empty EventArgs.
        /// </summary>
        public event EventHandler ButtonUp;
        public event EventHandler ButtonDown;
        public event EventHandler ButtonLeft;
        public event EventHandler ButtonRight;
        public event EventHandler ButtonEnter;
        public event EventHandler ButtonEsc;
        public event EventHandler ButtonOk;
        public event EventHandler ButtonPlus;
        public event EventHandler ButtonMinus;
        public event EventHandler ButtonReset;
        public event EventHandler ButtonShow;
        public event EventHandler ButtonHide;
        public event EventHandler ButtonFocusNear;
        public event EventHandler ButtonFocusFar;
        public event EventHandler ButtonIrisOpen;
        public event EventHandler ButtonIrisClose;
        public event EventHandler ButtonTestWatchdog;
        public event EventHandler ButtonClose;
        /// <summary>
        /// Re-raised from the camera selector with its arguments unchanged.
        /// </summary>
        public event SimpleEventHandler ButtonCamera;
        /// <summary>
        /// PtzStart through ZoomSliderChanged re-raise the PTZ pad's events of the same names.
        /// </summary>
        public event SimpleEventHandler PtzStart;
        public event EventHandler PtzStop;
        public event SimpleEventHandler PtzAbsolutePositionning;
        public event SimpleEventHandler ZoomSliderChanged;
        /// <summary>
        /// The events from here down re-raise the video window's; WindowRectDrawBegin passes its
        /// SimpleEventArgs on as plain EventArgs.
        /// </summary>
        public event EventHandler WindowRectDrawBegin;
        public event PositionEventHandler WindowRectDrawn;
        public event PositionEventHandler WindowRightClick;
        public event PositionEventHandler MousePtzMoveBegin;
        public event PositionEventHandler MousePtzMove;
        public event PositionEventHandler MousePtzMoveDone;
        public event SimpleEventHandler MousePtzWheel;

        /// <summary>
        /// Stays null: InitializeComponent creates no container here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ConfigCameraSelector configCameraSelector1;
        private GalraRo.VideoWnd videoWnd1;
        private GalraRo.PtzControl ptzControl1;
        private GalraRo.VstGroupBoxV01 groupOsd;
        private GalraRo.VstButtonV04 BtnShow;
        private GalraRo.VstButtonV04 BtnUp;
        private GalraRo.VstButtonV04 BtnHide;
        private GalraRo.VstButtonV04 BtnLeft;
        private GalraRo.VstButtonV04 BtnEnter;
        private GalraRo.VstButtonV04 BtnRight;
        private GalraRo.VstButtonV04 BtnEsc;
        private GalraRo.VstButtonV04 BtnDown;
        private GalraRo.VstButtonV04 BtnOk;
        private GalraRo.VstButtonV04 BtnMinus;
        private GalraRo.VstButtonV04 BtnReset;
        private GalraRo.VstButtonV04 BtnPlus;
        private GalraRo.VstGroupBoxV01 groupLens;
        private GalraRo.VstButtonV04 BtnFocusNear;
        private GalraRo.VstButtonV04 BtnFocusFar;
        private GalraRo.VstButtonV04 BtnIrisOpen;
        private GalraRo.VstButtonV04 BtnIrisClose;
        private GalraRo.VstButtonV04 BtnTestWatchdog;
        private GalraRo.VstButtonV04 BtnClose;

        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
        /// <summary>
        /// Passed to each MsgBox.ShowModal call; true unless the host sets EmbeddedMode.
        /// </summary>
        private bool m_bEmbeddedMode = true;

        public CameraDlg()
        {
            InitializeComponent();
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        /// <summary>
        /// Icon arrives as long and is narrowed to int; the result is whatever MsgBox.ShowModal
        /// returns.
        /// </summary>
        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            return GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        /// <summary>
        /// If the ini file cannot be set, the designer captions stay.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Camera.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
            }
        }

        #region Cameras and video

        /// <summary>
        /// Delegates to the selector, which the designer starts at 16 cameras.
        /// </summary>
        public int CameraCount
        {
            get { return configCameraSelector1.CameraCount; }
            set { configCameraSelector1.CameraCount = value; }
        }

        public void SelectCamera(int nIndex)
        {
            configCameraSelector1.SelectCamera(nIndex);
        }

        public int GetSelectedCamera()
        {
            return configCameraSelector1.GetSelectedCamera();
        }

        public void LockCamera(int nIndex, bool bLocked)
        {
            configCameraSelector1.LockCamera(nIndex, bLocked);
        }

        /// <summary>
        /// nType: 0 none, 1 PTZ, 2 fixed.
        /// </summary>
        public void SetCameraType(int nIndex, int nType)
        {
            configCameraSelector1.SetCameraType(nIndex, nType);
        }

        public IntPtr GetVideoWnd()
        {
            return videoWnd1.GetHwnd();
        }

        /// <summary>
        /// Shows the camera's position on the PTZ pad; raises nothing.
        /// </summary>
        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
        }

        public void SetZoomLevel(int nPos)
        {
            // Sets the pad's zoom level to the value the host reports.
            ptzControl1.ZoomLevel = nPos;
        }

        #endregion

        #region Control events

        /// <summary>
        /// Each menu, lens and command key raises its own event.
        /// </summary>
        private void BtnCommand_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The sender is matched by reference against each key; a sender not listed leaves
            // oEvent null and nothing is raised, so a new key needs both a branch here and its
            // InitCommandButton call.
            EventHandler oEvent = null;
            if (sender == BtnUp) oEvent = ButtonUp;
            else if (sender == BtnDown) oEvent = ButtonDown;
            else if (sender == BtnLeft) oEvent = ButtonLeft;
            else if (sender == BtnRight) oEvent = ButtonRight;
            else if (sender == BtnEnter) oEvent = ButtonEnter;
            else if (sender == BtnEsc) oEvent = ButtonEsc;
            else if (sender == BtnOk) oEvent = ButtonOk;
            else if (sender == BtnPlus) oEvent = ButtonPlus;
            else if (sender == BtnMinus) oEvent = ButtonMinus;
            else if (sender == BtnReset) oEvent = ButtonReset;
            else if (sender == BtnShow) oEvent = ButtonShow;
            else if (sender == BtnHide) oEvent = ButtonHide;
            else if (sender == BtnFocusNear) oEvent = ButtonFocusNear;
            else if (sender == BtnFocusFar) oEvent = ButtonFocusFar;
            else if (sender == BtnIrisOpen) oEvent = ButtonIrisOpen;
            else if (sender == BtnIrisClose) oEvent = ButtonIrisClose;
            else if (sender == BtnTestWatchdog) oEvent = ButtonTestWatchdog;
            else if (sender == BtnClose) oEvent = ButtonClose;

            // oEvent holds a copy of the delegate, so the test and the call see the same value
            // even if a handler is removed in between.
            if (oEvent != null)
                oEvent(this, new EventArgs());
        }

        /// <summary>
        /// Each forwarder below puts this in place of the inner control as sender, so the host sees
        /// CameraDlg, and passes the arguments on unchanged.
        /// </summary>
        private void configCameraSelector1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            if (ButtonCamera != null) ButtonCamera(this, e);
        }

        private void ptzControl1_PtzStart(object sender, SimpleEventArgs e)
        {
            if (PtzStart != null) PtzStart(this, e);
        }

        private void ptzControl1_PtzStop(object sender, EventArgs e)
        {
            if (PtzStop != null) PtzStop(this, e);
        }

        private void ptzControl1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            if (PtzAbsolutePositionning != null) PtzAbsolutePositionning(this, e);
        }

        private void ptzControl1_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            if (ZoomSliderChanged != null) ZoomSliderChanged(this, e);
        }

        /// <summary>
        /// Forwards SimpleEventArgs through an event declared as plain EventHandler.
        /// </summary>
        private void videoWnd1_SelectionRectBegin(object sender, SimpleEventArgs e)
        {
            if (WindowRectDrawBegin != null) WindowRectDrawBegin(this, e);
        }

        private void videoWnd1_SelectionRectDone(object sender, PositionEventArgs e)
        {
            if (WindowRectDrawn != null) WindowRectDrawn(this, e);
        }

        private void videoWnd1_VideoWndRightClick(object sender, PositionEventArgs e)
        {
            if (WindowRightClick != null) WindowRightClick(this, e);
        }

        private void videoWnd1_MousePtzBegin(object sender, PositionEventArgs e)
        {
            if (MousePtzMoveBegin != null) MousePtzMoveBegin(this, e);
        }

        private void videoWnd1_MousePtzMove(object sender, PositionEventArgs e)
        {
            if (MousePtzMove != null) MousePtzMove(this, e);
        }

        private void videoWnd1_MousePtzDone(object sender, PositionEventArgs e)
        {
            if (MousePtzMoveDone != null) MousePtzMoveDone(this, e);
        }

        private void videoWnd1_MousePtzWheel(object sender, SimpleEventArgs e)
        {
            if (MousePtzWheel != null) MousePtzWheel(this, e);
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components is never assigned in this class, so only base.Dispose runs, which
                // disposes the child controls.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up one command key; all of them share BtnCommand_ButtonClick.
        /// </summary>
        private void InitCommandButton(GalraRo.VstButtonV04 oButton, string sName, string sTag, string sText, int nX, int nY, int nWidth, int nTabIndex)
        {
            // Common look for every command key; the height is fixed at 34, so another height, as
            // BtnClose's, must be set after this call.
            oButton.BackColor = GalraRoDefines.SkinColor.Bkg;
            oButton.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            oButton.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            oButton.Location = new System.Drawing.Point(nX, nY);
            oButton.Name = sName;
            oButton.Size = new System.Drawing.Size(nWidth, 34);
            oButton.TabIndex = nTabIndex;
            oButton.Tag = sTag;
            oButton.Text = sText;
            // Calling this twice for one key would attach the handler twice and raise its event
            // twice per click.
            oButton.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCommand_ButtonClick);
        }

        /// <summary>
        /// Builds the layout: selector across the top, the 480 by 360 video window at left, the PTZ
        /// pad and Test watchdog key beside it, the menu and lens groups on the right, and Close at
        /// the bottom right.
        /// </summary>
        private void InitializeComponent()
        {
            this.configCameraSelector1 = new DialogInterface.ConfigCameraSelector();
            this.videoWnd1 = new GalraRo.VideoWnd();
            this.ptzControl1 = new GalraRo.PtzControl();
            this.groupOsd = new GalraRo.VstGroupBoxV01();
            this.BtnShow = new GalraRo.VstButtonV04();
            this.BtnUp = new GalraRo.VstButtonV04();
            this.BtnHide = new GalraRo.VstButtonV04();
            this.BtnLeft = new GalraRo.VstButtonV04();
            this.BtnEnter = new GalraRo.VstButtonV04();
            this.BtnRight = new GalraRo.VstButtonV04();
            this.BtnEsc = new GalraRo.VstButtonV04();
            this.BtnDown = new GalraRo.VstButtonV04();
            this.BtnOk = new GalraRo.VstButtonV04();
            this.BtnMinus = new GalraRo.VstButtonV04();
            this.BtnReset = new GalraRo.VstButtonV04();
            this.BtnPlus = new GalraRo.VstButtonV04();
            this.groupLens = new GalraRo.VstGroupBoxV01();
            this.BtnFocusNear = new GalraRo.VstButtonV04();
            this.BtnFocusFar = new GalraRo.VstButtonV04();
            this.BtnIrisOpen = new GalraRo.VstButtonV04();
            this.BtnIrisClose = new GalraRo.VstButtonV04();
            this.BtnTestWatchdog = new GalraRo.VstButtonV04();
            this.BtnClose = new GalraRo.VstButtonV04();
            this.groupOsd.SuspendLayout();
            this.groupLens.SuspendLayout();
            this.SuspendLayout();
            // 
            // configCameraSelector1
            // 
            this.configCameraSelector1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.configCameraSelector1.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.configCameraSelector1.CameraCount = 16;
            this.configCameraSelector1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.configCameraSelector1.Location = new System.Drawing.Point(0, 0);
            this.configCameraSelector1.Name = "configCameraSelector1";
            this.configCameraSelector1.Size = new System.Drawing.Size(930, 86);
            this.configCameraSelector1.TabIndex = 0;
            this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
            this.configCameraSelector1.Text = "Camera";
            this.configCameraSelector1.VideoVisible = false;
            this.configCameraSelector1.ButtonCamera += new GarneNix.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
            // 
            // videoWnd1
            // 
            this.videoWnd1.Location = new System.Drawing.Point(15, 96);
            this.videoWnd1.Name = "videoWnd1";
            this.videoWnd1.Size = new System.Drawing.Size(480, 360);
            this.videoWnd1.TabIndex = 1;
            this.videoWnd1.EnableMousePtz(true);
            this.videoWnd1.EnableSelectionRect(true);
            this.videoWnd1.SelectionRectBegin += new GarneNix.SimpleEventHandler(this.videoWnd1_SelectionRectBegin);
            this.videoWnd1.SelectionRectDone += new GarneNix.PositionEventHandler(this.videoWnd1_SelectionRectDone);
            this.videoWnd1.VideoWndRightClick += new GarneNix.PositionEventHandler(this.videoWnd1_VideoWndRightClick);
            this.videoWnd1.MousePtzBegin += new GarneNix.PositionEventHandler(this.videoWnd1_MousePtzBegin);
            this.videoWnd1.MousePtzMove += new GarneNix.PositionEventHandler(this.videoWnd1_MousePtzMove);
            this.videoWnd1.MousePtzDone += new GarneNix.PositionEventHandler(this.videoWnd1_MousePtzDone);
            this.videoWnd1.MousePtzWheel += new GarneNix.SimpleEventHandler(this.videoWnd1_MousePtzWheel);
            // 
            // ptzControl1
            // 
            this.ptzControl1.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ptzControl1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ptzControl1.Location = new System.Drawing.Point(510, 96);
            this.ptzControl1.Name = "ptzControl1";
            this.ptzControl1.Size = new System.Drawing.Size(137, 232);
            this.ptzControl1.TabIndex = 2;
            this.ptzControl1.PtzStart += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzStart);
            this.ptzControl1.PtzStop += new System.EventHandler(this.ptzControl1_PtzStop);
            this.ptzControl1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzAbsolutePositionning);
            this.ptzControl1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.ptzControl1_ZoomSliderChanged);
            // 
            // groupOsd: Show Up Hide / Left Enter Right / Esc Down Ok / Minus Reset Plus
            // 
            this.InitCommandButton(this.BtnShow, "BtnShow", "BTN_OSD_SHOW", "Show", 10, 24, 70, 0);
            this.InitCommandButton(this.BtnUp, "BtnUp", "BTN_OSD_UP", "Up", 90, 24, 70, 1);
            this.InitCommandButton(this.BtnHide, "BtnHide", "BTN_OSD_HIDE", "Hide", 170, 24, 70, 2);
            this.InitCommandButton(this.BtnLeft, "BtnLeft", "BTN_OSD_LEFT", "Left", 10, 62, 70, 3);
            this.InitCommandButton(this.BtnEnter, "BtnEnter", "BTN_OSD_ENTER", "Enter", 90, 62, 70, 4);
            this.InitCommandButton(this.BtnRight, "BtnRight", "BTN_OSD_RIGHT", "Right", 170, 62, 70, 5);
            this.InitCommandButton(this.BtnEsc, "BtnEsc", "BTN_OSD_ESC", "Esc", 10, 100, 70, 6);
            this.InitCommandButton(this.BtnDown, "BtnDown", "BTN_OSD_DOWN", "Down", 90, 100, 70, 7);
            this.InitCommandButton(this.BtnOk, "BtnOk", "BTN_OSD_OK", "Ok", 170, 100, 70, 8);
            this.InitCommandButton(this.BtnMinus, "BtnMinus", "BTN_OSD_MINUS", "-", 10, 138, 70, 9);
            this.InitCommandButton(this.BtnReset, "BtnReset", "BTN_OSD_RESET", "Reset", 90, 138, 70, 10);
            this.InitCommandButton(this.BtnPlus, "BtnPlus", "BTN_OSD_PLUS", "+", 170, 138, 70, 11);
            this.groupOsd.Controls.Add(this.BtnShow);
            this.groupOsd.Controls.Add(this.BtnUp);
            this.groupOsd.Controls.Add(this.BtnHide);
            this.groupOsd.Controls.Add(this.BtnLeft);
            this.groupOsd.Controls.Add(this.BtnEnter);
            this.groupOsd.Controls.Add(this.BtnRight);
            this.groupOsd.Controls.Add(this.BtnEsc);
            this.groupOsd.Controls.Add(this.BtnDown);
            this.groupOsd.Controls.Add(this.BtnOk);
            this.groupOsd.Controls.Add(this.BtnMinus);
            this.groupOsd.Controls.Add(this.BtnReset);
            this.groupOsd.Controls.Add(this.BtnPlus);
            this.groupOsd.Location = new System.Drawing.Point(665, 96);
            this.groupOsd.Name = "groupOsd";
            this.groupOsd.Size = new System.Drawing.Size(250, 182);
            this.groupOsd.TabIndex = 3;
            this.groupOsd.Tag = "LB_OSD_MENU";
            this.groupOsd.Text = "On-screen menu";
            // 
            // groupLens
            // 
            this.InitCommandButton(this.BtnFocusNear, "BtnFocusNear", "BTN_FOCUS_NEAR", "Focus near", 10, 24, 110, 0);
            this.InitCommandButton(this.BtnFocusFar, "BtnFocusFar", "BTN_FOCUS_FAR", "Focus far", 130, 24, 110, 1);
            this.InitCommandButton(this.BtnIrisOpen, "BtnIrisOpen", "BTN_IRIS_OPEN", "Iris open", 10, 62, 110, 2);
            this.InitCommandButton(this.BtnIrisClose, "BtnIrisClose", "BTN_IRIS_CLOSE", "Iris close", 130, 62, 110, 3);
            this.groupLens.Controls.Add(this.BtnFocusNear);
            this.groupLens.Controls.Add(this.BtnFocusFar);
            this.groupLens.Controls.Add(this.BtnIrisOpen);
            this.groupLens.Controls.Add(this.BtnIrisClose);
            this.groupLens.Location = new System.Drawing.Point(665, 290);
            this.groupLens.Name = "groupLens";
            this.groupLens.Size = new System.Drawing.Size(250, 106);
            this.groupLens.TabIndex = 4;
            this.groupLens.Tag = "LB_LENS";
            this.groupLens.Text = "Lens";
            // 
            // BtnTestWatchdog, BtnClose
            // 
            this.InitCommandButton(this.BtnTestWatchdog, "BtnTestWatchdog", "BTN_TEST_WATCHDOG", "Test watchdog", 510, 340, 137, 5);
            this.InitCommandButton(this.BtnClose, "BtnClose", "BTN_CLOSE", "Close", 825, 576, 90, 6);
            this.BtnClose.Size = new System.Drawing.Size(90, 38);
            // 
            // CameraDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.BtnTestWatchdog);
            this.Controls.Add(this.groupLens);
            this.Controls.Add(this.groupOsd);
            this.Controls.Add(this.ptzControl1);
            this.Controls.Add(this.videoWnd1);
            this.Controls.Add(this.configCameraSelector1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = GalraRoDefines.SkinColor.Text;
            this.Name = "CameraDlg";
            this.Size = new System.Drawing.Size(930, 624);
            this.groupOsd.ResumeLayout(false);
            this.groupLens.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
