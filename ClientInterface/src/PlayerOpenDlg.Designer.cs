/*
 * Designer layout of PlayerOpenDlg: the three sources with their fields and the Open and Cancel buttons.
 */
namespace ClientInterface
{
    partial class PlayerOpenDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            this.lbTitle = new GalraRo.VstLabelV02(this.components);
            this.radioFile = new GalraRo.VstRadioButtonV01();
            this.tbFile = new GalraRo.VstTextBoxV01();
            this.BtnBrowseFile = new GalraRo.VstButtonV04();
            this.radioFolder = new GalraRo.VstRadioButtonV01();
            this.tbFolder = new GalraRo.VstTextBoxV01();
            this.BtnBrowseFolder = new GalraRo.VstButtonV04();
            this.radioNetwork = new GalraRo.VstRadioButtonV01();
            this.lbAddress = new GalraRo.VstLabelV02(this.components);
            this.tbAddress = new GalraRo.VstTextBoxV01();
            this.lbPort = new GalraRo.VstLabelV02(this.components);
            this.tbPort = new GalraRo.VstTextBoxV01();
            this.lbUsername = new GalraRo.VstLabelV02(this.components);
            this.tbUsername = new GalraRo.VstTextBoxV01();
            this.lbPassword = new GalraRo.VstLabelV02(this.components);
            this.tbPassword = new GalraRo.VstTextBoxV01();
            this.BtnOpen = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(12, 10);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(380, 19);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Tag = "LB_OPEN_TITLE";
            this.lbTitle.Text = "Open a recording:";
            // 
            // radioFile
            // 
            this.radioFile.Checked = true;
            this.radioFile.Location = new System.Drawing.Point(12, 40);
            this.radioFile.Name = "radioFile";
            this.radioFile.Size = new System.Drawing.Size(380, 22);
            this.radioFile.TabIndex = 1;
            this.radioFile.Tag = "LB_OPEN_FILE";
            this.radioFile.Text = "Video file";
            this.radioFile.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.radioFile_CheckedChanged);
            // 
            // tbFile
            // 
            this.tbFile.Location = new System.Drawing.Point(32, 68);
            this.tbFile.MaxLength = 259;
            this.tbFile.Name = "tbFile";
            this.tbFile.Size = new System.Drawing.Size(280, 24);
            this.tbFile.TabIndex = 2;
            // 
            // BtnBrowseFile
            // 
            this.BtnBrowseFile.Location = new System.Drawing.Point(318, 62);
            this.BtnBrowseFile.Name = "BtnBrowseFile";
            this.BtnBrowseFile.Size = new System.Drawing.Size(80, 36);
            this.BtnBrowseFile.TabIndex = 3;
            this.BtnBrowseFile.Tag = "BTN_BROWSE";
            this.BtnBrowseFile.Text = "Browse";
            this.BtnBrowseFile.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnBrowseFile_ButtonClick);
            // 
            // radioFolder
            // 
            this.radioFolder.Location = new System.Drawing.Point(12, 108);
            this.radioFolder.Name = "radioFolder";
            this.radioFolder.Size = new System.Drawing.Size(380, 22);
            this.radioFolder.TabIndex = 4;
            this.radioFolder.Tag = "LB_OPEN_FOLDER";
            this.radioFolder.Text = "Recording folder";
            this.radioFolder.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.radioFolder_CheckedChanged);
            // 
            // tbFolder
            // 
            this.tbFolder.Location = new System.Drawing.Point(32, 136);
            this.tbFolder.MaxLength = 259;
            this.tbFolder.Name = "tbFolder";
            this.tbFolder.Size = new System.Drawing.Size(280, 24);
            this.tbFolder.TabIndex = 5;
            // 
            // BtnBrowseFolder
            // 
            this.BtnBrowseFolder.Location = new System.Drawing.Point(318, 130);
            this.BtnBrowseFolder.Name = "BtnBrowseFolder";
            this.BtnBrowseFolder.Size = new System.Drawing.Size(80, 36);
            this.BtnBrowseFolder.TabIndex = 6;
            this.BtnBrowseFolder.Tag = "BTN_BROWSE";
            this.BtnBrowseFolder.Text = "Browse";
            this.BtnBrowseFolder.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnBrowseFolder_ButtonClick);
            // 
            // radioNetwork
            // 
            this.radioNetwork.Location = new System.Drawing.Point(12, 176);
            this.radioNetwork.Name = "radioNetwork";
            this.radioNetwork.Size = new System.Drawing.Size(380, 22);
            this.radioNetwork.TabIndex = 7;
            this.radioNetwork.Tag = "LB_OPEN_NETWORK";
            this.radioNetwork.Text = "Network recorder";
            this.radioNetwork.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.radioNetwork_CheckedChanged);
            // 
            // lbAddress
            // 
            this.lbAddress.ForeColor = System.Drawing.Color.White;
            this.lbAddress.Location = new System.Drawing.Point(32, 208);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(100, 19);
            this.lbAddress.TabIndex = 8;
            this.lbAddress.Tag = "LB_NETWORK_ADDRESS";
            this.lbAddress.Text = "Address:";
            // 
            // tbAddress
            // 
            this.tbAddress.Location = new System.Drawing.Point(138, 206);
            this.tbAddress.MaxLength = 254;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(260, 24);
            this.tbAddress.TabIndex = 9;
            // 
            // lbPort
            // 
            this.lbPort.ForeColor = System.Drawing.Color.White;
            this.lbPort.Location = new System.Drawing.Point(32, 240);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new System.Drawing.Size(100, 19);
            this.lbPort.TabIndex = 10;
            this.lbPort.Tag = "LB_NETWORK_PORT";
            this.lbPort.Text = "Port:";
            // 
            // tbPort
            // 
            this.tbPort.Location = new System.Drawing.Point(138, 238);
            this.tbPort.MaxLength = 5;
            this.tbPort.Name = "tbPort";
            this.tbPort.NumericOnly = true;
            this.tbPort.Size = new System.Drawing.Size(80, 24);
            this.tbPort.TabIndex = 11;
            this.tbPort.Text = "9393";
            // 
            // lbUsername
            // 
            this.lbUsername.ForeColor = System.Drawing.Color.White;
            this.lbUsername.Location = new System.Drawing.Point(32, 272);
            this.lbUsername.Name = "lbUsername";
            this.lbUsername.Size = new System.Drawing.Size(100, 19);
            this.lbUsername.TabIndex = 12;
            this.lbUsername.Tag = "LB_NETWORK_USERNAME";
            this.lbUsername.Text = "Username:";
            // 
            // tbUsername
            // 
            this.tbUsername.Location = new System.Drawing.Point(138, 270);
            this.tbUsername.MaxLength = 254;
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new System.Drawing.Size(260, 24);
            this.tbUsername.TabIndex = 13;
            // 
            // lbPassword
            // 
            this.lbPassword.ForeColor = System.Drawing.Color.White;
            this.lbPassword.Location = new System.Drawing.Point(32, 304);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(100, 19);
            this.lbPassword.TabIndex = 14;
            this.lbPassword.Tag = "LB_NETWORK_PASSWORD";
            this.lbPassword.Text = "Password:";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(138, 302);
            this.tbPassword.MaxLength = 254;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(260, 24);
            this.tbPassword.TabIndex = 15;
            // 
            // BtnOpen
            // 
            this.BtnOpen.Location = new System.Drawing.Point(212, 412);
            this.BtnOpen.Name = "BtnOpen";
            this.BtnOpen.Size = new System.Drawing.Size(90, 38);
            this.BtnOpen.TabIndex = 16;
            this.BtnOpen.Tag = "BTN_OPEN";
            this.BtnOpen.Text = "Open";
            this.BtnOpen.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnOpen_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(308, 412);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 17;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // PlayerOpenDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.radioFile);
            this.Controls.Add(this.tbFile);
            this.Controls.Add(this.BtnBrowseFile);
            this.Controls.Add(this.radioFolder);
            this.Controls.Add(this.tbFolder);
            this.Controls.Add(this.BtnBrowseFolder);
            this.Controls.Add(this.radioNetwork);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lbPort);
            this.Controls.Add(this.tbPort);
            this.Controls.Add(this.lbUsername);
            this.Controls.Add(this.tbUsername);
            this.Controls.Add(this.lbPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.BtnOpen);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PlayerOpenDlg";
            this.Size = new System.Drawing.Size(412, 464);
            this.ResumeLayout(false);
        }

        #endregion

        private GalraRo.VstLabelV02 lbTitle;
        private GalraRo.VstRadioButtonV01 radioFile;
        private GalraRo.VstTextBoxV01 tbFile;
        private GalraRo.VstButtonV04 BtnBrowseFile;
        private GalraRo.VstRadioButtonV01 radioFolder;
        private GalraRo.VstTextBoxV01 tbFolder;
        private GalraRo.VstButtonV04 BtnBrowseFolder;
        private GalraRo.VstRadioButtonV01 radioNetwork;
        private GalraRo.VstLabelV02 lbAddress;
        private GalraRo.VstTextBoxV01 tbAddress;
        private GalraRo.VstLabelV02 lbPort;
        private GalraRo.VstTextBoxV01 tbPort;
        private GalraRo.VstLabelV02 lbUsername;
        private GalraRo.VstTextBoxV01 tbUsername;
        private GalraRo.VstLabelV02 lbPassword;
        private GalraRo.VstTextBoxV01 tbPassword;
        private GalraRo.VstButtonV04 BtnOpen;
        private GalraRo.VstButtonV04 BtnCancel;
    }
}
