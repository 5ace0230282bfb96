/*
 * Designer layout of ServerSetupDlg: the server fields and the Accept and Cancel buttons.
 */
namespace ClientInterface
{
    partial class ServerSetupDlg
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
            this.lbServerName = new GalraRo.VstLabelV02(this.components);
            this.tbServerName = new GalraRo.VstTextBoxV01();
            this.lbAddress = new GalraRo.VstLabelV02(this.components);
            this.tbAddress = new GalraRo.VstTextBoxV01();
            this.lbNetworkType = new GalraRo.VstLabelV02(this.components);
            this.cbNetworkType = new GalraRo.VstComboBoxV03();
            this.lbPort = new GalraRo.VstLabelV02(this.components);
            this.tbPort = new GalraRo.VstTextBoxV01();
            this.checkHidden = new GalraRo.VstCheckBoxV01();
            this.checkForceRtpOverTcp = new GalraRo.VstCheckBoxV01();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.SuspendLayout();
            // 
            // lbServerName
            // 
            this.lbServerName.ForeColor = System.Drawing.Color.White;
            this.lbServerName.Location = new System.Drawing.Point(10, 12);
            this.lbServerName.Name = "lbServerName";
            this.lbServerName.Size = new System.Drawing.Size(110, 19);
            this.lbServerName.TabIndex = 0;
            this.lbServerName.Tag = "LB_SERVER_NAME";
            this.lbServerName.Text = "Server Name:";
            // 
            // tbServerName
            // 
            this.tbServerName.Location = new System.Drawing.Point(125, 10);
            this.tbServerName.MaxLength = 254;
            this.tbServerName.Name = "tbServerName";
            this.tbServerName.Size = new System.Drawing.Size(210, 24);
            this.tbServerName.TabIndex = 1;
            // 
            // lbAddress
            // 
            this.lbAddress.ForeColor = System.Drawing.Color.White;
            this.lbAddress.Location = new System.Drawing.Point(10, 44);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(110, 19);
            this.lbAddress.TabIndex = 2;
            this.lbAddress.Tag = "LB_SERVER_ADDRESS";
            this.lbAddress.Text = "Address:";
            // 
            // tbAddress
            // 
            this.tbAddress.Location = new System.Drawing.Point(125, 42);
            this.tbAddress.MaxLength = 254;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(210, 24);
            this.tbAddress.TabIndex = 3;
            // 
            // lbNetworkType
            // 
            this.lbNetworkType.ForeColor = System.Drawing.Color.White;
            this.lbNetworkType.Location = new System.Drawing.Point(10, 76);
            this.lbNetworkType.Name = "lbNetworkType";
            this.lbNetworkType.Size = new System.Drawing.Size(110, 19);
            this.lbNetworkType.TabIndex = 4;
            this.lbNetworkType.Tag = "LB_NETWORK_TYPE";
            this.lbNetworkType.Text = "Network:";
            // 
            // cbNetworkType
            // 
            this.cbNetworkType.Location = new System.Drawing.Point(125, 74);
            this.cbNetworkType.Name = "cbNetworkType";
            this.cbNetworkType.Size = new System.Drawing.Size(210, 24);
            this.cbNetworkType.TabIndex = 5;
            // 
            // lbPort
            // 
            this.lbPort.ForeColor = System.Drawing.Color.White;
            this.lbPort.Location = new System.Drawing.Point(10, 108);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new System.Drawing.Size(110, 19);
            this.lbPort.TabIndex = 6;
            this.lbPort.Tag = "LB_SERVER_PORT";
            this.lbPort.Text = "Port:";
            // 
            // tbPort
            // 
            this.tbPort.Location = new System.Drawing.Point(125, 106);
            this.tbPort.MaxLength = 5;
            this.tbPort.Name = "tbPort";
            this.tbPort.NumericOnly = true;
            this.tbPort.Size = new System.Drawing.Size(80, 24);
            this.tbPort.TabIndex = 7;
            this.tbPort.Text = "9393";
            // 
            // checkHidden
            // 
            this.checkHidden.Location = new System.Drawing.Point(10, 140);
            this.checkHidden.Name = "checkHidden";
            this.checkHidden.Size = new System.Drawing.Size(325, 22);
            this.checkHidden.TabIndex = 8;
            this.checkHidden.Tag = "LB_HIDDEN_SERVER";
            this.checkHidden.Text = "Hidden server";
            // 
            // checkForceRtpOverTcp
            // 
            this.checkForceRtpOverTcp.Location = new System.Drawing.Point(10, 166);
            this.checkForceRtpOverTcp.Name = "checkForceRtpOverTcp";
            this.checkForceRtpOverTcp.Size = new System.Drawing.Size(325, 22);
            this.checkForceRtpOverTcp.TabIndex = 9;
            this.checkForceRtpOverTcp.Tag = "LB_FORCE_RTP_OVER_TCP";
            this.checkForceRtpOverTcp.Text = "Force RTP over TCP";
            // 
            // BtnAccept
            // 
            this.BtnAccept.Location = new System.Drawing.Point(149, 205);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 10;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(245, 205);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 11;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // ServerSetupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Controls.Add(this.lbServerName);
            this.Controls.Add(this.tbServerName);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lbNetworkType);
            this.Controls.Add(this.cbNetworkType);
            this.Controls.Add(this.lbPort);
            this.Controls.Add(this.tbPort);
            this.Controls.Add(this.checkHidden);
            this.Controls.Add(this.checkForceRtpOverTcp);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ServerSetupDlg";
            this.Size = new System.Drawing.Size(347, 254);
            this.ResumeLayout(false);
        }

        #endregion

        private GalraRo.VstLabelV02 lbServerName;
        private GalraRo.VstTextBoxV01 tbServerName;
        private GalraRo.VstLabelV02 lbAddress;
        private GalraRo.VstTextBoxV01 tbAddress;
        private GalraRo.VstLabelV02 lbNetworkType;
        private GalraRo.VstComboBoxV03 cbNetworkType;
        private GalraRo.VstLabelV02 lbPort;
        private GalraRo.VstTextBoxV01 tbPort;
        private GalraRo.VstCheckBoxV01 checkHidden;
        private GalraRo.VstCheckBoxV01 checkForceRtpOverTcp;
        private GalraRo.VstButtonV04 BtnAccept;
        private GalraRo.VstButtonV04 BtnCancel;
    }
}
