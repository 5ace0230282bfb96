/*
 * A user control that shows either the strip of configuration buttons or a panel explaining why
 * configuration is blocked, either because the server is newer or because no configurator was
 * found. The host reports the situation through SetVersionMismatchInfo. The flags are stored and
 * applied at once if the control is loaded, or at its Load event otherwise. Button management
 * calls are forwarded to the inner MainPanelSettingsBtns, and its click events are raised again as
 * this control's events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarneNix;

namespace ClientInterface
{
    public class MainPanelSettings : System.Windows.Forms.UserControl
    {
        #region Contructor

        public MainPanelSettings()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Must follow InitializeComponent, because LoadOemSkin also calls into
            // mainPanelSettingsBtns1, which is null before that.
            LoadOemSkin("", "English");

        }

        #endregion

        #region Variables
        /// <summary>
        /// Together with m_bConfiguratorFound = true, these defaults make the button strip visible
        /// until the host reports a problem.
        /// </summary>
        private bool m_bNewerServer = false;
        private bool m_bLoaded = false;
        private bool m_bConfiguratorFound = true;

        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
        #endregion

        #region Designer Variables
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelVersionMismatch;
        private System.Windows.Forms.Label LbVersionSvrNewer;
        private System.Windows.Forms.Label LbClientVersionNum;
        private System.Windows.Forms.Label LbServerVersion;
        private System.Windows.Forms.Label LbClientVersion;
        private System.Windows.Forms.Label LbServerVersionNum;
        private MainPanelSettingsBtns mainPanelSettingsBtns1;
        private System.Windows.Forms.Label LbConfiguratorNotFound;
        #endregion

        #region Events
        public event SimpleEventHandler ButtonConfig;

        protected virtual void OnButtonConfig(SimpleEventArgs e)
        {
            if (this.ButtonConfig != null)
                this.ButtonConfig(this, e);
        }

        public event SimpleEventHandler ButtonClientSetup;

        protected virtual void OnButtonClientSetup(SimpleEventArgs e)
        {
            if (this.ButtonClientSetup != null)
                this.ButtonClientSetup(this, e);
        }
        #endregion

        #region Components Events
        /// <summary>
        /// The message panel is moved from its design position (4, 267) to (4, 3) so it occupies
        /// the buttons' place. The not-found label is placed at the newer-server label's position
        /// (15, 15), because at most one of them is shown.
        /// </summary>
        private void MainPanelSettings_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;
            panelVersionMismatch.Location = new System.Drawing.Point(4, 3);
            mainPanelSettingsBtns1.Height = this.Height;
            LbConfiguratorNotFound.Location = LbVersionSvrNewer.Location;
            SetVersionMismatchInfoInternal(m_bNewerServer, m_bConfiguratorFound);
        }

        /// <summary>
        /// Version texts are written straight away, and the flags are stored so that a call made
        /// before Load still takes effect at Load.
        /// </summary>
        public void SetVersionMismatchInfo(bool bNewerServer, bool bConfiguratorFound, string sClientVersion, string sServerVersion)
        {
            LbClientVersionNum.Text = sClientVersion;
            LbServerVersionNum.Text = sServerVersion;
            m_bNewerServer = bNewerServer;
            m_bConfiguratorFound = bConfiguratorFound;
            SetVersionMismatchInfoInternal(bNewerServer, bConfiguratorFound);
        }

        private void SetVersionMismatchInfoInternal(bool bNewerServer, bool bConfiguratorFound)
        {
            if (!m_bLoaded)
                return;

            // Newer server shows the panel with only the newer message, even when the configurator
            // is also missing. A missing configurator alone shows the panel with the not-found
            // message. Otherwise the panel is hidden and the buttons are shown.
            bool bDisableConfigurator = bNewerServer || (!bConfiguratorFound);

            panelVersionMismatch.Visible = bDisableConfigurator;
            mainPanelSettingsBtns1.Visible = !bDisableConfigurator;
            LbVersionSvrNewer.Visible = bNewerServer;
            LbConfiguratorNotFound.Visible = (!bNewerServer && (!bConfiguratorFound));

        }

        public void EnableConfigButton(int nBtnIndex, bool bEnable)
        {
            mainPanelSettingsBtns1.EnableConfigButton(nBtnIndex, bEnable);
        }

        public void ShowSecretSection(bool bShow)
        {
            mainPanelSettingsBtns1.ShowSecretSection(bShow);

        }

        #endregion

        #region OEM Skin Management


        /// <summary>
        /// The inner button strip is always given the same path and language, even when this
        /// control's own caption file could not be set.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            // Set the INI file path and name
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\" + sLang + @"\", "Main.ini"))
            {
                // Load strings
                this.m_oIniFile.LoadOemStringsFromTag(this.Controls);
            }
            mainPanelSettingsBtns1.LoadOemSkin(oPath, sLang);
        }
        #endregion

        private void mainPanelSettingsBtns1_ButtonConfig(object sender, SimpleEventArgs e)
        {
            OnButtonConfig(e);
        }

        private void mainPanelSettingsBtns1_ButtonClientSetup(object sender, SimpleEventArgs e)
        {
            OnButtonClientSetup(e); 
        }

        public void RemoveAllButtons()
        {
            mainPanelSettingsBtns1.RemoveAllButtons();
        }

        /// <summary>
        /// nSection and the key name are passed through unchanged; their meaning lies in
        /// MainPanelSettingsBtns.
        /// </summary>
        public void AddButton(string sKeyName, string sDefaultName, int nSection)
        {
            mainPanelSettingsBtns1.AddButton(sKeyName, sDefaultName, nSection);
        }

        public void AddButtonClientSetup()
        {
            mainPanelSettingsBtns1.AddButtonClientSetup();
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelVersionMismatch = new System.Windows.Forms.Panel();
            this.LbConfiguratorNotFound = new System.Windows.Forms.Label();
            this.LbServerVersionNum = new System.Windows.Forms.Label();
            this.LbClientVersionNum = new System.Windows.Forms.Label();
            this.LbServerVersion = new System.Windows.Forms.Label();
            this.LbClientVersion = new System.Windows.Forms.Label();
            this.LbVersionSvrNewer = new System.Windows.Forms.Label();
            this.mainPanelSettingsBtns1 = new MainPanelSettingsBtns();
            this.panelVersionMismatch.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelVersionMismatch
            // 
            this.panelVersionMismatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelVersionMismatch.Controls.Add(this.LbConfiguratorNotFound);
            this.panelVersionMismatch.Controls.Add(this.LbServerVersionNum);
            this.panelVersionMismatch.Controls.Add(this.LbClientVersionNum);
            this.panelVersionMismatch.Controls.Add(this.LbServerVersion);
            this.panelVersionMismatch.Controls.Add(this.LbClientVersion);
            this.panelVersionMismatch.Controls.Add(this.LbVersionSvrNewer);
            this.panelVersionMismatch.Location = new System.Drawing.Point(4, 267);
            this.panelVersionMismatch.Name = "panelVersionMismatch";
            this.panelVersionMismatch.Size = new System.Drawing.Size(195, 250);
            this.panelVersionMismatch.TabIndex = 16;
            // 
            // LbConfiguratorNotFound
            // 
            this.LbConfiguratorNotFound.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LbConfiguratorNotFound.ForeColor = System.Drawing.Color.White;
            this.LbConfiguratorNotFound.Location = new System.Drawing.Point(15, 157);
            this.LbConfiguratorNotFound.Name = "LbConfiguratorNotFound";
            this.LbConfiguratorNotFound.Size = new System.Drawing.Size(166, 89);
            this.LbConfiguratorNotFound.TabIndex = 49;
            this.LbConfiguratorNotFound.Tag = "MSG_NO_CONFIGURATOR";
            this.LbConfiguratorNotFound.Text = "The configurator for this server version is not found on the system.";
            // 
            // LbServerVersionNum
            // 
            this.LbServerVersionNum.AutoSize = true;
            this.LbServerVersionNum.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LbServerVersionNum.ForeColor = System.Drawing.Color.White;
            this.LbServerVersionNum.Location = new System.Drawing.Point(131, 133);
            this.LbServerVersionNum.Name = "LbServerVersionNum";
            this.LbServerVersionNum.Size = new System.Drawing.Size(37, 16);
            this.LbServerVersionNum.TabIndex = 48;
            this.LbServerVersionNum.Tag = "";
            this.LbServerVersionNum.Text = "2.7.0";
            // 
            // LbClientVersionNum
            // 
            this.LbClientVersionNum.AutoSize = true;
            this.LbClientVersionNum.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LbClientVersionNum.ForeColor = System.Drawing.Color.White;
            this.LbClientVersionNum.Location = new System.Drawing.Point(131, 107);
            this.LbClientVersionNum.Name = "LbClientVersionNum";
            this.LbClientVersionNum.Size = new System.Drawing.Size(37, 16);
            this.LbClientVersionNum.TabIndex = 47;
            this.LbClientVersionNum.Tag = "";
            this.LbClientVersionNum.Text = "2.7.0";
            // 
            // LbServerVersion
            // 
            this.LbServerVersion.AutoSize = true;
            this.LbServerVersion.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LbServerVersion.ForeColor = System.Drawing.Color.White;
            this.LbServerVersion.Location = new System.Drawing.Point(15, 133);
            this.LbServerVersion.Name = "LbServerVersion";
            this.LbServerVersion.Size = new System.Drawing.Size(98, 16);
            this.LbServerVersion.TabIndex = 46;
            this.LbServerVersion.Tag = "LB_SERVER_VERSION";
            this.LbServerVersion.Text = "Server Version:";
            // 
            // LbClientVersion
            // 
            this.LbClientVersion.AutoSize = true;
            this.LbClientVersion.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LbClientVersion.ForeColor = System.Drawing.Color.White;
            this.LbClientVersion.Location = new System.Drawing.Point(15, 107);
            this.LbClientVersion.Name = "LbClientVersion";
            this.LbClientVersion.Size = new System.Drawing.Size(92, 16);
            this.LbClientVersion.TabIndex = 45;
            this.LbClientVersion.Tag = "LB_CLIENT_VERSION";
            this.LbClientVersion.Text = "Client Version:";
            // 
            // LbVersionSvrNewer
            // 
            this.LbVersionSvrNewer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LbVersionSvrNewer.ForeColor = System.Drawing.Color.White;
            this.LbVersionSvrNewer.Location = new System.Drawing.Point(15, 15);
            this.LbVersionSvrNewer.Name = "LbVersionSvrNewer";
            this.LbVersionSvrNewer.Size = new System.Drawing.Size(166, 89);
            this.LbVersionSvrNewer.TabIndex = 44;
            this.LbVersionSvrNewer.Tag = "MSG_VERSION_SVR_NEWER";
            this.LbVersionSvrNewer.Text = "You cannot access the configuration because the server version is newer than the client.";
            // 
            // mainPanelSettingsBtns1
            // 
            this.mainPanelSettingsBtns1.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.mainPanelSettingsBtns1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainPanelSettingsBtns1.Location = new System.Drawing.Point(6, 3);
            this.mainPanelSettingsBtns1.Name = "mainPanelSettingsBtns1";
            this.mainPanelSettingsBtns1.Size = new System.Drawing.Size(196, 244);
            this.mainPanelSettingsBtns1.TabIndex = 17;
            this.mainPanelSettingsBtns1.ButtonConfig += new SimpleEventHandler(this.mainPanelSettingsBtns1_ButtonConfig);
            this.mainPanelSettingsBtns1.ButtonClientSetup += new SimpleEventHandler(this.mainPanelSettingsBtns1_ButtonClientSetup);
            // 
            // MainPanelSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.Controls.Add(this.mainPanelSettingsBtns1);
            this.Controls.Add(this.panelVersionMismatch);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MainPanelSettings";
            this.Size = new System.Drawing.Size(202, 517);
            this.Load += new System.EventHandler(this.MainPanelSettings_Load);
            this.panelVersionMismatch.ResumeLayout(false);
            this.panelVersionMismatch.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
