/*
 * Runs a seven-step setup wizard as a user control. Each step has a panel, except steps 3 and 4,
 * which share panelStep3. All panels are stacked at one spot, and EnableControls shows the one for
 * m_nStep together with a shared video panel and the PTZ controls. Next and Back change m_nStep,
 * skip the PTZ-only steps 4 and 5 when no PTZ camera is counted, and let the host veto each move
 * through StepChanged. Nearly every public member only forwards to a child panel, which owns the
 * camera, home-position and recording data. Panel, PTZ and video events are raised again with this
 * control as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using GalraRo;
using GarneNix;
using VstTools;
using BriveVan;

namespace DialogInterface
{
    /// <summary>
    /// Setup: description
    /// </summary>
    public partial class WizardDlg : UserControl
    {
        /// <summary>
        /// Current step
        /// </summary>
        private int m_nStep = 1;
        /// <summary>
        /// Control already loaded
        /// </summary>
        private bool m_bLoaded;
        /// <summary>
        /// Inifile, pour les messages
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();

        /// <summary>
        /// Is control embedded mode
        /// </summary>
        private bool m_bEmbeddedMode = true;

        #region instanciation du constructeur

        /// <summary>
        /// Default constructor initialize object
        /// </summary>
        public WizardDlg()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        #endregion

        #region Loading and resizing the user control, and enabling the controls.

        /// <summary>
        /// On load the form
        /// </summary>
        private void WizardDlg_Load(object sender, EventArgs e)
        {
            // Set first so that the EnableControls call at the end of this handler, and any later
            // setter that calls it, really updates the screen. Until this flag is true,
            // EnableControls returns at once and changes nothing.
            m_bLoaded = true;

            // Overlap the next and finish buttons
            BtnFinish.Location = BtnNext.Location;

            // Every step panel is moved onto panelStep1's position, overwriting its designer
            // location. From here on, only the Visible flags set in EnableControls decide which
            // step is seen.
            panelStep2.Location = panelStep1.Location;
            panelStep3.Location = panelStep1.Location;
            panelStep5.Location = panelStep1.Location;
            panelStep6.Location = panelStep1.Location;
            panelStep7.Location = panelStep1.Location;

            // Init video wnd position / size
            panelVideoWnd.Location = videoWndDecoration1.Location;
            // The video window is inset 2 pixels on every side of panelVideoWnd. With the designer
            // size of 386 by 305 copied from videoWndDecoration1, videoWnd ends up at (2, 2) with
            // a size of 382 by 301.
            panelVideoWnd.Size = videoWndDecoration1.Size;
            videoWnd.Left = 2; 
            videoWnd.Top = 2;
            videoWnd.Width = (panelVideoWnd.Width - 4);
            videoWnd.Height = (panelVideoWnd.Height - 4);

            // Hide the video wnd decoration
            videoWndDecoration1.Visible = false;

            // Init ptz buttons
            BtnBullseye.Pushed = true;
            // Bullseye is the starting PTZ mode. The two buttons are then kept as an exclusive
            // pair by their click handlers.
            ptzControl1.BullseyeMode = true;
            BtnPtz.Pushed = false;

            // Lays out the bottom bar for the current size, then applies the step 1 layout. Any
            // EnableControls call made before this point, for example from a property setter,
            // returned while m_bLoaded was false.
            ResizeInternal();
            EnableControls();
        }

        /// <summary>
        /// The value is kept here for ShowMessageBox and pushed to every child that has the
        /// setting. panelStep7 is a plain Panel and receives nothing.
        /// </summary>
        public bool EmbeddedMode
        {
            get
            {
                return m_bEmbeddedMode;
            }
            set
            {
                m_bEmbeddedMode = value;
                geolocation1.EmbeddedMode = value;
                panelStep2.EmbeddedMode = value;
                panelStep3.EmbeddedMode = value;
                panelStep5.EmbeddedMode = value;
                panelStep6.EmbeddedMode = value;
            }
        }

        /// <summary>
        /// Lors du changement de dimension du form
        /// </summary>
        private void WizardDlg_Resize(object sender, EventArgs e)
        {
            // Only the bottom bar follows the size. The step panels and the video panel keep the
            // positions set in Load and EnableControls.
            ResizeInternal();
        }
        /// <summary>
        /// Redimensionnement des éléments du form
        /// </summary>
        private void ResizeInternal()
        {
            // Pins the navigation bar to the bottom edge at full width and right-aligns the
            // Back/Next/Cancel group inside it. The separator is shifted left by 4 and widened by
            // 8 so that its ends lie outside the bar; for a width of 1337 it spans from -4 to
            // 1341.
            panelBottom.Left = 0;
            panelBottom.Top = this.Height - panelBottom.Height;
            panelBottom.Width = this.Width;
            panelNavigation.Left = (panelBottom.Width - panelNavigation.Width);
            SeparatorLine.Left = -4;
            SeparatorLine.Width = panelBottom.Width + 8;
        }
        /// <summary>
        /// Permet d'activer ou de désactiver les contrôles.
        /// </summary>
        private void EnableControls()
        {
            // Attention cette fonction peut être appelée avant le chargement du formulaire
            if (!m_bLoaded)
            {
                return;
            }

            // Camera type 1 is a ptz camera
            bool bUseless = false;
            // The thermal flag that GetCameraType fills by reference is not needed here, so it
            // goes into a throwaway variable. Any return other than 1 gets the fixed-camera layout
            // below.
            bool bPtzMode = (panelStep3.GetCameraType(ref bUseless) == 1);

            // Enable selected panel
            panelStep1.Visible = (m_nStep == 1);
            panelStep2.Visible = (m_nStep == 2);
            // Step 4 reuses panelStep3 with PtzStep set to true, so this panel stays visible
            // across steps 3 and 4 while only that flag changes.
            panelStep3.Visible = (m_nStep == 3 || m_nStep == 4);

            // Show current step but disable shortcuts if needed
            panelStep3.PtzStep = (m_nStep == 4);
            // Step 5 is the home-position panel, step 6 the recording panel and step 7 the closing
            // summary, which has no inputs.
            panelStep5.Visible = (m_nStep == 5);
            panelStep6.Visible = (m_nStep == 6);
            panelStep7.Visible = (m_nStep == 7);

            // Show video (only for steps 3 to 5)
            panelVideo.Visible = (m_nStep >= 3) && (m_nStep <= 5);

            // Ptz mode only if ptz camera
            ptzControl1.Visible = (m_nStep >= 4 && m_nStep <= 5) && bPtzMode;
            // The bullseye and PTZ toggle buttons follow the same rule as ptzControl1: visible
            // only on steps 4 and 5. On step 3, and for a fixed camera on any step, the video
            // shows without them.
            BtnBullseye.Visible = (m_nStep >= 4 && m_nStep <= 5) && bPtzMode;
            BtnPtz.Visible = (m_nStep >= 4 && m_nStep <= 5) && bPtzMode;

            // Position the video wnd
            Point oLocation = panelStep3.GetBestVideoLocation();
            // The video panel is placed where panelStep3 reports, raised by 7 pixels. This runs on
            // every step, including steps where panelVideo is hidden.
            oLocation.Y -= 7;
            panelVideo.Location = oLocation;


            // Nav buttons
            BtnBack.Enabled = (m_nStep > 1);
            // Next and Finish share one spot, so exactly one of them is visible: Next on steps 1
            // to 6 and Finish on step 7. Back is disabled only on step 1.
            BtnNext.Visible = (m_nStep < 7);
            BtnFinish.Visible = (m_nStep >= 7);

            // Video selection modes: disabled
            videoWnd.SelectionRectMode = 0;
            // Both mouse modes are reset to 0 before the branch. So they stay off for a fixed
            // camera and for a PTZ camera on step 3, and are switched on only for a PTZ camera
            // past step 3.
            videoWnd.MousePtzMode = 0;
            if (!bPtzMode)
            {
                // Fixed camera
                videoWnd.CameraType = 2;
                return;
            }
            // Example: a PTZ camera on step 4 gets SelectionRectMode 1, MousePtzMode 1 and
            // CameraType 1. The same camera on step 3 keeps both modes at 0 but still gets
            // CameraType 1.
            if (m_nStep > 3)
            {
                videoWnd.SelectionRectMode = 1;
                videoWnd.MousePtzMode = 1;
            }
            // Ptz camera
            videoWnd.CameraType = 1;
            return;
        }
        #endregion

        #region Fonctions exportées par la librairie

        /// <summary>
        /// Retourne le handle du control video pour la camera live sinon 0
        /// </summary>
        public IntPtr GetVideoWnd()
        {
            // Forwards to videoWnd, so the handle belongs to the one video window shared by steps
            // 3 to 5.
            return videoWnd.GetVideoWnd();
        }
        /// <summary>
        /// Message pour l'utilisateur
        /// </summary>
        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // Shows the message modally, with this control as owner and the wizard's embedded
            // mode. The long icon code is cast to int, so in the default unchecked context a value
            // outside the int range is truncated.
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }
        /// <summary>
        /// ZOOM
        /// </summary>
        public void SetZoomLevel(int nPos)
        {
            // The zoom level lives in ptzControl1 and the wizard keeps no copy. GetZoomLevel
            // therefore returns whatever the control holds, including changes the user made with
            // the slider.
            ptzControl1.ZoomLevel = nPos;
        }
        /// <summary>
        /// Retourne le niveau du ZOOM
        /// </summary>
        public int GetZoomLevel()
        {
            return ptzControl1.ZoomLevel;
        }
        /// <summary>
        /// Défini la position de l'autocom selon pan / tilt
        /// </summary>
        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            // Pan and tilt go straight to ptzControl1; this method applies no range checks. The
            // pan/tilt/zoom overload below works the same way.
            ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
        }
        /// <summary>
        /// Défini la position de l'autocom selon pan / tilt / zoom
        /// </summary>
        public void SetAbsolutePanTiltZoom(int nPan, int nTilt, int nZoom)
        {
            ptzControl1.SetAbsolutePanTiltZoom(nPan, nTilt, nZoom);
        }
        /// <summary>
        /// Health mode
        /// </summary>
        public bool HealthMode
        {
            // Health mode is stored in panelStep2. After Load, the setter reruns EnableControls so
            // the current step's layout is refreshed.
            get { return panelStep2.HealthMode; }
            set
            {
                panelStep2.HealthMode = value;
                if (m_bLoaded)
                {
                    EnableControls();
                }
            }
        }
        /// <summary>
        /// Health mode
        /// </summary>
        public int HealthModeMaxCam
        {
            get { return panelStep2.HealthModeMaxCam; }
            set
            {
                // The camera limit is stored in panelStep2, with the same refresh after Load as
                // HealthMode.
                panelStep2.HealthModeMaxCam = value;
                if (m_bLoaded)
                {
                    EnableControls();
                }
            }
        }
        /// <summary>
        /// Builds the caption path from oPath + \Captions\ + sLang + \ and the file Wizard.ini.
        /// Everything below runs only when CIniFileTools accepts that path; otherwise neither this
        /// control nor its step panels change their captions.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            // Inifile pour les messages
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\" + sLang + @"\", "Wizard.ini"))
            {
                // Captions are looked up by each control's Tag, such as LB_WELCOME_TITLE or
                // BTN_NEXT. This covers the labels and navigation buttons that the designer
                // tagged.
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                // Pass oem id and lang to child
                panelStep2.LoadOemSkin(oPath, sLang);
                // Each step panel loads its own strings from the same path and language. Only
                // videoWnd's caption is set in code, from the LABELS section, and it keeps
                // "Camera" when the key is missing.
                panelStep3.LoadOemSkin(oPath, sLang);
                panelStep5.LoadOemSkin(oPath, sLang);
                panelStep6.LoadOemSkin(oPath, sLang);
                // Load strings in code
                videoWnd.CameraName = m_oIniFile.Read("LABELS", "LB_CAMERA", "Camera");
            }
        }
        #region Generic settings
        /// <summary>
        /// Sélection d'une caméra
        /// </summary>
        public void SelectCamera(int nIndex)
        {
            // Both the connection panel and the home-position panel receive the index, so the
            // camera shown in steps 3 to 5 stays the same.
            panelStep3.SelectCamera(nIndex);
            panelStep5.SelectCamera(nIndex);
        }
        /// <summary>
        /// Sélection du nobre da caméras
        /// </summary>
        public void SelectCameraCount(int nFixedCount, int nPtzCount)
        {
            // The counts go to panelStep2, which the user edits on step 2 and OnlyFixedCameras
            // reads, and to the two per-camera panels.
            panelStep2.FixedCount = nFixedCount;
            panelStep2.PtzCount = nPtzCount;

            panelStep3.SelectCameraCount(nFixedCount, nPtzCount);
            panelStep5.SelectCameraCount(nFixedCount, nPtzCount);
        }
        /// <summary>
        /// Retourne le nobre da caméras
        /// </summary>
        public void GetCameraCount(ref int nFixedCount, ref int nPtzCount)
        {
            // Reads panelStep2. Once the user has edited step 2, this returns the edited counts,
            // not the ones from the last SelectCameraCount call.
            nFixedCount = panelStep2.FixedCount;
            nPtzCount = panelStep2.PtzCount;
        }
        /// <summary>
        /// Retourne true si il n'y a que des caméras fixes
        /// </summary>
        private bool OnlyFixedCameras()
        {
            // Only the PTZ count matters. With 3 fixed and 0 PTZ, or even 0 and 0, this returns
            // true and Next/Back skip steps 4 and 5. A negative PTZ count also counts as none.
            int nFixedCamCount = 0;
            int nPtzCamCount = 0;
            GetCameraCount(ref nFixedCamCount, ref nPtzCamCount);
            return (nPtzCamCount <= 0);
        }
        /// <summary>
        /// This int-typed overload reaches both camera panels. The bool overload further down
        /// reaches only panelStep3.
        /// </summary>
        public void SetCameraType(int nIndex, int nType)
        {
            panelStep3.SetCameraType(nIndex, nType);
            panelStep5.SetCameraType(nIndex, nType);
        }

        #endregion
        #region Camera settings

        /// <summary>
        /// The brand, model and protocol lists are all filled in panelStep3 through Begin/Add/Done
        /// calls. The wizard stores none of them and only forwards each call.
        /// </summary>
        public void BeginAddBrand()
        {
            panelStep3.BeginAddBrand();
        }
        /// <summary>
        /// On ajoute une marque
        /// </summary>
        /// <param name="nBrandId"></param>
        /// <param name="sName"></param>
        public void AddBrand(int nBrandId, string sName, bool bNetworkCam, bool bPtzCam, bool bFixedCam)
        {
            // The network, PTZ and fixed flags are passed unchanged; the wizard itself does not
            // filter brands against the camera counts.
            panelStep3.AddBrand(nBrandId, sName, bNetworkCam, bPtzCam, bFixedCam);
        }
        /// <summary>
        /// On fini
        /// </summary>
        public void DoneAddBrand(bool bSort)
        {
            panelStep3.DoneAddBrand(bSort);
        }
        /// <summary>
        /// On commence
        /// </summary>
        public void BeginAddModel()
        {
            panelStep3.BeginAddModel();
        }
        /// <summary>
        /// On ajoute un modèle
        /// </summary>
        /// <param name="nBrandId"></param>
        /// <param name="nModelId"></param>
        /// <param name="sName"></param>
        public void AddModel(int nBrandId, int nModelId, string sName, bool bPtzCam, bool bFixedCam)
        {
            // Models refer to brands through nBrandId, and protocols refer to models through
            // nModelId in AddProtocol. The wizard passes both identifiers through untouched.
            panelStep3.AddModel(nBrandId, nModelId, sName, bPtzCam, bFixedCam);
        }
        /// <summary>
        /// On fini
        /// </summary>
        public void DoneAddModel()
        {
            panelStep3.DoneAddModel();
        }
        /// <summary>
        /// On commence
        /// </summary>
        public void BeginAddProtocol()
        {
            panelStep3.BeginAddProtocol();
        }
        /// <summary>
        /// On ajoute un protocol
        /// </summary>
        /// <param name="nModelId"></param>
        /// <param name="nProtocolId"></param>
        /// <param name="sName"></param>
        public void AddProtocol(int nModelId, 
                                    int nProtocolId, 
                                    string sName, 
                                    bool bAllowAbsolute,
                                    bool bAllowRelative, 
                                    bool bAllowUnidirAbsolute, 
                                    bool bSupportCameraReset,
                                    bool bAsynchronous,
                                    bool bPtzCam, 
                                    bool bFixedCam)
        {
            // All ten arguments are forwarded in the same order as they are declared. When a
            // capability flag is added, keep both parameter lists aligned.
            panelStep3.AddProtocol(nModelId, 
                                    nProtocolId, 
                                    sName, 
                                    bAllowAbsolute,
                                    bAllowRelative, 
                                    bAllowUnidirAbsolute, 
                                    bSupportCameraReset, 
                                    bAsynchronous,
                                    bPtzCam, 
                                    bFixedCam);
        }
        /// <summary>
        /// On fini
        /// </summary>
        public void DoneAddProtocol()
        {
            panelStep3.DoneAddProtocol();
        }
        /// <summary>
        /// Retourne la marque
        /// </summary>
        public int GetBrand()
        {
            return panelStep3.GetBrand();
        }
        /// <summary>
        /// Défini la caméra sélectionnée
        /// </summary>
        public void SetCamera(int nBrandId, int nModelId, int nProtocolId)
        {
            // The three ids go to panelStep3 unchanged; GetBrand, GetModel and GetProtocol read
            // the selection back from the same panel.
            panelStep3.SetCamera(nBrandId, nModelId, nProtocolId);
        }
        /// <summary>
        /// Dans le cas du netcam, defini le protocole RTSP
        /// </summary>
        public void SetRtspProtocolId(int nProtocolId)
        {
            panelStep3.SetRtspProtocolId(nProtocolId);
        }
        /// <summary>
        /// The ONVIF and RTSP protocol ids are both held by panelStep3; the wizard keeps no copy.
        /// </summary>
        public void SetOnvifProtocolId(int nProtocolId)
        {
            panelStep3.SetOnvifProtocolId(nProtocolId);
        }
        /// <summary>
        /// Defini si un protocol supporte l'indentification du flux
        /// </summary>
        public void SetProtocolSupportStreamID(int nProtocolId, bool bSupportStreamID)
        {
            // The stream-id support flag is recorded per protocol id in panelStep3.
            panelStep3.SetProtocolSupportStreamID(nProtocolId, bSupportStreamID);
        }
        /// <summary>
        /// Retourne la sélection du modèle
        /// </summary>
        public int GetModel()
        {
            return panelStep3.GetModel();
        }
        /// <summary>
        /// Retourne la sélection du protocole
        /// </summary>
        public int GetProtocol()
        {
            return panelStep3.GetProtocol();
        }
        #endregion
        #region Local camera settings
        /// <summary>
        /// On efface la liste de sources video pour la caméra LOCAL
        /// </summary>
        public void ClearLocalVideoSourceList()
        {
            // The local source list belongs to panelStep3. Clearing it, adding to it, and getting
            // or setting the selection by int index are all forwarded there.
            panelStep3.ClearLocalVideoSourceList();
        }
        /// <summary>
        /// Ajouter une source Vidéo pour la caméra LOCAL
        /// </summary>
        public void AddLocalVideoSource(string sName)
        {
            panelStep3.AddLocalVideoSource(sName);
        }
        /// <summary>
        /// Retourne la sélection de la source vidéo
        /// </summary>
        public int GetLocalVideoSource()
        {
            return panelStep3.GetLocalVideoSource();
        }
        /// <summary>
        /// Retourne true si un item est selectionnée
        /// </summary>
        public int SetLocalVideoSource(int nIndex)
        {
            // Returns panelStep3's int result unchanged.
            return panelStep3.SetLocalVideoSource(nIndex);
        }
        /// <summary>
        /// Retourne la sélection du standard video
        /// </summary>
        public int GetLocalVideoStandard()
        {
            return panelStep3.GetLocalVideoStandard();
        }
        /// <summary>
        /// Defini le standard sélectionné
        /// </summary>
        public void SetLocalVideoStandard(int nIndex)
        {
            panelStep3.SetLocalVideoStandard(nIndex);
        }
        #endregion
        #region Network camera settings
        /// <summary>
        /// On efface la liste des stream profile
        /// </summary>
        public void ClearStreamProfileList()
        {
            // Stream profiles for direct network cameras are kept in panelStep3, and this clears
            // them there.
            panelStep3.ClearStreamProfileList();
        }
        /// <summary>
        /// Ajouter un stream profile
        /// </summary>
        public void AddStreamProfile(int nProtocolId, string sName)
        {
            // Profiles are tagged with a protocol id. SetStreamProfileDesc addresses a single
            // profile by protocol id plus index.
            panelStep3.AddStreamProfile(nProtocolId, sName);
        }
        /// <summary>
        /// Defini la description du stream profile
        /// </summary>
        public void SetStreamProfileDesc(int nProtocolId, int nIndex, string sDesc)
        {
            panelStep3.SetStreamProfileDesc(nProtocolId, nIndex, sDesc);
        }
        /// <summary>
        /// Efface les descriptions
        /// </summary>
        public void ClearAllStreamProfileDesc()
        {
            panelStep3.ClearAllStreamProfileDesc();
        }
        /// <summary>
        /// Retourne la sélection du StreamProfile
        /// </summary>
        public int GetNetCamStreamProfile()
        {
            // The main stream profile, the sub stream profile and the stream id each have their
            // own getter and setter, for direct network cameras here and for network servers
            // further down. All of them are held by panelStep3.
            return panelStep3.GetNetCamStreamProfile();
        }
        /// <summary>
        /// Defini le StreamProfile sélectionné
        /// </summary>
        public void SetNetCamStreamProfile(int nIndex)
        {
            panelStep3.SetNetCamStreamProfile(nIndex);
        }
        /// <summary>
        /// Retourne la sélection du StreamProfile
        /// </summary>
        public int GetNetCamSubStreamProfile()
        {
            return panelStep3.GetNetCamSubStreamProfile();
        }
        /// <summary>
        /// Defini le StreamProfile sélectionné
        /// </summary>
        public void SetNetCamSubStreamProfile(int nIndex)
        {
            panelStep3.SetNetCamSubStreamProfile(nIndex);
        }
        /// <summary>
        /// Retourne le stream id sélectionné
        /// </summary>
        public int GetNetCamStreamID()
        {
            return panelStep3.GetNetCamStreamID();
        }
        /// <summary>
        /// Defini le StreamId sélectionné
        /// </summary>
        public void SetNetCamStreamID(int nIndex)
        {
            panelStep3.SetNetCamStreamID(nIndex);
        }
        /// <summary>
        /// Address for camera direct
        /// </summary>
        public string NetworkAddress
        {
            // These connection properties wrap panelStep3 directly. The designer gives the panel
            // its starting values, so reading before the host sets them returns those values.
            get { return panelStep3.NetworkAddress; }
            set { panelStep3.NetworkAddress = value; }
        }
        /// <summary>
        /// Port for camera direct
        /// </summary>
        public int NetworkPort
        {
            get { return panelStep3.NetworkPort; }
            set { panelStep3.NetworkPort = value; }
        }
        /// <summary>
        /// Port for data
        /// </summary>
        public int NetworkDataPort
        {
            get { return panelStep3.NetworkDataPort; }
            set { panelStep3.NetworkDataPort = value; }
        }
        /// <summary>
        /// Username for camera direct
        /// </summary>
        public string NetworkUsername
        {
            get { return panelStep3.NetworkUsername; }
            set { panelStep3.NetworkUsername = value; }
        }
        /// <summary>
        /// Password for camera direct
        /// </summary>
        public string NetworkPassword
        {
            get { return panelStep3.NetworkPassword; }
            set { panelStep3.NetworkPassword = value; }
        }
        /// <summary>
        /// Url pour le  RTSP
        /// </summary>
        public string RtspUrl
        {
            get { return panelStep3.RtspUrl; }
            set { panelStep3.RtspUrl = value; }
        }
        /// <summary>
        /// Url pour le  RTSP
        /// </summary>
        public string RtspSubUrl
        {
            get { return panelStep3.RtspSubUrl; }
            set { panelStep3.RtspSubUrl = value; }
        }
        /// <summary>
        /// The sub-stream flag is read and written on panelStep3, like the two RTSP URLs above.
        /// </summary>
        public bool RtspUseSubStream
        {
            get { return panelStep3.RtspUseSubStream; }
            set { panelStep3.RtspUseSubStream = value; }
        }

        #endregion
        #region Network server settings

        /// <summary>
        /// Clear the list 
        /// </summary>
        public void ClearNetServerList()
        {
            // The server list belongs to panelStep3; servers are selected by int index through
            // GetNetServer and SetNetServer.
            panelStep3.ClearNetServerList();
        }
        /// <summary>
        /// Add a server in list
        /// </summary>
        public void AddNetServer(string sName, int nProtocolId)
        {
            // Each server carries the protocol id it was added with.
            panelStep3.AddNetServer(sName, nProtocolId);
        }
        /// <summary>
        /// Get the selected server
        /// </summary>
        /// <returns></returns>
        public int GetNetServer()
        {
            return panelStep3.GetNetServer();
        }
        /// <summary>
        /// select the server
        /// </summary>
        /// <param name="nIndex"></param>
        public void SetNetServer(int nIndex)
        {
            panelStep3.SetNetServer(nIndex);
        }
        /// <summary>
        /// Get the camera connection type
        /// </summary>
        public ECamConnectionType CamConnectionType
        {
            get { return panelStep3.CamConnectionType; }
            set
            {
                // Unlike the other settings, changing the connection type reruns EnableControls,
                // because that method reads the camera type and the video location from
                // panelStep3. Before Load, the call returns at once.
                panelStep3.CamConnectionType = value;
                EnableControls();
            }
        }
        /// <summary>
        /// Retourne la sélection du StreamProfile
        /// </summary>
        public int GetNetServerStreamProfile()
        {
            // Stream profiles and the stream id for the server connection mirror the direct
            // network camera ones but are stored separately in panelStep3.
            return panelStep3.GetNetServerStreamProfile();
        }
        /// <summary>
        /// Defini le StreamProfile sélectionné
        /// </summary>
        public void SetNetServerStreamProfile(int nIndex)
        {
            panelStep3.SetNetServerStreamProfile(nIndex);
        }
        /// <summary>
        /// Retourne la sélection du StreamProfile
        /// </summary>
        public int GetNetServerSubStreamProfile()
        {
            return panelStep3.GetNetServerSubStreamProfile();
        }
        /// <summary>
        /// Defini le StreamProfile sélectionné
        /// </summary>
        public void SetNetServerSubStreamProfile(int nIndex)
        {
            panelStep3.SetNetServerSubStreamProfile(nIndex);
        }
        /// <summary>
        /// Retourne le stream id sélectionné
        /// </summary>
        public int GetNetServerStreamID()
        {
            return panelStep3.GetNetServerStreamID();
        }
        /// <summary>
        /// Defini le StreamId sélectionné
        /// </summary>
        public void SetNetServerStreamID(int nIndex)
        {
            panelStep3.SetNetServerStreamID(nIndex);
        }
        #endregion
        #region General camera settings (Local, net, server)
        /// <summary>
        /// Nom de la caméra
        /// </summary>
        public string CameraName
        {
            // This is panelStep3's camera name. videoWnd.CameraName is a separate caption loaded
            // in LoadOemSkin.
            get { return panelStep3.CameraName; }
            set { panelStep3.CameraName = value; }
        }
        /// <summary>
        /// Retourne le type de caméra
        /// </summary>
        public int GetCameraType(ref bool bThermal)
        {
            // EnableControls uses the same call, where a return of 1 selects the PTZ layout;
            // bThermal is passed by reference to panelStep3.
            return panelStep3.GetCameraType(ref bThermal);
        }
        /// <summary>
        /// Sélectionne le type de caméra
        /// </summary>
        public void SetCameraType(int nIndex, bool bThermal)
        {
            // Reaches only panelStep3 and does not call EnableControls. The PTZ controls therefore
            // follow the new type on the next step change or camera event.
            panelStep3.SetCameraType(nIndex, bThermal);
        }
        /// <summary>
        /// Défini le mode de ptz
        /// </summary>
        public void SetPtzMode(int nMode)
        {
            // The PTZ mode and tracking type are held by panelStep3 as plain ints; no range checks
            // are made here.
            panelStep3.SetPtzMode(nMode);
        }
        /// <summary>
        /// Retourne le mode de ptz
        /// </summary>
        public int GetPtzMode()
        {
            return panelStep3.GetPtzMode();
        }
        /// <summary>
        /// Retourne le tracking type
        /// </summary>
        public int GetTrackingType()
        {
            // Returns panelStep3's tracking type selection.
            return panelStep3.GetTrackingType();
        }
        /// <summary>
        /// Select the tracking type
        /// </summary>
        public void SetTrackingType(int nIndex)
        {
            panelStep3.SetTrackingType(nIndex);
        }
        #endregion
        #region Serial camera settings
        /// <summary>
        /// Serial camera : ID
        /// </summary>
        public int CameraID
        {
            // The serial settings live in panelStep3 next to the network ones and are forwarded
            // without conversion.
            get { return panelStep3.CameraID; }
            set { panelStep3.CameraID = value; }
        }
        /// <summary>
        /// Src id
        /// </summary>
        public int Port
        {
            get { return panelStep3.Port; }
            set { panelStep3.Port = value; }
        }
        /// <summary>
        /// Baudrate
        /// </summary>
        public int BaudRate
        {
            get { return panelStep3.BaudRate; }
            set { panelStep3.BaudRate = value; }
        }
        #endregion

        /// <summary>
        /// Position par défaut de la camera (PTZ seulement)
        /// </summary>
        public string HomePosition
        {
            // The home position text belongs to panelStep5 and starts from the designer's text.
            get { return panelStep5.HomePosition; }
            set { panelStep5.HomePosition = value; }
        }

        /// <summary>
        /// Retourne l'étape courante
        /// </summary>
        public int GetStep()
        {
            // Inside a StepChanged handler this already returns the target step. Next and Back
            // assign m_nStep before raising the event and restore it only if the move is
            // cancelled.
            return m_nStep;
        }

        #endregion  // Fonctions exportées par la librairie

        #region Ptz controls

        /// <summary>
        /// Ptz with bullseye
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnBullseye_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The two mode buttons act as an exclusive pair. Each click sets ptzControl1's mode
            // and releases the other button, and the clicked button's own pushed state is left to
            // the button.
            ptzControl1.BullseyeMode = true;
            BtnPtz.Pushed = false;
        }
        /// <summary>
        /// Ptz without bullseye
        /// </summary>
        private void BtnPtz_ButtonClick(object sender, ButtonEventArgs e)
        {
            ptzControl1.BullseyeMode = false;
            BtnBullseye.Pushed = false;
        }

        #endregion

        #region Actions sur les boutons

        /// <summary>
        /// Quand on veut terminer
        /// </summary>
        private void BtnFinish_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Finish only notifies the host. The wizard neither validates step 7 nor closes
            // itself.
            EventArgs oEventArgs = new EventArgs();
            OnButtonFinish(oEventArgs);
        }

        /// <summary>
        /// Quand on veut aller à l'étape suivante
        /// </summary>
        private void BtnNext_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Leaving step 2, 3 or 4 requires the panel's validation. A failed check returns
            // before m_nStep changes, so no StepChanged is raised and the same panel stays shown.
            if (m_nStep == 2 && !panelStep2.ValidateData())
            {
                return;
            }
            if (m_nStep == 3 || m_nStep == 4)
            {
                if (!panelStep3.ValidateData())
                {
                    return;
                }
            }

            // Is a camera case
            int nStep = m_nStep;
            // From step 3 with no PTZ camera, Next jumps by 3 to step 6, past the PTZ step 4 and
            // the home-position step 5. Example: 2 fixed and 0 PTZ takes step 3 to 6; with 1 PTZ,
            // step 3 goes to 4.
            if (m_nStep == 3 && OnlyFixedCameras())
            {
                m_nStep += 3;
            }
            else
            {
                m_nStep++;
            }

            // The host sees the move before the screen changes; the args are built from the new
            // step, the previous step and false. If a handler sets bCancel, m_nStep is restored
            // and EnableControls is skipped, so the old panel stays on screen.
            CancelSimpleEventArgs oCancelSimpleEventArgs = new CancelSimpleEventArgs(m_nStep, nStep, false);
            OnStepChanged(oCancelSimpleEventArgs);
            if (oCancelSimpleEventArgs.bCancel)
            {
                m_nStep = nStep;
                return;
            }
            EnableControls();
        }

        /// <summary>
        /// Si on retourne à l'étape précédente
        /// </summary>
        private void BtnBack_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Nothing comes before step 1. EnableControls also disables BtnBack there.
            if (m_nStep <= 1)
            {
                return;
            }
            int nStep = m_nStep;
            // Mirrors the skip in Next: with no PTZ camera, Back from step 6 returns to step 3.
            // The PTZ count is read now, so if it changed after the forward move, Back may land on
            // step 5 instead.
            if (m_nStep == 6 && OnlyFixedCameras())
            {
                m_nStep -= 3;
            }
            else
            {
                m_nStep--;
            }
            // Same veto as Next: a cancel restores the previous step and leaves the screen
            // untouched.
            CancelSimpleEventArgs oCancelSimpleEventArgs = new CancelSimpleEventArgs(m_nStep, nStep, false);
            OnStepChanged(oCancelSimpleEventArgs);
            if (oCancelSimpleEventArgs.bCancel)
            {
                m_nStep = nStep;
                return;
            }
            EnableControls();
        }

        #endregion

        #region Camera events

        /// <summary>
        /// On camera event
        /// </summary>
        private void panelStep3_ButtonCamera(object sender, SimpleEventArgs e)
        {
            // The host handles the event first and EnableControls runs afterwards. Changes the
            // host makes in its handler, such as a new camera type, then show up in the PTZ
            // controls and video modes.
            OnButtonCamera(e);
            EnableControls();
        }
        /// <summary>
        /// On camera event
        /// </summary>
        private void panelStep3_ButtonConnectCamera(object sender, EventArgs e)
        {
            // Connecting is left to the host; the wizard only relays the request.
            OnButtonConnectCamera(e);
        }
        /// <summary>
        /// On camera event
        /// </summary>
        private void panelStep3_CaptureTypeChanged(object sender, EventArgs e)
        {
            // Relayed without a layout refresh, unlike the camera button.
            OnCaptureTypeChanged(e);
        }
        /// <summary>
        /// On camera event
        /// </summary>
        private void panelStep3_VideoSourceChanged(object sender, SimpleEventArgs e)
        {
            // The source selection args from panelStep3 reach the host unchanged.
            OnVideoSourceChanged(e);
        }


        /// <summary>
        /// On camera event
        /// </summary>
        private void panelStep5_ButtonCamera(object sender, SimpleEventArgs e)
        {
            // Step 5's camera button goes through the same ButtonCamera event as step 3's, and the
            // sender is always this wizard. The host cannot tell the two apart from the event
            // alone.
            OnButtonCamera(e);
            EnableControls();
        }

        #endregion

        #region Ptz events

        /// <summary>
        /// The control notify that it's moving
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptzControl1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            // The wizard moves no camera itself; it only passes the PTZ control's args on.
            OnPtzAbsolutePositionning(e);
        }
        /// <summary>
        /// The control have to start it's movement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptzControl1_PtzStart(object sender, SimpleEventArgs e)
        {
            OnPtzStart(e);
        }
        /// <summary>
        /// The control have to stop it's movement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptzControl1_PtzStop(object sender, EventArgs e)
        {
            // PtzStop carries plain EventArgs, unlike PtzStart, so handlers get no extra data.
            OnPtzStop(e);
        }
        /// <summary>
        /// The control notify that the zoom slider has moved
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptzControl1_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            // The slider args are relayed as is; GetZoomLevel can read the new level afterwards.
            OnZoomSliderChanged(e);
        }
        /// <summary>
        /// The panel notify that the user has changed setting for CAMERA interface type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelStep3_CommSettingsChanged(object sender, EventArgs e)
        {
            // Relayed without calling EnableControls, so the layout stays as it was.
            OnCommSettingsChanged(e);
        }
        #endregion

        #region Recording

        /// <summary>
        /// Mode: no rec, tracking only, continuous and tracking
        /// </summary>
        public void SetRecordingMode(int nMode)
        {
            // The recording mode is held by panelStep6 under the name EnableMode, and the int is
            // forwarded without range checks.
            panelStep6.SetEnableMode(nMode);
        }
        /// <summary>
        /// Mode: no rec, tracking only, continuous and tracking
        /// </summary>
        public int GetRecordingMode()
        {
            // Returns panelStep6's current mode, including any change the user made on step 6.
            return panelStep6.GetEnableMode();
        }

        #endregion

        #region Actions sur les boutons du panel principal

        /// <summary>
        /// Quand on veut annuler
        /// </summary>
        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Cancel only raises ButtonCancel. The current step and all panel data are left as
            // they are.
            EventArgs oEventArgs = new EventArgs();
            OnButtonCancel(oEventArgs);
        }

        #endregion

        #region Video window mouse management
        private void videoWnd_MousePtzBegin(object sender, PositionEventArgs e)
        {
            // Mouse PTZ events from the video window are relayed with their position args.
            // videoWnd has MousePtzMode set to 1 only for a PTZ camera past step 3.
            OnMousePtzMoveBegin(e);
        }
        private void videoWnd_MousePtzMove(object sender, PositionEventArgs e)
        {
            OnMousePtzMove(e);
        }
        private void videoWnd_MousePtzDone(object sender, PositionEventArgs e)
        {
            OnMousePtzMoveDone(e);
        }
        private void videoWnd_MousePtzWheel(object sender, SimpleEventArgs e)
        {
            OnMousePtzWheel(e);
        }


        private void videoWnd_SelectionRectBeginEvent(object sender, SimpleEventArgs e)
        {
            // WindowRectDrawBegin is a plain EventHandler, so host handlers receive the
            // SimpleEventArgs from videoWnd typed as EventArgs.
            OnWindowRectDrawBegin(e);
        }
        private void videoWnd_SelectionRectDoneEvent(object sender, PositionEventArgs e)
        {
            // Relays the finished selection rectangle's position args; SelectionRectMode is 1 only
            // for a PTZ camera past step 3.
            OnWindowRectDrawn(e);
        }
        private void videoWnd_VideoWndRightClick(object sender, PositionEventArgs e)
        {
            // Right clicks are relayed on every step where the video window is shown.
            OnWindowRightClick(e);
        }

        #endregion

        #region Localization
        // Load .txt localization files
        public void LoadGeolocationFiles(string sFileCountries, string sFileCities)
        {
            // Load files
            geolocation1.LoadFiles(sFileCountries, sFileCities);
            // Select city close to us
            CultureInfo oCurrentCulture = System.Globalization.CultureInfo.CurrentCulture;
            // The region is taken from the current culture's name; for example, de-DE gives DE.
            string sTwoLetterRegionName = new System.Globalization.RegionInfo(oCurrentCulture.Name).TwoLetterISORegionName;
            // The full culture name is checked before the region. So fr-CA and en-CA get separate
            // fixed coordinates, and any other culture with region CA falls through to the
            // country-code lookup with CA.
            if (oCurrentCulture.Name == "fr-CA")
            {
                geolocation1.SelectCityByCoordinates("45N33", "73W35");
            }
            else if (oCurrentCulture.Name == "en-CA")
            {
                geolocation1.SelectCityByCoordinates("43N38", "79W27");
            }
            else if (sTwoLetterRegionName == "US")
            {
                // Any culture whose region is US, such as en-US or es-US, uses this single
                // coordinate pair.
                geolocation1.SelectCityByCoordinates("40N45", "74W00");
            }
            else
            {
                // Every other region lets geolocation1 pick the default city for its two-letter
                // code.
                geolocation1.SelectDefaultCityByCountryCode(sTwoLetterRegionName);
            }
        }

        /// <summary>
        /// Get selected geolocalization item
        /// </summary>
        public void GetCityCoordinates(ref string sLatitude, ref string sLongitude)
        {
            // Fills the two ref strings from geolocation1's current selection, which may differ
            // from the preselection made in LoadGeolocationFiles.
            geolocation1.GetCityCoordinates(ref sLatitude, ref sLongitude);
        }

        #endregion

        #region Recording
        #region Methods
        /// <summary>
        /// Inits a local drive
        /// </summary>
        /// <param name="nIndex">Drive index</param>
        /// <param name="bEnabled">Is drive is enabled</param>
        /// <param name="bExist">Drive exist</param>
        /// <param name="sName">Name of drive</param>
        public void SetLocalDrive(int nIndex, bool bEnabled, bool bExist, string sName)
        {
            // Local drives are addressed by index in panelStep6; the enabled, exists and name
            // values are passed unchanged.
            panelStep6.SetLocalDrive(nIndex, bEnabled, bExist, sName);
        }

        /// <summary>
        /// Retrieves a value indicating whether the local drive is no exclusion or is the exclusion one
        /// </summary>
        public bool GetLocalDrive(int nIndex)
        {
            // Returns panelStep6's bool for the drive at nIndex.
            return panelStep6.GetLocalDrive(nIndex);
        }

        /// <summary>
        /// Clear network drives list
        /// </summary>
        public void ClearNetworkDrives()
        {
            panelStep6.ClearNetworkDrives();
        }

        /// <summary>
        /// Adds a network drives in list. Network drives have to be inited in order to user.
        /// </summary>
        /// <param name="sNetworkPath">Network path to the network drive. Example \\192.168.1.1\c</param>
        public void AddNetworkDrive(string sNetworkPath)
        {
            // The path is forwarded as given; the wizard makes no check that the share exists.
            panelStep6.AddNetworkDrive(sNetworkPath);
        }

        /// <summary>
        /// Retrieves the number of available network drives
        /// </summary>
        public int GetNetworkDriveCount()
        {
            return panelStep6.GetNetworkDriveCount();
        }

        /// <summary>
        /// Retrieves the network path of a network drive
        /// </summary>
        /// <param name="nIndex">Network drive index</param>
        public string GetNetworkDrive(int nIndex)
        {
            // Used with GetNetworkDriveCount to read every entry back from panelStep6.
            return panelStep6.GetNetworkDrive(nIndex);
        }
        #endregion
        #endregion

    }

    public partial class WizardDlg : UserControl
    {

        #region Event declaration

        /// <summary>
        /// Cancel button
        /// </summary>
        public event EventHandler ButtonCancel;
        /// <summary>
        /// Finish button
        /// </summary>
        public event EventHandler ButtonFinish;
        /// <summary>
        /// Change camera panel
        /// </summary>
        public event SimpleEventHandler ButtonCamera;
        /// <summary>
        /// Step is going to change
        /// </summary>
        public event CancelSimpleEventHandler StepChanged;
        /// <summary>
        /// Sent when a move command is started
        /// </summary>
        public event SimpleEventHandler PtzStart;
        /// <summary>
        /// Sent when a move command must be stopped
        /// </summary>
        public event EventHandler PtzStop;
        /// <summary>
        /// Sent for an absolute poistioning
        /// </summary>
        public event SimpleEventHandler PtzAbsolutePositionning;
        /// <summary>
        /// Sent when zoom slider has changed
        /// </summary>
        public event SimpleEventHandler ZoomSliderChanged;

        /// <summary>
        /// Sent when user right click on the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public event PositionEventHandler WindowRightClick;
        /// <summary>
        /// Sent when user starts to draw a rect in the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public event EventHandler WindowRectDrawBegin;
        /// <summary>
        /// Sent when user has finished drawing a rect in the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public event PositionEventHandler WindowRectDrawn;
        /// <summary>
        /// Sent when player begins user ptz from mouse
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public event PositionEventHandler MousePtzMoveBegin;
        /// <summary>
        /// Sent when user moves user ptz from mouse
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public event PositionEventHandler MousePtzMove;
        /// <summary>
        /// Sent when user has finished user ptz from mouse
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public event PositionEventHandler MousePtzMoveDone;
        /// <summary>
        /// Sent when user move mouse wheel the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public event SimpleEventHandler MousePtzWheel;

        /// <summary>
        /// Send to connect the camera
        /// </summary>
        public event EventHandler ButtonConnectCamera;
        /// <summary>
        /// Send when capture type changed
        /// </summary>
        public event EventHandler CaptureTypeChanged;
        /// <summary>
        /// Send when selecting video source of MJPEG or H264
        /// </summary>
        public event SimpleEventHandler VideoSourceChanged;
        /// <summary>
        /// Send when change communication port settings
        /// </summary>
        public event EventHandler CommSettingsChanged;
        #endregion

        #region Event raise

        /// <summary>
        /// Each On method raises its event only when a handler is attached, always with this wizard
        /// as sender, so hosts never see the inner panel or control that started it. Being
        /// protected virtual, they let a derived class react to or suppress an event by overriding.
        /// </summary>
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (ButtonCancel != null)
            {
                ButtonCancel(this, e);
            }
        }
        protected virtual void OnButtonFinish(EventArgs e)
        {
            if (ButtonFinish != null)
            {
                ButtonFinish(this, e);
            }
        }
        protected virtual void OnButtonCamera(SimpleEventArgs e)
        {
            if (ButtonCamera != null)
            {
                ButtonCamera(this, e);
            }
        }
        /// <summary>
        /// Handlers may set bCancel on the args, and BtnNext and BtnBack read it right after this
        /// returns. With no handler attached, bCancel keeps the false it was built with and the
        /// move goes ahead.
        /// </summary>
        protected virtual void OnStepChanged(CancelSimpleEventArgs e)
        {
            if (StepChanged != null)
            {
                StepChanged(this, e);
            }
        }
        protected virtual void OnPtzStart(SimpleEventArgs e)
        {
            if (PtzStart != null)
            {
                PtzStart(this, e);
            }
        }
        /// <summary>
        /// Has the same null check as the others; when nothing is attached, a stop from ptzControl1
        /// is dropped silently.
        /// </summary>
        protected virtual void OnPtzStop(EventArgs e)
        {
            if (PtzStop != null)
            {
                PtzStop(this, e);
            }
        }
        protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e)
        {
            if (PtzAbsolutePositionning != null)
            {
                PtzAbsolutePositionning(this, e);
            }
        }
        protected virtual void OnZoomSliderChanged(SimpleEventArgs e)
        {
            if (ZoomSliderChanged != null)
            {
                ZoomSliderChanged(this, e);
            }
        }
        protected virtual void OnWindowRightClick(PositionEventArgs e)
        {
            if (WindowRightClick != null)
            {
                WindowRightClick(this, e);
            }
        }
        /// <summary>
        /// Accepts EventArgs, so the SimpleEventArgs passed from videoWnd's begin event is
        /// forwarded as is.
        /// </summary>
        protected virtual void OnWindowRectDrawBegin(EventArgs e)
        {
            if (WindowRectDrawBegin != null)
            {
                WindowRectDrawBegin(this, e);
            }
        }
        /// <summary>
        /// Carries the rectangle position args from videoWnd to host handlers unchanged.
        /// </summary>
        protected virtual void OnWindowRectDrawn(PositionEventArgs e)
        {
            if (WindowRectDrawn != null)
            {
                WindowRectDrawn(this, e);
            }
        }
        protected virtual void OnMousePtzMoveBegin(PositionEventArgs e)
        {
            if (MousePtzMoveBegin != null)
            {
                MousePtzMoveBegin(this, e);
            }
        }
        protected virtual void OnMousePtzMove(PositionEventArgs e)
        {
            if (MousePtzMove != null)
            {
                MousePtzMove(this, e);
            }
        }
        protected virtual void OnMousePtzMoveDone(PositionEventArgs e)
        {
            if (MousePtzMoveDone != null)
            {
                MousePtzMoveDone(this, e);
            }
        }
        protected virtual void OnMousePtzWheel(SimpleEventArgs e)
        {
            if (MousePtzWheel != null)
            {
                MousePtzWheel(this, e);
            }
        }
        /// <summary>
        /// Connection, capture type, video source and comm settings events all come from panelStep3
        /// and are raised here with this wizard as sender.
        /// </summary>
        protected virtual void OnButtonConnectCamera(EventArgs e)
        {
            if (ButtonConnectCamera != null)
            {
                ButtonConnectCamera(this, e);
            }
        }
        protected virtual void OnCaptureTypeChanged(EventArgs e)
        {
            if (CaptureTypeChanged != null)
            {
                CaptureTypeChanged(this, e);
            }
        }
        protected virtual void OnVideoSourceChanged(SimpleEventArgs e)
        {
            if (VideoSourceChanged != null)
            {
                VideoSourceChanged(this, e);
            }
        }
        protected virtual void OnCommSettingsChanged(EventArgs e)
        {
            if (CommSettingsChanged != null)
            {
                CommSettingsChanged(this, e);
            }
        }
        #endregion
    }
}
