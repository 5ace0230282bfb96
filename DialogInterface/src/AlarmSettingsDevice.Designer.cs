namespace DialogInterface
{
    partial class AlarmSettingsDevice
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
            this.panelIp1 = new System.Windows.Forms.Panel();
            this.lbPassword1 = new GalraRo.VstLabelV02(this.components);
            this.tbUsername1 = new GalraRo.VstTextBoxV01();
            this.tbPassword1 = new GalraRo.VstTextBoxV01();
            this.lbUsername1 = new GalraRo.VstLabelV02(this.components);
            this.tbAddress1 = new GalraRo.VstTextBoxV01();
            this.lbAddress1 = new GalraRo.VstLabelV02(this.components);
            this.tbPort1 = new GalraRo.VstTextBoxV01();
            this.lbPort1 = new GalraRo.VstLabelV02(this.components);
            this.comboDeviceId1 = new GalraRo.VstComboBoxV03();
            this.lbDeviceId1 = new GalraRo.VstLabelV02(this.components);
            this.comboComPort1 = new GalraRo.VstComboBoxV03();
            this.lbComPort1 = new GalraRo.VstLabelV02(this.components);
            this.comboModel1 = new GalraRo.VstComboBoxV03();
            this.lbModel1 = new GalraRo.VstLabelV02(this.components);
            this.comboDevice1 = new GalraRo.VstComboBoxV03();
            this.lbDevice1 = new GalraRo.VstLabelV02(this.components);
            this.panelSerial = new System.Windows.Forms.Panel();
            this.panelAdvantech = new System.Windows.Forms.Panel();
            this.tbAddressAdvantech = new GalraRo.VstTextBoxV01();
            this.lbAddress2 = new GalraRo.VstLabelV02(this.components);
            this.tbPortAdvantech = new GalraRo.VstTextBoxV01();
            this.lbPort2 = new GalraRo.VstLabelV02(this.components);
            this.lbModelAdvantech = new GalraRo.VstLabelV02(this.components);
            this.comboModelAdvantech = new GalraRo.VstComboBoxV03();
            this.panelIp1.SuspendLayout();
            this.panelSerial.SuspendLayout();
            this.panelAdvantech.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelIp1
            // 
            this.panelIp1.Controls.Add(this.lbPassword1);
            this.panelIp1.Controls.Add(this.tbUsername1);
            this.panelIp1.Controls.Add(this.tbPassword1);
            this.panelIp1.Controls.Add(this.lbUsername1);
            this.panelIp1.Controls.Add(this.tbAddress1);
            this.panelIp1.Controls.Add(this.lbAddress1);
            this.panelIp1.Controls.Add(this.tbPort1);
            this.panelIp1.Controls.Add(this.lbPort1);
            this.panelIp1.Location = new System.Drawing.Point(-13, 30);
            this.panelIp1.Name = "panelIp1";
            this.panelIp1.Size = new System.Drawing.Size(365, 89);
            this.panelIp1.TabIndex = 89;
            // 
            // lbPassword1
            // 
            this.lbPassword1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbPassword1.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbPassword1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPassword1.ForeColor = System.Drawing.Color.White;
            this.lbPassword1.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbPassword1.Highlighted = false;
            this.lbPassword1.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbPassword1.HotTracked = false;
            this.lbPassword1.Location = new System.Drawing.Point(13, 63);
            this.lbPassword1.Margin = new System.Windows.Forms.Padding(4);
            this.lbPassword1.Name = "lbPassword1";
            this.lbPassword1.Size = new System.Drawing.Size(94, 22);
            this.lbPassword1.TabIndex = 88;
            this.lbPassword1.Tag = "LB_NETWORK_PASSWORD";
            this.lbPassword1.Text = "Password:";
            // 
            // tbUsername1
            // 
            this.tbUsername1.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbUsername1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbUsername1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbUsername1.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbUsername1.Location = new System.Drawing.Point(111, 30);
            this.tbUsername1.Margin = new System.Windows.Forms.Padding(6);
            this.tbUsername1.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbUsername1.MaxLength = 254;
            this.tbUsername1.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbUsername1.Name = "tbUsername1";
            this.tbUsername1.Padding = new System.Windows.Forms.Padding(6);
            this.tbUsername1.PasswordChar = '\0';
            this.tbUsername1.ReadOnly = false;
            this.tbUsername1.Size = new System.Drawing.Size(139, 24);
            this.tbUsername1.TabIndex = 83;
            this.tbUsername1.Text = "";
            this.tbUsername1.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // tbPassword1
            // 
            this.tbPassword1.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbPassword1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbPassword1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPassword1.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbPassword1.Location = new System.Drawing.Point(111, 60);
            this.tbPassword1.Margin = new System.Windows.Forms.Padding(6);
            this.tbPassword1.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbPassword1.MaxLength = 254;
            this.tbPassword1.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbPassword1.Name = "tbPassword1";
            this.tbPassword1.Padding = new System.Windows.Forms.Padding(6);
            this.tbPassword1.PasswordChar = '*';
            this.tbPassword1.ReadOnly = false;
            this.tbPassword1.Size = new System.Drawing.Size(139, 24);
            this.tbPassword1.TabIndex = 84;
            this.tbPassword1.Text = "";
            this.tbPassword1.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // lbUsername1
            // 
            this.lbUsername1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbUsername1.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbUsername1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUsername1.ForeColor = System.Drawing.Color.White;
            this.lbUsername1.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbUsername1.Highlighted = false;
            this.lbUsername1.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbUsername1.HotTracked = false;
            this.lbUsername1.Location = new System.Drawing.Point(13, 33);
            this.lbUsername1.Margin = new System.Windows.Forms.Padding(4);
            this.lbUsername1.Name = "lbUsername1";
            this.lbUsername1.Size = new System.Drawing.Size(94, 22);
            this.lbUsername1.TabIndex = 87;
            this.lbUsername1.Tag = "LB_NETWORK_USERNAME";
            this.lbUsername1.Text = "Username:";
            // 
            // tbAddress1
            // 
            this.tbAddress1.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbAddress1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbAddress1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAddress1.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbAddress1.Location = new System.Drawing.Point(111, 0);
            this.tbAddress1.Margin = new System.Windows.Forms.Padding(6);
            this.tbAddress1.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbAddress1.MaxLength = 254;
            this.tbAddress1.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbAddress1.Name = "tbAddress1";
            this.tbAddress1.Padding = new System.Windows.Forms.Padding(6);
            this.tbAddress1.PasswordChar = '\0';
            this.tbAddress1.ReadOnly = false;
            this.tbAddress1.Size = new System.Drawing.Size(139, 24);
            this.tbAddress1.TabIndex = 81;
            this.tbAddress1.Text = "192.168.1.50";
            this.tbAddress1.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // lbAddress1
            // 
            this.lbAddress1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbAddress1.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbAddress1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAddress1.ForeColor = System.Drawing.Color.White;
            this.lbAddress1.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbAddress1.Highlighted = false;
            this.lbAddress1.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbAddress1.HotTracked = false;
            this.lbAddress1.Location = new System.Drawing.Point(13, 3);
            this.lbAddress1.Margin = new System.Windows.Forms.Padding(4);
            this.lbAddress1.Name = "lbAddress1";
            this.lbAddress1.Size = new System.Drawing.Size(79, 22);
            this.lbAddress1.TabIndex = 85;
            this.lbAddress1.Tag = "LB_NETWORK_ADDRESS";
            this.lbAddress1.Text = "IP Address:";
            // 
            // tbPort1
            // 
            this.tbPort1.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbPort1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbPort1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPort1.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbPort1.Location = new System.Drawing.Point(300, 0);
            this.tbPort1.Margin = new System.Windows.Forms.Padding(6);
            this.tbPort1.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbPort1.MaxLength = 5;
            this.tbPort1.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbPort1.Name = "tbPort1";
            this.tbPort1.NumericOnly = true;
            this.tbPort1.Padding = new System.Windows.Forms.Padding(6);
            this.tbPort1.PasswordChar = '\0';
            this.tbPort1.ReadOnly = false;
            this.tbPort1.Size = new System.Drawing.Size(58, 24);
            this.tbPort1.TabIndex = 82;
            this.tbPort1.Text = "80";
            this.tbPort1.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // lbPort1
            // 
            this.lbPort1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbPort1.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbPort1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPort1.ForeColor = System.Drawing.Color.White;
            this.lbPort1.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbPort1.Highlighted = false;
            this.lbPort1.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbPort1.HotTracked = false;
            this.lbPort1.Location = new System.Drawing.Point(251, 3);
            this.lbPort1.Margin = new System.Windows.Forms.Padding(4);
            this.lbPort1.Name = "lbPort1";
            this.lbPort1.Size = new System.Drawing.Size(46, 22);
            this.lbPort1.TabIndex = 86;
            this.lbPort1.Tag = "LB_NETWORK_PORT";
            this.lbPort1.Text = "Port:";
            this.lbPort1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboDeviceId1
            // 
            this.comboDeviceId1.AllString = "All";
            this.comboDeviceId1.CheckBoxMode = false;
            this.comboDeviceId1.CheckBoxModeRaiseEvent = false;
            this.comboDeviceId1.CheckBoxShowAll = false;
            this.comboDeviceId1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboDeviceId1.ForeColor = System.Drawing.Color.White;
            this.comboDeviceId1.Highlighted = false;
            this.comboDeviceId1.ImageList = null;
            this.comboDeviceId1.Location = new System.Drawing.Point(286, 30);
            this.comboDeviceId1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboDeviceId1.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboDeviceId1.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboDeviceId1.Name = "comboDeviceId1";
            this.comboDeviceId1.NoneString = "None";
            this.comboDeviceId1.SelectedIndex = -1;
            this.comboDeviceId1.Size = new System.Drawing.Size(72, 24);
            this.comboDeviceId1.TabIndex = 17;
            this.comboDeviceId1.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // lbDeviceId1
            // 
            this.lbDeviceId1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbDeviceId1.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbDeviceId1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDeviceId1.ForeColor = System.Drawing.Color.White;
            this.lbDeviceId1.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbDeviceId1.Highlighted = false;
            this.lbDeviceId1.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbDeviceId1.HotTracked = false;
            this.lbDeviceId1.Location = new System.Drawing.Point(205, 33);
            this.lbDeviceId1.Margin = new System.Windows.Forms.Padding(4);
            this.lbDeviceId1.Name = "lbDeviceId1";
            this.lbDeviceId1.Size = new System.Drawing.Size(71, 22);
            this.lbDeviceId1.TabIndex = 16;
            this.lbDeviceId1.Tag = "LB_DEVICE_ID";
            this.lbDeviceId1.Text = "Device ID:";
            this.lbDeviceId1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboComPort1
            // 
            this.comboComPort1.AllString = "All";
            this.comboComPort1.CheckBoxMode = false;
            this.comboComPort1.CheckBoxModeRaiseEvent = false;
            this.comboComPort1.CheckBoxShowAll = false;
            this.comboComPort1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboComPort1.ForeColor = System.Drawing.Color.White;
            this.comboComPort1.Highlighted = false;
            this.comboComPort1.ImageList = null;
            this.comboComPort1.Location = new System.Drawing.Point(111, 30);
            this.comboComPort1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboComPort1.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboComPort1.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboComPort1.Name = "comboComPort1";
            this.comboComPort1.NoneString = "None";
            this.comboComPort1.SelectedIndex = -1;
            this.comboComPort1.Size = new System.Drawing.Size(88, 24);
            this.comboComPort1.TabIndex = 15;
            this.comboComPort1.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // lbComPort1
            // 
            this.lbComPort1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbComPort1.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbComPort1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbComPort1.ForeColor = System.Drawing.Color.White;
            this.lbComPort1.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbComPort1.Highlighted = false;
            this.lbComPort1.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbComPort1.HotTracked = false;
            this.lbComPort1.Location = new System.Drawing.Point(13, 33);
            this.lbComPort1.Margin = new System.Windows.Forms.Padding(4);
            this.lbComPort1.Name = "lbComPort1";
            this.lbComPort1.Size = new System.Drawing.Size(71, 22);
            this.lbComPort1.TabIndex = 14;
            this.lbComPort1.Tag = "LB_COM_PORT";
            this.lbComPort1.Text = "Com Port:";
            // 
            // comboModel1
            // 
            this.comboModel1.AllString = "All";
            this.comboModel1.CheckBoxMode = false;
            this.comboModel1.CheckBoxModeRaiseEvent = false;
            this.comboModel1.CheckBoxShowAll = false;
            this.comboModel1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboModel1.ForeColor = System.Drawing.Color.White;
            this.comboModel1.Highlighted = false;
            this.comboModel1.ImageList = null;
            this.comboModel1.Location = new System.Drawing.Point(111, 0);
            this.comboModel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboModel1.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboModel1.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboModel1.Name = "comboModel1";
            this.comboModel1.NoneString = "None";
            this.comboModel1.SelectedIndex = -1;
            this.comboModel1.Size = new System.Drawing.Size(247, 24);
            this.comboModel1.TabIndex = 13;
            this.comboModel1.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboModel1.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboModel1_SelectedIndexChanged);
            // 
            // lbModel1
            // 
            this.lbModel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbModel1.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbModel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbModel1.ForeColor = System.Drawing.Color.White;
            this.lbModel1.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbModel1.Highlighted = false;
            this.lbModel1.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbModel1.HotTracked = false;
            this.lbModel1.Location = new System.Drawing.Point(13, 3);
            this.lbModel1.Margin = new System.Windows.Forms.Padding(4);
            this.lbModel1.Name = "lbModel1";
            this.lbModel1.Size = new System.Drawing.Size(70, 22);
            this.lbModel1.TabIndex = 12;
            this.lbModel1.Tag = "LB_MODEL";
            this.lbModel1.Text = "Model:";
            // 
            // comboDevice1
            // 
            this.comboDevice1.AllString = "All";
            this.comboDevice1.CheckBoxMode = false;
            this.comboDevice1.CheckBoxModeRaiseEvent = false;
            this.comboDevice1.CheckBoxShowAll = false;
            this.comboDevice1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboDevice1.ForeColor = System.Drawing.Color.White;
            this.comboDevice1.Highlighted = false;
            this.comboDevice1.ImageList = null;
            this.comboDevice1.Location = new System.Drawing.Point(98, 0);
            this.comboDevice1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboDevice1.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboDevice1.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboDevice1.Name = "comboDevice1";
            this.comboDevice1.NoneString = "None";
            this.comboDevice1.SelectedIndex = -1;
            this.comboDevice1.Size = new System.Drawing.Size(247, 24);
            this.comboDevice1.TabIndex = 11;
            this.comboDevice1.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboDevice1.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboDevice1_SelectedIndexChanged);
            // 
            // lbDevice1
            // 
            this.lbDevice1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbDevice1.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbDevice1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDevice1.ForeColor = System.Drawing.Color.White;
            this.lbDevice1.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbDevice1.Highlighted = false;
            this.lbDevice1.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbDevice1.HotTracked = false;
            this.lbDevice1.Location = new System.Drawing.Point(0, 3);
            this.lbDevice1.Margin = new System.Windows.Forms.Padding(4);
            this.lbDevice1.Name = "lbDevice1";
            this.lbDevice1.Size = new System.Drawing.Size(70, 22);
            this.lbDevice1.TabIndex = 10;
            this.lbDevice1.Tag = "LB_DEVICE";
            this.lbDevice1.Text = "Device:";
            // 
            // panelSerial
            // 
            this.panelSerial.Controls.Add(this.lbModel1);
            this.panelSerial.Controls.Add(this.comboModel1);
            this.panelSerial.Controls.Add(this.comboDeviceId1);
            this.panelSerial.Controls.Add(this.lbComPort1);
            this.panelSerial.Controls.Add(this.comboComPort1);
            this.panelSerial.Controls.Add(this.lbDeviceId1);
            this.panelSerial.Location = new System.Drawing.Point(-13, 143);
            this.panelSerial.Name = "panelSerial";
            this.panelSerial.Size = new System.Drawing.Size(365, 89);
            this.panelSerial.TabIndex = 90;
            // 
            // panelAdvantech
            // 
            this.panelAdvantech.Controls.Add(this.lbModelAdvantech);
            this.panelAdvantech.Controls.Add(this.comboModelAdvantech);
            this.panelAdvantech.Controls.Add(this.tbAddressAdvantech);
            this.panelAdvantech.Controls.Add(this.lbAddress2);
            this.panelAdvantech.Controls.Add(this.tbPortAdvantech);
            this.panelAdvantech.Controls.Add(this.lbPort2);
            this.panelAdvantech.Location = new System.Drawing.Point(418, 30);
            this.panelAdvantech.Name = "panelAdvantech";
            this.panelAdvantech.Size = new System.Drawing.Size(365, 89);
            this.panelAdvantech.TabIndex = 91;
            // 
            // tbAddressAdvantech
            // 
            this.tbAddressAdvantech.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbAddressAdvantech.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbAddressAdvantech.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAddressAdvantech.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbAddressAdvantech.Location = new System.Drawing.Point(111, 33);
            this.tbAddressAdvantech.Margin = new System.Windows.Forms.Padding(6);
            this.tbAddressAdvantech.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbAddressAdvantech.MaxLength = 254;
            this.tbAddressAdvantech.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbAddressAdvantech.Name = "tbAddressAdvantech";
            this.tbAddressAdvantech.Padding = new System.Windows.Forms.Padding(6);
            this.tbAddressAdvantech.PasswordChar = '\0';
            this.tbAddressAdvantech.ReadOnly = false;
            this.tbAddressAdvantech.Size = new System.Drawing.Size(139, 24);
            this.tbAddressAdvantech.TabIndex = 81;
            this.tbAddressAdvantech.Text = "192.168.1.50";
            this.tbAddressAdvantech.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // lbAddress2
            // 
            this.lbAddress2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbAddress2.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbAddress2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAddress2.ForeColor = System.Drawing.Color.White;
            this.lbAddress2.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbAddress2.Highlighted = false;
            this.lbAddress2.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbAddress2.HotTracked = false;
            this.lbAddress2.Location = new System.Drawing.Point(13, 36);
            this.lbAddress2.Margin = new System.Windows.Forms.Padding(4);
            this.lbAddress2.Name = "lbAddress2";
            this.lbAddress2.Size = new System.Drawing.Size(79, 22);
            this.lbAddress2.TabIndex = 85;
            this.lbAddress2.Tag = "LB_NETWORK_ADDRESS";
            this.lbAddress2.Text = "IP Address:";
            // 
            // tbPortAdvantech
            // 
            this.tbPortAdvantech.BoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.tbPortAdvantech.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbPortAdvantech.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPortAdvantech.LabelModeBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbPortAdvantech.Location = new System.Drawing.Point(300, 33);
            this.tbPortAdvantech.Margin = new System.Windows.Forms.Padding(6);
            this.tbPortAdvantech.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbPortAdvantech.MaxLength = 5;
            this.tbPortAdvantech.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbPortAdvantech.Name = "tbPortAdvantech";
            this.tbPortAdvantech.NumericOnly = true;
            this.tbPortAdvantech.Padding = new System.Windows.Forms.Padding(6);
            this.tbPortAdvantech.PasswordChar = '\0';
            this.tbPortAdvantech.ReadOnly = false;
            this.tbPortAdvantech.Size = new System.Drawing.Size(58, 24);
            this.tbPortAdvantech.TabIndex = 82;
            this.tbPortAdvantech.Text = "80";
            this.tbPortAdvantech.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // lbPort2
            // 
            this.lbPort2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbPort2.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbPort2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPort2.ForeColor = System.Drawing.Color.White;
            this.lbPort2.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbPort2.Highlighted = false;
            this.lbPort2.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbPort2.HotTracked = false;
            this.lbPort2.Location = new System.Drawing.Point(251, 36);
            this.lbPort2.Margin = new System.Windows.Forms.Padding(4);
            this.lbPort2.Name = "lbPort2";
            this.lbPort2.Size = new System.Drawing.Size(46, 22);
            this.lbPort2.TabIndex = 86;
            this.lbPort2.Tag = "LB_NETWORK_PORT";
            this.lbPort2.Text = "Port:";
            this.lbPort2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbModelAdvantech
            // 
            this.lbModelAdvantech.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbModelAdvantech.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbModelAdvantech.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbModelAdvantech.ForeColor = System.Drawing.Color.White;
            this.lbModelAdvantech.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbModelAdvantech.Highlighted = false;
            this.lbModelAdvantech.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbModelAdvantech.HotTracked = false;
            this.lbModelAdvantech.Location = new System.Drawing.Point(13, 3);
            this.lbModelAdvantech.Margin = new System.Windows.Forms.Padding(4);
            this.lbModelAdvantech.Name = "lbModelAdvantech";
            this.lbModelAdvantech.Size = new System.Drawing.Size(70, 22);
            this.lbModelAdvantech.TabIndex = 87;
            this.lbModelAdvantech.Tag = "LB_MODEL";
            this.lbModelAdvantech.Text = "Model:";
            // 
            // comboModelAdvantech
            // 
            this.comboModelAdvantech.AllString = "All";
            this.comboModelAdvantech.CheckBoxMode = false;
            this.comboModelAdvantech.CheckBoxModeRaiseEvent = false;
            this.comboModelAdvantech.CheckBoxShowAll = false;
            this.comboModelAdvantech.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboModelAdvantech.ForeColor = System.Drawing.Color.White;
            this.comboModelAdvantech.Highlighted = false;
            this.comboModelAdvantech.ImageList = null;
            this.comboModelAdvantech.Location = new System.Drawing.Point(111, 0);
            this.comboModelAdvantech.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboModelAdvantech.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboModelAdvantech.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboModelAdvantech.Name = "comboModelAdvantech";
            this.comboModelAdvantech.NoneString = "None";
            this.comboModelAdvantech.SelectedIndex = -1;
            this.comboModelAdvantech.Size = new System.Drawing.Size(247, 24);
            this.comboModelAdvantech.TabIndex = 88;
            this.comboModelAdvantech.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboModelAdvantech.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboModelAdvantech_SelectedIndexChanged);
            // 
            // AlarmSettingsDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Controls.Add(this.panelAdvantech);
            this.Controls.Add(this.panelSerial);
            this.Controls.Add(this.comboDevice1);
            this.Controls.Add(this.panelIp1);
            this.Controls.Add(this.lbDevice1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "AlarmSettingsDevice";
            this.Size = new System.Drawing.Size(929, 258);
            this.Load += new System.EventHandler(this.AlarmSettingsDevice_Load);
            this.panelIp1.ResumeLayout(false);
            this.panelSerial.ResumeLayout(false);
            this.panelAdvantech.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelIp1;
        private GalraRo.VstLabelV02 lbPassword1;
        private GalraRo.VstTextBoxV01 tbUsername1;
        private GalraRo.VstTextBoxV01 tbPassword1;
        private GalraRo.VstLabelV02 lbUsername1;
        private GalraRo.VstTextBoxV01 tbAddress1;
        private GalraRo.VstLabelV02 lbAddress1;
        private GalraRo.VstTextBoxV01 tbPort1;
        private GalraRo.VstLabelV02 lbPort1;
        private GalraRo.VstComboBoxV03 comboDeviceId1;
        private GalraRo.VstLabelV02 lbDeviceId1;
        private GalraRo.VstComboBoxV03 comboComPort1;
        private GalraRo.VstLabelV02 lbComPort1;
        private GalraRo.VstComboBoxV03 comboModel1;
        private GalraRo.VstLabelV02 lbModel1;
        private GalraRo.VstComboBoxV03 comboDevice1;
        private GalraRo.VstLabelV02 lbDevice1;
        private System.Windows.Forms.Panel panelSerial;
        private System.Windows.Forms.Panel panelAdvantech;
        private GalraRo.VstLabelV02 lbModelAdvantech;
        private GalraRo.VstComboBoxV03 comboModelAdvantech;
        private GalraRo.VstTextBoxV01 tbAddressAdvantech;
        private GalraRo.VstLabelV02 lbAddress2;
        private GalraRo.VstTextBoxV01 tbPortAdvantech;
        private GalraRo.VstLabelV02 lbPort2;
    }
}
