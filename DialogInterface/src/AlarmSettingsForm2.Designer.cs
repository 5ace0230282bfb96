using System;
using GalraRo;
using BriveVan;
using VstTools;
using GarneNix;

namespace DialogInterface
{
    partial class AlarmSettingsForm2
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.devicesTreeView = new System.Windows.Forms.TreeView();
            this.BtnAdd = new GalraRo.VstButtonV04();
            this.BtnDelete = new GalraRo.VstButtonV04();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.BtnDown = new GalraRo.VstButtonV04();
            this.BtnUp = new GalraRo.VstButtonV04();
            this.lbNoAlarmDevices = new GalraRo.VstLabelV02(this.components);
            this.lbNoAlarmOutputs = new GalraRo.VstLabelV02(this.components);
            this.lbRelayType = new GalraRo.VstLabelV02(this.components);
            this.lbRelayName = new GalraRo.VstLabelV02(this.components);
            this.gridOutput = new GalraRo.VstGridV01();
            this.lbNoAlarmInputs = new GalraRo.VstLabelV02(this.components);
            this.lbAlarmType = new GalraRo.VstLabelV02(this.components);
            this.lbAlarmName = new GalraRo.VstLabelV02(this.components);
            this.gridInput = new GalraRo.VstGridV01();
            this.panelOutput = new System.Windows.Forms.Panel();
            this.panelInput = new System.Windows.Forms.Panel();
            this.tbEvents = new System.Windows.Forms.TextBox();
            this.headerBeam1 = new HeaderBeam();
            this.deviceDetails = new DialogInterface.AlarmSettingsDevice2();
            this.panelLeft.SuspendLayout();
            this.panelOutput.SuspendLayout();
            this.panelInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnAccept.CustomInt1 = 0;
            this.BtnAccept.CustomInt2 = 0;
            this.BtnAccept.CustomInt3 = 0;
            this.BtnAccept.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAccept.FontUseCustom = false;
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAccept.Location = new System.Drawing.Point(735, 481);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 18;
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
            this.BtnCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.FontUseCustom = false;
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCancel.Location = new System.Drawing.Point(830, 481);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 19;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // devicesTreeView
            // 
            this.devicesTreeView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.devicesTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.devicesTreeView.FullRowSelect = true;
            this.devicesTreeView.HideSelection = false;
            this.devicesTreeView.Location = new System.Drawing.Point(3, 3);
            this.devicesTreeView.Name = "devicesTreeView";
            this.devicesTreeView.ShowLines = false;
            this.devicesTreeView.Size = new System.Drawing.Size(335, 419);
            this.devicesTreeView.TabIndex = 20;
            this.devicesTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.devicesTreeView_BeforeSelect);
            this.devicesTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.devicesTreeView_AfterSelect);
            // 
            // BtnAdd
            // 
            this.BtnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnAdd.CustomInt1 = 0;
            this.BtnAdd.CustomInt2 = 0;
            this.BtnAdd.CustomInt3 = 0;
            this.BtnAdd.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAdd.FontUseCustom = false;
            this.BtnAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAdd.Location = new System.Drawing.Point(12, 437);
            this.BtnAdd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(90, 38);
            this.BtnAdd.TabIndex = 21;
            this.BtnAdd.Tag = "BTN_ADD";
            this.BtnAdd.Text = "Add...";
            this.BtnAdd.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAdd.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAdd_ButtonClick);
            // 
            // BtnDelete
            // 
            this.BtnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnDelete.CustomInt1 = 0;
            this.BtnDelete.CustomInt2 = 0;
            this.BtnDelete.CustomInt3 = 0;
            this.BtnDelete.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDelete.FontUseCustom = false;
            this.BtnDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnDelete.Location = new System.Drawing.Point(107, 437);
            this.BtnDelete.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(90, 38);
            this.BtnDelete.TabIndex = 22;
            this.BtnDelete.Tag = "BTN_DELETE";
            this.BtnDelete.Text = "Delete";
            this.BtnDelete.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnDelete.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnDelete_ButtonClick);
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panelLeft.Controls.Add(this.BtnDown);
            this.panelLeft.Controls.Add(this.BtnUp);
            this.panelLeft.Controls.Add(this.lbNoAlarmDevices);
            this.panelLeft.Controls.Add(this.BtnAdd);
            this.panelLeft.Controls.Add(this.BtnDelete);
            this.panelLeft.Controls.Add(this.devicesTreeView);
            this.panelLeft.Location = new System.Drawing.Point(-2, 44);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(340, 490);
            this.panelLeft.TabIndex = 23;
            this.panelLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.panelLeft_Paint);
            // 
            // BtnDown
            // 
            this.BtnDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnDown.CustomInt1 = 0;
            this.BtnDown.CustomInt2 = 0;
            this.BtnDown.CustomInt3 = 0;
            this.BtnDown.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDown.FontUseCustom = false;
            this.BtnDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnDown.Location = new System.Drawing.Point(294, 437);
            this.BtnDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Picture = global::DialogInterface.Properties.Resources.arrow_down;
            this.BtnDown.PictureDisabled = global::DialogInterface.Properties.Resources.arrow_down2;
            this.BtnDown.Size = new System.Drawing.Size(44, 38);
            this.BtnDown.TabIndex = 25;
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
            this.BtnUp.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnUp.FontUseCustom = false;
            this.BtnUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnUp.Location = new System.Drawing.Point(250, 437);
            this.BtnUp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Picture = global::DialogInterface.Properties.Resources.arrow_up;
            this.BtnUp.PictureDisabled = global::DialogInterface.Properties.Resources.arrow_up2;
            this.BtnUp.Size = new System.Drawing.Size(44, 38);
            this.BtnUp.TabIndex = 24;
            this.BtnUp.Tag = "";
            this.BtnUp.Text = "Prev";
            this.BtnUp.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnUp.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnUp_ButtonClick);
            // 
            // lbNoAlarmDevices
            // 
            this.lbNoAlarmDevices.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbNoAlarmDevices.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbNoAlarmDevices.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNoAlarmDevices.ForeColor = System.Drawing.Color.White;
            this.lbNoAlarmDevices.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbNoAlarmDevices.Highlighted = false;
            this.lbNoAlarmDevices.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbNoAlarmDevices.HotTracked = false;
            this.lbNoAlarmDevices.Location = new System.Drawing.Point(18, 24);
            this.lbNoAlarmDevices.Margin = new System.Windows.Forms.Padding(4);
            this.lbNoAlarmDevices.Name = "lbNoAlarmDevices";
            this.lbNoAlarmDevices.Size = new System.Drawing.Size(306, 48);
            this.lbNoAlarmDevices.TabIndex = 23;
            this.lbNoAlarmDevices.Tag = "MSG_NO_ALARM_DEVICES";
            this.lbNoAlarmDevices.Text = "No alarm devices defined. Click Add to insert a new device.";
            this.lbNoAlarmDevices.WordWrap = true;
            // 
            // lbNoAlarmOutputs
            // 
            this.lbNoAlarmOutputs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbNoAlarmOutputs.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbNoAlarmOutputs.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNoAlarmOutputs.ForeColor = System.Drawing.Color.White;
            this.lbNoAlarmOutputs.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbNoAlarmOutputs.Highlighted = false;
            this.lbNoAlarmOutputs.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbNoAlarmOutputs.HotTracked = false;
            this.lbNoAlarmOutputs.Location = new System.Drawing.Point(0, 148);
            this.lbNoAlarmOutputs.Margin = new System.Windows.Forms.Padding(4);
            this.lbNoAlarmOutputs.Name = "lbNoAlarmOutputs";
            this.lbNoAlarmOutputs.Size = new System.Drawing.Size(338, 48);
            this.lbNoAlarmOutputs.TabIndex = 14;
            this.lbNoAlarmOutputs.Tag = "MSG_NO_ALARM_OUTPUTS";
            this.lbNoAlarmOutputs.Text = "No alarm outputs for the selected devices.";
            this.lbNoAlarmOutputs.Visible = false;
            // 
            // lbRelayType
            // 
            this.lbRelayType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbRelayType.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbRelayType.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRelayType.ForeColor = System.Drawing.Color.White;
            this.lbRelayType.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbRelayType.Highlighted = false;
            this.lbRelayType.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbRelayType.HotTracked = false;
            this.lbRelayType.Location = new System.Drawing.Point(150, 3);
            this.lbRelayType.Margin = new System.Windows.Forms.Padding(4);
            this.lbRelayType.Name = "lbRelayType";
            this.lbRelayType.Size = new System.Drawing.Size(180, 22);
            this.lbRelayType.TabIndex = 12;
            this.lbRelayType.Tag = "LB_RELAY_TYPE";
            this.lbRelayType.Text = "Relay Type";
            this.lbRelayType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbRelayName
            // 
            this.lbRelayName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbRelayName.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbRelayName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRelayName.ForeColor = System.Drawing.Color.White;
            this.lbRelayName.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbRelayName.Highlighted = false;
            this.lbRelayName.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbRelayName.HotTracked = false;
            this.lbRelayName.Location = new System.Drawing.Point(0, 3);
            this.lbRelayName.Margin = new System.Windows.Forms.Padding(4);
            this.lbRelayName.Name = "lbRelayName";
            this.lbRelayName.Size = new System.Drawing.Size(158, 22);
            this.lbRelayName.TabIndex = 11;
            this.lbRelayName.Tag = "LB_RELAY_NAMES";
            this.lbRelayName.Text = "Relay Names";
            this.lbRelayName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // gridOutput
            // 
            this.gridOutput.AutoAdjustLastColWidth = true;
            this.gridOutput.AutoAdjustLineHeight = true;
            this.gridOutput.AutoHideScrollbar = true;
            this.gridOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.gridOutput.BorderSize = 0;
            this.gridOutput.GridBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.gridOutput.GridFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridOutput.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.gridOutput.HeaderForeColor = System.Drawing.Color.White;
            this.gridOutput.HighlightBackground = false;
            this.gridOutput.HotTrack = false;
            this.gridOutput.LineBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.gridOutput.Location = new System.Drawing.Point(3, 25);
            this.gridOutput.Name = "gridOutput";
            this.gridOutput.Size = new System.Drawing.Size(519, 378);
            this.gridOutput.TabIndex = 1;
            // 
            // lbNoAlarmInputs
            // 
            this.lbNoAlarmInputs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbNoAlarmInputs.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbNoAlarmInputs.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNoAlarmInputs.ForeColor = System.Drawing.Color.White;
            this.lbNoAlarmInputs.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbNoAlarmInputs.Highlighted = false;
            this.lbNoAlarmInputs.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbNoAlarmInputs.HotTracked = false;
            this.lbNoAlarmInputs.Location = new System.Drawing.Point(4, 148);
            this.lbNoAlarmInputs.Margin = new System.Windows.Forms.Padding(4);
            this.lbNoAlarmInputs.Name = "lbNoAlarmInputs";
            this.lbNoAlarmInputs.Size = new System.Drawing.Size(338, 48);
            this.lbNoAlarmInputs.TabIndex = 13;
            this.lbNoAlarmInputs.Tag = "MSG_NO_ALARM_INPUTS";
            this.lbNoAlarmInputs.Text = "No alarm inputs for the selected devices.";
            this.lbNoAlarmInputs.Visible = false;
            // 
            // lbAlarmType
            // 
            this.lbAlarmType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbAlarmType.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbAlarmType.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAlarmType.ForeColor = System.Drawing.Color.White;
            this.lbAlarmType.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbAlarmType.Highlighted = false;
            this.lbAlarmType.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbAlarmType.HotTracked = false;
            this.lbAlarmType.Location = new System.Drawing.Point(150, 3);
            this.lbAlarmType.Margin = new System.Windows.Forms.Padding(4);
            this.lbAlarmType.Name = "lbAlarmType";
            this.lbAlarmType.Size = new System.Drawing.Size(180, 22);
            this.lbAlarmType.TabIndex = 12;
            this.lbAlarmType.Tag = "LB_ALARM_TYPE";
            this.lbAlarmType.Text = "Alarm Type";
            this.lbAlarmType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbAlarmName
            // 
            this.lbAlarmName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbAlarmName.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbAlarmName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAlarmName.ForeColor = System.Drawing.Color.White;
            this.lbAlarmName.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbAlarmName.Highlighted = false;
            this.lbAlarmName.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbAlarmName.HotTracked = false;
            this.lbAlarmName.Location = new System.Drawing.Point(0, 3);
            this.lbAlarmName.Margin = new System.Windows.Forms.Padding(4);
            this.lbAlarmName.Name = "lbAlarmName";
            this.lbAlarmName.Size = new System.Drawing.Size(158, 22);
            this.lbAlarmName.TabIndex = 11;
            this.lbAlarmName.Tag = "LB_ALARM_NAMES";
            this.lbAlarmName.Text = "Alarm Names";
            this.lbAlarmName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // gridInput
            // 
            this.gridInput.AutoAdjustLastColWidth = true;
            this.gridInput.AutoAdjustLineHeight = true;
            this.gridInput.AutoHideScrollbar = true;
            this.gridInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.gridInput.BorderSize = 0;
            this.gridInput.GridBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.gridInput.GridFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridInput.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.gridInput.HeaderForeColor = System.Drawing.Color.White;
            this.gridInput.HighlightBackground = false;
            this.gridInput.HotTrack = false;
            this.gridInput.LineBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.gridInput.Location = new System.Drawing.Point(3, 25);
            this.gridInput.Name = "gridInput";
            this.gridInput.Size = new System.Drawing.Size(519, 378);
            this.gridInput.TabIndex = 1;
            // 
            // panelOutput
            // 
            this.panelOutput.Controls.Add(this.lbRelayName);
            this.panelOutput.Controls.Add(this.lbNoAlarmOutputs);
            this.panelOutput.Controls.Add(this.lbRelayType);
            this.panelOutput.Controls.Add(this.gridOutput);
            this.panelOutput.Location = new System.Drawing.Point(345, 53);
            this.panelOutput.Name = "panelOutput";
            this.panelOutput.Size = new System.Drawing.Size(578, 413);
            this.panelOutput.TabIndex = 28;
            // 
            // panelInput
            // 
            this.panelInput.Controls.Add(this.lbAlarmName);
            this.panelInput.Controls.Add(this.lbNoAlarmInputs);
            this.panelInput.Controls.Add(this.lbAlarmType);
            this.panelInput.Controls.Add(this.gridInput);
            this.panelInput.Location = new System.Drawing.Point(342, 53);
            this.panelInput.Name = "panelInput";
            this.panelInput.Size = new System.Drawing.Size(578, 423);
            this.panelInput.TabIndex = 29;
            // 
            // tbEvents
            // 
            this.tbEvents.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.tbEvents.ForeColor = System.Drawing.Color.White;
            this.tbEvents.Location = new System.Drawing.Point(342, 314);
            this.tbEvents.Multiline = true;
            this.tbEvents.Name = "tbEvents";
            this.tbEvents.ReadOnly = true;
            this.tbEvents.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbEvents.Size = new System.Drawing.Size(568, 395);
            this.tbEvents.TabIndex = 30;
            // 
            // headerBeam1
            // 
            this.headerBeam1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(88)))), ((int)(((byte)(88)))));
            this.headerBeam1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerBeam1.Location = new System.Drawing.Point(0, 0);
            this.headerBeam1.Name = "headerBeam1";
            this.headerBeam1.Size = new System.Drawing.Size(935, 47);
            this.headerBeam1.TabIndex = 27;
            this.headerBeam1.Tag = "LB_ALARM_DEVICES";
            this.headerBeam1.Text = "Alarm Devices";
            this.headerBeam1.TitleVisible = true;
            this.headerBeam1.VideoVisible = false;
            // 
            // deviceDetails
            // 
            this.deviceDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.deviceDetails.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.deviceDetails.Location = new System.Drawing.Point(361, 58);
            this.deviceDetails.Name = "deviceDetails";
            this.deviceDetails.Size = new System.Drawing.Size(386, 179);
            this.deviceDetails.TabIndex = 24;
            this.deviceDetails.ButtonScan += new GarneNix.ConnectionEventHandler(this.deviceDetails_ButtonScan);
            // 
            // AlarmSettingsForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.ClientSize = new System.Drawing.Size(935, 530);
            this.Controls.Add(this.tbEvents);
            this.Controls.Add(this.panelInput);
            this.Controls.Add(this.headerBeam1);
            this.Controls.Add(this.deviceDetails);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelOutput);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmSettingsForm2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "LB_WINDOW_TITLE";
            this.Text = "Alarm Settings";
            this.Load += new System.EventHandler(this.AlarmSettingsForm2_Load);
            this.panelLeft.ResumeLayout(false);
            this.panelOutput.ResumeLayout(false);
            this.panelInput.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private GalraRo.VstButtonV04 BtnAccept;
        private GalraRo.VstButtonV04 BtnCancel;
        private System.Windows.Forms.TreeView devicesTreeView;
        private GalraRo.VstButtonV04 BtnAdd;
        private GalraRo.VstButtonV04 BtnDelete;
        private System.Windows.Forms.Panel panelLeft;
        private AlarmSettingsDevice2 deviceDetails;
        private GalraRo.VstLabelV02 lbNoAlarmOutputs;
        private GalraRo.VstLabelV02 lbRelayType;
        private GalraRo.VstLabelV02 lbRelayName;
        private GalraRo.VstGridV01 gridOutput;
        private GalraRo.VstLabelV02 lbNoAlarmInputs;
        private GalraRo.VstLabelV02 lbAlarmType;
        private GalraRo.VstLabelV02 lbAlarmName;
        private GalraRo.VstGridV01 gridInput;
        private HeaderBeam headerBeam1;
        private GalraRo.VstLabelV02 lbNoAlarmDevices;
        private System.Windows.Forms.Panel panelOutput;
        private System.Windows.Forms.Panel panelInput;
        private GalraRo.VstButtonV04 BtnDown;
        private GalraRo.VstButtonV04 BtnUp;
        private System.Windows.Forms.TextBox tbEvents;
    }
}
