using GarneNix;

namespace ClientInterface
{
    partial class MainPanel
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private GalraRo.StatusWndDecorationV03 statusWndDecoration1;
        private GalraRo.VstButtonV04 BtnSectionLogin;
        private GalraRo.VstButtonV04 BtnSectionBullseye;
        private GalraRo.VstButtonV04 BtnSectionPtz;
        private GalraRo.VstButtonV04 BtnSectionAlarm;
        private GalraRo.VstButtonV04 BtnSectionSettings;
        private MainPanelConnect PanelConnect;
        private MainPanelSettings PanelSettings;
        private MainPanelPtz PanelPtz;
        private MainPanelAlarm PanelAlarm;
        private System.Windows.Forms.Label lbStatus2;
        private System.Windows.Forms.Label lbAction2;
        private GalraRo.StatusWndDecorationV03 statusWndDecorationV021;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private MeterWnd meterWnd1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panelPosition1;
        private System.Windows.Forms.Panel panelPosition2;
        private System.Windows.Forms.Label lbErrorStatus;
        private System.Windows.Forms.Panel panelPosition3;
        private System.Windows.Forms.Panel panelPosition4;
        private System.Windows.Forms.PictureBox pictureErrorStatus;
        private System.Windows.Forms.Panel panelTopToast;
        private GalraRo.VstLabelV02 lbUpgrade;
        private GalraRo.VstButtonV04 BtnUpgradeYes;
        private GalraRo.VstButtonV04 BtnUpgradeNo;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label lbServerTrial;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanel));
            this.lbStatus2 = new System.Windows.Forms.Label();
            this.lbAction2 = new System.Windows.Forms.Label();
            this.lbTime = new System.Windows.Forms.Label();
            this.lbDate = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelPosition1 = new System.Windows.Forms.Panel();
            this.panelPosition2 = new System.Windows.Forms.Panel();
            this.lbErrorStatus = new System.Windows.Forms.Label();
            this.panelPosition3 = new System.Windows.Forms.Panel();
            this.panelPosition4 = new System.Windows.Forms.Panel();
            this.statusWndDecorationV021 = new GalraRo.StatusWndDecorationV03();
            this.statusWndDecoration1 = new GalraRo.StatusWndDecorationV03();
            this.panelTopToast = new System.Windows.Forms.Panel();
            this.BtnUpgradeYes = new GalraRo.VstButtonV04();
            this.BtnUpgradeNo = new GalraRo.VstButtonV04();
            this.lbUpgrade = new GalraRo.VstLabelV02(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.pictureErrorStatus = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.BtnSectionSettings = new GalraRo.VstButtonV04();
            this.BtnSectionAlarm = new GalraRo.VstButtonV04();
            this.BtnSectionPtz = new GalraRo.VstButtonV04();
            this.BtnSectionBullseye = new GalraRo.VstButtonV04();
            this.BtnSectionLogin = new GalraRo.VstButtonV04();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbServerTrial = new System.Windows.Forms.Label();
            this.meterWnd1 = new ClientInterface.MeterWnd();
            this.PanelAlarm = new ClientInterface.MainPanelAlarm();
            this.PanelPtz = new ClientInterface.MainPanelPtz();
            this.PanelSettings = new ClientInterface.MainPanelSettings();
            this.PanelConnect = new ClientInterface.MainPanelConnect();
            this.panelTopToast.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureErrorStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbStatus2
            // 
            this.lbStatus2.BackColor = System.Drawing.Color.Black;
            this.lbStatus2.Font = new System.Drawing.Font("Segoe UI Semibold", 8.75F);
            this.lbStatus2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(177)))), ((int)(((byte)(76)))));
            this.lbStatus2.Location = new System.Drawing.Point(37, 139);
            this.lbStatus2.Name = "lbStatus2";
            this.lbStatus2.Size = new System.Drawing.Size(160, 17);
            this.lbStatus2.TabIndex = 54;
            this.lbStatus2.Text = "...";
            // 
            // lbAction2
            // 
            this.lbAction2.BackColor = System.Drawing.Color.Black;
            this.lbAction2.Font = new System.Drawing.Font("Segoe UI Semibold", 8.75F);
            this.lbAction2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(177)))), ((int)(((byte)(76)))));
            this.lbAction2.Location = new System.Drawing.Point(37, 159);
            this.lbAction2.Name = "lbAction2";
            this.lbAction2.Size = new System.Drawing.Size(160, 18);
            this.lbAction2.TabIndex = 55;
            this.lbAction2.Text = "...";
            // 
            // lbTime
            // 
            this.lbTime.BackColor = System.Drawing.Color.Black;
            this.lbTime.Font = new System.Drawing.Font("Segoe UI Semibold", 8.75F);
            this.lbTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(177)))), ((int)(((byte)(76)))));
            this.lbTime.Location = new System.Drawing.Point(7, 84);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(91, 19);
            this.lbTime.TabIndex = 58;
            this.lbTime.Tag = "";
            this.lbTime.Text = "00:00:00 PM";
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbDate
            // 
            this.lbDate.BackColor = System.Drawing.Color.Black;
            this.lbDate.Font = new System.Drawing.Font("Segoe UI Semibold", 8.75F);
            this.lbDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(177)))), ((int)(((byte)(76)))));
            this.lbDate.Location = new System.Drawing.Point(4, 102);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(94, 16);
            this.lbDate.TabIndex = 59;
            this.lbDate.Tag = "";
            this.lbDate.Text = "...";
            this.lbDate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 995;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelPosition1
            // 
            this.panelPosition1.Location = new System.Drawing.Point(223, 192);
            this.panelPosition1.Name = "panelPosition1";
            this.panelPosition1.Size = new System.Drawing.Size(79, 26);
            this.panelPosition1.TabIndex = 66;
            // 
            // panelPosition2
            // 
            this.panelPosition2.Location = new System.Drawing.Point(223, 234);
            this.panelPosition2.Name = "panelPosition2";
            this.panelPosition2.Size = new System.Drawing.Size(79, 26);
            this.panelPosition2.TabIndex = 67;
            // 
            // lbErrorStatus
            // 
            this.lbErrorStatus.BackColor = System.Drawing.Color.Black;
            this.lbErrorStatus.Font = new System.Drawing.Font("Segoe UI Semibold", 8.75F);
            this.lbErrorStatus.ForeColor = System.Drawing.Color.Red;
            this.lbErrorStatus.Location = new System.Drawing.Point(37, 179);
            this.lbErrorStatus.Name = "lbErrorStatus";
            this.lbErrorStatus.Size = new System.Drawing.Size(160, 18);
            this.lbErrorStatus.TabIndex = 69;
            this.lbErrorStatus.Text = "...";
            // 
            // panelPosition3
            // 
            this.panelPosition3.Location = new System.Drawing.Point(223, 127);
            this.panelPosition3.Name = "panelPosition3";
            this.panelPosition3.Size = new System.Drawing.Size(79, 58);
            this.panelPosition3.TabIndex = 70;
            // 
            // panelPosition4
            // 
            this.panelPosition4.Location = new System.Drawing.Point(308, 127);
            this.panelPosition4.Name = "panelPosition4";
            this.panelPosition4.Size = new System.Drawing.Size(79, 77);
            this.panelPosition4.TabIndex = 71;
            // 
            // statusWndDecorationV021
            // 
            this.statusWndDecorationV021.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusWndDecorationV021.ForeColor = System.Drawing.SystemColors.ControlText;
            this.statusWndDecorationV021.Location = new System.Drawing.Point(0, 76);
            this.statusWndDecorationV021.Margin = new System.Windows.Forms.Padding(4);
            this.statusWndDecorationV021.Name = "statusWndDecorationV021";
            this.statusWndDecorationV021.Size = new System.Drawing.Size(110, 48);
            this.statusWndDecorationV021.TabIndex = 56;
            this.statusWndDecorationV021.TabStop = false;
            // 
            // statusWndDecoration1
            // 
            this.statusWndDecoration1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusWndDecoration1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.statusWndDecoration1.Location = new System.Drawing.Point(0, 123);
            this.statusWndDecoration1.Margin = new System.Windows.Forms.Padding(4);
            this.statusWndDecoration1.Name = "statusWndDecoration1";
            this.statusWndDecoration1.Size = new System.Drawing.Size(201, 61);
            this.statusWndDecoration1.TabIndex = 38;
            this.statusWndDecoration1.TabStop = false;
            // 
            // panelTopToast
            // 
            this.panelTopToast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
            this.panelTopToast.Controls.Add(this.BtnUpgradeYes);
            this.panelTopToast.Controls.Add(this.BtnUpgradeNo);
            this.panelTopToast.Controls.Add(this.lbUpgrade);
            this.panelTopToast.Location = new System.Drawing.Point(406, 76);
            this.panelTopToast.Name = "panelTopToast";
            this.panelTopToast.Size = new System.Drawing.Size(201, 108);
            this.panelTopToast.TabIndex = 73;
            this.panelTopToast.Visible = false;
            // 
            // BtnUpgradeYes
            // 
            this.BtnUpgradeYes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
            this.BtnUpgradeYes.CustomInt1 = 0;
            this.BtnUpgradeYes.CustomInt2 = 0;
            this.BtnUpgradeYes.CustomInt3 = 0;
            this.BtnUpgradeYes.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnUpgradeYes.FontUseCustom = false;
            this.BtnUpgradeYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnUpgradeYes.Location = new System.Drawing.Point(24, 58);
            this.BtnUpgradeYes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnUpgradeYes.Name = "BtnUpgradeYes";
            this.BtnUpgradeYes.Size = new System.Drawing.Size(70, 31);
            this.BtnUpgradeYes.TabIndex = 8;
            this.BtnUpgradeYes.Tag = "BTN_YES";
            this.BtnUpgradeYes.Text = "Yes";
            this.BtnUpgradeYes.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnUpgradeYes.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnUpgradeYes_ButtonClick);
            // 
            // BtnUpgradeNo
            // 
            this.BtnUpgradeNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
            this.BtnUpgradeNo.CustomInt1 = 0;
            this.BtnUpgradeNo.CustomInt2 = 0;
            this.BtnUpgradeNo.CustomInt3 = 0;
            this.BtnUpgradeNo.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnUpgradeNo.FontUseCustom = false;
            this.BtnUpgradeNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnUpgradeNo.Location = new System.Drawing.Point(106, 58);
            this.BtnUpgradeNo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnUpgradeNo.Name = "BtnUpgradeNo";
            this.BtnUpgradeNo.Size = new System.Drawing.Size(70, 31);
            this.BtnUpgradeNo.TabIndex = 9;
            this.BtnUpgradeNo.Tag = "BTN_NO";
            this.BtnUpgradeNo.Text = "No";
            this.BtnUpgradeNo.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnUpgradeNo.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnUpgradeNo_ButtonClick);
            // 
            // lbUpgrade
            // 
            this.lbUpgrade.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
            this.lbUpgrade.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbUpgrade.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUpgrade.ForeColor = System.Drawing.Color.White;
            this.lbUpgrade.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbUpgrade.Highlighted = false;
            this.lbUpgrade.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbUpgrade.HotTracked = false;
            this.lbUpgrade.Location = new System.Drawing.Point(5, 8);
            this.lbUpgrade.Margin = new System.Windows.Forms.Padding(4);
            this.lbUpgrade.Name = "lbUpgrade";
            this.lbUpgrade.Size = new System.Drawing.Size(189, 39);
            this.lbUpgrade.TabIndex = 7;
            this.lbUpgrade.Tag = "MSG_UPGRADE_REQUIRED";
            this.lbUpgrade.Text = "Upgrade required. Would you like to upgrade now?";
            this.lbUpgrade.WordWrap = true;
            // 
            // timer2
            // 
            this.timer2.Interval = 10;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // pictureErrorStatus
            // 
            this.pictureErrorStatus.BackColor = System.Drawing.Color.Black;
            this.pictureErrorStatus.Image = global::ClientInterface.Properties.Resources.ErrorStatus;
            this.pictureErrorStatus.Location = new System.Drawing.Point(13, 180);
            this.pictureErrorStatus.Name = "pictureErrorStatus";
            this.pictureErrorStatus.Size = new System.Drawing.Size(18, 16);
            this.pictureErrorStatus.TabIndex = 72;
            this.pictureErrorStatus.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.MediumTurquoise;
            this.pictureBox3.Image = global::ClientInterface.Properties.Resources.CameraStatus2;
            this.pictureBox3.Location = new System.Drawing.Point(13, 162);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(14, 8);
            this.pictureBox3.TabIndex = 64;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.LightSeaGreen;
            this.pictureBox2.Image = global::ClientInterface.Properties.Resources.ConnectionStatus1;
            this.pictureBox2.Location = new System.Drawing.Point(13, 140);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(15, 10);
            this.pictureBox2.TabIndex = 63;
            this.pictureBox2.TabStop = false;
            // 
            // BtnSectionSettings
            // 
            this.BtnSectionSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnSectionSettings.Borderless = true;
            this.BtnSectionSettings.CustomInt1 = 0;
            this.BtnSectionSettings.CustomInt2 = 0;
            this.BtnSectionSettings.CustomInt3 = 0;
            this.BtnSectionSettings.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSectionSettings.FontUseCustom = false;
            this.BtnSectionSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnSectionSettings.Location = new System.Drawing.Point(164, 192);
            this.BtnSectionSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnSectionSettings.Name = "BtnSectionSettings";
            this.BtnSectionSettings.Picture = global::ClientInterface.Properties.Resources.gear;
            this.BtnSectionSettings.PictureDisabled = global::ClientInterface.Properties.Resources.gear2;
            this.BtnSectionSettings.PushMode = true;
            this.BtnSectionSettings.Size = new System.Drawing.Size(41, 36);
            this.BtnSectionSettings.TabIndex = 4;
            this.BtnSectionSettings.Text = "Log";
            this.BtnSectionSettings.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnSectionSettings.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnSectionSettings_ButtonClick);
            // 
            // BtnSectionAlarm
            // 
            this.BtnSectionAlarm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnSectionAlarm.Borderless = true;
            this.BtnSectionAlarm.CustomInt1 = 0;
            this.BtnSectionAlarm.CustomInt2 = 0;
            this.BtnSectionAlarm.CustomInt3 = 0;
            this.BtnSectionAlarm.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSectionAlarm.FontUseCustom = false;
            this.BtnSectionAlarm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnSectionAlarm.Location = new System.Drawing.Point(123, 192);
            this.BtnSectionAlarm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnSectionAlarm.Name = "BtnSectionAlarm";
            this.BtnSectionAlarm.Picture = global::ClientInterface.Properties.Resources.bell;
            this.BtnSectionAlarm.PictureDisabled = global::ClientInterface.Properties.Resources.bell2;
            this.BtnSectionAlarm.PushMode = true;
            this.BtnSectionAlarm.Size = new System.Drawing.Size(41, 36);
            this.BtnSectionAlarm.TabIndex = 3;
            this.BtnSectionAlarm.Text = "Log";
            this.BtnSectionAlarm.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnSectionAlarm.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnSectionAlarm_ButtonClick);
            // 
            // BtnSectionPtz
            // 
            this.BtnSectionPtz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnSectionPtz.Borderless = true;
            this.BtnSectionPtz.CustomInt1 = 0;
            this.BtnSectionPtz.CustomInt2 = 0;
            this.BtnSectionPtz.CustomInt3 = 0;
            this.BtnSectionPtz.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSectionPtz.FontUseCustom = false;
            this.BtnSectionPtz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnSectionPtz.Location = new System.Drawing.Point(82, 192);
            this.BtnSectionPtz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnSectionPtz.Name = "BtnSectionPtz";
            this.BtnSectionPtz.Picture = global::ClientInterface.Properties.Resources.arrow_all;
            this.BtnSectionPtz.PictureDisabled = global::ClientInterface.Properties.Resources.arrow_all2;
            this.BtnSectionPtz.PushMode = true;
            this.BtnSectionPtz.Size = new System.Drawing.Size(41, 36);
            this.BtnSectionPtz.TabIndex = 2;
            this.BtnSectionPtz.Text = "Log";
            this.BtnSectionPtz.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnSectionPtz.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnSectionPtz_ButtonClick);
            // 
            // BtnSectionBullseye
            // 
            this.BtnSectionBullseye.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnSectionBullseye.Borderless = true;
            this.BtnSectionBullseye.CustomInt1 = 0;
            this.BtnSectionBullseye.CustomInt2 = 0;
            this.BtnSectionBullseye.CustomInt3 = 0;
            this.BtnSectionBullseye.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSectionBullseye.FontUseCustom = false;
            this.BtnSectionBullseye.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnSectionBullseye.Location = new System.Drawing.Point(41, 192);
            this.BtnSectionBullseye.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnSectionBullseye.Name = "BtnSectionBullseye";
            this.BtnSectionBullseye.Picture = global::ClientInterface.Properties.Resources.radar3;
            this.BtnSectionBullseye.PictureDisabled = global::ClientInterface.Properties.Resources.radar4;
            this.BtnSectionBullseye.PushMode = true;
            this.BtnSectionBullseye.Size = new System.Drawing.Size(41, 36);
            this.BtnSectionBullseye.TabIndex = 1;
            this.BtnSectionBullseye.Text = "Log";
            this.BtnSectionBullseye.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnSectionBullseye.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnSectionBullseye_ButtonClick);
            // 
            // BtnSectionLogin
            // 
            this.BtnSectionLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnSectionLogin.Borderless = true;
            this.BtnSectionLogin.CustomInt1 = 0;
            this.BtnSectionLogin.CustomInt2 = 0;
            this.BtnSectionLogin.CustomInt3 = 0;
            this.BtnSectionLogin.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSectionLogin.FontUseCustom = false;
            this.BtnSectionLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnSectionLogin.Location = new System.Drawing.Point(0, 192);
            this.BtnSectionLogin.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnSectionLogin.Name = "BtnSectionLogin";
            this.BtnSectionLogin.Picture = global::ClientInterface.Properties.Resources.account1;
            this.BtnSectionLogin.PictureDisabled = global::ClientInterface.Properties.Resources.account3;
            this.BtnSectionLogin.PushMode = true;
            this.BtnSectionLogin.Size = new System.Drawing.Size(41, 36);
            this.BtnSectionLogin.TabIndex = 0;
            this.BtnSectionLogin.Text = "Log";
            this.BtnSectionLogin.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnSectionLogin.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnSectionLogin_ButtonClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(2, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(198, 69);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lbServerTrial
            // 
            this.lbServerTrial.BackColor = System.Drawing.Color.Black;
            this.lbServerTrial.Font = new System.Drawing.Font("Segoe UI Semibold", 8.75F);
            this.lbServerTrial.ForeColor = System.Drawing.Color.Red;
            this.lbServerTrial.Location = new System.Drawing.Point(1, 58);
            this.lbServerTrial.Name = "lbServerTrial";
            this.lbServerTrial.Size = new System.Drawing.Size(199, 18);
            this.lbServerTrial.TabIndex = 74;
            this.lbServerTrial.Text = "Version d\'essai: 22 jours restants";
            this.lbServerTrial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // meterWnd1
            // 
            this.meterWnd1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.meterWnd1.Connected = false;
            this.meterWnd1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.meterWnd1.Location = new System.Drawing.Point(109, 76);
            this.meterWnd1.Margin = new System.Windows.Forms.Padding(4);
            this.meterWnd1.Name = "meterWnd1";
            this.meterWnd1.Size = new System.Drawing.Size(93, 48);
            this.meterWnd1.TabIndex = 65;
            // 
            // PanelAlarm
            // 
            this.PanelAlarm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.PanelAlarm.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanelAlarm.InputCount = 6;
            this.PanelAlarm.Location = new System.Drawing.Point(671, 4);
            this.PanelAlarm.Margin = new System.Windows.Forms.Padding(4);
            this.PanelAlarm.Name = "PanelAlarm";
            this.PanelAlarm.OutputCount = 16;
            this.PanelAlarm.Size = new System.Drawing.Size(212, 856);
            this.PanelAlarm.TabIndex = 53;
            this.PanelAlarm.TabStop = false;
            this.PanelAlarm.Visible = false;
            this.PanelAlarm.AlarmOutputButtonClick += new SimpleEventHandler(this.PanelAlarm_AlarmOutputButtonClick);
            // 
            // PanelPtz
            // 
            this.PanelPtz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.PanelPtz.CameraListVisible = false;
            this.PanelPtz.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanelPtz.Location = new System.Drawing.Point(463, 210);
            this.PanelPtz.ManualButtonEnabled = true;
            this.PanelPtz.ManualButtonPushed = false;
            this.PanelPtz.Margin = new System.Windows.Forms.Padding(4);
            this.PanelPtz.Name = "PanelPtz";
            this.PanelPtz.PresetListEnabled = true;
            this.PanelPtz.PtzBullseyeMode = false;
            this.PanelPtz.SelectedCamera = -1;
            this.PanelPtz.SelectedPreset = -1;
            this.PanelPtz.Size = new System.Drawing.Size(212, 304);
            this.PanelPtz.TabIndex = 6;
            this.PanelPtz.Visible = false;
            this.PanelPtz.ZoomLevel = 50;
            this.PanelPtz.PtzAbsolutePositionning += new SimpleEventHandler(this.PanelPtz_PtzAbsolutePositionning);
            this.PanelPtz.ZoomSliderChanged += new SimpleEventHandler(this.PanelPtz_ZoomSliderChanged);
            this.PanelPtz.ButtonManual += new SimpleEventHandler(this.PanelPtz_ButtonManual);
            this.PanelPtz.ButtonCallPreset += new SimpleEventHandler(this.PanelPtz_ButtonCallPreset);
            this.PanelPtz.PtzStart += new SimpleEventHandler(this.PanelPtz_PtzStart);
            this.PanelPtz.PtzStop += new System.EventHandler(this.PanelPtz_PtzStop);
            this.PanelPtz.ComboCameraChanged += new SimpleEventHandler(this.PanelPtz_ComboCameraChanged);
            // 
            // PanelSettings
            // 
            this.PanelSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.PanelSettings.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanelSettings.Location = new System.Drawing.Point(242, 218);
            this.PanelSettings.Margin = new System.Windows.Forms.Padding(4);
            this.PanelSettings.Name = "PanelSettings";
            this.PanelSettings.Size = new System.Drawing.Size(215, 346);
            this.PanelSettings.TabIndex = 7;
            this.PanelSettings.Visible = false;
            this.PanelSettings.ButtonConfig += new SimpleEventHandler(this.PanelSettings_ButtonConfig);
            this.PanelSettings.ButtonClientSetup += new SimpleEventHandler(this.PanelSettings_ButtonClientSetup);
            // 
            // PanelConnect
            // 
            this.PanelConnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.PanelConnect.CmdLineMode = false;
            this.PanelConnect.CmdLineServerName = "Server1";
            this.PanelConnect.Connected = false;
            this.PanelConnect.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanelConnect.Location = new System.Drawing.Point(0, 234);
            this.PanelConnect.Margin = new System.Windows.Forms.Padding(4);
            this.PanelConnect.Name = "PanelConnect";
            this.PanelConnect.Password = "Enter Password";
            this.PanelConnect.RememberMeChecked = false;
            this.PanelConnect.RememberMeVisible = true;
            this.PanelConnect.RemoteMode = true;
            this.PanelConnect.SelectedServer = 0;
            this.PanelConnect.Size = new System.Drawing.Size(217, 235);
            this.PanelConnect.TabIndex = 5;
            this.PanelConnect.Username = "Voila";
            this.PanelConnect.ButtonClientSetup += new System.EventHandler(this.PanelConnect_ButtonClientSetup);
            this.PanelConnect.ButtonLogin += new SimpleEventHandler(this.PanelConnect_ButtonLogin);
            this.PanelConnect.ButtonLogoff += new System.EventHandler(this.PanelConnect_ButtonLogoff);
            this.PanelConnect.CheckRememberMe += new SimpleEventHandler(this.PanelConnect_CheckRememberMe);
            this.PanelConnect.ComboServerChanged += new SimpleEventHandler(this.PanelConnect_ComboServerChanged);
            this.PanelConnect.ButtonPlayback += new System.EventHandler(this.PanelConnect_ButtonPlayback);
            // 
            // MainPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Controls.Add(this.lbServerTrial);
            this.Controls.Add(this.panelTopToast);
            this.Controls.Add(this.pictureErrorStatus);
            this.Controls.Add(this.panelPosition4);
            this.Controls.Add(this.panelPosition3);
            this.Controls.Add(this.lbErrorStatus);
            this.Controls.Add(this.panelPosition2);
            this.Controls.Add(this.panelPosition1);
            this.Controls.Add(this.meterWnd1);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.lbDate);
            this.Controls.Add(this.lbTime);
            this.Controls.Add(this.statusWndDecorationV021);
            this.Controls.Add(this.lbAction2);
            this.Controls.Add(this.lbStatus2);
            this.Controls.Add(this.PanelAlarm);
            this.Controls.Add(this.PanelPtz);
            this.Controls.Add(this.PanelSettings);
            this.Controls.Add(this.PanelConnect);
            this.Controls.Add(this.BtnSectionSettings);
            this.Controls.Add(this.BtnSectionAlarm);
            this.Controls.Add(this.BtnSectionPtz);
            this.Controls.Add(this.BtnSectionBullseye);
            this.Controls.Add(this.BtnSectionLogin);
            this.Controls.Add(this.statusWndDecoration1);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MainPanel";
            this.Size = new System.Drawing.Size(883, 882);
            this.Load += new System.EventHandler(this.MainPanel_Load);
            this.panelTopToast.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureErrorStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
