namespace DialogInterface
{
    partial class EmailSettingsDlg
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.groupScreenshot = new GalraRo.VstGroupBoxV01();
            this.SliderCompression = new GalraRo.VstSliderV01();
            this.comboResolution = new GalraRo.VstComboBoxV03();
            this.CheckIncludeBoxes = new GalraRo.VstCheckBoxV01();
            this.lbCompression = new GalraRo.VstLabelV02(this.components);
            this.lbResolution = new GalraRo.VstLabelV02(this.components);
            this.groupOptions = new GalraRo.VstGroupBoxV01();
            this.tbSendToCC = new GalraRo.VstTextBoxV01();
            this.lbSendToCC = new GalraRo.VstLabelV02(this.components);
            this.tbSmtpServer = new GalraRo.VstTextBoxV01();
            this.tbSendFrom = new GalraRo.VstTextBoxV01();
            this.tbPassword = new GalraRo.VstTextBoxV01();
            this.tbSendTo = new GalraRo.VstTextBoxV01();
            this.tbUsername = new GalraRo.VstTextBoxV01();
            this.tbSmtpPort = new GalraRo.VstTextBoxV01();
            this.CheckSSL = new GalraRo.VstCheckBoxV01();
            this.lbPassword = new GalraRo.VstLabelV02(this.components);
            this.lbUsername = new GalraRo.VstLabelV02(this.components);
            this.lbSmtpPort = new GalraRo.VstLabelV02(this.components);
            this.lbSendFrom = new GalraRo.VstLabelV02(this.components);
            this.lbSmtpServer = new GalraRo.VstLabelV02(this.components);
            this.lbSendTo = new GalraRo.VstLabelV02(this.components);
            this.CheckEnableEmailNotifications = new GalraRo.VstCheckBoxV01();
            this.BtnTest = new GalraRo.VstButtonV04();
            this.groupTestEmail = new GalraRo.VstGroupBoxV01();
            this.lbTestResult = new GalraRo.VstLabelV02(this.components);
            this.CheckAuthentication = new GalraRo.VstCheckBoxV01();
            this.groupScreenshot.SuspendLayout();
            this.groupOptions.SuspendLayout();
            this.groupTestEmail.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnAccept.CustomInt1 = 0;
            this.BtnAccept.CustomInt2 = 0;
            this.BtnAccept.CustomInt3 = 0;
            this.BtnAccept.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAccept.FontUseCustom = false;
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnAccept.Location = new System.Drawing.Point(455, 311);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 3;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnCancel.CustomInt1 = 0;
            this.BtnCancel.CustomInt2 = 0;
            this.BtnCancel.CustomInt3 = 0;
            this.BtnCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.FontUseCustom = false;
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnCancel.Location = new System.Drawing.Point(550, 311);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // groupScreenshot
            // 
            this.groupScreenshot.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.groupScreenshot.CheckBoxMode = true;
            this.groupScreenshot.Checked = false;
            this.groupScreenshot.Controls.Add(this.SliderCompression);
            this.groupScreenshot.Controls.Add(this.comboResolution);
            this.groupScreenshot.Controls.Add(this.CheckIncludeBoxes);
            this.groupScreenshot.Controls.Add(this.lbCompression);
            this.groupScreenshot.Controls.Add(this.lbResolution);
            this.groupScreenshot.ForeColor = System.Drawing.Color.White;
            this.groupScreenshot.Location = new System.Drawing.Point(348, 27);
            this.groupScreenshot.Name = "groupScreenshot";
            this.groupScreenshot.RadioButtonMode = false;
            this.groupScreenshot.Size = new System.Drawing.Size(298, 160);
            this.groupScreenshot.TabIndex = 1;
            this.groupScreenshot.TabStop = false;
            this.groupScreenshot.Tag = "LB_INCLUDE_SCREENSHOT";
            this.groupScreenshot.Text = "Include Screenshot";
            this.groupScreenshot.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupScreenshot.CheckedChanged += new GalraRo.VstGroupBoxV01.CheckedChangedHandler(this.groupScreenshot_CheckedChanged);
            // 
            // SliderCompression
            // 
            this.SliderCompression.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.SliderCompression.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SliderCompression.Location = new System.Drawing.Point(121, 100);
            this.SliderCompression.MaximumSize = new System.Drawing.Size(9999, 9999);
            this.SliderCompression.Minimum = 1;
            this.SliderCompression.MinimumSize = new System.Drawing.Size(18, 28);
            this.SliderCompression.Name = "SliderCompression";
            this.SliderCompression.ShowCaption = true;
            this.SliderCompression.ShowCaptionPercentSign = true;
            this.SliderCompression.Size = new System.Drawing.Size(143, 53);
            this.SliderCompression.TabIndex = 2;
            this.SliderCompression.TickMode = true;
            this.SliderCompression.Value = 22;
            // 
            // comboResolution
            // 
            this.comboResolution.AllString = "All";
            this.comboResolution.CheckBoxMode = false;
            this.comboResolution.CheckBoxModeRaiseEvent = false;
            this.comboResolution.CheckBoxShowAll = false;
            this.comboResolution.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboResolution.ForeColor = System.Drawing.Color.White;
            this.comboResolution.Highlighted = false;
            this.comboResolution.ImageList = null;
            this.comboResolution.Location = new System.Drawing.Point(121, 64);
            this.comboResolution.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboResolution.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboResolution.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboResolution.Name = "comboResolution";
            this.comboResolution.NoneString = "None";
            this.comboResolution.SelectedIndex = -1;
            this.comboResolution.Size = new System.Drawing.Size(143, 24);
            this.comboResolution.TabIndex = 1;
            this.comboResolution.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // CheckIncludeBoxes
            // 
            this.CheckIncludeBoxes.Alignment = 0;
            this.CheckIncludeBoxes.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.CheckIncludeBoxes.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.CheckIncludeBoxes.Checked = true;
            this.CheckIncludeBoxes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckIncludeBoxes.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckIncludeBoxes.Highlighted = false;
            this.CheckIncludeBoxes.Location = new System.Drawing.Point(22, 31);
            this.CheckIncludeBoxes.MaximumSize = new System.Drawing.Size(9999, 22);
            this.CheckIncludeBoxes.MinimumSize = new System.Drawing.Size(11, 22);
            this.CheckIncludeBoxes.Name = "CheckIncludeBoxes";
            this.CheckIncludeBoxes.RadioButtonMode = false;
            this.CheckIncludeBoxes.Size = new System.Drawing.Size(270, 22);
            this.CheckIncludeBoxes.TabIndex = 0;
            this.CheckIncludeBoxes.Tag = "LB_DETECTION_BOXES";
            this.CheckIncludeBoxes.Text = "Include Detection Boxes";
            this.CheckIncludeBoxes.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.CheckIncludeBoxes_CheckedChanged);
            // 
            // lbCompression
            // 
            this.lbCompression.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbCompression.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbCompression.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCompression.ForeColor = System.Drawing.Color.White;
            this.lbCompression.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbCompression.Highlighted = false;
            this.lbCompression.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbCompression.HotTracked = false;
            this.lbCompression.Location = new System.Drawing.Point(19, 103);
            this.lbCompression.Margin = new System.Windows.Forms.Padding(4);
            this.lbCompression.Name = "lbCompression";
            this.lbCompression.Size = new System.Drawing.Size(101, 22);
            this.lbCompression.TabIndex = 17;
            this.lbCompression.Tag = "LB_COMPRESSION";
            this.lbCompression.Text = "Quality:";
            // 
            // lbResolution
            // 
            this.lbResolution.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbResolution.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbResolution.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbResolution.ForeColor = System.Drawing.Color.White;
            this.lbResolution.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbResolution.Highlighted = false;
            this.lbResolution.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbResolution.HotTracked = false;
            this.lbResolution.Location = new System.Drawing.Point(19, 68);
            this.lbResolution.Margin = new System.Windows.Forms.Padding(4);
            this.lbResolution.Name = "lbResolution";
            this.lbResolution.Size = new System.Drawing.Size(101, 22);
            this.lbResolution.TabIndex = 14;
            this.lbResolution.Tag = "LB_RESOLUTION";
            this.lbResolution.Text = "Resolution:";
            // 
            // groupOptions
            // 
            this.groupOptions.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.groupOptions.CheckBoxMode = false;
            this.groupOptions.Checked = false;
            this.groupOptions.Controls.Add(this.CheckAuthentication);
            this.groupOptions.Controls.Add(this.tbSendToCC);
            this.groupOptions.Controls.Add(this.lbSendToCC);
            this.groupOptions.Controls.Add(this.tbSmtpServer);
            this.groupOptions.Controls.Add(this.tbSendFrom);
            this.groupOptions.Controls.Add(this.tbPassword);
            this.groupOptions.Controls.Add(this.tbSendTo);
            this.groupOptions.Controls.Add(this.tbUsername);
            this.groupOptions.Controls.Add(this.tbSmtpPort);
            this.groupOptions.Controls.Add(this.CheckSSL);
            this.groupOptions.Controls.Add(this.lbPassword);
            this.groupOptions.Controls.Add(this.lbUsername);
            this.groupOptions.Controls.Add(this.lbSmtpPort);
            this.groupOptions.Controls.Add(this.lbSendFrom);
            this.groupOptions.Controls.Add(this.lbSmtpServer);
            this.groupOptions.Controls.Add(this.lbSendTo);
            this.groupOptions.ForeColor = System.Drawing.Color.White;
            this.groupOptions.Location = new System.Drawing.Point(0, 27);
            this.groupOptions.Name = "groupOptions";
            this.groupOptions.RadioButtonMode = false;
            this.groupOptions.Size = new System.Drawing.Size(337, 321);
            this.groupOptions.TabIndex = 0;
            this.groupOptions.TabStop = false;
            this.groupOptions.Tag = "LB_EMAIL_OPTIONS";
            this.groupOptions.Text = "Email Options";
            this.groupOptions.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // tbSendToCC
            // 
            this.tbSendToCC.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbSendToCC.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbSendToCC.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSendToCC.LabelModeBackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.tbSendToCC.Location = new System.Drawing.Point(121, 170);
            this.tbSendToCC.Margin = new System.Windows.Forms.Padding(6);
            this.tbSendToCC.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbSendToCC.MaxLength = 254;
            this.tbSendToCC.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbSendToCC.Name = "tbSendToCC";
            this.tbSendToCC.Padding = new System.Windows.Forms.Padding(6);
            this.tbSendToCC.PasswordChar = '\0';
            this.tbSendToCC.ReadOnly = false;
            this.tbSendToCC.Size = new System.Drawing.Size(202, 23);
            this.tbSendToCC.TabIndex = 4;
            this.tbSendToCC.Text = "recipient@mail.com";
            this.tbSendToCC.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // lbSendToCC
            // 
            this.lbSendToCC.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbSendToCC.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbSendToCC.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSendToCC.ForeColor = System.Drawing.Color.White;
            this.lbSendToCC.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbSendToCC.Highlighted = false;
            this.lbSendToCC.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbSendToCC.HotTracked = false;
            this.lbSendToCC.Location = new System.Drawing.Point(19, 173);
            this.lbSendToCC.Margin = new System.Windows.Forms.Padding(4);
            this.lbSendToCC.Name = "lbSendToCC";
            this.lbSendToCC.Size = new System.Drawing.Size(101, 22);
            this.lbSendToCC.TabIndex = 24;
            this.lbSendToCC.Tag = "LB_SEND_TO_CC";
            this.lbSendToCC.Text = "CC:";
            // 
            // tbSmtpServer
            // 
            this.tbSmtpServer.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbSmtpServer.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbSmtpServer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSmtpServer.LabelModeBackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.tbSmtpServer.Location = new System.Drawing.Point(121, 30);
            this.tbSmtpServer.Margin = new System.Windows.Forms.Padding(6);
            this.tbSmtpServer.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbSmtpServer.MaxLength = 254;
            this.tbSmtpServer.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbSmtpServer.Name = "tbSmtpServer";
            this.tbSmtpServer.Padding = new System.Windows.Forms.Padding(6);
            this.tbSmtpServer.PasswordChar = '\0';
            this.tbSmtpServer.ReadOnly = false;
            this.tbSmtpServer.Size = new System.Drawing.Size(202, 23);
            this.tbSmtpServer.TabIndex = 0;
            this.tbSmtpServer.Text = "smtp.server.com";
            this.tbSmtpServer.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // tbSendFrom
            // 
            this.tbSendFrom.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbSendFrom.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbSendFrom.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSendFrom.LabelModeBackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.tbSendFrom.Location = new System.Drawing.Point(121, 100);
            this.tbSendFrom.Margin = new System.Windows.Forms.Padding(6);
            this.tbSendFrom.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbSendFrom.MaxLength = 254;
            this.tbSendFrom.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbSendFrom.Name = "tbSendFrom";
            this.tbSendFrom.Padding = new System.Windows.Forms.Padding(6);
            this.tbSendFrom.PasswordChar = '\0';
            this.tbSendFrom.ReadOnly = false;
            this.tbSendFrom.Size = new System.Drawing.Size(202, 23);
            this.tbSendFrom.TabIndex = 2;
            this.tbSendFrom.Text = "sender@mail.example";
            this.tbSendFrom.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // tbPassword
            // 
            this.tbPassword.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPassword.LabelModeBackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.tbPassword.Location = new System.Drawing.Point(121, 281);
            this.tbPassword.Margin = new System.Windows.Forms.Padding(6);
            this.tbPassword.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbPassword.MaxLength = 254;
            this.tbPassword.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Padding = new System.Windows.Forms.Padding(6);
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.ReadOnly = false;
            this.tbPassword.Size = new System.Drawing.Size(202, 23);
            this.tbPassword.TabIndex = 7;
            this.tbPassword.Text = "1111";
            this.tbPassword.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // tbSendTo
            // 
            this.tbSendTo.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbSendTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbSendTo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSendTo.LabelModeBackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.tbSendTo.Location = new System.Drawing.Point(121, 135);
            this.tbSendTo.Margin = new System.Windows.Forms.Padding(6);
            this.tbSendTo.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbSendTo.MaxLength = 254;
            this.tbSendTo.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbSendTo.Name = "tbSendTo";
            this.tbSendTo.Padding = new System.Windows.Forms.Padding(6);
            this.tbSendTo.PasswordChar = '\0';
            this.tbSendTo.ReadOnly = false;
            this.tbSendTo.Size = new System.Drawing.Size(202, 23);
            this.tbSendTo.TabIndex = 3;
            this.tbSendTo.Text = "recipient@mail.com";
            this.tbSendTo.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbSendTo.Load += new System.EventHandler(this.tbSendTo_Load);
            // 
            // tbUsername
            // 
            this.tbUsername.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbUsername.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbUsername.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbUsername.LabelModeBackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.tbUsername.Location = new System.Drawing.Point(121, 246);
            this.tbUsername.Margin = new System.Windows.Forms.Padding(6);
            this.tbUsername.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbUsername.MaxLength = 254;
            this.tbUsername.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Padding = new System.Windows.Forms.Padding(6);
            this.tbUsername.PasswordChar = '\0';
            this.tbUsername.ReadOnly = false;
            this.tbUsername.Size = new System.Drawing.Size(202, 23);
            this.tbUsername.TabIndex = 6;
            this.tbUsername.Text = "username";
            this.tbUsername.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // tbSmtpPort
            // 
            this.tbSmtpPort.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbSmtpPort.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbSmtpPort.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSmtpPort.LabelModeBackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.tbSmtpPort.Location = new System.Drawing.Point(121, 65);
            this.tbSmtpPort.Margin = new System.Windows.Forms.Padding(6);
            this.tbSmtpPort.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbSmtpPort.MaxLength = 5;
            this.tbSmtpPort.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbSmtpPort.Name = "tbSmtpPort";
            this.tbSmtpPort.NumericOnly = true;
            this.tbSmtpPort.Padding = new System.Windows.Forms.Padding(6);
            this.tbSmtpPort.PasswordChar = '\0';
            this.tbSmtpPort.ReadOnly = false;
            this.tbSmtpPort.Size = new System.Drawing.Size(66, 23);
            this.tbSmtpPort.TabIndex = 1;
            this.tbSmtpPort.Text = "25";
            this.tbSmtpPort.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // CheckSSL
            // 
            this.CheckSSL.Alignment = 0;
            this.CheckSSL.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.CheckSSL.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.CheckSSL.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckSSL.Highlighted = false;
            this.CheckSSL.Location = new System.Drawing.Point(207, 212);
            this.CheckSSL.MaximumSize = new System.Drawing.Size(9999, 22);
            this.CheckSSL.MinimumSize = new System.Drawing.Size(11, 22);
            this.CheckSSL.Name = "CheckSSL";
            this.CheckSSL.RadioButtonMode = false;
            this.CheckSSL.Size = new System.Drawing.Size(116, 22);
            this.CheckSSL.TabIndex = 5;
            this.CheckSSL.Tag = "LB_USE_SSL";
            this.CheckSSL.Text = "Secure (SSL)";
            this.CheckSSL.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.CheckSSL_CheckedChanged);
            // 
            // lbPassword
            // 
            this.lbPassword.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbPassword.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPassword.ForeColor = System.Drawing.Color.White;
            this.lbPassword.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbPassword.Highlighted = false;
            this.lbPassword.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbPassword.HotTracked = false;
            this.lbPassword.Location = new System.Drawing.Point(21, 284);
            this.lbPassword.Margin = new System.Windows.Forms.Padding(4);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(97, 22);
            this.lbPassword.TabIndex = 22;
            this.lbPassword.Tag = "LB_PASSWORD";
            this.lbPassword.Text = "Password:";
            // 
            // lbUsername
            // 
            this.lbUsername.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbUsername.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbUsername.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUsername.ForeColor = System.Drawing.Color.White;
            this.lbUsername.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbUsername.Highlighted = false;
            this.lbUsername.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbUsername.HotTracked = false;
            this.lbUsername.Location = new System.Drawing.Point(21, 249);
            this.lbUsername.Margin = new System.Windows.Forms.Padding(4);
            this.lbUsername.Name = "lbUsername";
            this.lbUsername.Size = new System.Drawing.Size(96, 22);
            this.lbUsername.TabIndex = 21;
            this.lbUsername.Tag = "LB_USERNAME";
            this.lbUsername.Text = "Username:";
            // 
            // lbSmtpPort
            // 
            this.lbSmtpPort.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbSmtpPort.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbSmtpPort.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSmtpPort.ForeColor = System.Drawing.Color.White;
            this.lbSmtpPort.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbSmtpPort.Highlighted = false;
            this.lbSmtpPort.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbSmtpPort.HotTracked = false;
            this.lbSmtpPort.Location = new System.Drawing.Point(19, 68);
            this.lbSmtpPort.Margin = new System.Windows.Forms.Padding(4);
            this.lbSmtpPort.Name = "lbSmtpPort";
            this.lbSmtpPort.Size = new System.Drawing.Size(101, 16);
            this.lbSmtpPort.TabIndex = 15;
            this.lbSmtpPort.Tag = "LB_SMTP_PORT";
            this.lbSmtpPort.Text = "SMTP Port:";
            // 
            // lbSendFrom
            // 
            this.lbSendFrom.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbSendFrom.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbSendFrom.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSendFrom.ForeColor = System.Drawing.Color.White;
            this.lbSendFrom.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbSendFrom.Highlighted = false;
            this.lbSendFrom.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbSendFrom.HotTracked = false;
            this.lbSendFrom.Location = new System.Drawing.Point(19, 103);
            this.lbSendFrom.Margin = new System.Windows.Forms.Padding(4);
            this.lbSendFrom.Name = "lbSendFrom";
            this.lbSendFrom.Size = new System.Drawing.Size(101, 22);
            this.lbSendFrom.TabIndex = 17;
            this.lbSendFrom.Tag = "LB_SEND_FROM";
            this.lbSendFrom.Text = "From:";
            // 
            // lbSmtpServer
            // 
            this.lbSmtpServer.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbSmtpServer.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbSmtpServer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSmtpServer.ForeColor = System.Drawing.Color.White;
            this.lbSmtpServer.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbSmtpServer.Highlighted = false;
            this.lbSmtpServer.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbSmtpServer.HotTracked = false;
            this.lbSmtpServer.Location = new System.Drawing.Point(19, 33);
            this.lbSmtpServer.Margin = new System.Windows.Forms.Padding(4);
            this.lbSmtpServer.Name = "lbSmtpServer";
            this.lbSmtpServer.Size = new System.Drawing.Size(101, 22);
            this.lbSmtpServer.TabIndex = 10;
            this.lbSmtpServer.Tag = "LB_SMTP_SERVER";
            this.lbSmtpServer.Text = "SMTP Server:";
            // 
            // lbSendTo
            // 
            this.lbSendTo.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbSendTo.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbSendTo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSendTo.ForeColor = System.Drawing.Color.White;
            this.lbSendTo.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbSendTo.Highlighted = false;
            this.lbSendTo.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbSendTo.HotTracked = false;
            this.lbSendTo.Location = new System.Drawing.Point(19, 138);
            this.lbSendTo.Margin = new System.Windows.Forms.Padding(4);
            this.lbSendTo.Name = "lbSendTo";
            this.lbSendTo.Size = new System.Drawing.Size(101, 22);
            this.lbSendTo.TabIndex = 14;
            this.lbSendTo.Tag = "LB_SEND_TO";
            this.lbSendTo.Text = "To:";
            // 
            // CheckEnableEmailNotifications
            // 
            this.CheckEnableEmailNotifications.Alignment = 0;
            this.CheckEnableEmailNotifications.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.CheckEnableEmailNotifications.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.CheckEnableEmailNotifications.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckEnableEmailNotifications.Highlighted = false;
            this.CheckEnableEmailNotifications.Location = new System.Drawing.Point(0, 0);
            this.CheckEnableEmailNotifications.MaximumSize = new System.Drawing.Size(9999, 22);
            this.CheckEnableEmailNotifications.MinimumSize = new System.Drawing.Size(11, 22);
            this.CheckEnableEmailNotifications.Name = "CheckEnableEmailNotifications";
            this.CheckEnableEmailNotifications.RadioButtonMode = false;
            this.CheckEnableEmailNotifications.Size = new System.Drawing.Size(386, 22);
            this.CheckEnableEmailNotifications.TabIndex = 5;
            this.CheckEnableEmailNotifications.Tag = "LB_ENABLE_EMAIL";
            this.CheckEnableEmailNotifications.Text = "Enable Email Notifications";
            this.CheckEnableEmailNotifications.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.CheckEnableEmailNotifications_CheckedChanged);
            // 
            // BtnTest
            // 
            this.BtnTest.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnTest.CustomInt1 = 0;
            this.BtnTest.CustomInt2 = 0;
            this.BtnTest.CustomInt3 = 0;
            this.BtnTest.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnTest.FontUseCustom = false;
            this.BtnTest.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnTest.Location = new System.Drawing.Point(22, 40);
            this.BtnTest.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnTest.Name = "BtnTest";
            this.BtnTest.Size = new System.Drawing.Size(90, 38);
            this.BtnTest.TabIndex = 0;
            this.BtnTest.Tag = "BTN_TEST_EMAIL";
            this.BtnTest.Text = "Test";
            this.BtnTest.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular);
            this.BtnTest.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnTest_ButtonClick);
            // 
            // groupTestEmail
            // 
            this.groupTestEmail.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.groupTestEmail.CheckBoxMode = false;
            this.groupTestEmail.Checked = false;
            this.groupTestEmail.Controls.Add(this.lbTestResult);
            this.groupTestEmail.Controls.Add(this.BtnTest);
            this.groupTestEmail.ForeColor = System.Drawing.Color.White;
            this.groupTestEmail.Location = new System.Drawing.Point(348, 198);
            this.groupTestEmail.Name = "groupTestEmail";
            this.groupTestEmail.RadioButtonMode = false;
            this.groupTestEmail.Size = new System.Drawing.Size(298, 98);
            this.groupTestEmail.TabIndex = 2;
            this.groupTestEmail.TabStop = false;
            this.groupTestEmail.Tag = "LB_SEND_TEST_EMAIL";
            this.groupTestEmail.Text = "Send Test Email";
            this.groupTestEmail.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lbTestResult
            // 
            this.lbTestResult.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbTestResult.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbTestResult.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTestResult.ForeColor = System.Drawing.Color.White;
            this.lbTestResult.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbTestResult.Highlighted = false;
            this.lbTestResult.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbTestResult.HotTracked = false;
            this.lbTestResult.Location = new System.Drawing.Point(119, 18);
            this.lbTestResult.Margin = new System.Windows.Forms.Padding(4);
            this.lbTestResult.Name = "lbTestResult";
            this.lbTestResult.Size = new System.Drawing.Size(160, 76);
            this.lbTestResult.TabIndex = 58;
            this.lbTestResult.Tag = "";
            this.lbTestResult.Text = "Sending, please wait...";
            this.lbTestResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbTestResult.WordWrap = true;
            // 
            // CheckAuthentication
            // 
            this.CheckAuthentication.Alignment = 0;
            this.CheckAuthentication.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.CheckAuthentication.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.CheckAuthentication.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckAuthentication.Highlighted = false;
            this.CheckAuthentication.Location = new System.Drawing.Point(22, 212);
            this.CheckAuthentication.MaximumSize = new System.Drawing.Size(9999, 22);
            this.CheckAuthentication.MinimumSize = new System.Drawing.Size(11, 22);
            this.CheckAuthentication.Name = "CheckAuthentication";
            this.CheckAuthentication.RadioButtonMode = false;
            this.CheckAuthentication.Size = new System.Drawing.Size(179, 22);
            this.CheckAuthentication.TabIndex = 25;
            this.CheckAuthentication.Tag = "LB_USE_AUTHENTICATION";
            this.CheckAuthentication.Text = "Use Authentification";
            this.CheckAuthentication.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.CheckAuthentication_CheckedChanged);
            // 
            // EmailSettingsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.Controls.Add(this.groupTestEmail);
            this.Controls.Add(this.CheckEnableEmailNotifications);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.groupScreenshot);
            this.Controls.Add(this.groupOptions);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "EmailSettingsDlg";
            this.Size = new System.Drawing.Size(657, 360);
            this.Load += new System.EventHandler(this.EmailSettingsDlg_Load);
            this.groupScreenshot.ResumeLayout(false);
            this.groupScreenshot.PerformLayout();
            this.groupOptions.ResumeLayout(false);
            this.groupOptions.PerformLayout();
            this.groupTestEmail.ResumeLayout(false);
            this.groupTestEmail.PerformLayout();
            this.ResumeLayout(false);
        }

        private GalraRo.VstGroupBoxV01 groupOptions;
        private GalraRo.VstLabelV02 lbSmtpPort;
        private GalraRo.VstTextBoxV01 tbSmtpServer;
        private GalraRo.VstTextBoxV01 tbSendTo;
        private GalraRo.VstTextBoxV01 tbSmtpPort;
        private GalraRo.VstLabelV02 lbSendTo;
        private GalraRo.VstLabelV02 lbSmtpServer;
        private GalraRo.VstTextBoxV01 tbSendFrom;
        private GalraRo.VstLabelV02 lbSendFrom;
        private GalraRo.VstGroupBoxV01 groupScreenshot;
        private GalraRo.VstLabelV02 lbCompression;
        private GalraRo.VstLabelV02 lbResolution;
        private GalraRo.VstCheckBoxV01 CheckIncludeBoxes;
        private GalraRo.VstComboBoxV03 comboResolution;
        private GalraRo.VstSliderV01 SliderCompression;
        private GalraRo.VstButtonV04 BtnAccept;
        private GalraRo.VstButtonV04 BtnCancel;
        private GalraRo.VstCheckBoxV01 CheckEnableEmailNotifications;
        private GalraRo.VstCheckBoxV01 CheckSSL;
        private GalraRo.VstTextBoxV01 tbPassword;
        private GalraRo.VstTextBoxV01 tbUsername;
        private GalraRo.VstLabelV02 lbPassword;
        private GalraRo.VstLabelV02 lbUsername;
        private GalraRo.VstButtonV04 BtnTest;
        private GalraRo.VstGroupBoxV01 groupTestEmail;
        private GalraRo.VstLabelV02 lbTestResult;
        private GalraRo.VstTextBoxV01 tbSendToCC;
        private GalraRo.VstLabelV02 lbSendToCC;
        private GalraRo.VstCheckBoxV01 CheckAuthentication;
    }
}
