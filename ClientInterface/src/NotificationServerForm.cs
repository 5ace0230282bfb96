/*
 * Collects the connection settings of a notification server in a dialog. The caller sets
 * m_oNotifServerElement, m_sInstalledPath and m_sLang after construction and before showing the
 * form. Load applies the captions and copies the struct into the text boxes. FormClosing copies
 * the boxes back into the struct on every way out, so only m_bAccepted tells Accept from Cancel.
 * The IPv6 row appears only for a rescue server; otherwise the rows below it move up to close the
 * gap.
 */
using System;
using VstTools;
using VstDefines;
using System.Windows.Forms;
using System.ComponentModel;
using GarneNix;

namespace ClientInterface
{
    public class NotificationServerForm : Form
    {
        /// <summary>
        /// True only when Accept closed the form; Cancel and closing from the title bar leave it
        /// false.
        /// </summary>
        public bool                     m_bAccepted;

        /// <summary>
        /// The constructor fills this with defaults, so a caller's values must be assigned after
        /// construction, not before.
        /// </summary>
        public VstDefines.stNotifServerElement m_oNotifServerElement;
        public String                   m_sInstalledPath;
        /// <summary>
        /// Names the captions subfolder that LoadOemSkin reads.
        /// </summary>
        public String                   m_sLang                 = "English";
        private bool                    m_bRescueServer;
        private IContainer              components              = null;
        private CIniFileTools           m_oIniFile              = new CIniFileTools();

        private Label LbServerName;
        private GalraRo.VstTextBoxV01 tbServerName;
        private Label lbAddress;
        private GalraRo.VstTextBoxV01 tbAddress;
        private GalraRo.VstTextBoxV01 tbPort;
        private Label lbPort;
        private GalraRo.VstTextBoxV01 tbUserName;
        private Label lbUserName;
        private Label lbPassword;
        private GalraRo.VstTextBoxV01 tbPassword;
        private GalraRo.VstGroupBoxV01 groupInfo;
        private GalraRo.VstButtonV04 BtnAccept2;
        private GalraRo.VstButtonV04 BtnCancel2;
        private Label lbAddressV6;
        private GalraRo.VstTextBoxV01 tbAddressV6;

        private bool                    m_bEmbeddedMode         = true;

        /////////////////////////////////////////////////////////////////////////////////
        //  Construction and Initializing.

        public NotificationServerForm(bool bEmbeddedMode, bool bRescueServer)
        {
            InitializeComponent();

            m_bEmbeddedMode = bEmbeddedMode;
            m_bRescueServer = bRescueServer;
            // In embedded mode the title bar has no control box, so the two buttons are the only
            // way to close.
            ControlBox = !bEmbeddedMode;
            m_bAccepted = false;
            m_oNotifServerElement.sName        = "Server";
            m_oNotifServerElement.sAddressV4   = "192.168.1.25";
            m_oNotifServerElement.sAddressV6   = "fe80::5ca5:a768:622";
            m_oNotifServerElement.sUsername    = "administrator";
            m_oNotifServerElement.sPassword    = "1111";
            m_oNotifServerElement.nPort        = 9393;
        }

        private void NotificationServerForm_Load(object sender, EventArgs e)
        {
            // Captions are loaded first, then the text boxes overwrite their designer text with
            // the struct values.
            LoadOemSkin(m_sInstalledPath, m_sLang);
            tbServerName.Text = m_oNotifServerElement.sName;
            tbAddress.Text    = m_oNotifServerElement.sAddressV4;
            tbAddressV6.Text  = m_oNotifServerElement.sAddressV6;
            tbPort.Text       = m_oNotifServerElement.nPort.ToString();
            tbUserName.Text   = m_oNotifServerElement.sUsername;
            tbPassword.Text   = m_oNotifServerElement.sPassword;
            tbAddressV6.Visible = m_bRescueServer;
            lbAddressV6.Visible = m_bRescueServer;

            // Each row takes the Top of the row above it, e.g. Port 148→114, Username 183→148,
            // Password 218→183; the statements must run bottom row first, or a row would copy a
            // Top that has already moved.
            if (!m_bRescueServer)
            {
                lbPassword.Top = lbUserName.Top;
                lbUserName.Top = lbPort.Top;
                lbPort.Top = lbAddressV6.Top;

                tbPassword.Top = tbUserName.Top;
                tbUserName.Top = tbPort.Top;
                tbPort.Top = tbAddressV6.Top;
            }
        }

