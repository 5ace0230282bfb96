namespace ClientInterface
{
	partial class LocalSetupDlg
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			panelTop = new System.Windows.Forms.Panel();
			BtnProtection = new GalraRo.VstButtonV04();
			BtnServers = new GalraRo.VstButtonV04();
			BtnGroups = new GalraRo.VstButtonV04();
			BtnDisplay = new GalraRo.VstButtonV04();
			BtnAbout = new GalraRo.VstButtonV04();
			panelTop2 = new System.Windows.Forms.Panel();
			lbLocalModeDesc = new GalraRo.VstLabelV02(components);
			groupServer = new GalraRo.VstGroupBoxV01();
			ListServers = new GalraRo.ConfigurableList();
			BtnAccept = new GalraRo.VstButtonV04();
			BtnCancel = new GalraRo.VstButtonV04();
			groupDisplay = new GalraRo.VstGroupBoxV01();
			checkLaunchFullScreen = new GalraRo.VstCheckBoxV01();
			checkMotionBoxes = new GalraRo.VstCheckBoxV01();
			checkShowVideo = new GalraRo.VstCheckBoxV01();
			checkAlwaysOnTop = new GalraRo.VstCheckBoxV01();
			checkAllowMultipleHdStreams = new GalraRo.VstCheckBoxV01();
			checkCameraRepositioning = new GalraRo.VstCheckBoxV01();
			checkHideHybridMode = new GalraRo.VstCheckBoxV01();
			checkMonitor9 = new GalraRo.VstCheckBoxV01();
			checkMonitor8 = new GalraRo.VstCheckBoxV01();
			checkMonitor7 = new GalraRo.VstCheckBoxV01();
			checkMonitor6 = new GalraRo.VstCheckBoxV01();
			checkMonitor4 = new GalraRo.VstCheckBoxV01();
			checkMonitor2 = new GalraRo.VstCheckBoxV01();
			checkMonitor5 = new GalraRo.VstCheckBoxV01();
			checkMonitor3 = new GalraRo.VstCheckBoxV01();
			checkMonitor1 = new GalraRo.VstCheckBoxV01();
			groupAbout = new GalraRo.VstGroupBoxV01();
			lbCopyright = new GalraRo.VstLabelV02(components);
			lbVersionNumber = new GalraRo.VstLabelV02(components);
			lbVersion = new GalraRo.VstLabelV02(components);
			lbAppTitle = new GalraRo.VstLabelV02(components);
			groupGroup = new GalraRo.VstGroupBoxV01();
			ListGroups = new GalraRo.ConfigurableList();
			groupPassword = new GalraRo.VstGroupBoxV01();
			checkPasswordToQuit = new GalraRo.VstCheckBoxV01();
			lbPasswordDesc = new GalraRo.VstLabelV02(components);
			tbConfirmPassword = new GalraRo.VstTextBoxV01();
			tbPassword = new GalraRo.VstTextBoxV01();
			lbConfirmPassword = new GalraRo.VstLabelV02(components);
			lbPassword = new GalraRo.VstLabelV02(components);
			groupImportExport = new GalraRo.VstGroupBoxV01();
			BtnExport = new GalraRo.VstButtonV04();
			BtnImport = new GalraRo.VstButtonV04();
			lbExportDesc = new GalraRo.VstLabelV02(components);
			lbImportDesc = new GalraRo.VstLabelV02(components);
			groupProtection = new GalraRo.VstGroupBoxV01();
			checkMouseWheel = new GalraRo.VstCheckBoxV01();
			cbSpotMonitor = new GalraRo.VstComboBoxV03();
			lbSpotMonitor = new GalraRo.VstLabelV02(components);
			groupMultiMonitor = new GalraRo.VstGroupBoxV01();
			groupLanguage = new GalraRo.VstGroupBoxV01();
			cbLanguage = new GalraRo.VstComboBoxV03();
			groupIntegration = new GalraRo.VstGroupBoxV01();
			checkMicroSesame = new GalraRo.VstCheckBoxV01();
			tbPortMicroSesame = new GalraRo.VstTextBoxV01();
			lbPortMicroSesame = new GalraRo.VstLabelV02(components);
			panelTop.SuspendLayout();
			panelTop2.SuspendLayout();
			groupServer.SuspendLayout();
			groupDisplay.SuspendLayout();
			groupAbout.SuspendLayout();
			groupGroup.SuspendLayout();
			groupPassword.SuspendLayout();
			groupImportExport.SuspendLayout();
			groupProtection.SuspendLayout();
			groupMultiMonitor.SuspendLayout();
			groupLanguage.SuspendLayout();
			groupIntegration.SuspendLayout();
			SuspendLayout();
			// 
			// panelTop
			// 
			panelTop.Controls.Add(BtnProtection);
			panelTop.Controls.Add(BtnServers);
			panelTop.Controls.Add(BtnGroups);
			panelTop.Controls.Add(BtnDisplay);
			panelTop.Controls.Add(BtnAbout);
			panelTop.Location = new System.Drawing.Point(10, 11);
			panelTop.Name = "panelTop";
			panelTop.Size = new System.Drawing.Size(429, 44);
			panelTop.TabIndex = 11;
			// 
			// BtnProtection
			// 
			BtnProtection.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			BtnProtection.CustomInt1 = 0;
			BtnProtection.CustomInt2 = 0;
			BtnProtection.CustomInt3 = 0;
			BtnProtection.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			BtnProtection.FontUseCustom = false;
			BtnProtection.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			BtnProtection.Location = new System.Drawing.Point(258, 0);
			BtnProtection.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			BtnProtection.Name = "BtnProtection";
			BtnProtection.PushMode = true;
			BtnProtection.Size = new System.Drawing.Size(80, 38);
			BtnProtection.TabIndex = 4;
			BtnProtection.Tag = "BTN_PROTECTION";
			BtnProtection.Text = "Protection";
			BtnProtection.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			BtnProtection.ButtonClick += BtnProtection_ButtonClick;
			// 
			// BtnServers
			// 
			BtnServers.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			BtnServers.CustomInt1 = 0;
			BtnServers.CustomInt2 = 0;
			BtnServers.CustomInt3 = 0;
			BtnServers.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			BtnServers.FontUseCustom = false;
			BtnServers.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			BtnServers.Location = new System.Drawing.Point(0, 0);
			BtnServers.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			BtnServers.Name = "BtnServers";
			BtnServers.Pushed = true;
			BtnServers.PushMode = true;
			BtnServers.Size = new System.Drawing.Size(80, 38);
			BtnServers.TabIndex = 0;
			BtnServers.Tag = "BTN_SERVERS";
			BtnServers.Text = "Servers";
			BtnServers.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			BtnServers.ButtonClick += BtnServers_ButtonClick;
			// 
			// BtnGroups
			// 
			BtnGroups.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			BtnGroups.CustomInt1 = 0;
			BtnGroups.CustomInt2 = 0;
			BtnGroups.CustomInt3 = 0;
			BtnGroups.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			BtnGroups.FontUseCustom = false;
			BtnGroups.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			BtnGroups.Location = new System.Drawing.Point(86, 0);
			BtnGroups.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			BtnGroups.Name = "BtnGroups";
			BtnGroups.PushMode = true;
			BtnGroups.Size = new System.Drawing.Size(80, 38);
			BtnGroups.TabIndex = 1;
			BtnGroups.Tag = "BTN_GROUPS";
			BtnGroups.Text = "Groups";
			BtnGroups.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			BtnGroups.ButtonClick += BtnGroups_ButtonClick;
			// 
			// BtnDisplay
			// 
			BtnDisplay.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			BtnDisplay.CustomInt1 = 0;
			BtnDisplay.CustomInt2 = 0;
			BtnDisplay.CustomInt3 = 0;
			BtnDisplay.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			BtnDisplay.FontUseCustom = false;
			BtnDisplay.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			BtnDisplay.Location = new System.Drawing.Point(172, 0);
			BtnDisplay.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			BtnDisplay.Name = "BtnDisplay";
			BtnDisplay.PushMode = true;
			BtnDisplay.Size = new System.Drawing.Size(80, 38);
			BtnDisplay.TabIndex = 2;
			BtnDisplay.Tag = "BTN_DISPLAY";
			BtnDisplay.Text = "Display";
			BtnDisplay.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			BtnDisplay.ButtonClick += BtnDisplay_ButtonClick;
			// 
			// BtnAbout
			// 
			BtnAbout.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			BtnAbout.CustomInt1 = 0;
			BtnAbout.CustomInt2 = 0;
			BtnAbout.CustomInt3 = 0;
			BtnAbout.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			BtnAbout.FontUseCustom = false;
			BtnAbout.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			BtnAbout.Location = new System.Drawing.Point(344, 0);
			BtnAbout.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			BtnAbout.Name = "BtnAbout";
			BtnAbout.PushMode = true;
			BtnAbout.Size = new System.Drawing.Size(80, 38);
			BtnAbout.TabIndex = 3;
			BtnAbout.Tag = "BTN_EXTRA";
			BtnAbout.Text = "Extra";
			BtnAbout.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			BtnAbout.ButtonClick += BtnAbout_ButtonClick;
			// 
			// panelTop2
			// 
			panelTop2.Controls.Add(lbLocalModeDesc);
			panelTop2.Location = new System.Drawing.Point(529, 11);
			panelTop2.Name = "panelTop2";
			panelTop2.Size = new System.Drawing.Size(387, 45);
			panelTop2.TabIndex = 12;
			// 
			// lbLocalModeDesc
			// 
			lbLocalModeDesc.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			lbLocalModeDesc.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			lbLocalModeDesc.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			lbLocalModeDesc.ForeColor = System.Drawing.Color.White;
			lbLocalModeDesc.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			lbLocalModeDesc.Highlighted = false;
			lbLocalModeDesc.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			lbLocalModeDesc.HotTracked = false;
			lbLocalModeDesc.Location = new System.Drawing.Point(4, 4);
			lbLocalModeDesc.Margin = new System.Windows.Forms.Padding(4);
			lbLocalModeDesc.Name = "lbLocalModeDesc";
			lbLocalModeDesc.Size = new System.Drawing.Size(379, 34);
			lbLocalModeDesc.TabIndex = 1;
			lbLocalModeDesc.Tag = "MSG_LOCAL_SETTINGS";
			lbLocalModeDesc.Text = "These settings applies only to the server display. It won't be applied for the remote viewers.";
			lbLocalModeDesc.WordWrap = true;
			// 
			// groupServer
			// 
			groupServer.CheckBoxMode = false;
			groupServer.Checked = false;
			groupServer.Controls.Add(ListServers);
			groupServer.Location = new System.Drawing.Point(17, 58);
			groupServer.Margin = new System.Windows.Forms.Padding(4);
			groupServer.Name = "groupServer";
			groupServer.RadioButtonMode = false;
			groupServer.Size = new System.Drawing.Size(408, 272);
			groupServer.TabIndex = 10;
			groupServer.TabStop = false;
			groupServer.Tag = "LB_SERVER_CONNECTIONS";
			groupServer.Text = "Server Connections";
			groupServer.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
			// 
			// ListServers
			// 
			ListServers.AutoAdjustLastColWidth = true;
			ListServers.AutoHideScrollbar = true;
			ListServers.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			ListServers.BtnAddAsIcon = false;
			ListServers.BtnAddVisible = true;
			ListServers.BtnCustom1Visible = false;
			ListServers.BtnCustom2Visible = false;
			ListServers.BtnDeleteAsIcon = false;
			ListServers.BtnDeleteVisible = true;
			ListServers.BtnHorizontalPadding = 16;
			ListServers.BtnModifyVisible = true;
			ListServers.BtnUpDownVisible = true;
			ListServers.BtnVerticalPadding = 2;
			ListServers.ComboBoxMode = false;
			ListServers.DoubleClickEditable = false;
			ListServers.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			ListServers.GpsMode = false;
			ListServers.GridFont = new System.Drawing.Font("Segoe UI", 9.75F);
			ListServers.Header = "Header";
			ListServers.HeaderVisible = true;
			ListServers.ImageList = null;
			ListServers.IndiceColAsIcon = false;
			ListServers.IndiceColVisible = true;
			ListServers.IndiceColWidth = 50;
			ListServers.IndiceHeader = "#";
			ListServers.Location = new System.Drawing.Point(19, 31);
			ListServers.LockedRows = 0;
			ListServers.Margin = new System.Windows.Forms.Padding(4);
			ListServers.Name = "ListServers";
			ListServers.Size = new System.Drawing.Size(371, 216);
			ListServers.TabIndex = 0;
			ListServers.TagBtnAdd = "BTN_ADD";
			ListServers.TagBtnCustom1 = "";
			ListServers.TagBtnCustom2 = "";
			ListServers.TagBtnDelete = "BTN_DELETE";
			ListServers.TagBtnModify = "BTN_MODIFY";
			ListServers.TextBtnAdd = "Add...";
			ListServers.TextBtnCustom1 = "Custom 1";
			ListServers.TextBtnCustom2 = "Custom 2";
			ListServers.TextBtnDelete = "Delete";
			ListServers.TextBtnModify = "Modify...";
			ListServers.UseSmallButtons = false;
			ListServers.ButtonAdd += ListServers_ButtonAdd;
			ListServers.ButtonModify += ListServers_ButtonModify;
			ListServers.ButtonDelete += ListServers_ButtonDelete;
			ListServers.ButtonUp += ListServers_ButtonUp;
			ListServers.ButtonDown += ListServers_ButtonDown;
			// 
			// BtnAccept
			// 
			BtnAccept.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			BtnAccept.CustomInt1 = 0;
			BtnAccept.CustomInt2 = 0;
			BtnAccept.CustomInt3 = 0;
			BtnAccept.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			BtnAccept.FontUseCustom = false;
			BtnAccept.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			BtnAccept.Location = new System.Drawing.Point(239, 349);
			BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			BtnAccept.Name = "BtnAccept";
			BtnAccept.Size = new System.Drawing.Size(90, 38);
			BtnAccept.TabIndex = 8;
			BtnAccept.Tag = "BTN_ACCEPT";
			BtnAccept.Text = "Accept";
			BtnAccept.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			BtnAccept.ButtonClick += BtnAccept_ButtonClick;
			// 
			// BtnCancel
			// 
			BtnCancel.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			BtnCancel.CustomInt1 = 0;
			BtnCancel.CustomInt2 = 0;
			BtnCancel.CustomInt3 = 0;
			BtnCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			BtnCancel.FontUseCustom = false;
			BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			BtnCancel.Location = new System.Drawing.Point(335, 349);
			BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			BtnCancel.Name = "BtnCancel";
			BtnCancel.Size = new System.Drawing.Size(90, 38);
			BtnCancel.TabIndex = 9;
			BtnCancel.Tag = "BTN_CANCEL";
			BtnCancel.Text = "Cancel";
			BtnCancel.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			BtnCancel.ButtonClick += BtnCancel_ButtonClick;
			// 
			// groupDisplay
			// 
			groupDisplay.CheckBoxMode = false;
			groupDisplay.Checked = false;
			groupDisplay.Controls.Add(checkLaunchFullScreen);
			groupDisplay.Controls.Add(checkMotionBoxes);
			groupDisplay.Controls.Add(checkShowVideo);
			groupDisplay.Controls.Add(checkAlwaysOnTop);
			groupDisplay.Controls.Add(checkAllowMultipleHdStreams);
			groupDisplay.Controls.Add(checkCameraRepositioning);
			groupDisplay.Controls.Add(checkHideHybridMode);
			groupDisplay.ForeColor = System.Drawing.Color.White;
			groupDisplay.Location = new System.Drawing.Point(440, 386);
			groupDisplay.Name = "groupDisplay";
			groupDisplay.RadioButtonMode = false;
			groupDisplay.Size = new System.Drawing.Size(408, 128);
			groupDisplay.TabIndex = 7;
			groupDisplay.TabStop = false;
			groupDisplay.Tag = "LB_DISPLAY_SETTINGS";
			groupDisplay.Text = "Display Settings";
			groupDisplay.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
			// 
			// checkLaunchFullScreen
			// 
			checkLaunchFullScreen.Alignment = 0;
			checkLaunchFullScreen.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			checkLaunchFullScreen.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			checkLaunchFullScreen.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			checkLaunchFullScreen.Highlighted = false;
			checkLaunchFullScreen.Location = new System.Drawing.Point(234, 26);
			checkLaunchFullScreen.Margin = new System.Windows.Forms.Padding(4);
			checkLaunchFullScreen.MaximumSize = new System.Drawing.Size(9999, 22);
			checkLaunchFullScreen.MinimumSize = new System.Drawing.Size(11, 22);
			checkLaunchFullScreen.Name = "checkLaunchFullScreen";
			checkLaunchFullScreen.RadioButtonMode = false;
			checkLaunchFullScreen.Size = new System.Drawing.Size(167, 22);
			checkLaunchFullScreen.TabIndex = 14;
			checkLaunchFullScreen.Tag = "LB_LAUNCH_FULLSCREEN";
			checkLaunchFullScreen.Text = "Launch Fullscreen";
			// 
			// checkMotionBoxes
			// 
			checkMotionBoxes.Alignment = 0;
			checkMotionBoxes.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			checkMotionBoxes.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMotionBoxes.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMotionBoxes.Highlighted = false;
			checkMotionBoxes.Location = new System.Drawing.Point(25, 26);
			checkMotionBoxes.Margin = new System.Windows.Forms.Padding(4);
			checkMotionBoxes.MaximumSize = new System.Drawing.Size(9999, 22);
			checkMotionBoxes.MinimumSize = new System.Drawing.Size(11, 22);
			checkMotionBoxes.Name = "checkMotionBoxes";
			checkMotionBoxes.RadioButtonMode = false;
			checkMotionBoxes.Size = new System.Drawing.Size(197, 22);
			checkMotionBoxes.TabIndex = 2;
			checkMotionBoxes.Tag = "LB_HIDE_MOTION_BOXES";
			checkMotionBoxes.Text = "Hide Motion Detection Boxes";
			// 
			// checkShowVideo
			// 
			checkShowVideo.Alignment = 0;
			checkShowVideo.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			checkShowVideo.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			checkShowVideo.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			checkShowVideo.Highlighted = false;
			checkShowVideo.Location = new System.Drawing.Point(234, 78);
			checkShowVideo.Margin = new System.Windows.Forms.Padding(4);
			checkShowVideo.MaximumSize = new System.Drawing.Size(9999, 22);
			checkShowVideo.MinimumSize = new System.Drawing.Size(11, 22);
			checkShowVideo.Name = "checkShowVideo";
			checkShowVideo.RadioButtonMode = false;
			checkShowVideo.Size = new System.Drawing.Size(167, 22);
			checkShowVideo.TabIndex = 1;
			checkShowVideo.Tag = "LB_SHOW_VIDEO";
			checkShowVideo.Text = "Show Video Window";
			// 
			// checkAlwaysOnTop
			// 
			checkAlwaysOnTop.Alignment = 0;
			checkAlwaysOnTop.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			checkAlwaysOnTop.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			checkAlwaysOnTop.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			checkAlwaysOnTop.Highlighted = false;
			checkAlwaysOnTop.Location = new System.Drawing.Point(234, 52);
			checkAlwaysOnTop.Margin = new System.Windows.Forms.Padding(4);
			checkAlwaysOnTop.MaximumSize = new System.Drawing.Size(9999, 22);
			checkAlwaysOnTop.MinimumSize = new System.Drawing.Size(11, 22);
			checkAlwaysOnTop.Name = "checkAlwaysOnTop";
			checkAlwaysOnTop.RadioButtonMode = false;
			checkAlwaysOnTop.Size = new System.Drawing.Size(167, 22);
			checkAlwaysOnTop.TabIndex = 0;
			checkAlwaysOnTop.Tag = "LB_ALWAYS_ON_TOP";
			checkAlwaysOnTop.Text = "Always On Top";
			// 
			// checkAllowMultipleHdStreams
			// 
			checkAllowMultipleHdStreams.Alignment = 0;
			checkAllowMultipleHdStreams.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			checkAllowMultipleHdStreams.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			checkAllowMultipleHdStreams.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			checkAllowMultipleHdStreams.Highlighted = false;
			checkAllowMultipleHdStreams.Location = new System.Drawing.Point(25, 52);
			checkAllowMultipleHdStreams.Margin = new System.Windows.Forms.Padding(4);
			checkAllowMultipleHdStreams.MaximumSize = new System.Drawing.Size(9999, 22);
			checkAllowMultipleHdStreams.MinimumSize = new System.Drawing.Size(11, 22);
			checkAllowMultipleHdStreams.Name = "checkAllowMultipleHdStreams";
			checkAllowMultipleHdStreams.RadioButtonMode = false;
			checkAllowMultipleHdStreams.Size = new System.Drawing.Size(197, 22);
			checkAllowMultipleHdStreams.TabIndex = 1;
			checkAllowMultipleHdStreams.Tag = "LB_ALLOW_MULTIPLE_HD";
			checkAllowMultipleHdStreams.Text = "Allow Multiple HD Streams";
			// 
			// checkCameraRepositioning
			// 
			checkCameraRepositioning.Alignment = 0;
			checkCameraRepositioning.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			checkCameraRepositioning.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			checkCameraRepositioning.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			checkCameraRepositioning.Highlighted = false;
			checkCameraRepositioning.Location = new System.Drawing.Point(25, 102);
			checkCameraRepositioning.Margin = new System.Windows.Forms.Padding(4);
			checkCameraRepositioning.MaximumSize = new System.Drawing.Size(9999, 22);
			checkCameraRepositioning.MinimumSize = new System.Drawing.Size(11, 22);
			checkCameraRepositioning.Name = "checkCameraRepositioning";
			checkCameraRepositioning.RadioButtonMode = false;
			checkCameraRepositioning.Size = new System.Drawing.Size(280, 22);
			checkCameraRepositioning.TabIndex = 13;
			checkCameraRepositioning.Tag = "LB_CAMERA_REPOSITIONING";
			checkCameraRepositioning.Text = "Allow Camera Repositioning";
			// 
			// checkHideHybridMode
			// 
			checkHideHybridMode.Alignment = 0;
			checkHideHybridMode.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			checkHideHybridMode.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			checkHideHybridMode.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			checkHideHybridMode.Highlighted = false;
			checkHideHybridMode.Location = new System.Drawing.Point(25, 78);
			checkHideHybridMode.Margin = new System.Windows.Forms.Padding(4);
			checkHideHybridMode.MaximumSize = new System.Drawing.Size(9999, 22);
			checkHideHybridMode.MinimumSize = new System.Drawing.Size(11, 22);
			checkHideHybridMode.Name = "checkHideHybridMode";
			checkHideHybridMode.RadioButtonMode = false;
			checkHideHybridMode.Size = new System.Drawing.Size(197, 22);
			checkHideHybridMode.TabIndex = 14;
			checkHideHybridMode.Tag = "LB_HIDE_HYBRID_SPLIT";
			checkHideHybridMode.Text = "Hide Hybrid Split Mode";
			// 
			// checkMonitor9
			// 
			checkMonitor9.Alignment = 0;
			checkMonitor9.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			checkMonitor9.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMonitor9.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMonitor9.Highlighted = false;
			checkMonitor9.Location = new System.Drawing.Point(265, 70);
			checkMonitor9.Margin = new System.Windows.Forms.Padding(4);
			checkMonitor9.MaximumSize = new System.Drawing.Size(9999, 22);
			checkMonitor9.MinimumSize = new System.Drawing.Size(11, 22);
			checkMonitor9.Name = "checkMonitor9";
			checkMonitor9.RadioButtonMode = false;
			checkMonitor9.Size = new System.Drawing.Size(104, 22);
			checkMonitor9.TabIndex = 12;
			checkMonitor9.Tag = "LB_MONITOR9";
			checkMonitor9.Text = "Monitor #9";
			checkMonitor9.CheckedChanged += checkMonitor9_CheckedChanged;
			// 
			// checkMonitor8
			// 
			checkMonitor8.Alignment = 0;
			checkMonitor8.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			checkMonitor8.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMonitor8.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMonitor8.Highlighted = false;
			checkMonitor8.Location = new System.Drawing.Point(145, 70);
			checkMonitor8.Margin = new System.Windows.Forms.Padding(4);
			checkMonitor8.MaximumSize = new System.Drawing.Size(9999, 22);
			checkMonitor8.MinimumSize = new System.Drawing.Size(11, 22);
			checkMonitor8.Name = "checkMonitor8";
			checkMonitor8.RadioButtonMode = false;
			checkMonitor8.Size = new System.Drawing.Size(112, 22);
			checkMonitor8.TabIndex = 11;
			checkMonitor8.Tag = "LB_MONITOR8";
			checkMonitor8.Text = "Monitor #8";
			checkMonitor8.CheckedChanged += checkMonitor8_CheckedChanged;
			// 
			// checkMonitor7
			// 
			checkMonitor7.Alignment = 0;
			checkMonitor7.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			checkMonitor7.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMonitor7.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMonitor7.Highlighted = false;
			checkMonitor7.Location = new System.Drawing.Point(25, 70);
			checkMonitor7.Margin = new System.Windows.Forms.Padding(4);
			checkMonitor7.MaximumSize = new System.Drawing.Size(9999, 22);
			checkMonitor7.MinimumSize = new System.Drawing.Size(11, 22);
			checkMonitor7.Name = "checkMonitor7";
			checkMonitor7.RadioButtonMode = false;
			checkMonitor7.Size = new System.Drawing.Size(112, 22);
			checkMonitor7.TabIndex = 10;
			checkMonitor7.Tag = "LB_MONITOR7";
			checkMonitor7.Text = "Monitor #7";
			checkMonitor7.CheckedChanged += checkMonitor7_CheckedChanged;
			// 
			// checkMonitor6
			// 
			checkMonitor6.Alignment = 0;
			checkMonitor6.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			checkMonitor6.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMonitor6.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMonitor6.Highlighted = false;
			checkMonitor6.Location = new System.Drawing.Point(265, 47);
			checkMonitor6.Margin = new System.Windows.Forms.Padding(4);
			checkMonitor6.MaximumSize = new System.Drawing.Size(9999, 22);
			checkMonitor6.MinimumSize = new System.Drawing.Size(11, 22);
			checkMonitor6.Name = "checkMonitor6";
			checkMonitor6.RadioButtonMode = false;
			checkMonitor6.Size = new System.Drawing.Size(104, 22);
			checkMonitor6.TabIndex = 9;
			checkMonitor6.Tag = "LB_MONITOR6";
			checkMonitor6.Text = "Monitor #6";
			checkMonitor6.CheckedChanged += checkMonitor6_CheckedChanged;
			// 
			// checkMonitor4
			// 
			checkMonitor4.Alignment = 0;
			checkMonitor4.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			checkMonitor4.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMonitor4.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMonitor4.Highlighted = false;
			checkMonitor4.Location = new System.Drawing.Point(25, 47);
			checkMonitor4.Margin = new System.Windows.Forms.Padding(4);
			checkMonitor4.MaximumSize = new System.Drawing.Size(9999, 22);
			checkMonitor4.MinimumSize = new System.Drawing.Size(11, 22);
			checkMonitor4.Name = "checkMonitor4";
			checkMonitor4.RadioButtonMode = false;
			checkMonitor4.Size = new System.Drawing.Size(112, 22);
			checkMonitor4.TabIndex = 8;
			checkMonitor4.Tag = "LB_MONITOR4";
			checkMonitor4.Text = "Monitor #4";
			checkMonitor4.CheckedChanged += checkMonitor4_CheckedChanged;
			// 
			// checkMonitor2
			// 
			checkMonitor2.Alignment = 0;
			checkMonitor2.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			checkMonitor2.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMonitor2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMonitor2.Highlighted = false;
			checkMonitor2.Location = new System.Drawing.Point(145, 24);
			checkMonitor2.Margin = new System.Windows.Forms.Padding(4);
			checkMonitor2.MaximumSize = new System.Drawing.Size(9999, 22);
			checkMonitor2.MinimumSize = new System.Drawing.Size(11, 22);
			checkMonitor2.Name = "checkMonitor2";
			checkMonitor2.RadioButtonMode = false;
			checkMonitor2.Size = new System.Drawing.Size(112, 22);
			checkMonitor2.TabIndex = 7;
			checkMonitor2.Tag = "LB_MONITOR2";
			checkMonitor2.Text = "Monitor #2";
			checkMonitor2.CheckedChanged += checkMonitor2_CheckedChanged;
			// 
			// checkMonitor5
			// 
			checkMonitor5.Alignment = 0;
			checkMonitor5.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			checkMonitor5.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMonitor5.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMonitor5.Highlighted = false;
			checkMonitor5.Location = new System.Drawing.Point(145, 47);
			checkMonitor5.Margin = new System.Windows.Forms.Padding(4);
			checkMonitor5.MaximumSize = new System.Drawing.Size(9999, 22);
			checkMonitor5.MinimumSize = new System.Drawing.Size(11, 22);
			checkMonitor5.Name = "checkMonitor5";
			checkMonitor5.RadioButtonMode = false;
			checkMonitor5.Size = new System.Drawing.Size(112, 22);
			checkMonitor5.TabIndex = 6;
			checkMonitor5.Tag = "LB_MONITOR5";
			checkMonitor5.Text = "Monitor #5";
			checkMonitor5.CheckedChanged += checkMonitor5_CheckedChanged;
			// 
			// checkMonitor3
			// 
			checkMonitor3.Alignment = 0;
			checkMonitor3.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			checkMonitor3.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMonitor3.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMonitor3.Highlighted = false;
			checkMonitor3.Location = new System.Drawing.Point(265, 24);
			checkMonitor3.Margin = new System.Windows.Forms.Padding(4);
			checkMonitor3.MaximumSize = new System.Drawing.Size(9999, 22);
			checkMonitor3.MinimumSize = new System.Drawing.Size(11, 22);
			checkMonitor3.Name = "checkMonitor3";
			checkMonitor3.RadioButtonMode = false;
			checkMonitor3.Size = new System.Drawing.Size(104, 22);
			checkMonitor3.TabIndex = 5;
			checkMonitor3.Tag = "LB_MONITOR3";
			checkMonitor3.Text = "Monitor #3";
			checkMonitor3.CheckedChanged += checkMonitor3_CheckedChanged;
			// 
			// checkMonitor1
			// 
			checkMonitor1.Alignment = 0;
			checkMonitor1.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			checkMonitor1.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMonitor1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMonitor1.Highlighted = false;
			checkMonitor1.Location = new System.Drawing.Point(25, 24);
			checkMonitor1.Margin = new System.Windows.Forms.Padding(4);
			checkMonitor1.MaximumSize = new System.Drawing.Size(9999, 22);
			checkMonitor1.MinimumSize = new System.Drawing.Size(11, 22);
			checkMonitor1.Name = "checkMonitor1";
			checkMonitor1.RadioButtonMode = false;
			checkMonitor1.Size = new System.Drawing.Size(112, 22);
			checkMonitor1.TabIndex = 4;
			checkMonitor1.Tag = "LB_MONITOR1";
			checkMonitor1.Text = "Monitor #1";
			checkMonitor1.CheckedChanged += checkMonitor1_CheckedChanged;
			// 
			// groupAbout
			// 
			groupAbout.CheckBoxMode = false;
			groupAbout.Checked = false;
			groupAbout.Controls.Add(lbCopyright);
			groupAbout.Controls.Add(lbVersionNumber);
			groupAbout.Controls.Add(lbVersion);
			groupAbout.Controls.Add(lbAppTitle);
			groupAbout.ForeColor = System.Drawing.Color.White;
			groupAbout.Location = new System.Drawing.Point(202, 552);
			groupAbout.Name = "groupAbout";
			groupAbout.RadioButtonMode = false;
			groupAbout.Size = new System.Drawing.Size(223, 110);
			groupAbout.TabIndex = 6;
			groupAbout.TabStop = false;
			groupAbout.Tag = "LB_CLIENT_INFORMATION";
			groupAbout.Text = "Client Information";
			groupAbout.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
			// 
			// lbCopyright
			// 
			lbCopyright.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			lbCopyright.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			lbCopyright.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			lbCopyright.ForeColor = System.Drawing.Color.White;
			lbCopyright.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			lbCopyright.Highlighted = false;
			lbCopyright.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			lbCopyright.HotTracked = false;
			lbCopyright.Location = new System.Drawing.Point(26, 74);
			lbCopyright.Margin = new System.Windows.Forms.Padding(4);
			lbCopyright.Name = "lbCopyright";
			lbCopyright.Size = new System.Drawing.Size(192, 18);
			lbCopyright.TabIndex = 3;
			lbCopyright.Text = "(c) GardeNex Networks";
			// 
			// lbVersionNumber
			// 
			lbVersionNumber.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			lbVersionNumber.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			lbVersionNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			lbVersionNumber.ForeColor = System.Drawing.Color.White;
			lbVersionNumber.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			lbVersionNumber.Highlighted = false;
			lbVersionNumber.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			lbVersionNumber.HotTracked = false;
			lbVersionNumber.Location = new System.Drawing.Point(97, 54);
			lbVersionNumber.Margin = new System.Windows.Forms.Padding(4);
			lbVersionNumber.Name = "lbVersionNumber";
			lbVersionNumber.Size = new System.Drawing.Size(71, 18);
			lbVersionNumber.TabIndex = 2;
			lbVersionNumber.Tag = "";
			lbVersionNumber.Text = "2.7.2";
			// 
			// lbVersion
			// 
			lbVersion.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			lbVersion.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			lbVersion.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			lbVersion.ForeColor = System.Drawing.Color.White;
			lbVersion.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			lbVersion.Highlighted = false;
			lbVersion.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			lbVersion.HotTracked = false;
			lbVersion.Location = new System.Drawing.Point(26, 54);
			lbVersion.Margin = new System.Windows.Forms.Padding(4);
			lbVersion.Name = "lbVersion";
			lbVersion.Size = new System.Drawing.Size(63, 18);
			lbVersion.TabIndex = 1;
			lbVersion.Tag = "LB_VERSION";
			lbVersion.Text = "Version:";
			// 
			// lbAppTitle
			// 
			lbAppTitle.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			lbAppTitle.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			lbAppTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			lbAppTitle.ForeColor = System.Drawing.Color.White;
			lbAppTitle.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			lbAppTitle.Highlighted = false;
			lbAppTitle.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			lbAppTitle.HotTracked = false;
			lbAppTitle.Location = new System.Drawing.Point(26, 34);
			lbAppTitle.Margin = new System.Windows.Forms.Padding(4);
			lbAppTitle.Name = "lbAppTitle";
			lbAppTitle.Size = new System.Drawing.Size(192, 18);
			lbAppTitle.TabIndex = 0;
			lbAppTitle.Text = "GardeNex OneTrack Client";
			// 
			// groupGroup
			// 
			groupGroup.CheckBoxMode = false;
			groupGroup.Checked = false;
			groupGroup.Controls.Add(ListGroups);
			groupGroup.ForeColor = System.Drawing.Color.White;
			groupGroup.Location = new System.Drawing.Point(440, 58);
			groupGroup.Name = "groupGroup";
			groupGroup.RadioButtonMode = false;
			groupGroup.Size = new System.Drawing.Size(408, 272);
			groupGroup.TabIndex = 5;
			groupGroup.TabStop = false;
			groupGroup.Tag = "LB_GROUP_CONNECTIONS";
			groupGroup.Text = "Group Connections";
			groupGroup.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
			// 
			// ListGroups
			// 
			ListGroups.AutoAdjustLastColWidth = true;
			ListGroups.AutoHideScrollbar = true;
			ListGroups.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			ListGroups.BtnAddAsIcon = false;
			ListGroups.BtnAddVisible = true;
			ListGroups.BtnCustom1Visible = false;
			ListGroups.BtnCustom2Visible = false;
			ListGroups.BtnDeleteAsIcon = false;
			ListGroups.BtnDeleteVisible = true;
			ListGroups.BtnHorizontalPadding = 16;
			ListGroups.BtnModifyVisible = true;
			ListGroups.BtnUpDownVisible = true;
			ListGroups.BtnVerticalPadding = 2;
			ListGroups.ComboBoxMode = false;
			ListGroups.DoubleClickEditable = false;
			ListGroups.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			ListGroups.GpsMode = false;
			ListGroups.GridFont = new System.Drawing.Font("Segoe UI", 9.75F);
			ListGroups.Header = "Header";
			ListGroups.HeaderVisible = true;
			ListGroups.ImageList = null;
			ListGroups.IndiceColAsIcon = false;
			ListGroups.IndiceColVisible = true;
			ListGroups.IndiceColWidth = 50;
			ListGroups.IndiceHeader = "#";
			ListGroups.Location = new System.Drawing.Point(19, 31);
			ListGroups.LockedRows = 0;
			ListGroups.Margin = new System.Windows.Forms.Padding(4);
			ListGroups.Name = "ListGroups";
			ListGroups.Size = new System.Drawing.Size(371, 216);
			ListGroups.TabIndex = 0;
			ListGroups.TagBtnAdd = "BTN_ADD";
			ListGroups.TagBtnCustom1 = "";
			ListGroups.TagBtnCustom2 = "";
			ListGroups.TagBtnDelete = "BTN_DELETE";
			ListGroups.TagBtnModify = "BTN_MODIFY";
			ListGroups.TextBtnAdd = "Add...";
			ListGroups.TextBtnCustom1 = "Custom 1";
			ListGroups.TextBtnCustom2 = "Custom 2";
			ListGroups.TextBtnDelete = "Delete";
			ListGroups.TextBtnModify = "Modify...";
			ListGroups.UseSmallButtons = false;
			ListGroups.ButtonAdd += ListGroups_ButtonAdd;
			ListGroups.ButtonModify += ListGroups_ButtonModify;
			ListGroups.ButtonDelete += ListGroups_ButtonDelete;
			ListGroups.ButtonUp += ListGroups_ButtonUp;
			ListGroups.ButtonDown += ListGroups_ButtonDown;
			// 
			// groupPassword
			// 
			groupPassword.CheckBoxMode = true;
			groupPassword.Checked = false;
			groupPassword.Controls.Add(checkPasswordToQuit);
			groupPassword.Controls.Add(lbPasswordDesc);
			groupPassword.Controls.Add(tbConfirmPassword);
			groupPassword.Controls.Add(tbPassword);
			groupPassword.Controls.Add(lbConfirmPassword);
			groupPassword.Controls.Add(lbPassword);
			groupPassword.ForeColor = System.Drawing.Color.White;
			groupPassword.Location = new System.Drawing.Point(878, 58);
			groupPassword.Name = "groupPassword";
			groupPassword.RadioButtonMode = false;
			groupPassword.Size = new System.Drawing.Size(408, 170);
			groupPassword.TabIndex = 26;
			groupPassword.TabStop = false;
			groupPassword.Tag = "LB_PASSWORD_PROTECTED";
			groupPassword.Text = "Password Protected";
			groupPassword.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
			groupPassword.CheckedChanged += groupPassword_CheckedChanged;
			// 
			// checkPasswordToQuit
			// 
			checkPasswordToQuit.Alignment = 0;
			checkPasswordToQuit.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			checkPasswordToQuit.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			checkPasswordToQuit.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			checkPasswordToQuit.Highlighted = false;
			checkPasswordToQuit.Location = new System.Drawing.Point(28, 125);
			checkPasswordToQuit.Margin = new System.Windows.Forms.Padding(4);
			checkPasswordToQuit.MaximumSize = new System.Drawing.Size(9999, 22);
			checkPasswordToQuit.MinimumSize = new System.Drawing.Size(11, 22);
			checkPasswordToQuit.Name = "checkPasswordToQuit";
			checkPasswordToQuit.RadioButtonMode = false;
			checkPasswordToQuit.Size = new System.Drawing.Size(325, 22);
			checkPasswordToQuit.TabIndex = 35;
			checkPasswordToQuit.Tag = "LB_ASK_PASSWORD_TO_QUIT";
			checkPasswordToQuit.Text = "Ask Password To Quit";
			// 
			// lbPasswordDesc
			// 
			lbPasswordDesc.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			lbPasswordDesc.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			lbPasswordDesc.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			lbPasswordDesc.ForeColor = System.Drawing.Color.White;
			lbPasswordDesc.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			lbPasswordDesc.Highlighted = false;
			lbPasswordDesc.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			lbPasswordDesc.HotTracked = false;
			lbPasswordDesc.Location = new System.Drawing.Point(25, 33);
			lbPasswordDesc.Margin = new System.Windows.Forms.Padding(4);
			lbPasswordDesc.Name = "lbPasswordDesc";
			lbPasswordDesc.Size = new System.Drawing.Size(376, 18);
			lbPasswordDesc.TabIndex = 34;
			lbPasswordDesc.Tag = "LB_PASSWORD_DESC";
			lbPasswordDesc.Text = "This password is required to configure and quit the software.";
			// 
			// tbConfirmPassword
			// 
			tbConfirmPassword.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			tbConfirmPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			tbConfirmPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			tbConfirmPassword.LabelModeBackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			tbConfirmPassword.Location = new System.Drawing.Point(175, 92);
			tbConfirmPassword.Margin = new System.Windows.Forms.Padding(6);
			tbConfirmPassword.MaximumSize = new System.Drawing.Size(1000, 24);
			tbConfirmPassword.MaxLength = 254;
			tbConfirmPassword.MinimumSize = new System.Drawing.Size(10, 24);
			tbConfirmPassword.Name = "tbConfirmPassword";
			tbConfirmPassword.Padding = new System.Windows.Forms.Padding(6);
			tbConfirmPassword.PasswordChar = '*';
			tbConfirmPassword.ReadOnly = false;
			tbConfirmPassword.Size = new System.Drawing.Size(159, 24);
			tbConfirmPassword.TabIndex = 33;
			tbConfirmPassword.Text = "";
			tbConfirmPassword.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			// 
			// tbPassword
			// 
			tbPassword.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			tbPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			tbPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			tbPassword.LabelModeBackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			tbPassword.Location = new System.Drawing.Point(175, 62);
			tbPassword.Margin = new System.Windows.Forms.Padding(6);
			tbPassword.MaximumSize = new System.Drawing.Size(1000, 24);
			tbPassword.MaxLength = 254;
			tbPassword.MinimumSize = new System.Drawing.Size(10, 24);
			tbPassword.Name = "tbPassword";
			tbPassword.Padding = new System.Windows.Forms.Padding(6);
			tbPassword.PasswordChar = '*';
			tbPassword.ReadOnly = false;
			tbPassword.Size = new System.Drawing.Size(159, 24);
			tbPassword.TabIndex = 32;
			tbPassword.Text = "";
			tbPassword.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			// 
			// lbConfirmPassword
			// 
			lbConfirmPassword.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			lbConfirmPassword.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			lbConfirmPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			lbConfirmPassword.ForeColor = System.Drawing.Color.White;
			lbConfirmPassword.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			lbConfirmPassword.Highlighted = false;
			lbConfirmPassword.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			lbConfirmPassword.HotTracked = false;
			lbConfirmPassword.Location = new System.Drawing.Point(25, 95);
			lbConfirmPassword.Margin = new System.Windows.Forms.Padding(4);
			lbConfirmPassword.Name = "lbConfirmPassword";
			lbConfirmPassword.Size = new System.Drawing.Size(146, 22);
			lbConfirmPassword.TabIndex = 31;
			lbConfirmPassword.Tag = "LB_CONFIRM_PASSWORD";
			lbConfirmPassword.Text = "Confirm Password:";
			// 
			// lbPassword
			// 
			lbPassword.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			lbPassword.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			lbPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			lbPassword.ForeColor = System.Drawing.Color.White;
			lbPassword.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			lbPassword.Highlighted = false;
			lbPassword.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			lbPassword.HotTracked = false;
			lbPassword.Location = new System.Drawing.Point(25, 65);
			lbPassword.Margin = new System.Windows.Forms.Padding(4);
			lbPassword.Name = "lbPassword";
			lbPassword.Size = new System.Drawing.Size(146, 22);
			lbPassword.TabIndex = 30;
			lbPassword.Tag = "LB_ENTER_PASSWORD";
			lbPassword.Text = "Password:";
			// 
			// groupImportExport
			// 
			groupImportExport.CheckBoxMode = false;
			groupImportExport.Checked = false;
			groupImportExport.Controls.Add(BtnExport);
			groupImportExport.Controls.Add(BtnImport);
			groupImportExport.Controls.Add(lbExportDesc);
			groupImportExport.Controls.Add(lbImportDesc);
			groupImportExport.ForeColor = System.Drawing.Color.White;
			groupImportExport.Location = new System.Drawing.Point(17, 386);
			groupImportExport.Name = "groupImportExport";
			groupImportExport.RadioButtonMode = false;
			groupImportExport.Size = new System.Drawing.Size(408, 147);
			groupImportExport.TabIndex = 27;
			groupImportExport.TabStop = false;
			groupImportExport.Tag = "LB_IMPORT_EXPORT";
			groupImportExport.Text = "Import / Export";
			groupImportExport.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
			// 
			// BtnExport
			// 
			BtnExport.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			BtnExport.CustomInt1 = 0;
			BtnExport.CustomInt2 = 0;
			BtnExport.CustomInt3 = 0;
			BtnExport.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			BtnExport.FontUseCustom = false;
			BtnExport.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			BtnExport.Location = new System.Drawing.Point(28, 87);
			BtnExport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			BtnExport.Name = "BtnExport";
			BtnExport.Size = new System.Drawing.Size(90, 38);
			BtnExport.TabIndex = 10;
			BtnExport.Tag = "BTN_EXPORT";
			BtnExport.Text = "Export...";
			BtnExport.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			BtnExport.ButtonClick += BtnExport_ButtonClick;
			// 
			// BtnImport
			// 
			BtnImport.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			BtnImport.CustomInt1 = 0;
			BtnImport.CustomInt2 = 0;
			BtnImport.CustomInt3 = 0;
			BtnImport.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			BtnImport.FontUseCustom = false;
			BtnImport.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			BtnImport.Location = new System.Drawing.Point(28, 41);
			BtnImport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			BtnImport.Name = "BtnImport";
			BtnImport.Size = new System.Drawing.Size(90, 38);
			BtnImport.TabIndex = 9;
			BtnImport.Tag = "BTN_IMPORT";
			BtnImport.Text = "Import...";
			BtnImport.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			BtnImport.ButtonClick += BtnImport_ButtonClick;
			// 
			// lbExportDesc
			// 
			lbExportDesc.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			lbExportDesc.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			lbExportDesc.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			lbExportDesc.ForeColor = System.Drawing.Color.White;
			lbExportDesc.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			lbExportDesc.Highlighted = false;
			lbExportDesc.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			lbExportDesc.HotTracked = false;
			lbExportDesc.Location = new System.Drawing.Point(126, 95);
			lbExportDesc.Margin = new System.Windows.Forms.Padding(4);
			lbExportDesc.Name = "lbExportDesc";
			lbExportDesc.Size = new System.Drawing.Size(277, 18);
			lbExportDesc.TabIndex = 3;
			lbExportDesc.Tag = "LB_EXPORT_DESC";
			lbExportDesc.Text = "Take a backup of the client configuration.";
			// 
			// lbImportDesc
			// 
			lbImportDesc.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			lbImportDesc.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			lbImportDesc.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			lbImportDesc.ForeColor = System.Drawing.Color.White;
			lbImportDesc.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			lbImportDesc.Highlighted = false;
			lbImportDesc.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			lbImportDesc.HotTracked = false;
			lbImportDesc.Location = new System.Drawing.Point(126, 49);
			lbImportDesc.Margin = new System.Windows.Forms.Padding(4);
			lbImportDesc.Name = "lbImportDesc";
			lbImportDesc.Size = new System.Drawing.Size(277, 18);
			lbImportDesc.TabIndex = 0;
			lbImportDesc.Tag = "LB_IMPORT_DESC";
			lbImportDesc.Text = "Replace client configuration from a file.";
			// 
			// groupProtection
			// 
			groupProtection.CheckBoxMode = false;
			groupProtection.Checked = false;
			groupProtection.Controls.Add(checkMouseWheel);
			groupProtection.ForeColor = System.Drawing.Color.White;
			groupProtection.Location = new System.Drawing.Point(878, 249);
			groupProtection.Name = "groupProtection";
			groupProtection.RadioButtonMode = false;
			groupProtection.Size = new System.Drawing.Size(408, 85);
			groupProtection.TabIndex = 28;
			groupProtection.TabStop = false;
			groupProtection.Tag = "LB_PROTECTION";
			groupProtection.Text = "Protection";
			groupProtection.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
			// 
			// checkMouseWheel
			// 
			checkMouseWheel.Alignment = 0;
			checkMouseWheel.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			checkMouseWheel.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMouseWheel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMouseWheel.Highlighted = false;
			checkMouseWheel.Location = new System.Drawing.Point(29, 37);
			checkMouseWheel.Margin = new System.Windows.Forms.Padding(4);
			checkMouseWheel.MaximumSize = new System.Drawing.Size(9999, 22);
			checkMouseWheel.MinimumSize = new System.Drawing.Size(11, 22);
			checkMouseWheel.Name = "checkMouseWheel";
			checkMouseWheel.RadioButtonMode = false;
			checkMouseWheel.Size = new System.Drawing.Size(325, 22);
			checkMouseWheel.TabIndex = 0;
			checkMouseWheel.Tag = "LB_ENABLE_MOUSE_WHEEL";
			checkMouseWheel.Text = "Enable Mouse Wheel ";
			// 
			// cbSpotMonitor
			// 
			cbSpotMonitor.AllString = "All";
			cbSpotMonitor.CheckBoxMode = false;
			cbSpotMonitor.CheckBoxModeRaiseEvent = false;
			cbSpotMonitor.CheckBoxShowAll = false;
			cbSpotMonitor.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			cbSpotMonitor.ForeColor = System.Drawing.Color.White;
			cbSpotMonitor.Highlighted = false;
			cbSpotMonitor.ImageList = null;
			cbSpotMonitor.Location = new System.Drawing.Point(142, 97);
			cbSpotMonitor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			cbSpotMonitor.MaximumSize = new System.Drawing.Size(9999, 24);
			cbSpotMonitor.MinimumSize = new System.Drawing.Size(40, 24);
			cbSpotMonitor.Name = "cbSpotMonitor";
			cbSpotMonitor.NoneString = "None";
			cbSpotMonitor.SelectedIndex = -1;
			cbSpotMonitor.Size = new System.Drawing.Size(96, 24);
			cbSpotMonitor.TabIndex = 14;
			cbSpotMonitor.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
			// 
			// lbSpotMonitor
			// 
			lbSpotMonitor.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			lbSpotMonitor.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			lbSpotMonitor.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			lbSpotMonitor.ForeColor = System.Drawing.Color.White;
			lbSpotMonitor.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			lbSpotMonitor.Highlighted = false;
			lbSpotMonitor.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			lbSpotMonitor.HotTracked = false;
			lbSpotMonitor.Location = new System.Drawing.Point(22, 100);
			lbSpotMonitor.Margin = new System.Windows.Forms.Padding(4);
			lbSpotMonitor.Name = "lbSpotMonitor";
			lbSpotMonitor.Size = new System.Drawing.Size(92, 19);
			lbSpotMonitor.TabIndex = 13;
			lbSpotMonitor.Tag = "LB_SPOT_MONITOR";
			lbSpotMonitor.Text = "Spot Monitor:";
			// 
			// groupMultiMonitor
			// 
			groupMultiMonitor.CheckBoxMode = true;
			groupMultiMonitor.Checked = false;
			groupMultiMonitor.Controls.Add(cbSpotMonitor);
			groupMultiMonitor.Controls.Add(lbSpotMonitor);
			groupMultiMonitor.Controls.Add(checkMonitor1);
			groupMultiMonitor.Controls.Add(checkMonitor2);
			groupMultiMonitor.Controls.Add(checkMonitor3);
			groupMultiMonitor.Controls.Add(checkMonitor9);
			groupMultiMonitor.Controls.Add(checkMonitor4);
			groupMultiMonitor.Controls.Add(checkMonitor5);
			groupMultiMonitor.Controls.Add(checkMonitor8);
			groupMultiMonitor.Controls.Add(checkMonitor6);
			groupMultiMonitor.Controls.Add(checkMonitor7);
			groupMultiMonitor.ForeColor = System.Drawing.Color.White;
			groupMultiMonitor.Location = new System.Drawing.Point(440, 528);
			groupMultiMonitor.Name = "groupMultiMonitor";
			groupMultiMonitor.RadioButtonMode = false;
			groupMultiMonitor.Size = new System.Drawing.Size(408, 134);
			groupMultiMonitor.TabIndex = 30;
			groupMultiMonitor.TabStop = false;
			groupMultiMonitor.Tag = "LB_ADDITIONAL_MONITORS";
			groupMultiMonitor.Text = "Use Additional Monitors";
			groupMultiMonitor.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
			groupMultiMonitor.CheckedChanged += groupMultiMonitor_CheckedChanged;
			// 
			// groupLanguage
			// 
			groupLanguage.CheckBoxMode = false;
			groupLanguage.Checked = false;
			groupLanguage.Controls.Add(cbLanguage);
			groupLanguage.ForeColor = System.Drawing.Color.White;
			groupLanguage.Location = new System.Drawing.Point(17, 333);
			groupLanguage.Name = "groupLanguage";
			groupLanguage.RadioButtonMode = false;
			groupLanguage.Size = new System.Drawing.Size(202, 53);
			groupLanguage.TabIndex = 31;
			groupLanguage.TabStop = false;
			groupLanguage.Tag = "LB_LANGUAGE";
			groupLanguage.Text = "Language";
			groupLanguage.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
			// 
			// cbLanguage
			// 
			cbLanguage.AllString = "All";
			cbLanguage.CheckBoxMode = false;
			cbLanguage.CheckBoxModeRaiseEvent = false;
			cbLanguage.CheckBoxShowAll = false;
			cbLanguage.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			cbLanguage.ForeColor = System.Drawing.Color.White;
			cbLanguage.Highlighted = false;
			cbLanguage.ImageList = null;
			cbLanguage.Location = new System.Drawing.Point(24, 19);
			cbLanguage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			cbLanguage.MaximumSize = new System.Drawing.Size(9999, 24);
			cbLanguage.MinimumSize = new System.Drawing.Size(40, 24);
			cbLanguage.Name = "cbLanguage";
			cbLanguage.NoneString = "None";
			cbLanguage.SelectedIndex = -1;
			cbLanguage.Size = new System.Drawing.Size(113, 24);
			cbLanguage.TabIndex = 16;
			cbLanguage.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
			// 
			// groupIntegration
			// 
			groupIntegration.CheckBoxMode = false;
			groupIntegration.Checked = false;
			groupIntegration.Controls.Add(checkMicroSesame);
			groupIntegration.Controls.Add(tbPortMicroSesame);
			groupIntegration.Controls.Add(lbPortMicroSesame);
			groupIntegration.ForeColor = System.Drawing.Color.White;
			groupIntegration.Location = new System.Drawing.Point(17, 552);
			groupIntegration.Name = "groupIntegration";
			groupIntegration.RadioButtonMode = false;
			groupIntegration.Size = new System.Drawing.Size(172, 110);
			groupIntegration.TabIndex = 32;
			groupIntegration.TabStop = false;
			groupIntegration.Tag = "LB_INTEGRATION";
			groupIntegration.Text = "Integration";
			groupIntegration.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
			// 
			// checkMicroSesame
			// 
			checkMicroSesame.Alignment = 0;
			checkMicroSesame.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			checkMicroSesame.CheckBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMicroSesame.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			checkMicroSesame.Highlighted = false;
			checkMicroSesame.Location = new System.Drawing.Point(28, 33);
			checkMicroSesame.Margin = new System.Windows.Forms.Padding(4);
			checkMicroSesame.MaximumSize = new System.Drawing.Size(9999, 22);
			checkMicroSesame.MinimumSize = new System.Drawing.Size(11, 22);
			checkMicroSesame.Name = "checkMicroSesame";
			checkMicroSesame.RadioButtonMode = false;
			checkMicroSesame.Size = new System.Drawing.Size(131, 22);
			checkMicroSesame.TabIndex = 33;
			checkMicroSesame.Tag = "";
			checkMicroSesame.Text = "MICRO-SESAME";
			checkMicroSesame.CheckedChanged += checkMicroSesame_CheckedChanged;
			// 
			// tbPortMicroSesame
			// 
			tbPortMicroSesame.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			tbPortMicroSesame.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			tbPortMicroSesame.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			tbPortMicroSesame.LabelModeBackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			tbPortMicroSesame.Location = new System.Drawing.Point(90, 61);
			tbPortMicroSesame.Margin = new System.Windows.Forms.Padding(6);
			tbPortMicroSesame.MaximumSize = new System.Drawing.Size(1000, 24);
			tbPortMicroSesame.MaxLength = 254;
			tbPortMicroSesame.MinimumSize = new System.Drawing.Size(10, 24);
			tbPortMicroSesame.Name = "tbPortMicroSesame";
			tbPortMicroSesame.Padding = new System.Windows.Forms.Padding(6);
			tbPortMicroSesame.PasswordChar = '\0';
			tbPortMicroSesame.ReadOnly = false;
			tbPortMicroSesame.Size = new System.Drawing.Size(69, 24);
			tbPortMicroSesame.TabIndex = 32;
			tbPortMicroSesame.Text = "2000";
			tbPortMicroSesame.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
			// 
			// lbPortMicroSesame
			// 
			lbPortMicroSesame.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			lbPortMicroSesame.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			lbPortMicroSesame.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			lbPortMicroSesame.ForeColor = System.Drawing.Color.White;
			lbPortMicroSesame.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			lbPortMicroSesame.Highlighted = false;
			lbPortMicroSesame.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			lbPortMicroSesame.HotTracked = false;
			lbPortMicroSesame.Location = new System.Drawing.Point(25, 64);
			lbPortMicroSesame.Margin = new System.Windows.Forms.Padding(4);
			lbPortMicroSesame.Name = "lbPortMicroSesame";
			lbPortMicroSesame.Size = new System.Drawing.Size(48, 22);
			lbPortMicroSesame.TabIndex = 30;
			lbPortMicroSesame.Tag = "";
			lbPortMicroSesame.Text = "Port:";
			// 
			// LocalSetupDlg
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			Controls.Add(groupIntegration);
			Controls.Add(groupLanguage);
			Controls.Add(groupMultiMonitor);
			Controls.Add(groupProtection);
			Controls.Add(groupImportExport);
			Controls.Add(groupPassword);
			Controls.Add(panelTop2);
			Controls.Add(panelTop);
			Controls.Add(groupServer);
			Controls.Add(BtnAccept);
			Controls.Add(BtnCancel);
			Controls.Add(groupDisplay);
			Controls.Add(groupAbout);
			Controls.Add(groupGroup);
			Font = new System.Drawing.Font("Segoe UI", 9.75F);
			Name = "LocalSetupDlg";
			Size = new System.Drawing.Size(1608, 714);
			Load += LocalSetupDlg_Load;
			panelTop.ResumeLayout(false);
			panelTop2.ResumeLayout(false);
			groupServer.ResumeLayout(false);
			groupServer.PerformLayout();
			groupDisplay.ResumeLayout(false);
			groupDisplay.PerformLayout();
			groupAbout.ResumeLayout(false);
			groupAbout.PerformLayout();
			groupGroup.ResumeLayout(false);
			groupGroup.PerformLayout();
			groupPassword.ResumeLayout(false);
			groupPassword.PerformLayout();
			groupImportExport.ResumeLayout(false);
			groupImportExport.PerformLayout();
			groupProtection.ResumeLayout(false);
			groupProtection.PerformLayout();
			groupMultiMonitor.ResumeLayout(false);
			groupMultiMonitor.PerformLayout();
			groupLanguage.ResumeLayout(false);
			groupLanguage.PerformLayout();
			groupIntegration.ResumeLayout(false);
			groupIntegration.PerformLayout();
			ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Panel panelTop2;
		private GalraRo.VstButtonV04 BtnProtection;
		private GalraRo.VstButtonV04 BtnServers;
		private GalraRo.VstButtonV04 BtnGroups;
		private GalraRo.VstButtonV04 BtnDisplay;
		private GalraRo.VstButtonV04 BtnAbout;
		private GalraRo.VstLabelV02 lbLocalModeDesc;
		private GalraRo.VstGroupBoxV01 groupServer;
		private GalraRo.ConfigurableList ListServers;
		private GalraRo.VstButtonV04 BtnAccept;
		private GalraRo.VstButtonV04 BtnCancel;
		private GalraRo.VstGroupBoxV01 groupDisplay;
		private GalraRo.VstCheckBoxV01 checkLaunchFullScreen;
		private GalraRo.VstCheckBoxV01 checkMotionBoxes;
		private GalraRo.VstCheckBoxV01 checkShowVideo;
		private GalraRo.VstCheckBoxV01 checkAlwaysOnTop;
		private GalraRo.VstCheckBoxV01 checkAllowMultipleHdStreams;
		private GalraRo.VstCheckBoxV01 checkCameraRepositioning;
		private GalraRo.VstCheckBoxV01 checkHideHybridMode;
		private GalraRo.VstCheckBoxV01 checkMonitor9;
		private GalraRo.VstCheckBoxV01 checkMonitor8;
		private GalraRo.VstCheckBoxV01 checkMonitor7;
		private GalraRo.VstCheckBoxV01 checkMonitor6;
		private GalraRo.VstCheckBoxV01 checkMonitor4;
		private GalraRo.VstCheckBoxV01 checkMonitor2;
		private GalraRo.VstCheckBoxV01 checkMonitor5;
		private GalraRo.VstCheckBoxV01 checkMonitor3;
		private GalraRo.VstCheckBoxV01 checkMonitor1;
		private GalraRo.VstGroupBoxV01 groupAbout;
		private GalraRo.VstLabelV02 lbCopyright;
		private GalraRo.VstLabelV02 lbVersionNumber;
		private GalraRo.VstLabelV02 lbVersion;
		private GalraRo.VstLabelV02 lbAppTitle;
		private GalraRo.VstGroupBoxV01 groupGroup;
		private GalraRo.ConfigurableList ListGroups;
		private GalraRo.VstGroupBoxV01 groupPassword;
		private GalraRo.VstTextBoxV01 tbConfirmPassword;
		private GalraRo.VstTextBoxV01 tbPassword;
		private GalraRo.VstLabelV02 lbConfirmPassword;
		private GalraRo.VstLabelV02 lbPassword;
		private GalraRo.VstLabelV02 lbPasswordDesc;
		private GalraRo.VstButtonV04 BtnExport;
		private GalraRo.VstButtonV04 BtnImport;
		private GalraRo.VstLabelV02 lbExportDesc;
		private GalraRo.VstLabelV02 lbImportDesc;
		private GalraRo.VstCheckBoxV01 checkMouseWheel;
		private GalraRo.VstCheckBoxV01 checkPasswordToQuit;
		private GalraRo.VstGroupBoxV01 groupImportExport;
		private GalraRo.VstGroupBoxV01 groupProtection;
		private GalraRo.VstGroupBoxV01 groupMultiMonitor;
		private GalraRo.VstComboBoxV03 cbSpotMonitor;
		private GalraRo.VstLabelV02 lbSpotMonitor;
		private GalraRo.VstGroupBoxV01 groupLanguage;
		private GalraRo.VstComboBoxV03 cbLanguage;
		private GalraRo.VstGroupBoxV01 groupIntegration;
		private GalraRo.VstCheckBoxV01 checkMicroSesame;
		private GalraRo.VstTextBoxV01 tbPortMicroSesame;
		private GalraRo.VstLabelV02 lbPortMicroSesame;
	}
}
