/*
 * Combines a video source selector, a camera ID row, a network selector and a serial-link selector
 * into one panel, and exposes their values as its own properties, mostly passing them straight
 * through. EnableControls decides which parts are visible and stacks them from the top. It uses
 * the PTZ flag, the connection type and the wizard mode, and it also passes embedded mode to the
 * serial selector. It does nothing until the Load event sets m_bLoaded, so setters called earlier
 * only store their values, and the layout is applied at Load and again on later changes. Events
 * from the child controls are raised again as events of this control; the connect event first
 * makes sure a stream profile is chosen.
 */
using System;
using System.Windows.Forms;
using GarneNix;
using DorrezoTools;
using GalraRo;

namespace DialogInterface
{
  public partial class CommSettingsSelector : UserControl
  {
    /// <summary>
    /// Stays false until Load. EnableControls checks it so that setters used before the control is
    /// shown do not lay out children that are not ready.
    /// </summary>
    private bool m_bLoaded = false;
    /// <summary>
    /// Points at the caption file only after LoadOemSkin finds it; it then fills captions from
    /// control Tags such as "LB_CAM_ID".
    /// </summary>
    private CIniFileTools m_oIniFile = new CIniFileTools();

    private BriveVan.ECamConnectionType m_eConnectionType = BriveVan.ECamConnectionType.AnalogViaNetServer;
    private bool m_bPtz = true;
    private bool m_bEmbeddedMode = true;
    /// <summary>
    /// Starts at 0. EnableControls treats 1 as hiding the camera ID row and the serial selector,
    /// and 2 as hiding the video source selector. Any other value hides nothing beyond what the PTZ
    /// flag and connection type hide.
    /// </summary>
    private int m_nWizardMode;

    /// <summary>
    /// Raised again from videoSourceSelector1 with the same SimpleEventArgs.
    /// </summary>
    public event GarneNix.SimpleEventHandler VideoSourceChanged;
    protected virtual void OnVideoSourceChanged(
        GarneNix.SimpleEventArgs e)
    {
      if (VideoSourceChanged != null)
          VideoSourceChanged(this, e);
    }

    /// <summary>
    /// Raised both for a camera ID change and for a change reported by the serial selector.
    /// </summary>
    public event EventHandler CommSettingsChanged;
    protected virtual void OnCommSettingsChanged(EventArgs e)
    {
        if (CommSettingsChanged != null)
            CommSettingsChanged(this, e);
    }

    public event EventHandler ButtonAdjust;
    protected virtual void OnButtonAdjust(EventArgs e)
    {
      if (ButtonAdjust != null)
        ButtonAdjust(this, e);
    }

    public event EventHandler ButtonConnectCamera;
    protected virtual void OnButtonConnectCamera(EventArgs e)
    {
      if (ButtonConnectCamera != null)
        ButtonConnectCamera(this, e);
    }

    public event EventHandler ButtonDiscovery;
    protected virtual void OnButtonDiscovery(EventArgs e)
    {
      if (ButtonDiscovery != null)
        ButtonDiscovery(this, e);
    }

    public CommSettingsSelector()
    {
      InitializeComponent();

      // Fills IDs 0 through 256 inclusive, 257 entries in order, so each item's index equals its
      // ID; CameraID relies on this.
      for (int i = 0; i <= 256; i++)
        this.comboCameraID.AddString(i.ToString());
      // The starting selection is ID 1, not 0.
      this.comboCameraID.SelectedIndex = 1;

    }

    /// <summary>
    /// Marks the control ready before the layout pass, because EnableControls returns early while
    /// m_bLoaded is false.
    /// </summary>
    private void CommSettingsSelector_Load(object sender, EventArgs e)
    {
      m_bLoaded = true;
      EnableControls();
    }

    public bool EmbeddedMode
    {
      get { return m_bEmbeddedMode; }
      // EnableControls checks m_bLoaded itself, so this setter needs no guard of its own.
      set { m_bEmbeddedMode = value; EnableControls(); }
    }

