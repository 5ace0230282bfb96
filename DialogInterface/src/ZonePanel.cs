/*
 * Hosts six zone editor panels (mask, detection, transition, perspective, motion and overview),
 * stacks them in one spot on load and keeps exactly one visible according to an integer zone type
 * from 0 to 5. SetZoneType is the switch point: once the control has loaded, it copies the editing
 * and bullseye modes from the outgoing panel to the incoming one before changing visibility. Most
 * public methods send a call to the panel for the current zone type and fall back to a fixed
 * default otherwise. Pan, tilt, zoom, preset and skin calls go to every panel. Every child event
 * is relayed through a matching event on this control, with this control as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VstTools;
using GarneNix;

namespace DialogInterface
{
	public class ZonePanel : System.Windows.Forms.UserControl
	{
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Relayed only from the mask, detection and transition panels, the only ones wired to a
		/// draw button event.
		/// </summary>
		public event System.EventHandler ButtonDraw;
		/// <summary>
		/// Raises ButtonDraw with this control as sender and the child's EventArgs passed through;
		/// with no handler attached it does nothing. Every On method below follows the same pattern
		/// for its own event.
		/// </summary>
		protected virtual void OnButtonDraw(EventArgs e) 
		{
			if (ButtonDraw != null)
			{
				// Invokes the delegates.
				ButtonDraw(this, e);
			}
		}

		/// <summary>
		/// Relayed only from the mask, detection and transition panels.
		/// </summary>
		public event System.EventHandler ButtonErase;
		protected virtual void OnButtonErase(EventArgs e) 
		{
			if (ButtonErase != null)
			{
				// Invokes the delegates.
				ButtonErase(this, e);
			}
		}

		/// <summary>
		/// Relayed only from the mask, detection and transition panels.
		/// </summary>
		public event System.EventHandler ButtonCloseZone;
		protected virtual void OnButtonCloseZone(EventArgs e) 
		{
			if (ButtonCloseZone != null)
			{
				// Invokes the delegates.
				ButtonCloseZone(this, e);
			}
		}

		/// <summary>
		/// Relayed only from the mask, detection and transition panels.
		/// </summary>
		public event System.EventHandler ButtonClear;
		protected virtual void OnButtonClear(EventArgs e) 
		{
			if (ButtonClear != null)
			{
				// Invokes the delegates.
				ButtonClear(this, e);
			}
		}

		/// <summary>
		/// Relayed only from the transition panel, the one child wired to a toggle arrow event.
		/// </summary>
		public event System.EventHandler ButtonToggleArrow;
        /// <summary>
        /// Reads captions for this control's own child controls from a per-language Zone.ini; each
        /// child panel loads its own captions separately in LoadOemSkin.
        /// </summary>
        private VstTools.CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// The designer creates the six editor panels side by side; ZonePanel_Load moves them all
        /// onto panelMask1's location so that only visibility decides which one is seen.
        /// </summary>
        private ZonePanelMask panelMask1;
        private ZonePanelTransition panelTransition1;
        private ZonePanelDetection panelDetection1;
        private ZonePanelMotion panelMotion1;
        private ZonePanelPerspective panelPerspective1;
        private ZonePanelAll panelAll1;


		protected virtual void OnButtonToggleArrow(EventArgs e) 
		{
			if (ButtonToggleArrow != null)
			{
				// Invokes the delegates.
				ButtonToggleArrow(this, e);
			}
		}

		/// <summary>
		/// Relayed from all six panels.
		/// </summary>
		public event System.EventHandler ButtonPositionning;
		protected virtual void OnButtonPositionning(EventArgs e) 
		{
			if (ButtonPositionning != null)
			{
				// Invokes the delegates.
				ButtonPositionning(this, e);
			}
		}

		/// <summary>
		/// Relayed from all six panels.
		/// </summary>
		public event System.EventHandler ButtonEdit;
		protected virtual void OnButtonEdit(EventArgs e) 
		{
			if (ButtonEdit != null)
			{
				// Invokes the delegates.
				ButtonEdit(this, e);
			}
		}

		/// <summary>
		/// Carries a StringEventArgs and is relayed from the mask, detection, transition and
		/// perspective panels, the four types that keep a zone list.
		/// </summary>
		public event StringEventHandler ZoneAdded;
		protected virtual void OnZoneAdded(StringEventArgs e)
		{
			if (ZoneAdded != null)
			{
				// Invokes the delegates.
				ZoneAdded(this, e);
			}
		}

		/// <summary>
		/// Relayed from the mask, detection, transition and perspective panels.
		/// </summary>
		public event SimpleEventHandler ZoneDeleted;
		protected virtual void OnZoneDeleted(SimpleEventArgs e) 
		{
			if (ZoneDeleted != null)
			{
				// Invokes the delegates.
				ZoneDeleted(this, e);
			}
		}
		
		/// <summary>
		/// Relayed only from mask, detection and transition; the perspective panel has no zone
		/// order event wired here.
		/// </summary>
		public event SimpleEventHandler ZoneSwitchOrder;
		protected virtual void OnZoneSwitchOrder(SimpleEventArgs e) 
		{
			if (ZoneSwitchOrder != null)
			{
				// Invokes the delegates.
				ZoneSwitchOrder(this, e);
			}
		}

		/// <summary>
		/// Relayed from the mask, detection, transition and perspective panels.
		/// </summary>
		public event SimpleEventHandler ZoneSelected;
		protected virtual void OnZoneSelected(SimpleEventArgs e) 
		{
			if (ZoneSelected != null)
			{
				// Invokes the delegates.
				ZoneSelected(this, e);
			}
		}

		/// <summary>
		/// Relayed from the mask, detection, transition, motion and perspective panels; the
		/// overview panel has no pattern button wired.
		/// </summary>
		public event System.EventHandler ButtonPattern;
		protected virtual void OnButtonPattern(EventArgs e) 
		{
			if (ButtonPattern != null)
			{
				// Invokes the delegates.
				ButtonPattern(this, e);
			}
		}
		/// <summary>
		/// Relayed from all six panels.
		/// </summary>
		public event SimpleEventHandler PatternChanged;
		protected virtual void OnPatternChanged(SimpleEventArgs e) 
		{
			if (PatternChanged != null)
			{
				// Invokes the delegates.
				PatternChanged(this, e);
			}
		}

		/// <summary>
		/// All six panels forward their pan-tilt-zoom start, stop, absolute positioning and zoom
		/// slider events, so the host sees camera moves from whichever editor raised them.
		/// </summary>
		public event SimpleEventHandler PtzStart;
		protected virtual void OnPtzStart(SimpleEventArgs e) 
		{
			if (PtzStart != null)
			{
				// Invokes the delegates.
				PtzStart(this, e);
			}
		}

		/// <summary>
		/// Unlike PtzStart, this uses plain EventArgs, matching the PtzStop signature of the child
		/// panels.
		/// </summary>
		public event System.EventHandler PtzStop;
		protected virtual void OnPtzStop(EventArgs e) 
		{
			if (PtzStop != null)
			{
				// Invokes the delegates.
				PtzStop(this, e);
			}
		}
		public event SimpleEventHandler PtzAbsolutePositionning;
		protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e) 
		{
			if (PtzAbsolutePositionning != null)
			{
				// Invokes the delegates.
				PtzAbsolutePositionning(this, e);
			}
		}

		public event SimpleEventHandler ZoomSliderChanged;
		protected virtual void OnZoomSliderChanged(SimpleEventArgs e) 
		{
			if (ZoomSliderChanged != null)
			{
				// Invokes the delegates.
				ZoomSliderChanged(this, e);
			}
		}

		/// <summary>
		/// Relayed only from the motion panel; the new values are read back with
		/// GetMotionDetectionLevels.
		/// </summary>
		public event SimpleEventHandler MotionLevelsChanged;
		protected virtual void OnMotionLevelsChanged(SimpleEventArgs e) 
		{
			if (MotionLevelsChanged != null)
			{
				// Invokes the delegates.
				MotionLevelsChanged(this, e);
			}
		}

		/// <summary>
		/// Relayed only from the perspective panel.
		/// </summary>
		public event SimpleEventHandler ButtonObjectMove;
		protected virtual void OnButtonObjectMove(SimpleEventArgs e) 
		{
			if (ButtonObjectMove != null)
			{
				// Invokes the delegates.
				ButtonObjectMove(this, e);
			}
		}
		
		/// <summary>
		/// Relayed only from the perspective panel; the mode is read back with
		/// GetPerspectiveZonesMode.
		/// </summary>
		public event SimpleEventHandler PerspectiveZoneModeChanged;
		protected virtual void OnPerspectiveZoneModeChanged(SimpleEventArgs e) 
		{
			if (PerspectiveZoneModeChanged != null)
			{
				// Invokes the delegates.
				PerspectiveZoneModeChanged(this, e);
			}
		}
        /// <summary>
        /// Relayed from all six panels, whose preset lists are filled through ClearPresetList and
        /// AddPreset.
        /// </summary>
        public event SimpleEventHandler ButtonCallPreset;
        protected virtual void OnButtonCallPreset(SimpleEventArgs e)
        {
            if (ButtonCallPreset != null)
            {
                // Invokes the delegates.
                ButtonCallPreset(this, e);
            }
        }


        /// <summary>
        /// Index of the shown editor: 0 mask, 1 detection, 2 transition, 3 perspective, 4 motion, 5
        /// overview. It starts at 0, so the mask panel is shown on load unless SetZoneType ran
        /// first. Any value outside 0 to 5 hides every panel and sends the routed calls to their
        /// defaults.
        /// </summary>
        private int m_nZoneType;
        /// <summary>
        /// Becomes true once the Load event has run; until then SetZoneType only records the type
        /// and does not carry edit modes across.
        /// </summary>
        private bool m_bLoaded = false;

		/// <summary>
		/// Builds the child panels and subscribes to their events; their stacking and first
		/// visibility are applied later in ZonePanel_Load.
		/// </summary>
		public ZonePanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
        }

		/// <summary>
		/// Runs once when the control first loads, after InitializeComponent has created and wired
		/// every panel.
		/// </summary>
		private void ZonePanel_Load(object sender, System.EventArgs e)
		{
            // Set before EnableControls so that every later SetZoneType call transfers the editing
            // and bullseye modes.
            m_bLoaded = true;
            // The designer places the panels at x positions 0, 231, 462, 693, 936 and 1169; moving
            // each one to panelMask1's location (0, 0 in the designer) overlaps them in a single
            // slot.
            panelDetection1.Location = panelMask1.Location;
            panelTransition1.Location = panelMask1.Location;
            panelPerspective1.Location = panelMask1.Location;
            panelMotion1.Location = panelMask1.Location;
            panelAll1.Location = panelMask1.Location;
            // Applies the zone type chosen so far: 0 by default, or whatever SetZoneType stored
            // before loading.
            EnableControls();
		}

        /// <summary>
        /// Shows the panel that matches m_nZoneType and hides the rest. The show pass runs first
        /// and each hide test skips the current type, so the active panel is set exactly once. For
        /// m_nZoneType 3, only panelPerspective1 becomes visible and the other five are hidden; for
        /// 7, none is shown.
        /// </summary>
        private void EnableControls()
        {
            if (m_nZoneType == 0)	panelMask1.Visible = true;
            if (m_nZoneType == 1)	panelDetection1.Visible = true;
            if (m_nZoneType == 2)	panelTransition1.Visible = true;
            if (m_nZoneType == 3)	panelPerspective1.Visible = true;
            if (m_nZoneType == 4)	panelMotion1.Visible = true;
            if (m_nZoneType == 5)	panelAll1.Visible = true;

            if (m_nZoneType != 0)	panelMask1.Visible = false;
            if (m_nZoneType != 1)	panelDetection1.Visible = false;
            if (m_nZoneType != 2)	panelTransition1.Visible = false;
            if (m_nZoneType != 3)	panelPerspective1.Visible = false;
            if (m_nZoneType != 4)	panelMotion1.Visible = false;
            if (m_nZoneType != 5)	panelAll1.Visible = false;
        }

        /// <summary>
        /// Switches the visible editor to nZoneType. After load, it reads the editing and bullseye
        /// modes from the outgoing panel and writes them to the incoming one. For example,
        /// switching from mask (0) while editing to detection (1) leaves the detection panel in
        /// editing mode too. Passing the current type reads and writes the same panel, and an old
        /// type outside 0 to 5 passes both modes on as false.
        /// </summary>
        public void SetZoneType(int nZoneType)
        {
	        if (m_bLoaded)
	        {
		        // To know we were in edit mode or not...
		        bool bEditing = false;
		        bool bBullseye = false;
		        // This first pass reads from the panel that is visible now, found through the old
		        // m_nZoneType; the second pass below writes to the panel for the new nZoneType.
		        if (m_nZoneType == 0)
		        {
			        // Mask
			        bEditing = panelMask1.GetEditingMode();
			        bBullseye = panelMask1.GetBullseyeMode();
		        }
		        if (m_nZoneType == 1)
		        {
			        // Detection
			        bEditing = panelDetection1.GetEditingMode();
			        bBullseye = panelDetection1.GetBullseyeMode();
		        }
		        if (m_nZoneType == 2)
		        {
			        // Transition
			        bEditing = panelTransition1.GetEditingMode();
			        bBullseye = panelTransition1.GetBullseyeMode();
		        }
		        if (m_nZoneType == 3)
		        {
			        // Perspective
			        bEditing = panelPerspective1.GetEditingMode();
			        bBullseye = panelPerspective1.GetBullseyeMode();
		        }
		        if (m_nZoneType == 4)
		        {
			        // Motion
			        bEditing = panelMotion1.GetEditingMode();
			        bBullseye = panelMotion1.GetBullseyeMode();
		        }
		        if (m_nZoneType == 5)
		        {
			        // All
			        bEditing = panelAll1.GetEditingMode();
			        bBullseye = panelAll1.GetBullseyeMode();
		        }

		        // We already are in edit mode after a zone creation...
		        if (nZoneType == 0)
		        {
			        // Mask
			        panelMask1.SetEditingMode(bEditing);
			        panelMask1.SetBullseyeMode(bBullseye);
		        }
		        if (nZoneType == 1)
		        {
			        // Detection
			        panelDetection1.SetEditingMode(bEditing);
			        panelDetection1.SetBullseyeMode(bBullseye);
		        }
		        if (nZoneType == 2)
		        {
			        // Transition
			        panelTransition1.SetEditingMode(bEditing);
			        panelTransition1.SetBullseyeMode(bBullseye);
		        }
		        if (nZoneType == 3)
		        {
			        // Perspective
			        panelPerspective1.SetEditingMode(bEditing);
			        panelPerspective1.SetBullseyeMode(bBullseye);
		        }
		        if (nZoneType == 4)
		        {
			        // Motion
			        panelMotion1.SetEditingMode(bEditing);
			        panelMotion1.SetBullseyeMode(bBullseye);
		        }
		        if (nZoneType == 5)
		        {
			        // All
			        panelAll1.SetEditingMode(bEditing);
			        panelAll1.SetBullseyeMode(bBullseye);
		        }
	        }

	        // The new type is stored only after the transfer, because the first pass needs the old
	        // value to find the outgoing panel. Before load, this line and EnableControls still
	        // run, so a type set early is the one ZonePanel_Load shows.
	        m_nZoneType = nZoneType;
	        EnableControls();
        }

		/// <summary>
		/// Passes the mask, detection, transition and motion flags, in that order, to the overview
		/// panel; no other panel is touched.
		/// </summary>
		public void EnableZoneTypes( bool bMask, bool bDetection, bool bTransition, bool bPerspective, bool bMotion, bool bAll)
		{
			panelAll1.EnableZoneTypes(bMask, bDetection, bTransition, bMotion);
		}

		/// <summary>
		/// Hands oPath, the subfolder "\Captions\" + sLang + "\" and the file name Zone.ini to the
		/// ini reader; for sLang "fr" the subfolder is "\Captions\fr\". If that call returns false,
		/// neither this control nor any child panel is skinned.
		/// </summary>
		public void LoadOemSkin(String oPath, String sLang)
		{
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Zone.ini"))
			{
				// Applies strings to this control's Controls collection, which holds the six
				// panels; each panel then loads from the same path and language on its own.
				m_oIniFile.LoadOemStringsFromTag(Controls);
			
				panelMask1.LoadOemSkin(oPath, sLang);
				panelDetection1.LoadOemSkin(oPath, sLang);
				panelTransition1.LoadOemSkin(oPath, sLang);
				panelPerspective1.LoadOemSkin(oPath, sLang);
				panelMotion1.LoadOemSkin(oPath, sLang);
				panelAll1.LoadOemSkin(oPath, sLang);
			}
		}

		/// <summary>
		/// Sent to all six panels regardless of which one is visible, so switching editors never
		/// shows different pan-tilt-zoom availability.
		/// </summary>
		public void EnablePtzControls(Boolean bPtzCam, Boolean bEnableRelative, Boolean bEnableAbsolute)
		{
			panelMask1.EnablePtzControls(bPtzCam, bEnableRelative, bEnableAbsolute);
			panelDetection1.EnablePtzControls(bPtzCam, bEnableRelative, bEnableAbsolute);
			panelTransition1.EnablePtzControls(bPtzCam, bEnableRelative, bEnableAbsolute);
			panelPerspective1.EnablePtzControls(bPtzCam, bEnableRelative, bEnableAbsolute);
			panelMotion1.EnablePtzControls(bPtzCam, bEnableRelative, bEnableAbsolute);
			panelAll1.EnablePtzControls(bPtzCam, bEnableRelative, bEnableAbsolute);
		}

		/// <summary>
		/// Reports the editing mode of the visible panel; returns false when the type is outside 0
		/// to 5.
		/// </summary>
		public bool GetEditingMode()
		{
			if (m_nZoneType == 0)
			{
				// Mask
				return panelMask1.GetEditingMode();
			}
			if (m_nZoneType == 1)
			{
				// Detection
				return panelDetection1.GetEditingMode();
			}
			if (m_nZoneType == 2)
			{
				// Transition
				return panelTransition1.GetEditingMode();
			}
			if (m_nZoneType == 3)
			{
				// Perspective
				return panelPerspective1.GetEditingMode();
			}
			if (m_nZoneType == 4)
			{
				// Motion
				return panelMotion1.GetEditingMode();
			}
			if (m_nZoneType == 5)
			{
				// All
				return panelAll1.GetEditingMode();
			}
			return false;
		}

		/// <summary>
		/// Only the mask, detection and transition panels have a DrawButton; for types 3, 4, 5 or
		/// out of range the result is 0.
		/// </summary>
		public int GetDrawButton()
		{
			if (m_nZoneType == 0)
			{
				return panelMask1.DrawButton;
			}
			if (m_nZoneType == 1)
			{
				return panelDetection1.DrawButton;
			}
			if (m_nZoneType == 2)
			{
				return panelTransition1.DrawButton;
			}
			return 0;
		}

		/// <summary>
		/// Writes all three draw-capable panels at once, so the value holds across a later switch
		/// between them.
		/// </summary>
		public void SetDrawButton(int nDrawButton)
		{
			panelMask1.DrawButton = nDrawButton;
			panelDetection1.DrawButton = nDrawButton;
			panelTransition1.DrawButton = nDrawButton;
		}

		/// <summary>
		/// Broadcast to every panel, not just the visible one, so a panel shown later already
		/// reflects the current zoom.
		/// </summary>
		public void SetZoomLevel(int nPos)
		{
			panelMask1.SetZoomLevel(nPos);
			panelDetection1.SetZoomLevel(nPos);
			panelTransition1.SetZoomLevel(nPos);
			panelPerspective1.SetZoomLevel(nPos);
			panelMotion1.SetZoomLevel(nPos);
			panelAll1.SetZoomLevel(nPos);
		}

		public void SetAbsolutePanTilt(Int32 nPan, Int32 nTilt)
		{
			panelMask1.SetAbsolutePanTilt(nPan, nTilt);
			panelDetection1.SetAbsolutePanTilt(nPan, nTilt);
			panelTransition1.SetAbsolutePanTilt(nPan, nTilt);
			panelPerspective1.SetAbsolutePanTilt(nPan, nTilt);
			panelMotion1.SetAbsolutePanTilt(nPan, nTilt);
			panelAll1.SetAbsolutePanTilt(nPan, nTilt);
		}
		/// <summary>
		/// Pan and tilt are pushed to all panels first, then zoom; each step covers every panel.
		/// </summary>
		public void SetAbsolutePanTiltZoom(Int32 nPan, Int32 nTilt, Int32 nZoom)
		{
			SetAbsolutePanTilt(nPan, nTilt);
			SetZoomLevel(nZoom);
		}


		/// <summary>
		/// Routes by the current m_nZoneType. The nZoneType argument matters only when the overview
		/// panel (5) is visible, where it is passed on to that panel. Perspective (3) has no
		/// pattern list here, so the call does nothing for it. AddPattern, SetPattern and
		/// GetPattern route the same way.
		/// </summary>
		public void ClearPatternList(int nZoneType)
		{
			if (m_nZoneType == 0)
			{
				// Mask
				panelMask1.ClearPatternList();
			}
			if (m_nZoneType == 1)
			{
				// Detection
				panelDetection1.ClearPatternList();
			}
			if (m_nZoneType == 2)
			{
				// Transition
				panelTransition1.ClearPatternList();
			}
			if (m_nZoneType == 4)
			{
				// Motion
				panelMotion1.ClearPatternList();
			}
			if (m_nZoneType == 5)
			{
				// All
				panelAll1.ClearPatternList(nZoneType);
			}
		}

		/// <summary>
		/// Adds sName to the visible panel's pattern list; nZoneType reaches only the overview
		/// panel.
		/// </summary>
		public void AddPattern(String sName, int nZoneType)
		{
			if (m_nZoneType == 0)
			{
				// Mask
				panelMask1.AddPattern(sName);
			}
			if (m_nZoneType == 1)
			{
				// Detection
				panelDetection1.AddPattern(sName);
			}
			if (m_nZoneType == 2)
			{
				// Transition
				panelTransition1.AddPattern(sName);
			}
			if (m_nZoneType == 4)
			{
				// Motion
				panelMotion1.AddPattern(sName);
			}
			if (m_nZoneType == 5)
			{
				// All
				panelAll1.AddPattern(sName, nZoneType);
			}
		}

		/// <summary>
		/// nIndex is handed unchanged to the visible panel; no range check happens at this level.
		/// </summary>
		public void SetPattern(int nIndex, int nZoneType)
		{
			if (m_nZoneType == 0)
			{
				// Mask
				panelMask1.SetPattern(nIndex);
			}
			if (m_nZoneType == 1)
			{
				// Detection
				panelDetection1.SetPattern(nIndex);
			}
			if (m_nZoneType == 2)
			{
				// Transition
				panelTransition1.SetPattern(nIndex);
			}
			if (m_nZoneType == 4)
			{
				// Motion
				panelMotion1.SetPattern(nIndex);
			}
			if (m_nZoneType == 5)
			{
				// All
				panelAll1.SetPattern(nIndex, nZoneType);
			}
		}

		/// <summary>
		/// Returns the visible panel's pattern, or 0 when the type is 3 or outside 0 to 5.
		/// </summary>
		public int GetPattern(int nZoneType)
		{
			if (m_nZoneType == 0)
			{
				// Mask
				return panelMask1.GetPattern();
			}
			if (m_nZoneType == 1)
			{
				// Detection
				return panelDetection1.GetPattern();
			}
			if (m_nZoneType == 2)
			{
				// Transition
				return panelTransition1.GetPattern();
			}
			if (m_nZoneType == 4)
			{
				// Motion
				return panelMotion1.GetPattern();
			}
			if (m_nZoneType == 5)
			{
				// All
				return panelAll1.GetPattern(nZoneType);
			}
			return 0;
		}

		/// <summary>
		/// Zone list calls (select, name, clear, add) reach only the four zone-list panels, types 0
		/// to 3; with motion or overview visible they do nothing or return false.
		/// </summary>
		public void SelectZone(int nIndex)
		{
			if (m_nZoneType == 0)
			{
				// Mask
				panelMask1.SelectZone(nIndex);
			}
			if (m_nZoneType == 1)
			{
				// Detection
				panelDetection1.SelectZone(nIndex);
			}
			if (m_nZoneType == 2)
			{
				// Transition
				panelTransition1.SelectZone(nIndex);
			}
			if (m_nZoneType == 3)
			{
				// Perspective
				panelPerspective1.SelectZone(nIndex);
			}
		}

		public bool GetZoneName(int nIndex, ref String sName)
		{
			if (m_nZoneType == 0)
			{
				// Mask
				return panelMask1.GetZoneName(nIndex, ref sName);
			}
			if (m_nZoneType == 1)
			{
				// Detection
				return panelDetection1.GetZoneName(nIndex, ref sName);
			}
			if (m_nZoneType == 2)
			{
				// Transition
				return panelTransition1.GetZoneName(nIndex, ref sName);
			}
			// The && short-circuits, so the perspective panel is asked only when it is visible;
			// for types 4, 5 or out of range the method returns false without touching sName.
			return m_nZoneType == 3 && panelPerspective1.GetZoneName(nIndex, ref sName);
		}

		public void ClearZoneList()
		{
			if (m_nZoneType == 0)
			{
				// Mask
				panelMask1.ClearZoneList();
			}
			if (m_nZoneType == 1)
			{
				// Detection
				panelDetection1.ClearZoneList();
			}
			if (m_nZoneType == 2)
			{
				// Transition
				panelTransition1.ClearZoneList();
			}
			if (m_nZoneType == 3)
			{
				// Perspective
				panelPerspective1.ClearZoneList();
			}
		}

		/// <summary>
		/// Returns the visible panel's result, or false for types 4, 5 or out of range.
		/// </summary>
		public bool AddZone()
		{
			if (m_nZoneType == 0)
			{
				// Mask
				return panelMask1.AddZone();
			}
			if (m_nZoneType == 1)
			{
				// Detection
				return panelDetection1.AddZone();
			}
			if (m_nZoneType == 2)
			{
				// Transition
				return panelTransition1.AddZone();
			}
			return m_nZoneType == 3 && panelPerspective1.AddZone();
		}

		public bool AddZone(String sName)
		{
			if (m_nZoneType == 0)
			{
				// Mask
				return panelMask1.AddZone(sName);
			}
			if (m_nZoneType == 1)
			{
				// Detection
				return panelDetection1.AddZone(sName);
			}
			if (m_nZoneType == 2)
			{
				// Transition
				return panelTransition1.AddZone(sName);
			}
			return m_nZoneType == 3 && panelPerspective1.AddZone(sName);
		}

		/// <summary>
		/// Detection and transition receive every priority and preset argument; mask and
		/// perspective receive only sName.
		/// </summary>
		public bool AddZone(String sName, int nPriorityZone, int nPriorityPerson, int nPriorityVehicule, int nPriorityOther, Boolean bCallPreset, int nPresetNo, int nDuring)
		{
			if (m_nZoneType == 0)
			{
				// Mask
				return panelMask1.AddZone(sName);
			}
			if (m_nZoneType == 1)
			{
				// Detection
				return panelDetection1.AddZone(sName, nPriorityZone, nPriorityPerson, nPriorityVehicule, nPriorityOther, bCallPreset, nPresetNo, nDuring);
			}
			if (m_nZoneType == 2)
			{
				// Transition
				return panelTransition1.AddZone(sName, nPriorityZone, nPriorityPerson, nPriorityVehicule, nPriorityOther, bCallPreset, nPresetNo, nDuring);
			}
			return m_nZoneType == 3 && panelPerspective1.AddZone(sName);
		}


		/// <summary>
		/// Per-zone priorities exist only on the detection and transition panels. With any other
		/// type visible, these getters return fixed values: 2 for zone, person and
		/// GetPriorityVehicule, 3 for other; GetCallPreset gives false, GetPresetNo 0 and GetDuring
		/// 3.
		/// </summary>
		public int GetPriorityZone(int nZone)
		{
			if (m_nZoneType == 1)
			{
				// Detection
				return panelDetection1.GetPriorityZone(nZone);
			}
			if (m_nZoneType == 2)
			{
				// Transition
				return panelTransition1.GetPriorityZone(nZone);
			}
			return 2;
		}

		public int GetPriorityPerson(int nZone)
		{
			if (m_nZoneType == 1)
			{
				// Detection
				return panelDetection1.GetPriorityPerson(nZone);
			}
			if (m_nZoneType == 2)
			{
				// Transition
				return panelTransition1.GetPriorityPerson(nZone);
			}
			return 2;
		}


		public int GetPriorityVehicule(int nZone)
		{
			if (m_nZoneType == 1)
			{
				// Detection
				return panelDetection1.GetPriorityVehicule(nZone);
			}
			if (m_nZoneType == 2)
			{
				// Transition
				return panelTransition1.GetPriorityVehicule(nZone);
			}
			return 2;
		}

		public int GetPriorityOther(int nZone)
		{
			if (m_nZoneType == 1)
			{
				// Detection
				return panelDetection1.GetPriorityOther(nZone);
			}
			if (m_nZoneType == 2)
			{
				// Transition
				return panelTransition1.GetPriorityOther(nZone);
			}
			return 3;
		}

		public bool GetCallPreset(int nZone)
		{
			if (m_nZoneType == 1)
			{
				// Detection
				return panelDetection1.GetCallPreset(nZone);
			}
			// Short-circuits, so the transition panel is asked only when type 2 is visible.
			return m_nZoneType == 2 && panelTransition1.GetCallPreset(nZone);
		}

		public int GetPresetNo(int nZone)
		{
			if (m_nZoneType == 1)
			{
				// Detection
				return panelDetection1.GetPresetNo(nZone);
			}
			if (m_nZoneType == 2)
			{
				// Transition
				return panelTransition1.GetPresetNo(nZone);
			}
			return 0;
		}

		public int GetDuring(int nZone)
		{
			if (m_nZoneType == 1)
			{
				// Detection
				return panelDetection1.GetDuring(nZone);
			}
			if (m_nZoneType == 2)
			{
				// Transition
				return panelTransition1.GetDuring(nZone);
			}
			return 3;
		}		
		
		/// <summary>
		/// Background priorities live only on the detection panel; with another type visible, the
		/// fallbacks are 2 for person, 3 for GetBkgPriorityVehicule and 4 for other.
		/// </summary>
		public int GetBkgPriorityPerson()
		{
			if (m_nZoneType == 1)
			{
				// Detection
				return panelDetection1.GetBkgPriorityPerson();
			}
			return 2;
		}

		public int GetBkgPriorityVehicule()
		{
			if (m_nZoneType == 1)
			{
				// Detection
				return panelDetection1.GetBkgPriorityVehicule();
			}
			return 3;
		}

		public int GetBkgPriorityOther()
		{
			if (m_nZoneType == 1)
			{
				// Detection
				return panelDetection1.GetBkgPriorityOther();
			}
			return 4;
		}

		/// <summary>
		/// The setters write to the detection panel whatever type is visible, so values can be
		/// prepared before switching to it.
		/// </summary>
		public void SetBkgPriorityPerson(int nPriority)
		{
			panelDetection1.SetBkgPriorityPerson(nPriority);
		}

		public void SetBkgPriorityVehicule(int nPriority)
		{
			panelDetection1.SetBkgPriorityVehicule(nPriority);
		}

		public void SetBkgPriorityOther(int nPriority)
		{
			panelDetection1.SetBkgPriorityOther(nPriority);
		}


		/// <summary>
		/// Reads from the motion panel into the caller's ref variables, whatever type is visible.
		/// </summary>
		public void GetMotionDetectionLevels(ref int nSensibility, ref int nMotionLevel)
		{
			panelMotion1.GetMotionDetectionLevels(ref nSensibility, ref nMotionLevel);
		}

		public void SetMotionDetectionLevels(int nSensibility, int nMotionLevel)
		{
			panelMotion1.SetMotionDetectionLevels(nSensibility, nMotionLevel);
		}

		/// <summary>
		/// Perspective mode and obstruction calls always go to the perspective panel, visible or
		/// not.
		/// </summary>
		public void SetPerspectiveZonesMode(bool bManualMode)
		{
			panelPerspective1.SetPerspectiveZonesMode(bManualMode);
		}

		public bool GetPerspectiveZonesMode()
		{
			return panelPerspective1.GetPerspectiveZonesMode();
		}

		public void SetCheckDetectObstructions(bool bEnable)
		{
			panelPerspective1.SetCheckDetectObstructions(bEnable);
		}

		public bool GetCheckDetectObstructions()
		{
			return panelPerspective1.GetCheckDetectObstructions();
		}

		/// <summary>
		/// Predetection calls always go to the mask panel, visible or not.
		/// </summary>
		public void EnableMasksPredetection(bool bEnable)
		{
			panelMask1.EnableMasksPredetection(bEnable);
		}

		public void ShowMasksPredetection(bool bShow)
		{
			panelMask1.ShowMasksPredetection(bShow);
		}

		public void SetCheckMasksPredetection(bool bEnable)
		{
			panelMask1.SetCheckMasksPredetection(bEnable);
		}

		public bool GetCheckMasksPredetection()
		{
			return panelMask1.GetCheckMasksPredetection();
		}


        #region /**** Evenements et Delegates *************************/

		/// <summary>
		/// Each handler relays a child event to this control's matching event with the same
		/// EventArgs instance. They don't check which panel is visible, so an event raised by a
		/// hidden panel still reaches the host. The host sees this control as sender, not the child
		/// panel.
		/// </summary>
		private void panelMask1_ButtonClear(object sender, System.EventArgs e)
		{
			OnButtonClear(e);
		}

		private void panelMask1_ButtonCloseZone(object sender, System.EventArgs e)
		{
			OnButtonCloseZone(e);
		}

		private void panelMask1_ButtonDraw(object sender, System.EventArgs e)
		{
			OnButtonDraw(e);
		}

		private void panelMask1_ButtonEdit(object sender, System.EventArgs e)
		{
			OnButtonEdit(e);
		}

		private void panelMask1_ButtonErase(object sender, System.EventArgs e)
		{
			OnButtonErase(e);
		}

		private void panelMask1_ButtonPattern(object sender, System.EventArgs e)
		{
			OnButtonPattern(e);
		}

		private void panelMask1_ButtonPositionning(object sender, System.EventArgs e)
		{
			OnButtonPositionning(e);
		}


		private void panelMask1_PatternChanged(object sender, SimpleEventArgs e)
		{
			OnPatternChanged(e);
		}

		private void panelMask1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
		{
			OnPtzAbsolutePositionning(e);
		}

		private void panelMask1_PtzStart(object sender, SimpleEventArgs e)
		{
			OnPtzStart(e);
		}

		private void panelMask1_PtzStop(object sender, System.EventArgs e)
		{
			OnPtzStop(e);
		}

		private void panelMask1_ZoneAdded(object sender, StringEventArgs e)
		{
			OnZoneAdded(e);
		}

		private void panelMask1_ZoneDeleted(object sender, SimpleEventArgs e)
		{
			OnZoneDeleted(e);
		}

		private void panelMask1_ZoneSelected(object sender, SimpleEventArgs e)
		{
			OnZoneSelected(e);
		}

		private void panelMask1_ZoneSwitchOrder(object sender, SimpleEventArgs e)
		{
			OnZoneSwitchOrder(e);
		}

		private void panelMask1_ZoomSliderChanged(object sender, SimpleEventArgs e)
		{
			OnZoomSliderChanged(e);
		}


		/// <summary>
		/// The transition panel relays the same set as the mask panel, plus ButtonToggleArrow.
		/// </summary>
		private void panelTransition1_ButtonClear(object sender, System.EventArgs e)
		{
			OnButtonClear(e);
		}

		private void panelTransition1_ButtonCloseZone(object sender, System.EventArgs e)
		{
			OnButtonCloseZone(e);
		}

		private void panelTransition1_ButtonDraw(object sender, System.EventArgs e)
		{
			OnButtonDraw(e);
		}

		private void panelTransition1_ButtonEdit(object sender, System.EventArgs e)
		{
			OnButtonEdit(e);
		}

		private void panelTransition1_ButtonErase(object sender, System.EventArgs e)
		{
			OnButtonErase(e);
		}

		private void panelTransition1_ButtonPattern(object sender, System.EventArgs e)
		{
			OnButtonPattern(e);
		}

		private void panelTransition1_ButtonPositionning(object sender, System.EventArgs e)
		{
			OnButtonPositionning(e);
		}


		private void panelTransition1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
		{
			OnPtzAbsolutePositionning(e);
		}

		private void panelTransition1_PtzStart(object sender, SimpleEventArgs e)
		{
			OnPtzStart(e);
		}

		private void panelTransition1_PtzStop(object sender, System.EventArgs e)
		{
			OnPtzStop(e);
		}

		private void panelTransition1_PatternChanged(object sender, SimpleEventArgs e)
		{
			OnPatternChanged(e);
		}

		private void panelTransition1_ZoneAdded(object sender, StringEventArgs e)
		{
			OnZoneAdded(e);
		}

		private void panelTransition1_ZoneDeleted(object sender, SimpleEventArgs e)
		{
			OnZoneDeleted(e);
		}

		private void panelTransition1_ZoneSelected(object sender, SimpleEventArgs e)
		{
			OnZoneSelected(e);
		}

		private void panelTransition1_ZoneSwitchOrder(object sender, SimpleEventArgs e)
		{
			OnZoneSwitchOrder(e);
		}

		private void panelTransition1_ZoomSliderChanged(object sender, SimpleEventArgs e)
		{
			OnZoomSliderChanged(e);
		}

		/// <summary>
		/// The only source of ButtonToggleArrow.
		/// </summary>
		private void panelTransition1_ButtonToggleArrow(object sender, EventArgs e)
		{
			OnButtonToggleArrow(e);
		}


		/// <summary>
		/// The detection panel relays the same set as the mask panel.
		/// </summary>
		private void panelDetection1_ButtonClear(object sender, System.EventArgs e)
		{
			OnButtonClear(e);
		}

		private void panelDetection1_ButtonCloseZone(object sender, System.EventArgs e)
		{
			OnButtonCloseZone(e);
		}

		private void panelDetection1_ButtonDraw(object sender, System.EventArgs e)
		{
			OnButtonDraw(e);
		}

		private void panelDetection1_ButtonEdit(object sender, System.EventArgs e)
		{
			OnButtonEdit(e);
		}

		private void panelDetection1_ButtonErase(object sender, System.EventArgs e)
		{
			OnButtonErase(e);
		}

		private void panelDetection1_ButtonPattern(object sender, System.EventArgs e)
		{
			OnButtonPattern(e);
		}

		private void panelDetection1_ButtonPositionning(object sender, System.EventArgs e)
		{
			OnButtonPositionning(e);
		}


		private void panelDetection1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
		{
			OnPtzAbsolutePositionning(e);
		}

		private void panelDetection1_PtzStart(object sender, SimpleEventArgs e)
		{
			OnPtzStart(e);
		}

		private void panelDetection1_PtzStop(object sender, System.EventArgs e)
		{
			OnPtzStop(e);
		}

		private void panelDetection1_PatternChanged(object sender, SimpleEventArgs e)
		{
			OnPatternChanged(e);
		}

		private void panelDetection1_ZoneAdded(object sender, StringEventArgs e)
		{
			OnZoneAdded(e);
		}

		private void panelDetection1_ZoneDeleted(object sender, SimpleEventArgs e)
		{
			OnZoneDeleted(e);
		}

		private void panelDetection1_ZoneSelected(object sender, SimpleEventArgs e)
		{
			OnZoneSelected(e);
		}

		private void panelDetection1_ZoneSwitchOrder(object sender, SimpleEventArgs e)
		{
			OnZoneSwitchOrder(e);
		}

		private void panelDetection1_ZoomSliderChanged(object sender, SimpleEventArgs e)
		{
			OnZoomSliderChanged(e);
		}


		/// <summary>
		/// The motion panel relays no draw, erase, close, clear or zone list events;
		/// MotionLevelsChanged comes only from here.
		/// </summary>
		private void panelMotion1_ButtonEdit(object sender, System.EventArgs e)
		{
			OnButtonEdit(e);
		}

		private void panelMotion1_ButtonPattern(object sender, System.EventArgs e)
		{
			OnButtonPattern(e);
		}

		private void panelMotion1_ButtonPositionning(object sender, System.EventArgs e)
		{
			OnButtonPositionning(e);
		}


		private void panelMotion1_PatternChanged(object sender, SimpleEventArgs e)
		{
			OnPatternChanged(e);
		}

		private void panelMotion1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
		{
			OnPtzAbsolutePositionning(e);
		}

		private void panelMotion1_PtzStart(object sender, SimpleEventArgs e)
		{
			OnPtzStart(e);
		}

		private void panelMotion1_PtzStop(object sender, System.EventArgs e)
		{
			OnPtzStop(e);
		}

		private void panelMotion1_ZoomSliderChanged(object sender, SimpleEventArgs e)
		{
			OnZoomSliderChanged(e);
		}

		private void panelMotion1_MotionLevelsChanged(object sender, SimpleEventArgs e)
		{
			OnMotionLevelsChanged(e);
		}



		/// <summary>
		/// The perspective panel relays zone list events plus ButtonObjectMove and
		/// PerspectiveZoneModeChanged, which come from nowhere else.
		/// </summary>
		private void panelPerspective1_ButtonEdit(object sender, System.EventArgs e)
		{
			OnButtonEdit(e);
		}

		private void panelPerspective1_ButtonPattern(object sender, System.EventArgs e)
		{
			OnButtonPattern(e);
		}

		private void panelPerspective1_ButtonPositionning(object sender, System.EventArgs e)
		{
			OnButtonPositionning(e);
		}

		private void panelPerspective1_ButtonObjectMove(object sender, SimpleEventArgs e)
		{
			OnButtonObjectMove(e);
		}
		
		private void panelPerspective1_PerspectiveZoneModeChanged(object sender, SimpleEventArgs e)
		{
			OnPerspectiveZoneModeChanged(e);
		}


		private void panelPerspective1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
		{
			OnPtzAbsolutePositionning(e);
		}

		private void panelPerspective1_PtzStart(object sender, SimpleEventArgs e)
		{
			OnPtzStart(e);
		}

		private void panelPerspective1_PtzStop(object sender, System.EventArgs e)
		{
			OnPtzStop(e);
		}

		private void panelPerspective1_PatternChanged(object sender, SimpleEventArgs e)
		{
			OnPatternChanged(e);
		}

		private void panelPerspective1_ZoneAdded(object sender, StringEventArgs e)
		{
			OnZoneAdded(e);
		}

		private void panelPerspective1_ZoneDeleted(object sender, SimpleEventArgs e)
		{
			OnZoneDeleted(e);
		}

		private void panelPerspective1_ZoneSelected(object sender, SimpleEventArgs e)
		{
			OnZoneSelected(e);
		}

		private void panelPerspective1_ZoomSliderChanged(object sender, SimpleEventArgs e)
		{
			OnZoomSliderChanged(e);
		}


		/// <summary>
		/// The overview panel relays only edit, positioning, pattern change, pan-tilt-zoom, zoom
		/// slider and preset events.
		/// </summary>
		private void panelAll1_ButtonEdit(object sender, System.EventArgs e)
		{
			OnButtonEdit(e);
		}

		private void panelAll1_ButtonPositionning(object sender, System.EventArgs e)
		{
			OnButtonPositionning(e);
		}

		private void panelAll1_PatternChanged(object sender, SimpleEventArgs e)
		{
			OnPatternChanged(e);
		}

		private void panelAll1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
		{
			OnPtzAbsolutePositionning(e);
		}

		private void panelAll1_PtzStart(object sender, SimpleEventArgs e)
		{
			OnPtzStart(e);
		}

		private void panelAll1_PtzStop(object sender, System.EventArgs e)
		{
			OnPtzStop(e);
		}

		private void panelAll1_ZoomSliderChanged(object sender, SimpleEventArgs e)
		{
			OnZoomSliderChanged(e);
		}

        /// <summary>
        /// Bridge presets are kept only by the detection and transition panels; clearing and adding
        /// always touch both, so their lists stay in step.
        /// </summary>
        public void ClearBridgePresetList()
        {
            panelDetection1.ClearBridgePresetList();
            panelTransition1.ClearBridgePresetList();
        }

        public void AddBridgePreset(string sName)
        {
            panelDetection1.AddBridgePreset(sName);
            panelTransition1.AddBridgePreset(sName);
        }
        /// <summary>
        /// All six panels get the same preset list; clear it here, then rebuild it with AddPreset.
        /// </summary>
        public void ClearPresetList()
        {
	        panelPerspective1.ClearPresetList();
	        panelTransition1.ClearPresetList();
	        panelDetection1.ClearPresetList();
	        panelMask1.ClearPresetList();
	        panelMotion1.ClearPresetList();
	        panelAll1.ClearPresetList();
        }

        public void AddPreset(string sName)
        {
			panelPerspective1.AddPreset(sName);
	        panelDetection1.AddPreset(sName);
	        panelTransition1.AddPreset(sName);
	        panelMask1.AddPreset(sName);
	        panelMotion1.AddPreset(sName);
	        panelAll1.AddPreset(sName);
        }
        /// <summary>
        /// A call-preset request from any of the six panels reaches the host through
        /// ButtonCallPreset.
        /// </summary>
        private void panelPerspective1_ButtonCallPreset(object sender, SimpleEventArgs e)
        {
	        OnButtonCallPreset(e);
        }

        private void panelDetection1_ButtonCallPreset(object sender, SimpleEventArgs e)
        {
	        OnButtonCallPreset(e);
        }

        private void panelMask1_ButtonCallPreset(object sender, SimpleEventArgs e)
        {
	        OnButtonCallPreset(e);
        }

        private void panelTransition1_ButtonCallPreset(object sender, SimpleEventArgs e)
        {
	        OnButtonCallPreset(e);
        }

        private void panelMotion1_ButtonCallPreset(object sender, SimpleEventArgs e)
        {
	        OnButtonCallPreset(e);
        }

        private void panelAll1_ButtonCallPreset(object sender, SimpleEventArgs e)
        {
	        OnButtonCallPreset(e);
        }

        #endregion

		/// <summary>
		/// Disposes the designer container when one exists, then lets the base UserControl dispose
		/// itself and its child panels.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
  

        #region /**** Component Designer generated code ****/

        /// <summary>
        /// Creates the six panels and gives each the same dark background, the same font and a
        /// SelectedPreset of -1. It places them side by side and subscribes this control's relay
        /// handlers to their events. Load is wired last, so ZonePanel_Load runs only once every
        /// panel exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelAll1 = new DialogInterface.ZonePanelAll();
            this.panelPerspective1 = new DialogInterface.ZonePanelPerspective();
            this.panelMotion1 = new DialogInterface.ZonePanelMotion();
            this.panelDetection1 = new DialogInterface.ZonePanelDetection();
            this.panelTransition1 = new DialogInterface.ZonePanelTransition();
            this.panelMask1 = new DialogInterface.ZonePanelMask();
            this.SuspendLayout();
            // 
            // panelAll1
            // 
            this.panelAll1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panelAll1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelAll1.Location = new System.Drawing.Point(1169, 0);
            this.panelAll1.Name = "panelAll1";
            this.panelAll1.SelectedPreset = -1;
            this.panelAll1.Size = new System.Drawing.Size(231, 628);
            this.panelAll1.TabIndex = 5;
            this.panelAll1.ButtonPositionning += new System.EventHandler(this.panelAll1_ButtonPositionning);
            this.panelAll1.ButtonEdit += new System.EventHandler(this.panelAll1_ButtonEdit);
            this.panelAll1.PtzStart += new GarneNix.SimpleEventHandler(this.panelAll1_PtzStart);
            this.panelAll1.PtzStop += new System.EventHandler(this.panelAll1_PtzStop);
            this.panelAll1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.panelAll1_PtzAbsolutePositionning);
            this.panelAll1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.panelAll1_ZoomSliderChanged);
            this.panelAll1.PatternChanged += new GarneNix.SimpleEventHandler(this.panelAll1_PatternChanged);
            this.panelAll1.ButtonCallPreset += new GarneNix.SimpleEventHandler(this.panelAll1_ButtonCallPreset);
            // 
            // panelPerspective1
            // 
            this.panelPerspective1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panelPerspective1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelPerspective1.Location = new System.Drawing.Point(693, 0);
            this.panelPerspective1.Name = "panelPerspective1";
            this.panelPerspective1.SelectedPreset = -1;
            this.panelPerspective1.Size = new System.Drawing.Size(237, 768);
            this.panelPerspective1.TabIndex = 4;
            this.panelPerspective1.ButtonPositionning += new System.EventHandler(this.panelPerspective1_ButtonPositionning);
            this.panelPerspective1.ButtonEdit += new System.EventHandler(this.panelPerspective1_ButtonEdit);
            this.panelPerspective1.PtzStart += new GarneNix.SimpleEventHandler(this.panelPerspective1_PtzStart);
            this.panelPerspective1.PtzStop += new System.EventHandler(this.panelPerspective1_PtzStop);
            this.panelPerspective1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.panelPerspective1_PtzAbsolutePositionning);
            this.panelPerspective1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.panelPerspective1_ZoomSliderChanged);
            this.panelPerspective1.ButtonObjectMove += new GarneNix.SimpleEventHandler(this.panelPerspective1_ButtonObjectMove);
            this.panelPerspective1.PerspectiveZoneModeChanged += new GarneNix.SimpleEventHandler(this.panelPerspective1_PerspectiveZoneModeChanged);
            this.panelPerspective1.ZoneAdded += new GarneNix.StringEventHandler(this.panelPerspective1_ZoneAdded);
            this.panelPerspective1.ZoneDeleted += new GarneNix.SimpleEventHandler(this.panelPerspective1_ZoneDeleted);
            this.panelPerspective1.ZoneSelected += new GarneNix.SimpleEventHandler(this.panelPerspective1_ZoneSelected);
            this.panelPerspective1.ButtonCallPreset += new GarneNix.SimpleEventHandler(this.panelPerspective1_ButtonCallPreset);
            // 
            // panelMotion1
            // 
            this.panelMotion1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panelMotion1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelMotion1.Location = new System.Drawing.Point(936, 0);
            this.panelMotion1.Name = "panelMotion1";
            this.panelMotion1.SelectedPreset = -1;
            this.panelMotion1.Size = new System.Drawing.Size(227, 587);
            this.panelMotion1.TabIndex = 3;
            this.panelMotion1.ButtonPositionning += new System.EventHandler(this.panelMotion1_ButtonPositionning);
            this.panelMotion1.ButtonEdit += new System.EventHandler(this.panelMotion1_ButtonEdit);
            this.panelMotion1.ButtonPattern += new System.EventHandler(this.panelMotion1_ButtonPattern);
            this.panelMotion1.PatternChanged += new GarneNix.SimpleEventHandler(this.panelMotion1_PatternChanged);
            this.panelMotion1.PtzStart += new GarneNix.SimpleEventHandler(this.panelMotion1_PtzStart);
            this.panelMotion1.PtzStop += new System.EventHandler(this.panelMotion1_PtzStop);
            this.panelMotion1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.panelMotion1_PtzAbsolutePositionning);
            this.panelMotion1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.panelMotion1_ZoomSliderChanged);
            this.panelMotion1.MotionLevelsChanged += new GarneNix.SimpleEventHandler(this.panelMotion1_MotionLevelsChanged);
            this.panelMotion1.ButtonCallPreset += new GarneNix.SimpleEventHandler(this.panelMotion1_ButtonCallPreset);
            // 
            // panelDetection1
            // 
            this.panelDetection1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panelDetection1.DrawButton = 0;
            this.panelDetection1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelDetection1.Location = new System.Drawing.Point(231, 0);
            this.panelDetection1.Name = "panelDetection1";
            this.panelDetection1.SelectedPreset = -1;
            this.panelDetection1.Size = new System.Drawing.Size(225, 554);
            this.panelDetection1.TabIndex = 2;
            this.panelDetection1.ButtonDraw += new System.EventHandler(this.panelDetection1_ButtonDraw);
            this.panelDetection1.ButtonErase += new System.EventHandler(this.panelDetection1_ButtonErase);
            this.panelDetection1.ButtonCloseZone += new System.EventHandler(this.panelDetection1_ButtonCloseZone);
            this.panelDetection1.ButtonClear += new System.EventHandler(this.panelDetection1_ButtonClear);
            this.panelDetection1.ButtonPositionning += new System.EventHandler(this.panelDetection1_ButtonPositionning);
            this.panelDetection1.ButtonEdit += new System.EventHandler(this.panelDetection1_ButtonEdit);
            this.panelDetection1.ZoneAdded += new GarneNix.StringEventHandler(this.panelDetection1_ZoneAdded);
            this.panelDetection1.ZoneDeleted += new GarneNix.SimpleEventHandler(this.panelDetection1_ZoneDeleted);
            this.panelDetection1.ZoneSwitchOrder += new GarneNix.SimpleEventHandler(this.panelDetection1_ZoneSwitchOrder);
            this.panelDetection1.ZoneSelected += new GarneNix.SimpleEventHandler(this.panelDetection1_ZoneSelected);
            this.panelDetection1.ButtonPattern += new System.EventHandler(this.panelDetection1_ButtonPattern);
            this.panelDetection1.PatternChanged += new GarneNix.SimpleEventHandler(this.panelDetection1_PatternChanged);
            this.panelDetection1.PtzStart += new GarneNix.SimpleEventHandler(this.panelDetection1_PtzStart);
            this.panelDetection1.PtzStop += new System.EventHandler(this.panelDetection1_PtzStop);
            this.panelDetection1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.panelDetection1_PtzAbsolutePositionning);
            this.panelDetection1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.panelDetection1_ZoomSliderChanged);
            this.panelDetection1.ButtonCallPreset += new GarneNix.SimpleEventHandler(this.panelDetection1_ButtonCallPreset);
            // 
            // panelTransition1
            // 
            this.panelTransition1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panelTransition1.DrawButton = 0;
            this.panelTransition1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelTransition1.Location = new System.Drawing.Point(462, 0);
            this.panelTransition1.Name = "panelTransition1";
            this.panelTransition1.SelectedPreset = -1;
            this.panelTransition1.Size = new System.Drawing.Size(225, 733);
            this.panelTransition1.TabIndex = 1;
            this.panelTransition1.ButtonDraw += new System.EventHandler(this.panelTransition1_ButtonDraw);
            this.panelTransition1.ButtonErase += new System.EventHandler(this.panelTransition1_ButtonErase);
            this.panelTransition1.ButtonCloseZone += new System.EventHandler(this.panelTransition1_ButtonCloseZone);
            this.panelTransition1.ButtonClear += new System.EventHandler(this.panelTransition1_ButtonClear);
            this.panelTransition1.ButtonToggleArrow += new System.EventHandler(this.panelTransition1_ButtonToggleArrow);
            this.panelTransition1.ButtonPositionning += new System.EventHandler(this.panelTransition1_ButtonPositionning);
            this.panelTransition1.ButtonEdit += new System.EventHandler(this.panelTransition1_ButtonEdit);
            this.panelTransition1.ZoneAdded += new GarneNix.StringEventHandler(this.panelTransition1_ZoneAdded);
            this.panelTransition1.ZoneDeleted += new GarneNix.SimpleEventHandler(this.panelTransition1_ZoneDeleted);
            this.panelTransition1.ZoneSwitchOrder += new GarneNix.SimpleEventHandler(this.panelTransition1_ZoneSwitchOrder);
            this.panelTransition1.ZoneSelected += new GarneNix.SimpleEventHandler(this.panelTransition1_ZoneSelected);
            this.panelTransition1.ButtonPattern += new System.EventHandler(this.panelTransition1_ButtonPattern);
            this.panelTransition1.PatternChanged += new GarneNix.SimpleEventHandler(this.panelTransition1_PatternChanged);
            this.panelTransition1.PtzStart += new GarneNix.SimpleEventHandler(this.panelTransition1_PtzStart);
            this.panelTransition1.PtzStop += new System.EventHandler(this.panelTransition1_PtzStop);
            this.panelTransition1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.panelTransition1_PtzAbsolutePositionning);
            this.panelTransition1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.panelTransition1_ZoomSliderChanged);
            this.panelTransition1.ButtonCallPreset += new GarneNix.SimpleEventHandler(this.panelTransition1_ButtonCallPreset);
            // 
            // panelMask1
            // 
            this.panelMask1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panelMask1.DrawButton = 0;
            this.panelMask1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelMask1.Location = new System.Drawing.Point(0, 0);
            this.panelMask1.Name = "panelMask1";
            this.panelMask1.SelectedPreset = -1;
            this.panelMask1.Size = new System.Drawing.Size(225, 554);
            this.panelMask1.TabIndex = 0;
            this.panelMask1.ButtonDraw += new System.EventHandler(this.panelMask1_ButtonDraw);
            this.panelMask1.ButtonErase += new System.EventHandler(this.panelMask1_ButtonErase);
            this.panelMask1.ButtonCloseZone += new System.EventHandler(this.panelMask1_ButtonCloseZone);
            this.panelMask1.ButtonClear += new System.EventHandler(this.panelMask1_ButtonClear);
            this.panelMask1.ButtonPositionning += new System.EventHandler(this.panelMask1_ButtonPositionning);
            this.panelMask1.ButtonEdit += new System.EventHandler(this.panelMask1_ButtonEdit);
            this.panelMask1.ZoneAdded += new GarneNix.StringEventHandler(this.panelMask1_ZoneAdded);
            this.panelMask1.ZoneDeleted += new GarneNix.SimpleEventHandler(this.panelMask1_ZoneDeleted);
            this.panelMask1.ZoneSwitchOrder += new GarneNix.SimpleEventHandler(this.panelMask1_ZoneSwitchOrder);
            this.panelMask1.ZoneSelected += new GarneNix.SimpleEventHandler(this.panelMask1_ZoneSelected);
            this.panelMask1.ButtonPattern += new System.EventHandler(this.panelMask1_ButtonPattern);
            this.panelMask1.PatternChanged += new GarneNix.SimpleEventHandler(this.panelMask1_PatternChanged);
            this.panelMask1.PtzStart += new GarneNix.SimpleEventHandler(this.panelMask1_PtzStart);
            this.panelMask1.PtzStop += new System.EventHandler(this.panelMask1_PtzStop);
            this.panelMask1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.panelMask1_PtzAbsolutePositionning);
            this.panelMask1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.panelMask1_ZoomSliderChanged);
            this.panelMask1.ButtonCallPreset += new GarneNix.SimpleEventHandler(this.panelMask1_ButtonCallPreset);
            // 
            // ZonePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelAll1);
            this.Controls.Add(this.panelPerspective1);
            this.Controls.Add(this.panelMotion1);
            this.Controls.Add(this.panelDetection1);
            this.Controls.Add(this.panelTransition1);
            this.Controls.Add(this.panelMask1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ZonePanel";
            this.Size = new System.Drawing.Size(1457, 619);
            this.Load += new System.EventHandler(this.ZonePanel_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
