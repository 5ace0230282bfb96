using GalraRo;

namespace DialogInterface
{
    partial class SystemDlg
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
            this.BtnExport = new GalraRo.VstButtonV04();
            this.BtnImport = new GalraRo.VstButtonV04();
            this.lbExportDesc = new GalraRo.VstLabelV02(this.components);
            this.lbImportDesc = new GalraRo.VstLabelV02(this.components);
            this.groupAdvanced = new GalraRo.VstGroupBoxV01();
            this.lbWizardDesc = new GalraRo.VstLabelV02(this.components);
            this.BtnWizard = new GalraRo.VstButtonV04();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnAdvancedSettings = new GalraRo.VstButtonV04();
            this.BtnAlarmSettings = new GalraRo.VstButtonV04();
            this.BtnTransmissionSettings = new GalraRo.VstButtonV04();
            this.BtnEmailSettings = new GalraRo.VstButtonV04();
            this.BtnNetworkSettings = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.groupVersionInfo = new GalraRo.VstGroupBoxV01();
            this.lbCounterTotal = new GalraRo.VstLabelV02(this.components);
            this.tbSystemName = new GalraRo.VstTextBoxV01();
            this.lbMaxCamTotal = new GalraRo.VstLabelV02(this.components);
            this.lbSystemName = new GalraRo.VstLabelV02(this.components);
            this.lbIpAddress = new GalraRo.VstLabelV02(this.components);
            this.lbCopyright = new GalraRo.VstLabelV02(this.components);
            this.lbCamPack = new GalraRo.VstLabelV02(this.components);
            this.lbVersion = new GalraRo.VstLabelV02(this.components);
            this.lbAppTitle = new GalraRo.VstLabelV02(this.components);
            this.groupNetworkSettings = new GalraRo.VstGroupBoxV01();
            this.BtnPushSettings = new GalraRo.VstButtonV04();
            this.BtnFtpSettings = new GalraRo.VstButtonV04();
            this.groupLicenseInfo = new GalraRo.VstGroupBoxV01();
            this.BtnLicenseSettings = new GalraRo.VstButtonV04();
            this.lbDaysLeftCount = new GalraRo.VstLabelV02(this.components);
            this.lbCounter3 = new GalraRo.VstLabelV02(this.components);
            this.lbCounter2 = new GalraRo.VstLabelV02(this.components);
            this.lbCounter1 = new GalraRo.VstLabelV02(this.components);
            this.lbLicenseState = new GalraRo.VstLabelV02(this.components);
            this.lbDaysLeft = new GalraRo.VstLabelV02(this.components);
            this.lbMaxCam3 = new GalraRo.VstLabelV02(this.components);
            this.lbMaxCam1 = new GalraRo.VstLabelV02(this.components);
            this.lbMaxCam2 = new GalraRo.VstLabelV02(this.components);
            this.lbLicense = new GalraRo.VstLabelV02(this.components);
            this.groupUserAccounts = new GalraRo.VstGroupBoxV01();
            this.ListUsers = new GalraRo.ConfigurableList();
            this.headerBeam1 = new HeaderBeam();
            this.groupAdvanced.SuspendLayout();
            this.groupVersionInfo.SuspendLayout();
            this.groupNetworkSettings.SuspendLayout();
            this.groupLicenseInfo.SuspendLayout();
            this.groupUserAccounts.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnExport
            // 
            this.BtnExport.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnExport.CustomInt1 = 0;
            this.BtnExport.CustomInt2 = 0;
            this.BtnExport.CustomInt3 = 0;
            this.BtnExport.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnExport.FontUseCustom = false;
            this.BtnExport.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnExport.Location = new System.Drawing.Point(24, 72);
            this.BtnExport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new System.Drawing.Size(90, 38);
            this.BtnExport.TabIndex = 84;
            this.BtnExport.Tag = "BTN_EXPORT";
            this.BtnExport.Text = "Export...";
            this.BtnExport.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnExport.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnExport_ButtonClick);
            // 
            // BtnImport
            // 
            this.BtnImport.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnImport.CustomInt1 = 0;
            this.BtnImport.CustomInt2 = 0;
            this.BtnImport.CustomInt3 = 0;
            this.BtnImport.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnImport.FontUseCustom = false;
            this.BtnImport.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnImport.Location = new System.Drawing.Point(24, 30);
            this.BtnImport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnImport.Name = "BtnImport";
            this.BtnImport.Size = new System.Drawing.Size(90, 38);
            this.BtnImport.TabIndex = 83;
            this.BtnImport.Tag = "BTN_IMPORT";
            this.BtnImport.Text = "Import...";
            this.BtnImport.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnImport.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnImport_ButtonClick);
            // 
            // lbExportDesc
            // 
            this.lbExportDesc.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbExportDesc.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbExportDesc.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbExportDesc.ForeColor = System.Drawing.Color.White;
            this.lbExportDesc.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbExportDesc.Highlighted = false;
            this.lbExportDesc.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbExportDesc.HotTracked = false;
            this.lbExportDesc.Location = new System.Drawing.Point(122, 80);
            this.lbExportDesc.Margin = new System.Windows.Forms.Padding(4);
            this.lbExportDesc.Name = "lbExportDesc";
            this.lbExportDesc.Size = new System.Drawing.Size(277, 18);
            this.lbExportDesc.TabIndex = 82;
            this.lbExportDesc.Tag = "LB_EXPORT_DESC";
            this.lbExportDesc.Text = "Take a backup of the server configuration.";
            // 
            // lbImportDesc
            // 
            this.lbImportDesc.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbImportDesc.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbImportDesc.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbImportDesc.ForeColor = System.Drawing.Color.White;
            this.lbImportDesc.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbImportDesc.Highlighted = false;
            this.lbImportDesc.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbImportDesc.HotTracked = false;
            this.lbImportDesc.Location = new System.Drawing.Point(122, 38);
            this.lbImportDesc.Margin = new System.Windows.Forms.Padding(4);
            this.lbImportDesc.Name = "lbImportDesc";
            this.lbImportDesc.Size = new System.Drawing.Size(277, 18);
            this.lbImportDesc.TabIndex = 81;
            this.lbImportDesc.Tag = "LB_IMPORT_DESC";
            this.lbImportDesc.Text = "Replace the server configuration from a file.";
            // 
            // groupAdvanced
            // 
            this.groupAdvanced.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.groupAdvanced.CheckBoxMode = false;
            this.groupAdvanced.Checked = false;
            this.groupAdvanced.Controls.Add(this.BtnImport);
            this.groupAdvanced.Controls.Add(this.lbWizardDesc);
            this.groupAdvanced.Controls.Add(this.BtnExport);
            this.groupAdvanced.Controls.Add(this.lbExportDesc);
            this.groupAdvanced.Controls.Add(this.BtnWizard);
            this.groupAdvanced.Controls.Add(this.lbImportDesc);
            this.groupAdvanced.ForeColor = System.Drawing.Color.White;
            this.groupAdvanced.Location = new System.Drawing.Point(411, 293);
            this.groupAdvanced.Name = "groupAdvanced";
            this.groupAdvanced.RadioButtonMode = false;
            this.groupAdvanced.Size = new System.Drawing.Size(403, 164);
            this.groupAdvanced.TabIndex = 69;
            this.groupAdvanced.TabStop = false;
            this.groupAdvanced.Tag = "LB_SYSTEM_DATA";
            this.groupAdvanced.Text = "System Data";
            this.groupAdvanced.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lbWizardDesc
            // 
            this.lbWizardDesc.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbWizardDesc.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbWizardDesc.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWizardDesc.ForeColor = System.Drawing.Color.White;
            this.lbWizardDesc.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbWizardDesc.Highlighted = false;
            this.lbWizardDesc.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbWizardDesc.HotTracked = false;
            this.lbWizardDesc.Location = new System.Drawing.Point(122, 121);
            this.lbWizardDesc.Margin = new System.Windows.Forms.Padding(4);
            this.lbWizardDesc.Name = "lbWizardDesc";
            this.lbWizardDesc.Size = new System.Drawing.Size(277, 18);
            this.lbWizardDesc.TabIndex = 85;
            this.lbWizardDesc.Tag = "LB_WIZARD_DESC";
            this.lbWizardDesc.Text = "Reset all settings by running the setup wizard.";
            // 
            // BtnWizard
            // 
            this.BtnWizard.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnWizard.CustomInt1 = 0;
            this.BtnWizard.CustomInt2 = 0;
            this.BtnWizard.CustomInt3 = 0;
            this.BtnWizard.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnWizard.FontUseCustom = false;
            this.BtnWizard.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnWizard.Location = new System.Drawing.Point(24, 114);
            this.BtnWizard.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnWizard.Name = "BtnWizard";
            this.BtnWizard.Size = new System.Drawing.Size(90, 38);
            this.BtnWizard.TabIndex = 79;
            this.BtnWizard.Tag = "BTN_WIZARD";
            this.BtnWizard.Text = "Wizard...";
            this.BtnWizard.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnWizard.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnWizard_ButtonClick);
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
            this.BtnAccept.Location = new System.Drawing.Point(625, 527);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 8;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnAdvancedSettings
            // 
            this.BtnAdvancedSettings.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnAdvancedSettings.CustomInt1 = 0;
            this.BtnAdvancedSettings.CustomInt2 = 0;
            this.BtnAdvancedSettings.CustomInt3 = 0;
            this.BtnAdvancedSettings.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAdvancedSettings.FontUseCustom = false;
            this.BtnAdvancedSettings.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnAdvancedSettings.Location = new System.Drawing.Point(272, 72);
            this.BtnAdvancedSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAdvancedSettings.Name = "BtnAdvancedSettings";
            this.BtnAdvancedSettings.Size = new System.Drawing.Size(93, 38);
            this.BtnAdvancedSettings.TabIndex = 77;
            this.BtnAdvancedSettings.Tag = "BTN_ADVANCED_SETTINGS";
            this.BtnAdvancedSettings.Text = "Advanced...";
            this.BtnAdvancedSettings.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAdvancedSettings.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAdvancedSettings_ButtonClick);
            // 
            // BtnAlarmSettings
            // 
            this.BtnAlarmSettings.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnAlarmSettings.CustomInt1 = 0;
            this.BtnAlarmSettings.CustomInt2 = 0;
            this.BtnAlarmSettings.CustomInt3 = 0;
            this.BtnAlarmSettings.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAlarmSettings.FontUseCustom = false;
            this.BtnAlarmSettings.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnAlarmSettings.Location = new System.Drawing.Point(272, 30);
            this.BtnAlarmSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAlarmSettings.Name = "BtnAlarmSettings";
            this.BtnAlarmSettings.Size = new System.Drawing.Size(93, 38);
            this.BtnAlarmSettings.TabIndex = 78;
            this.BtnAlarmSettings.Tag = "BTN_ALARM_SETTINGS";
            this.BtnAlarmSettings.Text = "Alarms...";
            this.BtnAlarmSettings.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAlarmSettings.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAlarmSettings_ButtonClick);
            // 
            // BtnTransmissionSettings
            // 
            this.BtnTransmissionSettings.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnTransmissionSettings.CustomInt1 = 0;
            this.BtnTransmissionSettings.CustomInt2 = 0;
            this.BtnTransmissionSettings.CustomInt3 = 0;
            this.BtnTransmissionSettings.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnTransmissionSettings.FontUseCustom = false;
            this.BtnTransmissionSettings.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnTransmissionSettings.Location = new System.Drawing.Point(30, 72);
            this.BtnTransmissionSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnTransmissionSettings.Name = "BtnTransmissionSettings";
            this.BtnTransmissionSettings.Size = new System.Drawing.Size(93, 38);
            this.BtnTransmissionSettings.TabIndex = 77;
            this.BtnTransmissionSettings.Tag = "BTN_TRANSMISSION_SETTINGS";
            this.BtnTransmissionSettings.Text = "Streaming...";
            this.BtnTransmissionSettings.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnTransmissionSettings.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnTransmissionSettings_ButtonClick);
            // 
            // BtnEmailSettings
            // 
            this.BtnEmailSettings.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnEmailSettings.CustomInt1 = 0;
            this.BtnEmailSettings.CustomInt2 = 0;
            this.BtnEmailSettings.CustomInt3 = 0;
            this.BtnEmailSettings.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnEmailSettings.FontUseCustom = false;
            this.BtnEmailSettings.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnEmailSettings.Location = new System.Drawing.Point(151, 30);
            this.BtnEmailSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnEmailSettings.Name = "BtnEmailSettings";
            this.BtnEmailSettings.Size = new System.Drawing.Size(93, 38);
            this.BtnEmailSettings.TabIndex = 78;
            this.BtnEmailSettings.Tag = "BTN_EMAIL_SETTINGS";
            this.BtnEmailSettings.Text = "Email...";
            this.BtnEmailSettings.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnEmailSettings.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnEmailSettings_ButtonClick);
            // 
            // BtnNetworkSettings
            // 
            this.BtnNetworkSettings.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnNetworkSettings.CustomInt1 = 0;
            this.BtnNetworkSettings.CustomInt2 = 0;
            this.BtnNetworkSettings.CustomInt3 = 0;
            this.BtnNetworkSettings.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnNetworkSettings.FontUseCustom = false;
            this.BtnNetworkSettings.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnNetworkSettings.Location = new System.Drawing.Point(30, 30);
            this.BtnNetworkSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnNetworkSettings.Name = "BtnNetworkSettings";
            this.BtnNetworkSettings.Size = new System.Drawing.Size(93, 38);
            this.BtnNetworkSettings.TabIndex = 78;
            this.BtnNetworkSettings.Tag = "BTN_NETWORK_SETTINGS";
            this.BtnNetworkSettings.Text = "Network...";
            this.BtnNetworkSettings.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnNetworkSettings.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnNetworkSettings_ButtonClick);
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
            this.BtnCancel.Location = new System.Drawing.Point(720, 527);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 9;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // groupVersionInfo
            // 
            this.groupVersionInfo.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.groupVersionInfo.CheckBoxMode = false;
            this.groupVersionInfo.Checked = false;
            this.groupVersionInfo.Controls.Add(this.lbCounterTotal);
            this.groupVersionInfo.Controls.Add(this.tbSystemName);
            this.groupVersionInfo.Controls.Add(this.lbMaxCamTotal);
            this.groupVersionInfo.Controls.Add(this.lbSystemName);
            this.groupVersionInfo.Controls.Add(this.lbIpAddress);
            this.groupVersionInfo.Controls.Add(this.lbCopyright);
            this.groupVersionInfo.Controls.Add(this.lbCamPack);
            this.groupVersionInfo.Controls.Add(this.lbVersion);
            this.groupVersionInfo.Controls.Add(this.lbAppTitle);
            this.groupVersionInfo.ForeColor = System.Drawing.Color.White;
            this.groupVersionInfo.Location = new System.Drawing.Point(16, 430);
            this.groupVersionInfo.Name = "groupVersionInfo";
            this.groupVersionInfo.RadioButtonMode = false;
            this.groupVersionInfo.Size = new System.Drawing.Size(380, 130);
            this.groupVersionInfo.TabIndex = 7;
            this.groupVersionInfo.TabStop = false;
            this.groupVersionInfo.Tag = "LB_INFORMATION";
            this.groupVersionInfo.Text = "Information";
            this.groupVersionInfo.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lbCounterTotal
            // 
            this.lbCounterTotal.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbCounterTotal.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbCounterTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCounterTotal.ForeColor = System.Drawing.Color.White;
            this.lbCounterTotal.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbCounterTotal.Highlighted = false;
            this.lbCounterTotal.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbCounterTotal.HotTracked = false;
            this.lbCounterTotal.Location = new System.Drawing.Point(244, 145);
            this.lbCounterTotal.Margin = new System.Windows.Forms.Padding(4);
            this.lbCounterTotal.Name = "lbCounterTotal";
            this.lbCounterTotal.Size = new System.Drawing.Size(46, 22);
            this.lbCounterTotal.TabIndex = 81;
            this.lbCounterTotal.Tag = "";
            this.lbCounterTotal.Text = "06";
            // 
            // tbSystemName
            // 
            this.tbSystemName.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbSystemName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbSystemName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSystemName.Hint = "Type Camera Name";
            this.tbSystemName.LabelModeBackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.tbSystemName.Location = new System.Drawing.Point(192, 22);
            this.tbSystemName.Margin = new System.Windows.Forms.Padding(6);
            this.tbSystemName.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbSystemName.MaxLength = 254;
            this.tbSystemName.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbSystemName.Name = "tbSystemName";
            this.tbSystemName.Padding = new System.Windows.Forms.Padding(6);
            this.tbSystemName.PasswordChar = '\0';
            this.tbSystemName.ReadOnly = false;
            this.tbSystemName.Size = new System.Drawing.Size(173, 24);
            this.tbSystemName.TabIndex = 70;
            this.tbSystemName.Tag = "";
            this.tbSystemName.Text = "OneTrack";
            this.tbSystemName.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // lbMaxCamTotal
            // 
            this.lbMaxCamTotal.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbMaxCamTotal.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbMaxCamTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMaxCamTotal.ForeColor = System.Drawing.Color.White;
            this.lbMaxCamTotal.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbMaxCamTotal.Highlighted = false;
            this.lbMaxCamTotal.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbMaxCamTotal.HotTracked = false;
            this.lbMaxCamTotal.Location = new System.Drawing.Point(21, 145);
            this.lbMaxCamTotal.Margin = new System.Windows.Forms.Padding(4);
            this.lbMaxCamTotal.Name = "lbMaxCamTotal";
            this.lbMaxCamTotal.Size = new System.Drawing.Size(215, 22);
            this.lbMaxCamTotal.TabIndex = 80;
            this.lbMaxCamTotal.Tag = "LB_MAX_CAM_TOTAL";
            this.lbMaxCamTotal.Text = "Maximum number of cameras:";
            // 
            // lbSystemName
            // 
            this.lbSystemName.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbSystemName.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbSystemName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSystemName.ForeColor = System.Drawing.Color.White;
            this.lbSystemName.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbSystemName.Highlighted = false;
            this.lbSystemName.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbSystemName.HotTracked = false;
            this.lbSystemName.Location = new System.Drawing.Point(21, 25);
            this.lbSystemName.Margin = new System.Windows.Forms.Padding(4);
            this.lbSystemName.Name = "lbSystemName";
            this.lbSystemName.Size = new System.Drawing.Size(165, 22);
            this.lbSystemName.TabIndex = 71;
            this.lbSystemName.Tag = "LB_SYSTEM_NAME";
            this.lbSystemName.Text = "System Name:";
            // 
            // lbIpAddress
            // 
            this.lbIpAddress.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbIpAddress.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbIpAddress.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIpAddress.ForeColor = System.Drawing.Color.White;
            this.lbIpAddress.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbIpAddress.Highlighted = false;
            this.lbIpAddress.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbIpAddress.HotTracked = false;
            this.lbIpAddress.Location = new System.Drawing.Point(189, 61);
            this.lbIpAddress.Margin = new System.Windows.Forms.Padding(4);
            this.lbIpAddress.Name = "lbIpAddress";
            this.lbIpAddress.Size = new System.Drawing.Size(187, 22);
            this.lbIpAddress.TabIndex = 13;
            this.lbIpAddress.Tag = "";
            this.lbIpAddress.Text = "IP Address: 444.444.555.555";
            // 
            // lbCopyright
            // 
            this.lbCopyright.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbCopyright.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbCopyright.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCopyright.ForeColor = System.Drawing.Color.White;
            this.lbCopyright.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbCopyright.Highlighted = false;
            this.lbCopyright.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbCopyright.HotTracked = false;
            this.lbCopyright.Location = new System.Drawing.Point(21, 103);
            this.lbCopyright.Margin = new System.Windows.Forms.Padding(4);
            this.lbCopyright.Name = "lbCopyright";
            this.lbCopyright.Size = new System.Drawing.Size(349, 22);
            this.lbCopyright.TabIndex = 12;
            this.lbCopyright.Tag = "";
            this.lbCopyright.Text = "(c) GardeNex Networks";
            // 
            // lbCamPack
            // 
            this.lbCamPack.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbCamPack.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbCamPack.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCamPack.ForeColor = System.Drawing.Color.White;
            this.lbCamPack.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbCamPack.Highlighted = false;
            this.lbCamPack.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbCamPack.HotTracked = false;
            this.lbCamPack.Location = new System.Drawing.Point(189, 82);
            this.lbCamPack.Margin = new System.Windows.Forms.Padding(4);
            this.lbCamPack.Name = "lbCamPack";
            this.lbCamPack.Size = new System.Drawing.Size(181, 22);
            this.lbCamPack.TabIndex = 11;
            this.lbCamPack.Tag = "";
            this.lbCamPack.Text = "Camera Pack: 2.7.7.1";
            // 
            // lbVersion
            // 
            this.lbVersion.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbVersion.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbVersion.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVersion.ForeColor = System.Drawing.Color.White;
            this.lbVersion.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbVersion.Highlighted = false;
            this.lbVersion.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbVersion.HotTracked = false;
            this.lbVersion.Location = new System.Drawing.Point(21, 82);
            this.lbVersion.Margin = new System.Windows.Forms.Padding(4);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(162, 22);
            this.lbVersion.TabIndex = 10;
            this.lbVersion.Tag = "";
            this.lbVersion.Text = "Version: 2.7.7";
            // 
            // lbAppTitle
            // 
            this.lbAppTitle.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbAppTitle.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbAppTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAppTitle.ForeColor = System.Drawing.Color.White;
            this.lbAppTitle.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbAppTitle.Highlighted = false;
            this.lbAppTitle.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbAppTitle.HotTracked = false;
            this.lbAppTitle.Location = new System.Drawing.Point(21, 61);
            this.lbAppTitle.Margin = new System.Windows.Forms.Padding(4);
            this.lbAppTitle.Name = "lbAppTitle";
            this.lbAppTitle.Size = new System.Drawing.Size(165, 22);
            this.lbAppTitle.TabIndex = 9;
            this.lbAppTitle.Tag = "";
            this.lbAppTitle.Text = "GardeNex OneTrack";
            // 
            // groupNetworkSettings
            // 
            this.groupNetworkSettings.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.groupNetworkSettings.CheckBoxMode = false;
            this.groupNetworkSettings.Checked = false;
            this.groupNetworkSettings.Controls.Add(this.BtnPushSettings);
            this.groupNetworkSettings.Controls.Add(this.BtnNetworkSettings);
            this.groupNetworkSettings.Controls.Add(this.BtnTransmissionSettings);
            this.groupNetworkSettings.Controls.Add(this.BtnAlarmSettings);
            this.groupNetworkSettings.Controls.Add(this.BtnEmailSettings);
            this.groupNetworkSettings.Controls.Add(this.BtnAdvancedSettings);
            this.groupNetworkSettings.ForeColor = System.Drawing.Color.White;
            this.groupNetworkSettings.Location = new System.Drawing.Point(16, 293);
            this.groupNetworkSettings.Name = "groupNetworkSettings";
            this.groupNetworkSettings.RadioButtonMode = false;
            this.groupNetworkSettings.Size = new System.Drawing.Size(380, 127);
            this.groupNetworkSettings.TabIndex = 2;
            this.groupNetworkSettings.TabStop = false;
            this.groupNetworkSettings.Tag = "LB_GLOBAL_SETTINGS";
            this.groupNetworkSettings.Text = "Global Settings";
            this.groupNetworkSettings.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // BtnPushSettings
            // 
            this.BtnPushSettings.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnPushSettings.CustomInt1 = 0;
            this.BtnPushSettings.CustomInt2 = 0;
            this.BtnPushSettings.CustomInt3 = 0;
            this.BtnPushSettings.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPushSettings.FontUseCustom = false;
            this.BtnPushSettings.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnPushSettings.Location = new System.Drawing.Point(151, 72);
            this.BtnPushSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPushSettings.Name = "BtnPushSettings";
            this.BtnPushSettings.Size = new System.Drawing.Size(93, 38);
            this.BtnPushSettings.TabIndex = 79;
            this.BtnPushSettings.Tag = "BTN_PUSH_SETTINGS";
            this.BtnPushSettings.Text = "Push...";
            this.BtnPushSettings.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnPushSettings.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnPushSettings_ButtonClick);
            // 
            // BtnFtpSettings
            // 
            this.BtnFtpSettings.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnFtpSettings.CustomInt1 = 0;
            this.BtnFtpSettings.CustomInt2 = 0;
            this.BtnFtpSettings.CustomInt3 = 0;
            this.BtnFtpSettings.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnFtpSettings.FontUseCustom = false;
            this.BtnFtpSettings.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnFtpSettings.Location = new System.Drawing.Point(435, 473);
            this.BtnFtpSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnFtpSettings.Name = "BtnFtpSettings";
            this.BtnFtpSettings.Size = new System.Drawing.Size(93, 38);
            this.BtnFtpSettings.TabIndex = 80;
            this.BtnFtpSettings.Tag = "BTN_FTP_SETTINGS";
            this.BtnFtpSettings.Text = "FTP...";
            this.BtnFtpSettings.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnFtpSettings.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnFtpSettings_ButtonClick);
            // 
            // groupLicenseInfo
            // 
            this.groupLicenseInfo.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.groupLicenseInfo.CheckBoxMode = false;
            this.groupLicenseInfo.Checked = false;
            this.groupLicenseInfo.Controls.Add(this.BtnLicenseSettings);
            this.groupLicenseInfo.Controls.Add(this.lbDaysLeftCount);
            this.groupLicenseInfo.Controls.Add(this.lbCounter3);
            this.groupLicenseInfo.Controls.Add(this.lbCounter2);
            this.groupLicenseInfo.Controls.Add(this.lbCounter1);
            this.groupLicenseInfo.Controls.Add(this.lbLicenseState);
            this.groupLicenseInfo.Controls.Add(this.lbDaysLeft);
            this.groupLicenseInfo.Controls.Add(this.lbMaxCam3);
            this.groupLicenseInfo.Controls.Add(this.lbMaxCam1);
            this.groupLicenseInfo.Controls.Add(this.lbMaxCam2);
            this.groupLicenseInfo.Controls.Add(this.lbLicense);
            this.groupLicenseInfo.ForeColor = System.Drawing.Color.White;
            this.groupLicenseInfo.Location = new System.Drawing.Point(411, 55);
            this.groupLicenseInfo.Name = "groupLicenseInfo";
            this.groupLicenseInfo.RadioButtonMode = false;
            this.groupLicenseInfo.Size = new System.Drawing.Size(403, 229);
            this.groupLicenseInfo.TabIndex = 1;
            this.groupLicenseInfo.TabStop = false;
            this.groupLicenseInfo.Tag = "LB_LICENSE_INFO";
            this.groupLicenseInfo.Text = "License Information";
            this.groupLicenseInfo.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // BtnLicenseSettings
            // 
            this.BtnLicenseSettings.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnLicenseSettings.CustomInt1 = 0;
            this.BtnLicenseSettings.CustomInt2 = 0;
            this.BtnLicenseSettings.CustomInt3 = 0;
            this.BtnLicenseSettings.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnLicenseSettings.FontUseCustom = false;
            this.BtnLicenseSettings.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnLicenseSettings.Location = new System.Drawing.Point(146, 181);
            this.BtnLicenseSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnLicenseSettings.Name = "BtnLicenseSettings";
            this.BtnLicenseSettings.Size = new System.Drawing.Size(90, 38);
            this.BtnLicenseSettings.TabIndex = 79;
            this.BtnLicenseSettings.Tag = "BTN_LICENSE_SETTINGS";
            this.BtnLicenseSettings.Text = "Settings...";
            this.BtnLicenseSettings.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnLicenseSettings.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnLicenseSettings_ButtonClick);
            // 
            // lbDaysLeftCount
            // 
            this.lbDaysLeftCount.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbDaysLeftCount.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbDaysLeftCount.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDaysLeftCount.ForeColor = System.Drawing.Color.White;
            this.lbDaysLeftCount.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbDaysLeftCount.Highlighted = false;
            this.lbDaysLeftCount.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbDaysLeftCount.HotTracked = false;
            this.lbDaysLeftCount.Location = new System.Drawing.Point(244, 150);
            this.lbDaysLeftCount.Margin = new System.Windows.Forms.Padding(4);
            this.lbDaysLeftCount.Name = "lbDaysLeftCount";
            this.lbDaysLeftCount.Size = new System.Drawing.Size(46, 22);
            this.lbDaysLeftCount.TabIndex = 17;
            this.lbDaysLeftCount.Tag = "";
            this.lbDaysLeftCount.Text = "06";
            // 
            // lbCounter3
            // 
            this.lbCounter3.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbCounter3.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbCounter3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCounter3.ForeColor = System.Drawing.Color.White;
            this.lbCounter3.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbCounter3.Highlighted = false;
            this.lbCounter3.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbCounter3.HotTracked = false;
            this.lbCounter3.Location = new System.Drawing.Point(244, 120);
            this.lbCounter3.Margin = new System.Windows.Forms.Padding(4);
            this.lbCounter3.Name = "lbCounter3";
            this.lbCounter3.Size = new System.Drawing.Size(46, 22);
            this.lbCounter3.TabIndex = 16;
            this.lbCounter3.Tag = "";
            this.lbCounter3.Text = "06";
            // 
            // lbCounter2
            // 
            this.lbCounter2.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbCounter2.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbCounter2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCounter2.ForeColor = System.Drawing.Color.White;
            this.lbCounter2.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbCounter2.Highlighted = false;
            this.lbCounter2.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbCounter2.HotTracked = false;
            this.lbCounter2.Location = new System.Drawing.Point(244, 90);
            this.lbCounter2.Margin = new System.Windows.Forms.Padding(4);
            this.lbCounter2.Name = "lbCounter2";
            this.lbCounter2.Size = new System.Drawing.Size(46, 22);
            this.lbCounter2.TabIndex = 15;
            this.lbCounter2.Tag = "";
            this.lbCounter2.Text = "06";
            // 
            // lbCounter1
            // 
            this.lbCounter1.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbCounter1.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbCounter1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCounter1.ForeColor = System.Drawing.Color.White;
            this.lbCounter1.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbCounter1.Highlighted = false;
            this.lbCounter1.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbCounter1.HotTracked = false;
            this.lbCounter1.Location = new System.Drawing.Point(244, 60);
            this.lbCounter1.Margin = new System.Windows.Forms.Padding(4);
            this.lbCounter1.Name = "lbCounter1";
            this.lbCounter1.Size = new System.Drawing.Size(46, 22);
            this.lbCounter1.TabIndex = 14;
            this.lbCounter1.Tag = "";
            this.lbCounter1.Text = "06";
            // 
            // lbLicenseState
            // 
            this.lbLicenseState.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbLicenseState.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbLicenseState.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLicenseState.ForeColor = System.Drawing.Color.White;
            this.lbLicenseState.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbLicenseState.Highlighted = false;
            this.lbLicenseState.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbLicenseState.HotTracked = false;
            this.lbLicenseState.Location = new System.Drawing.Point(107, 30);
            this.lbLicenseState.Margin = new System.Windows.Forms.Padding(4);
            this.lbLicenseState.Name = "lbLicenseState";
            this.lbLicenseState.Size = new System.Drawing.Size(242, 22);
            this.lbLicenseState.TabIndex = 13;
            this.lbLicenseState.Tag = "";
            this.lbLicenseState.Text = "Unregistered";
            // 
            // lbDaysLeft
            // 
            this.lbDaysLeft.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbDaysLeft.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbDaysLeft.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDaysLeft.ForeColor = System.Drawing.Color.White;
            this.lbDaysLeft.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbDaysLeft.Highlighted = false;
            this.lbDaysLeft.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbDaysLeft.HotTracked = false;
            this.lbDaysLeft.Location = new System.Drawing.Point(21, 150);
            this.lbDaysLeft.Margin = new System.Windows.Forms.Padding(4);
            this.lbDaysLeft.Name = "lbDaysLeft";
            this.lbDaysLeft.Size = new System.Drawing.Size(215, 22);
            this.lbDaysLeft.TabIndex = 12;
            this.lbDaysLeft.Tag = "LB_DAYSLEFT";
            this.lbDaysLeft.Text = "Days left for trial version:";
            // 
            // lbMaxCam3
            // 
            this.lbMaxCam3.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbMaxCam3.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbMaxCam3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMaxCam3.ForeColor = System.Drawing.Color.White;
            this.lbMaxCam3.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbMaxCam3.Highlighted = false;
            this.lbMaxCam3.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbMaxCam3.HotTracked = false;
            this.lbMaxCam3.Location = new System.Drawing.Point(21, 120);
            this.lbMaxCam3.Margin = new System.Windows.Forms.Padding(4);
            this.lbMaxCam3.Name = "lbMaxCam3";
            this.lbMaxCam3.Size = new System.Drawing.Size(215, 22);
            this.lbMaxCam3.TabIndex = 11;
            this.lbMaxCam3.Tag = "LB_MAX_CAM3";
            this.lbMaxCam3.Text = "Maximum of record cameras:";
            // 
            // lbMaxCam1
            // 
            this.lbMaxCam1.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbMaxCam1.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbMaxCam1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMaxCam1.ForeColor = System.Drawing.Color.White;
            this.lbMaxCam1.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbMaxCam1.Highlighted = false;
            this.lbMaxCam1.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbMaxCam1.HotTracked = false;
            this.lbMaxCam1.Location = new System.Drawing.Point(21, 90);
            this.lbMaxCam1.Margin = new System.Windows.Forms.Padding(4);
            this.lbMaxCam1.Name = "lbMaxCam1";
            this.lbMaxCam1.Size = new System.Drawing.Size(215, 22);
            this.lbMaxCam1.TabIndex = 10;
            this.lbMaxCam1.Tag = "LB_MAX_CAM1";
            this.lbMaxCam1.Text = "Maximum of fixed cameras:";
            // 
            // lbMaxCam2
            // 
            this.lbMaxCam2.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbMaxCam2.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbMaxCam2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMaxCam2.ForeColor = System.Drawing.Color.White;
            this.lbMaxCam2.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbMaxCam2.Highlighted = false;
            this.lbMaxCam2.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbMaxCam2.HotTracked = false;
            this.lbMaxCam2.Location = new System.Drawing.Point(21, 60);
            this.lbMaxCam2.Margin = new System.Windows.Forms.Padding(4);
            this.lbMaxCam2.Name = "lbMaxCam2";
            this.lbMaxCam2.Size = new System.Drawing.Size(215, 22);
            this.lbMaxCam2.TabIndex = 9;
            this.lbMaxCam2.Tag = "LB_MAX_CAM2";
            this.lbMaxCam2.Text = "Maximum of PTZ cameras:";
            // 
            // lbLicense
            // 
            this.lbLicense.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbLicense.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbLicense.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLicense.ForeColor = System.Drawing.Color.White;
            this.lbLicense.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbLicense.Highlighted = false;
            this.lbLicense.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbLicense.HotTracked = false;
            this.lbLicense.Location = new System.Drawing.Point(21, 30);
            this.lbLicense.Margin = new System.Windows.Forms.Padding(4);
            this.lbLicense.Name = "lbLicense";
            this.lbLicense.Size = new System.Drawing.Size(78, 22);
            this.lbLicense.TabIndex = 8;
            this.lbLicense.Tag = "LB_LICENSE";
            this.lbLicense.Text = "License:";
            // 
            // groupUserAccounts
            // 
            this.groupUserAccounts.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.groupUserAccounts.CheckBoxMode = false;
            this.groupUserAccounts.Checked = false;
            this.groupUserAccounts.Controls.Add(this.ListUsers);
            this.groupUserAccounts.ForeColor = System.Drawing.Color.White;
            this.groupUserAccounts.Location = new System.Drawing.Point(16, 55);
            this.groupUserAccounts.Name = "groupUserAccounts";
            this.groupUserAccounts.RadioButtonMode = false;
            this.groupUserAccounts.Size = new System.Drawing.Size(380, 229);
            this.groupUserAccounts.TabIndex = 0;
            this.groupUserAccounts.TabStop = false;
            this.groupUserAccounts.Tag = "LB_USER_ACCOUNTS";
            this.groupUserAccounts.Text = "User Accounts";
            this.groupUserAccounts.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // ListUsers
            // 
            this.ListUsers.AutoAdjustLastColWidth = true;
            this.ListUsers.AutoHideScrollbar = false;
            this.ListUsers.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.ListUsers.BtnAddAsIcon = false;
            this.ListUsers.BtnAddVisible = true;
            this.ListUsers.BtnCustom1Visible = false;
            this.ListUsers.BtnCustom2Visible = false;
            this.ListUsers.BtnDeleteAsIcon = false;
            this.ListUsers.BtnDeleteVisible = true;
            this.ListUsers.BtnHorizontalPadding = 16;
            this.ListUsers.BtnModifyVisible = true;
            this.ListUsers.BtnUpDownVisible = false;
            this.ListUsers.BtnVerticalPadding = 2;
            this.ListUsers.ComboBoxMode = false;
            this.ListUsers.DoubleClickEditable = true;
            this.ListUsers.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListUsers.GpsMode = false;
            this.ListUsers.GridFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ListUsers.Header = "Header";
            this.ListUsers.HeaderVisible = true;
            this.ListUsers.ImageList = null;
            this.ListUsers.IndiceColAsIcon = false;
            this.ListUsers.IndiceColVisible = true;
            this.ListUsers.IndiceColWidth = 50;
            this.ListUsers.IndiceHeader = "#";
            this.ListUsers.Location = new System.Drawing.Point(24, 30);
            this.ListUsers.LockedRows = 0;
            this.ListUsers.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ListUsers.Name = "ListUsers";
            this.ListUsers.Size = new System.Drawing.Size(338, 183);
            this.ListUsers.TabIndex = 51;
            this.ListUsers.TagBtnAdd = "BTN_ADD";
            this.ListUsers.TagBtnCustom1 = "";
            this.ListUsers.TagBtnCustom2 = "";
            this.ListUsers.TagBtnDelete = "BTN_DELETE";
            this.ListUsers.TagBtnModify = "BTN_MODIFY";
            this.ListUsers.TextBtnAdd = "Add...";
            this.ListUsers.TextBtnCustom1 = "Set";
            this.ListUsers.TextBtnCustom2 = "Test";
            this.ListUsers.TextBtnDelete = "Delete";
            this.ListUsers.TextBtnModify = "Modify...";
            this.ListUsers.UseSmallButtons = true;
            this.ListUsers.ButtonAdd += new GarneNix.SimpleEventHandler(this.ListUsers_ButtonAdd);
            this.ListUsers.ButtonModify += new GarneNix.SimpleEventHandler(this.ListUsers_ButtonModify);
            this.ListUsers.ButtonDelete += new GarneNix.SimpleEventHandler(this.ListUsers_ButtonDelete);
            // 
            // headerBeam1
            // 
            this.headerBeam1.BackColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.headerBeam1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerBeam1.Location = new System.Drawing.Point(0, 0);
            this.headerBeam1.Name = "headerBeam1";
            this.headerBeam1.Size = new System.Drawing.Size(838, 50);
            this.headerBeam1.TabIndex = 68;
            this.headerBeam1.TabStop = false;
            this.headerBeam1.Tag = "LB_DIALOG_TITLE";
            this.headerBeam1.Text = "System";
            this.headerBeam1.TitleVisible = true;
            this.headerBeam1.VideoVisible = false;
            // 
            // SystemDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.Controls.Add(this.groupAdvanced);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnFtpSettings);
            this.Controls.Add(this.groupVersionInfo);
            this.Controls.Add(this.groupNetworkSettings);
            this.Controls.Add(this.groupLicenseInfo);
            this.Controls.Add(this.groupUserAccounts);
            this.Controls.Add(this.headerBeam1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SystemDlg";
            this.Size = new System.Drawing.Size(828, 570);
            this.Load += new System.EventHandler(this.SystemDlg_Load);
            this.groupAdvanced.ResumeLayout(false);
            this.groupAdvanced.PerformLayout();
            this.groupVersionInfo.ResumeLayout(false);
            this.groupVersionInfo.PerformLayout();
            this.groupNetworkSettings.ResumeLayout(false);
            this.groupNetworkSettings.PerformLayout();
            this.groupLicenseInfo.ResumeLayout(false);
            this.groupLicenseInfo.PerformLayout();
            this.groupUserAccounts.ResumeLayout(false);
            this.groupUserAccounts.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private GalraRo.VstGroupBoxV01 groupUserAccounts;
        private HeaderBeam headerBeam1;
        private GalraRo.VstGroupBoxV01 groupLicenseInfo;
        private GalraRo.VstGroupBoxV01 groupNetworkSettings;
        private GalraRo.VstGroupBoxV01 groupVersionInfo;
        private GalraRo.VstButtonV04 BtnAccept;
        private GalraRo.VstButtonV04 BtnCancel;
        private GalraRo.VstButtonV04 BtnTransmissionSettings;
        private GalraRo.VstButtonV04 BtnAlarmSettings;
        private GalraRo.VstButtonV04 BtnWizard;
        private GalraRo.ConfigurableList ListUsers;
        private GalraRo.VstLabelV02 lbLicense;
        private GalraRo.VstLabelV02 lbLicenseState;
        private GalraRo.VstLabelV02 lbDaysLeft;
        private GalraRo.VstLabelV02 lbMaxCam3;
        private GalraRo.VstLabelV02 lbMaxCam1;
        private GalraRo.VstLabelV02 lbMaxCam2;
        private GalraRo.VstLabelV02 lbCounter1;
        private GalraRo.VstLabelV02 lbCounter2;
        private GalraRo.VstLabelV02 lbCounter3;
        private GalraRo.VstLabelV02 lbDaysLeftCount;
        private GalraRo.VstButtonV04 BtnLicenseSettings;
        private GalraRo.VstButtonV04 BtnEmailSettings;
        private GalraRo.VstLabelV02 lbAppTitle;
        private GalraRo.VstLabelV02 lbCopyright;
        private GalraRo.VstLabelV02 lbCamPack;
        private GalraRo.VstLabelV02 lbVersion;
        private GalraRo.VstGroupBoxV01 groupAdvanced;
        private GalraRo.VstButtonV04 BtnAdvancedSettings;
        private GalraRo.VstButtonV04 BtnNetworkSettings;
        private GalraRo.VstLabelV02 lbIpAddress;
        private GalraRo.VstButtonV04 BtnExport;
        private GalraRo.VstButtonV04 BtnImport;
        private GalraRo.VstLabelV02 lbExportDesc;
        private GalraRo.VstLabelV02 lbImportDesc;
        private GalraRo.VstLabelV02 lbWizardDesc;
        private GalraRo.VstTextBoxV01 tbSystemName;
        private GalraRo.VstLabelV02 lbSystemName;
        private GalraRo.VstLabelV02 lbCounterTotal;
        private GalraRo.VstLabelV02 lbMaxCamTotal;
        private GalraRo.VstButtonV04 BtnPushSettings;
        private GalraRo.VstButtonV04 BtnFtpSettings;
    }
}
