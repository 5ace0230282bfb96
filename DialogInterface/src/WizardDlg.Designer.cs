using System;
using BriveVan;

namespace DialogInterface
{
    partial class WizardDlg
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardDlg));
            this.panelVideo = new System.Windows.Forms.Panel();
            this.BtnPtz = new GalraRo.VstButtonV04();
            this.BtnBullseye = new GalraRo.VstButtonV04();
            this.ptzControl1 = new GalraRo.PtzControl();
            this.videoWndDecoration1 = new GalraRo.VideoWndDecoration();
            this.videoWnd = new GalraRo.VideoTitleWnd();
            this.panelStep1 = new System.Windows.Forms.Panel();
            this.lbLocationDesc = new GalraRo.VstLabelV02(this.components);
            this.lbWelcomeTitle = new System.Windows.Forms.Label();
            this.lbWelcomeDesc = new System.Windows.Forms.Label();
            this.lbWelcomeIntro = new System.Windows.Forms.Label();
            this.BtnFinish = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.BtnBack = new GalraRo.VstButtonV04();
            this.BtnNext = new GalraRo.VstButtonV04();
            this.panelStep7 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panelNavigation = new System.Windows.Forms.Panel();
            this.SeparatorLine = new System.Windows.Forms.GroupBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelVideoWnd = new System.Windows.Forms.Panel();
            this.panelStep6 = new WizardPanelRecord();
            this.panelStep5 = new WizardPanelHomePos();
            this.panelStep2 = new WizardPanelCamCount();
            this.panelStep3 = new WizardPanelCamera();
            this.geolocation1 = new Geolocation();
            this.panelVideo.SuspendLayout();
            this.panelStep1.SuspendLayout();
            this.panelStep7.SuspendLayout();
            this.panelNavigation.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelVideoWnd.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelVideo
            // 
            this.panelVideo.Controls.Add(this.panelVideoWnd);
            this.panelVideo.Controls.Add(this.BtnPtz);
            this.panelVideo.Controls.Add(this.BtnBullseye);
            this.panelVideo.Controls.Add(this.ptzControl1);
            this.panelVideo.Controls.Add(this.videoWndDecoration1);
            this.panelVideo.Location = new System.Drawing.Point(737, 116);
            this.panelVideo.Name = "panelVideo";
            this.panelVideo.Size = new System.Drawing.Size(531, 307);
            this.panelVideo.TabIndex = 6;
            // 
            // BtnPtz
            // 
            this.BtnPtz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnPtz.CustomInt1 = 0;
            this.BtnPtz.CustomInt2 = 0;
            this.BtnPtz.CustomInt3 = 0;
            this.BtnPtz.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPtz.FontUseCustom = false;
            this.BtnPtz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnPtz.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnPtz.Icon")));
            this.BtnPtz.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnPtz.IconDisabled")));
            this.BtnPtz.Location = new System.Drawing.Point(451, 5);
            this.BtnPtz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPtz.Name = "BtnPtz";
            this.BtnPtz.PushMode = true;
            this.BtnPtz.Size = new System.Drawing.Size(44, 38);
            this.BtnPtz.TabIndex = 1;
            this.BtnPtz.Text = "Log";
            this.BtnPtz.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnPtz.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnPtz_ButtonClick);
            // 
            // BtnBullseye
            // 
            this.BtnBullseye.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnBullseye.CustomInt1 = 0;
            this.BtnBullseye.CustomInt2 = 0;
            this.BtnBullseye.CustomInt3 = 0;
            this.BtnBullseye.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnBullseye.FontUseCustom = false;
            this.BtnBullseye.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnBullseye.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnBullseye.Icon")));
            this.BtnBullseye.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnBullseye.IconDisabled")));
            this.BtnBullseye.Location = new System.Drawing.Point(405, 5);
            this.BtnBullseye.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnBullseye.Name = "BtnBullseye";
            this.BtnBullseye.PushMode = true;
            this.BtnBullseye.Size = new System.Drawing.Size(44, 38);
            this.BtnBullseye.TabIndex = 0;
            this.BtnBullseye.Text = "Log";
            this.BtnBullseye.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnBullseye.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnBullseye_ButtonClick);
            // 
            // ptzControl1
            // 
            this.ptzControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.ptzControl1.BullseyeMode = true;
            this.ptzControl1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptzControl1.Location = new System.Drawing.Point(388, 47);
            this.ptzControl1.Name = "ptzControl1";
            this.ptzControl1.Size = new System.Drawing.Size(137, 232);
            this.ptzControl1.TabIndex = 2;
            this.ptzControl1.ZoomLevel = 50;
            this.ptzControl1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzAbsolutePositionning);
            this.ptzControl1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.ptzControl1_ZoomSliderChanged);
            this.ptzControl1.PtzStart += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzStart);
            this.ptzControl1.PtzStop += new System.EventHandler(this.ptzControl1_PtzStop);
            // 
            // videoWndDecoration1
            // 
            this.videoWndDecoration1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoWndDecoration1.Location = new System.Drawing.Point(0, 0);
            this.videoWndDecoration1.Name = "videoWndDecoration1";
            this.videoWndDecoration1.Size = new System.Drawing.Size(386, 305);
            this.videoWndDecoration1.TabIndex = 50;
            this.videoWndDecoration1.TabStop = false;
            this.videoWndDecoration1.ThicknessStyle = 1;
            // 
            // videoWnd
            // 
            this.videoWnd.ActionIconVisible = false;
            this.videoWnd.BackColor = System.Drawing.Color.Silver;
            this.videoWnd.CameraName = "Camera";
            this.videoWnd.CameraType = 1;
            this.videoWnd.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoWnd.IconToolTip = "";
            this.videoWnd.LabelLiveVisible = false;
            this.videoWnd.LabelTime = "";
            this.videoWnd.LabelTimeVisible = false;
            this.videoWnd.Location = new System.Drawing.Point(15, 3);
            this.videoWnd.MousePtzMode = 1;
            this.videoWnd.Name = "videoWnd";
            this.videoWnd.PlaybackIconNo = 0;
            this.videoWnd.PlaybackIconVisible = false;
            this.videoWnd.SelectionRectMode = 1;
            this.videoWnd.ServerName = "";
            this.videoWnd.Size = new System.Drawing.Size(316, 259);
            this.videoWnd.Speed = "25X";
            this.videoWnd.SpeedVisible = false;
            this.videoWnd.TabIndex = 51;
            this.videoWnd.TabStop = false;
            this.videoWnd.WarningIconVisible = false;
            this.videoWnd.VideoWndRightClick += new GarneNix.PositionEventHandler(this.videoWnd_VideoWndRightClick);
            this.videoWnd.MousePtzBegin += new GarneNix.PositionEventHandler(this.videoWnd_MousePtzBegin);
            this.videoWnd.MousePtzMove += new GarneNix.PositionEventHandler(this.videoWnd_MousePtzMove);
            this.videoWnd.MousePtzDone += new GarneNix.PositionEventHandler(this.videoWnd_MousePtzDone);
            this.videoWnd.MousePtzWheel += new GarneNix.SimpleEventHandler(this.videoWnd_MousePtzWheel);
            this.videoWnd.SelectionRectBeginEvent += new GalraRo.VideoTitleWnd.SelectionRectBeginHandler(this.videoWnd_SelectionRectBeginEvent);
            this.videoWnd.SelectionRectDoneEvent += new GalraRo.VideoTitleWnd.SelectionRectDoneHandler(this.videoWnd_SelectionRectDoneEvent);
            // 
            // panelStep1
            // 
            this.panelStep1.Controls.Add(this.lbLocationDesc);
            this.panelStep1.Controls.Add(this.geolocation1);
            this.panelStep1.Controls.Add(this.lbWelcomeTitle);
            this.panelStep1.Controls.Add(this.lbWelcomeDesc);
            this.panelStep1.Controls.Add(this.lbWelcomeIntro);
            this.panelStep1.Location = new System.Drawing.Point(0, 0);
            this.panelStep1.Name = "panelStep1";
            this.panelStep1.Size = new System.Drawing.Size(709, 423);
            this.panelStep1.TabIndex = 0;
            // 
            // lbLocationDesc
            // 
            this.lbLocationDesc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbLocationDesc.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbLocationDesc.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLocationDesc.ForeColor = System.Drawing.Color.White;
            this.lbLocationDesc.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbLocationDesc.Highlighted = false;
            this.lbLocationDesc.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbLocationDesc.HotTracked = false;
            this.lbLocationDesc.Location = new System.Drawing.Point(34, 159);
            this.lbLocationDesc.Margin = new System.Windows.Forms.Padding(4);
            this.lbLocationDesc.Name = "lbLocationDesc";
            this.lbLocationDesc.Size = new System.Drawing.Size(372, 22);
            this.lbLocationDesc.TabIndex = 72;
            this.lbLocationDesc.Tag = "LB_SPECIFY_LOCATION";
            this.lbLocationDesc.Text = "Specify your closest location:";
            // 
            // lbWelcomeTitle
            // 
            this.lbWelcomeTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWelcomeTitle.ForeColor = System.Drawing.Color.White;
            this.lbWelcomeTitle.Location = new System.Drawing.Point(9, 14);
            this.lbWelcomeTitle.Name = "lbWelcomeTitle";
            this.lbWelcomeTitle.Size = new System.Drawing.Size(213, 20);
            this.lbWelcomeTitle.TabIndex = 70;
            this.lbWelcomeTitle.Tag = "LB_WELCOME_TITLE";
            this.lbWelcomeTitle.Text = "Welcome";
            // 
            // lbWelcomeDesc
            // 
            this.lbWelcomeDesc.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWelcomeDesc.ForeColor = System.Drawing.Color.White;
            this.lbWelcomeDesc.Location = new System.Drawing.Point(34, 91);
            this.lbWelcomeDesc.Name = "lbWelcomeDesc";
            this.lbWelcomeDesc.Size = new System.Drawing.Size(631, 57);
            this.lbWelcomeDesc.TabIndex = 69;
            this.lbWelcomeDesc.Tag = "LB_WELCOME_DESC";
            this.lbWelcomeDesc.Text = "This wizard will help you to perform the basic configuration of the tracking syst" +
    "em. It will guide you through the steps of configuring your PTZ and/or fixed cam" +
    "eras.";
            // 
            // lbWelcomeIntro
            // 
            this.lbWelcomeIntro.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWelcomeIntro.ForeColor = System.Drawing.Color.White;
            this.lbWelcomeIntro.Location = new System.Drawing.Point(34, 55);
            this.lbWelcomeIntro.Name = "lbWelcomeIntro";
            this.lbWelcomeIntro.Size = new System.Drawing.Size(631, 20);
            this.lbWelcomeIntro.TabIndex = 68;
            this.lbWelcomeIntro.Tag = "LB_WELCOME_INTRO";
            this.lbWelcomeIntro.Text = "Welcome to the setup wizard.";
            // 
            // BtnFinish
            // 
            this.BtnFinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnFinish.CustomInt1 = 0;
            this.BtnFinish.CustomInt2 = 0;
            this.BtnFinish.CustomInt3 = 0;
            this.BtnFinish.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnFinish.FontUseCustom = false;
            this.BtnFinish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnFinish.Location = new System.Drawing.Point(116, 17);
            this.BtnFinish.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnFinish.Name = "BtnFinish";
            this.BtnFinish.Size = new System.Drawing.Size(90, 38);
            this.BtnFinish.TabIndex = 2;
            this.BtnFinish.Tag = "BTN_FINISH";
            this.BtnFinish.Text = "Finish";
            this.BtnFinish.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnFinish.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnFinish_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnCancel.CustomInt1 = 0;
            this.BtnCancel.CustomInt2 = 0;
            this.BtnCancel.CustomInt3 = 0;
            this.BtnCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.FontUseCustom = false;
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCancel.Location = new System.Drawing.Point(203, 0);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // BtnBack
            // 
            this.BtnBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnBack.CustomInt1 = 0;
            this.BtnBack.CustomInt2 = 0;
            this.BtnBack.CustomInt3 = 0;
            this.BtnBack.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnBack.FontUseCustom = false;
            this.BtnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnBack.Location = new System.Drawing.Point(0, 0);
            this.BtnBack.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnBack.Name = "BtnBack";
            this.BtnBack.Size = new System.Drawing.Size(90, 38);
            this.BtnBack.TabIndex = 0;
            this.BtnBack.Tag = "BTN_BACK";
            this.BtnBack.Text = "< Back";
            this.BtnBack.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnBack.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnBack_ButtonClick);
            // 
            // BtnNext
            // 
            this.BtnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnNext.CustomInt1 = 0;
            this.BtnNext.CustomInt2 = 0;
            this.BtnNext.CustomInt3 = 0;
            this.BtnNext.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnNext.FontUseCustom = false;
            this.BtnNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnNext.Location = new System.Drawing.Point(95, 0);
            this.BtnNext.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(90, 38);
            this.BtnNext.TabIndex = 1;
            this.BtnNext.Tag = "BTN_NEXT";
            this.BtnNext.Text = "Next >";
            this.BtnNext.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnNext.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnNext_ButtonClick);
            // 
            // panelStep7
            // 
            this.panelStep7.Controls.Add(this.label5);
            this.panelStep7.Controls.Add(this.label4);
            this.panelStep7.Controls.Add(this.label1);
            this.panelStep7.Controls.Add(this.label2);
            this.panelStep7.Controls.Add(this.label3);
            this.panelStep7.Location = new System.Drawing.Point(699, 968);
            this.panelStep7.Name = "panelStep7";
            this.panelStep7.Size = new System.Drawing.Size(625, 254);
            this.panelStep7.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(34, 162);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(561, 39);
            this.label5.TabIndex = 72;
            this.label5.Tag = "LB_DONE_STEP2";
            this.label5.Text = "- Define bridges if you want a PTZ to track what is detected on a fixed camera.";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(34, 129);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(561, 39);
            this.label4.TabIndex = 71;
            this.label4.Tag = "LB_DONE_STEP1";
            this.label4.Text = "- Define masking zones to disable the tracking on some areas.";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(9, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(213, 20);
            this.label1.TabIndex = 70;
            this.label1.Tag = "LB_DONE_TITLE";
            this.label1.Text = "Done";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(34, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(631, 21);
            this.label2.TabIndex = 69;
            this.label2.Tag = "LB_DONE_DESC";
            this.label2.Text = "What\'s next?";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(34, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(561, 20);
            this.label3.TabIndex = 68;
            this.label3.Tag = "LB_DONE_INTRO";
            this.label3.Text = "The basic configuration is now completed.";
            // 
            // panelNavigation
            // 
            this.panelNavigation.Controls.Add(this.BtnFinish);
            this.panelNavigation.Controls.Add(this.BtnNext);
            this.panelNavigation.Controls.Add(this.BtnBack);
            this.panelNavigation.Controls.Add(this.BtnCancel);
            this.panelNavigation.Location = new System.Drawing.Point(3, 15);
            this.panelNavigation.Name = "panelNavigation";
            this.panelNavigation.Size = new System.Drawing.Size(299, 43);
            this.panelNavigation.TabIndex = 61;
            // 
            // SeparatorLine
            // 
            this.SeparatorLine.Location = new System.Drawing.Point(3, 3);
            this.SeparatorLine.Name = "SeparatorLine";
            this.SeparatorLine.Size = new System.Drawing.Size(200, 2);
            this.SeparatorLine.TabIndex = 57;
            this.SeparatorLine.TabStop = false;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.SeparatorLine);
            this.panelBottom.Controls.Add(this.panelNavigation);
            this.panelBottom.Location = new System.Drawing.Point(833, 467);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(327, 59);
            this.panelBottom.TabIndex = 7;
            // 
            // panelVideoWnd
            // 
            this.panelVideoWnd.BackColor = System.Drawing.Color.Silver;
            this.panelVideoWnd.Controls.Add(this.videoWnd);
            this.panelVideoWnd.Location = new System.Drawing.Point(19, 5);
            this.panelVideoWnd.Name = "panelVideoWnd";
            this.panelVideoWnd.Size = new System.Drawing.Size(426, 280);
            this.panelVideoWnd.TabIndex = 55;
            // 
            // panelStep6
            // 
            this.panelStep6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panelStep6.EmbeddedMode = true;
            this.panelStep6.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelStep6.Location = new System.Drawing.Point(687, 633);
            this.panelStep6.Name = "panelStep6";
            this.panelStep6.Size = new System.Drawing.Size(647, 329);
            this.panelStep6.TabIndex = 4;
            // 
            // panelStep5
            // 
            this.panelStep5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panelStep5.EmbeddedMode = true;
            this.panelStep5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelStep5.HomePosition = "Home Position";
            this.panelStep5.Location = new System.Drawing.Point(16, 728);
            this.panelStep5.Name = "panelStep5";
            this.panelStep5.Size = new System.Drawing.Size(946, 472);
            this.panelStep5.TabIndex = 3;
            this.panelStep5.ButtonCamera += new GarneNix.SimpleEventHandler(this.panelStep5_ButtonCamera);
            // 
            // panelStep2
            // 
            this.panelStep2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panelStep2.EmbeddedMode = true;
            this.panelStep2.FixedCount = 0;
            this.panelStep2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelStep2.Location = new System.Drawing.Point(0, 159);
            this.panelStep2.Name = "panelStep2";
            this.panelStep2.PtzCount = 0;
            this.panelStep2.Size = new System.Drawing.Size(595, 151);
            this.panelStep2.TabIndex = 1;
            // 
            // panelStep3
            // 
            this.panelStep3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panelStep3.BaudRate = 4;
            this.panelStep3.CamConnectionType = BriveVan.ECamConnectionType.Network;
            this.panelStep3.CameraID = 1;
            this.panelStep3.CameraName = "Camera";
            this.panelStep3.EmbeddedMode = true;
            this.panelStep3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelStep3.Location = new System.Drawing.Point(0, 328);
            this.panelStep3.Name = "panelStep3";
            this.panelStep3.NetworkAddress = "192.168.1.25";
            this.panelStep3.NetworkDataPort = 4000;
            this.panelStep3.NetworkPassword = "root";
            this.panelStep3.NetworkPort = 80;
            this.panelStep3.NetworkUsername = "root";
            this.panelStep3.Port = 0;
            this.panelStep3.PtzStep = false;
            this.panelStep3.RtspSubUrl = "127.0.0.1";
            this.panelStep3.RtspUrl = "127.0.0.1";
            this.panelStep3.RtspUseSubStream = false;
            this.panelStep3.Size = new System.Drawing.Size(946, 557);
            this.panelStep3.TabIndex = 2;
            this.panelStep3.CaptureTypeChanged += new System.EventHandler(this.panelStep3_CaptureTypeChanged);
            this.panelStep3.VideoSourceChanged += new GarneNix.SimpleEventHandler(this.panelStep3_VideoSourceChanged);
            this.panelStep3.CommSettingsChanged += new System.EventHandler(this.panelStep3_CommSettingsChanged);
            this.panelStep3.ButtonCamera += new GarneNix.SimpleEventHandler(this.panelStep3_ButtonCamera);
            this.panelStep3.ButtonConnectCamera += new System.EventHandler(this.panelStep3_ButtonConnectCamera);
            // 
            // geolocation1
            // 
            this.geolocation1.EmbeddedMode = true;
            this.geolocation1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.geolocation1.Location = new System.Drawing.Point(34, 184);
            this.geolocation1.Name = "geolocation1";
            this.geolocation1.Size = new System.Drawing.Size(371, 142);
            this.geolocation1.TabIndex = 71;
            this.geolocation1.WizardMode = true;
            // 
            // WizardDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelStep7);
            this.Controls.Add(this.panelStep6);
            this.Controls.Add(this.panelVideo);
            this.Controls.Add(this.panelStep5);
            this.Controls.Add(this.panelStep2);
            this.Controls.Add(this.panelStep3);
            this.Controls.Add(this.panelStep1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "WizardDlg";
            this.Size = new System.Drawing.Size(1337, 1242);
            this.Load += new System.EventHandler(this.WizardDlg_Load);
            this.Resize += new System.EventHandler(this.WizardDlg_Resize);
            this.panelVideo.ResumeLayout(false);
            this.panelStep1.ResumeLayout(false);
            this.panelStep7.ResumeLayout(false);
            this.panelNavigation.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelVideoWnd.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelVideo;
        private GalraRo.VstButtonV04 BtnPtz;
        private GalraRo.VstButtonV04 BtnBullseye;
        private GalraRo.PtzControl ptzControl1;
        private GalraRo.VideoTitleWnd videoWnd;
        private GalraRo.VideoWndDecoration videoWndDecoration1;
        private System.Windows.Forms.Panel panelStep1;
        private System.Windows.Forms.Label lbWelcomeDesc;
        private System.Windows.Forms.Label lbWelcomeIntro;
        private System.Windows.Forms.Label lbWelcomeTitle;
        private WizardPanelCamCount panelStep2;
        private GalraRo.VstButtonV04 BtnBack;
        private GalraRo.VstButtonV04 BtnNext;
        private GalraRo.VstButtonV04 BtnCancel;
        private GalraRo.VstButtonV04 BtnFinish;
        private WizardPanelCamera panelStep3;
        private WizardPanelHomePos panelStep5;
        private WizardPanelRecord panelStep6;
        private System.Windows.Forms.Panel panelStep7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelNavigation;
        private System.Windows.Forms.GroupBox SeparatorLine;
        private System.Windows.Forms.Panel panelBottom;
        private GalraRo.VstLabelV02 lbLocationDesc;
        private Geolocation geolocation1;
        private System.Windows.Forms.Panel panelVideoWnd;
    }
}