        private void NotificationServerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, Cancel included, so the struct always holds what was on
            // screen.
            m_oNotifServerElement.sName = tbServerName.Text;
            m_oNotifServerElement.sAddressV4 = tbAddress.Text;
            m_oNotifServerElement.sAddressV6 = tbAddressV6.Text;
            m_oNotifServerElement.sUsername = tbUserName.Text;
            m_oNotifServerElement.sPassword = tbPassword.Text;

            int nTmp;
            // Empty or non-numeric text falls back to 9393; there is no range check, so any value
            // up to 99999 that the five-character box allows is kept.
            if (Int32.TryParse(tbPort.Text, out nTmp))
            {
                m_oNotifServerElement.nPort = nTmp;
            }
            else
            {
                m_oNotifServerElement.nPort = 9393;
            }
        }

        //  Construction and Initializing.
        ////////////////////////////////////////////////////////////////////////////////////

        public void LoadOemSkin(String oPath, String sLang)
        {
            // Looks for CMS.ini under the installed path in Captions\<language>\; if that fails,
            // the designer captions stay.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "CMS.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
            }
        }

        /////////////////////////////////////////////////////////////////////////////////
        //  Events

        private void BtnAccept2_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_bAccepted = true;
            Close();
        }

        private void BtnCancel2_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_bAccepted = false;
            Close();
        }

        //  Events
        ////////////////////////////////////////////////////////////////////////////////////

        /////////////////////////////////////////////////////////////////////////////////
        //  Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Text values set here are overwritten in Load from m_oNotifServerElement.
        /// </summary>
        private void InitializeComponent()
        {
            this.LbServerName = new System.Windows.Forms.Label();
            this.lbAddress = new System.Windows.Forms.Label();
            this.lbPort = new System.Windows.Forms.Label();
            this.lbUserName = new System.Windows.Forms.Label();
            this.lbPassword = new System.Windows.Forms.Label();
            this.tbPassword = new GalraRo.VstTextBoxV01();
            this.tbUserName = new GalraRo.VstTextBoxV01();
            this.tbPort = new GalraRo.VstTextBoxV01();
            this.tbAddress = new GalraRo.VstTextBoxV01();
            this.tbServerName = new GalraRo.VstTextBoxV01();
            this.groupInfo = new GalraRo.VstGroupBoxV01();
            this.lbAddressV6 = new System.Windows.Forms.Label();
            this.tbAddressV6 = new GalraRo.VstTextBoxV01();
            this.BtnAccept2 = new GalraRo.VstButtonV04();
            this.BtnCancel2 = new GalraRo.VstButtonV04();
            this.groupInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // LbServerName
            // 
            this.LbServerName.AutoSize = true;
            this.LbServerName.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.LbServerName.ForeColor = System.Drawing.Color.White;
            this.LbServerName.Location = new System.Drawing.Point(30, 43);
            this.LbServerName.Name = "LbServerName";
            this.LbServerName.Size = new System.Drawing.Size(87, 17);
            this.LbServerName.TabIndex = 1;
            this.LbServerName.Tag = "LB_SRV_NAME";
            this.LbServerName.Text = "Server Name:";
            // 
            // lbAddress
            // 
            this.lbAddress.AutoSize = true;
            this.lbAddress.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbAddress.ForeColor = System.Drawing.Color.White;
            this.lbAddress.Location = new System.Drawing.Point(30, 78);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(86, 17);
            this.lbAddress.TabIndex = 3;
            this.lbAddress.Tag = "LB_SRV_ADDRESS_V4";
            this.lbAddress.Text = "Address IPv4:";
            // 
            // lbPort
            // 
            this.lbPort.AutoSize = true;
            this.lbPort.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbPort.ForeColor = System.Drawing.Color.White;
            this.lbPort.Location = new System.Drawing.Point(30, 148);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new System.Drawing.Size(35, 17);
            this.lbPort.TabIndex = 6;
            this.lbPort.Tag = "LB_SRV_PORT";
            this.lbPort.Text = "Port:";
            // 
            // lbUserName
            // 
            this.lbUserName.AutoSize = true;
            this.lbUserName.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbUserName.ForeColor = System.Drawing.Color.White;
            this.lbUserName.Location = new System.Drawing.Point(30, 183);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new System.Drawing.Size(70, 17);
            this.lbUserName.TabIndex = 8;
            this.lbUserName.Tag = "LB_SRV_USERNAME";
            this.lbUserName.Text = "Username:";
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbPassword.ForeColor = System.Drawing.Color.White;
            this.lbPassword.Location = new System.Drawing.Point(30, 218);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(67, 17);
            this.lbPassword.TabIndex = 9;
            this.lbPassword.Tag = "LB_SRV_PASSWORD";
            this.lbPassword.Text = "Password:";
            // 
            // tbPassword
            // 
            this.tbPassword.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbPassword.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbPassword.Location = new System.Drawing.Point(154, 215);
            this.tbPassword.Margin = new System.Windows.Forms.Padding(7);
            this.tbPassword.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbPassword.MaxLength = 254;
            this.tbPassword.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Padding = new System.Windows.Forms.Padding(7);
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.ReadOnly = false;
            this.tbPassword.Size = new System.Drawing.Size(154, 24);
            this.tbPassword.TabIndex = 5;
            this.tbPassword.Text = "1111";
            this.tbPassword.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // tbUserName
            // 
            this.tbUserName.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbUserName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbUserName.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbUserName.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbUserName.Location = new System.Drawing.Point(154, 180);
            this.tbUserName.Margin = new System.Windows.Forms.Padding(7);
            this.tbUserName.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbUserName.MaxLength = 254;
            this.tbUserName.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Padding = new System.Windows.Forms.Padding(7);
            this.tbUserName.PasswordChar = '\0';
            this.tbUserName.ReadOnly = false;
            this.tbUserName.Size = new System.Drawing.Size(154, 24);
            this.tbUserName.TabIndex = 4;
            this.tbUserName.Text = "administrator";
            this.tbUserName.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // tbPort
            // 
            this.tbPort.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbPort.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbPort.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbPort.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbPort.Location = new System.Drawing.Point(154, 145);
            this.tbPort.Margin = new System.Windows.Forms.Padding(7);
            this.tbPort.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbPort.MaxLength = 5;
            this.tbPort.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbPort.Name = "tbPort";
            this.tbPort.NumericOnly = true;
            this.tbPort.Padding = new System.Windows.Forms.Padding(7);
            this.tbPort.PasswordChar = '\0';
            this.tbPort.ReadOnly = false;
            this.tbPort.Size = new System.Drawing.Size(78, 24);
            this.tbPort.TabIndex = 3;
            this.tbPort.Text = "9393";
            this.tbPort.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // tbAddress
            // 
            this.tbAddress.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbAddress.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbAddress.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbAddress.Location = new System.Drawing.Point(154, 75);
            this.tbAddress.Margin = new System.Windows.Forms.Padding(7);
            this.tbAddress.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbAddress.MaxLength = 254;
            this.tbAddress.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Padding = new System.Windows.Forms.Padding(7);
            this.tbAddress.PasswordChar = '\0';
            this.tbAddress.ReadOnly = false;
            this.tbAddress.Size = new System.Drawing.Size(247, 24);
            this.tbAddress.TabIndex = 1;
            this.tbAddress.Text = "192.168.1.25";
            this.tbAddress.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // tbServerName
            // 
            this.tbServerName.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbServerName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbServerName.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbServerName.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbServerName.Location = new System.Drawing.Point(154, 40);
            this.tbServerName.Margin = new System.Windows.Forms.Padding(7);
            this.tbServerName.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbServerName.MaxLength = 254;
            this.tbServerName.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbServerName.Name = "tbServerName";
            this.tbServerName.Padding = new System.Windows.Forms.Padding(7);
            this.tbServerName.PasswordChar = '\0';
            this.tbServerName.ReadOnly = false;
            this.tbServerName.Size = new System.Drawing.Size(247, 24);
            this.tbServerName.TabIndex = 0;
            this.tbServerName.Text = "Server";
            this.tbServerName.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // groupInfo
            // 
            this.groupInfo.CheckBoxMode = false;
            this.groupInfo.Checked = false;
            this.groupInfo.Controls.Add(this.lbAddressV6);
            this.groupInfo.Controls.Add(this.tbAddressV6);
            this.groupInfo.Controls.Add(this.LbServerName);
            this.groupInfo.Controls.Add(this.tbServerName);
            this.groupInfo.Controls.Add(this.tbPassword);
            this.groupInfo.Controls.Add(this.lbAddress);
            this.groupInfo.Controls.Add(this.lbPassword);
            this.groupInfo.Controls.Add(this.tbAddress);
            this.groupInfo.Controls.Add(this.lbUserName);
            this.groupInfo.Controls.Add(this.tbPort);
            this.groupInfo.Controls.Add(this.tbUserName);
            this.groupInfo.Controls.Add(this.lbPort);
            this.groupInfo.ForeColor = System.Drawing.Color.White;
            this.groupInfo.Location = new System.Drawing.Point(12, 12);
            this.groupInfo.Name = "groupInfo";
            this.groupInfo.RadioButtonMode = false;
            this.groupInfo.Size = new System.Drawing.Size(425, 262);
            this.groupInfo.TabIndex = 15;
            this.groupInfo.TabStop = false;
            this.groupInfo.Tag = "LB_SRV_INFO";
            this.groupInfo.Text = "Server Info";
            this.groupInfo.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // lbAddressV6
            // 
            this.lbAddressV6.AutoSize = true;
            this.lbAddressV6.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbAddressV6.ForeColor = System.Drawing.Color.White;
            this.lbAddressV6.Location = new System.Drawing.Point(30, 114);
            this.lbAddressV6.Name = "lbAddressV6";
            this.lbAddressV6.Size = new System.Drawing.Size(86, 17);
            this.lbAddressV6.TabIndex = 11;
            this.lbAddressV6.Tag = "LB_SRV_ADDRESS_V6";
            this.lbAddressV6.Text = "Address IPv6:";
            // 
            // tbAddressV6
            // 
            this.tbAddressV6.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbAddressV6.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbAddressV6.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbAddressV6.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbAddressV6.Location = new System.Drawing.Point(154, 111);
            this.tbAddressV6.Margin = new System.Windows.Forms.Padding(7);
            this.tbAddressV6.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbAddressV6.MaxLength = 254;
            this.tbAddressV6.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbAddressV6.Name = "tbAddressV6";
            this.tbAddressV6.Padding = new System.Windows.Forms.Padding(7);
            this.tbAddressV6.PasswordChar = '\0';
            this.tbAddressV6.ReadOnly = false;
            this.tbAddressV6.Size = new System.Drawing.Size(247, 24);
            this.tbAddressV6.TabIndex = 2;
            this.tbAddressV6.Text = "fe80::5ca5:a768:622";
            this.tbAddressV6.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // BtnAccept2
            // 
            this.BtnAccept2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnAccept2.CustomInt1 = 0;
            this.BtnAccept2.CustomInt2 = 0;
            this.BtnAccept2.CustomInt3 = 0;
            this.BtnAccept2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAccept2.FontUseCustom = false;
            this.BtnAccept2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAccept2.Location = new System.Drawing.Point(255, 289);
            this.BtnAccept2.Margin = new System.Windows.Forms.Padding(2);
            this.BtnAccept2.Name = "BtnAccept2";
            this.BtnAccept2.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept2.TabIndex = 6;
            this.BtnAccept2.Tag = "BTN_ACCEPT";
            this.BtnAccept2.Text = "Accept";
            this.BtnAccept2.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAccept2.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept2_ButtonClick);
            // 
            // BtnCancel2
            // 
            this.BtnCancel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnCancel2.CustomInt1 = 0;
            this.BtnCancel2.CustomInt2 = 0;
            this.BtnCancel2.CustomInt3 = 0;
            this.BtnCancel2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnCancel2.FontUseCustom = false;
            this.BtnCancel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCancel2.Location = new System.Drawing.Point(352, 289);
            this.BtnCancel2.Margin = new System.Windows.Forms.Padding(2);
            this.BtnCancel2.Name = "BtnCancel2";
            this.BtnCancel2.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel2.TabIndex = 7;
            this.BtnCancel2.Tag = "BTN_CANCEL";
            this.BtnCancel2.Text = "Cancel";
            this.BtnCancel2.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnCancel2.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel2_ButtonClick);
            // 
            // NotificationServerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.ClientSize = new System.Drawing.Size(453, 334);
            this.Controls.Add(this.BtnCancel2);
            this.Controls.Add(this.BtnAccept2);
            this.Controls.Add(this.groupInfo);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotificationServerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Server Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NotificationServerForm_FormClosing);
            this.Load += new System.EventHandler(this.NotificationServerForm_Load);
            this.groupInfo.ResumeLayout(false);
            this.groupInfo.PerformLayout();
            this.ResumeLayout(false);
        }

        //  Designer
        /////////////////////////////////////////////////////////////////////////////////

    }
}