    /// <summary>
    /// Pushes the stored state into the children, chooses which parts are visible, then stacks the
    /// visible parts top to bottom with nTop. Example: PTZ, AnalogViaNetServer and wizard mode 0
    /// show all four parts in the order video source, camera ID, serial selector, network selector.
    /// </summary>
    private void EnableControls()
    {
      if (!m_bLoaded)
        return;

      this.commAnalogSelector1.EmbeddedMode = m_bEmbeddedMode;
      this.commNetworkSelector1.PtzCamera = m_bPtz;
      this.videoSourceSelector1.ConnectionType = m_eConnectionType;
      // The network selector switches to video-server mode only for AnalogViaNetServer.
      this.commNetworkSelector1.UseVideoServer = (m_eConnectionType == BriveVan.ECamConnectionType.AnalogViaNetServer);
      videoSourceSelector1.Visible = (m_nWizardMode != 2);
      // A camera ID row is shown only for PTZ cameras that are not on a local card and not in
      // wizard mode 1.
      this.panelCamID.Visible = (m_bPtz && m_eConnectionType != BriveVan.ECamConnectionType.LocalCard && m_nWizardMode != 1);
      this.commNetworkSelector1.Visible = true;
      this.commAnalogSelector1.Visible = false;
      // The serial selector is shown only for a PTZ camera reached through a network server, and
      // never in wizard mode 1.
      if (m_bPtz && m_eConnectionType == BriveVan.ECamConnectionType.AnalogViaNetServer)
        this.commAnalogSelector1.Visible = (m_nWizardMode != 1);

      // The gap is measured between the two hidden spacing combos. With the designer's sizes, 30 -
      // (0 + 24) gives 6 pixels before DPI scaling.
      int nSpace = comboSpacing2.Top - (comboSpacing1.Top + comboSpacing1.Height);
      int nTop = 0;
      // A video source selector that reports a height of 0 adds neither height nor a gap.
      if (videoSourceSelector1.Visible && videoSourceSelector1.GetDynamicHeight() > 0)
          nTop += videoSourceSelector1.GetDynamicHeight() + nSpace;

      if (this.panelCamID.Visible)
      {
          panelCamID.Top = nTop;
          nTop += this.comboCameraID.Height + nSpace;
      }

      if (commAnalogSelector1.Visible)
      {
          int p_yOffset = 0;
          // Returns the height and fills p_yOffset through the ref argument.
          int h = commAnalogSelector1.GetDynamicHeight(ref p_yOffset);
          // Moves the control p_yOffset pixels above nTop, and the next part starts h - p_yOffset
          // + nSpace lower. Example: nTop 60, offset 10, h 40 gives Top 50 and a new nTop of 60 +
          // 40 + 6 - 10 = 96.
          commAnalogSelector1.Top = nTop - p_yOffset;
          nTop += h + nSpace - p_yOffset;
      }

      if (commNetworkSelector1.Visible)
      {
          // The network selector is always visible and is always placed last.
          commNetworkSelector1.Top = nTop;
          nTop += commNetworkSelector1.GetDynamicHeight() + nSpace;
      }
    }

    public void LoadOemSkin(string oPath, string sLang)
    {
      // Looks for General.ini under oPath\Captions\<sLang>\. If this returns false, nothing is
      // reloaded and all captions stay as they are.
      if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\" + sLang + "\\", "General.ini") == true)
      {
        m_oIniFile.LoadOemStringsFromTag(this.Controls);
        this.videoSourceSelector1.LoadOemSkin(oPath, sLang);
        this.commNetworkSelector1.LoadOemSkin(oPath, sLang);
        this.commAnalogSelector1.LoadOemSkin(oPath, sLang);
      }
    }


    public bool PtzCamera
    {
      get { return m_bPtz; }
      // Before Load only the value is stored; the Load handler applies it.
      set { m_bPtz = value; if (m_bLoaded) EnableControls(); }
    }

    public BriveVan.ECamConnectionType ConnectionType
    {
      get { return m_eConnectionType; }
      set { m_eConnectionType = value; if (m_bLoaded) EnableControls(); }
    }

    /// <summary>
    /// The methods from here to the end of the class forward to child controls; this control keeps
    /// none of those values itself.
    /// </summary>
    public void ClearNetServerList()
    {
        videoSourceSelector1.ClearNetServerList();
    }

    public void AddNetServer(string sName, int nProtocolId)
    {
        videoSourceSelector1.AddNetServer(sName, nProtocolId);
    }

    public int GetNetServer()
    {
        return videoSourceSelector1.GetNetServer();
    }

    public void SetNetServer(int nIndex)
    {
        videoSourceSelector1.SetNetServer(nIndex);
    }

    public void ClearStreamProfileList()
    {
        videoSourceSelector1.ClearStreamProfileList();
    }

    /// <summary>
    /// Unlike the RTSP and ONVIF setters, this one runs EnableControls again, so the stack is
    /// rebuilt from the children's current heights.
    /// </summary>
    public void SetProtocolId(int nProtocolId)
    {
        commNetworkSelector1.SetProtocolId(nProtocolId);
        videoSourceSelector1.SetProtocolId(nProtocolId);
        EnableControls();
    }

    public void SetRtspProtocolId(int nProtocolId)
    {
        commNetworkSelector1.SetRtspProtocolId(nProtocolId);
        videoSourceSelector1.SetRtspProtocolId(nProtocolId);
    }

