/*
 * Hosts the client's side panel: five section buttons choose which of four stacked sub-panels is
 * shown, and the events of the login, PTZ, alarm and settings sub-panels are raised again from
 * this control, with it as sender. Most public members forward straight to those sub-panels.
 * EnableControls recomputes the layout that depends on the error banner, health mode, login-button
 * visibility and licence state. It does nothing until MainPanel_Load has run, so values set
 * earlier are held in fields and applied on load. LoadOemSkin swaps in localized captions, meter
 * names and a logo, and two timers drive the clock and the sliding upgrade prompt.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using GalraRoDefines;
using GarneNix;
using VstTalkbackClient;

namespace ClientInterface
{
    public partial class MainPanel : System.Windows.Forms.UserControl
    {
        #region Variables privées

        /// <summary>
        /// Kept apart from the button's own Visible so that a value set before load survives until
        /// EnableControls applies it.
        /// </summary>
        private bool m_bConfigButtonVisible = true;
        private bool m_bUserButtonVisible = true;
        /// <summary>
        /// Mirrors whether the error banner is shown; SetErrorStatus compares against it so the
        /// layout is redone only on a change.
        /// </summary>
        private bool m_bErrorStatusVisible = false;
        /// <summary>
        /// Set once in MainPanel_Load; until then EnableControls returns at once and the visibility
        /// setters only store their value.
        /// </summary>
        private bool m_bLoaded = false;
        /// <summary>
        /// Set by LoadOemSkin; when true, EnableControls hides the target and PTZ section buttons.
        /// </summary>
        private bool m_bHealthMode = false;
        /// <summary>
        /// Server version offered by the upgrade prompt and sent back in ButtonUpgradeVersion;
        /// reset to 0 when the user declines.
        /// </summary>
        private int m_nUpgradeServerVersion = 0;
        /// <summary>
        /// As read by EnableControls: 1 hides the trial line, 0 shows days left, 2 shows the
        /// expired text, and any other value shows the line with empty text. It starts at 1, so no
        /// trial line shows before SetLicenseState is called.
        /// </summary>
        private long m_nLicenseState = 1;
        private long m_nDaysLeft = 0;
        /// <summary>
        /// Reads the Main.ini captions; the global instance below reads the Global.ini calendar
        /// strings that the clock uses.
        /// </summary>
        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
        private VstTools.CIniFileTools m_oIniFileGlobal = new VstTools.CIniFileTools();

        #region Strings OEM
        /// <summary>
        /// Default captions, used by MainPanel_Load and replaced by LoadOemSkin from the LABELS
        /// section when Main.ini is found.
        /// </summary>
        private string m_sOemLbMemory = "Memory";
        private string m_sOemLbCpu = "Cpu";
        private string m_sOemLbNetwork = "Network";
        private string m_sOemLbHdd = "Hard Disk";
        private string m_sOemLbLoad = "Load";

        /// <summary>
        /// The parts of the trial line, which EnableControls joins as "Trial version: N days left".
        /// </summary>
        private string m_sOemLbTrialVersion = "Trial version";
        private string m_sOemLbDaysLeft = "days left";
        private string m_sOemLbServerExpired = "Server license expired";
        #endregion

        #endregion

        public MainPanel()
        {
            InitializeComponent();
        }

        public string Status
        {
            get { return lbStatus2.Text; }
            set { lbStatus2.Text = value; }
        }

        public string Action
        {
            get { return lbAction2.Text; }
            set { lbAction2.Text = value; }
        }

        /// <summary>
        /// The text is replaced on every call, but the layout is redone only when visibility
        /// actually changes, because showing the banner pushes the section buttons and panels down.
        /// </summary>
        public void SetErrorStatus(bool bVisible, string sErrorStatus)
        {
            lbErrorStatus.Text = sErrorStatus;
            if (bVisible != m_bErrorStatusVisible)
            {
                m_bErrorStatusVisible = bVisible;
                EnableControls();
            }
        }

        #region Evenements

        // Liés à la fenêtre MainPanel elle-même
        #region Evenements MainPanel

        private void MainPanel_Load(object sender, System.EventArgs e)
        {
            // Must be set before the EnableControls call at the end of this method, or that call
            // would return without laying anything out.
            m_bLoaded = true;
            // Initialisation des coordonnées des sous-fenêtres. Laisser la position pointer sur la dernière occurence
            // du Panel de Login, pour tenir compte du redimensionnement si Playback est disponible.
            PanelSettings.Location = PanelConnect.Location;
            PanelPtz.Location = PanelConnect.Location;
            PanelAlarm.Location = PanelConnect.Location;

            // Starts on the login section, or on target if the login button was hidden before
            // load.
            PushSectionButton(0);

            // Meters are added in a fixed order (memory, CPU, network, disk, load), which gives
            // them indexes 0 to 4. SetMeterName in LoadOemSkin and SetMeterPercentage in SetMeters
            // use those same indexes, so a change of order here must be made there too.
            MeterWnd.stMeter oMeter = new MeterWnd.stMeter();
            oMeter.sName = m_sOemLbMemory;
            oMeter.nPercentage = 0;
            oMeter.bPrintPercentage = true;
            oMeter.bShowUsageMeter = true;
            oMeter.nYellowThreshold = 60;
            oMeter.nRedThreshold = 80;
            meterWnd1.AddMeter(oMeter);

            oMeter.sName = m_sOemLbCpu;
            oMeter.nPercentage = 0;
            oMeter.bPrintPercentage = true;
            oMeter.bShowUsageMeter = true;
            oMeter.nYellowThreshold = 60;
            oMeter.nRedThreshold = 80;
            meterWnd1.AddMeter(oMeter);

            oMeter.sName = m_sOemLbNetwork;
            oMeter.nPercentage = 0;
            oMeter.bPrintPercentage = true;
            oMeter.bShowUsageMeter = true;
            oMeter.nYellowThreshold = 50;
            oMeter.nRedThreshold = 75;
            meterWnd1.AddMeter(oMeter);

            oMeter.sName = m_sOemLbHdd;
            oMeter.nPercentage = 0;
            oMeter.bPrintPercentage = true;
            oMeter.bShowUsageMeter = true;
            oMeter.nYellowThreshold = -1;
            oMeter.nRedThreshold = -1;
            meterWnd1.AddMeter(oMeter);

            oMeter.sName = m_sOemLbLoad;
            oMeter.nPercentage = 0;
            oMeter.bPrintPercentage = true;
            oMeter.bShowUsageMeter = true;
            oMeter.nYellowThreshold = 35;
            oMeter.nRedThreshold = 60;
            meterWnd1.AddMeter(oMeter);

            // Replaces the green set in the designer with the skin's highlight colour before the
            // clock starts.
            lbDate.ForeColor = SkinColor.Highlight();
            lbTime.ForeColor = SkinColor.Highlight();
            lbStatus2.ForeColor = SkinColor.Highlight();
            lbAction2.ForeColor = SkinColor.Highlight();
            pictureBox2.BackColor = SkinColor.Highlight();
            pictureBox3.BackColor = SkinColor.Highlight();

            // First real layout pass: everything set while m_bLoaded was false takes effect here,
            // and only then does the clock timer start.
            EnableControls();
            // timer1 ticks about every 995 ms, as set in the designer, so lbTime keeps its design
            // text until the first tick.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Can be called again and again because each position is rebuilt from the hidden marker
        /// panels rather than shifted from its current value.
        /// </summary>
        private void EnableControls()
        {
            if (!m_bLoaded)
            {
                return;
            }
            // The invisible panelPosition controls serve as layout markers. With the designer
            // heights 77 and 58 the extra height is 19, so showing the banner moves the section
            // buttons from 192 to 211 and PanelConnect from 234 to 253, and grows the status frame
            // from 58 to 77.
            int nExtraHeight = panelPosition4.Height - panelPosition3.Height;
            int nBtnSectionPosY = panelPosition1.Top;
            int nPanelConnectPosY = panelPosition2.Top;
            int nStatusHeight = panelPosition3.Height;

            if (m_bErrorStatusVisible)
            {
                // Si le bandeau d'erreur s'affiche, on redimensionne les différents éléments, la fenêtre Status déborde vers le bas.
                nBtnSectionPosY += nExtraHeight;
                nPanelConnectPosY += nExtraHeight;
                nStatusHeight += nExtraHeight;
            }
            pictureErrorStatus.Visible = m_bErrorStatusVisible;
            lbErrorStatus.Visible = m_bErrorStatusVisible;
            statusWndDecoration1.Height = nStatusHeight;
            // The other four section buttons copy the login button's Top, so the row stays aligned
            // even when the login button is hidden.
            this.BtnSectionLogin.Top = nBtnSectionPosY;
            this.PanelConnect.Top = nPanelConnectPosY;
            this.BtnSectionBullseye.Top = this.BtnSectionLogin.Top;
            this.BtnSectionPtz.Top = this.BtnSectionLogin.Top;
            this.BtnSectionAlarm.Top = this.BtnSectionLogin.Top;
            this.BtnSectionSettings.Top = this.BtnSectionLogin.Top;

            // The sub-panels are stacked again on PanelConnect's new spot, and the upgrade prompt
            // is parked over statusWndDecorationV021 until ShowUpgradeVersion moves it.
            PanelSettings.Location = PanelConnect.Location;
            PanelPtz.Location = PanelConnect.Location;
            PanelAlarm.Location = PanelConnect.Location;
            panelTopToast.Location = statusWndDecorationV021.Location;

            // In health mode the target and PTZ buttons are hidden, and alarm and settings move
            // into their slots so the row has no gap.
            if (m_bHealthMode)
            {
                this.BtnSectionBullseye.Visible = false;
                this.BtnSectionPtz.Visible = false;
                this.BtnSectionAlarm.Left = this.BtnSectionBullseye.Left;
                this.BtnSectionSettings.Left = this.BtnSectionPtz.Left;
            }

            BtnSectionLogin.Visible = m_bUserButtonVisible;
            BtnSectionSettings.Visible = m_bConfigButtonVisible;
            // A hidden login button must not remain the active section, so the view switches to
            // target.
            if (!m_bUserButtonVisible && BtnSectionLogin.Pushed)
            {
                PushSectionButton(1);
            }

            // Example with the default captions: state 0 with 22 days gives "Trial version: 22
            // days left"; state 2 gives "Server license expired"; state 1 hides the line.
            lbServerTrial.Visible = m_nLicenseState != 1;
            if (m_nLicenseState == 0)
            {
                lbServerTrial.Text = m_sOemLbTrialVersion + ": " + m_nDaysLeft.ToString() + " " + m_sOemLbDaysLeft;
            }
            else if (m_nLicenseState == 2)
            {
                lbServerTrial.Text = m_sOemLbServerExpired;
            }
            else
            {
                lbServerTrial.Text = "";
            }
        }

        /// <summary>
        /// Indexes are 0 login, 1 target, 2 PTZ, 3 alarm and 4 settings. For 0 to 4 exactly one
        /// button is pushed; any other value unpushes every button and hides every sub-panel.
        /// </summary>
        private void PushSectionButton(int nButtonIdx)
        {
            // Login cannot be chosen while its button is hidden, so the request falls through to
            // target.
            if (nButtonIdx == 0 && !m_bUserButtonVisible)
            {
                nButtonIdx = 1;
            }
            BtnSectionLogin.Pushed = nButtonIdx == 0;
            BtnSectionBullseye.Pushed = nButtonIdx == 1;
            BtnSectionPtz.Pushed = nButtonIdx == 2;
            BtnSectionAlarm.Pushed = nButtonIdx == 3;
            BtnSectionSettings.Pushed = nButtonIdx == 4;

            PanelConnect.Visible = nButtonIdx == 0 && m_bUserButtonVisible;
            // Target and PTZ share PanelPtz and differ only by PtzBullseyeMode, so the mode flag
            // is rewritten on every switch, not only for index 1.
            PanelPtz.Visible = nButtonIdx == 1 || nButtonIdx == 2;
            PanelPtz.PtzBullseyeMode = nButtonIdx == 1;
            PanelAlarm.Visible = nButtonIdx == 3;
            PanelSettings.Visible = nButtonIdx == 4;
        }

        /// <summary>
        /// Returns the first pushed button in left-to-right order, or null when none is pushed, as
        /// after PushSectionButton received an index outside 0 to 4.
        /// </summary>
        private VstButtonV04 GetPushedSectionButton()
        {
            if (BtnSectionLogin.Pushed)
            {
                return BtnSectionLogin;
            }
            else if (BtnSectionBullseye.Pushed)
            {
                return BtnSectionBullseye;
            }
            else if (BtnSectionPtz.Pushed)
            {
                return BtnSectionPtz;
            }
            else if (BtnSectionAlarm.Pushed)
            {
                return BtnSectionAlarm;
            }
            else if (BtnSectionSettings.Pushed)
            {
                return BtnSectionSettings;
            }
            return null;
        }

        /// <summary>
        /// An index outside 0 to 4 changes no button but still runs the fallback check below.
        /// </summary>
        public void EnableSectionButton(int nButtonIdx, bool bEnable)
        {
            if (nButtonIdx == 0)
            {
                BtnSectionLogin.Enabled = bEnable;
            }
            if (nButtonIdx == 1)
            {
                BtnSectionBullseye.Enabled = bEnable;
            }
            if (nButtonIdx == 2)
            {
                BtnSectionPtz.Enabled = bEnable;
            }
            if (nButtonIdx == 3)
            {
                BtnSectionAlarm.Enabled = bEnable;
            }
            if (nButtonIdx == 4)
            {
                BtnSectionSettings.Enabled = bEnable;
            }

            // If no section is active, or the active section's button is now disabled, the view
            // goes back to login, or to target when login is hidden.
            VstButtonV04 oPushedButton = GetPushedSectionButton();
            bool bSwitch = true;
            if (oPushedButton == null)
            {
                bSwitch = false;
            }
            else if (!oPushedButton.Enabled)
            {
                bSwitch = false;
            }

            if (!bSwitch)
            {
                PushSectionButton(0);
            }
        }

        #endregion

        // Liés aux boutons de sélection de section
        #region Evenements BtnSection

        private void BtnSectionLogin_ButtonClick(object sender, ButtonEventArgs e)
        {
            PushSectionButton(0);
        }

        private void BtnSectionBullseye_ButtonClick(object sender, ButtonEventArgs e)
        {
            PushSectionButton(1);
        }

        private void BtnSectionPtz_ButtonClick(object sender, ButtonEventArgs e)
        {
            PushSectionButton(2);
        }

        private void BtnSectionAlarm_ButtonClick(object sender, ButtonEventArgs e)
        {
            PushSectionButton(3);
        }

        private void BtnSectionSettings_ButtonClick(object sender, ButtonEventArgs e)
        {
            PushSectionButton(4);
        }

        #endregion

        #region Evenements PanelConnect

        /// <summary>
        /// Each sub-panel handler re-raises its event through the matching On method, so outside
        /// listeners receive this MainPanel as sender, not the sub-panel.
        /// </summary>
        private void PanelConnect_ButtonClientSetup(object sender, System.EventArgs e)
        {
            OnButtonClientSetup(e);
        }

        private void PanelConnect_ButtonLogin(object sender, GarneNix.SimpleEventArgs e)
        {
            OnButtonLogin(e);
        }

        private void PanelConnect_ButtonLogoff(object sender, System.EventArgs e)
        {
            OnButtonLogoff(e);
        }

        private void PanelConnect_CheckRememberMe(object sender, GarneNix.SimpleEventArgs e)
        {
            OnCheckRememberMe(e);
        }

        /// <summary>
        /// Raised by the client setup button of both the login panel and the settings panel; the
        /// settings one passes its SimpleEventArgs through the EventArgs parameter.
        /// </summary>
        public event System.EventHandler ButtonClientSetup;
        /// <summary>
        /// The On methods are virtual, so a derived panel can act before subscribers do; each one
        /// does nothing when no handler is attached.
        /// </summary>
        protected virtual void OnButtonClientSetup(System.EventArgs e)
        {
            if (ButtonClientSetup != null)
                ButtonClientSetup(this, e);
        }

        public event SimpleEventHandler ButtonLogin;
        protected virtual void OnButtonLogin(GarneNix.SimpleEventArgs e)
        {
            if (ButtonLogin != null)
                ButtonLogin(this, e);
        }

        public event System.EventHandler ButtonLogoff;
        protected virtual void OnButtonLogoff(System.EventArgs e)
        {
            if (ButtonLogoff != null)
                ButtonLogoff(this, e);
        }

        public event SimpleEventHandler CheckRememberMe;
        protected virtual void OnCheckRememberMe(GarneNix.SimpleEventArgs e)
        {
            if (CheckRememberMe != null)
                CheckRememberMe(this, e);
        }

        public event SimpleEventHandler ComboServerChanged;
        protected virtual void OnComboServerChanged(GarneNix.SimpleEventArgs e)
        {
            if (ComboServerChanged != null)
                ComboServerChanged(this, e);
        }

        public event SimpleEventHandler ButtonConfig;
        protected virtual void OnButtonConfig(GarneNix.SimpleEventArgs e)
        {
            if (ButtonConfig != null)
                ButtonConfig(this, e);
        }

        public event SimpleEventHandler PtzAbsolutePositionning;
        protected virtual void OnPtzAbsolutePositionning(GarneNix.SimpleEventArgs e)
        {
            if (PtzAbsolutePositionning != null)
                PtzAbsolutePositionning(this, e);
        }

        public event SimpleEventHandler ZoomSliderChanged;
        protected virtual void OnZoomSliderChanged(GarneNix.SimpleEventArgs e)
        {
            if (ZoomSliderChanged != null)
                ZoomSliderChanged(this, e);
        }

        public event SimpleEventHandler ButtonManual;
        protected virtual void OnButtonManual(GarneNix.SimpleEventArgs e)
        {
            if (ButtonManual != null)
                ButtonManual(this, e);
        }

        public event SimpleEventHandler ButtonCallPreset;
        protected virtual void OnButtonCallPreset(GarneNix.SimpleEventArgs e)
        {
            if (ButtonCallPreset != null)
                ButtonCallPreset(this, e);
        }

        public event SimpleEventHandler PtzStart;
        protected virtual void OnPtzStart(GarneNix.SimpleEventArgs e)
        {
            if (PtzStart != null)
                PtzStart(this, e);
        }

        public event System.EventHandler PtzStop;
        protected virtual void OnPtzStop(System.EventArgs e)
        {
            if (PtzStop != null)
                PtzStop(this, e);
        }

        public event SimpleEventHandler ComboCameraChanged;
        protected virtual void OnComboCameraChanged(GarneNix.SimpleEventArgs e)
        {
            if (ComboCameraChanged != null)
                ComboCameraChanged(this, e);
        }

        public event SimpleEventHandler AlarmOutputButtonClick;
        protected virtual void OnAlarmOutputButtonClick(GarneNix.SimpleEventArgs e)
        {
            if (AlarmOutputButtonClick != null)
                AlarmOutputButtonClick(this, e);
        }

        #endregion

        public event System.EventHandler ButtonPlayback;
        protected virtual void OnButtonPlayback(System.EventArgs e)
        {
            if (ButtonPlayback != null)
                ButtonPlayback(this, e);
        }

        /// <summary>
        /// Raised only by the upgrade prompt's Yes button, and it carries the offered server
        /// version.
        /// </summary>
        public event SimpleEventHandler ButtonUpgradeVersion;
        protected virtual void OnButtonUpgradeVersion(GarneNix.SimpleEventArgs e)
        {
            if (ButtonUpgradeVersion != null)
                ButtonUpgradeVersion(this, e);
        }

        #endregion

        #region API Publique

        #region Propriétés impactant seulement la page de connexion

        public bool RememberMeVisible
        {
            get { return PanelConnect.RememberMeVisible; }
            set { PanelConnect.RememberMeVisible = value; }
        }

        public bool RememberMeChecked
        {
            get { return PanelConnect.RememberMeChecked; }
            set { PanelConnect.RememberMeChecked = value; }
        }

        /// <summary>
        /// Unlike UserButtonVisible, this setter only toggles visibility, since hiding settings
        /// needs no section switch and no re-layout.
        /// </summary>
        public bool ConfigButtonVisible
        {
            get { return m_bConfigButtonVisible; }
            set
            {
                m_bConfigButtonVisible = value;
                if (m_bLoaded)
                {
                    BtnSectionSettings.Visible = value;
                }
            }
        }

        /// <summary>
        /// Goes through EnableControls because hiding the login button may force a switch away from
        /// the login section.
        /// </summary>
        public bool UserButtonVisible
        {
            get { return m_bUserButtonVisible; }
            set
            {
                m_bUserButtonVisible = value;
                if (m_bLoaded)
                {
                    EnableControls();
                }
            }
        }

        public bool RemoteMode
        {
            get { return PanelConnect.RemoteMode; }
            set { PanelConnect.RemoteMode = value; }
        }

        public bool CmdLineMode
        {
            get { return PanelConnect.CmdLineMode; }
            set { PanelConnect.CmdLineMode = value; }
        }

        public string CmdLineServerName
        {
            get { return PanelConnect.CmdLineServerName; }
            set { PanelConnect.CmdLineServerName = value; }
        }

        /// <summary>
        /// Forwarded to PanelConnect only; the meter window keeps its own Connected flag, which is
        /// set through SetMeters.
        /// </summary>
        public bool Connected
        {
            get { return PanelConnect.Connected; }
            set { PanelConnect.Connected = value; }
        }
        #endregion

        #region Méthodes

        #region Méthodes Communes

        /// <summary>
        /// The order matters: Global.ini is read first for the clock's month names, then Main.ini
        /// supplies captions by control Tag, the sub-panels load their own files, and the meter and
        /// licence texts are read again. If Main.ini is not found, only the calendar strings can
        /// change and no logo is loaded. EnableControls runs either way, so the health-mode layout
        /// still applies.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang, bool bHealthMode, bool bVideoSenseMode)
        {
            m_bHealthMode = bHealthMode;
            // The caption folder is oPath followed by \Captions\ and the language name, so each
            // language has its own folder.
            if (m_oIniFileGlobal.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Global.ini"))
            {
                m_oIniFileGlobal.ReadCalendarStrings();
            }

            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Main.ini"))
            {
                // Walks this control's children and sets each one's text from the key named in its
                // Tag, such as MSG_UPGRADE_REQUIRED on the prompt label.
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                PanelConnect.LoadOemSkin(oPath, sLang);
                PanelPtz.LoadOemSkin(oPath, sLang);
                PanelAlarm.LoadOemSkin(oPath, sLang);
                PanelSettings.LoadOemSkin(oPath, sLang);

                m_sOemLbMemory = m_oIniFile.Read("LABELS", "LB_MEMORY", "Memory");
                m_sOemLbCpu = m_oIniFile.Read("LABELS", "LB_CPU", "Cpu");
                m_sOemLbNetwork = m_oIniFile.Read("LABELS", "LB_NETWORK", "Network");
                m_sOemLbHdd = m_oIniFile.Read("LABELS", "LB_HDD", "Hard Disk");
                m_sOemLbLoad = m_oIniFile.Read("LABELS", "LB_LOAD", "Load");

                m_sOemLbTrialVersion = m_oIniFile.Read("LABELS", "LB_TRIAL_VERSION", "Trial version");
                m_sOemLbDaysLeft = m_oIniFile.Read("LABELS", "LB_DAYS_LEFT", "days left");
                m_sOemLbServerExpired = m_oIniFile.Read("LABELS", "LB_SERVER_EXPIRED", "Server license expired");

                // Renames the meters by the indexes fixed in MainPanel_Load.
                meterWnd1.SetMeterName(0, m_sOemLbMemory);
                meterWnd1.SetMeterName(1, m_sOemLbCpu);
                meterWnd1.SetMeterName(2, m_sOemLbNetwork);
                meterWnd1.SetMeterName(3, m_sOemLbHdd);
                meterWnd1.SetMeterName(4, m_sOemLbLoad);

                // Adds a separator only when one is missing, so both "Skin" and "Skin\" give
                // "Skin\Images\".
                string sImagePath = oPath;
                if (!sImagePath.EndsWith("\\"))
                {
                    sImagePath += "\\";
                }
                sImagePath += "Images\\";
                LoadOemImages(sImagePath, bHealthMode, bVideoSenseMode);
            }
            EnableControls();
        }

        /// <summary>
        /// Health mode wins over VideoSense when both are set; otherwise MainLogo.png is used,
        /// always from the Logos subfolder.
        /// </summary>
        private void LoadOemImages(string oImagePath, bool bHealthMode, bool bVideoSenseMode)
        {
            string sLogoFileName = oImagePath + "Logos\\MainLogo.png";
            if (bHealthMode)
            {
                sLogoFileName = oImagePath + "Logos\\HealthLogo.png";
            }
            else if (bVideoSenseMode)
            {
                sLogoFileName = oImagePath + "Logos\\VideoSenseLogo.png";
            }
            // Any exception from loading is caught and dropped, so a missing logo file does not
            // stop LoadOemSkin.
            try
            {
                this.pictureBox1.Load(sLogoFileName);
            }
            catch (System.Exception ex)
            {
                ex.ToString();
            }
        }

        #endregion

        #region Méthodes pour PanelConnect

        /// <summary>
        /// Server list changes go straight to the login panel.
        /// </summary>
        public void ServerListClear()
        {
            PanelConnect.ServerListClear();
        }

        public void ServerListAdd(string sServerName, bool bGroup, bool bHidden)
        {
            PanelConnect.ServerListAdd(sServerName, bGroup, bHidden);
        }

        public string Username
        {
            get { return PanelConnect.Username; }
            set { PanelConnect.Username = value; }
        }

        public string Password
        {
            get { return PanelConnect.Password; }
            set { PanelConnect.Password = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public int SelectedServer
        {
            get { return PanelConnect.SelectedServer; }
            set { PanelConnect.SelectedServer = value; }
        }

        #endregion

        #region Méthodes pour PanelConfig
        /// <summary>
        /// Raised again as ButtonConfig; the settings panel decides what the SimpleEventArgs holds.
        /// </summary>
        private void PanelSettings_ButtonConfig(object sender, GarneNix.SimpleEventArgs e)
        {
            OnButtonConfig(e);
        }

        private void PanelSettings_ButtonClientSetup(object sender, GarneNix.SimpleEventArgs e)
        {
            OnButtonClientSetup(e);
        }

        public void SetVersionMismatchInfo(bool bNewerServer, bool bConfiguratorFound, string sClientVersion, string sServerVersion)
        {
            PanelSettings.SetVersionMismatchInfo(bNewerServer, bConfiguratorFound, sClientVersion, sServerVersion);
        }

        /// <summary>
        /// Stores both values and runs EnableControls, so the trial line updates at once; before
        /// load they wait for MainPanel_Load.
        /// </summary>
        public void SetLicenseState(long nLicenseState, long nDaysLeft)
        {
            m_nLicenseState = nLicenseState;
            m_nDaysLeft = nDaysLeft;
            EnableControls();
        }

        public void EnableConfigButton(int nBtnIndex, bool bEnable)
        {
            PanelSettings.EnableConfigButton(nBtnIndex, bEnable);
        }

        public void ShowSecretSection(bool bShow)
        {
            PanelSettings.ShowSecretSection(bShow);
        }

        #endregion

        #region Méthodes pour PanelPtz
        private void PanelConnect_ComboServerChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnComboServerChanged(e);
        }

        private void PanelPtz_PtzAbsolutePositionning(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning(e);
        }

        private void PanelPtz_PtzStart(object sender, GarneNix.SimpleEventArgs e)
        {
            OnPtzStart(e);
        }

        private void PanelPtz_PtzStop(object sender, System.EventArgs e)
        {
            OnPtzStop(e);
        }

        private void PanelPtz_ZoomSliderChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnZoomSliderChanged(e);
        }

        private void PanelPtz_ButtonCallPreset(object sender, GarneNix.SimpleEventArgs e)
        {
            OnButtonCallPreset(e);
        }

        private void PanelPtz_ButtonManual(object sender, GarneNix.SimpleEventArgs e)
        {
            OnButtonManual(e);
        }

        private void PanelPtz_ComboCameraChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnComboCameraChanged(e);
        }
        #endregion

        #region Methodes pour PanelAlarm

        private void PanelAlarm_AlarmOutputButtonClick(object sender, GarneNix.SimpleEventArgs e)
        {
            OnAlarmOutputButtonClick(e);
        }

        /// <summary>
        /// Both counts are held by PanelAlarm; the designer starts them at 16 outputs and 6 inputs.
        /// </summary>
        public int AlarmOutputCount
        {
            get { return PanelAlarm.OutputCount; }
            set { PanelAlarm.OutputCount = value; }
        }

        public int AlarmInputCount
        {
            get { return PanelAlarm.InputCount; }
            set { PanelAlarm.InputCount = value; }
        }

        public void SetAlarmOutputType(int nIndex, bool bReliability)
        {
            PanelAlarm.SetOutputType(nIndex, bReliability);
        }

        public bool GetAlarmOutputType(int nIndex)
        {
            return PanelAlarm.GetOutputType(nIndex);
        }

        public void SetAlarmOutputState(int nIndex, bool bState)
        {
            PanelAlarm.SetOutputState(nIndex, bState);
        }

        public bool GetAlarmOutputState(int nIndex)
        {
            return PanelAlarm.GetOutputState(nIndex);
        }

        public void SetAlarmInputState(int nIndex, bool bState)
        {
            PanelAlarm.SetInputState(nIndex, bState);
        }

        public bool GetAlarmInputState(int nIndex)
        {
            return PanelAlarm.GetInputState(nIndex);
        }

        /// <summary>
        /// The four words go to PanelAlarm unchanged, and PanelAlarm maps their bits onto
        /// individual outputs and inputs.
        /// </summary>
        public void SetAlarmStates(uint nOutputLow, uint nOutputHi, uint nInputLow, uint nInputHi)
        {
            PanelAlarm.SetStates(nOutputLow, nOutputHi, nInputLow, nInputHi);
        }

        public void SetAlarmOutputName(int nIndex, string sName)
        {
            PanelAlarm.SetOutputName(nIndex, sName);
        }

        public string GetAlarmOutputName(int nIndex)
        {
            return PanelAlarm.GetOutputName(nIndex);
        }

        public void SetAlarmInputName(int nIndex, string sName)
        {
            PanelAlarm.SetInputName(nIndex, sName);
        }

        public string GetAlarmInputName(int nIndex)
        {
            return PanelAlarm.GetInputName(nIndex);
        }

        public void EnableManualAlarmOutput(bool bEnable)
        {
            PanelAlarm.EnableManualAlarmOutput(bEnable);
        }

        #endregion

        #region Methodes pour PanelPtz

        public void PresetListClear()
        {
            PanelPtz.PresetListClear();
        }

        public void PresetListAdd(string sPresetName)
        {
            PanelPtz.PresetListAdd(sPresetName);
        }

        /// <summary>
        /// The preset and camera members forward to PanelPtz; the designer starts both selections
        /// at -1.
        /// </summary>
        public int SelectedPreset
        {
            get { return PanelPtz.SelectedPreset; }
            set { PanelPtz.SelectedPreset = value; }
        }

        public void CameraListClear()
        {
            PanelPtz.CameraListClear();
        }

        public void CameraListAdd(string sCameraName)
        {
            PanelPtz.CameraListAdd(sCameraName);
        }

        public int SelectedCamera
        {
            get { return PanelPtz.SelectedCamera; }
            set { PanelPtz.SelectedCamera = value; }
        }

        public int ZoomLevel
        {
            get { return PanelPtz.ZoomLevel; }
            set { PanelPtz.ZoomLevel = value; }
        }

        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            PanelPtz.SetAbsolutePanTilt(nPan, nTilt);
        }

        public void SetAbsolutePanTiltZoom(int nPan, int nTilt, int nZoom)
        {
            PanelPtz.SetAbsolutePanTiltZoom(nPan, nTilt, nZoom);
        }

        public void EnablePtzControls(bool bEnableRelative, bool bEnableAbsolute)
        {
            PanelPtz.EnablePtzControls(bEnableRelative, bEnableAbsolute);
        }

        public bool PresetListEnabled
        {
            get { return PanelPtz.PresetListEnabled; }
            set { PanelPtz.PresetListEnabled = value; }
        }

        public bool ManualButtonPushed
        {
            get { return PanelPtz.ManualButtonPushed; }
            set { PanelPtz.ManualButtonPushed = value; }
        }

        public bool ManualButtonEnabled
        {
            get { return PanelPtz.ManualButtonEnabled; }
            set { PanelPtz.ManualButtonEnabled = value; }
        }

        /// <summary>
        /// PushSectionButton rewrites this flag on every section change, so a value set here lasts
        /// only until the next switch.
        /// </summary>
        public bool PtzBullseyeMode
        {
            get { return PanelPtz.PtzBullseyeMode; }
            set { PanelPtz.PtzBullseyeMode = value; }
        }

        #endregion

        public void EnableButtonPlayback(bool bEnable)
        {
            PanelConnect.EnableButtonPlayback(bEnable);
        }

        /// <summary>
        /// Full mode hides both the playback button and the PTZ camera list; the other mode shows
        /// both.
        /// </summary>
        public void SetInterfaceMode(bool bFullMode)
        {
            PanelConnect.ShowButtonPlayback(!bFullMode);
            PanelPtz.CameraListVisible = !bFullMode;
        }

        private void PanelConnect_ButtonPlayback(object sender, System.EventArgs e)
        {
            OnButtonPlayback(e);
        }

        public void RemoveAllCfgButtons()
        {
            PanelSettings.RemoveAllButtons();
        }

        public void AddCfgButton(string sKeyName, string sDefaultName, int nSection)
        {
            PanelSettings.AddButton(sKeyName, sDefaultName, nSection);
        }

        public void AddCfgButtonClientSetup()
        {
            PanelSettings.AddButtonClientSetup();
        }

        /// <summary>
		/// Affichage de l'heure à intervalle régulier.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The clock is read once, so the time and the date come from the same instant.
            System.DateTime oDate = System.DateTime.Now;
            lbTime.Text = oDate.ToLongTimeString();

            // The month index is zero-based, so March passes 2. The French layout puts the day
            // first, as "5 month year"; the other puts the month first with a comma, as "month 5,
            // year".
            if (m_oIniFileGlobal.FrenchMonthNames())
            {
                lbDate.Text = oDate.Day.ToString() + " " + m_oIniFileGlobal.GetShortMonthName(oDate.Month - 1) + " " + oDate.Year.ToString();
            }
            else
            {
                lbDate.Text = m_oIniFileGlobal.GetShortMonthName(oDate.Month - 1) + " " + oDate.Day.ToString() + ", " + oDate.Year.ToString();
            }
        }

        /// <summary>
        /// Meter indexes follow the order set in MainPanel_Load. Only the load meter gets true as
        /// the third argument, and only when nCamCount is 0 or less; the per-camera detail array
        /// goes to MeterWnd as it is.
        /// </summary>
        public void SetMeters(bool bConnected, int nMemoryUsagePercent, int nCpuUsagePercent, int nNetworkUsagePercent,
                              int nHddUsagePercent, int nFpsLoadPercent, int nCamCount, int[] nFpsDetail)
        {
            meterWnd1.Connected = bConnected;
            meterWnd1.SetMeterPercentage(0, nMemoryUsagePercent, false);
            meterWnd1.SetMeterPercentage(1, nCpuUsagePercent, false);
            meterWnd1.SetMeterPercentage(2, nNetworkUsagePercent, false);
            meterWnd1.SetMeterPercentage(3, nHddUsagePercent, false);
            meterWnd1.SetMeterPercentage(4, nFpsLoadPercent, nCamCount <= 0);
            meterWnd1.SetFpsLoadDetail(nCamCount, nFpsDetail);
        }

        /// <summary>
        /// The prompt starts just right of the status frame (with the designer values, 0 + 201 =
        /// 201) and timer2 slides it left over the frame.
        /// </summary>
        public void ShowUpgradeVersion(int nServerVersion)
        {
            m_nUpgradeServerVersion = nServerVersion;
            panelTopToast.Left = this.statusWndDecoration1.Left + this.statusWndDecoration1.Width;
            panelTopToast.Visible = true;
            timer2.Enabled = true;
        }

        public void TestRandomAction(ref System.Random oRandom)
        {
            PanelConnect.TestRandomAction(ref oRandom);
        }

        /// <summary>
        /// Declining clears the stored version and hides the prompt without raising any event.
        /// </summary>
        private void BtnUpgradeNo_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_nUpgradeServerVersion = 0;
            panelTopToast.Visible = false;
        }

        /// <summary>
        /// Hides the prompt before raising the event, then sends the stored version as the first
        /// SimpleEventArgs value, with 0 as the second.
        /// </summary>
        private void BtnUpgradeYes_ButtonClick(object sender, ButtonEventArgs e)
        {
            panelTopToast.Visible = false;
            SimpleEventArgs oArgs = new SimpleEventArgs(m_nUpgradeServerVersion, 0);
            OnButtonUpgradeVersion(oArgs);
        }

        /// <summary>
        /// Moves the prompt 10 px on each 10 ms tick. Going from Left 201 to 0, 20 ticks bring it
        /// to 1; the 21st would give -9, so it is clamped to 0 and the timer stops. While the
        /// prompt is hidden it does not move.
        /// </summary>
        private void timer2_Tick(object sender, System.EventArgs e)
        {
            if (panelTopToast.Visible && panelTopToast.Left > this.statusWndDecoration1.Left)
            {
                int nNewLeft = panelTopToast.Left - 10;
                if (nNewLeft < statusWndDecoration1.Left)
                {
                    nNewLeft = statusWndDecoration1.Left;
                    timer2.Enabled = false;
                }
                panelTopToast.Left = nNewLeft;
            }

        }

        #endregion

        #endregion
    }
}
