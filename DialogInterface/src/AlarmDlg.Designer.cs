using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using BriveVan;
using VstTools;
using GarneNix;

namespace DialogInterface
{
    partial class AlarmDlg
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private GalraRo.VstLabelV02 lbOutMaxOccurrence2;
        private GalraRo.VstLabelV02 lbOutMaxOccurrence;
        private GalraRo.VstButtonV04 BtnDelete;
        private GalraRo.VstButtonV04 BtnAdd;
        private GalraRo.VstLabelV02 lbZone;
        private GalraRo.VstLabelV02 lbZoneType;
        private GalraRo.VstLabelV02 lbPattern;
        private GalraRo.VstLabelV02 lbOutCms2;
        private GalraRo.VstLabelV02 lbOutMinPresence2;
        private GalraRo.VstLabelV02 lbOutEmail2;
        private GalraRo.VstLabelV02 lbOutRec2;
        private GalraRo.VstLabelV02 lbOutRelay2;
        private GalraRo.VstLabelV02 lbOutObjectType2;
        private GalraRo.VstGroupBoxV01 groupOutputVariable;
        private GalraRo.VstLabelV02 lbOutCms;
        private GalraRo.VstLabelV02 lbOutMinPresence;
        private GalraRo.VstLabelV02 lbOutEmail;
        private GalraRo.VstLabelV02 lbOutRec;
        private GalraRo.VstLabelV02 lbOutRelay;
        private GalraRo.VstLabelV02 lbOutObjectType;
        private GalraRo.VstLabelV02 lbOutEventType;
        private GalraRo.VstLabelV02 lbInTrigger;
        private GalraRo.VstButtonV04 BtnDeleteInput;
        private GalraRo.VstButtonV04 BtnAddInput;
        private System.Windows.Forms.Label lbNoInputDevice;
        private GalraRo.VstLabelV02 lbInParameter;
        private GalraRo.VstLabelV02 lbInAction;
        private GalraRo.VstLabelV02 lbInEmail;
        private GalraRo.VstLabelV02 lbInCms;
        private GalraRo.VstLabelV02 lbInRec;
        private GalraRo.VstButtonV04 BtnAccept;
        private GalraRo.VstButtonV04 BtnCancel;
        private GalraRo.VstButtonV04 BtnInput;
        private GalraRo.VstButtonV04 BtnOutput;
        private GalraRo.VstButtonV04 BtnPattern;
        private GalraRo.VstComboBoxV03 comboPattern;
        private Panel panelAlarmOutput;
        private VstLabelV02 lbOutPush2;
        private VstLabelV02 lbOutPush;
        private VstLabelV02 lbOutAlarmInput;
        private Panel panelCat2;
        private VstGroupBoxV01 groupCat2;
        private VstLabelV02 lbCat2;
        private VstLabelV02 lbOutAlarmInput2;
        private Panel panelCat3;
        private VstGroupBoxV01 groupCat3;
        private VstLabelV02 lbCat3;
        private Panel panelCat1;
        private VstGroupBoxV01 groupCat1;
        private VstLabelV02 lbCat1;
        private Panel panelAlarmInput;
        private VstLabelV02 lbInPush;
        private VstButtonV04 BtnDown;
        private VstButtonV04 BtnUp;
        private VstGroupBoxV01 groupGridIn2;
        private AlarmOutputGridFixed gridOutSys;
        private AlarmOutputGridFixed gridOut;
        private AlarmOutputGridVariable gridOut2;
        private ConfigCameraSelector configCameraSelector1;
        private AlarmInputGridVariable gridIn2;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.lbOutMaxOccurrence2 = new GalraRo.VstLabelV02(this.components);
            this.lbOutMaxOccurrence = new GalraRo.VstLabelV02(this.components);
            this.BtnDelete = new GalraRo.VstButtonV04();
            this.BtnAdd = new GalraRo.VstButtonV04();
            this.lbZone = new GalraRo.VstLabelV02(this.components);
            this.lbZoneType = new GalraRo.VstLabelV02(this.components);
            this.lbPattern = new GalraRo.VstLabelV02(this.components);
            this.lbOutCms2 = new GalraRo.VstLabelV02(this.components);
            this.lbOutMinPresence2 = new GalraRo.VstLabelV02(this.components);
            this.lbOutEmail2 = new GalraRo.VstLabelV02(this.components);
            this.lbOutRec2 = new GalraRo.VstLabelV02(this.components);
            this.lbOutRelay2 = new GalraRo.VstLabelV02(this.components);
            this.lbOutObjectType2 = new GalraRo.VstLabelV02(this.components);
            this.groupOutputVariable = new GalraRo.VstGroupBoxV01();
            this.lbOutCms = new GalraRo.VstLabelV02(this.components);
            this.lbOutMinPresence = new GalraRo.VstLabelV02(this.components);
            this.lbOutEmail = new GalraRo.VstLabelV02(this.components);
            this.lbOutRec = new GalraRo.VstLabelV02(this.components);
            this.lbOutRelay = new GalraRo.VstLabelV02(this.components);
            this.lbOutObjectType = new GalraRo.VstLabelV02(this.components);
            this.lbOutEventType = new GalraRo.VstLabelV02(this.components);
            this.lbInTrigger = new GalraRo.VstLabelV02(this.components);
            this.BtnDeleteInput = new GalraRo.VstButtonV04();
            this.BtnAddInput = new GalraRo.VstButtonV04();
            this.lbNoInputDevice = new System.Windows.Forms.Label();
            this.lbInParameter = new GalraRo.VstLabelV02(this.components);
            this.lbInAction = new GalraRo.VstLabelV02(this.components);
            this.lbInEmail = new GalraRo.VstLabelV02(this.components);
            this.lbInCms = new GalraRo.VstLabelV02(this.components);
            this.lbInRec = new GalraRo.VstLabelV02(this.components);
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.BtnInput = new GalraRo.VstButtonV04();
            this.BtnOutput = new GalraRo.VstButtonV04();
            this.BtnPattern = new GalraRo.VstButtonV04();
            this.comboPattern = new GalraRo.VstComboBoxV03();
            this.panelAlarmOutput = new System.Windows.Forms.Panel();
            this.lbOutPush2 = new GalraRo.VstLabelV02(this.components);
            this.lbOutPush = new GalraRo.VstLabelV02(this.components);
            this.lbOutAlarmInput = new GalraRo.VstLabelV02(this.components);
            this.panelCat2 = new System.Windows.Forms.Panel();
            this.groupCat2 = new GalraRo.VstGroupBoxV01();
            this.lbCat2 = new GalraRo.VstLabelV02(this.components);
            this.lbOutAlarmInput2 = new GalraRo.VstLabelV02(this.components);
            this.panelCat3 = new System.Windows.Forms.Panel();
            this.groupCat3 = new GalraRo.VstGroupBoxV01();
            this.lbCat3 = new GalraRo.VstLabelV02(this.components);
            this.panelCat1 = new System.Windows.Forms.Panel();
            this.groupCat1 = new GalraRo.VstGroupBoxV01();
            this.lbCat1 = new GalraRo.VstLabelV02(this.components);
            this.panelAlarmInput = new System.Windows.Forms.Panel();
            this.lbInPush = new GalraRo.VstLabelV02(this.components);
            this.BtnDown = new GalraRo.VstButtonV04();
            this.BtnUp = new GalraRo.VstButtonV04();
            this.groupGridIn2 = new GalraRo.VstGroupBoxV01();
            this.gridOutSys = new DialogInterface.AlarmOutputGridFixed();
            this.gridOut = new DialogInterface.AlarmOutputGridFixed();
            this.gridOut2 = new DialogInterface.AlarmOutputGridVariable();
            this.configCameraSelector1 = new DialogInterface.ConfigCameraSelector();
            this.gridIn2 = new DialogInterface.AlarmInputGridVariable();
            this.groupOutputVariable.SuspendLayout();
            this.panelAlarmOutput.SuspendLayout();
            this.panelCat2.SuspendLayout();
            this.groupCat2.SuspendLayout();
            this.panelCat3.SuspendLayout();
            this.groupCat3.SuspendLayout();
            this.panelCat1.SuspendLayout();
            this.groupCat1.SuspendLayout();
            this.panelAlarmInput.SuspendLayout();
            this.groupGridIn2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbOutMaxOccurrence2
            // 
            this.lbOutMaxOccurrence2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbOutMaxOccurrence2.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOutMaxOccurrence2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbOutMaxOccurrence2.ForeColor = System.Drawing.Color.White;
            this.lbOutMaxOccurrence2.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOutMaxOccurrence2.Highlighted = false;
            this.lbOutMaxOccurrence2.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOutMaxOccurrence2.HotTracked = false;
            this.lbOutMaxOccurrence2.Location = new System.Drawing.Point(469, 298);
            this.lbOutMaxOccurrence2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOutMaxOccurrence2.Name = "lbOutMaxOccurrence2";
            this.lbOutMaxOccurrence2.Size = new System.Drawing.Size(121, 18);
            this.lbOutMaxOccurrence2.TabIndex = 23;
            this.lbOutMaxOccurrence2.Tag = "LB_MAX_OCCURRENCE";
            this.lbOutMaxOccurrence2.Text = "Max Occurrence";
            this.lbOutMaxOccurrence2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbOutMaxOccurrence
            // 
            this.lbOutMaxOccurrence.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbOutMaxOccurrence.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOutMaxOccurrence.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbOutMaxOccurrence.ForeColor = System.Drawing.Color.White;
            this.lbOutMaxOccurrence.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOutMaxOccurrence.Highlighted = false;
            this.lbOutMaxOccurrence.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOutMaxOccurrence.HotTracked = false;
            this.lbOutMaxOccurrence.Location = new System.Drawing.Point(469, 33);
            this.lbOutMaxOccurrence.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOutMaxOccurrence.Name = "lbOutMaxOccurrence";
            this.lbOutMaxOccurrence.Size = new System.Drawing.Size(121, 18);
            this.lbOutMaxOccurrence.TabIndex = 22;
            this.lbOutMaxOccurrence.Tag = "LB_MAX_OCCURRENCE";
            this.lbOutMaxOccurrence.Text = "Max Occurrence";
            this.lbOutMaxOccurrence.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // BtnDelete
            // 
            this.BtnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnDelete.CustomInt1 = 0;
            this.BtnDelete.CustomInt2 = 0;
            this.BtnDelete.CustomInt3 = 0;
            this.BtnDelete.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnDelete.FontUseCustom = false;
            this.BtnDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnDelete.Location = new System.Drawing.Point(805, 353);
            this.BtnDelete.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(90, 38);
            this.BtnDelete.TabIndex = 3;
            this.BtnDelete.Tag = "BTN_DELETE";
            this.BtnDelete.Text = "Delete";
            this.BtnDelete.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnDelete.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnDelete_ButtonClick);
            // 
            // BtnAdd
            // 
            this.BtnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnAdd.CustomInt1 = 0;
            this.BtnAdd.CustomInt2 = 0;
            this.BtnAdd.CustomInt3 = 0;
            this.BtnAdd.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAdd.FontUseCustom = false;
            this.BtnAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAdd.Location = new System.Drawing.Point(805, 313);
            this.BtnAdd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(90, 38);
            this.BtnAdd.TabIndex = 2;
            this.BtnAdd.Tag = "BTN_ADD";
            this.BtnAdd.Text = "Add";
            this.BtnAdd.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAdd.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAdd_ButtonClick);
            // 
            // lbZone
            // 
            this.lbZone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbZone.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbZone.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbZone.ForeColor = System.Drawing.Color.White;
            this.lbZone.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbZone.Highlighted = false;
            this.lbZone.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbZone.HotTracked = false;
            this.lbZone.Location = new System.Drawing.Point(133, 298);
            this.lbZone.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbZone.Name = "lbZone";
            this.lbZone.Size = new System.Drawing.Size(42, 18);
            this.lbZone.TabIndex = 21;
            this.lbZone.Tag = "LB_ZONE";
            this.lbZone.Text = "Zone";
            this.lbZone.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbZoneType
            // 
            this.lbZoneType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbZoneType.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbZoneType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbZoneType.ForeColor = System.Drawing.Color.White;
            this.lbZoneType.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbZoneType.Highlighted = false;
            this.lbZoneType.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbZoneType.HotTracked = false;
            this.lbZoneType.Location = new System.Drawing.Point(0, 298);
            this.lbZoneType.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbZoneType.Name = "lbZoneType";
            this.lbZoneType.Size = new System.Drawing.Size(67, 18);
            this.lbZoneType.TabIndex = 13;
            this.lbZoneType.Tag = "LB_ZONE_TYPE";
            this.lbZoneType.Text = "Zone Type";
            this.lbZoneType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbPattern
            // 
            this.lbPattern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbPattern.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbPattern.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbPattern.ForeColor = System.Drawing.Color.White;
            this.lbPattern.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbPattern.Highlighted = false;
            this.lbPattern.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbPattern.HotTracked = false;
            this.lbPattern.Location = new System.Drawing.Point(62, 298);
            this.lbPattern.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbPattern.Name = "lbPattern";
            this.lbPattern.Size = new System.Drawing.Size(68, 18);
            this.lbPattern.TabIndex = 14;
            this.lbPattern.Tag = "LB_ZONE_PATTERN";
            this.lbPattern.Text = "Pattern";
            this.lbPattern.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbOutCms2
            // 
            this.lbOutCms2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbOutCms2.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOutCms2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbOutCms2.ForeColor = System.Drawing.Color.White;
            this.lbOutCms2.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOutCms2.Highlighted = false;
            this.lbOutCms2.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOutCms2.HotTracked = false;
            this.lbOutCms2.Location = new System.Drawing.Point(630, 298);
            this.lbOutCms2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOutCms2.Name = "lbOutCms2";
            this.lbOutCms2.Size = new System.Drawing.Size(49, 18);
            this.lbOutCms2.TabIndex = 19;
            this.lbOutCms2.Tag = "LB_CMS";
            this.lbOutCms2.Text = "CMS";
            this.lbOutCms2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbOutMinPresence2
            // 
            this.lbOutMinPresence2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbOutMinPresence2.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOutMinPresence2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbOutMinPresence2.ForeColor = System.Drawing.Color.White;
            this.lbOutMinPresence2.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOutMinPresence2.Highlighted = false;
            this.lbOutMinPresence2.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOutMinPresence2.HotTracked = false;
            this.lbOutMinPresence2.Location = new System.Drawing.Point(383, 298);
            this.lbOutMinPresence2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOutMinPresence2.Name = "lbOutMinPresence2";
            this.lbOutMinPresence2.Size = new System.Drawing.Size(100, 18);
            this.lbOutMinPresence2.TabIndex = 20;
            this.lbOutMinPresence2.Tag = "LB_MIN_PRESENCE";
            this.lbOutMinPresence2.Text = "Min Presence";
            this.lbOutMinPresence2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbOutEmail2
            // 
            this.lbOutEmail2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbOutEmail2.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOutEmail2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbOutEmail2.ForeColor = System.Drawing.Color.White;
            this.lbOutEmail2.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOutEmail2.Highlighted = false;
            this.lbOutEmail2.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOutEmail2.HotTracked = false;
            this.lbOutEmail2.Location = new System.Drawing.Point(585, 298);
            this.lbOutEmail2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOutEmail2.Name = "lbOutEmail2";
            this.lbOutEmail2.Size = new System.Drawing.Size(49, 18);
            this.lbOutEmail2.TabIndex = 17;
            this.lbOutEmail2.Tag = "LB_EMAIL";
            this.lbOutEmail2.Text = "Email";
            this.lbOutEmail2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbOutRec2
            // 
            this.lbOutRec2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbOutRec2.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOutRec2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbOutRec2.ForeColor = System.Drawing.Color.White;
            this.lbOutRec2.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOutRec2.Highlighted = false;
            this.lbOutRec2.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOutRec2.HotTracked = false;
            this.lbOutRec2.Location = new System.Drawing.Point(261, 298);
            this.lbOutRec2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOutRec2.Name = "lbOutRec2";
            this.lbOutRec2.Size = new System.Drawing.Size(60, 18);
            this.lbOutRec2.TabIndex = 16;
            this.lbOutRec2.Tag = "LB_RECORD";
            this.lbOutRec2.Text = "Record";
            this.lbOutRec2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbOutRelay2
            // 
            this.lbOutRelay2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbOutRelay2.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOutRelay2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbOutRelay2.ForeColor = System.Drawing.Color.White;
            this.lbOutRelay2.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOutRelay2.Highlighted = false;
            this.lbOutRelay2.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOutRelay2.HotTracked = false;
            this.lbOutRelay2.Location = new System.Drawing.Point(692, 298);
            this.lbOutRelay2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOutRelay2.Name = "lbOutRelay2";
            this.lbOutRelay2.Size = new System.Drawing.Size(81, 18);
            this.lbOutRelay2.TabIndex = 15;
            this.lbOutRelay2.Tag = "LB_RELAY";
            this.lbOutRelay2.Text = "Relay";
            this.lbOutRelay2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbOutObjectType2
            // 
            this.lbOutObjectType2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbOutObjectType2.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOutObjectType2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbOutObjectType2.ForeColor = System.Drawing.Color.White;
            this.lbOutObjectType2.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOutObjectType2.Highlighted = false;
            this.lbOutObjectType2.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOutObjectType2.HotTracked = false;
            this.lbOutObjectType2.Location = new System.Drawing.Point(172, 298);
            this.lbOutObjectType2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOutObjectType2.Name = "lbOutObjectType2";
            this.lbOutObjectType2.Size = new System.Drawing.Size(100, 18);
            this.lbOutObjectType2.TabIndex = 14;
            this.lbOutObjectType2.Tag = "LB_OBJECT_TYPE";
            this.lbOutObjectType2.Text = "Object Type";
            this.lbOutObjectType2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupOutputVariable
            // 
            this.groupOutputVariable.CheckBoxMode = false;
            this.groupOutputVariable.Checked = false;
            this.groupOutputVariable.Controls.Add(this.gridOut2);
            this.groupOutputVariable.ForeColor = System.Drawing.Color.White;
            this.groupOutputVariable.Location = new System.Drawing.Point(5, 309);
            this.groupOutputVariable.Name = "groupOutputVariable";
            this.groupOutputVariable.RadioButtonMode = false;
            this.groupOutputVariable.Size = new System.Drawing.Size(793, 77);
            this.groupOutputVariable.TabIndex = 12;
            this.groupOutputVariable.TabStop = false;
            this.groupOutputVariable.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.groupOutputVariable.SizeChanged += new System.EventHandler(this.groupOutputVariable_SizeChanged);
            // 
            // lbOutCms
            // 
            this.lbOutCms.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbOutCms.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOutCms.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbOutCms.ForeColor = System.Drawing.Color.White;
            this.lbOutCms.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOutCms.Highlighted = false;
            this.lbOutCms.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOutCms.HotTracked = false;
            this.lbOutCms.Location = new System.Drawing.Point(630, 33);
            this.lbOutCms.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOutCms.Name = "lbOutCms";
            this.lbOutCms.Size = new System.Drawing.Size(49, 18);
            this.lbOutCms.TabIndex = 9;
            this.lbOutCms.Tag = "LB_CMS";
            this.lbOutCms.Text = "CMS";
            this.lbOutCms.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbOutMinPresence
            // 
            this.lbOutMinPresence.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbOutMinPresence.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOutMinPresence.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbOutMinPresence.ForeColor = System.Drawing.Color.White;
            this.lbOutMinPresence.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOutMinPresence.Highlighted = false;
            this.lbOutMinPresence.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOutMinPresence.HotTracked = false;
            this.lbOutMinPresence.Location = new System.Drawing.Point(383, 33);
            this.lbOutMinPresence.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOutMinPresence.Name = "lbOutMinPresence";
            this.lbOutMinPresence.Size = new System.Drawing.Size(100, 18);
            this.lbOutMinPresence.TabIndex = 10;
            this.lbOutMinPresence.Tag = "LB_MIN_PRESENCE";
            this.lbOutMinPresence.Text = "Min Presence";
            this.lbOutMinPresence.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbOutEmail
            // 
            this.lbOutEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbOutEmail.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOutEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbOutEmail.ForeColor = System.Drawing.Color.White;
            this.lbOutEmail.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOutEmail.Highlighted = false;
            this.lbOutEmail.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOutEmail.HotTracked = false;
            this.lbOutEmail.Location = new System.Drawing.Point(585, 33);
            this.lbOutEmail.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOutEmail.Name = "lbOutEmail";
            this.lbOutEmail.Size = new System.Drawing.Size(49, 18);
            this.lbOutEmail.TabIndex = 7;
            this.lbOutEmail.Tag = "LB_EMAIL";
            this.lbOutEmail.Text = "Email";
            this.lbOutEmail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbOutRec
            // 
            this.lbOutRec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbOutRec.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOutRec.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbOutRec.ForeColor = System.Drawing.Color.White;
            this.lbOutRec.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOutRec.Highlighted = false;
            this.lbOutRec.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOutRec.HotTracked = false;
            this.lbOutRec.Location = new System.Drawing.Point(261, 33);
            this.lbOutRec.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOutRec.Name = "lbOutRec";
            this.lbOutRec.Size = new System.Drawing.Size(60, 18);
            this.lbOutRec.TabIndex = 6;
            this.lbOutRec.Tag = "LB_RECORD";
            this.lbOutRec.Text = "Record";
            this.lbOutRec.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbOutRelay
            // 
            this.lbOutRelay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbOutRelay.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOutRelay.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbOutRelay.ForeColor = System.Drawing.Color.White;
            this.lbOutRelay.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOutRelay.Highlighted = false;
            this.lbOutRelay.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOutRelay.HotTracked = false;
            this.lbOutRelay.Location = new System.Drawing.Point(692, 33);
            this.lbOutRelay.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOutRelay.Name = "lbOutRelay";
            this.lbOutRelay.Size = new System.Drawing.Size(81, 18);
            this.lbOutRelay.TabIndex = 5;
            this.lbOutRelay.Tag = "LB_RELAY";
            this.lbOutRelay.Text = "Relay";
            this.lbOutRelay.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbOutObjectType
            // 
            this.lbOutObjectType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbOutObjectType.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOutObjectType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbOutObjectType.ForeColor = System.Drawing.Color.White;
            this.lbOutObjectType.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOutObjectType.Highlighted = false;
            this.lbOutObjectType.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOutObjectType.HotTracked = false;
            this.lbOutObjectType.Location = new System.Drawing.Point(172, 33);
            this.lbOutObjectType.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOutObjectType.Name = "lbOutObjectType";
            this.lbOutObjectType.Size = new System.Drawing.Size(100, 18);
            this.lbOutObjectType.TabIndex = 4;
            this.lbOutObjectType.Tag = "LB_OBJECT_TYPE";
            this.lbOutObjectType.Text = "Object Type";
            this.lbOutObjectType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbOutEventType
            // 
            this.lbOutEventType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbOutEventType.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOutEventType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbOutEventType.ForeColor = System.Drawing.Color.White;
            this.lbOutEventType.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOutEventType.Highlighted = false;
            this.lbOutEventType.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOutEventType.HotTracked = false;
            this.lbOutEventType.Location = new System.Drawing.Point(4, 33);
            this.lbOutEventType.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOutEventType.Name = "lbOutEventType";
            this.lbOutEventType.Size = new System.Drawing.Size(175, 18);
            this.lbOutEventType.TabIndex = 3;
            this.lbOutEventType.Tag = "LB_EVENT_TYPE";
            this.lbOutEventType.Text = "Event Type";
            this.lbOutEventType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbInTrigger
            // 
            this.lbInTrigger.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbInTrigger.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbInTrigger.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbInTrigger.ForeColor = System.Drawing.Color.White;
            this.lbInTrigger.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbInTrigger.Highlighted = false;
            this.lbInTrigger.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbInTrigger.HotTracked = false;
            this.lbInTrigger.Location = new System.Drawing.Point(13, 3);
            this.lbInTrigger.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbInTrigger.Name = "lbInTrigger";
            this.lbInTrigger.Size = new System.Drawing.Size(107, 18);
            this.lbInTrigger.TabIndex = 16;
            this.lbInTrigger.Tag = "LB_TRIGGER";
            this.lbInTrigger.Text = "Trigger";
            // 
            // BtnDeleteInput
            // 
            this.BtnDeleteInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnDeleteInput.CustomInt1 = 0;
            this.BtnDeleteInput.CustomInt2 = 0;
            this.BtnDeleteInput.CustomInt3 = 0;
            this.BtnDeleteInput.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnDeleteInput.FontUseCustom = false;
            this.BtnDeleteInput.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnDeleteInput.Location = new System.Drawing.Point(805, 66);
            this.BtnDeleteInput.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnDeleteInput.Name = "BtnDeleteInput";
            this.BtnDeleteInput.Size = new System.Drawing.Size(90, 38);
            this.BtnDeleteInput.TabIndex = 15;
            this.BtnDeleteInput.Tag = "BTN_DELETE";
            this.BtnDeleteInput.Text = "Delete";
            this.BtnDeleteInput.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnDeleteInput.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnDeleteInput_ButtonClick);
            // 
            // BtnAddInput
            // 
            this.BtnAddInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnAddInput.CustomInt1 = 0;
            this.BtnAddInput.CustomInt2 = 0;
            this.BtnAddInput.CustomInt3 = 0;
            this.BtnAddInput.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAddInput.FontUseCustom = false;
            this.BtnAddInput.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAddInput.Location = new System.Drawing.Point(805, 26);
            this.BtnAddInput.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAddInput.Name = "BtnAddInput";
            this.BtnAddInput.Size = new System.Drawing.Size(90, 38);
            this.BtnAddInput.TabIndex = 14;
            this.BtnAddInput.Tag = "BTN_ADD_INPUT";
            this.BtnAddInput.Text = "Add...";
            this.BtnAddInput.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAddInput.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAddInput_ButtonClick);
            // 
            // lbNoInputDevice
            // 
            this.lbNoInputDevice.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNoInputDevice.ForeColor = System.Drawing.Color.White;
            this.lbNoInputDevice.Location = new System.Drawing.Point(8, 27);
            this.lbNoInputDevice.Name = "lbNoInputDevice";
            this.lbNoInputDevice.Size = new System.Drawing.Size(452, 59);
            this.lbNoInputDevice.TabIndex = 12;
            this.lbNoInputDevice.Tag = "MSG_NO_INPUT_DEVICE";
            this.lbNoInputDevice.Text = "There is no alarm input device configured in the system.";
            this.lbNoInputDevice.Visible = false;
            // 
            // lbInParameter
            // 
            this.lbInParameter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbInParameter.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbInParameter.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbInParameter.ForeColor = System.Drawing.Color.White;
            this.lbInParameter.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbInParameter.Highlighted = false;
            this.lbInParameter.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbInParameter.HotTracked = false;
            this.lbInParameter.Location = new System.Drawing.Point(649, 3);
            this.lbInParameter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbInParameter.Name = "lbInParameter";
            this.lbInParameter.Size = new System.Drawing.Size(113, 18);
            this.lbInParameter.TabIndex = 11;
            this.lbInParameter.Tag = "LB_PARAMETER";
            this.lbInParameter.Text = "Parameter";
            this.lbInParameter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbInAction
            // 
            this.lbInAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbInAction.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbInAction.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbInAction.ForeColor = System.Drawing.Color.White;
            this.lbInAction.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbInAction.Highlighted = false;
            this.lbInAction.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbInAction.HotTracked = false;
            this.lbInAction.Location = new System.Drawing.Point(493, 3);
            this.lbInAction.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbInAction.Name = "lbInAction";
            this.lbInAction.Size = new System.Drawing.Size(113, 18);
            this.lbInAction.TabIndex = 10;
            this.lbInAction.Tag = "LB_ACTION";
            this.lbInAction.Text = "Action";
            this.lbInAction.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbInEmail
            // 
            this.lbInEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbInEmail.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbInEmail.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbInEmail.ForeColor = System.Drawing.Color.White;
            this.lbInEmail.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbInEmail.Highlighted = false;
            this.lbInEmail.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbInEmail.HotTracked = false;
            this.lbInEmail.Location = new System.Drawing.Point(442, 3);
            this.lbInEmail.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbInEmail.Name = "lbInEmail";
            this.lbInEmail.Size = new System.Drawing.Size(49, 18);
            this.lbInEmail.TabIndex = 9;
            this.lbInEmail.Tag = "LB_EMAIL";
            this.lbInEmail.Text = "Email";
            this.lbInEmail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbInCms
            // 
            this.lbInCms.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbInCms.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbInCms.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbInCms.ForeColor = System.Drawing.Color.White;
            this.lbInCms.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbInCms.Highlighted = false;
            this.lbInCms.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbInCms.HotTracked = false;
            this.lbInCms.Location = new System.Drawing.Point(462, 3);
            this.lbInCms.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbInCms.Name = "lbInCms";
            this.lbInCms.Size = new System.Drawing.Size(49, 18);
            this.lbInCms.TabIndex = 9;
            this.lbInCms.Tag = "LB_CMS";
            this.lbInCms.Text = "CMS";
            this.lbInCms.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbInRec
            // 
            this.lbInRec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbInRec.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbInRec.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbInRec.ForeColor = System.Drawing.Color.White;
            this.lbInRec.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbInRec.Highlighted = false;
            this.lbInRec.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbInRec.HotTracked = false;
            this.lbInRec.Location = new System.Drawing.Point(387, 3);
            this.lbInRec.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbInRec.Name = "lbInRec";
            this.lbInRec.Size = new System.Drawing.Size(60, 18);
            this.lbInRec.TabIndex = 8;
            this.lbInRec.Tag = "LB_RECORD";
            this.lbInRec.Text = "Record";
            this.lbInRec.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnAccept.CustomInt1 = 0;
            this.BtnAccept.CustomInt2 = 0;
            this.BtnAccept.CustomInt3 = 0;
            this.BtnAccept.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAccept.FontUseCustom = false;
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAccept.Location = new System.Drawing.Point(725, 578);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 6;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnCancel.CustomInt1 = 0;
            this.BtnCancel.CustomInt2 = 0;
            this.BtnCancel.CustomInt3 = 0;
            this.BtnCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnCancel.FontUseCustom = false;
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCancel.Location = new System.Drawing.Point(820, 578);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 7;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // BtnInput
            // 
            this.BtnInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnInput.CustomInt1 = 0;
            this.BtnInput.CustomInt2 = 0;
            this.BtnInput.CustomInt3 = 0;
            this.BtnInput.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnInput.FontUseCustom = false;
            this.BtnInput.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnInput.Location = new System.Drawing.Point(15, 142);
            this.BtnInput.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnInput.Name = "BtnInput";
            this.BtnInput.Pushed = true;
            this.BtnInput.PushMode = true;
            this.BtnInput.Size = new System.Drawing.Size(90, 38);
            this.BtnInput.TabIndex = 2;
            this.BtnInput.Tag = "BTN_INPUT";
            this.BtnInput.Text = "Input";
            this.BtnInput.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnInput.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnInput_ButtonClick);
            // 
            // BtnOutput
            // 
            this.BtnOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnOutput.CustomInt1 = 0;
            this.BtnOutput.CustomInt2 = 0;
            this.BtnOutput.CustomInt3 = 0;
            this.BtnOutput.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnOutput.FontUseCustom = false;
            this.BtnOutput.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnOutput.Location = new System.Drawing.Point(110, 142);
            this.BtnOutput.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnOutput.Name = "BtnOutput";
            this.BtnOutput.PushMode = true;
            this.BtnOutput.Size = new System.Drawing.Size(90, 38);
            this.BtnOutput.TabIndex = 3;
            this.BtnOutput.Tag = "BTN_OUTPUT";
            this.BtnOutput.Text = "Output";
            this.BtnOutput.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnOutput.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnOutput_ButtonClick);
            // 
            // BtnPattern
            // 
            this.BtnPattern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnPattern.CustomInt1 = 0;
            this.BtnPattern.CustomInt2 = 0;
            this.BtnPattern.CustomInt3 = 0;
            this.BtnPattern.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnPattern.FontUseCustom = true;
            this.BtnPattern.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnPattern.Location = new System.Drawing.Point(272, 103);
            this.BtnPattern.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPattern.Name = "BtnPattern";
            this.BtnPattern.Size = new System.Drawing.Size(76, 32);
            this.BtnPattern.TabIndex = 1;
            this.BtnPattern.Tag = "BTN_EDIT_PATTERN";
            this.BtnPattern.Text = "Edit...";
            this.BtnPattern.TextFont = new System.Drawing.Font("Segoe UI Semibold", 7.75F);
            this.BtnPattern.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnPattern_ButtonClick);
            // 
            // comboPattern
            // 
            this.comboPattern.AllString = "All";
            this.comboPattern.CheckBoxMode = false;
            this.comboPattern.CheckBoxModeRaiseEvent = false;
            this.comboPattern.CheckBoxShowAll = false;
            this.comboPattern.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboPattern.ForeColor = System.Drawing.Color.White;
            this.comboPattern.Highlighted = false;
            this.comboPattern.ImageList = null;
            this.comboPattern.Location = new System.Drawing.Point(15, 105);
            this.comboPattern.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboPattern.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboPattern.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboPattern.Name = "comboPattern";
            this.comboPattern.NoneString = "None";
            this.comboPattern.SelectedIndex = -1;
            this.comboPattern.Size = new System.Drawing.Size(252, 24);
            this.comboPattern.TabIndex = 0;
            this.comboPattern.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboPattern.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboPattern_SelectedIndexChanged);
            // 
            // panelAlarmOutput
            // 
            this.panelAlarmOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panelAlarmOutput.Controls.Add(this.lbOutPush2);
            this.panelAlarmOutput.Controls.Add(this.lbOutPush);
            this.panelAlarmOutput.Controls.Add(this.lbOutCms2);
            this.panelAlarmOutput.Controls.Add(this.lbOutCms);
            this.panelAlarmOutput.Controls.Add(this.gridOutSys);
            this.panelAlarmOutput.Controls.Add(this.lbOutAlarmInput);
            this.panelAlarmOutput.Controls.Add(this.panelCat2);
            this.panelAlarmOutput.Controls.Add(this.lbOutAlarmInput2);
            this.panelAlarmOutput.Controls.Add(this.lbOutRec);
            this.panelAlarmOutput.Controls.Add(this.lbOutMaxOccurrence2);
            this.panelAlarmOutput.Controls.Add(this.lbOutMinPresence2);
            this.panelAlarmOutput.Controls.Add(this.lbOutRelay2);
            this.panelAlarmOutput.Controls.Add(this.lbOutEmail2);
            this.panelAlarmOutput.Controls.Add(this.lbOutRec2);
            this.panelAlarmOutput.Controls.Add(this.lbOutObjectType2);
            this.panelAlarmOutput.Controls.Add(this.lbZone);
            this.panelAlarmOutput.Controls.Add(this.lbPattern);
            this.panelAlarmOutput.Controls.Add(this.lbZoneType);
            this.panelAlarmOutput.Controls.Add(this.panelCat3);
            this.panelAlarmOutput.Controls.Add(this.panelCat1);
            this.panelAlarmOutput.Controls.Add(this.gridOut);
            this.panelAlarmOutput.Controls.Add(this.lbOutEventType);
            this.panelAlarmOutput.Controls.Add(this.lbOutObjectType);
            this.panelAlarmOutput.Controls.Add(this.lbOutMaxOccurrence);
            this.panelAlarmOutput.Controls.Add(this.lbOutRelay);
            this.panelAlarmOutput.Controls.Add(this.BtnDelete);
            this.panelAlarmOutput.Controls.Add(this.BtnAdd);
            this.panelAlarmOutput.Controls.Add(this.lbOutEmail);
            this.panelAlarmOutput.Controls.Add(this.lbOutMinPresence);
            this.panelAlarmOutput.Controls.Add(this.groupOutputVariable);
            this.panelAlarmOutput.Location = new System.Drawing.Point(15, 182);
            this.panelAlarmOutput.Name = "panelAlarmOutput";
            this.panelAlarmOutput.Size = new System.Drawing.Size(904, 391);
            this.panelAlarmOutput.TabIndex = 9;
            this.panelAlarmOutput.SizeChanged += new System.EventHandler(this.panelAlarmOutput_SizeChanged);
            // 
            // lbOutPush2
            // 
            this.lbOutPush2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbOutPush2.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOutPush2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbOutPush2.ForeColor = System.Drawing.Color.White;
            this.lbOutPush2.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOutPush2.Highlighted = false;
            this.lbOutPush2.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOutPush2.HotTracked = false;
            this.lbOutPush2.Location = new System.Drawing.Point(672, 298);
            this.lbOutPush2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOutPush2.Name = "lbOutPush2";
            this.lbOutPush2.Size = new System.Drawing.Size(49, 18);
            this.lbOutPush2.TabIndex = 30;
            this.lbOutPush2.Tag = "LB_PUSH";
            this.lbOutPush2.Text = "Push";
            this.lbOutPush2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbOutPush
            // 
            this.lbOutPush.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbOutPush.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOutPush.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbOutPush.ForeColor = System.Drawing.Color.White;
            this.lbOutPush.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOutPush.Highlighted = false;
            this.lbOutPush.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOutPush.HotTracked = false;
            this.lbOutPush.Location = new System.Drawing.Point(672, 33);
            this.lbOutPush.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOutPush.Name = "lbOutPush";
            this.lbOutPush.Size = new System.Drawing.Size(49, 18);
            this.lbOutPush.TabIndex = 29;
            this.lbOutPush.Tag = "LB_PUSH";
            this.lbOutPush.Text = "Push";
            this.lbOutPush.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbOutAlarmInput
            // 
            this.lbOutAlarmInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbOutAlarmInput.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOutAlarmInput.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbOutAlarmInput.ForeColor = System.Drawing.Color.White;
            this.lbOutAlarmInput.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOutAlarmInput.Highlighted = false;
            this.lbOutAlarmInput.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOutAlarmInput.HotTracked = false;
            this.lbOutAlarmInput.Location = new System.Drawing.Point(313, 33);
            this.lbOutAlarmInput.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOutAlarmInput.Name = "lbOutAlarmInput";
            this.lbOutAlarmInput.Size = new System.Drawing.Size(76, 18);
            this.lbOutAlarmInput.TabIndex = 25;
            this.lbOutAlarmInput.Tag = "LB_ALARM_INPUT";
            this.lbOutAlarmInput.Text = "Alarm Input";
            this.lbOutAlarmInput.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelCat2
            // 
            this.panelCat2.Controls.Add(this.groupCat2);
            this.panelCat2.Location = new System.Drawing.Point(311, 3);
            this.panelCat2.Name = "panelCat2";
            this.panelCat2.Size = new System.Drawing.Size(277, 19);
            this.panelCat2.TabIndex = 27;
            // 
            // groupCat2
            // 
            this.groupCat2.CheckBoxMode = false;
            this.groupCat2.Checked = false;
            this.groupCat2.Controls.Add(this.lbCat2);
            this.groupCat2.Location = new System.Drawing.Point(0, -2);
            this.groupCat2.Name = "groupCat2";
            this.groupCat2.RadioButtonMode = false;
            this.groupCat2.Size = new System.Drawing.Size(274, 23);
            this.groupCat2.TabIndex = 11;
            this.groupCat2.TabStop = false;
            this.groupCat2.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // lbCat2
            // 
            this.lbCat2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbCat2.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbCat2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbCat2.ForeColor = System.Drawing.Color.White;
            this.lbCat2.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbCat2.Highlighted = false;
            this.lbCat2.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbCat2.HotTracked = false;
            this.lbCat2.Location = new System.Drawing.Point(99, 3);
            this.lbCat2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbCat2.Name = "lbCat2";
            this.lbCat2.Size = new System.Drawing.Size(60, 18);
            this.lbCat2.TabIndex = 11;
            this.lbCat2.Tag = "LB_CONDITIONS";
            this.lbCat2.Text = "Conditions";
            this.lbCat2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbOutAlarmInput2
            // 
            this.lbOutAlarmInput2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbOutAlarmInput2.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbOutAlarmInput2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbOutAlarmInput2.ForeColor = System.Drawing.Color.White;
            this.lbOutAlarmInput2.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbOutAlarmInput2.Highlighted = false;
            this.lbOutAlarmInput2.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbOutAlarmInput2.HotTracked = false;
            this.lbOutAlarmInput2.Location = new System.Drawing.Point(313, 298);
            this.lbOutAlarmInput2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbOutAlarmInput2.Name = "lbOutAlarmInput2";
            this.lbOutAlarmInput2.Size = new System.Drawing.Size(76, 18);
            this.lbOutAlarmInput2.TabIndex = 26;
            this.lbOutAlarmInput2.Tag = "LB_ALARM_INPUT";
            this.lbOutAlarmInput2.Text = "Alarm Input";
            this.lbOutAlarmInput2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelCat3
            // 
            this.panelCat3.Controls.Add(this.groupCat3);
            this.panelCat3.Location = new System.Drawing.Point(591, 3);
            this.panelCat3.Name = "panelCat3";
            this.panelCat3.Size = new System.Drawing.Size(222, 19);
            this.panelCat3.TabIndex = 24;
            // 
            // groupCat3
            // 
            this.groupCat3.CheckBoxMode = false;
            this.groupCat3.Checked = false;
            this.groupCat3.Controls.Add(this.lbCat3);
            this.groupCat3.Location = new System.Drawing.Point(3, -2);
            this.groupCat3.Name = "groupCat3";
            this.groupCat3.RadioButtonMode = false;
            this.groupCat3.Size = new System.Drawing.Size(203, 23);
            this.groupCat3.TabIndex = 12;
            this.groupCat3.TabStop = false;
            this.groupCat3.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // lbCat3
            // 
            this.lbCat3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbCat3.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbCat3.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbCat3.ForeColor = System.Drawing.Color.White;
            this.lbCat3.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbCat3.Highlighted = false;
            this.lbCat3.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbCat3.HotTracked = false;
            this.lbCat3.Location = new System.Drawing.Point(67, 3);
            this.lbCat3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbCat3.Name = "lbCat3";
            this.lbCat3.Size = new System.Drawing.Size(60, 18);
            this.lbCat3.TabIndex = 11;
            this.lbCat3.Tag = "LB_ACTIONS";
            this.lbCat3.Text = "Actions";
            this.lbCat3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelCat1
            // 
            this.panelCat1.Controls.Add(this.groupCat1);
            this.panelCat1.Location = new System.Drawing.Point(5, 3);
            this.panelCat1.Name = "panelCat1";
            this.panelCat1.Size = new System.Drawing.Size(267, 19);
            this.panelCat1.TabIndex = 11;
            // 
            // groupCat1
            // 
            this.groupCat1.CheckBoxMode = false;
            this.groupCat1.Checked = false;
            this.groupCat1.Controls.Add(this.lbCat1);
            this.groupCat1.Location = new System.Drawing.Point(5, -2);
            this.groupCat1.Name = "groupCat1";
            this.groupCat1.RadioButtonMode = false;
            this.groupCat1.Size = new System.Drawing.Size(254, 23);
            this.groupCat1.TabIndex = 10;
            this.groupCat1.TabStop = false;
            this.groupCat1.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // lbCat1
            // 
            this.lbCat1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbCat1.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbCat1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbCat1.ForeColor = System.Drawing.Color.White;
            this.lbCat1.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbCat1.Highlighted = false;
            this.lbCat1.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbCat1.HotTracked = false;
            this.lbCat1.Location = new System.Drawing.Point(89, 3);
            this.lbCat1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbCat1.Name = "lbCat1";
            this.lbCat1.Size = new System.Drawing.Size(74, 18);
            this.lbCat1.TabIndex = 11;
            this.lbCat1.Tag = "LB_EVENTS";
            this.lbCat1.Text = "Events";
            this.lbCat1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelAlarmInput
            // 
            this.panelAlarmInput.Controls.Add(this.lbInPush);
            this.panelAlarmInput.Controls.Add(this.BtnDown);
            this.panelAlarmInput.Controls.Add(this.BtnUp);
            this.panelAlarmInput.Controls.Add(this.lbInTrigger);
            this.panelAlarmInput.Controls.Add(this.BtnDeleteInput);
            this.panelAlarmInput.Controls.Add(this.lbInEmail);
            this.panelAlarmInput.Controls.Add(this.lbInCms);
            this.panelAlarmInput.Controls.Add(this.BtnAddInput);
            this.panelAlarmInput.Controls.Add(this.lbInAction);
            this.panelAlarmInput.Controls.Add(this.lbInParameter);
            this.panelAlarmInput.Controls.Add(this.groupGridIn2);
            this.panelAlarmInput.Controls.Add(this.lbInRec);
            this.panelAlarmInput.Location = new System.Drawing.Point(937, 182);
            this.panelAlarmInput.Name = "panelAlarmInput";
            this.panelAlarmInput.Size = new System.Drawing.Size(900, 391);
            this.panelAlarmInput.TabIndex = 10;
            this.panelAlarmInput.SizeChanged += new System.EventHandler(this.panelAlarmInput_SizeChanged);
            // 
            // lbInPush
            // 
            this.lbInPush.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbInPush.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbInPush.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbInPush.ForeColor = System.Drawing.Color.White;
            this.lbInPush.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbInPush.Highlighted = false;
            this.lbInPush.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbInPush.HotTracked = false;
            this.lbInPush.Location = new System.Drawing.Point(499, 3);
            this.lbInPush.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbInPush.Name = "lbInPush";
            this.lbInPush.Size = new System.Drawing.Size(49, 18);
            this.lbInPush.TabIndex = 20;
            this.lbInPush.Tag = "LB_PUSH";
            this.lbInPush.Text = "Push";
            this.lbInPush.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // BtnDown
            // 
            this.BtnDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnDown.CustomInt1 = 0;
            this.BtnDown.CustomInt2 = 0;
            this.BtnDown.CustomInt3 = 0;
            this.BtnDown.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnDown.FontUseCustom = false;
            this.BtnDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnDown.Location = new System.Drawing.Point(805, 152);
            this.BtnDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Picture = global::DialogInterface.Properties.Resources.arrow_down;
            this.BtnDown.PictureDisabled = global::DialogInterface.Properties.Resources.arrow_down2;
            this.BtnDown.Size = new System.Drawing.Size(44, 38);
            this.BtnDown.TabIndex = 19;
            this.BtnDown.Tag = "";
            this.BtnDown.Text = "Next";
            this.BtnDown.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnDown.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnDown_ButtonClick);
            // 
            // BtnUp
            // 
            this.BtnUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnUp.CustomInt1 = 0;
            this.BtnUp.CustomInt2 = 0;
            this.BtnUp.CustomInt3 = 0;
            this.BtnUp.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnUp.FontUseCustom = false;
            this.BtnUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnUp.Location = new System.Drawing.Point(805, 108);
            this.BtnUp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Picture = global::DialogInterface.Properties.Resources.arrow_up;
            this.BtnUp.PictureDisabled = global::DialogInterface.Properties.Resources.arrow_up2;
            this.BtnUp.Size = new System.Drawing.Size(44, 38);
            this.BtnUp.TabIndex = 18;
            this.BtnUp.Tag = "";
            this.BtnUp.Text = "Prev";
            this.BtnUp.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnUp.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnUp_ButtonClick);
            // 
            // groupGridIn2
            // 
            this.groupGridIn2.CheckBoxMode = false;
            this.groupGridIn2.Checked = false;
            this.groupGridIn2.Controls.Add(this.lbNoInputDevice);
            this.groupGridIn2.Controls.Add(this.gridIn2);
            this.groupGridIn2.Location = new System.Drawing.Point(5, 18);
            this.groupGridIn2.Name = "groupGridIn2";
            this.groupGridIn2.RadioButtonMode = false;
            this.groupGridIn2.Size = new System.Drawing.Size(793, 368);
            this.groupGridIn2.TabIndex = 17;
            this.groupGridIn2.TabStop = false;
            this.groupGridIn2.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.groupGridIn2.SizeChanged += new System.EventHandler(this.groupGridIn2_SizeChanged);
            // 
            // gridOutSys
            // 
            this.gridOutSys.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.gridOutSys.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.gridOutSys.HealthMode = false;
            this.gridOutSys.Location = new System.Drawing.Point(805, 54);
            this.gridOutSys.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridOutSys.Name = "gridOutSys";
            this.gridOutSys.Size = new System.Drawing.Size(90, 67);
            this.gridOutSys.SystemMode = true;
            this.gridOutSys.TabIndex = 28;
            // 
            // gridOut
            // 
            this.gridOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.gridOut.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.gridOut.HealthMode = false;
            this.gridOut.Location = new System.Drawing.Point(10, 54);
            this.gridOut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridOut.Name = "gridOut";
            this.gridOut.Size = new System.Drawing.Size(788, 225);
            this.gridOut.SystemMode = false;
            this.gridOut.TabIndex = 0;
            // 
            // gridOut2
            // 
            this.gridOut2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.gridOut2.Location = new System.Drawing.Point(5, 13);
            this.gridOut2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridOut2.Name = "gridOut2";
            this.gridOut2.Size = new System.Drawing.Size(783, 60);
            this.gridOut2.TabIndex = 1;
            this.gridOut2.LineSelected += new GarneNix.SimpleEventHandler(this.gridOut2_LineSelected);
            // 
            // configCameraSelector1
            // 
            this.configCameraSelector1.AdvancedButtonVisible = false;
            this.configCameraSelector1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.configCameraSelector1.CameraCount = 16;
            this.configCameraSelector1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.configCameraSelector1.Location = new System.Drawing.Point(0, 0);
            this.configCameraSelector1.Name = "configCameraSelector1";
            this.configCameraSelector1.Size = new System.Drawing.Size(925, 86);
            this.configCameraSelector1.SystemButtonVisible = true;
            this.configCameraSelector1.SystemLabel = "System";
            this.configCameraSelector1.TabIndex = 8;
            this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
            this.configCameraSelector1.Text = "Alarm";
            this.configCameraSelector1.TitleVisible = true;
            this.configCameraSelector1.VideoVisible = true;
            this.configCameraSelector1.ButtonCamera += new GarneNix.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
            this.configCameraSelector1.ButtonSystem += new GarneNix.ButtonEventHandler(this.configCameraSelector1_ButtonSystem);
            // 
            // gridIn2
            // 
            this.gridIn2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.gridIn2.Location = new System.Drawing.Point(6, 13);
            this.gridIn2.Name = "gridIn2";
            this.gridIn2.Size = new System.Drawing.Size(783, 350);
            this.gridIn2.TabIndex = 13;
            this.gridIn2.LineSelected += new GarneNix.SimpleEventHandler(this.gridIn2_LineSelected);
            // 
            // AlarmDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.comboPattern);
            this.Controls.Add(this.BtnPattern);
            this.Controls.Add(this.panelAlarmOutput);
            this.Controls.Add(this.configCameraSelector1);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnInput);
            this.Controls.Add(this.BtnOutput);
            this.Controls.Add(this.panelAlarmInput);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "AlarmDlg";
            this.Size = new System.Drawing.Size(2054, 622);
            this.Load += new System.EventHandler(this.AlarmDlg_Load);
            this.SizeChanged += new System.EventHandler(this.AlarmDlg_SizeChanged);
            this.Resize += new System.EventHandler(this.AlarmDlg_Resize);
            this.groupOutputVariable.ResumeLayout(false);
            this.groupOutputVariable.PerformLayout();
            this.panelAlarmOutput.ResumeLayout(false);
            this.panelCat2.ResumeLayout(false);
            this.groupCat2.ResumeLayout(false);
            this.groupCat2.PerformLayout();
            this.panelCat3.ResumeLayout(false);
            this.groupCat3.ResumeLayout(false);
            this.groupCat3.PerformLayout();
            this.panelCat1.ResumeLayout(false);
            this.groupCat1.ResumeLayout(false);
            this.groupCat1.PerformLayout();
            this.panelAlarmInput.ResumeLayout(false);
            this.groupGridIn2.ResumeLayout(false);
            this.groupGridIn2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