    public void SetOnvifProtocolId(int nProtocolId)
    {
        commNetworkSelector1.SetOnvifProtocolId(nProtocolId);
        videoSourceSelector1.SetOnvifProtocolId(nProtocolId);
    }

    public void SetProtocolSupportStreamID(int nProtocolId, bool bSupportStreamID)
    {
        videoSourceSelector1.SetProtocolSupportStreamID(nProtocolId, bSupportStreamID);
    }

    public void AddStreamProfile(int nProtocolId, string sName)
    {
        videoSourceSelector1.AddStreamProfile(nProtocolId, sName);
    }

    public void SetStreamProfileDesc(int nProtocolId, int nIndex, string sDesc)
    {
        videoSourceSelector1.SetStreamProfileDesc(nProtocolId, nIndex, sDesc);
    }

    public void ClearAllStreamProfileDesc()
    {
        videoSourceSelector1.ClearAllStreamProfileDesc();
    }

    private void videoSourceSelector1_VideoSourceChanged(object sender, GarneNix.SimpleEventArgs e)
    {
      this.OnVideoSourceChanged(e);
    }

    public int GetNetServerStreamProfile()
    {
        return videoSourceSelector1.GetNetServerStreamProfile();
    }

    public void SetNetServerStreamProfile(int nIndex)
    {
        videoSourceSelector1.SetNetServerStreamProfile(nIndex);
    }

    public int GetNetServerSubStreamProfile()
    {
        return videoSourceSelector1.GetNetServerSubStreamProfile();
    }

    public void SetNetServerSubStreamProfile(int nIndex)
    {
        videoSourceSelector1.SetNetServerSubStreamProfile(nIndex);
    }

    public int GetNetServerStreamID()
    {
        return videoSourceSelector1.GetNetServerStreamID();
    }

    public void SetNetServerStreamID(int nIndex)
    {
        videoSourceSelector1.SetNetServerStreamID(nIndex);
    }

    public void ClearLocalVideoSourceList()
    {
        videoSourceSelector1.ClearLocalVideoSourceList();
    }

    public void AddLocalVideoSource(string sName)
    {
        videoSourceSelector1.AddLocalVideoSource(sName);
    }

    public int GetLocalVideoSource()
    {
        return videoSourceSelector1.GetLocalVideoSource();
    }

    /// <summary>
    /// Passes back the int returned by videoSourceSelector1 unchanged.
    /// </summary>
    public int SetLocalVideoSource(int nIndex)
    {
        return videoSourceSelector1.SetLocalVideoSource(nIndex);
    }

    public int GetLocalVideoStandard()
    {
        return videoSourceSelector1.GetLocalVideoStandard();
    }

    public void SetLocalVideoStandard(int nIndex)
    {
        videoSourceSelector1.SetLocalVideoStandard(nIndex);
    }

    private void videoSourceSelector1_ButtonAdjust(object sender, EventArgs e)
    {
      this.OnButtonAdjust(e);
    }

    public int GetNetCamStreamProfile()
    {
        return videoSourceSelector1.GetNetCamStreamProfile();
    }

    public void SetNetCamStreamProfile(int nIndex)
    {
        videoSourceSelector1.SetNetCamStreamProfile(nIndex);
    }

    public int GetNetCamSubStreamProfile()
    {
        return videoSourceSelector1.GetNetCamSubStreamProfile();
    }

    public void SetNetCamSubStreamProfile(int nIndex)
    {
        videoSourceSelector1.SetNetCamSubStreamProfile(nIndex);
    }

    public int GetNetCamStreamID()
    {
        return videoSourceSelector1.GetNetCamStreamID();
    }

    public void SetNetCamStreamID(int nIndex)
    {
        videoSourceSelector1.SetNetCamStreamID(nIndex);
    }

    /// <summary>
    /// Raised again as a plain CommSettingsChanged with new empty EventArgs, so handlers do not
    /// receive the combo's SimpleEventArgs.
    /// </summary>
    private void comboCameraID_SelectedIndexChanged(
      object sender, GarneNix.SimpleEventArgs e)
    {
      EventArgs EventArguments = new EventArgs();
      this.OnCommSettingsChanged(EventArguments);
    }

    /// <summary>
    /// Gets or sets the selected index, which equals the camera ID because the list runs 0 to 256
    /// in order.
    /// </summary>
    public int CameraID
    {
      get
      {
        return this.comboCameraID.SelectedIndex;
      }
      set
      {
        this.comboCameraID.SelectedIndex = value;
      }
    }

