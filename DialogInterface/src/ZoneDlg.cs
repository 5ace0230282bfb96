/*
 * Hosts the zone settings screen: a camera selector header, six zone-type buttons, a video picture
 * inside a black frame panel, and a zone panel holding the editing, PTZ, pattern, priority and
 * preset tools. Nearly all work is delegated: host calls go down to zonePanel1 or
 * configCameraSelector1, and every event from those children and from videoWnd1 is raised again
 * through this control's own public events. The control keeps only a little state of its own: zone
 * type, per-type enable flags, health mode and whether the camera can move. EnableControls
 * rebuilds the buttons, cursor and mouse-PTZ state from those flags and from the zone panel's
 * editing mode. m_bLoaded keeps several setters from refreshing before Load, and ResizeControls
 * fits the picture to the aspect ratio in steps of 8 pixels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRo;
using VstTools;

namespace DialogInterface
{
  public partial class ZoneDlg : UserControl
  {

    /// <summary>
    /// Raised when Accept is clicked; the control takes no other action on that click, so the host
    /// decides what accepting does.
    /// </summary>
    public event EventHandler ButtonAccept;
    /// <summary>
    /// Every On* method below follows the same pattern: it invokes the event only when a handler is
    /// attached, and it is protected virtual so a derived control can intercept it.
    /// </summary>
    protected virtual void OnButtonAccept(EventArgs e)
    {
      if (ButtonAccept != null)
        ButtonAccept(this, e);
    }

    public event EventHandler ButtonCancel;
    protected virtual void OnButtonCancel(EventArgs e)
    {
      if (ButtonCancel != null)
        ButtonCancel(this, e);
    }

    /// <summary>
    /// Carries the camera selector's arguments through unchanged.
    /// </summary>
    public event GarneNix.SimpleEventHandler ButtonCamera;
    protected virtual void OnButtonCamera(GarneNix.SimpleEventArgs e)
    {
      if (ButtonCamera != null)
        ButtonCamera(this, e);
    }

    /// <summary>
    /// Raised on behalf of zonePanel1's PTZ controls; the args come straight from the zone panel.
    /// </summary>
    public event GarneNix.SimpleEventHandler PtzStart;
    protected virtual void OnPtzStart(GarneNix.SimpleEventArgs e)
    {
      if (PtzStart != null)
        PtzStart(this, e);
    }

    public event EventHandler PtzStop;
    protected virtual void OnPtzStop(EventArgs e)
    {
      if (PtzStop != null)
        PtzStop(this, e);
    }

    public event GarneNix.SimpleEventHandler PtzAbsolutePositionning;
    protected virtual void OnPtzAbsolutePositionning(GarneNix.SimpleEventArgs e)
    {
      if (PtzAbsolutePositionning != null)
        PtzAbsolutePositionning(this, e);
    }

    public event GarneNix.SimpleEventHandler ZoomSliderChanged;
    protected virtual void OnZoomSliderChanged(GarneNix.SimpleEventArgs e)
    {
      if (ZoomSliderChanged != null)
        ZoomSliderChanged(this, e);
    }

    public event EventHandler ButtonDraw;
    protected virtual void OnButtonDraw(EventArgs e)
    {
      if (ButtonDraw != null)
        ButtonDraw(this, e);
    }

    public event EventHandler ButtonErase;
    protected virtual void OnButtonErase(EventArgs e)
    {
      if (ButtonErase != null)
        ButtonErase(this, e);
    }

    public event EventHandler ButtonCloseZone;
    protected virtual void OnButtonCloseZone(EventArgs e)
    {
      if (ButtonCloseZone != null)
        ButtonCloseZone(this, e);
    }

    public event EventHandler ButtonClear;
    protected virtual void OnButtonClear(EventArgs e)
    {
      if (ButtonClear != null)
        ButtonClear(this, e);
    }

    public event EventHandler ButtonToggleArrow;
    protected virtual void OnButtonToggleArrow(EventArgs e)
    {
      if (ButtonToggleArrow != null)
        ButtonToggleArrow(this, e);
    }

    public event EventHandler ButtonPositionning;
    protected virtual void OnButtonPositionning(EventArgs e)
    {
      if (ButtonPositionning != null)
        ButtonPositionning(this, e);
    }

    public event EventHandler ButtonEdit;
    protected virtual void OnButtonEdit(EventArgs e)
    {
      if (ButtonEdit != null)
        ButtonEdit(this, e);
    }

    public event GarneNix.StringEventHandler ZoneAdded;
    protected virtual void OnZoneAdded(GarneNix.StringEventArgs e)
    {
      if (ZoneAdded != null)
        ZoneAdded(this, e);
    }

    public event GarneNix.SimpleEventHandler ZoneDeleted;
    protected virtual void OnZoneDeleted(GarneNix.SimpleEventArgs e)
    {
      if (ZoneDeleted != null)
        ZoneDeleted(this, e);
    }

    public event GarneNix.SimpleEventHandler ZoneSwitchOrder;
    protected virtual void OnZoneSwitchOrder(GarneNix.SimpleEventArgs e)
    {
      if (ZoneSwitchOrder != null)
        ZoneSwitchOrder(this, e);
    }

    public event GarneNix.SimpleEventHandler ZoneSelected;
    protected virtual void OnZoneSelected(GarneNix.SimpleEventArgs e)
    {
      if (ZoneSelected != null)
        ZoneSelected(this, e);
    }

    public event EventHandler ButtonPattern;
    protected virtual void OnButtonPattern(EventArgs e)
    {
      if (ButtonPattern != null)
        ButtonPattern(this, e);
    }

    public event GarneNix.SimpleEventHandler PatternChanged;
    protected virtual void OnPatternChanged(GarneNix.SimpleEventArgs e)
    {
      if (PatternChanged != null)
        PatternChanged(this, e);
    }

    /// <summary>
    /// nParam1 carries the requested zone type (0 Mask, 1 Detection, 2 Transition, 3 Perspective, 4
    /// Motion, 5 All); the pushed button only changes when the host answers with SetZoneType.
    /// </summary>
    public event GarneNix.SimpleEventHandler ButtonZoneType;
    protected virtual void OnButtonZoneType(GarneNix.SimpleEventArgs e)
    {
      if (ButtonZoneType != null)
        ButtonZoneType(this, e);
    }

    public event GarneNix.SimpleEventHandler MotionLevelsChanged;
    protected virtual void OnMotionLevelsChanged(GarneNix.SimpleEventArgs e)
    {
      if (MotionLevelsChanged != null)
        MotionLevelsChanged(this, e);
    }

    public event GarneNix.SimpleEventHandler SelectionRectBegin;
    protected virtual void OnSelectionRectBegin(GarneNix.SimpleEventArgs e)
    {
      if (SelectionRectBegin != null)
        SelectionRectBegin(this, e);
    }

    public event GarneNix.PositionEventHandler SelectionRectDone;
    protected virtual void OnSelectionRectDone(GarneNix.PositionEventArgs e)
    {
      if (SelectionRectDone != null)
        SelectionRectDone(this, e);
    }

    /// <summary>
    /// Only raised while m_bMousePtzEnabled is true; see videoWnd1_VideoWndRightClick.
    /// </summary>
    public event GarneNix.PositionEventHandler VideoWndRightClick;
    protected virtual void OnVideoWndRightClick(GarneNix.PositionEventArgs e)
    {
      if (VideoWndRightClick != null)
        VideoWndRightClick(this, e);
    }

    public event GarneNix.PositionEventHandler VideoWndMouseDown;
    protected virtual void OnVideoWndMouseDown(GarneNix.PositionEventArgs e)
    {
      if (VideoWndMouseDown != null)
        VideoWndMouseDown(this, e);
    }

    public event GarneNix.PositionEventHandler VideoWndMouseMove;
    protected virtual void OnVideoWndMouseMove(GarneNix.PositionEventArgs e)
    {
      if (VideoWndMouseMove != null)
        VideoWndMouseMove(this, e);
    }

    public event GarneNix.PositionEventHandler VideoWndMouseUp;
    protected virtual void OnVideoWndMouseUp(GarneNix.PositionEventArgs e)
    {
      if (VideoWndMouseUp != null)
        VideoWndMouseUp(this, e);
    }

    /// <summary>
    /// MousePtzBegin, Move and Done relay videoWnd1's drag gestures in that order; videoWnd1 only
    /// produces them while EnableControls has mouse PTZ switched on.
    /// </summary>
    public event GarneNix.PositionEventHandler MousePtzBegin;
    protected virtual void OnMousePtzBegin(GarneNix.PositionEventArgs e)
    {
      if (MousePtzBegin != null)
        MousePtzBegin(this, e);
    }

    public event GarneNix.PositionEventHandler MousePtzMove;
    protected virtual void OnMousePtzMove(GarneNix.PositionEventArgs e)
    {
      if (MousePtzMove != null)
        MousePtzMove(this, e);
    }

    public event GarneNix.PositionEventHandler MousePtzDone;
    protected virtual void OnMousePtzDone(GarneNix.PositionEventArgs e)
    {
      if (MousePtzDone != null)
        MousePtzDone(this, e);
    }

    public event GarneNix.SimpleEventHandler MousePtzWheel;
    protected virtual void OnMousePtzWheel(GarneNix.SimpleEventArgs e)
    {
      if (MousePtzWheel != null)
        MousePtzWheel(this, e);
    }

    public event GarneNix.SimpleEventHandler ButtonObjectMove;
    protected virtual void OnButtonObjectMove(GarneNix.SimpleEventArgs e)
    {
      if (ButtonObjectMove != null)
        ButtonObjectMove(this, e);
    }

    public event GarneNix.SimpleEventHandler PerspectiveZoneModeChanged;
    protected virtual void OnPerspectiveZoneModeChanged(GarneNix.SimpleEventArgs e)
    {
      if (PerspectiveZoneModeChanged != null)
        PerspectiveZoneModeChanged(this, e);
    }

    public event GarneNix.SimpleEventHandler ButtonCallPreset;
    protected virtual void OnButtonCallPreset(GarneNix.SimpleEventArgs e)
    {
      if (ButtonCallPreset != null)
        ButtonCallPreset(this, e);
    }

    #region Member variables

    /// <summary>
    /// Reads caption strings in LoadOemSkin; its path is reset on every call.
    /// </summary>
    VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

    /// <summary>
    /// When true, zone-type clicks also apply the new type locally, without waiting for the host to
    /// call SetZoneType.
    /// </summary>
    bool m_bTestMode = false;
    /// <summary>
    /// In health mode only the Mask button stays visible and the masks predetection option is
    /// hidden; applied in EnableControls.
    /// </summary>
    bool m_bHealthMode = false;
    /// <summary>
    /// True when the camera can be moved; when no zone is being edited it selects the hand cursor
    /// and turns on mouse PTZ.
    /// </summary>
    bool m_bPtzCam = true;
    /// <summary>
    /// Derived in EnableControls, never set directly; it also decides whether right clicks on the
    /// picture are passed on.
    /// </summary>
    bool m_bMousePtzEnabled = true;

    /// <summary>
    /// Index of the pushed zone-type button, kept within 0..5 by SetZoneType.
    /// </summary>
    int m_nZoneType = 0;

    /// <summary>
    /// Enable flags for the six zone-type buttons, set together by EnableZoneTypes.
    /// </summary>
    bool m_bMaskEnabled = true;
    bool m_bDetectionEnabled = true;
    bool m_bTransitionEnabled = true;
    bool m_bPerspectiveEnabled = true;
    bool m_bMotionEnabled = true;
    bool m_bAllEnabled = true;

    /// <summary>
    /// Passed to MsgBox.ShowModal on every message box.
    /// </summary>
    bool m_bEmbeddedMode = true;
    /// <summary>
    /// Set in Load; until then EnablePtzControls, SetDrawButton and AspectRatio store their values
    /// but do not refresh the controls or the layout.
    /// </summary>
    bool m_bLoaded = false;

    #endregion

    #region Constructor

    public ZoneDlg()
    {
      InitializeComponent();
    }

    #endregion

    #region UserControl functions

    /// <summary>
    /// Seeds a 640x480 picture in a 644x484 frame, then EnableControls and ResizeControls
    /// immediately refit both to the control's real size.
    /// </summary>
    private void ZoneDlg_Load(object sender, EventArgs e)
    {
      m_bLoaded = true;

      videoWnd1.Location = new Point(2, 2);
      videoWnd1.Size = new Size(640, 480);
      panelVideoWnd.Size = new Size(640 + 4, 480 + 4);

      EnableControls();
      ResizeControls();
    }

    #endregion

    #region Public access

    /// <summary>
    /// Only stored here and read by ShowMessageBox.
    /// </summary>
    public bool EmbeddedMode
    {
      get { return m_bEmbeddedMode; }
      set { m_bEmbeddedMode = value; }
    }

    /// <summary>
    /// Callable at any time. It reads the stored flags plus the zone panel's editing mode and draw
    /// button, and writes button enabled, visible and pushed states, the picture cursor and the
    /// mouse-PTZ switch.
    /// </summary>
    private void EnableControls()
    {
      // Enable or disable buttons, based on several variables

      // Buttons enabling
      BtnMask.Enabled = m_bMaskEnabled;
      BtnDetection.Enabled = m_bDetectionEnabled;
      BtnTransition.Enabled = m_bTransitionEnabled;
      BtnPerspective.Enabled = m_bPerspectiveEnabled;
      BtnMotion.Enabled = m_bMotionEnabled;
      BtnAll.Enabled = m_bAllEnabled;

      // Buttons visibility
      BtnDetection.Visible = !m_bHealthMode;
      BtnTransition.Visible = !m_bHealthMode;
      BtnPerspective.Visible = !m_bHealthMode;
      BtnMotion.Visible = !m_bHealthMode;
      BtnAll.Visible = !m_bHealthMode;

      zonePanel1.ShowMasksPredetection(!m_bHealthMode);

      // Because m_nZoneType is clamped to 0..5, exactly one of the six buttons ends up pushed.
      BtnMask.Pushed = (m_nZoneType == 0);
      BtnDetection.Pushed = (m_nZoneType == 1);
      BtnTransition.Pushed = (m_nZoneType == 2);
      BtnPerspective.Pushed = (m_nZoneType == 3);
      BtnMotion.Pushed = (m_nZoneType == 4);
      BtnAll.Pushed = (m_nZoneType == 5);

      // Mouse cursor
      bool bEditingMode = zonePanel1.GetEditingMode();
      // Draw button codes 1 and 2 are the same values passed to SetDrawButton.
      int nDrawButton = zonePanel1.GetDrawButton();

      if (bEditingMode) // Editing a zone
      {
        if (nDrawButton == 1) // Draw button
          videoWnd1.SelectMouseCursor(2); // Crosshair cursor
        else if (nDrawButton == 2) // Erase button
          videoWnd1.SelectMouseCursor(3); // Drawing cursor
        else
          videoWnd1.SelectMouseCursor(0); // Arrow cursor
      }
      else if (m_bPtzCam)
        videoWnd1.SelectMouseCursor(1); // Hand cursor
      else
        videoWnd1.SelectMouseCursor(0); // Arrow cursor

      // Mouse PTZ and rectangle selection are both switched off while a zone is being edited or
      // when the camera is fixed, and they use the same flag.
      m_bMousePtzEnabled = !bEditingMode && m_bPtzCam;
      videoWnd1.EnableMousePtz(m_bMousePtzEnabled);
      videoWnd1.EnableSelectionRect(m_bMousePtzEnabled);
    }
    #endregion

    #region Camera manager

    /// <summary>
    /// Forwards to the header selector; the array order is assumed to match the indexes used by
    /// SelectCamera, LockCamera and SetCameraType.
    /// </summary>
    public void SetAllCameraNames(string[] arr)
    {
      configCameraSelector1.SetAllCameraNames(arr);
    }

    private void configCameraSelector1_ButtonCamera(object sender, GarneNix.SimpleEventArgs e)
    {
      OnButtonCamera(e);
    }

    #endregion

    #region Buttons section

    /// <summary>
    /// Asks the host for zone type 0 through ButtonZoneType. The pushed state does not change here
    /// unless test mode applies the type directly.
    /// </summary>
    private void BtnMask_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
    {
      GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(0, 0);
      OnButtonZoneType(e2);

      // If we are in test mode we simulate zone change
      if (m_bTestMode)
        SetZoneType((int)e2.nParam1);
    }

    /// <summary>
    /// Same as BtnMask_ButtonClick with zone type 1.
    /// </summary>
    private void BtnDetection_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
    {
      GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(1, 0);
      OnButtonZoneType(e2);

      // If we are in test mode we simulate zone change
      if (m_bTestMode)
        SetZoneType((int)e2.nParam1);
    }

    /// <summary>
    /// Same as BtnMask_ButtonClick with zone type 2.
    /// </summary>
    private void BtnTransition_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
    {
      GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(2, 0);
      OnButtonZoneType(e2);

      // If we are in test mode we simulate zone change
      if (m_bTestMode)
        SetZoneType((int)e2.nParam1);
    }

    /// <summary>
    /// Same as BtnMask_ButtonClick with zone type 3.
    /// </summary>
    private void BtnPerspective_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
    {
      GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(3, 0);
      OnButtonZoneType(e2);

      // If we are in test mode we simulate zone change
      if (m_bTestMode)
        SetZoneType((int)e2.nParam1);
    }

    /// <summary>
    /// Same as BtnMask_ButtonClick with zone type 4.
    /// </summary>
    private void BtnMotion_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
    {
      GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(4, 0);
      OnButtonZoneType(e2);

      // If we are in test mode we simulate zone change
      if (m_bTestMode)
        SetZoneType((int)e2.nParam1);
    }

    /// <summary>
    /// Same as BtnMask_ButtonClick with zone type 5.
    /// </summary>
    private void BtnAll_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
    {
      GarneNix.SimpleEventArgs e2 = new GarneNix.SimpleEventArgs(5, 0);
      OnButtonZoneType(e2);

      // If we are in test mode we simulate zone change
      if (m_bTestMode)
        SetZoneType((int)e2.nParam1);
    }

    /// <summary>
    /// Clamps before storing, so 7 becomes 5 and -1 becomes 0. The clamped value, not the raw one,
    /// goes to the zone panel, and the buttons are refreshed even before Load.
    /// </summary>
    public void SetZoneType(int nZoneType)
    {
      m_nZoneType = VstTools.GlobalTools.Clamp(nZoneType, 0, 5);

      // We redispatch to zone panel
      zonePanel1.SetZoneType(m_nZoneType);

      EnableControls();
    }

    /// <summary>
    /// Always within 0..5.
    /// </summary>
    public int GetZoneType()
    {
      return m_nZoneType;
    }

    /// <summary>
    /// Leaves the current zone type unchanged, so a disabled type can stay pushed until SetZoneType
    /// is called.
    /// </summary>
    public void EnableZoneTypes(bool bMask, bool bDetection, bool bTransition, bool bPerspective, bool bMotion, bool bAll)
    {
      m_bMaskEnabled = bMask;
      m_bDetectionEnabled = bDetection;
      m_bTransitionEnabled = bTransition;
      m_bPerspectiveEnabled = bPerspective;
      m_bMotionEnabled = bMotion;
      m_bAllEnabled = bAll;

      // We redispatch
      zonePanel1.EnableZoneTypes(bMask, bDetection, bTransition, bPerspective, bMotion, bAll);

      EnableControls();
    }

    /// <summary>
    /// Accept and Cancel each raise a fresh empty EventArgs; nothing is saved or reverted here.
    /// </summary>
    private void BtnAccept_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
    {
      OnButtonAccept(new EventArgs());
    }

    private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
    {
      OnButtonCancel(new EventArgs());
    }

    #endregion

    #region Video section

    /// <summary>
    /// These three describe the picture area whose size and position ResizeControls recomputes on
    /// every resize, so read the width and height again after a resize.
    /// </summary>
    public IntPtr GetVideoWnd()
    {
      return this.videoWnd1.GetHwnd();
    }

    public int GetVideoWndWidth()
    {
      return this.videoWnd1.Width;
    }

    public int GetVideoWndHeight()
    {
      return this.videoWnd1.Height;
    }

    /// <summary>
    /// Handle of the small video area inside the header selector, separate from the main picture.
    /// </summary>
    public IntPtr GetHeaderVideoWnd()
    {
      return this.configCameraSelector1.GetVideoWnd();
    }

    #endregion

    #region MessageBox

    /// <summary>
    /// Modal and owned by this control; Icon is narrowed to int before it is passed on.
    /// </summary>
    public bool ShowMessageBox(string Title, string Description, Int64 Icon)
    {
      return GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, (IWin32Window)this, m_bEmbeddedMode);
    }

    #endregion

    #region Skin system

    /// <summary>
    /// Looks for Zone.ini under oPath\Captions\&lt;sLang&gt;\. Only when that file is accepted are
    /// captions loaded for the child controls, whose Tag values such as BTN_ACCEPT are set in the
    /// designer, and for the zone panel. Health mode is applied either way.
    /// </summary>
    public void LoadOemSkin(string oPath, string sLang, bool bHealthMode)
    {
      // Our ini file
      if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Zone.ini"))
      {
        m_oIniFile.LoadOemStringsFromTag(this.Controls);

        // We redispatch to zone panel
        zonePanel1.LoadOemSkin(oPath, sLang);
      }

      m_bHealthMode = bHealthMode;

      EnableControls();
    }
    #endregion

    #region Camera selector

    /// <summary>
    /// Selection, count, locking and type for the header cameras are all held by
    /// configCameraSelector1; this control stores none of them.
    /// </summary>
    public void SelectCamera(int nIndex)
    {
      this.configCameraSelector1.SelectCamera(nIndex);
    }

    /// <summary>
    /// The designer starts it at 16.
    /// </summary>
    public int CameraCount
    {
      get { return configCameraSelector1.CameraCount; }
      set { configCameraSelector1.CameraCount = value; }
    }

    public void LockCamera(int nIndex, bool bLocked)
    {
      configCameraSelector1.LockCamera(nIndex, bLocked);
    }

    public void SetCameraType(int nIndex, int nType)
    {
      configCameraSelector1.SetCameraType(nIndex, nType);
    }

    #endregion

    #region Ptz Controls

    /// <summary>
    /// Only bPtzCam is kept here, for the cursor and mouse PTZ; the relative and absolute flags
    /// matter only to the zone panel.
    /// </summary>
    public void EnablePtzControls(bool bPtzCam, bool bEnableRelative, bool bEnableAbsolute)
    {
      // We keep the absolute value
      m_bPtzCam = bPtzCam;

      // We redispatch the call
      zonePanel1.EnablePtzControls(bPtzCam, bEnableRelative, bEnableAbsolute);

      if (m_bLoaded)
        EnableControls();
    }

    #endregion

    #region Editing section

    /// <summary>
    /// Editing state lives in the zone panel; EnableControls reads it from there too.
    /// </summary>
    public bool GetEditingMode()
    {
      return zonePanel1.GetEditingMode();
    }

    public int GetDrawButton()
    {
      return zonePanel1.GetDrawButton();
    }

    /// <summary>
    /// 1 selects drawing and 2 erasing, the values EnableControls maps to the crosshair and drawing
    /// cursors.
    /// </summary>
    public void SetDrawButton(int nDrawButton)
    {
      zonePanel1.SetDrawButton(nDrawButton);

      if (m_bLoaded)
        EnableControls();
    }

    /// <summary>
    /// The zone panel's zoom control; changes made by the user come back through ZoomSliderChanged.
    /// </summary>
    public void SetZoomLevel(int nPos)
    {
      zonePanel1.SetZoomLevel(nPos);
    }

    #endregion

    #region Absolute positionning section

    /// <summary>
    /// Updates the zone panel's absolute position display; camera movement requests travel the
    /// other way through PtzAbsolutePositionning.
    /// </summary>
    public void SetAbsolutePanTilt(int nPan, int nTilt)
    {
      zonePanel1.SetAbsolutePanTilt(nPan, nTilt);
    }

    public void SetAbsolutePanTiltZoom(int nPan, int nTilt, int nZoom)
    {
      zonePanel1.SetAbsolutePanTiltZoom(nPan, nTilt, nZoom);
    }

    #endregion

    #region Pattern section

    /// <summary>
    /// The overloads without nType use pattern list type 0.
    /// </summary>
    public void ClearPatternList()
    {
      ClearPatternList(0);
    }

    public void ClearPatternList(int nType)
    {
      zonePanel1.ClearPatternList(nType);
    }

    public void AddPattern(String sName)
    {
      AddPattern(sName, 0);
    }

    public void AddPattern(String sName, int nType)
    {
      zonePanel1.AddPattern(sName, nType);
    }

    public void SetPattern(int nIndex)
    {
      SetPattern(nIndex, 0);
    }

    public void SetPattern(int nIndex, int nType)
    {
      zonePanel1.SetPattern(nIndex, nType);
    }

    public int GetPattern()
    {
      return GetPattern(0);
    }

    public int GetPattern(int nType)
    {
      return zonePanel1.GetPattern(nType);
    }

    #endregion

    #region Zone section

    /// <summary>
    /// Zones are addressed by index in the zone panel's list; this region holds no zone data of its
    /// own.
    /// </summary>
    public void SelectZone(int nIndex)
    {
      zonePanel1.SelectZone(nIndex);
    }

    /// <summary>
    /// sName is filled by the zone panel; the result is its success flag passed through.
    /// </summary>
    public bool GetZoneName(int nIndex, ref string sName)
    {
      if (zonePanel1.GetZoneName(nIndex, ref sName))
        return true;
      else
        return false;
    }

    public void ClearZoneList()
    {
      zonePanel1.ClearZoneList();
    }

    /// <summary>
    /// The three AddZone overloads return the zone panel's result; the longest one also sets the
    /// zone's four priorities and its preset call settings.
    /// </summary>
    public bool AddZone()
    {
      if (zonePanel1.AddZone())
        return true;
      else
        return false;
    }

    public bool AddZone(string sName)
    {
      if (zonePanel1.AddZone(sName))
        return true;
      else
        return false;
    }

    public bool AddZone(string sName, int nPriorityZone, int nPriorityPerson, int nPriorityVehicule, int nPriorityOther, bool bCallPreset, int nPresetNo, int nDuring)
    {
      if (zonePanel1.AddZone(sName, nPriorityZone, nPriorityPerson, nPriorityVehicule, nPriorityOther, bCallPreset, nPresetNo, nDuring))
        return true;
      else
        return false;
    }

    /// <summary>
    /// The priority, preset and duration getters read values for zone index nZone from the zone
    /// panel.
    /// </summary>
    public int GetPriorityZone(int nZone)
    {
      return zonePanel1.GetPriorityZone(nZone);
    }

    public int GetPriorityPerson(int nZone)
    {
      return zonePanel1.GetPriorityPerson(nZone);
    }

    public int GetPriorityVehicule(int nZone)
    {
      return zonePanel1.GetPriorityVehicule(nZone);
    }

    public int GetPriorityOther(int nZone)
    {
      return zonePanel1.GetPriorityOther(nZone);
    }

    public bool GetCallPreset(int nZone)
    {
      return zonePanel1.GetCallPreset(nZone);
    }

    public int GetPresetNo(int nZone)
    {
      return zonePanel1.GetPresetNo(nZone);
    }

    public int GetDuring(int nZone)
    {
      return zonePanel1.GetDuring(nZone);
    }

    /// <summary>
    /// The Bkg priorities are single values kept by the zone panel apart from any zone; Get and Set
    /// pairs below address the same three values.
    /// </summary>
    public int GetBkgPriorityPerson()
    {
      return zonePanel1.GetBkgPriorityPerson();
    }

    public int GetBkgPriorityVehicule()
    {
      return zonePanel1.GetBkgPriorityVehicule();
    }

    public int GetBkgPriorityOther()
    {
      return zonePanel1.GetBkgPriorityOther();
    }

    public void SetBkgPriorityPerson(int nPriority)
    {
      zonePanel1.SetBkgPriorityPerson(nPriority);
    }

    public void SetBkgPriorityVehicule(int nPriority)
    {
      zonePanel1.SetBkgPriorityVehicule(nPriority);
    }

    public void SetBkgPriorityOther(int nPriority)
    {
      zonePanel1.SetBkgPriorityOther(nPriority);
    }

    #endregion

    #region Motion detection section

    /// <summary>
    /// Both values are written back through ref; user changes are reported through
    /// MotionLevelsChanged.
    /// </summary>
    public void GetMotionDetectionLevels(ref int nSensibility, ref int nMotionLevel)
    {
      zonePanel1.GetMotionDetectionLevels(ref nSensibility, ref nMotionLevel);
    }

    public void SetMotionDetectionLevels(int nSensibility, int nMotionLevel)
    {
      zonePanel1.SetMotionDetectionLevels(nSensibility, nMotionLevel);
    }

    #endregion

    #region Perspective mode

    /// <summary>
    /// bManualMode is passed through as is; the user toggling it is reported through
    /// PerspectiveZoneModeChanged.
    /// </summary>
    public void SetPerspectiveZonesMode(bool bManualMode)
    {
      zonePanel1.SetPerspectiveZonesMode(bManualMode);
    }

    public bool GetPerspectiveZonesMode()
    {
      return zonePanel1.GetPerspectiveZonesMode();
    }

    #endregion

    #region Detect obstructions section

    /// <summary>
    /// A plain checkbox value held by the zone panel.
    /// </summary>
    public void SetCheckDetectObstructions(bool bEnable)
    {
      zonePanel1.SetCheckDetectObstructions(bEnable);
    }

    public bool GetCheckDetectObstructions()
    {
      return zonePanel1.GetCheckDetectObstructions();
    }
    #endregion

    #region Masks predetection section

    /// <summary>
    /// Enables the option, while the Set and Get pair below handles its checked state;
    /// EnableControls separately hides it in health mode.
    /// </summary>
    public void EnableMasksPredetection(bool bEnable)
    {
      zonePanel1.EnableMasksPredetection(bEnable);
    }

    public void SetCheckMasksPredetection(bool bEnable)
    {
      zonePanel1.SetCheckMasksPredetection(bEnable);
    }

    public bool GetCheckMasksPredetection()
    {
      return zonePanel1.GetCheckMasksPredetection();
    }

    #endregion

    #region Events

    private void zonePanel1_ButtonClear(object sender, EventArgs e)
    {
      OnButtonClear(e);
    }

    /// <summary>
    /// Controls are refreshed before the event goes out, because closing, drawing, editing,
    /// erasing, positioning, adding or deleting a zone can change the zone panel's editing mode or
    /// draw button.
    /// </summary>
    private void zonePanel1_ButtonCloseZone(object sender, EventArgs e)
    {
      EnableControls();
      OnButtonCloseZone(e);
    }

    private void zonePanel1_ButtonDraw(object sender, EventArgs e)
    {
      EnableControls();
      OnButtonDraw(e);
    }

    private void zonePanel1_ButtonEdit(object sender, EventArgs e)
    {
      EnableControls();
      OnButtonEdit(e);
    }

    private void zonePanel1_ButtonErase(object sender, EventArgs e)
    {
      EnableControls();
      OnButtonErase(e);
    }

    private void zonePanel1_ButtonObjectMove(object sender, GarneNix.SimpleEventArgs e)
    {
      OnButtonObjectMove(e);
    }

    private void zonePanel1_ButtonPattern(object sender, EventArgs e)
    {
      OnButtonPattern(e);
    }

    private void zonePanel1_ButtonPositionning(object sender, EventArgs e)
    {
      EnableControls();
      OnButtonPositionning(e);
    }

    private void zonePanel1_PatternChanged(object sender, GarneNix.SimpleEventArgs e)
    {
      OnPatternChanged(e);
    }

    private void zonePanel1_PtzAbsolutePositionning(object sender, GarneNix.SimpleEventArgs e)
    {
      OnPtzAbsolutePositionning(e);
    }

    private void zonePanel1_PtzStart(object sender, GarneNix.SimpleEventArgs e)
    {
      OnPtzStart(e);
    }

    private void zonePanel1_PtzStop(object sender, EventArgs e)
    {
      OnPtzStop(e);
    }

    private void zonePanel1_PerspectiveZoneModeChanged(object sender, GarneNix.SimpleEventArgs e)
    {
      OnPerspectiveZoneModeChanged(e);
    }

    private void zonePanel1_ZoneAdded(object sender, GarneNix.StringEventArgs e)
    {
      EnableControls();
      OnZoneAdded(e);
    }

    private void zonePanel1_ZoneDeleted(object sender, GarneNix.SimpleEventArgs e)
    {
      EnableControls();
      OnZoneDeleted(e);
    }

    private void zonePanel1_ZoneSelected(object sender, GarneNix.SimpleEventArgs e)
    {
      OnZoneSelected(e);
    }

    private void zonePanel1_ZoneSwitchOrder(object sender, GarneNix.SimpleEventArgs e)
    {
      OnZoneSwitchOrder(e);
    }

    private void zonePanel1_ZoomSliderChanged(object sender, GarneNix.SimpleEventArgs e)
    {
      OnZoomSliderChanged(e);
    }

    private void videoWnd1_VideoWndMouseDown(object sender, GarneNix.PositionEventArgs e)
    {
      OnVideoWndMouseDown(e);
    }

    private void videoWnd1_VideoWndMouseMove(object sender, GarneNix.PositionEventArgs e)
    {
      OnVideoWndMouseMove(e);
    }

    private void videoWnd1_VideoWndMouseUp(object sender, GarneNix.PositionEventArgs e)
    {
      OnVideoWndMouseUp(e);
    }

    /// <summary>
    /// Right clicks are dropped while a zone is being edited or the camera is fixed.
    /// </summary>
    private void videoWnd1_VideoWndRightClick(object sender, GarneNix.PositionEventArgs e)
    {
      if (m_bMousePtzEnabled)
        OnVideoWndRightClick(e);
    }

    private void videoWnd1_SelectionRectBegin(object sender, GarneNix.SimpleEventArgs e)
    {
      OnSelectionRectBegin(e);
    }

    private void videoWnd1_SelectionRectDone(object sender, GarneNix.PositionEventArgs e)
    {
      OnSelectionRectDone(e);
    }

    private void videoWnd1_MousePtzBegin(object sender, GarneNix.PositionEventArgs e)
    {
      OnMousePtzBegin(e);
    }

    private void videoWnd1_MousePtzMove(object sender, GarneNix.PositionEventArgs e)
    {
      OnMousePtzMove(e);
    }

    private void videoWnd1_MousePtzDone(object sender, GarneNix.PositionEventArgs e)
    {
      OnMousePtzDone(e);
    }

    private void videoWnd1_MousePtzWheel(object sender, GarneNix.SimpleEventArgs e)
    {
      OnMousePtzWheel(e);
    }

    private void zonePanel1_ButtonToggleArrow(object sender, EventArgs e)
    {
      OnButtonToggleArrow(e);
    }

    private void zonePanel1_MotionLevelsChanged(object sender, GarneNix.SimpleEventArgs e)
    {
      OnMotionLevelsChanged(e);
    }

    #endregion

    #region Bridge Presets

    /// <summary>
    /// Bridge presets and camera presets are two separate lists in the zone panel; picking one
    /// comes back through ButtonCallPreset.
    /// </summary>
    public void ClearBridgePresetList()
    {
      zonePanel1.ClearBridgePresetList();
    }

    public void AddBridgePreset(String sName)
    {
      zonePanel1.AddBridgePreset(sName);
    }
    
    public void ClearPresetList()
    {
      zonePanel1.ClearPresetList();
    }

    public void AddPreset(String sName)
    {
      zonePanel1.AddPreset(sName);
    }

    private void zonePanel1_ButtonCallPreset(object sender, GarneNix.SimpleEventArgs e)
    {
      OnButtonCallPreset(e);
    }

    #endregion

    #region View resizing

    /// <summary>
    /// Meant to be paired with ResizeEnd: the picture stays hidden until ResizeEnd refreshes the
    /// controls and shows it again.
    /// </summary>
    public void ResizeBegin()
    {
      this.videoWnd1.Visible = false;
    }

    public void ResizeEnd()
    {
      EnableControls();
      this.videoWnd1.Visible = true;
    }

    /// <summary>
    /// Each size change recomputes the whole layout from the control's current Width and Height.
    /// </summary>
    private void ZoneDlg_SizeChanged(object sender, EventArgs e)
    {
      ResizeControls();
    }

    /// <summary>
    /// Width divided by height of the picture; values of 0 or less make the picture fill the whole
    /// area.
    /// </summary>
    float m_fAspectRatio = 1.55f;

    public float AspectRatio
    {
      get { return m_fAspectRatio; }
      // The layout is recomputed only after Load and only when the value actually changes.
      set
      {
        bool bRatioHasChanged = m_fAspectRatio != value;

        m_fAspectRatio = value;

        if ((m_bLoaded == true) && bRatioHasChanged)
          ResizeControls();
      }
    }

    /// <summary>
    /// Anchors the header, buttons and zone panel to the control's size. It then fits the picture
    /// inside the frame panel at m_fAspectRatio, lets the short side grow up to 15 percent, rounds
    /// both sides down to multiples of 8 and centres the picture.
    /// </summary>
    void ResizeControls()
    {
      // Camera configurations panel
      this.configCameraSelector1.Width = this.Width;

      // Bottom buttons
      this.BtnCancel.Left = this.Width - this.BtnCancel.Width - 30;
      this.BtnCancel.Top = this.Height - this.BtnCancel.Height;
      // Accept sits 5 pixels left of Cancel on the same bottom row.
      this.BtnAccept.Left = this.BtnCancel.Left - this.BtnAccept.Width - 5;
      this.BtnAccept.Top = this.BtnCancel.Top;

      // Video wnd panel
      this.zonePanel1.Left = this.Width - this.zonePanel1.Width - 15;

      // The frame never shrinks below 640x480, even if the control is smaller than that.
      int nMinWidth = 640;
      int nMinHeight = 480;

      // Depends on zonePanel1.Left having just been recomputed. At the default 952x671 size this
      // gives 712 - 15 - 17 = 680 wide and 671 - 151 - 20 = 500 high.
      int nParentWidth = this.zonePanel1.Left - this.panelVideoWnd.Left - 17;
      int nParentHeight = this.Height - this.panelVideoWnd.Top - 20;

      int nFitAllWidth = nParentWidth;
      int nFitAllHeight = nParentHeight;

      if (nFitAllWidth < nMinWidth)
        nFitAllWidth = nMinWidth;

      if (nFitAllHeight < nMinHeight)
        nFitAllHeight = nMinHeight;

      // Rounds down to a multiple of 8, so 500 becomes 496 and 680 stays 680.
      nFitAllWidth -= nFitAllWidth % 8;
      nFitAllHeight -= nFitAllHeight % 8;

      // With the example sizes the frame becomes 682x498.
      this.panelVideoWnd.Size = new Size(nFitAllWidth + 2, nFitAllHeight + 2); // + 2 for border thickness

      int nMaxWidth = nFitAllWidth;
      int nMaxHeight = nFitAllHeight;

      int nXmax = nMaxWidth;
      int nYmax = nMaxHeight;

      int nX1max = nXmax;
      int nY1max = nYmax;

      // Ideal height for the full width: 680 / 1.55 = 438.7, truncated to 438.
      if (m_fAspectRatio > 0)
        nY1max = (int)(nX1max / m_fAspectRatio);

      int nX1 = nMaxWidth;
      int nY1;

      // Because nX1 starts at nMaxWidth and nY1max was derived from nXmax, this reduces to nY1max,
      // here 438.
      if (nXmax > 0)
        nY1 = nMaxWidth * nY1max / nXmax;
      else
        nY1 = 0;

      // Taken only when the ideal height does not fit. Example: for a 1200x496 area the ideal
      // height is 774, so the height becomes 496 and the width 496 * 1200 / 774 = 768.
      if (nY1 > nMaxHeight)
      {
        nY1 = nMaxHeight;
        if (nY1max > 0)
          nX1 = nMaxHeight * nX1max / nY1max;
        else
          nX1 = 0;
      }

      int nTolerance = 15; // in percentage

      // Whichever side was not the limiting one grows by 15 percent, capped at the area. In the
      // default case 438 + 65 = 503 is capped to 496; in the wide example 768 + 115 = 883.
      if (nX1 == nMaxWidth)
      {
        nY1 += nY1 * nTolerance / 100;
        if (nY1 > nMaxHeight)
          nY1 = nMaxHeight;
      }
      else
      {
        nX1 += nX1 * nTolerance / 100;
        if (nX1 > nMaxWidth)
          nX1 = nMaxWidth;
      }

      nFitAllWidth = nX1;
      nFitAllHeight = nY1;

      int nFinalWidth = nFitAllWidth;
      int nFinalHeight = nFitAllHeight;

      // 883 is rounded down to 880, so the wide example ends at 880x496, while the default case
      // stays 680x496.
      nFinalWidth -= nFinalWidth % 8;
      nFinalHeight -= nFinalHeight % 8;

      // Centres the picture in the frame: (682 / 2) - (680 / 2) = 1 and (498 / 2) - (496 / 2) = 1
      // in the default case.
      int nFinalX = this.panelVideoWnd.Width / 2 - nFinalWidth / 2;
      int nFinalY = this.panelVideoWnd.Height / 2 - nFinalHeight / 2;

      this.videoWnd1.Location = new Point(nFinalX, nFinalY);
      this.videoWnd1.Size = new Size(nFinalWidth, nFinalHeight);
    }

    #endregion





  }
}
