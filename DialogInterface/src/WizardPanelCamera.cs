/*
 * Steps 3 and 4 of the setup wizard: the settings of one camera at a time, picked in the camera
 * strip (ButtonCamera, camera index in nParam1). Step 3 (PtzStep false) holds the camera name,
 * the licence (tracking type), the connection type with the brand, model and protocol of a
 * network camera, the video source and the network settings; step 4 (PtzStep true) holds the PTZ
 * protocol and mode, camera ID and serial link, and only PTZ cameras can be picked. The two
 * selectors run in wizard mode 1 (step 3) or 2 (step 4) and are stacked under the name rows by
 * their dynamic heights; the video goes to the right of them (GetBestVideoLocation). The
 * selected protocol and connection type are passed to the communication part as in GeneralDlg
 * (the RTSP id for a camera behind a video server). ValidateData refuses an empty camera name,
 * address or a port outside 1..65535 on step 3 with a message box. Captions come from Wizard.ini
 * and, for the selectors, General.ini.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BriveVan;

namespace DialogInterface
{
    /// <summary>
    /// Hosts the camera strip, the name and licence rows and two settings selectors, and mostly
    /// forwards calls between the host and those parts. The fields m_bPtzStep, m_nCameraType,
    /// m_eConnectionType and m_nRtspProtocolId feed EnableControls, which pushes them into the
    /// selectors, locks strip cameras, hands the protocol on through ApplyProtocolSelectionChanged
    /// and restacks the rows. A selection change in the camera settings updates the connection
    /// type, reruns that layout and raises CaptureTypeChanged. The communication part's video
    /// source, settings and connect events and the strip's camera clicks are passed on unchanged.
    /// The licence combo maps its rows to tracking codes through the table of the current camera
    /// type.
    /// </summary>
    public class WizardPanelCamera : UserControl
    {
        private const int MAX_CAMERA_COUNT = 64;
        /// <summary>
        /// Tracking type codes per licence row: PTZ cameras have no fixed or edge analytics.
        /// </summary>
        private static readonly int[] TRACKING_CODES_PTZ = { 0, 1, 3 };
        /// <summary>
        /// Array index equals combo row: the fixed rows None, Recording, Fixed and Edge give codes
        /// 0, 1, 2 and 4; the PTZ rows None, Recording and PTZ give 0, 1 and 3.
        /// </summary>
        private static readonly int[] TRACKING_CODES_FIXED = { 0, 1, 2, 4 };

        #region Events

        public event GarneNix.SimpleEventHandler ButtonCamera;
        protected virtual void OnButtonCamera(GarneNix.SimpleEventArgs e)
        {
            if (ButtonCamera != null)
                ButtonCamera(this, e);
        }

        public event EventHandler CaptureTypeChanged;
        protected virtual void OnCaptureTypeChanged(EventArgs e)
        {
            if (CaptureTypeChanged != null)
                CaptureTypeChanged(this, e);
        }

        public event GarneNix.SimpleEventHandler VideoSourceChanged;
        protected virtual void OnVideoSourceChanged(GarneNix.SimpleEventArgs e)
        {
            if (VideoSourceChanged != null)
                VideoSourceChanged(this, e);
        }

        public event EventHandler CommSettingsChanged;
        protected virtual void OnCommSettingsChanged(EventArgs e)
        {
            if (CommSettingsChanged != null)
                CommSettingsChanged(this, e);
        }

        public event EventHandler ButtonConnectCamera;
        protected virtual void OnButtonConnectCamera(EventArgs e)
        {
            if (ButtonConnectCamera != null)
                ButtonConnectCamera(this, e);
        }

        #endregion

        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbIntro;
        private System.Windows.Forms.Label lbTitlePtz;
        private System.Windows.Forms.Label lbIntroPtz;
        private ConfigCameraSelector configCameraSelector1;
        private System.Windows.Forms.Panel panelCameraName;
        private GalraRo.VstLabelV02 lbCameraName;
        private GalraRo.VstTextBoxV01 tbCameraName;
        private System.Windows.Forms.Panel panelLicenseType;
        private GalraRo.VstLabelV02 lbLicenseType;
        private GalraRo.VstComboBoxV03 comboTrackingType;
        private CamSettingsSelector camSettingsSelector1;
        private CommSettingsSelector commSettingsSelector1;
        /// <summary>
        /// Only its position is used: the top left corner of the video, right of the settings.
        /// </summary>
        private System.Windows.Forms.Panel anchorVideo;

        /// <summary>
        /// Starts on step 3. PtzStep switches the titles, the name and licence rows, the selectors'
        /// wizard mode and the strip locks.
        /// </summary>
        private bool m_bPtzStep = false;
        /// <summary>
        /// Passed to the communication selector and used by every message box that ValidateData
        /// shows.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// Type of the camera being edited: 1 PTZ, 2 fixed; thermal is a fixed camera.
        /// </summary>
        private int m_nCameraType = 1;
        private bool m_bThermal = false;
        /// <summary>
        /// Holds a tracking code from 0 to 4, not a combo row, so FillTrackingTypes can translate
        /// it when the camera type changes.
        /// </summary>
        private int m_nTrackingType = 0;
        /// <summary>
        /// Set only here and in FillTrackingTypes, which fills the combo rows in the same order as
        /// the chosen table.
        /// </summary>
        private int[] m_nTrackingCodes = TRACKING_CODES_PTZ;
        /// <summary>
        /// Types of all cameras of the strip (0 none, 1 PTZ, 2 fixed), for the locks of step 4.
        /// </summary>
        private int[] m_nCameraTypes = new int[MAX_CAMERA_COUNT];
        /// <summary>
        /// Changed by CamConnectionType and by the camera selector's SelectionChanged. SetCamera
        /// uses it to choose between the network and analog lookups.
        /// </summary>
        private ECamConnectionType m_eConnectionType = ECamConnectionType.Network;
        /// <summary>
        /// Stays 0 until SetRtspProtocolId is called; ApplyProtocolSelectionChanged uses it in
        /// place of the selected protocol for AnalogViaNetServer.
        /// </summary>
        private int m_nRtspProtocolId = 0;

        /// <summary>
        /// Defaults used until LoadOemSkin finds Wizard.ini; each Read there passes the same text
        /// as its fallback.
        /// </summary>
        private string m_sLicenseNone = "None";
        private string m_sLicenseRecord = "Recording License";
        private string m_sLicensePtz = "PTZ Analytics";
        private string m_sLicenseFixed = "Fixed Analytics";
        private string m_sLicenseEdge = "Edge Analytics";
        private string m_sOemInvalidName1 = "Invalid Configuration";
        private string m_sOemInvalidName2 = "You must enter a camera name.";
        private string m_sOemInvalidAddress1 = "Invalid Configuration";
        private string m_sOemInvalidAddress2 = "You must enter the network address of the camera.";
        private string m_sOemInvalidPort1 = "Invalid Configuration";
        private string m_sOemInvalidPort2 = "The network port must be between 1 and 65535.";

        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

        /// <summary>
        /// FillTrackingTypes runs before EnableControls, so the licence combo already holds the PTZ
        /// rows for the default camera type 1 when the first layout runs.
        /// </summary>
        public WizardPanelCamera()
        {
            InitializeComponent();
            FillTrackingTypes();
            EnableControls();
        }

        /// <summary>
        /// Each show or hide reruns the layout, which also passes the connection type and protocol
        /// to the communication part again.
        /// </summary>
        private void WizardPanelCamera_VisibleChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        #region Layout

        /// <summary>
        /// Applies the step and camera type to the selectors and the strip, then stacks the name
        /// and licence rows (step 3 only) and the two selectors under the strip.
        /// </summary>
        private void EnableControls()
        {
            // SetCameraType(int, bool) leaves m_nCameraType at 1 or 2, so every type other than 1
            // is laid out as fixed.
            bool bPtz = (m_nCameraType == 1);
            int nWizardMode = m_bPtzStep ? 2 : 1;

            lbTitle.Visible = !m_bPtzStep;
            lbIntro.Visible = !m_bPtzStep;
            lbTitlePtz.Visible = m_bPtzStep;
            lbIntroPtz.Visible = m_bPtzStep;

            // Runs only up to CameraCount, so types stored beyond it are kept but not applied. On
            // step 3 every camera is unlocked.
            for (int i = 0; i < configCameraSelector1.CameraCount; i++)
            {
                configCameraSelector1.LockCamera(i, m_bPtzStep && m_nCameraTypes[i] != 1);
            }

            camSettingsSelector1.PtzCamera = bPtz;
            camSettingsSelector1.SetWizardMode(nWizardMode);
            commSettingsSelector1.EmbeddedMode = m_bEmbeddedMode;
            commSettingsSelector1.PtzCamera = bPtz;
            commSettingsSelector1.SetWizardMode(nWizardMode);
            // Each layout pass hands the communication part the current connection type and
            // protocol, after its wizard mode has been set.
            ApplyProtocolSelectionChanged();

            // With the designer strip at top 64 and height 72, step 3 places the name row at 142,
            // the licence row at 172 and the settings selector at 202. On step 4 the settings
            // selector moves up to 142.
            int nSpace = 6;
            int nTop = configCameraSelector1.Bottom + nSpace;
            panelCameraName.Visible = !m_bPtzStep;
            panelLicenseType.Visible = !m_bPtzStep;
            if (!m_bPtzStep)
            {
                panelCameraName.Top = nTop;
                nTop += panelCameraName.Height + nSpace;
                panelLicenseType.Top = nTop;
                nTop += panelLicenseType.Height + nSpace;
            }
            camSettingsSelector1.Top = nTop;
            // The communication selector follows the settings selector's dynamic height rather
            // than its designer height of 152, so a shorter settings block pulls it up.
            nTop += camSettingsSelector1.GetDynamicHeight() + nSpace;
            commSettingsSelector1.Top = nTop;
        }

        /// <summary>
        /// Where the host puts the video, in the coordinates of this panel's parent.
        /// </summary>
        public Point GetBestVideoLocation()
        {
            // anchorVideo is relative to this panel, so adding Left and Top converts it to the
            // parent's coordinates. For example, a panel at (10, 20) with the designer anchor at
            // (385, 149) gives (395, 169).
            return new Point(this.Left + anchorVideo.Left, this.Top + anchorVideo.Top);
        }

        public bool PtzStep
        {
            get { return m_bPtzStep; }
            // Relays out at once: titles, rows, strip locks and the selectors' wizard mode all
            // follow the step.
            set { m_bPtzStep = value; EnableControls(); }
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            // Does not rerun EnableControls; ShowMessageBox reads the field directly.
            set { m_bEmbeddedMode = value; commSettingsSelector1.EmbeddedMode = value; }
        }

        /// <summary>
        /// Captions, licence names and messages are reread only when Wizard.ini is found. The
        /// selectors then load their own captions from the same path and language, so a missing
        /// Wizard.ini leaves them unchanged too.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\" + sLang + @"\", "Wizard.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                m_sLicenseNone = m_oIniFile.Read("LABELS", "LB_LICENSE_NONE", "None");
                m_sLicenseRecord = m_oIniFile.Read("LABELS", "LB_LICENSE_RECORD", "Recording License");
                m_sLicensePtz = m_oIniFile.Read("LABELS", "LB_LICENSE_PTZ", "PTZ Analytics");
                m_sLicenseFixed = m_oIniFile.Read("LABELS", "LB_LICENSE_FIXED", "Fixed Analytics");
                m_sLicenseEdge = m_oIniFile.Read("LABELS", "LB_LICENSE_EDGE", "Edge Analytics");
                // Refills right after the new licence names are read, so the combo shows them and
                // keeps the selected tracking code.
                FillTrackingTypes();

                m_sOemInvalidName1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_CAMERA_NAME1", "Invalid Configuration");
                m_sOemInvalidName2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_CAMERA_NAME2", "You must enter a camera name.");
                m_sOemInvalidAddress1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_ADDRESS1", "Invalid Configuration");
                m_sOemInvalidAddress2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_ADDRESS2", "You must enter the network address of the camera.");
                m_sOemInvalidPort1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_PORT1", "Invalid Configuration");
                m_sOemInvalidPort2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_PORT2", "The network port must be between 1 and 65535.");

                camSettingsSelector1.LoadOemSkin(oPath, sLang);
                commSettingsSelector1.LoadOemSkin(oPath, sLang);
            }
        }

        private bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // Returns the result of MsgBox.ShowModal, which ValidateData does not use.
            return GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        /// <summary>
        /// Step 3 needs a camera name and, unless the camera is on a local card, an address and a
        /// port from 1 to 65535; the first fault is shown (warning icon) and false returned.
        /// </summary>
        public bool ValidateData()
        {
            // Step 4 checks nothing here and always passes.
            if (m_bPtzStep)
                return true;

            // Trim makes a name made only of spaces count as empty.
            if (CameraName.Trim().Length == 0)
            {
                ShowMessageBox(m_sOemInvalidName1, m_sOemInvalidName2, 2L);
                return false;
            }
            // A camera on a local card needs no address or port.
            if (m_eConnectionType != ECamConnectionType.LocalCard)
            {
                if (NetworkAddress.Trim().Length == 0)
                {
                    ShowMessageBox(m_sOemInvalidAddress1, m_sOemInvalidAddress2, 2L);
                    return false;
                }
                // For example, 0 and 70000 are refused, while 1 and 65535 pass.
                if (NetworkPort < 1 || NetworkPort > 65535)
                {
                    ShowMessageBox(m_sOemInvalidPort1, m_sOemInvalidPort2, 2L);
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region Cameras

        public void SelectCamera(int nIndex)
        {
            configCameraSelector1.SelectCamera(nIndex);
        }

        /// <summary>
        /// Only the total reaches the strip; per-camera types come separately through
        /// SetCameraType(int, int).
        /// </summary>
        public void SelectCameraCount(int nFixedCount, int nPtzCount)
        {
            configCameraSelector1.CameraCount = nFixedCount + nPtzCount;
            EnableControls();
        }

        /// <summary>
        /// Type of camera nIndex in the strip: 0 none, 1 PTZ, 2 fixed.
        /// </summary>
        public void SetCameraType(int nIndex, int nType)
        {
            // Indexes outside the 64 stored positions are ignored.
            if (nIndex < 0 || nIndex >= MAX_CAMERA_COUNT)
                return;
            m_nCameraTypes[nIndex] = nType;
            configCameraSelector1.SetCameraType(nIndex, nType);
            // Applies the lock at once with the same rule as EnableControls, so a type change
            // needs no relayout.
            configCameraSelector1.LockCamera(nIndex, m_bPtzStep && nType != 1);
        }

        /// <summary>
        /// Type of the camera being edited: 1 PTZ, any other value fixed.
        /// </summary>
        public void SetCameraType(int nType, bool bThermal)
        {
            // For example, type 0 or 3 becomes 2. The licence list is rebuilt for the new type
            // before the layout, and the stored tracking code is remapped; code 3 on a camera that
            // becomes fixed turns into 2.
            m_nCameraType = (nType == 1) ? 1 : 2;
            m_bThermal = bThermal;
            FillTrackingTypes();
            EnableControls();
        }

        /// <summary>
        /// Returns 1 for a PTZ camera and 2 for a fixed one; bThermal tells a thermal camera.
        /// </summary>
        public int GetCameraType(ref bool bThermal)
        {
            bThermal = m_bThermal;
            return m_nCameraType;
        }

        public string CameraName
        {
            get { return tbCameraName.Text; }
            set { tbCameraName.Text = value; }
        }

        private void configCameraSelector1_ButtonCamera(object sender, GarneNix.SimpleEventArgs e)
        {
            OnButtonCamera(e);
        }

        #endregion

        #region Licence

        /// <summary>
        /// Lists the licences of the camera type and reselects the tracking type.
        /// </summary>
        private void FillTrackingTypes()
        {
            // Only type 1 gets the PTZ rows; every other type gets the fixed rows.
            bool bPtz = (m_nCameraType == 1);
            m_nTrackingCodes = bPtz ? TRACKING_CODES_PTZ : TRACKING_CODES_FIXED;
            comboTrackingType.Clear();
            comboTrackingType.AddString(m_sLicenseNone);
            comboTrackingType.AddString(m_sLicenseRecord);
            if (bPtz)
            {
                comboTrackingType.AddString(m_sLicensePtz);
            }
            else
            {
                comboTrackingType.AddString(m_sLicenseFixed);
                comboTrackingType.AddString(m_sLicenseEdge);
            }
            // Reselects through the stored code rather than the old row, so the choice is
            // translated into the new table.
            SetTrackingType(m_nTrackingType);
        }

        public int GetTrackingType()
        {
            return m_nTrackingType;
        }

        /// <summary>
        /// Codes: 0 none, 1 recording, 2 fixed analytics, 3 PTZ analytics, 4 edge analytics. An
        /// analytics code the camera type lacks (2 or 3) selects its own analytics, any other
        /// unknown code selects none.
        /// </summary>
        public void SetTrackingType(int nIndex)
        {
            // On a PTZ camera, code 3 is row 2, while code 4 is neither in the table nor 2 or 3,
            // so it falls to row 0 and code 0. On a fixed camera, code 3 goes to row 2, which is
            // code 2.
            int nRow = Array.IndexOf(m_nTrackingCodes, nIndex);
            if (nRow < 0 && (nIndex == 2 || nIndex == 3))
                nRow = 2;
            if (nRow < 0)
                nRow = 0;
            comboTrackingType.SelectedIndex = nRow;
            // Stores the code of the row actually chosen, so GetTrackingType can differ from the
            // value passed in.
            m_nTrackingType = m_nTrackingCodes[nRow];
        }

        private void comboTrackingType_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            int nRow = comboTrackingType.SelectedIndex;
            // Rows outside the table, such as -1, leave the stored code unchanged.
            if (nRow >= 0 && nRow < m_nTrackingCodes.Length)
                m_nTrackingType = m_nTrackingCodes[nRow];
        }

        #endregion

        #region Catalogue

        /// <summary>
        /// Brands, models and protocols are loaded in Begin, Add and Done groups that go straight
        /// to the settings selector.
        /// </summary>
        public void BeginAddBrand()
        {
            camSettingsSelector1.BeginAddBrand();
        }

        public void AddBrand(int nBrandId, string sName, bool bNetworkCam, bool bPtzCam, bool bFixedCam)
        {
            camSettingsSelector1.AddBrand(nBrandId, sName, bNetworkCam, bPtzCam, bFixedCam);
        }

        public void DoneAddBrand(bool bSort)
        {
            camSettingsSelector1.DoneAddBrand(bSort);
        }

        public void BeginAddModel()
        {
            camSettingsSelector1.BeginAddModel();
        }

        public void AddModel(int nBrandId, int nModelId, string sName, bool bPtzCam, bool bFixedCam)
        {
            camSettingsSelector1.AddModel(nBrandId, nModelId, sName, bPtzCam, bFixedCam);
        }

        public void DoneAddModel()
        {
            camSettingsSelector1.DoneAddModel();
        }

        public void BeginAddProtocol()
        {
            camSettingsSelector1.BeginAddProtocol();
        }

        /// <summary>
        /// All ids and capability flags go to the settings selector unchanged; this class keeps
        /// none of them.
        /// </summary>
        public void AddProtocol(int nModelId, int nProtocolId, string sName, bool bAllowAbsolute, bool bAllowRelative,
            bool bAllowUnidirAbsolute, bool bSupportCameraReset, bool bAsynchronous, bool bPtzCam, bool bFixedCam)
        {
            camSettingsSelector1.AddProtocol(nModelId, nProtocolId, sName, bAllowAbsolute, bAllowRelative,
                bAllowUnidirAbsolute, bSupportCameraReset, bAsynchronous, bPtzCam, bFixedCam);
        }

        public void DoneAddProtocol()
        {
            camSettingsSelector1.DoneAddProtocol();
        }

        /// <summary>
        /// Selects the ids in the list of the current camera type and connection type.
        /// </summary>
        public void SetCamera(int nBrandId, int nModelId, int nProtocolId)
        {
            // Only Network uses the network lists; LocalCard and AnalogViaNetServer both use the
            // analog ones.
            bool bNetwork = (m_eConnectionType == ECamConnectionType.Network);
            if (m_nCameraType == 1)
            {
                if (bNetwork)
                {
                    camSettingsSelector1.SelectBrandByIdPtzNetwork(nBrandId);
                    camSettingsSelector1.SelectModelByIdPtzNetwork(nModelId);
                    camSettingsSelector1.SelectProtocolByIdPtzNetwork(nProtocolId);
                }
                else
                {
                    camSettingsSelector1.SelectBrandByIdPtzAnalog(nBrandId);
                    camSettingsSelector1.SelectModelByIdPtzAnalog(nModelId);
                    camSettingsSelector1.SelectProtocolByIdPtzAnalog(nProtocolId);
                }
            }
            else
            {
                if (bNetwork)
                {
                    camSettingsSelector1.SelectBrandByIdFixedNetwork(nBrandId);
                    camSettingsSelector1.SelectModelByIdFixedNetwork(nModelId);
                    camSettingsSelector1.SelectProtocolByIdFixedNetwork(nProtocolId);
                }
                else
                {
                    camSettingsSelector1.SelectBrandByIdFixedAnalog(nBrandId);
                    camSettingsSelector1.SelectModelByIdFixedAnalog(nModelId);
                    camSettingsSelector1.SelectProtocolByIdFixedAnalog(nProtocolId);
                }
            }
            // Passes the protocol now selected on to the communication part.
            ApplyProtocolSelectionChanged();
        }

        /// <summary>
        /// GetBrand, GetModel and GetProtocol each read the whole current selection and keep one
        /// value of it.
        /// </summary>
        public int GetBrand()
        {
            int nBrandId = 0, nModelId = 0, nProtocolId = 0;
            GetSelection(ref nBrandId, ref nModelId, ref nProtocolId);
            return nBrandId;
        }

        public int GetModel()
        {
            int nBrandId = 0, nModelId = 0, nProtocolId = 0;
            GetSelection(ref nBrandId, ref nModelId, ref nProtocolId);
            return nModelId;
        }

        public int GetProtocol()
        {
            int nBrandId = 0, nModelId = 0, nProtocolId = 0;
            GetSelection(ref nBrandId, ref nModelId, ref nProtocolId);
            return nProtocolId;
        }

        /// <summary>
        /// GetSelectionCurrent also returns the connection type and capability flags; this method
        /// drops them.
        /// </summary>
        private void GetSelection(ref int nBrandId, ref int nModelId, ref int nProtocolId)
        {
            ECamConnectionType eConnectionType = ECamConnectionType.Network;
            bool bNetworkCam = false, bAllowAbsolute = false, bAllowRelative = false;
            bool bAllowUnidirAbsolute = false, bSupportCameraReset = false, bAsynchronous = false;
            camSettingsSelector1.GetSelectionCurrent(ref eConnectionType, ref nBrandId, ref nModelId, ref nProtocolId,
                ref bNetworkCam, ref bAllowAbsolute, ref bAllowRelative, ref bAllowUnidirAbsolute,
                ref bSupportCameraReset, ref bAsynchronous);
        }

        /// <summary>
        /// Gives the communication part the connection type and protocol: the selected protocol
        /// for a network camera, the RTSP id for a camera behind a video server.
        /// </summary>
        private void ApplyProtocolSelectionChanged()
        {
            // For AnalogViaNetServer the selected protocol is replaced by m_nRtspProtocolId;
            // Network and LocalCard keep the selected protocol.
            int nProtocolId = GetProtocol();
            if (m_eConnectionType == ECamConnectionType.AnalogViaNetServer)
                nProtocolId = m_nRtspProtocolId;

            commSettingsSelector1.ConnectionType = m_eConnectionType;
            commSettingsSelector1.SetProtocolId(nProtocolId);
        }

        /// <summary>
        /// The connection type follows the selector, except that a local card stays a local card
        /// (the selector lists it as analog).
        /// </summary>
        private void camSettingsSelector1_SelectionChanged(object sender, EventArgs e)
        {
            // Reads the connection type from the part of the selector that matches the current
            // camera type.
            ECamConnectionType eConnectionType = (m_nCameraType == 1) ? camSettingsSelector1.GetConnectionTypePtz() : camSettingsSelector1.GetConnectionTypeFixed();
            // For example, a LocalCard camera for which the selector reports AnalogViaNetServer
            // stays LocalCard; every other combination takes the selector's value.
            if (!(m_eConnectionType == ECamConnectionType.LocalCard && eConnectionType == ECamConnectionType.AnalogViaNetServer))
                m_eConnectionType = eConnectionType;

            // EnableControls passes the new protocol to the communication part before
            // CaptureTypeChanged is raised, so handlers see the updated state.
            EnableControls();
            OnCaptureTypeChanged(e);
        }

        /// <summary>
        /// Set for both camera types, so it holds whatever the type is set to afterwards.
        /// </summary>
        public ECamConnectionType CamConnectionType
        {
            get { return m_eConnectionType; }
            set
            {
                m_eConnectionType = value;
                camSettingsSelector1.SetConnectionTypePtz(value);
                camSettingsSelector1.SetConnectionTypeFixed(value);
                EnableControls();
            }
        }

        /// <summary>
        /// The PTZ mode is stored only in the settings selector.
        /// </summary>
        public void SetPtzMode(int nMode)
        {
            camSettingsSelector1.SetPtzMode(nMode);
        }

        public int GetPtzMode()
        {
            return camSettingsSelector1.GetPtzMode();
        }

        #endregion

        #region Communication

        /// <summary>
        /// Kept here for ApplyProtocolSelectionChanged and also given to the communication part,
        /// then reapplied, so a camera behind a video server switches to the new id at once.
        /// </summary>
        public void SetRtspProtocolId(int nProtocolId)
        {
            m_nRtspProtocolId = nProtocolId;
            commSettingsSelector1.SetRtspProtocolId(nProtocolId);
            ApplyProtocolSelectionChanged();
        }

        /// <summary>
        /// Only forwarded; unlike the RTSP id, it is not kept here.
        /// </summary>
        public void SetOnvifProtocolId(int nProtocolId)
        {
            commSettingsSelector1.SetOnvifProtocolId(nProtocolId);
        }

        public void SetProtocolSupportStreamID(int nProtocolId, bool bSupportStreamID)
        {
            commSettingsSelector1.SetProtocolSupportStreamID(nProtocolId, bSupportStreamID);
        }

        /// <summary>
        /// Local video sources and standards live entirely in the communication part.
        /// </summary>
        public void ClearLocalVideoSourceList()
        {
            commSettingsSelector1.ClearLocalVideoSourceList();
        }

        public void AddLocalVideoSource(string sName)
        {
            commSettingsSelector1.AddLocalVideoSource(sName);
        }

        public int GetLocalVideoSource()
        {
            return commSettingsSelector1.GetLocalVideoSource();
        }

        public int SetLocalVideoSource(int nIndex)
        {
            return commSettingsSelector1.SetLocalVideoSource(nIndex);
        }

        public int GetLocalVideoStandard()
        {
            return commSettingsSelector1.GetLocalVideoStandard();
        }

        public void SetLocalVideoStandard(int nIndex)
        {
            commSettingsSelector1.SetLocalVideoStandard(nIndex);
        }

        /// <summary>
        /// Stream profile lists and descriptions are only forwarded to the communication part.
        /// </summary>
        public void ClearStreamProfileList()
        {
            commSettingsSelector1.ClearStreamProfileList();
        }

        public void AddStreamProfile(int nProtocolId, string sName)
        {
            commSettingsSelector1.AddStreamProfile(nProtocolId, sName);
        }

        public void SetStreamProfileDesc(int nProtocolId, int nIndex, string sDesc)
        {
            commSettingsSelector1.SetStreamProfileDesc(nProtocolId, nIndex, sDesc);
        }

        public void ClearAllStreamProfileDesc()
        {
            commSettingsSelector1.ClearAllStreamProfileDesc();
        }

        /// <summary>
        /// Two sets of profile, sub-profile and stream ID accessors are forwarded, one named NetCam
        /// and one NetServer; this class adds nothing to either.
        /// </summary>
        public int GetNetCamStreamProfile()
        {
            return commSettingsSelector1.GetNetCamStreamProfile();
        }

        public void SetNetCamStreamProfile(int nIndex)
        {
            commSettingsSelector1.SetNetCamStreamProfile(nIndex);
        }

        public int GetNetCamSubStreamProfile()
        {
            return commSettingsSelector1.GetNetCamSubStreamProfile();
        }

        public void SetNetCamSubStreamProfile(int nIndex)
        {
            commSettingsSelector1.SetNetCamSubStreamProfile(nIndex);
        }

        public int GetNetCamStreamID()
        {
            return commSettingsSelector1.GetNetCamStreamID();
        }

        public void SetNetCamStreamID(int nIndex)
        {
            commSettingsSelector1.SetNetCamStreamID(nIndex);
        }

        public void ClearNetServerList()
        {
            commSettingsSelector1.ClearNetServerList();
        }

        /// <summary>
        /// Each server name is added with its protocol id; the list itself is held by the
        /// communication part.
        /// </summary>
        public void AddNetServer(string sName, int nProtocolId)
        {
            commSettingsSelector1.AddNetServer(sName, nProtocolId);
        }

        public int GetNetServer()
        {
            return commSettingsSelector1.GetNetServer();
        }

        public void SetNetServer(int nIndex)
        {
            commSettingsSelector1.SetNetServer(nIndex);
        }

        public int GetNetServerStreamProfile()
        {
            return commSettingsSelector1.GetNetServerStreamProfile();
        }

        public void SetNetServerStreamProfile(int nIndex)
        {
            commSettingsSelector1.SetNetServerStreamProfile(nIndex);
        }

        public int GetNetServerSubStreamProfile()
        {
            return commSettingsSelector1.GetNetServerSubStreamProfile();
        }

        public void SetNetServerSubStreamProfile(int nIndex)
        {
            commSettingsSelector1.SetNetServerSubStreamProfile(nIndex);
        }

        public int GetNetServerStreamID()
        {
            return commSettingsSelector1.GetNetServerStreamID();
        }

        public void SetNetServerStreamID(int nIndex)
        {
            commSettingsSelector1.SetNetServerStreamID(nIndex);
        }

        /// <summary>
        /// ValidateData trims this value for its empty-address check on step 3.
        /// </summary>
        public string NetworkAddress
        {
            get { return commSettingsSelector1.NetworkAddress; }
            set { commSettingsSelector1.NetworkAddress = value; }
        }

        /// <summary>
        /// ValidateData reads this value for its 1 to 65535 range check on step 3.
        /// </summary>
        public int NetworkPort
        {
            get { return commSettingsSelector1.NetworkPort; }
            set { commSettingsSelector1.NetworkPort = value; }
        }

        public int NetworkDataPort
        {
            get { return commSettingsSelector1.NetworkDataPort; }
            set { commSettingsSelector1.NetworkDataPort = value; }
        }

        public string NetworkUsername
        {
            get { return commSettingsSelector1.NetworkUsername; }
            set { commSettingsSelector1.NetworkUsername = value; }
        }

        public string NetworkPassword
        {
            get { return commSettingsSelector1.NetworkPassword; }
            set { commSettingsSelector1.NetworkPassword = value; }
        }

        public string RtspUrl
        {
            get { return commSettingsSelector1.RtspUrl; }
            set { commSettingsSelector1.RtspUrl = value; }
        }

        public string RtspSubUrl
        {
            get { return commSettingsSelector1.RtspSubUrl; }
            set { commSettingsSelector1.RtspSubUrl = value; }
        }

        public bool RtspUseSubStream
        {
            get { return commSettingsSelector1.RtspUseSubStream; }
            set { commSettingsSelector1.RtspUseSubStream = value; }
        }

        /// <summary>
        /// Camera ID, port and baud rate are values from the communication part, forwarded without
        /// checks.
        /// </summary>
        public int CameraID
        {
            get { return commSettingsSelector1.CameraID; }
            set { commSettingsSelector1.CameraID = value; }
        }

        public int Port
        {
            get { return commSettingsSelector1.Port; }
            set { commSettingsSelector1.Port = value; }
        }

        public int BaudRate
        {
            get { return commSettingsSelector1.BaudRate; }
            set { commSettingsSelector1.BaudRate = value; }
        }

        /// <summary>
        /// Passes the communication part's arguments on unchanged, so nParam1 and nParam2 keep
        /// their meaning.
        /// </summary>
        private void commSettingsSelector1_VideoSourceChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnVideoSourceChanged(e);
        }

        private void commSettingsSelector1_CommSettingsChanged(object sender, EventArgs e)
        {
            OnCommSettingsChanged(e);
        }

        private void commSettingsSelector1_ButtonConnectCamera(object sender, EventArgs e)
        {
            OnButtonConnectCamera(e);
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container that the labels were created with.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both title and intro pairs share the same spot; EnableControls shows one pair per step
        /// and replaces the designer positions of the rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbIntro = new System.Windows.Forms.Label();
            this.lbTitlePtz = new System.Windows.Forms.Label();
            this.lbIntroPtz = new System.Windows.Forms.Label();
            this.configCameraSelector1 = new DialogInterface.ConfigCameraSelector();
            this.panelCameraName = new System.Windows.Forms.Panel();
            this.lbCameraName = new GalraRo.VstLabelV02(this.components);
            this.tbCameraName = new GalraRo.VstTextBoxV01();
            this.panelLicenseType = new System.Windows.Forms.Panel();
            this.lbLicenseType = new GalraRo.VstLabelV02(this.components);
            this.comboTrackingType = new GalraRo.VstComboBoxV03();
            this.camSettingsSelector1 = new DialogInterface.CamSettingsSelector();
            this.commSettingsSelector1 = new DialogInterface.CommSettingsSelector();
            this.anchorVideo = new System.Windows.Forms.Panel();
            this.panelCameraName.SuspendLayout();
            this.panelLicenseType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.lbTitle.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbTitle.Location = new System.Drawing.Point(9, 14);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(400, 20);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Tag = "LB_CAMERA_SETTINGS_TITLE";
            this.lbTitle.Text = "Camera Settings";
            // 
            // lbIntro
            // 
            this.lbIntro.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbIntro.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbIntro.Location = new System.Drawing.Point(34, 40);
            this.lbIntro.Name = "lbIntro";
            this.lbIntro.Size = new System.Drawing.Size(880, 20);
            this.lbIntro.TabIndex = 0;
            this.lbIntro.Tag = "LB_CAMERA_SETTINGS_INTRO";
            this.lbIntro.Text = "Select each camera and enter how it is connected.";
            // 
            // lbTitlePtz
            // 
            this.lbTitlePtz.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.lbTitlePtz.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbTitlePtz.Location = new System.Drawing.Point(9, 14);
            this.lbTitlePtz.Name = "lbTitlePtz";
            this.lbTitlePtz.Size = new System.Drawing.Size(400, 20);
            this.lbTitlePtz.TabIndex = 0;
            this.lbTitlePtz.Tag = "LB_PTZ_SETTINGS_TITLE";
            this.lbTitlePtz.Text = "PTZ Settings";
            // 
            // lbIntroPtz
            // 
            this.lbIntroPtz.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbIntroPtz.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbIntroPtz.Location = new System.Drawing.Point(34, 40);
            this.lbIntroPtz.Name = "lbIntroPtz";
            this.lbIntroPtz.Size = new System.Drawing.Size(880, 20);
            this.lbIntroPtz.TabIndex = 0;
            this.lbIntroPtz.Tag = "LB_PTZ_SETTINGS_INTRO";
            this.lbIntroPtz.Text = "Select each PTZ camera and enter how it is controlled.";
            // 
            // panelCameraName
            // 
            this.panelCameraName.Controls.Add(this.tbCameraName);
            this.panelCameraName.Controls.Add(this.lbCameraName);
            this.panelCameraName.Location = new System.Drawing.Point(19, 142);
            this.panelCameraName.Name = "panelCameraName";
            this.panelCameraName.Size = new System.Drawing.Size(366, 24);
            this.panelCameraName.TabIndex = 3;
            // 
            // lbCameraName
            // 
            this.lbCameraName.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbCameraName.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
            this.lbCameraName.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbCameraName.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbCameraName.Location = new System.Drawing.Point(0, 3);
            this.lbCameraName.Name = "lbCameraName";
            this.lbCameraName.Size = new System.Drawing.Size(110, 22);
            this.lbCameraName.TabIndex = 1;
            this.lbCameraName.Tag = "LB_CAMERA_NAME";
            this.lbCameraName.Text = "Camera Name:";
            // 
            // tbCameraName
            // 
            this.tbCameraName.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbCameraName.Hint = "Type Camera Name";
            this.tbCameraName.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbCameraName.LabelModeBackColor = GalraRoDefines.SkinColor.Bkg;
            this.tbCameraName.Location = new System.Drawing.Point(112, 0);
            this.tbCameraName.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbCameraName.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbCameraName.Name = "tbCameraName";
            this.tbCameraName.MaxLength = 254;
            this.tbCameraName.Size = new System.Drawing.Size(245, 24);
            this.tbCameraName.TabIndex = 0;
            this.tbCameraName.Tag = "HINT_CAMERA_NAME";
            this.tbCameraName.Text = "Camera";
            this.tbCameraName.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // panelLicenseType
            // 
            this.panelLicenseType.Controls.Add(this.comboTrackingType);
            this.panelLicenseType.Controls.Add(this.lbLicenseType);
            this.panelLicenseType.Location = new System.Drawing.Point(19, 172);
            this.panelLicenseType.Name = "panelLicenseType";
            this.panelLicenseType.Size = new System.Drawing.Size(366, 24);
            this.panelLicenseType.TabIndex = 4;
            // 
            // lbLicenseType
            // 
            this.lbLicenseType.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbLicenseType.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
            this.lbLicenseType.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbLicenseType.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbLicenseType.Location = new System.Drawing.Point(0, 3);
            this.lbLicenseType.Name = "lbLicenseType";
            this.lbLicenseType.Size = new System.Drawing.Size(110, 22);
            this.lbLicenseType.TabIndex = 1;
            this.lbLicenseType.Tag = "LB_LICENSE_TYPE";
            this.lbLicenseType.Text = "License Type:";
            // 
            // comboTrackingType
            // 
            this.comboTrackingType.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboTrackingType.ForeColor = GalraRoDefines.SkinColor.Text;
            this.comboTrackingType.Location = new System.Drawing.Point(112, 0);
            this.comboTrackingType.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboTrackingType.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboTrackingType.Name = "comboTrackingType";
            this.comboTrackingType.SelectedIndex = -1;
            this.comboTrackingType.Size = new System.Drawing.Size(245, 24);
            this.comboTrackingType.TabIndex = 0;
            this.comboTrackingType.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboTrackingType.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboTrackingType_SelectedIndexChanged);
            // 
            // configCameraSelector1
            // 
            this.configCameraSelector1.AdvancedButtonVisible = false;
            this.configCameraSelector1.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.configCameraSelector1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.configCameraSelector1.Location = new System.Drawing.Point(19, 64);
            this.configCameraSelector1.Name = "configCameraSelector1";
            this.configCameraSelector1.Size = new System.Drawing.Size(900, 72);
            this.configCameraSelector1.SystemButtonVisible = false;
            this.configCameraSelector1.TabIndex = 2;
            this.configCameraSelector1.TitleVisible = false;
            this.configCameraSelector1.VideoVisible = false;
            this.configCameraSelector1.ButtonCamera += new GarneNix.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
            // 
            // camSettingsSelector1
            // 
            this.camSettingsSelector1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.camSettingsSelector1.Location = new System.Drawing.Point(19, 202);
            this.camSettingsSelector1.Name = "camSettingsSelector1";
            this.camSettingsSelector1.PtzCamera = true;
            this.camSettingsSelector1.Size = new System.Drawing.Size(362, 152);
            this.camSettingsSelector1.TabIndex = 5;
            this.camSettingsSelector1.SelectionChanged += new System.EventHandler(this.camSettingsSelector1_SelectionChanged);
            // 
            // commSettingsSelector1
            // 
            this.commSettingsSelector1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.commSettingsSelector1.Location = new System.Drawing.Point(19, 360);
            this.commSettingsSelector1.Name = "commSettingsSelector1";
            this.commSettingsSelector1.Size = new System.Drawing.Size(366, 300);
            this.commSettingsSelector1.TabIndex = 6;
            this.commSettingsSelector1.VideoSourceChanged += new GarneNix.SimpleEventHandler(this.commSettingsSelector1_VideoSourceChanged);
            this.commSettingsSelector1.CommSettingsChanged += new System.EventHandler(this.commSettingsSelector1_CommSettingsChanged);
            this.commSettingsSelector1.ButtonConnectCamera += new System.EventHandler(this.commSettingsSelector1_ButtonConnectCamera);
            // 
            // anchorVideo
            // 
            this.anchorVideo.Location = new System.Drawing.Point(385, 149);
            this.anchorVideo.Name = "anchorVideo";
            this.anchorVideo.Size = new System.Drawing.Size(20, 20);
            this.anchorVideo.TabIndex = 7;
            this.anchorVideo.Visible = false;
            // 
            // WizardPanelCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.anchorVideo);
            this.Controls.Add(this.commSettingsSelector1);
            this.Controls.Add(this.camSettingsSelector1);
            this.Controls.Add(this.panelLicenseType);
            this.Controls.Add(this.panelCameraName);
            this.Controls.Add(this.configCameraSelector1);
            this.Controls.Add(this.lbIntroPtz);
            this.Controls.Add(this.lbTitlePtz);
            this.Controls.Add(this.lbIntro);
            this.Controls.Add(this.lbTitle);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "WizardPanelCamera";
            this.Size = new System.Drawing.Size(946, 557);
            this.VisibleChanged += new System.EventHandler(this.WizardPanelCamera_VisibleChanged);
            this.panelCameraName.ResumeLayout(false);
            this.panelLicenseType.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