    /// <summary>
    /// The network properties below read and write commNetworkSelector1 directly; their starting
    /// values are the ones set on that control in the designer.
    /// </summary>
    public string NetworkAddress
    {
      get
      {
        return commNetworkSelector1.NetworkAddress;
      }
      set
      {
        commNetworkSelector1.NetworkAddress = value;
      }
    }

    public int NetworkPort
    {
      get
      {
        return commNetworkSelector1.NetworkPort;
      }
      set
      {
        commNetworkSelector1.NetworkPort = value;
      }
    }
    public int NetworkDataPort
    {
        get
        {
            return commNetworkSelector1.NetworkDataPort;
        }
        set
        {
            commNetworkSelector1.NetworkDataPort = value;
        }
    }

    public string NetworkUsername
    {
      get
      {
        return commNetworkSelector1.NetworkUsername;
      }
      set
      {
        commNetworkSelector1.NetworkUsername = value;
      }
    }

    public string NetworkPassword
    {
      get
      {
        return commNetworkSelector1.NetworkPassword;
      }
      set
      {
        commNetworkSelector1.NetworkPassword = value;
      }
    }

    public string RtspUrl
    {
      get
      {
        return commNetworkSelector1.RtspUrl;
      }
      set
      {
        commNetworkSelector1.RtspUrl = value;
      }
    }

    public string RtspSubUrl
    {
      get
      {
        return commNetworkSelector1.RtspSubUrl;
      }
      set
      {
        commNetworkSelector1.RtspSubUrl = value;
      }
    }

    public bool RtspUseSubStream
    {
      get
      {
        return commNetworkSelector1.RtspUseSubStream;
      }
      set
      {
        commNetworkSelector1.RtspUseSubStream = value;
      }
    }

    public bool ForceRtpOverTcp
    {
        get
        {
            return commNetworkSelector1.ForceRtpOverTcp;
        }
        set
        {
            commNetworkSelector1.ForceRtpOverTcp = value;
        }
    }

    private void commNetworkSelector1_ButtonConnectCamera(object sender, System.EventArgs e)
    {
        // A network camera stream profile index of 0 or less is replaced by 1 before the event is
        // raised, so ButtonConnectCamera handlers always see a profile of at least 1.
        if (GetNetCamStreamProfile() <= 0)
            SetNetCamStreamProfile(1);
        OnButtonConnectCamera(e);
    }

    private void commAnalogSelector1_CommSettingsChanged(object sender, System.EventArgs e)
    {
      this.OnCommSettingsChanged(e);
    }

    /// <summary>
    /// Only the serial selector is asked to close its sub forms.
    /// </summary>
    public void CloseSubForms()
    {
      commAnalogSelector1.CloseSubForms();
    }

    /// <summary>
    /// The serial-link properties below forward index values to commAnalogSelector1 unchanged.
    /// </summary>
    public int Port
    {
      get
      {
        return commAnalogSelector1.Port;
      }
      set
      {
        commAnalogSelector1.Port = value;
      }
    }

    public int BaudRate
    {
      get
      {
        return commAnalogSelector1.BaudRate;
      }
      set
      {
        commAnalogSelector1.BaudRate = value;
      }
    }

    public int DataBits
    {
      get
      {
        return commAnalogSelector1.DataBits;
      }
      set
      {
        commAnalogSelector1.DataBits = value;
      }
    }

    public int Parity
    {
      get
      {
        return commAnalogSelector1.Parity;
      }
      set
      {
        commAnalogSelector1.Parity = value;
      }
    }

    public int StopBits
    {
      get
      {
        return commAnalogSelector1.StopBits;
      }
      set
      {
        commAnalogSelector1.StopBits = value;
      }
    }

    public int FlowControl
    {
      get
      {
        return commAnalogSelector1.FlowControl;
      }
      set
      {
        commAnalogSelector1.FlowControl = value;
      }
    }

    /// <summary>
    /// Runs the layout pass each time the control is shown or hidden, so it picks up child heights
    /// that changed in the meantime.
    /// </summary>
    private void CommSettingsSelector_VisibleChanged(object sender, EventArgs e)
    {
      EnableControls();
    }

    public void SetWizardMode(int nMode)
    {
        // Stored before EnableControls runs so the visibility rules use the new mode. The mode
        // goes to the video source and network selectors but not to the serial selector.
        m_nWizardMode = nMode;
        videoSourceSelector1.SetWizardMode(nMode);
        commNetworkSelector1.SetWizardMode(nMode);
        EnableControls();
    }

    private void commNetworkSelector1_ButtonDiscovery(object sender, EventArgs e)
    {
      // Raises the network selector's discovery click again, unchanged.
      OnButtonDiscovery(e);
    }
  }
}
