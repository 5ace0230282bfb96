namespace ClientInterface
{
    partial class NotificationSetupDlg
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
            this.groupServers = new GalraRo.VstGroupBoxV01();
            this.ListServers = new GalraRo.ConfigurableList();
            this.groupAbout = new GalraRo.VstGroupBoxV01();
            this.LbAboutDaysLeft = new System.Windows.Forms.Label();
            this.LbAboutRegistered = new System.Windows.Forms.Label();
            this.LbAboutCopyright = new System.Windows.Forms.Label();
            this.LbAboutVersion = new System.Windows.Forms.Label();
            this.LbAboutName = new System.Windows.Forms.Label();
            this.BtnCancel2 = new GalraRo.VstButtonV04();
            this.BtnAccept2 = new GalraRo.VstButtonV04();
            this.BtnAbout2 = new GalraRo.VstButtonV04();
            this.BtnServers2 = new GalraRo.VstButtonV04();
            this.BtnAlerts = new GalraRo.VstButtonV04();
            this.groupAudio = new GalraRo.VstGroupBoxV01();
            this.checkLoopAudio = new GalraRo.VstCheckBoxV01();
            this.BtnTestAudio = new GalraRo.VstButtonV04();
            this.cbAudio = new GalraRo.VstComboBoxV03();
            this.lbAudioDesc = new System.Windows.Forms.Label();
            this.groupPassword = new GalraRo.VstGroupBoxV01();
            this.tbConfirmPassword = new GalraRo.VstTextBoxV01();
            this.tbPassword = new GalraRo.VstTextBoxV01();
            this.lbConfirmPassword = new GalraRo.VstLabelV02(this.components);
            this.lbPassword = new GalraRo.VstLabelV02(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.BtnPassword2 = new GalraRo.VstButtonV04();
            this.groupCommLost = new GalraRo.VstGroupBoxV01();
            this.BtnEmailSettings = new GalraRo.VstButtonV04();
            this.comboAlertDelay = new GalraRo.VstComboBoxV03();
            this.checkEmailCommLost = new GalraRo.VstCheckBoxV01();
            this.lbCommLostDelay = new System.Windows.Forms.Label();
            this.groupIgnoredEvents = new GalraRo.VstGroupBoxV01();
            this.checkHideIgnoredEvents = new GalraRo.VstCheckBoxV01();
            this.groupImportExport = new GalraRo.VstGroupBoxV01();
            this.BtnExport = new GalraRo.VstButtonV04();
            this.BtnImport = new GalraRo.VstButtonV04();
            this.lbExportDesc = new GalraRo.VstLabelV02(this.components);
            this.lbImportDesc = new GalraRo.VstLabelV02(this.components);
            this.groupMicrophone = new GalraRo.VstGroupBoxV01();
            this.cbMicrophone = new GalraRo.VstComboBoxV03();
            this.label2 = new System.Windows.Forms.Label();
            this.groupIpSwitch = new GalraRo.VstGroupBoxV01();
            this.tbDefaultSubnetMask = new GalraRo.VstTextBoxV01();
            this.lbDefaultSubnetMask = new GalraRo.VstLabelV02(this.components);
            this.tbDefaultIPv4 = new GalraRo.VstTextBoxV01();
            this.lbDefaultIPv4 = new GalraRo.VstLabelV02(this.components);
            this.groupServers.SuspendLayout();
            this.groupAbout.SuspendLayout();
            this.groupAudio.SuspendLayout();
            this.groupPassword.SuspendLayout();
            this.groupCommLost.SuspendLayout();
            this.groupIgnoredEvents.SuspendLayout();
            this.groupImportExport.SuspendLayout();
            this.groupMicrophone.SuspendLayout();
            this.groupIpSwitch.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupServers
            // 
            this.groupServers.CheckBoxMode = false;
            this.groupServers.Checked = false;
            this.groupServers.Controls.Add(this.ListServers);
            this.groupServers.ForeColor = System.Drawing.Color.White;
            this.groupServers.Location = new System.Drawing.Point(5, 50);
            this.groupServers.Name = "groupServers";
            this.groupServers.RadioButtonMode = false;
            this.groupServers.Size = new System.Drawing.Size(393, 297);
            this.groupServers.TabIndex = 10;
            this.groupServers.TabStop = false;
            this.groupServers.Tag = "LB_SERVER_LIST";
            this.groupServers.Text = "Server List";
            this.groupServers.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // ListServers
            // 
            this.ListServers.AutoAdjustLastColWidth = false;
            this.ListServers.AutoHideScrollbar = false;
            this.ListServers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.ListServers.BtnAddAsIcon = false;
            this.ListServers.BtnAddVisible = true;
            this.ListServers.BtnCustom1Visible = false;
            this.ListServers.BtnCustom2Visible = false;
            this.ListServers.BtnDeleteAsIcon = false;
            this.ListServers.BtnDeleteVisible = true;
            this.ListServers.BtnHorizontalPadding = 16;
            this.ListServers.BtnModifyVisible = true;
            this.ListServers.BtnUpDownVisible = false;
            this.ListServers.BtnVerticalPadding = 2;
            this.ListServers.ComboBoxMode = false;
            this.ListServers.DoubleClickEditable = false;
            this.ListServers.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListServers.GridFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ListServers.Header = "Header";
            this.ListServers.HeaderVisible = true;
            this.ListServers.ImageList = null;
            this.ListServers.IndiceColAsIcon = false;
            this.ListServers.IndiceColVisible = true;
            this.ListServers.IndiceColWidth = 50;
            this.ListServers.IndiceHeader = "#";
            this.ListServers.Location = new System.Drawing.Point(25, 33);
            this.ListServers.LockedRows = 0;
            this.ListServers.Name = "ListServers";
            this.ListServers.Size = new System.Drawing.Size(350, 242);
            this.ListServers.TabIndex = 20;
            this.ListServers.TagBtnAdd = "BTN_ADD";
            this.ListServers.TagBtnCustom1 = "";
            this.ListServers.TagBtnCustom2 = "";
            this.ListServers.TagBtnDelete = "BTN_DELETE";
            this.ListServers.TagBtnModify = "BTN_MODIFY";
            this.ListServers.TextBtnAdd = "Add...";
            this.ListServers.TextBtnCustom1 = "Custom 1";
            this.ListServers.TextBtnCustom2 = "Custom 2";
            this.ListServers.TextBtnDelete = "Delete";
            this.ListServers.TextBtnModify = "Modify...";
            this.ListServers.UseSmallButtons = false;
            this.ListServers.ButtonAdd += new GarneNix.SimpleEventHandler(this.ListServers_ButtonAdd);
            this.ListServers.ButtonModify += new GarneNix.SimpleEventHandler(this.ListServers_ButtonModify);
            this.ListServers.ButtonDelete += new GarneNix.SimpleEventHandler(this.ListServers_ButtonDelete);
            // 
            // groupAbout
            // 
            this.groupAbout.CheckBoxMode = false;
            this.groupAbout.Checked = false;
            this.groupAbout.Controls.Add(this.LbAboutDaysLeft);
            this.groupAbout.Controls.Add(this.LbAboutRegistered);
            this.groupAbout.Controls.Add(this.LbAboutCopyright);
            this.groupAbout.Controls.Add(this.LbAboutVersion);
            this.groupAbout.Controls.Add(this.LbAboutName);
            this.groupAbout.ForeColor = System.Drawing.Color.White;
            this.groupAbout.Location = new System.Drawing.Point(837, 260);
            this.groupAbout.Name = "groupAbout";
            this.groupAbout.RadioButtonMode = false;
            this.groupAbout.Size = new System.Drawing.Size(393, 87);
            this.groupAbout.TabIndex = 13;
            this.groupAbout.TabStop = false;
            this.groupAbout.Tag = "LB_INFORMATIONS";
            this.groupAbout.Text = "Informations";
            this.groupAbout.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // LbAboutDaysLeft
            // 
            this.LbAboutDaysLeft.AutoSize = true;
            this.LbAboutDaysLeft.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.LbAboutDaysLeft.Location = new System.Drawing.Point(290, 68);
            this.LbAboutDaysLeft.Name = "LbAboutDaysLeft";
            this.LbAboutDaysLeft.Size = new System.Drawing.Size(79, 17);
            this.LbAboutDaysLeft.TabIndex = 4;
            this.LbAboutDaysLeft.Text = "17 Days Left";
            this.LbAboutDaysLeft.Visible = false;
            // 
            // LbAboutRegistered
            // 
            this.LbAboutRegistered.AutoSize = true;
            this.LbAboutRegistered.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.LbAboutRegistered.Location = new System.Drawing.Point(184, 52);
            this.LbAboutRegistered.Name = "LbAboutRegistered";
            this.LbAboutRegistered.Size = new System.Drawing.Size(191, 17);
            this.LbAboutRegistered.TabIndex = 3;
            this.LbAboutRegistered.Tag = "LB_BETA";
            this.LbAboutRegistered.Text = "BETA: System is NOT registered";
            this.LbAboutRegistered.Visible = false;
            // 
            // LbAboutCopyright
            // 
            this.LbAboutCopyright.AutoSize = true;
            this.LbAboutCopyright.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.LbAboutCopyright.Location = new System.Drawing.Point(25, 58);
            this.LbAboutCopyright.Name = "LbAboutCopyright";
            this.LbAboutCopyright.Size = new System.Drawing.Size(150, 17);
            this.LbAboutCopyright.TabIndex = 2;
            this.LbAboutCopyright.Text = "(c) GardeNex Networks";
            // 
            // LbAboutVersion
            // 
            this.LbAboutVersion.AutoSize = true;
            this.LbAboutVersion.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.LbAboutVersion.Location = new System.Drawing.Point(278, 33);
            this.LbAboutVersion.Name = "LbAboutVersion";
            this.LbAboutVersion.Size = new System.Drawing.Size(86, 17);
            this.LbAboutVersion.TabIndex = 1;
            this.LbAboutVersion.Tag = "";
            this.LbAboutVersion.Text = "Version: X.Y.Z";
            this.LbAboutVersion.Click += new System.EventHandler(this.LbAboutVersion_Click);
            // 
            // LbAboutName
            // 
            this.LbAboutName.AutoSize = true;
            this.LbAboutName.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.LbAboutName.Location = new System.Drawing.Point(25, 33);
            this.LbAboutName.Name = "LbAboutName";
            this.LbAboutName.Size = new System.Drawing.Size(131, 17);
            this.LbAboutName.TabIndex = 0;
            this.LbAboutName.Tag = "";
            this.LbAboutName.Text = "GardeNex OneTrack";
            // 
            // BtnCancel2
            // 
            this.BtnCancel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnCancel2.CustomInt1 = 0;
            this.BtnCancel2.CustomInt2 = 0;
            this.BtnCancel2.CustomInt3 = 0;
            this.BtnCancel2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel2.FontUseCustom = false;
            this.BtnCancel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCancel2.Location = new System.Drawing.Point(314, 362);
            this.BtnCancel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel2.Name = "BtnCancel2";
            this.BtnCancel2.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel2.TabIndex = 20;
            this.BtnCancel2.Tag = "BTN_CANCEL";
            this.BtnCancel2.Text = "Cancel";
            this.BtnCancel2.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnCancel2.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel2_ButtonClick);
            // 
            // BtnAccept2
            // 
            this.BtnAccept2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnAccept2.CustomInt1 = 0;
            this.BtnAccept2.CustomInt2 = 0;
            this.BtnAccept2.CustomInt3 = 0;
            this.BtnAccept2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAccept2.FontUseCustom = false;
            this.BtnAccept2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAccept2.Location = new System.Drawing.Point(217, 362);
            this.BtnAccept2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept2.Name = "BtnAccept2";
            this.BtnAccept2.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept2.TabIndex = 19;
            this.BtnAccept2.Tag = "BTN_ACCEPT";
            this.BtnAccept2.Text = "Accept";
            this.BtnAccept2.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAccept2.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept2_ButtonClick);
            // 
            // BtnAbout2
            // 
            this.BtnAbout2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnAbout2.CustomInt1 = 0;
            this.BtnAbout2.CustomInt2 = 0;
            this.BtnAbout2.CustomInt3 = 0;
            this.BtnAbout2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAbout2.FontUseCustom = false;
            this.BtnAbout2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAbout2.Location = new System.Drawing.Point(289, 2);
            this.BtnAbout2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAbout2.Name = "BtnAbout2";
            this.BtnAbout2.PushMode = true;
            this.BtnAbout2.Size = new System.Drawing.Size(90, 38);
            this.BtnAbout2.TabIndex = 22;
            this.BtnAbout2.Tag = "BTN_EXTRA";
            this.BtnAbout2.Text = "Extra";
            this.BtnAbout2.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAbout2.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAbout2_ButtonClick);
            // 
            // BtnServers2
            // 
            this.BtnServers2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnServers2.CustomInt1 = 0;
            this.BtnServers2.CustomInt2 = 0;
            this.BtnServers2.CustomInt3 = 0;
            this.BtnServers2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnServers2.FontUseCustom = false;
            this.BtnServers2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnServers2.Location = new System.Drawing.Point(4, 3);
            this.BtnServers2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnServers2.Name = "BtnServers2";
            this.BtnServers2.PushMode = true;
            this.BtnServers2.Size = new System.Drawing.Size(90, 38);
            this.BtnServers2.TabIndex = 21;
            this.BtnServers2.Tag = "BTN_SERVERS";
            this.BtnServers2.Text = "Servers";
            this.BtnServers2.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnServers2.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnServers2_ButtonClick);
            // 
            // BtnAlerts
            // 
            this.BtnAlerts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnAlerts.CustomInt1 = 0;
            this.BtnAlerts.CustomInt2 = 0;
            this.BtnAlerts.CustomInt3 = 0;
            this.BtnAlerts.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAlerts.FontUseCustom = false;
            this.BtnAlerts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAlerts.Location = new System.Drawing.Point(99, 3);
            this.BtnAlerts.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAlerts.Name = "BtnAlerts";
            this.BtnAlerts.PushMode = true;
            this.BtnAlerts.Size = new System.Drawing.Size(90, 38);
            this.BtnAlerts.TabIndex = 23;
            this.BtnAlerts.Tag = "BTN_ALERTS";
            this.BtnAlerts.Text = "Alerts";
            this.BtnAlerts.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAlerts.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAlerts_ButtonClick);
            // 
            // groupAudio
            // 
            this.groupAudio.CheckBoxMode = false;
            this.groupAudio.Checked = false;
            this.groupAudio.Controls.Add(this.checkLoopAudio);
            this.groupAudio.Controls.Add(this.BtnTestAudio);
            this.groupAudio.Controls.Add(this.cbAudio);
            this.groupAudio.Controls.Add(this.lbAudioDesc);
            this.groupAudio.ForeColor = System.Drawing.Color.White;
            this.groupAudio.Location = new System.Drawing.Point(417, 50);
            this.groupAudio.Name = "groupAudio";
            this.groupAudio.RadioButtonMode = false;
            this.groupAudio.Size = new System.Drawing.Size(393, 105);
            this.groupAudio.TabIndex = 24;
            this.groupAudio.TabStop = false;
            this.groupAudio.Tag = "LB_AUDIO";
            this.groupAudio.Text = "Audio";
            this.groupAudio.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // checkLoopAudio
            // 
            this.checkLoopAudio.Alignment = 0;
            this.checkLoopAudio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.checkLoopAudio.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.checkLoopAudio.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkLoopAudio.Highlighted = false;
            this.checkLoopAudio.Location = new System.Drawing.Point(299, 62);
            this.checkLoopAudio.MaximumSize = new System.Drawing.Size(9999, 22);
            this.checkLoopAudio.MinimumSize = new System.Drawing.Size(11, 22);
            this.checkLoopAudio.Name = "checkLoopAudio";
            this.checkLoopAudio.RadioButtonMode = false;
            this.checkLoopAudio.Size = new System.Drawing.Size(88, 22);
            this.checkLoopAudio.TabIndex = 30;
            this.checkLoopAudio.Tag = "LB_AUDIO_LOOP";
            this.checkLoopAudio.Text = "Loop";
            // 
            // BtnTestAudio
            // 
            this.BtnTestAudio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnTestAudio.CustomInt1 = 0;
            this.BtnTestAudio.CustomInt2 = 0;
            this.BtnTestAudio.CustomInt3 = 0;
            this.BtnTestAudio.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnTestAudio.FontUseCustom = true;
            this.BtnTestAudio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnTestAudio.Location = new System.Drawing.Point(210, 59);
            this.BtnTestAudio.Margin = new System.Windows.Forms.Padding(2);
            this.BtnTestAudio.Name = "BtnTestAudio";
            this.BtnTestAudio.Size = new System.Drawing.Size(76, 32);
            this.BtnTestAudio.TabIndex = 29;
            this.BtnTestAudio.Tag = "BTN_TEST_AUDIO";
            this.BtnTestAudio.Text = "Test";
            this.BtnTestAudio.TextFont = new System.Drawing.Font("Segoe UI Semibold", 7.75F);
            this.BtnTestAudio.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnTestAudio_ButtonClick);
            // 
            // cbAudio
            // 
            this.cbAudio.AllString = "All";
            this.cbAudio.CheckBoxMode = false;
            this.cbAudio.CheckBoxModeRaiseEvent = false;
            this.cbAudio.CheckBoxShowAll = false;
            this.cbAudio.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbAudio.ForeColor = System.Drawing.Color.White;
            this.cbAudio.Highlighted = false;
            this.cbAudio.ImageList = null;
            this.cbAudio.Location = new System.Drawing.Point(28, 62);
            this.cbAudio.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbAudio.MaximumSize = new System.Drawing.Size(9999, 24);
            this.cbAudio.MinimumSize = new System.Drawing.Size(40, 24);
            this.cbAudio.Name = "cbAudio";
            this.cbAudio.NoneString = "None";
            this.cbAudio.SelectedIndex = -1;
            this.cbAudio.Size = new System.Drawing.Size(177, 24);
            this.cbAudio.TabIndex = 28;
            this.cbAudio.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbAudio.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.cbAudio_SelectedIndexChanged);
            this.cbAudio.Load += new System.EventHandler(this.cbAudio_Load);
            // 
            // lbAudioDesc
            // 
            this.lbAudioDesc.AutoSize = true;
            this.lbAudioDesc.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbAudioDesc.Location = new System.Drawing.Point(25, 33);
            this.lbAudioDesc.Name = "lbAudioDesc";
            this.lbAudioDesc.Size = new System.Drawing.Size(243, 17);
            this.lbAudioDesc.TabIndex = 0;
            this.lbAudioDesc.Tag = "LB_AUDIO_DESC";
            this.lbAudioDesc.Text = "Audio sound to play on new notification:";
            // 
            // groupPassword
            // 
            this.groupPassword.CheckBoxMode = false;
            this.groupPassword.Checked = false;
            this.groupPassword.Controls.Add(this.tbConfirmPassword);
            this.groupPassword.Controls.Add(this.tbPassword);
            this.groupPassword.Controls.Add(this.lbConfirmPassword);
            this.groupPassword.Controls.Add(this.lbPassword);
            this.groupPassword.Controls.Add(this.label1);
            this.groupPassword.ForeColor = System.Drawing.Color.White;
            this.groupPassword.Location = new System.Drawing.Point(417, 381);
            this.groupPassword.Name = "groupPassword";
            this.groupPassword.RadioButtonMode = false;
            this.groupPassword.Size = new System.Drawing.Size(393, 297);
            this.groupPassword.TabIndex = 25;
            this.groupPassword.TabStop = false;
            this.groupPassword.Tag = "LB_PASSWORD";
            this.groupPassword.Text = "Password";
            this.groupPassword.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // tbConfirmPassword
            // 
            this.tbConfirmPassword.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbConfirmPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbConfirmPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbConfirmPassword.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbConfirmPassword.Location = new System.Drawing.Point(175, 92);
            this.tbConfirmPassword.Margin = new System.Windows.Forms.Padding(6);
            this.tbConfirmPassword.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbConfirmPassword.MaxLength = 254;
            this.tbConfirmPassword.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbConfirmPassword.Name = "tbConfirmPassword";
            this.tbConfirmPassword.Padding = new System.Windows.Forms.Padding(6);
            this.tbConfirmPassword.PasswordChar = '*';
            this.tbConfirmPassword.ReadOnly = false;
            this.tbConfirmPassword.Size = new System.Drawing.Size(159, 24);
            this.tbConfirmPassword.TabIndex = 33;
            this.tbConfirmPassword.Text = "1234";
            this.tbConfirmPassword.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // tbPassword
            // 
            this.tbPassword.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPassword.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbPassword.Location = new System.Drawing.Point(175, 62);
            this.tbPassword.Margin = new System.Windows.Forms.Padding(6);
            this.tbPassword.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbPassword.MaxLength = 254;
            this.tbPassword.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Padding = new System.Windows.Forms.Padding(6);
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.ReadOnly = false;
            this.tbPassword.Size = new System.Drawing.Size(159, 24);
            this.tbPassword.TabIndex = 32;
            this.tbPassword.Text = "1234";
            this.tbPassword.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // lbConfirmPassword
            // 
            this.lbConfirmPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbConfirmPassword.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbConfirmPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbConfirmPassword.ForeColor = System.Drawing.Color.White;
            this.lbConfirmPassword.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbConfirmPassword.Highlighted = false;
            this.lbConfirmPassword.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbConfirmPassword.HotTracked = false;
            this.lbConfirmPassword.Location = new System.Drawing.Point(25, 95);
            this.lbConfirmPassword.Margin = new System.Windows.Forms.Padding(4);
            this.lbConfirmPassword.Name = "lbConfirmPassword";
            this.lbConfirmPassword.Size = new System.Drawing.Size(146, 22);
            this.lbConfirmPassword.TabIndex = 31;
            this.lbConfirmPassword.Tag = "LB_CONFIRM_PASSWORD";
            this.lbConfirmPassword.Text = "Confirm Password:";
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
            this.lbPassword.Location = new System.Drawing.Point(25, 65);
            this.lbPassword.Margin = new System.Windows.Forms.Padding(4);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(146, 22);
            this.lbPassword.TabIndex = 30;
            this.lbPassword.Tag = "LB_ENTER_PASSWORD";
            this.lbPassword.Text = "Password:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.label1.Location = new System.Drawing.Point(25, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(365, 17);
            this.label1.TabIndex = 0;
            this.label1.Tag = "LB_PASSWORD_DESC";
            this.label1.Text = "This password is required to configure and quit the software.";
            // 
            // BtnPassword2
            // 
            this.BtnPassword2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnPassword2.CustomInt1 = 0;
            this.BtnPassword2.CustomInt2 = 0;
            this.BtnPassword2.CustomInt3 = 0;
            this.BtnPassword2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPassword2.FontUseCustom = false;
            this.BtnPassword2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnPassword2.Location = new System.Drawing.Point(194, 3);
            this.BtnPassword2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPassword2.Name = "BtnPassword2";
            this.BtnPassword2.PushMode = true;
            this.BtnPassword2.Size = new System.Drawing.Size(90, 38);
            this.BtnPassword2.TabIndex = 26;
            this.BtnPassword2.Tag = "BTN_PASSWORD";
            this.BtnPassword2.Text = "Password";
            this.BtnPassword2.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnPassword2.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnPassword2_ButtonClick);
            // 
            // groupCommLost
            // 
            this.groupCommLost.CheckBoxMode = false;
            this.groupCommLost.Checked = false;
            this.groupCommLost.Controls.Add(this.BtnEmailSettings);
            this.groupCommLost.Controls.Add(this.comboAlertDelay);
            this.groupCommLost.Controls.Add(this.checkEmailCommLost);
            this.groupCommLost.Controls.Add(this.lbCommLostDelay);
            this.groupCommLost.ForeColor = System.Drawing.Color.White;
            this.groupCommLost.Location = new System.Drawing.Point(417, 165);
            this.groupCommLost.Name = "groupCommLost";
            this.groupCommLost.RadioButtonMode = false;
            this.groupCommLost.Size = new System.Drawing.Size(393, 106);
            this.groupCommLost.TabIndex = 27;
            this.groupCommLost.TabStop = false;
            this.groupCommLost.Tag = "LB_COMM_LOST";
            this.groupCommLost.Text = "Communication Lost";
            this.groupCommLost.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // BtnEmailSettings
            // 
            this.BtnEmailSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnEmailSettings.CustomInt1 = 0;
            this.BtnEmailSettings.CustomInt2 = 0;
            this.BtnEmailSettings.CustomInt3 = 0;
            this.BtnEmailSettings.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnEmailSettings.FontUseCustom = true;
            this.BtnEmailSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnEmailSettings.Location = new System.Drawing.Point(148, 65);
            this.BtnEmailSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnEmailSettings.Name = "BtnEmailSettings";
            this.BtnEmailSettings.Size = new System.Drawing.Size(76, 32);
            this.BtnEmailSettings.TabIndex = 33;
            this.BtnEmailSettings.Tag = "BTN_SETTINGS";
            this.BtnEmailSettings.Text = "Settings...";
            this.BtnEmailSettings.TextFont = new System.Drawing.Font("Segoe UI Semibold", 7.75F);
            this.BtnEmailSettings.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnEmailSettings_ButtonClick);
            // 
            // comboAlertDelay
            // 
            this.comboAlertDelay.AllString = "All";
            this.comboAlertDelay.CheckBoxMode = false;
            this.comboAlertDelay.CheckBoxModeRaiseEvent = false;
            this.comboAlertDelay.CheckBoxShowAll = false;
            this.comboAlertDelay.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboAlertDelay.ForeColor = System.Drawing.Color.White;
            this.comboAlertDelay.Highlighted = false;
            this.comboAlertDelay.ImageList = null;
            this.comboAlertDelay.Location = new System.Drawing.Point(148, 30);
            this.comboAlertDelay.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboAlertDelay.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboAlertDelay.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboAlertDelay.Name = "comboAlertDelay";
            this.comboAlertDelay.NoneString = "None";
            this.comboAlertDelay.SelectedIndex = -1;
            this.comboAlertDelay.Size = new System.Drawing.Size(157, 24);
            this.comboAlertDelay.TabIndex = 32;
            this.comboAlertDelay.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // checkEmailCommLost
            // 
            this.checkEmailCommLost.Alignment = 0;
            this.checkEmailCommLost.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.checkEmailCommLost.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.checkEmailCommLost.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkEmailCommLost.Highlighted = false;
            this.checkEmailCommLost.Location = new System.Drawing.Point(28, 67);
            this.checkEmailCommLost.MaximumSize = new System.Drawing.Size(9999, 22);
            this.checkEmailCommLost.MinimumSize = new System.Drawing.Size(11, 22);
            this.checkEmailCommLost.Name = "checkEmailCommLost";
            this.checkEmailCommLost.RadioButtonMode = false;
            this.checkEmailCommLost.Size = new System.Drawing.Size(143, 22);
            this.checkEmailCommLost.TabIndex = 30;
            this.checkEmailCommLost.Tag = "LB_SEND_EMAIL";
            this.checkEmailCommLost.Text = "Send Email";
            this.checkEmailCommLost.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.checkEmailCommLost_CheckedChanged);
            // 
            // lbCommLostDelay
            // 
            this.lbCommLostDelay.AutoSize = true;
            this.lbCommLostDelay.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbCommLostDelay.Location = new System.Drawing.Point(25, 33);
            this.lbCommLostDelay.Name = "lbCommLostDelay";
            this.lbCommLostDelay.Size = new System.Drawing.Size(74, 17);
            this.lbCommLostDelay.TabIndex = 0;
            this.lbCommLostDelay.Tag = "LB_ALERT_DELAY";
            this.lbCommLostDelay.Text = "Alert Delay:";
            // 
            // groupIgnoredEvents
            // 
            this.groupIgnoredEvents.CheckBoxMode = false;
            this.groupIgnoredEvents.Checked = false;
            this.groupIgnoredEvents.Controls.Add(this.checkHideIgnoredEvents);
            this.groupIgnoredEvents.ForeColor = System.Drawing.Color.White;
            this.groupIgnoredEvents.Location = new System.Drawing.Point(417, 282);
            this.groupIgnoredEvents.Name = "groupIgnoredEvents";
            this.groupIgnoredEvents.RadioButtonMode = false;
            this.groupIgnoredEvents.Size = new System.Drawing.Size(393, 65);
            this.groupIgnoredEvents.TabIndex = 28;
            this.groupIgnoredEvents.TabStop = false;
            this.groupIgnoredEvents.Tag = "LB_IGNORED_EVENTS";
            this.groupIgnoredEvents.Text = "Ignored Events";
            this.groupIgnoredEvents.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // checkHideIgnoredEvents
            // 
            this.checkHideIgnoredEvents.Alignment = 0;
            this.checkHideIgnoredEvents.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.checkHideIgnoredEvents.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.checkHideIgnoredEvents.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkHideIgnoredEvents.Highlighted = false;
            this.checkHideIgnoredEvents.Location = new System.Drawing.Point(28, 30);
            this.checkHideIgnoredEvents.MaximumSize = new System.Drawing.Size(9999, 22);
            this.checkHideIgnoredEvents.MinimumSize = new System.Drawing.Size(11, 22);
            this.checkHideIgnoredEvents.Name = "checkHideIgnoredEvents";
            this.checkHideIgnoredEvents.RadioButtonMode = false;
            this.checkHideIgnoredEvents.Size = new System.Drawing.Size(241, 22);
            this.checkHideIgnoredEvents.TabIndex = 30;
            this.checkHideIgnoredEvents.Tag = "LB_HIDE_IGNORED_EVENTS";
            this.checkHideIgnoredEvents.Text = "Completely Hide Ignored Events";
            // 
            // groupImportExport
            // 
            this.groupImportExport.CheckBoxMode = false;
            this.groupImportExport.Checked = false;
            this.groupImportExport.Controls.Add(this.BtnExport);
            this.groupImportExport.Controls.Add(this.BtnImport);
            this.groupImportExport.Controls.Add(this.lbExportDesc);
            this.groupImportExport.Controls.Add(this.lbImportDesc);
            this.groupImportExport.ForeColor = System.Drawing.Color.White;
            this.groupImportExport.Location = new System.Drawing.Point(837, 127);
            this.groupImportExport.Name = "groupImportExport";
            this.groupImportExport.RadioButtonMode = false;
            this.groupImportExport.Size = new System.Drawing.Size(393, 127);
            this.groupImportExport.TabIndex = 29;
            this.groupImportExport.TabStop = false;
            this.groupImportExport.Tag = "LB_IMPORT_EXPORT";
            this.groupImportExport.Text = "Import / Export";
            this.groupImportExport.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // BtnExport
            // 
            this.BtnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnExport.CustomInt1 = 0;
            this.BtnExport.CustomInt2 = 0;
            this.BtnExport.CustomInt3 = 0;
            this.BtnExport.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnExport.FontUseCustom = false;
            this.BtnExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnExport.Location = new System.Drawing.Point(28, 79);
            this.BtnExport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new System.Drawing.Size(90, 38);
            this.BtnExport.TabIndex = 10;
            this.BtnExport.Tag = "BTN_EXPORT";
            this.BtnExport.Text = "Export...";
            this.BtnExport.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnExport.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnExport_ButtonClick);
            // 
            // BtnImport
            // 
            this.BtnImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnImport.CustomInt1 = 0;
            this.BtnImport.CustomInt2 = 0;
            this.BtnImport.CustomInt3 = 0;
            this.BtnImport.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnImport.FontUseCustom = false;
            this.BtnImport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnImport.Location = new System.Drawing.Point(28, 37);
            this.BtnImport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnImport.Name = "BtnImport";
            this.BtnImport.Size = new System.Drawing.Size(90, 38);
            this.BtnImport.TabIndex = 9;
            this.BtnImport.Tag = "BTN_IMPORT";
            this.BtnImport.Text = "Import...";
            this.BtnImport.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnImport.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnImport_ButtonClick);
            // 
            // lbExportDesc
            // 
            this.lbExportDesc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbExportDesc.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbExportDesc.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbExportDesc.ForeColor = System.Drawing.Color.White;
            this.lbExportDesc.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbExportDesc.Highlighted = false;
            this.lbExportDesc.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbExportDesc.HotTracked = false;
            this.lbExportDesc.Location = new System.Drawing.Point(123, 87);
            this.lbExportDesc.Margin = new System.Windows.Forms.Padding(4);
            this.lbExportDesc.Name = "lbExportDesc";
            this.lbExportDesc.Size = new System.Drawing.Size(269, 18);
            this.lbExportDesc.TabIndex = 3;
            this.lbExportDesc.Tag = "LB_EXPORT_DESC";
            this.lbExportDesc.Text = "Take a backup of the CMS configuration.";
            // 
            // lbImportDesc
            // 
            this.lbImportDesc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbImportDesc.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbImportDesc.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbImportDesc.ForeColor = System.Drawing.Color.White;
            this.lbImportDesc.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbImportDesc.Highlighted = false;
            this.lbImportDesc.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbImportDesc.HotTracked = false;
            this.lbImportDesc.Location = new System.Drawing.Point(123, 45);
            this.lbImportDesc.Margin = new System.Windows.Forms.Padding(4);
            this.lbImportDesc.Name = "lbImportDesc";
            this.lbImportDesc.Size = new System.Drawing.Size(269, 18);
            this.lbImportDesc.TabIndex = 0;
            this.lbImportDesc.Tag = "LB_IMPORT_DESC";
            this.lbImportDesc.Text = "Replace CMS configuration from a file.";
            // 
            // groupMicrophone
            // 
            this.groupMicrophone.CheckBoxMode = false;
            this.groupMicrophone.Checked = false;
            this.groupMicrophone.Controls.Add(this.cbMicrophone);
            this.groupMicrophone.Controls.Add(this.label2);
            this.groupMicrophone.ForeColor = System.Drawing.Color.White;
            this.groupMicrophone.Location = new System.Drawing.Point(837, 50);
            this.groupMicrophone.Name = "groupMicrophone";
            this.groupMicrophone.RadioButtonMode = false;
            this.groupMicrophone.Size = new System.Drawing.Size(393, 68);
            this.groupMicrophone.TabIndex = 30;
            this.groupMicrophone.TabStop = false;
            this.groupMicrophone.Tag = "LB_MICROPHONE";
            this.groupMicrophone.Text = "Microphone";
            this.groupMicrophone.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // cbMicrophone
            // 
            this.cbMicrophone.AllString = "All";
            this.cbMicrophone.CheckBoxMode = false;
            this.cbMicrophone.CheckBoxModeRaiseEvent = false;
            this.cbMicrophone.CheckBoxShowAll = false;
            this.cbMicrophone.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbMicrophone.ForeColor = System.Drawing.Color.White;
            this.cbMicrophone.Highlighted = false;
            this.cbMicrophone.ImageList = null;
            this.cbMicrophone.Location = new System.Drawing.Point(165, 30);
            this.cbMicrophone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbMicrophone.MaximumSize = new System.Drawing.Size(9999, 24);
            this.cbMicrophone.MinimumSize = new System.Drawing.Size(40, 24);
            this.cbMicrophone.Name = "cbMicrophone";
            this.cbMicrophone.NoneString = "None";
            this.cbMicrophone.SelectedIndex = -1;
            this.cbMicrophone.Size = new System.Drawing.Size(212, 24);
            this.cbMicrophone.TabIndex = 28;
            this.cbMicrophone.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.label2.Location = new System.Drawing.Point(25, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 17);
            this.label2.TabIndex = 0;
            this.label2.Tag = "LB_MICROPHONE_DEVICE";
            this.label2.Text = "Talkback Device:";
            // 
            // groupIpSwitch
            // 
            this.groupIpSwitch.CheckBoxMode = true;
            this.groupIpSwitch.Checked = false;
            this.groupIpSwitch.Controls.Add(this.tbDefaultIPv4);
            this.groupIpSwitch.Controls.Add(this.lbDefaultIPv4);
            this.groupIpSwitch.Controls.Add(this.tbDefaultSubnetMask);
            this.groupIpSwitch.Controls.Add(this.lbDefaultSubnetMask);
            this.groupIpSwitch.ForeColor = System.Drawing.Color.White;
            this.groupIpSwitch.Location = new System.Drawing.Point(837, 381);
            this.groupIpSwitch.Name = "groupIpSwitch";
            this.groupIpSwitch.RadioButtonMode = false;
            this.groupIpSwitch.Size = new System.Drawing.Size(393, 193);
            this.groupIpSwitch.TabIndex = 31;
            this.groupIpSwitch.TabStop = false;
            this.groupIpSwitch.Tag = "LB_ENABLE_IP_SWITCH";
            this.groupIpSwitch.Text = "Enable IP Address Switching";
            this.groupIpSwitch.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupIpSwitch.Visible = false;
            this.groupIpSwitch.CheckedChanged += new GalraRo.VstGroupBoxV01.CheckedChangedHandler(this.groupIpSwitch_CheckedChanged);
            this.groupIpSwitch.Enter += new System.EventHandler(this.groupIpSwitch_Enter);
            // 
            // tbDefaultSubnetMask
            // 
            this.tbDefaultSubnetMask.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbDefaultSubnetMask.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbDefaultSubnetMask.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDefaultSubnetMask.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbDefaultSubnetMask.Location = new System.Drawing.Point(230, 61);
            this.tbDefaultSubnetMask.Margin = new System.Windows.Forms.Padding(6);
            this.tbDefaultSubnetMask.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbDefaultSubnetMask.MaxLength = 254;
            this.tbDefaultSubnetMask.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbDefaultSubnetMask.Name = "tbDefaultSubnetMask";
            this.tbDefaultSubnetMask.Padding = new System.Windows.Forms.Padding(6);
            this.tbDefaultSubnetMask.PasswordChar = '\0';
            this.tbDefaultSubnetMask.ReadOnly = false;
            this.tbDefaultSubnetMask.Size = new System.Drawing.Size(147, 24);
            this.tbDefaultSubnetMask.TabIndex = 34;
            this.tbDefaultSubnetMask.Text = "255.255.255.0";
            this.tbDefaultSubnetMask.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // lbDefaultSubnetMask
            // 
            this.lbDefaultSubnetMask.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbDefaultSubnetMask.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbDefaultSubnetMask.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDefaultSubnetMask.ForeColor = System.Drawing.Color.White;
            this.lbDefaultSubnetMask.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbDefaultSubnetMask.Highlighted = false;
            this.lbDefaultSubnetMask.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbDefaultSubnetMask.HotTracked = false;
            this.lbDefaultSubnetMask.Location = new System.Drawing.Point(25, 64);
            this.lbDefaultSubnetMask.Margin = new System.Windows.Forms.Padding(4);
            this.lbDefaultSubnetMask.Name = "lbDefaultSubnetMask";
            this.lbDefaultSubnetMask.Size = new System.Drawing.Size(195, 22);
            this.lbDefaultSubnetMask.TabIndex = 33;
            this.lbDefaultSubnetMask.Tag = "LB_DEFAULT_SUBNETMASK";
            this.lbDefaultSubnetMask.Text = "Masque sous-réseau par défaut:";
            // 
            // tbDefaultIPv4
            // 
            this.tbDefaultIPv4.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbDefaultIPv4.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbDefaultIPv4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDefaultIPv4.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbDefaultIPv4.Location = new System.Drawing.Point(230, 31);
            this.tbDefaultIPv4.Margin = new System.Windows.Forms.Padding(6);
            this.tbDefaultIPv4.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbDefaultIPv4.MaxLength = 254;
            this.tbDefaultIPv4.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbDefaultIPv4.Name = "tbDefaultIPv4";
            this.tbDefaultIPv4.Padding = new System.Windows.Forms.Padding(6);
            this.tbDefaultIPv4.PasswordChar = '\0';
            this.tbDefaultIPv4.ReadOnly = false;
            this.tbDefaultIPv4.Size = new System.Drawing.Size(147, 24);
            this.tbDefaultIPv4.TabIndex = 36;
            this.tbDefaultIPv4.Text = "192.168.0.44";
            this.tbDefaultIPv4.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // lbDefaultIPv4
            // 
            this.lbDefaultIPv4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbDefaultIPv4.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbDefaultIPv4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDefaultIPv4.ForeColor = System.Drawing.Color.White;
            this.lbDefaultIPv4.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbDefaultIPv4.Highlighted = false;
            this.lbDefaultIPv4.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbDefaultIPv4.HotTracked = false;
            this.lbDefaultIPv4.Location = new System.Drawing.Point(25, 34);
            this.lbDefaultIPv4.Margin = new System.Windows.Forms.Padding(4);
            this.lbDefaultIPv4.Name = "lbDefaultIPv4";
            this.lbDefaultIPv4.Size = new System.Drawing.Size(158, 22);
            this.lbDefaultIPv4.TabIndex = 35;
            this.lbDefaultIPv4.Tag = "LB_DEFAULT_IPV4";
            this.lbDefaultIPv4.Text = "Default Address IPv4:";
            // 
            // NotificationSetupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Controls.Add(this.groupIpSwitch);
            this.Controls.Add(this.groupMicrophone);
            this.Controls.Add(this.groupImportExport);
            this.Controls.Add(this.groupIgnoredEvents);
            this.Controls.Add(this.groupCommLost);
            this.Controls.Add(this.BtnPassword2);
            this.Controls.Add(this.groupPassword);
            this.Controls.Add(this.groupAudio);
            this.Controls.Add(this.BtnAlerts);
            this.Controls.Add(this.BtnAbout2);
            this.Controls.Add(this.BtnServers2);
            this.Controls.Add(this.BtnCancel2);
            this.Controls.Add(this.BtnAccept2);
            this.Controls.Add(this.groupAbout);
            this.Controls.Add(this.groupServers);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "NotificationSetupDlg";
            this.Size = new System.Drawing.Size(1328, 712);
            this.Load += new System.EventHandler(this.NotificationSetupDlg_Load);
            this.groupServers.ResumeLayout(false);
            this.groupServers.PerformLayout();
            this.groupAbout.ResumeLayout(false);
            this.groupAbout.PerformLayout();
            this.groupAudio.ResumeLayout(false);
            this.groupAudio.PerformLayout();
            this.groupPassword.ResumeLayout(false);
            this.groupPassword.PerformLayout();
            this.groupCommLost.ResumeLayout(false);
            this.groupCommLost.PerformLayout();
            this.groupIgnoredEvents.ResumeLayout(false);
            this.groupIgnoredEvents.PerformLayout();
            this.groupImportExport.ResumeLayout(false);
            this.groupImportExport.PerformLayout();
            this.groupMicrophone.ResumeLayout(false);
            this.groupMicrophone.PerformLayout();
            this.groupIpSwitch.ResumeLayout(false);
            this.groupIpSwitch.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GalraRo.VstGroupBoxV01 groupServers;
        private GalraRo.VstGroupBoxV01 groupAbout;
        private System.Windows.Forms.Label LbAboutName;
        private System.Windows.Forms.Label LbAboutCopyright;
        private System.Windows.Forms.Label LbAboutVersion;
        private System.Windows.Forms.Label LbAboutDaysLeft;
        private System.Windows.Forms.Label LbAboutRegistered;
        private GalraRo.VstButtonV04 BtnCancel2;
        private GalraRo.VstButtonV04 BtnAccept2;
        private GalraRo.VstButtonV04 BtnAbout2;
        private GalraRo.VstButtonV04 BtnServers2;
        private GalraRo.ConfigurableList ListServers;
        private GalraRo.VstButtonV04 BtnAlerts;
        private GalraRo.VstGroupBoxV01 groupAudio;
        private System.Windows.Forms.Label lbAudioDesc;
        private GalraRo.VstComboBoxV03 cbAudio;
        private GalraRo.VstButtonV04 BtnTestAudio;
        private GalraRo.VstGroupBoxV01 groupPassword;
        private System.Windows.Forms.Label label1;
        private GalraRo.VstTextBoxV01 tbConfirmPassword;
        private GalraRo.VstTextBoxV01 tbPassword;
        private GalraRo.VstLabelV02 lbConfirmPassword;
        private GalraRo.VstLabelV02 lbPassword;
        private GalraRo.VstButtonV04 BtnPassword2;
        private GalraRo.VstCheckBoxV01 checkLoopAudio;
        private GalraRo.VstGroupBoxV01 groupCommLost;
        private GalraRo.VstCheckBoxV01 checkEmailCommLost;
        private System.Windows.Forms.Label lbCommLostDelay;
        private GalraRo.VstComboBoxV03 comboAlertDelay;
        private GalraRo.VstButtonV04 BtnEmailSettings;
        private GalraRo.VstGroupBoxV01 groupIgnoredEvents;
        private GalraRo.VstCheckBoxV01 checkHideIgnoredEvents;
        private GalraRo.VstGroupBoxV01 groupImportExport;
        private GalraRo.VstButtonV04 BtnExport;
        private GalraRo.VstButtonV04 BtnImport;
        private GalraRo.VstLabelV02 lbExportDesc;
        private GalraRo.VstLabelV02 lbImportDesc;
        private GalraRo.VstGroupBoxV01 groupMicrophone;
        private GalraRo.VstComboBoxV03 cbMicrophone;
        private System.Windows.Forms.Label label2;
        private GalraRo.VstGroupBoxV01 groupIpSwitch;
        private GalraRo.VstTextBoxV01 tbDefaultIPv4;
        private GalraRo.VstLabelV02 lbDefaultIPv4;
        private GalraRo.VstTextBoxV01 tbDefaultSubnetMask;
        private GalraRo.VstLabelV02 lbDefaultSubnetMask;
    }
}
