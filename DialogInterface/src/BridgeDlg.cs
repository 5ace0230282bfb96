/*
 * Hosts a camera-link setup panel that turns user actions from its child controls into public
 * events and lets the host push state back in through public methods. Camera selectors, the point
 * list, the PTZ pad and the embedded bridge window each report through a private handler that
 * stores little state and re-raises a matching event on this control. Point list changes are
 * followed by UpdateLabel3PointsMinimum, which combines the point count, the host-reported
 * validity flag and the enable checkbox to decide which warning label shows and whether test mode
 * can start. The host must call ResizeBegin and ResizeEnd around external resizes, and can call
 * LoadOemSkin to swap the captions for translated text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VstTools;
using GarneNix;

namespace DialogInterface
{
    public partial class BridgeDlg : UserControl
    {

        public BridgeDlg()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Updated on each fixed-camera selector click, just before ButtonCameraFixed is raised.
        /// </summary>
        int m_nCurrentFixedCamera;
        int m_nCurrentPtzCamera;
        /// <summary>
        /// Mirrors CheckEnableBridge and also decides whether test mode can be enabled and whether
        /// the list comes back after test mode ends.
        /// </summary>
        bool m_bBridgeEnabled = false;
        /// <summary>
        /// Prefix for generated point names; LoadOemSkin replaces it, which affects only points
        /// added afterwards.
        /// </summary>
        string m_sPoint = "Point";
        /// <summary>
        /// Starts true so that only the three-point rule applies until the host reports validity
        /// through SetStateValidPoints.
        /// </summary>
        bool m_bStateValidPoints = true;
        CIniFileTools m_oIniFile = new CIniFileTools();


        public event EventHandler ButtonAccept;
        /// <summary>
        /// Raises only when a handler is attached; accept and cancel carry no state, so the host
        /// reads the values it needs through the public getters.
        /// </summary>
        protected virtual void OnButtonAccept(EventArgs e)
        {
            if (ButtonAccept != null)
            {
                ButtonAccept(this, e);
            }
        }

        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (ButtonCancel != null)
            {
                ButtonCancel(this, e);
            }
        }

        private void BridgeDlg_Load(object sender, EventArgs e)
        {
            // Label the Bridge is invalid (points count must be at least 3)
            this.lbStateInvalidPoints.Location = this.lb3PointsMinimum.Location;   // Same location

            // The black placeholder takes the video window's place so that ResizeBegin can swap
            // them without moving anything.
            this.fakeBridgeWnd1.Location = this.bridgeWnd1.Location;


            panelNoPtz.Visible = false;
            // List1.Left is measured inside panel1, so with the designer layout the overlay lands
            // at x = 4 of this control, level with the top of the video window.
            panelNoPtz.Left = List1.Left;
            panelNoPtz.Top = bridgeWnd1.Top;


            // Default setup: 8 enabled cameras, with the PTZ selector on index 1 and the fixed
            // selector on index 0, so the two start on different cameras.
            SelectCameraCount(8);
            SelectPtzCamera(1);
            SelectFixedCamera(0);
            BtnBullseye.Pushed = true;
            BtnPtz.Pushed = false;
            // The PTZ pad starts disabled and is only turned on when bridgeWnd1 reports that the
            // PTZ view is the large one.
            ptzControl1.BullseyeMode = true;
            ptzControl1.EnablePtzControls(false, false);
            List1.Header = "Point Name";
            UpdateLabel3PointsMinimum();
            // The checkbox starts unchecked, so the point list starts disabled; this call also
            // sets the warning labels and the test button for an empty list.
            EnablePointDefinitionFields(false);
            // The environment is dark grey, so don't use a light background for the camera buttons (as for the playback window)
            this.cameraSelectorFixed.SetLightBkg(false);
            this.cameraSelectorPtz.SetLightBkg(false);

            // always call this function from Load handler:
            // In case this control is not visible (another tab selected), set all positions of controls now.
            ResizeControls();
        }

        /// <summary>
        /// Passed to every message box this control shows, as the last argument of
        /// MsgBox.ShowModal.
        /// </summary>
        bool m_bEmbeddedMode = true;
        public bool EmbeddedMode
        {
            get
            {
                return m_bEmbeddedMode;
            }
            set
            {
                m_bEmbeddedMode = value;
                return;
            }
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonAccept(e);
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
             OnButtonCancel(e);
        }

        private void cameraSelectorFixed_ButtonCamera(object sender, SimpleEventArgs e)
        {
            // The selector sends the camera index in nParam1; the same event args are passed on
            // unchanged to the host.
            int nCamNumber = (int)e.nParam1;
            m_nCurrentFixedCamera = nCamNumber;
            OnButtonCameraFixed(e);
        }

        private void cameraSelectorPtz_ButtonCamera(object sender, SimpleEventArgs e)
        {
            int nCamNumber = (int)e.nParam1;
            m_nCurrentPtzCamera = nCamNumber;
            OnButtonCameraPtz(e);
        }

        public bool ShowMessageBox(string Title, string Description, Int64 Icon)
        {
            // The Int64 icon code is narrowed to int for the message box call.
            return GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode );
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // Builds the caption file path from the skin root, a Captions folder per language and
            // Bridge.ini; if that fails, every caption keeps its designer text.
            bool bOk = m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\" + sLang + @"\", @"Bridge.ini");
            if (bOk == true)
            {
                // Controls whose Tag holds a key such as BTN_ACCEPT get their text from the file.
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                // Special texts inside the control window
                List1.Header = m_oIniFile.Read("LABELS", "LB_POINT_NAME", "Point Name");
                m_sPoint = m_oIniFile.Read("LABELS", "LB_POINT", "Point");
                string sOverFixed = m_oIniFile.Read("LABELS", "LB_FIXED_CAMERA", "Fixed Camera");
                string sOverPtz = m_oIniFile.Read("LABELS", "LB_PTZ_CAMERA", "PTZ Camera");
                bridgeWnd1.SetCameraNames(sOverFixed, sOverPtz);
            }


        }


        //
        // List management
        //
        private void List1_ButtonAdd(object sender, SimpleEventArgs e)
        {
            // Names come from the current line count, not a running counter: with Point 1 to Point
            // 3, deleting Point 2 and adding again gives a second "Point 3".
            int nCount = List1.GetLineCount() + 1;
            string sNewName = m_sPoint + " " + nCount.ToString();
            List1.AddLine(sNewName, 0, 1);
            //
            int nSel = List1.GetLineCount() - 1;
            // Send custom event "point added"
            StringEventArgs EvArg = new StringEventArgs(nSel, 0, sNewName);
            // PointAdded carries the new index and its name, so the host can append a matching
            // entry at the same position.
            OnPointAdded(EvArg);
            //
            UpdateLabel3PointsMinimum();  // Because there is one more point
            //
            // Selection synchronization
            List1.SelectLine(nSel);   // Because the "add" button automaticallly selects the added line !
            //
            // Send custom event "point selected"
            SimpleEventArgs EvArg2 = new SimpleEventArgs(nSel, 0);
            OnPointSelected(EvArg2);
        }

        /// <summary>
        /// The host keeps its own point array in step through these events, so the order is deleted
        /// index first, then the new selection.
        /// </summary>
        private void List1_ButtonDelete(object sender, SimpleEventArgs e)
        {
            int nSel = List1.GetSelectedIndex();
            //
            // Delete point in List...
            List1.DeleteLine(nSel);
            //
            if (nSel >= 0)
            {
                //
                // Send custom event "point deleted"
                SimpleEventArgs EvArg = new SimpleEventArgs(nSel, 0);
                OnPointDeleted(EvArg);
                //
                UpdateLabel3PointsMinimum();  // Because there is one less point
                //
                // Selection synchronization
                nSel = List1.GetSelectedIndex();  // Index of new selection after a deletion.
                //
                // Send custom event "point selected"
                SimpleEventArgs EvArg2 = new SimpleEventArgs(nSel, 0);
                OnPointSelected(EvArg2);
            }
        }

        /// <summary>
        /// Custom1 is the button captioned "Set" in the designer; it only asks the host to act on
        /// the selected point and sends nothing without a selection.
        /// </summary>
        private void List1_ButtonCustom1(object sender, SimpleEventArgs e)
        {
            int nSel = List1.GetSelectedIndex();
            if (nSel >= 0)
            {
                // Send custom event "point set"
                SimpleEventArgs EvArg = new SimpleEventArgs(nSel, 0);
                OnPointSet(EvArg);
            }
        }

        /// <summary>
        /// Custom2 is the "Call" button; like Set, it only reports the selected index.
        /// </summary>
        private void List1_ButtonCustom2(object sender, SimpleEventArgs e)
        {
            int nSel = List1.GetSelectedIndex();
            if (nSel >= 0)
            {
                // Send custom event "point call"
                SimpleEventArgs EvArg = new SimpleEventArgs(nSel, 0);
                OnPointCall(EvArg);
            }
        }

        private void CheckEnableBridge_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckEnableBridge.Checked == true)
            {
                // The flag is set before EnablePointDefinitionFields runs, so
                // UpdateLabel3PointsMinimum already sees the new value when it enables or disables
                // the test button.
                m_bBridgeEnabled = true;
                EnablePointDefinitionFields(true);
            }
            else
            {
                m_bBridgeEnabled = false;
                EnablePointDefinitionFields(false);
            }
            bridgeWnd1.SetEnabledMode(m_bBridgeEnabled);
            // Custom event
            SimpleEventArgs EvArg = new SimpleEventArgs(m_bBridgeEnabled, false);
            OnCheckBoxEnable(EvArg);
        }

        private void List1_LineSelected(object sender, SimpleEventArgs e)
        {
            OnPointSelected(e);
        }

        public void SelectPoint(int nIndex)
        {
            List1.SelectLine(nIndex);
        }

        public string GetPointName(int nIndex)
        {
            return List1.GetLine(nIndex);
        }

        /// <summary>
        /// While test mode is on, the list is disabled and the checkbox is locked; when it ends,
        /// the list comes back only if the link is still enabled.
        /// </summary>
        private void BtnTestMode_ButtonClick(object sender, ButtonEventArgs e)
        {
            bool bPushed = e.bPushed;
            //
            bridgeWnd1.SetTestMode(bPushed);  // So that the mouse left double click won't forward to zoom to the PTZ view.
            //
            // Custom event : test mode changed
            SimpleEventArgs EvArg = new SimpleEventArgs(bPushed, false);
            OnButtonTestMode(EvArg);
            //
            if (bPushed == true)
                EnableGridAndButtons(false);
            else
                EnableGridAndButtons(m_bBridgeEnabled);
            //
            CheckEnableBridge.Enabled = !bPushed;
        }

        /// <summary>
        /// Lets the host set test mode without a click: unlike the click handler it raises no
        /// ButtonTestMode event, and it re-runs the label update.
        /// </summary>
        public void PushTestButton(bool bPushed)
        {
            BtnTestMode.Pushed = bPushed;
            if (bPushed == true)
                EnableGridAndButtons(false);
            else
                EnableGridAndButtons(m_bBridgeEnabled);
            CheckEnableBridge.Enabled = !bPushed;
            bridgeWnd1.SetTestMode(bPushed);  // So that the mouse left double click won't forward to zoom to the PTZ view.
            //
            UpdateLabel3PointsMinimum();
        }

        // Camera selectors management
        //
        public void SelectCameraCount(int nCount)
        {
            // Clamps to the 64 selector slots: 100 becomes 64 and 0 becomes 1.
            if (nCount > 64)
                nCount = 64;
            if (nCount < 1)
                nCount = 1;
            cameraSelectorFixed.SelectCameraCount(nCount);
            cameraSelectorPtz.SelectCameraCount(nCount);
            // With 8 cameras, indices 0 to 7 are enabled in both selectors and 8 to 63 are
            // disabled, so no cameras left enabled by an earlier, larger count stay usable.
            for (int i = 0; i < nCount; i++ )
            {
                cameraSelectorFixed.EnableCamera(i, true);
                cameraSelectorPtz.EnableCamera(i, true);
            }
            for (int i = nCount; i < 64; i++)
            {
                cameraSelectorFixed.EnableCamera(i, false);
                cameraSelectorPtz.EnableCamera(i, false);
            }
        }

        /// <summary>
        /// Both selectors get the same names, position by position, for as many entries as the
        /// array holds.
        /// </summary>
        public void SetAllCameraNames(string[] arr ) 
        {
            int nCount = arr.Count();

            for (  int i = 0; i < nCount; i++ )
            {
                this.cameraSelectorFixed.SetCameraName(i, arr[i]);
                this.cameraSelectorPtz.SetCameraName(i, arr[i]);
            }
        }

        public void SelectFixedCamera(int nIndex)
        {
            this.cameraSelectorFixed.SelectCamera(nIndex);
        }

        public void SelectPtzCamera(int nIndex)
        {
            this.cameraSelectorPtz.SelectCamera(nIndex);
        }


        public int GetSelectedFixedCamera()
        {
            return this.cameraSelectorFixed.GetSelectedCamera();
        }

        public int GetSelectedPtzCamera()
        {
            return this.cameraSelectorPtz.GetSelectedCamera();
        }



        /// <summary>
        /// Changes a single slot regardless of the count set by SelectCameraCount.
        /// </summary>
        public void EnableFixedCamera(int nIndex, bool bEnable)
        {
            this.cameraSelectorFixed.EnableCamera(nIndex, bEnable);
        }

        public void EnablePtzCamera(int nIndex, bool bEnable)
        {
            this.cameraSelectorPtz.EnableCamera(nIndex, bEnable);
        }


        //
        // Ptz controls management
        //
        private void ptzControl1_PtzStart(object sender, SimpleEventArgs e)
        {
            // The PTZ pad events are passed through unchanged; the host sends the actual camera
            // commands.
            OnPtzStart(e);
        }

        private void ptzControl1_PtzStop(object sender, EventArgs e)
        {
            OnPtzStop(e);
        }

        private void ptzControl1_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            OnZoomSliderChanged(e);
        }

        private void ptzControl1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning(e);
        }

        public void SetZoomLevel(int nPos)
        {
            // Sets the pad's slider only; no ZoomSliderChanged is raised from this method.
            ptzControl1.ZoomLevel = nPos;
        }

        public int GetZoomLevel()
        {
            return ptzControl1.ZoomLevel;
        }

        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {   // In canonical values
            ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
        }

        public void SetAbsolutePanTiltZoom(int nPan, int nTilt, int nZoom)
        {   // In canonical values
            ptzControl1.SetAbsolutePanTiltZoom(nPan, nTilt, nZoom);
        }


        //
        // Events
        //

        public event SimpleEventHandler ButtonTestMode;
        /// <summary>
        /// Every On... method below follows one pattern: it raises its event only when at least one
        /// handler is subscribed, with this control as the sender.
        /// </summary>
        protected virtual void OnButtonTestMode(SimpleEventArgs e)
        {
            if (ButtonTestMode != null)
            {
                ButtonTestMode(this, e);
            }
        }

        public event SimpleEventHandler CheckBoxEnable;
        protected virtual void OnCheckBoxEnable(SimpleEventArgs e)
        {
            if (CheckBoxEnable != null)
            {
                CheckBoxEnable(this, e);
            }
        }

        public event SimpleEventHandler ButtonCameraFixed;
        protected virtual void OnButtonCameraFixed(SimpleEventArgs e)
        {
            if (ButtonCameraFixed != null)
            {
                ButtonCameraFixed(this, e);
            }
        }

        public event SimpleEventHandler ButtonCameraPtz;
        protected virtual void OnButtonCameraPtz(SimpleEventArgs e)
        {
            if (ButtonCameraPtz != null)
            {
                ButtonCameraPtz(this, e);
            }
        }

        public event SimpleEventHandler BigCameraChanged;
        /// <summary>
        /// Raised after the PTZ pad has been switched on or off for the new large view.
        /// </summary>
        protected virtual void OnBigCameraChanged(SimpleEventArgs e)
        {
            if (BigCameraChanged != null)
            {
                BigCameraChanged(this, e);
            }
        }

        public event SimpleEventHandler PointDeleted;
        protected virtual void OnPointDeleted(SimpleEventArgs e)
        {
            if (PointDeleted != null)
            {
                PointDeleted(this, e);
            }
        }

        public event StringEventHandler PointAdded;
        /// <summary>
        /// The only point event that also carries the point name.
        /// </summary>
        protected virtual void OnPointAdded(StringEventArgs e)
        {
            if (PointAdded != null)
            {
                PointAdded(this, e);
            }
        }

        public event SimpleEventHandler PointSelected;
        protected virtual void OnPointSelected(SimpleEventArgs e)
        {
            if (PointSelected != null)
            {
                PointSelected(this, e);
            }
        }


        public event SimpleEventHandler PointSet;
        protected virtual void OnPointSet(SimpleEventArgs e)
        {
            if (PointSet != null)
            {
                PointSet(this, e);
            }
        }


        public event SimpleEventHandler PointCall;
        protected virtual void OnPointCall(SimpleEventArgs e)
        {
            if (PointCall != null)
            {
                PointCall(this, e);
            }
        }

        public event SimpleEventHandler PtzStart;
        protected virtual void OnPtzStart(SimpleEventArgs e)
        {
            if (PtzStart != null)
            {
                PtzStart(this, e);
            }
        }

        public event EventHandler PtzStop;
        protected virtual void OnPtzStop(EventArgs e)
        {
            if (PtzStop != null)
            {
                PtzStop(this, e);
            }
        }

        public event SimpleEventHandler PtzAbsolutePositionning;
        protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e)
        {
            if (PtzAbsolutePositionning != null)
            {
                PtzAbsolutePositionning(this, e);
            }
        }

        public event SimpleEventHandler ZoomSliderChanged;
        protected virtual void OnZoomSliderChanged(SimpleEventArgs e)
        {
            if (ZoomSliderChanged != null)
            {
                ZoomSliderChanged(this, e);
            }
        }



        //
        // Utils
        //

        public void ClearPointList()
        {
            // The host uses this when it reloads points; unlike the list buttons, no point events
            // are raised.
            List1.Clear();
            UpdateLabel3PointsMinimum();
        }

        public void AddPoint(string sName)
        {
            // Adds a point from the host side without raising PointAdded or PointSelected, so the
            // host's own array is not changed twice.
            List1.AddLine(sName, 0, 1);
            int nSel = List1.GetSelectedIndex();
            UpdateLabel3PointsMinimum();
        }


        // UI state and event management
        //
        private void UpdateLabel3PointsMinimum()
        {
            // The count check comes first: with 2 points the minimum label shows and test mode
            // stays off, even if the host has reported the points as invalid.
            if (List1.GetLineCount() < 3 )
            {
                lbStateInvalidPoints.Visible = false;
                lb3PointsMinimum.Visible = true;
                // Check Test Mode enabling
                BtnTestMode.Enabled = false;
            }
            else if (m_bStateValidPoints == false)
            {
                lbStateInvalidPoints.Visible = true;
                lb3PointsMinimum.Visible = false;
                // Check Test Mode enabling
                BtnTestMode.Enabled = false;
            }
            else
            {
                lb3PointsMinimum.Visible = false;
                lbStateInvalidPoints.Visible = false;
                // Check Test Mode enabling
                BtnTestMode.Enabled = m_bBridgeEnabled == true;
            }
        }

        private void EnablePointDefinitionFields(bool bEnable)
        {
            // The grid state is applied before the labels and the test button are recomputed.
            EnableGridAndButtons(bEnable);
            UpdateLabel3PointsMinimum();
        }

        /// <summary>
        /// Does not touch the test button or the checkbox; callers handle those.
        /// </summary>
        private void EnableGridAndButtons(bool bEnable)
        {
            List1.Enabled = bEnable;
            lb3PointsMinimum.Enabled = bEnable;
            lbStateInvalidPoints.Enabled = bEnable;
        }

        public bool GetCheckEnableBridge()
        {
            return CheckEnableBridge.Checked;
        }

        public void SetCheckEnableBridge(bool bChecked)
        {
            // Lets the host restore a saved enabled state; the list, labels and video window are
            // brought in line here as well.
            CheckEnableBridge.Checked = bChecked;
            EnablePointDefinitionFields(bChecked);
            UpdateLabel3PointsMinimum();
            //
            m_bBridgeEnabled = bChecked;
            bridgeWnd1.SetEnabledMode(m_bBridgeEnabled);
        }



        public IntPtr GetBigFixedWnd()
        {
            // Window handles that the host renders video into; the big and small windows are kept
            // separately for the fixed and the PTZ camera.
            return bridgeWnd1.GetBigFixedWnd();
        }

        public IntPtr GetBigPtzWnd()
        {
            return bridgeWnd1.GetBigPtzWnd();
        }



        public IntPtr GetSmallFixedWnd()
        {
            return bridgeWnd1.GetSmallFixedWnd();
        }

        public IntPtr GetSmallPtzWnd()
        {
            return bridgeWnd1.GetSmallPtzWnd();
        }



        public void SetStateValidPoints(bool bValid)
        {   // Called when the bridge has been defined, and we know wether are the points are valid or not
            m_bStateValidPoints = bValid;
            UpdateLabel3PointsMinimum();
        }

        public void EnablePtzAccess(bool bEnable )
        {
            // Without PTZ access, the overlay with the refusal message is shown over the left side
            // of the video area, and bridgeWnd1 is told too.
            panelNoPtz.Visible = !bEnable;
            bridgeWnd1.EnablePtzAccess(bEnable);
        }

        public void EnableMousePtz( int nEnableMode )
        {
            // The mode value is passed to bridgeWnd1 as is.
            bridgeWnd1.EnableMousePtz(nEnableMode);
        }

        private void bridgeWnd1_CameraChanged(object sender, SimpleEventArgs e)
        {
            // Only nParam1 == 1 turns the pad's controls on; any other value turns them off.
            bool bPtz = (e.nParam1 == 1);
            ptzControl1.EnablePtzControls(bPtz, bPtz);
            OnBigCameraChanged(e);
        }

        private void bridgeWnd1_FixedWndMouseDown(object sender, PositionEventArgs e)
        {
            // Mouse events on the fixed view are passed on with their positions unchanged, for the
            // host to place calibration points.
            OnFixedWndMouseDown(e);
        }
        private void bridgeWnd1_FixedWndMouseMove(object sender, PositionEventArgs e)
        {
            OnFixedWndMouseMove(e);
        }
        private void bridgeWnd1_FixedWndMouseUp(object sender, PositionEventArgs e)
        {
            OnFixedWndMouseUp(e);
        }


        public event PositionEventHandler FixedWndMouseDown;
        protected virtual void OnFixedWndMouseDown(PositionEventArgs e)
        {
            if (FixedWndMouseDown != null)
            {
                FixedWndMouseDown(this, e);
            }
        }

        public event PositionEventHandler FixedWndMouseMove;
        protected virtual void OnFixedWndMouseMove(PositionEventArgs e)
        {
            if (FixedWndMouseMove != null)
            {
                FixedWndMouseMove(this, e);
            }
        }

        public event PositionEventHandler FixedWndMouseUp;
        protected virtual void OnFixedWndMouseUp(PositionEventArgs e)
        {
            if (FixedWndMouseUp != null)
            {
                FixedWndMouseUp(this, e);
            }
        }


        private void bridgeWnd1_FixedWndRectDrawn(object sender, PositionEventArgs e)
        {
            OnFixedWndRectDrawn(e);
        }

        public event PositionEventHandler FixedWndRectDrawn;
        protected virtual void OnFixedWndRectDrawn(PositionEventArgs e)
        {
            if (FixedWndRectDrawn != null)
            {
                FixedWndRectDrawn(this, e);
            }
        }

        private void bridgeWnd1_FixedWndRightClick(object sender, PositionEventArgs e)
        {
            OnFixedWndRightClick(e);
        }

        public event PositionEventHandler FixedWndRightClick;
        protected virtual void OnFixedWndRightClick(PositionEventArgs e)
        {
            if (FixedWndRightClick != null)
            {
                FixedWndRightClick(this, e);
            }
        }

        //
        // Ptz screen related
        //


        private void bridgeWnd1_PtzWndRectDrawn(object sender, PositionEventArgs e)
        {
            // Rectangles drawn on the PTZ view are passed to the host like those drawn on the
            // fixed view.
            OnPtzWndRectDrawn(e);
        }

        public event PositionEventHandler PtzWndRectDrawn;
        protected virtual void OnPtzWndRectDrawn(PositionEventArgs e)
        {
            if (PtzWndRectDrawn != null)
            {
                PtzWndRectDrawn(this, e);
            }
        }

        private void bridgeWnd1_PtzWndRightClick(object sender, PositionEventArgs e)
        {
            OnPtzWndRightClick(e);
        }

        public event PositionEventHandler PtzWndRightClick;
        protected virtual void OnPtzWndRightClick(PositionEventArgs e)
        {
            if (PtzWndRightClick != null)
            {
                PtzWndRightClick(this, e);
            }
        }



        private void bridgeWnd1_MousePtzMoveBegin(object sender, PositionEventArgs e)
        {
            // Begin, move and done are passed through in the order bridgeWnd1 raises them, so the
            // host can track one drag from start to end.
            OnMousePtzMoveBegin(e);
        }

        public event PositionEventHandler MousePtzMoveBegin;
        protected virtual void OnMousePtzMoveBegin(PositionEventArgs e)
        {
            if (MousePtzMoveBegin != null)
            {
                MousePtzMoveBegin(this, e);
            }
        }

        private void bridgeWnd1_MousePtzMove(object sender, PositionEventArgs e)
        {
            OnMousePtzMove(e);
        }

        public event PositionEventHandler MousePtzMove;
        protected virtual void OnMousePtzMove(PositionEventArgs e)
        {
            if (MousePtzMove != null)
            {
                MousePtzMove(this, e);
            }
        }

        private void bridgeWnd1_MousePtzMoveDone(object sender, PositionEventArgs e)
        {
            OnMousePtzMoveDone(e);
        }

        public event PositionEventHandler MousePtzMoveDone;
        protected virtual void OnMousePtzMoveDone(PositionEventArgs e)
        {
            if (MousePtzMoveDone != null)
            {
                MousePtzMoveDone(this, e);
            }
        }

        private void bridgeWnd1_MousePtzWheel(object sender, SimpleEventArgs e)
        {
            // The wheel value comes in SimpleEventArgs, not as a position.
            OnMousePtzWheel(e);
        }

        public event SimpleEventHandler MousePtzWheel;
        protected virtual void OnMousePtzWheel(SimpleEventArgs e)
        {
            if (MousePtzWheel != null)
            {
                MousePtzWheel(this, e);
            }
        }

        private void BtnBullseye_ButtonClick(object sender, ButtonEventArgs e)
        {
            // BtnBullseye and BtnPtz act as a pair: clicking one unpushes the other and sets the
            // pad mode to match.
            BtnPtz.Pushed = false;
            ptzControl1.BullseyeMode = true;
        }

        private void BtnPtz_ButtonClick(object sender, ButtonEventArgs e)
        {
            BtnBullseye.Pushed = false;
            ptzControl1.BullseyeMode = false;
        }

        /// <summary>
        /// Video area sizes in pixels, so the host can map mouse positions to the camera image.
        /// </summary>
        public int GetBigFixedVideoWndWidth()
        {
            return bridgeWnd1.GetBigFixedVideoWndWidth();
        }
        public int GetBigFixedVideoWndHeight()
        {
            return bridgeWnd1.GetBigFixedVideoWndHeight();
        }

        public int GetBigPtzVideoWndWidth()
        {
            return bridgeWnd1.GetBigPtzVideoWndWidth();
        }
        public int GetBigPtzVideoWndHeight()
        {
            return bridgeWnd1.GetBigPtzVideoWndHeight();
        }

        public void ResizeBegin()
        {
            // When the dll users want to resize the control (maybe because it's fullscreen),
            // they need to call this function (that will hide the video window and show a placeholder instead)
            this.bridgeWnd1.Visible = false;
            this.fakeBridgeWnd1.Visible = true;
        }

        /// <summary>
        /// The layout is applied while the placeholder still shows, and only then is the video
        /// window shown again.
        /// </summary>
        public void ResizeEnd()
        {
            ResizeControls();
            this.bridgeWnd1.Visible = true;
            this.fakeBridgeWnd1.Visible = false;
        }

        private void BridgeDlg_SizeChanged(object sender, EventArgs e)
        {
            ResizeControls();
        }

        /// <summary>
        /// Lays out with the side panel on the right and the video area filling the space to its
        /// left, down to the bottom of the control.
        /// </summary>
        private void ResizeControls()
        {
            // With the control at Left 0 and size 830x655, panel1.Left = 830 - 253 - 10 = 567.
            panel1.Left = this.Width - panel1.Width - 10;

            // Continuing the example: the video window becomes 567 wide and 655 - 73 = 582 high.
            Size sz = new Size(panel1.Left, this.Height - bridgeWnd1.Top);
            bridgeWnd1.Size = sz;

            // The placeholder is 10 pixels smaller each way, 557x572 in the example.
            sz.Width -= 10;
            sz.Height -= 10;
            this.fakeBridgeWnd1.Size = sz;
        }

        public void SetAspectRatioFixed( float fRatio )
        {
            // The ratios are handed to bridgeWnd1, which uses them for the fixed and PTZ views.
            bridgeWnd1.SetAspectRatioFixed(fRatio);
        }

        public void SetAspectRatioPtz( float fRatio )
        {
            bridgeWnd1.SetAspectRatioPtz(fRatio);
        }
    }

}
