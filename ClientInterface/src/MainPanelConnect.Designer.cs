namespace ClientInterface
{
    partial class MainPanelConnect
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanelConnect));
            this.LbServer = new System.Windows.Forms.Label();
            this.panelNamePass = new System.Windows.Forms.Panel();
            this.tbFakePassword = new GalraRo.VstTextBoxV01();
            this.tbUsername = new GalraRo.VstTextBoxV01();
            this.checkRememberMe = new GalraRo.VstCheckBoxV01();
            this.tbPassword = new GalraRo.VstTextBoxV01();
            this.lbPassword = new GalraRo.VstLabelV02(this.components);
            this.lbUsername = new GalraRo.VstLabelV02(this.components);
            this.panelButtons = new System.Windows.Forms.Panel();
            this.BtnPlayback = new GalraRo.VstButtonV04();
            this.BtnSetup = new GalraRo.VstButtonV04();
            this.BtnLogin = new GalraRo.VstButtonV04();
            this.BtnLogoff = new GalraRo.VstButtonV04();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lbCmdLineServerName = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.cbServer = new GalraRo.VstComboBoxV03();
            this.panelNamePass.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // LbServer
            // 
            this.LbServer.AutoSize = true;
            this.LbServer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LbServer.ForeColor = System.Drawing.Color.White;
            this.LbServer.Location = new System.Drawing.Point(3, 6);
            this.LbServer.Name = "LbServer";
            this.LbServer.Size = new System.Drawing.Size(50, 17);
            this.LbServer.TabIndex = 1;
            this.LbServer.Tag = "LB_SERVER";
            this.LbServer.Text = "Setup...";
            // 
            // panelNamePass
            // 
            this.panelNamePass.Controls.Add(this.tbFakePassword);
            this.panelNamePass.Controls.Add(this.tbUsername);
            this.panelNamePass.Controls.Add(this.checkRememberMe);
            this.panelNamePass.Controls.Add(this.tbPassword);
            this.panelNamePass.Controls.Add(this.lbPassword);
            this.panelNamePass.Controls.Add(this.lbUsername);
            this.panelNamePass.Location = new System.Drawing.Point(0, 36);
            this.panelNamePass.Name = "panelNamePass";
            this.panelNamePass.Size = new System.Drawing.Size(202, 96);
            this.panelNamePass.TabIndex = 25;
            // 
            // tbFakePassword
            // 
            this.tbFakePassword.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbFakePassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbFakePassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFakePassword.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbFakePassword.Location = new System.Drawing.Point(80, 48);
            this.tbFakePassword.Margin = new System.Windows.Forms.Padding(6);
            this.tbFakePassword.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbFakePassword.MaxLength = 254;
            this.tbFakePassword.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbFakePassword.Name = "tbFakePassword";
            this.tbFakePassword.Padding = new System.Windows.Forms.Padding(6);
            this.tbFakePassword.PasswordChar = '●';
            this.tbFakePassword.ReadOnly = false;
            this.tbFakePassword.Size = new System.Drawing.Size(119, 24);
            this.tbFakePassword.TabIndex = 3;
            this.tbFakePassword.TabStop = false;
            this.tbFakePassword.Text = "abcde";
            this.tbFakePassword.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbFakePassword.Visible = false;
            // 
            // tbUsername
            // 
            this.tbUsername.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbUsername.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbUsername.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbUsername.Hint = "Voila";
            this.tbUsername.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbUsername.Location = new System.Drawing.Point(80, 0);
            this.tbUsername.Margin = new System.Windows.Forms.Padding(6);
            this.tbUsername.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbUsername.MaxLength = 254;
            this.tbUsername.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Padding = new System.Windows.Forms.Padding(6);
            this.tbUsername.PasswordChar = '\0';
            this.tbUsername.PreventDing = true;
            this.tbUsername.ReadOnly = false;
            this.tbUsername.Size = new System.Drawing.Size(119, 24);
            this.tbUsername.TabIndex = 1;
            this.tbUsername.Tag = "HINT_USERNAME";
            this.tbUsername.Text = "admin";
            this.tbUsername.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbUsername.EnterKey += new System.EventHandler(this.tbUsername_EnterKey);
            // 
            // checkRememberMe
            // 
            this.checkRememberMe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.checkRememberMe.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.checkRememberMe.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRememberMe.Highlighted = false;
            this.checkRememberMe.Location = new System.Drawing.Point(80, 67);
            this.checkRememberMe.Margin = new System.Windows.Forms.Padding(4);
            this.checkRememberMe.MaximumSize = new System.Drawing.Size(9999, 22);
            this.checkRememberMe.MinimumSize = new System.Drawing.Size(11, 22);
            this.checkRememberMe.Name = "checkRememberMe";
            this.checkRememberMe.RadioButtonMode = false;
            this.checkRememberMe.Size = new System.Drawing.Size(119, 22);
            this.checkRememberMe.TabIndex = 4;
            this.checkRememberMe.Tag = "LB_REMEMBER";
            this.checkRememberMe.Text = "Remember Me";
            this.checkRememberMe.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.checkRememberMe_CheckedChanged);
            // 
            // tbPassword
            // 
            this.tbPassword.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPassword.Hint = "Enter Password";
            this.tbPassword.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbPassword.Location = new System.Drawing.Point(80, 35);
            this.tbPassword.Margin = new System.Windows.Forms.Padding(6);
            this.tbPassword.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbPassword.MaxLength = 254;
            this.tbPassword.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Padding = new System.Windows.Forms.Padding(6);
            this.tbPassword.PasswordChar = '●';
            this.tbPassword.PreventDing = true;
            this.tbPassword.ReadOnly = false;
            this.tbPassword.Size = new System.Drawing.Size(119, 24);
            this.tbPassword.TabIndex = 2;
            this.tbPassword.Tag = "HINT_PASSWORD";
            this.tbPassword.Text = "1234";
            this.tbPassword.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbPassword.EnterKey += new System.EventHandler(this.tbPassword_EnterKey);
            // 
            // lbPassword
            // 
            this.lbPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbPassword.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPassword.ForeColor = System.Drawing.Color.White;
            this.lbPassword.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbPassword.Highlighted = false;
            this.lbPassword.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbPassword.HotTracked = false;
            this.lbPassword.Location = new System.Drawing.Point(3, 38);
            this.lbPassword.Margin = new System.Windows.Forms.Padding(4);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(74, 19);
            this.lbPassword.TabIndex = 5;
            this.lbPassword.Tag = "LB_PASSWORD";
            this.lbPassword.Text = "Password:";
            // 
            // lbUsername
            // 
            this.lbUsername.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbUsername.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbUsername.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUsername.ForeColor = System.Drawing.Color.White;
            this.lbUsername.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbUsername.Highlighted = false;
            this.lbUsername.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbUsername.HotTracked = false;
            this.lbUsername.Location = new System.Drawing.Point(3, 3);
            this.lbUsername.Margin = new System.Windows.Forms.Padding(4);
            this.lbUsername.Name = "lbUsername";
            this.lbUsername.Size = new System.Drawing.Size(74, 19);
            this.lbUsername.TabIndex = 6;
            this.lbUsername.Tag = "LB_USERNAME";
            this.lbUsername.Text = "Name:";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.BtnPlayback);
            this.panelButtons.Controls.Add(this.BtnSetup);
            this.panelButtons.Controls.Add(this.BtnLogin);
            this.panelButtons.Controls.Add(this.BtnLogoff);
            this.panelButtons.Location = new System.Drawing.Point(0, 131);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(202, 86);
            this.panelButtons.TabIndex = 26;
            // 
            // BtnPlayback
            // 
            this.BtnPlayback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnPlayback.CustomInt1 = 0;
            this.BtnPlayback.CustomInt2 = 0;
            this.BtnPlayback.CustomInt3 = 0;
            this.BtnPlayback.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPlayback.FontUseCustom = false;
            this.BtnPlayback.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnPlayback.Location = new System.Drawing.Point(9, 45);
            this.BtnPlayback.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPlayback.Name = "BtnPlayback";
            this.BtnPlayback.Size = new System.Drawing.Size(90, 38);
            this.BtnPlayback.TabIndex = 8;
            this.BtnPlayback.Tag = "BTN_PLAYBACK";
            this.BtnPlayback.Text = "Playback";
            this.BtnPlayback.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnPlayback.Visible = false;
            this.BtnPlayback.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnPlayback_ButtonClick);
            // 
            // BtnSetup
            // 
            this.BtnSetup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnSetup.CustomInt1 = 0;
            this.BtnSetup.CustomInt2 = 0;
            this.BtnSetup.CustomInt3 = 0;
            this.BtnSetup.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSetup.FontUseCustom = false;
            this.BtnSetup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnSetup.Location = new System.Drawing.Point(9, 0);
            this.BtnSetup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnSetup.Name = "BtnSetup";
            this.BtnSetup.Size = new System.Drawing.Size(90, 38);
            this.BtnSetup.TabIndex = 5;
            this.BtnSetup.Tag = "BTN_SETUP";
            this.BtnSetup.Text = "Setup...";
            this.BtnSetup.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnSetup.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnSetup_ButtonClick);
            // 
            // BtnLogin
            // 
            this.BtnLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnLogin.CustomInt1 = 0;
            this.BtnLogin.CustomInt2 = 0;
            this.BtnLogin.CustomInt3 = 0;
            this.BtnLogin.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnLogin.FontUseCustom = false;
            this.BtnLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnLogin.Location = new System.Drawing.Point(111, 0);
            this.BtnLogin.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnLogin.Name = "BtnLogin";
            this.BtnLogin.Size = new System.Drawing.Size(91, 38);
            this.BtnLogin.TabIndex = 6;
            this.BtnLogin.Tag = "";
            this.BtnLogin.Text = "Login";
            this.BtnLogin.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnLogin.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnLogin_ButtonClick);
            // 
            // BtnLogoff
            // 
            this.BtnLogoff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnLogoff.CustomInt1 = 0;
            this.BtnLogoff.CustomInt2 = 0;
            this.BtnLogoff.CustomInt3 = 0;
            this.BtnLogoff.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnLogoff.FontUseCustom = false;
            this.BtnLogoff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnLogoff.Location = new System.Drawing.Point(111, 0);
            this.BtnLogoff.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnLogoff.Name = "BtnLogoff";
            this.BtnLogoff.Size = new System.Drawing.Size(91, 38);
            this.BtnLogoff.TabIndex = 7;
            this.BtnLogoff.Tag = "";
            this.BtnLogoff.Text = "Logoff";
            this.BtnLogoff.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnLogoff.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnLogoff_ButtonClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ServerSmall.ico");
            this.imageList1.Images.SetKeyName(1, "GroupSmall.ico");
            // 
            // lbCmdLineServerName
            // 
            this.lbCmdLineServerName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCmdLineServerName.ForeColor = System.Drawing.Color.White;
            this.lbCmdLineServerName.Location = new System.Drawing.Point(80, 6);
            this.lbCmdLineServerName.Name = "lbCmdLineServerName";
            this.lbCmdLineServerName.Size = new System.Drawing.Size(119, 16);
            this.lbCmdLineServerName.TabIndex = 27;
            this.lbCmdLineServerName.Tag = "";
            this.lbCmdLineServerName.Text = "Server1";
            this.lbCmdLineServerName.Visible = false;
            // 
            // panelTop
            // 
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Margin = new System.Windows.Forms.Padding(2);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(3, 36);
            this.panelTop.TabIndex = 28;
            // 
            // cbServer
            // 
            this.cbServer.AllString = "All";
            this.cbServer.CheckBoxMode = false;
            this.cbServer.CheckBoxModeRaiseEvent = false;
            this.cbServer.CheckBoxShowAll = false;
            this.cbServer.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbServer.ForeColor = System.Drawing.Color.White;
            this.cbServer.Highlighted = false;
            this.cbServer.ImageList = null;
            this.cbServer.Location = new System.Drawing.Point(80, 3);
            this.cbServer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbServer.Name = "cbServer";
            this.cbServer.NoneString = "None";
            this.cbServer.SelectedIndex = -1;
            this.cbServer.Size = new System.Drawing.Size(120, 24);
            this.cbServer.TabIndex = 0;
            this.cbServer.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbServer.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.cbServer_SelectedIndexChanged_1);
            // 
            // MainPanelConnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.lbCmdLineServerName);
            this.Controls.Add(this.cbServer);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.LbServer);
            this.Controls.Add(this.panelNamePass);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MainPanelConnect";
            this.Size = new System.Drawing.Size(202, 371);
            this.Load += new System.EventHandler(this.MainPanelConnect_Load);
            this.panelNamePass.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LbServer;
        private GalraRo.VstTextBoxV01 tbUsername;
        private GalraRo.VstTextBoxV01 tbPassword;
        private GalraRo.VstButtonV04 BtnLogin;
        private GalraRo.VstButtonV04 BtnSetup;
        private GalraRo.VstCheckBoxV01 checkRememberMe;
        private GalraRo.VstButtonV04 BtnLogoff;
        private System.Windows.Forms.Panel panelNamePass;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.ImageList imageList1;
        private GalraRo.VstLabelV02 lbPassword;
        private GalraRo.VstLabelV02 lbUsername;
        private GalraRo.VstTextBoxV01 tbFakePassword;
        private GalraRo.VstComboBoxV03 cbServer;
        private System.Windows.Forms.Label lbCmdLineServerName;
        private GalraRo.VstButtonV04 BtnPlayback;
        private System.Windows.Forms.Panel panelTop;
    }
}
