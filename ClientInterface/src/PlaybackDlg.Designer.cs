/*
 * Designer layout of PlaybackDlg: bars, right panel tabs, video, screenshot and preview windows.
 */
namespace ClientInterface
{
    partial class PlaybackDlg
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

        /// <summary>
        /// The bars and the right panel are docked; the video, screenshot and preview windows are
        /// placed by LayoutMainArea in the space left between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTop = new System.Windows.Forms.Panel();
            this.cameraSelector1 = new GalraRo.CameraSelector();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.splitButtons1 = new GalraRo.SplitButtons();
            this.playerButtons1 = new GalraRo.PlayerButtons();
            this.BtnPreview = new GalraRo.VstButtonV04();
            this.BtnClose = new GalraRo.VstButtonV04();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panelTabs = new System.Windows.Forms.Panel();
            this.BtnLogTab = new GalraRo.VstButtonV04();
            this.BtnExportTab = new GalraRo.VstButtonV04();
            this.panelLog = new System.Windows.Forms.Panel();
            this.lbGoTo = new GalraRo.VstLabelV02(this.components);
            this.DTPickDate = new GalraRo.VstDateTimePickerV01();
            this.DTPickTime = new GalraRo.VstDateTimePickerV01();
            this.BtnGo = new GalraRo.VstButtonV04();
            this.checkFilterEvent = new GalraRo.VstCheckBoxV01();
            this.checkFilterAccess = new GalraRo.VstCheckBoxV01();
            this.checkFilterGlobal = new GalraRo.VstCheckBoxV01();
            this.checkFilterRelay = new GalraRo.VstCheckBoxV01();
            this.BtnRefresh = new GalraRo.VstButtonV04();
            this.BtnPrint = new GalraRo.VstButtonV04();
            this.eventLogWnd1 = new ClientInterface.EventLogWnd();
            this.panelExport = new System.Windows.Forms.Panel();
            this.playbackPanelExport1 = new ClientInterface.PlaybackPanelExport();
            this.checkShowTimestamp = new GalraRo.VstCheckBoxV01();
            this.checkShowDetectionBoxes = new GalraRo.VstCheckBoxV01();
            this.videoSplitWnd1 = new GalraRo.VideoSplitWnd();
            this.screenshotWnd = new GalraRo.VideoWnd();
            this.previewWnd1 = new ClientInterface.PreviewWnd();
            this.timerPreview = new System.Windows.Forms.Timer(this.components);
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.panelTabs.SuspendLayout();
            this.panelLog.SuspendLayout();
            this.panelExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.cameraSelector1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(934, 40);
            this.panelTop.TabIndex = 0;
            // 
            // cameraSelector1
            // 
            this.cameraSelector1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cameraSelector1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.cameraSelector1.Location = new System.Drawing.Point(3, 2);
            this.cameraSelector1.Name = "cameraSelector1";
            this.cameraSelector1.Size = new System.Drawing.Size(928, 36);
            this.cameraSelector1.TabIndex = 0;
            this.cameraSelector1.ButtonCamera += new GalraRo.CameraSelector.ButtonCameraHandler(this.cameraSelector1_ButtonCamera);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.splitButtons1);
            this.panelBottom.Controls.Add(this.playerButtons1);
            this.panelBottom.Controls.Add(this.BtnPreview);
            this.panelBottom.Controls.Add(this.BtnClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 655);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(934, 48);
            this.panelBottom.TabIndex = 1;
            // 
            // splitButtons1
            // 
            this.splitButtons1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.splitButtons1.ButtonMultiVisible = false;
            this.splitButtons1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitButtons1.Location = new System.Drawing.Point(3, 2);
            this.splitButtons1.Name = "splitButtons1";
            this.splitButtons1.Size = new System.Drawing.Size(94, 43);
            this.splitButtons1.TabIndex = 0;
            this.splitButtons1.SplitChanged += new GalraRo.SplitButtons.SplitChangedHandler(this.splitButtons1_SplitChanged);
            // 
            // playerButtons1
            // 
            this.playerButtons1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.playerButtons1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playerButtons1.Location = new System.Drawing.Point(150, 2);
            this.playerButtons1.Name = "playerButtons1";
            this.playerButtons1.Size = new System.Drawing.Size(294, 43);
            this.playerButtons1.TabIndex = 1;
            this.playerButtons1.PlayerButton += new GalraRo.PlayerButtons.PlayerButtonHandler(this.playerButtons1_PlayerButton);
            // 
            // BtnPreview
            // 
            this.BtnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnPreview.Location = new System.Drawing.Point(745, 5);
            this.BtnPreview.Name = "BtnPreview";
            this.BtnPreview.PushMode = true;
            this.BtnPreview.Unpushable = true;
            this.BtnPreview.Size = new System.Drawing.Size(90, 38);
            this.BtnPreview.TabIndex = 2;
            this.BtnPreview.Tag = "BTN_PREVIEW";
            this.BtnPreview.Text = "Preview";
            this.BtnPreview.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnPreview_ButtonClick);
            // 
            // BtnClose
            // 
            this.BtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnClose.Location = new System.Drawing.Point(841, 5);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(90, 38);
            this.BtnClose.TabIndex = 3;
            this.BtnClose.Tag = "BTN_CLOSE";
            this.BtnClose.Text = "Close";
            this.BtnClose.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnClose_ButtonClick);
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.panelLog);
            this.panelRight.Controls.Add(this.panelExport);
            this.panelRight.Controls.Add(this.panelTabs);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(594, 40);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(340, 615);
            this.panelRight.TabIndex = 2;
            // 
            // panelTabs
            // 
            this.panelTabs.Controls.Add(this.BtnLogTab);
            this.panelTabs.Controls.Add(this.BtnExportTab);
            this.panelTabs.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabs.Location = new System.Drawing.Point(0, 0);
            this.panelTabs.Name = "panelTabs";
            this.panelTabs.Size = new System.Drawing.Size(340, 44);
            this.panelTabs.TabIndex = 0;
            // 
            // BtnLogTab
            // 
            this.BtnLogTab.Location = new System.Drawing.Point(3, 3);
            this.BtnLogTab.Name = "BtnLogTab";
            this.BtnLogTab.Pushed = true;
            this.BtnLogTab.PushMode = true;
            this.BtnLogTab.Size = new System.Drawing.Size(110, 38);
            this.BtnLogTab.TabIndex = 0;
            this.BtnLogTab.Tag = "BTN_EVENT_LOG";
            this.BtnLogTab.Text = "Event Log";
            this.BtnLogTab.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnLogTab_ButtonClick);
            // 
            // BtnExportTab
            // 
            this.BtnExportTab.Location = new System.Drawing.Point(119, 3);
            this.BtnExportTab.Name = "BtnExportTab";
            this.BtnExportTab.PushMode = true;
            this.BtnExportTab.Size = new System.Drawing.Size(110, 38);
            this.BtnExportTab.TabIndex = 1;
            this.BtnExportTab.Tag = "BTN_EXPORT";
            this.BtnExportTab.Text = "Export";
            this.BtnExportTab.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnExportTab_ButtonClick);
            // 
            // panelLog
            // 
            this.panelLog.Controls.Add(this.eventLogWnd1);
            this.panelLog.Controls.Add(this.lbGoTo);
            this.panelLog.Controls.Add(this.DTPickDate);
            this.panelLog.Controls.Add(this.DTPickTime);
            this.panelLog.Controls.Add(this.BtnGo);
            this.panelLog.Controls.Add(this.checkFilterEvent);
            this.panelLog.Controls.Add(this.checkFilterAccess);
            this.panelLog.Controls.Add(this.checkFilterGlobal);
            this.panelLog.Controls.Add(this.checkFilterRelay);
            this.panelLog.Controls.Add(this.BtnRefresh);
            this.panelLog.Controls.Add(this.BtnPrint);
            this.panelLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLog.Location = new System.Drawing.Point(0, 44);
            this.panelLog.Name = "panelLog";
            this.panelLog.Size = new System.Drawing.Size(340, 571);
            this.panelLog.TabIndex = 1;
            // 
            // lbGoTo
            // 
            this.lbGoTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbGoTo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbGoTo.ForeColor = System.Drawing.Color.White;
            this.lbGoTo.Location = new System.Drawing.Point(3, 6);
            this.lbGoTo.Name = "lbGoTo";
            this.lbGoTo.Size = new System.Drawing.Size(200, 19);
            this.lbGoTo.TabIndex = 0;
            this.lbGoTo.Tag = "LB_GO_TO";
            this.lbGoTo.Text = "Go to date and time:";
            // 
            // DTPickDate
            // 
            this.DTPickDate.Location = new System.Drawing.Point(3, 30);
            this.DTPickDate.Name = "DTPickDate";
            this.DTPickDate.Size = new System.Drawing.Size(110, 24);
            this.DTPickDate.TabIndex = 1;
            // 
            // DTPickTime
            // 
            this.DTPickTime.Location = new System.Drawing.Point(119, 30);
            this.DTPickTime.Name = "DTPickTime";
            this.DTPickTime.Size = new System.Drawing.Size(100, 24);
            this.DTPickTime.TabIndex = 2;
            this.DTPickTime.TimeMode = true;
            this.DTPickTime.Value = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            // 
            // BtnGo
            // 
            this.BtnGo.Location = new System.Drawing.Point(227, 23);
            this.BtnGo.Name = "BtnGo";
            this.BtnGo.Size = new System.Drawing.Size(76, 36);
            this.BtnGo.TabIndex = 3;
            this.BtnGo.Tag = "BTN_GO";
            this.BtnGo.Text = "Go";
            this.BtnGo.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnGo_ButtonClick);
            // 
            // checkFilterEvent
            // 
            this.checkFilterEvent.Checked = true;
            this.checkFilterEvent.Location = new System.Drawing.Point(3, 66);
            this.checkFilterEvent.Name = "checkFilterEvent";
            this.checkFilterEvent.Size = new System.Drawing.Size(160, 22);
            this.checkFilterEvent.TabIndex = 4;
            this.checkFilterEvent.Tag = "LB_CAT_EVENT";
            this.checkFilterEvent.Text = "Events";
            this.checkFilterEvent.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.checkFilterEvent_CheckedChanged);
            // 
            // checkFilterAccess
            // 
            this.checkFilterAccess.Checked = true;
            this.checkFilterAccess.Location = new System.Drawing.Point(169, 66);
            this.checkFilterAccess.Name = "checkFilterAccess";
            this.checkFilterAccess.Size = new System.Drawing.Size(160, 22);
            this.checkFilterAccess.TabIndex = 5;
            this.checkFilterAccess.Tag = "LB_CAT_ACCESS";
            this.checkFilterAccess.Text = "Access";
            this.checkFilterAccess.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.checkFilterAccess_CheckedChanged);
            // 
            // checkFilterGlobal
            // 
            this.checkFilterGlobal.Checked = true;
            this.checkFilterGlobal.Location = new System.Drawing.Point(3, 92);
            this.checkFilterGlobal.Name = "checkFilterGlobal";
            this.checkFilterGlobal.Size = new System.Drawing.Size(160, 22);
            this.checkFilterGlobal.TabIndex = 6;
            this.checkFilterGlobal.Tag = "LB_CAT_GLOBAL";
            this.checkFilterGlobal.Text = "Global";
            this.checkFilterGlobal.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.checkFilterGlobal_CheckedChanged);
            // 
            // checkFilterRelay
            // 
            this.checkFilterRelay.Checked = true;
            this.checkFilterRelay.Location = new System.Drawing.Point(169, 92);
            this.checkFilterRelay.Name = "checkFilterRelay";
            this.checkFilterRelay.Size = new System.Drawing.Size(160, 22);
            this.checkFilterRelay.TabIndex = 7;
            this.checkFilterRelay.Tag = "LB_CAT_RELAY";
            this.checkFilterRelay.Text = "Relays";
            this.checkFilterRelay.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.checkFilterRelay_CheckedChanged);
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Location = new System.Drawing.Point(3, 120);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(90, 36);
            this.BtnRefresh.TabIndex = 8;
            this.BtnRefresh.Tag = "BTN_REFRESH";
            this.BtnRefresh.Text = "Refresh";
            this.BtnRefresh.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnRefresh_ButtonClick);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(99, 120);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(90, 36);
            this.BtnPrint.TabIndex = 9;
            this.BtnPrint.Tag = "BTN_PRINT";
            this.BtnPrint.Text = "Print";
            this.BtnPrint.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnPrint_ButtonClick);
            // 
            // eventLogWnd1
            // 
            this.eventLogWnd1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.eventLogWnd1.Location = new System.Drawing.Point(0, 162);
            this.eventLogWnd1.Name = "eventLogWnd1";
            this.eventLogWnd1.Size = new System.Drawing.Size(340, 409);
            this.eventLogWnd1.TabIndex = 10;
            this.eventLogWnd1.EventSelected += new GarneNix.SimpleEventHandler(this.eventLogWnd1_EventSelected);
            this.eventLogWnd1.CameraSwitchFromLog += new GarneNix.SimpleEventHandler(this.eventLogWnd1_CameraSwitchFromLog);
            // 
            // panelExport
            // 
            this.panelExport.Controls.Add(this.playbackPanelExport1);
            this.panelExport.Controls.Add(this.checkShowTimestamp);
            this.panelExport.Controls.Add(this.checkShowDetectionBoxes);
            this.panelExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExport.Location = new System.Drawing.Point(0, 44);
            this.panelExport.Name = "panelExport";
            this.panelExport.Size = new System.Drawing.Size(340, 571);
            this.panelExport.TabIndex = 2;
            this.panelExport.Visible = false;
            // 
            // playbackPanelExport1
            // 
            this.playbackPanelExport1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.playbackPanelExport1.EmbeddedMode = true;
            this.playbackPanelExport1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playbackPanelExport1.Location = new System.Drawing.Point(3, 3);
            this.playbackPanelExport1.Name = "playbackPanelExport1";
            this.playbackPanelExport1.Size = new System.Drawing.Size(334, 425);
            this.playbackPanelExport1.TabIndex = 0;
            this.playbackPanelExport1.ButtonExportVideo += new System.EventHandler(this.playbackPanelExport1_ButtonExportVideo);
            this.playbackPanelExport1.ButtonExportImage += new System.EventHandler(this.playbackPanelExport1_ButtonExportImage);
            this.playbackPanelExport1.ButtonImageMove += new GarneNix.SimpleEventHandler(this.playbackPanelExport1_ButtonImageMove);
            this.playbackPanelExport1.ComboResolutionChanged += new GarneNix.SimpleEventHandler(this.playbackPanelExport1_ComboResolutionChanged);
            this.playbackPanelExport1.SliderQualityChanged += new GarneNix.SimpleEventHandler(this.playbackPanelExport1_SliderQualityChanged);
            this.playbackPanelExport1.ExportTypeChanged += new System.EventHandler(this.playbackPanelExport1_ExportTypeChanged);
            // 
            // checkShowTimestamp
            // 
            this.checkShowTimestamp.Location = new System.Drawing.Point(3, 434);
            this.checkShowTimestamp.Name = "checkShowTimestamp";
            this.checkShowTimestamp.Size = new System.Drawing.Size(250, 22);
            this.checkShowTimestamp.TabIndex = 1;
            this.checkShowTimestamp.Tag = "LB_SHOW_TIMESTAMP";
            this.checkShowTimestamp.Text = "Show timestamp";
            this.checkShowTimestamp.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.checkShowTimestamp_CheckedChanged);
            // 
            // checkShowDetectionBoxes
            // 
            this.checkShowDetectionBoxes.Location = new System.Drawing.Point(3, 460);
            this.checkShowDetectionBoxes.Name = "checkShowDetectionBoxes";
            this.checkShowDetectionBoxes.Size = new System.Drawing.Size(250, 22);
            this.checkShowDetectionBoxes.TabIndex = 2;
            this.checkShowDetectionBoxes.Tag = "LB_SHOW_DETECTION_BOXES";
            this.checkShowDetectionBoxes.Text = "Show detection boxes";
            this.checkShowDetectionBoxes.Visible = false;
            this.checkShowDetectionBoxes.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.checkShowDetectionBoxes_CheckedChanged);
            // 
            // videoSplitWnd1
            // 
            this.videoSplitWnd1.Location = new System.Drawing.Point(0, 40);
            this.videoSplitWnd1.Name = "videoSplitWnd1";
            this.videoSplitWnd1.Size = new System.Drawing.Size(594, 615);
            this.videoSplitWnd1.TabIndex = 3;
            this.videoSplitWnd1.CameraClickEvent += new GalraRo.VideoSplitWnd.CameraClickHandler(this.videoSplitWnd1_CameraClickEvent);
            this.videoSplitWnd1.CameraDoubleClickEvent += new GalraRo.VideoSplitWnd.CameraDoubleClickHandler(this.videoSplitWnd1_CameraDoubleClickEvent);
            // 
            // screenshotWnd
            // 
            this.screenshotWnd.Location = new System.Drawing.Point(0, 40);
            this.screenshotWnd.Name = "screenshotWnd";
            this.screenshotWnd.Size = new System.Drawing.Size(594, 615);
            this.screenshotWnd.TabIndex = 4;
            this.screenshotWnd.Visible = false;
            this.screenshotWnd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.screenshotWnd_MouseDown);
            this.screenshotWnd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.screenshotWnd_MouseUp);
            this.screenshotWnd.SelectionRectBegin += new GarneNix.SimpleEventHandler(this.screenshotWnd_SelectionRectBegin);
            this.screenshotWnd.SelectionRectDone += new GarneNix.PositionEventHandler(this.screenshotWnd_SelectionRectDone);
            this.screenshotWnd.VideoWndRightClick += new GarneNix.PositionEventHandler(this.screenshotWnd_VideoWndRightClick);
            // 
            // previewWnd1
            // 
            this.previewWnd1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.previewWnd1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.previewWnd1.Location = new System.Drawing.Point(0, 286);
            this.previewWnd1.Name = "previewWnd1";
            this.previewWnd1.Size = new System.Drawing.Size(594, 369);
            this.previewWnd1.TabIndex = 5;
            this.previewWnd1.Visible = false;
            this.previewWnd1.HourCellClick += new GarneNix.SimpleEventHandler(this.previewWnd1_HourCellClick);
            this.previewWnd1.MinuteCellClick += new GarneNix.SimpleEventHandler(this.previewWnd1_MinuteCellClick);
            this.previewWnd1.MinuteCellDblClick += new GarneNix.SimpleEventHandler(this.previewWnd1_MinuteCellDblClick);
            // 
            // timerPreview
            // 
            this.timerPreview.Interval = 100;
            this.timerPreview.Tick += new System.EventHandler(this.timerPreview_Tick);
            // 
            // PlaybackDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Controls.Add(this.videoSplitWnd1);
            this.Controls.Add(this.screenshotWnd);
            this.Controls.Add(this.previewWnd1);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelBottom);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PlaybackDlg";
            this.Size = new System.Drawing.Size(934, 703);
            this.Load += new System.EventHandler(this.PlaybackDlg_Load);
            this.Resize += new System.EventHandler(this.PlaybackDlg_Resize);
            this.panelTop.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.panelTabs.ResumeLayout(false);
            this.panelLog.ResumeLayout(false);
            this.panelExport.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private GalraRo.CameraSelector cameraSelector1;
        private System.Windows.Forms.Panel panelBottom;
        private GalraRo.SplitButtons splitButtons1;
        private GalraRo.PlayerButtons playerButtons1;
        private GalraRo.VstButtonV04 BtnPreview;
        private GalraRo.VstButtonV04 BtnClose;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelTabs;
        private GalraRo.VstButtonV04 BtnLogTab;
        private GalraRo.VstButtonV04 BtnExportTab;
        private System.Windows.Forms.Panel panelLog;
        private GalraRo.VstLabelV02 lbGoTo;
        private GalraRo.VstDateTimePickerV01 DTPickDate;
        private GalraRo.VstDateTimePickerV01 DTPickTime;
        private GalraRo.VstButtonV04 BtnGo;
        private GalraRo.VstCheckBoxV01 checkFilterEvent;
        private GalraRo.VstCheckBoxV01 checkFilterAccess;
        private GalraRo.VstCheckBoxV01 checkFilterGlobal;
        private GalraRo.VstCheckBoxV01 checkFilterRelay;
        private GalraRo.VstButtonV04 BtnRefresh;
        private GalraRo.VstButtonV04 BtnPrint;
        private ClientInterface.EventLogWnd eventLogWnd1;
        private System.Windows.Forms.Panel panelExport;
        private ClientInterface.PlaybackPanelExport playbackPanelExport1;
        private GalraRo.VstCheckBoxV01 checkShowTimestamp;
        private GalraRo.VstCheckBoxV01 checkShowDetectionBoxes;
        private GalraRo.VideoSplitWnd videoSplitWnd1;
        /// <summary>
        /// Window the host paints the export screenshot into.
        /// </summary>
        private GalraRo.VideoWnd screenshotWnd;
        private ClientInterface.PreviewWnd previewWnd1;
        private System.Windows.Forms.Timer timerPreview;
    }
}
