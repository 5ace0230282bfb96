using GarneNix;

namespace ClientInterface
{
    partial class PlaybackPanelExport
    {
        /** @brief Required designer variable */
        private System.ComponentModel.IContainer components = null;

        /** @brief Clean up any resources being used
        * 
        * @param disposing true if managed resources should be disposed
        */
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
            this.groupZoom = new GalraRo.VstGroupBoxV01();
            this.pictureZoomButtons1 = new PictureZoomButtons();
            this.labelStart = new System.Windows.Forms.Label();
            this.labelStop = new System.Windows.Forms.Label();
            this.panelVideo = new System.Windows.Forms.Panel();
            this.DTPickEndTime = new GalraRo.VstDateTimePickerV01();
            this.DTPickEndDate = new GalraRo.VstDateTimePickerV01();
            this.DTPickStartTime = new GalraRo.VstDateTimePickerV01();
            this.DTPickStartDate = new GalraRo.VstDateTimePickerV01();
            this.BtnMarkEnd = new GalraRo.VstButtonV04();
            this.BtnMarkStart = new GalraRo.VstButtonV04();
            this.panel1 = new System.Windows.Forms.Panel();
            this.RadioBtnImage = new GalraRo.VstRadioButtonV01();
            this.BtnExport = new GalraRo.VstButtonV04();
            this.cbResolution = new GalraRo.VstComboBoxV03();
            this.SliderQuality = new GalraRo.VstSliderV01();
            this.RadioBtnVideo = new GalraRo.VstRadioButtonV01();
            this.cbFormat = new GalraRo.VstComboBoxV03();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.labelQuality = new GalraRo.VstLabelV02(this.components);
            this.labelResolution = new GalraRo.VstLabelV02(this.components);
            this.labelQualityValue = new GalraRo.VstLabelV02(this.components);
            this.panelFormat = new System.Windows.Forms.Panel();
            this.labelFormat = new GalraRo.VstLabelV02(this.components);
            this.lbExport = new GalraRo.VstLabelV02(this.components);
            this.groupZoom.SuspendLayout();
            this.panelVideo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupZoom
            // 
            this.groupZoom.CheckBoxMode = false;
            this.groupZoom.Checked = false;
            this.groupZoom.Controls.Add(this.pictureZoomButtons1);
            this.groupZoom.ForeColor = System.Drawing.Color.White;
            this.groupZoom.Location = new System.Drawing.Point(320, 39);
            this.groupZoom.Name = "groupZoom";
            this.groupZoom.RadioButtonMode = false;
            this.groupZoom.Size = new System.Drawing.Size(183, 126);
            this.groupZoom.TabIndex = 3;
            this.groupZoom.TabStop = false;
            this.groupZoom.Tag = "LB_EXPORT_ZOOM";
            this.groupZoom.Text = "Zoom";
            this.groupZoom.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // pictureZoomButtons1
            // 
            this.pictureZoomButtons1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.pictureZoomButtons1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pictureZoomButtons1.Location = new System.Drawing.Point(15, 19);
            this.pictureZoomButtons1.Name = "pictureZoomButtons1";
            this.pictureZoomButtons1.Size = new System.Drawing.Size(162, 102);
            this.pictureZoomButtons1.TabIndex = 0;
            this.pictureZoomButtons1.ButtonImageMove += new SimpleEventHandler(this.pictureZoomButtons1_ButtonImageMove);
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStart.ForeColor = System.Drawing.Color.White;
            this.labelStart.Location = new System.Drawing.Point(0, -2);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(74, 16);
            this.labelStart.TabIndex = 5;
            this.labelStart.Tag = "LB_EXPORT_START_TIME";
            this.labelStart.Text = "Start Time:";
            // 
            // labelStop
            // 
            this.labelStop.AutoSize = true;
            this.labelStop.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStop.ForeColor = System.Drawing.Color.White;
            this.labelStop.Location = new System.Drawing.Point(0, 59);
            this.labelStop.Name = "labelStop";
            this.labelStop.Size = new System.Drawing.Size(72, 16);
            this.labelStop.TabIndex = 9;
            this.labelStop.Tag = "LB_EXPORT_STOP_TIME";
            this.labelStop.Text = "Stop Time:";
            // 
            // panelVideo
            // 
            this.panelVideo.Controls.Add(this.DTPickEndTime);
            this.panelVideo.Controls.Add(this.DTPickEndDate);
            this.panelVideo.Controls.Add(this.DTPickStartTime);
            this.panelVideo.Controls.Add(this.DTPickStartDate);
            this.panelVideo.Controls.Add(this.BtnMarkEnd);
            this.panelVideo.Controls.Add(this.BtnMarkStart);
            this.panelVideo.Controls.Add(this.labelStart);
            this.panelVideo.Controls.Add(this.labelStop);
            this.panelVideo.Location = new System.Drawing.Point(0, 51);
            this.panelVideo.Name = "panelVideo";
            this.panelVideo.Size = new System.Drawing.Size(329, 121);
            this.panelVideo.TabIndex = 19;
            // 
            // DTPickEndTime
            // 
            this.DTPickEndTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.DTPickEndTime.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DTPickEndTime.ForeColor = System.Drawing.Color.White;
            this.DTPickEndTime.Location = new System.Drawing.Point(106, 78);
            this.DTPickEndTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DTPickEndTime.MaximumSize = new System.Drawing.Size(9999, 24);
            this.DTPickEndTime.MinimumSize = new System.Drawing.Size(40, 24);
            this.DTPickEndTime.Name = "DTPickEndTime";
            this.DTPickEndTime.Size = new System.Drawing.Size(103, 24);
            this.DTPickEndTime.TabIndex = 28;
            this.DTPickEndTime.TimeMode = true;
            this.DTPickEndTime.Value = new System.DateTime(2011, 2, 2, 0, 0, 0, 0);
            this.DTPickEndTime.ValueChanged += new GarneNix.DateTimeEventHandler(this.DTPickEndTime_ValueChanged);
            // 
            // DTPickEndDate
            // 
            this.DTPickEndDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.DTPickEndDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DTPickEndDate.ForeColor = System.Drawing.Color.White;
            this.DTPickEndDate.Location = new System.Drawing.Point(0, 78);
            this.DTPickEndDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DTPickEndDate.MaximumSize = new System.Drawing.Size(9999, 24);
            this.DTPickEndDate.MinimumSize = new System.Drawing.Size(40, 24);
            this.DTPickEndDate.Name = "DTPickEndDate";
            this.DTPickEndDate.Size = new System.Drawing.Size(100, 24);
            this.DTPickEndDate.TabIndex = 27;
            this.DTPickEndDate.TimeMode = false;
            this.DTPickEndDate.Value = new System.DateTime(2011, 2, 2, 0, 0, 0, 0);
            this.DTPickEndDate.ValueChanged += new GarneNix.DateTimeEventHandler(this.DTPickEndDate_ValueChanged);
            // 
            // DTPickStartTime
            // 
            this.DTPickStartTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.DTPickStartTime.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DTPickStartTime.ForeColor = System.Drawing.Color.White;
            this.DTPickStartTime.Location = new System.Drawing.Point(106, 17);
            this.DTPickStartTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DTPickStartTime.MaximumSize = new System.Drawing.Size(9999, 24);
            this.DTPickStartTime.MinimumSize = new System.Drawing.Size(40, 24);
            this.DTPickStartTime.Name = "DTPickStartTime";
            this.DTPickStartTime.Size = new System.Drawing.Size(103, 24);
            this.DTPickStartTime.TabIndex = 26;
            this.DTPickStartTime.TimeMode = true;
            this.DTPickStartTime.Value = new System.DateTime(2011, 2, 2, 17, 59, 6, 296);
            this.DTPickStartTime.ValueChanged += new GarneNix.DateTimeEventHandler(this.DTPickStartTime_ValueChanged);
            // 
            // DTPickStartDate
            // 
            this.DTPickStartDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.DTPickStartDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DTPickStartDate.ForeColor = System.Drawing.Color.White;
            this.DTPickStartDate.Location = new System.Drawing.Point(0, 17);
            this.DTPickStartDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DTPickStartDate.MaximumSize = new System.Drawing.Size(9999, 24);
            this.DTPickStartDate.MinimumSize = new System.Drawing.Size(40, 24);
            this.DTPickStartDate.Name = "DTPickStartDate";
            this.DTPickStartDate.Size = new System.Drawing.Size(100, 24);
            this.DTPickStartDate.TabIndex = 25;
            this.DTPickStartDate.TimeMode = false;
            this.DTPickStartDate.Value = new System.DateTime(2011, 2, 2, 17, 59, 6, 296);
            this.DTPickStartDate.ValueChanged += new GarneNix.DateTimeEventHandler(this.DTPickStartDate_ValueChanged);
            // 
            // BtnMarkEnd
            // 
            this.BtnMarkEnd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnMarkEnd.CustomInt1 = 0;
            this.BtnMarkEnd.CustomInt2 = 0;
            this.BtnMarkEnd.CustomInt3 = 0;
            this.BtnMarkEnd.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnMarkEnd.FontUseCustom = true;
            this.BtnMarkEnd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnMarkEnd.Location = new System.Drawing.Point(217, 76);
            this.BtnMarkEnd.Margin = new System.Windows.Forms.Padding(2);
            this.BtnMarkEnd.Name = "BtnMarkEnd";
            this.BtnMarkEnd.Size = new System.Drawing.Size(76, 32);
            this.BtnMarkEnd.TabIndex = 24;
            this.BtnMarkEnd.Tag = "BTN_MARK";
            this.BtnMarkEnd.Text = "Mark";
            this.BtnMarkEnd.TextFont = new System.Drawing.Font("Segoe UI Semibold", 7.75F);
            this.BtnMarkEnd.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnMarkEnd_ButtonClick);
            // 
            // BtnMarkStart
            // 
            this.BtnMarkStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnMarkStart.CustomInt1 = 0;
            this.BtnMarkStart.CustomInt2 = 0;
            this.BtnMarkStart.CustomInt3 = 0;
            this.BtnMarkStart.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnMarkStart.FontUseCustom = true;
            this.BtnMarkStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnMarkStart.Location = new System.Drawing.Point(217, 15);
            this.BtnMarkStart.Margin = new System.Windows.Forms.Padding(2);
            this.BtnMarkStart.Name = "BtnMarkStart";
            this.BtnMarkStart.Size = new System.Drawing.Size(76, 32);
            this.BtnMarkStart.TabIndex = 23;
            this.BtnMarkStart.Tag = "BTN_MARK";
            this.BtnMarkStart.Text = "Mark";
            this.BtnMarkStart.TextFont = new System.Drawing.Font("Segoe UI Semibold", 7.75F);
            this.BtnMarkStart.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnMarkStart_ButtonClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.RadioBtnImage);
            this.panel1.Location = new System.Drawing.Point(137, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(132, 30);
            this.panel1.TabIndex = 21;
            // 
            // RadioBtnImage
            // 
            this.RadioBtnImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.RadioBtnImage.Checked = true;
            this.RadioBtnImage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioBtnImage.Location = new System.Drawing.Point(12, 0);
            this.RadioBtnImage.MaximumSize = new System.Drawing.Size(9999, 22);
            this.RadioBtnImage.MinimumSize = new System.Drawing.Size(14, 22);
            this.RadioBtnImage.Name = "RadioBtnImage";
            this.RadioBtnImage.Size = new System.Drawing.Size(129, 22);
            this.RadioBtnImage.TabIndex = 3;
            this.RadioBtnImage.Tag = "BTN_IMAGE";
            this.RadioBtnImage.Text = "Image";
            this.RadioBtnImage.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.RadioBtnImage_CheckedChanged);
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
            this.BtnExport.Location = new System.Drawing.Point(42, 126);
            this.BtnExport.Margin = new System.Windows.Forms.Padding(2);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new System.Drawing.Size(90, 38);
            this.BtnExport.TabIndex = 22;
            this.BtnExport.Tag = "BTN_LAUNCH_EXPORT";
            this.BtnExport.Text = "Export...";
            this.BtnExport.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnExport.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnExport_ButtonClick);
            // 
            // cbResolution
            // 
            this.cbResolution.AllString = "All";
            this.cbResolution.CheckBoxMode = false;
            this.cbResolution.CheckBoxModeRaiseEvent = false;
            this.cbResolution.CheckBoxShowAll = false;
            this.cbResolution.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbResolution.ForeColor = System.Drawing.Color.White;
            this.cbResolution.Highlighted = false;
            this.cbResolution.ImageList = null;
            this.cbResolution.Location = new System.Drawing.Point(0, 19);
            this.cbResolution.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbResolution.MaximumSize = new System.Drawing.Size(9999, 24);
            this.cbResolution.MinimumSize = new System.Drawing.Size(40, 24);
            this.cbResolution.Name = "cbResolution";
            this.cbResolution.NoneString = "None";
            this.cbResolution.SelectedIndex = -1;
            this.cbResolution.Size = new System.Drawing.Size(179, 24);
            this.cbResolution.TabIndex = 23;
            this.cbResolution.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbResolution.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.cbResolution_SelectedIndexChanged);
            // 
            // SliderQuality
            // 
            this.SliderQuality.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.SliderQuality.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SliderQuality.Location = new System.Drawing.Point(0, 83);
            this.SliderQuality.MaximumSize = new System.Drawing.Size(9999, 9999);
            this.SliderQuality.Minimum = 1;
            this.SliderQuality.MinimumSize = new System.Drawing.Size(18, 28);
            this.SliderQuality.Name = "SliderQuality";
            this.SliderQuality.ShowCaption = false;
            this.SliderQuality.ShowCaptionPercentSign = false;
            this.SliderQuality.Size = new System.Drawing.Size(179, 28);
            this.SliderQuality.TabIndex = 24;
            this.SliderQuality.Value = 85;
            this.SliderQuality.Scrolling += new GarneNix.SimpleEventHandler(this.SliderQuality_Scrolling);
            this.SliderQuality.ValueChanged += new GarneNix.SimpleEventHandler(this.SliderQuality_ValueChanged);
            // 
            // RadioBtnVideo
            // 
            this.RadioBtnVideo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.RadioBtnVideo.Checked = true;
            this.RadioBtnVideo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioBtnVideo.Location = new System.Drawing.Point(72, 12);
            this.RadioBtnVideo.MaximumSize = new System.Drawing.Size(9999, 22);
            this.RadioBtnVideo.MinimumSize = new System.Drawing.Size(14, 22);
            this.RadioBtnVideo.Name = "RadioBtnVideo";
            this.RadioBtnVideo.Size = new System.Drawing.Size(73, 22);
            this.RadioBtnVideo.TabIndex = 25;
            this.RadioBtnVideo.Tag = "BTN_VIDEO";
            this.RadioBtnVideo.Text = "Video";
            this.RadioBtnVideo.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.RadioBtnVideo_CheckedChanged);
            // 
            // cbFormat
            // 
            this.cbFormat.AllString = "All";
            this.cbFormat.CheckBoxMode = false;
            this.cbFormat.CheckBoxModeRaiseEvent = false;
            this.cbFormat.CheckBoxShowAll = false;
            this.cbFormat.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbFormat.ForeColor = System.Drawing.Color.White;
            this.cbFormat.Highlighted = false;
            this.cbFormat.ImageList = null;
            this.cbFormat.Location = new System.Drawing.Point(0, 19);
            this.cbFormat.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbFormat.MaximumSize = new System.Drawing.Size(9999, 24);
            this.cbFormat.MinimumSize = new System.Drawing.Size(40, 24);
            this.cbFormat.Name = "cbFormat";
            this.cbFormat.NoneString = "None";
            this.cbFormat.SelectedIndex = -1;
            this.cbFormat.Size = new System.Drawing.Size(179, 24);
            this.cbFormat.TabIndex = 27;
            this.cbFormat.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbFormat.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.cbFormat_SelectedIndexChanged);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.labelQuality);
            this.panelBottom.Controls.Add(this.labelResolution);
            this.panelBottom.Controls.Add(this.BtnExport);
            this.panelBottom.Controls.Add(this.SliderQuality);
            this.panelBottom.Controls.Add(this.cbResolution);
            this.panelBottom.Controls.Add(this.labelQualityValue);
            this.panelBottom.Location = new System.Drawing.Point(0, 234);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(200, 186);
            this.panelBottom.TabIndex = 28;
            // 
            // labelQuality
            // 
            this.labelQuality.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.labelQuality.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.labelQuality.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelQuality.ForeColor = System.Drawing.Color.White;
            this.labelQuality.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.labelQuality.Highlighted = false;
            this.labelQuality.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.labelQuality.HotTracked = false;
            this.labelQuality.Location = new System.Drawing.Point(0, 64);
            this.labelQuality.Margin = new System.Windows.Forms.Padding(4);
            this.labelQuality.Name = "labelQuality";
            this.labelQuality.Size = new System.Drawing.Size(62, 19);
            this.labelQuality.TabIndex = 32;
            this.labelQuality.Tag = "LB_EXPORT_QUALITY";
            this.labelQuality.Text = "Quality:";
            // 
            // labelResolution
            // 
            this.labelResolution.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.labelResolution.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.labelResolution.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResolution.ForeColor = System.Drawing.Color.White;
            this.labelResolution.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.labelResolution.Highlighted = false;
            this.labelResolution.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.labelResolution.HotTracked = false;
            this.labelResolution.Location = new System.Drawing.Point(0, 0);
            this.labelResolution.Margin = new System.Windows.Forms.Padding(4);
            this.labelResolution.Name = "labelResolution";
            this.labelResolution.Size = new System.Drawing.Size(74, 19);
            this.labelResolution.TabIndex = 31;
            this.labelResolution.Tag = "LB_EXPORT_RESOLUTION";
            this.labelResolution.Text = "Resolution:";
            // 
            // labelQualityValue
            // 
            this.labelQualityValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.labelQualityValue.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.labelQualityValue.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelQualityValue.ForeColor = System.Drawing.Color.White;
            this.labelQualityValue.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.labelQualityValue.Highlighted = false;
            this.labelQualityValue.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.labelQualityValue.HotTracked = false;
            this.labelQualityValue.Location = new System.Drawing.Point(0, 64);
            this.labelQualityValue.Margin = new System.Windows.Forms.Padding(4);
            this.labelQualityValue.Name = "labelQualityValue";
            this.labelQualityValue.Size = new System.Drawing.Size(179, 19);
            this.labelQualityValue.TabIndex = 33;
            this.labelQualityValue.Tag = "";
            this.labelQualityValue.Text = "85%";
            this.labelQualityValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelFormat
            // 
            this.panelFormat.Controls.Add(this.labelFormat);
            this.panelFormat.Controls.Add(this.cbFormat);
            this.panelFormat.Location = new System.Drawing.Point(0, 175);
            this.panelFormat.Name = "panelFormat";
            this.panelFormat.Size = new System.Drawing.Size(200, 54);
            this.panelFormat.TabIndex = 29;
            // 
            // labelFormat
            // 
            this.labelFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.labelFormat.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.labelFormat.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFormat.ForeColor = System.Drawing.Color.White;
            this.labelFormat.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.labelFormat.Highlighted = false;
            this.labelFormat.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.labelFormat.HotTracked = false;
            this.labelFormat.Location = new System.Drawing.Point(0, 0);
            this.labelFormat.Margin = new System.Windows.Forms.Padding(4);
            this.labelFormat.Name = "labelFormat";
            this.labelFormat.Size = new System.Drawing.Size(74, 19);
            this.labelFormat.TabIndex = 30;
            this.labelFormat.Tag = "LB_EXPORT_FORMAT";
            this.labelFormat.Text = "File Format:";
            // 
            // lbExport
            // 
            this.lbExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbExport.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbExport.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbExport.ForeColor = System.Drawing.Color.White;
            this.lbExport.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbExport.Highlighted = false;
            this.lbExport.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbExport.HotTracked = false;
            this.lbExport.Location = new System.Drawing.Point(0, 14);
            this.lbExport.Margin = new System.Windows.Forms.Padding(4);
            this.lbExport.Name = "lbExport";
            this.lbExport.Size = new System.Drawing.Size(62, 19);
            this.lbExport.TabIndex = 30;
            this.lbExport.Tag = "LB_EXPORT";
            this.lbExport.Text = "Export:";
            // 
            // PlaybackPanelExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Controls.Add(this.lbExport);
            this.Controls.Add(this.panelFormat);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.RadioBtnVideo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelVideo);
            this.Controls.Add(this.groupZoom);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PlaybackPanelExport";
            this.Size = new System.Drawing.Size(876, 533);
            this.Load += new System.EventHandler(this.PlaybackPanelExport_Load);
            this.groupZoom.ResumeLayout(false);
            this.groupZoom.PerformLayout();
            this.panelVideo.ResumeLayout(false);
            this.panelVideo.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelFormat.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private PictureZoomButtons pictureZoomButtons1;
        private GalraRo.VstGroupBoxV01 groupZoom;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.Label labelStop;
        private System.Windows.Forms.Panel panelVideo;
        private System.Windows.Forms.Panel panel1;
        private GalraRo.VstButtonV04 BtnExport;
        private GalraRo.VstButtonV04 BtnMarkStart;
        private GalraRo.VstButtonV04 BtnMarkEnd;
        private GalraRo.VstComboBoxV03 cbResolution;
        private GalraRo.VstDateTimePickerV01 DTPickStartDate;
        private GalraRo.VstDateTimePickerV01 DTPickStartTime;
        private GalraRo.VstDateTimePickerV01 DTPickEndDate;
        private GalraRo.VstDateTimePickerV01 DTPickEndTime;
        private GalraRo.VstSliderV01 SliderQuality;
        private GalraRo.VstRadioButtonV01 RadioBtnVideo;
        private GalraRo.VstRadioButtonV01 RadioBtnImage;
        private GalraRo.VstComboBoxV03 cbFormat;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelFormat;
        private GalraRo.VstLabelV02 labelFormat;
        private GalraRo.VstLabelV02 labelResolution;
        private GalraRo.VstLabelV02 labelQuality;
        private GalraRo.VstLabelV02 labelQualityValue;
        private GalraRo.VstLabelV02 lbExport;
    }
}
