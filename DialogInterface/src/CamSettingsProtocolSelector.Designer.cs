using System;
using System.ComponentModel;
using System.Windows.Forms;
#pragma warning disable CS0108 // This member hides inherited member; missing new keyword. Generated code.

namespace DialogInterface
{
    partial class CamSettingsProtocolSelector
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GalraRo.DorrezoComboBoxV03 comboConnectionType;
        private GalraRo.DorrezoLabelV02 lbConnectionType;
        private ComboPtzMode comboPtzMode;
        private ProtocolSelector protocolSelectorAnalog;
        private GalraRo.DorrezoLabelV02 lbPtzMode;
        private GalraRo.DorrezoLabelV02 lbProtocol;
        private GalraRo.DorrezoLabelV02 lbCamModel;
        private GalraRo.DorrezoLabelV02 lbBrand;
        private ProtocolSelector protocolSelectorNetwork;
        private GalraRo.DorrezoLabelV02 lbProtocol2;
        private System.Windows.Forms.Panel panel1;
        private GalraRo.DorrezoComboBoxV03 comboSpacing2;
        private GalraRo.DorrezoComboBoxV03 comboSpacing1;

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
            this.comboConnectionType = new GalraRo.DorrezoComboBoxV03();
            this.lbConnectionType = new GalraRo.DorrezoLabelV02(this.components);
            this.lbPtzMode = new GalraRo.DorrezoLabelV02(this.components);
            this.lbProtocol = new GalraRo.DorrezoLabelV02(this.components);
            this.lbCamModel = new GalraRo.DorrezoLabelV02(this.components);
            this.lbBrand = new GalraRo.DorrezoLabelV02(this.components);
            this.lbProtocol2 = new GalraRo.DorrezoLabelV02(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboPtzMode = new DialogInterface.ComboPtzMode();
            this.protocolSelectorAnalog = new DialogInterface.ProtocolSelector();
            this.protocolSelectorNetwork = new DialogInterface.ProtocolSelector();
            this.comboSpacing2 = new GalraRo.DorrezoComboBoxV03();
            this.comboSpacing1 = new GalraRo.DorrezoComboBoxV03();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboConnectionType
            // 
            this.comboConnectionType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.comboConnectionType.CheckBoxMode = false;
            this.comboConnectionType.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboConnectionType.ForeColor = System.Drawing.Color.White;
            this.comboConnectionType.Highlighted = false;
            this.comboConnectionType.ImageList = null;
            this.comboConnectionType.Location = new System.Drawing.Point(112, 0);
            this.comboConnectionType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboConnectionType.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboConnectionType.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboConnectionType.Name = "comboConnectionType";
            this.comboConnectionType.NoneString = "None";
            this.comboConnectionType.SelectedIndex = -1;
            this.comboConnectionType.Size = new System.Drawing.Size(245, 24);
            this.comboConnectionType.TabIndex = 3;
            this.comboConnectionType.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboConnectionType.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboConnectionType_SelectedIndexChanged);
            // 
            // lbConnectionType
            // 
            this.lbConnectionType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbConnectionType.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbConnectionType.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbConnectionType.ForeColor = System.Drawing.Color.White;
            this.lbConnectionType.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbConnectionType.Highlighted = false;
            this.lbConnectionType.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbConnectionType.HotTracked = false;
            this.lbConnectionType.Location = new System.Drawing.Point(0, 3);
            this.lbConnectionType.Margin = new System.Windows.Forms.Padding(4);
            this.lbConnectionType.Name = "lbConnectionType";
            this.lbConnectionType.Size = new System.Drawing.Size(110, 22);
            this.lbConnectionType.TabIndex = 4;
            this.lbConnectionType.Tag = "LB_CONNECTION_TYPE";
            this.lbConnectionType.Text = "Connection Type";
            // 
            // lbPtzMode
            // 
            this.lbPtzMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbPtzMode.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbPtzMode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPtzMode.ForeColor = System.Drawing.Color.White;
            this.lbPtzMode.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbPtzMode.Highlighted = false;
            this.lbPtzMode.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbPtzMode.HotTracked = false;
            this.lbPtzMode.Location = new System.Drawing.Point(0, 94);
            this.lbPtzMode.Margin = new System.Windows.Forms.Padding(4);
            this.lbPtzMode.Name = "lbPtzMode";
            this.lbPtzMode.Size = new System.Drawing.Size(110, 22);
            this.lbPtzMode.TabIndex = 20;
            this.lbPtzMode.Tag = "LB_PTZ_MODE";
            this.lbPtzMode.Text = "PTZ Mode:";
            // 
            // lbProtocol
            // 
            this.lbProtocol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbProtocol.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbProtocol.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbProtocol.ForeColor = System.Drawing.Color.White;
            this.lbProtocol.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbProtocol.Highlighted = false;
            this.lbProtocol.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbProtocol.HotTracked = false;
            this.lbProtocol.Location = new System.Drawing.Point(0, 64);
            this.lbProtocol.Margin = new System.Windows.Forms.Padding(4);
            this.lbProtocol.Name = "lbProtocol";
            this.lbProtocol.Size = new System.Drawing.Size(110, 22);
            this.lbProtocol.TabIndex = 19;
            this.lbProtocol.Tag = "LB_PROTOCOL";
            this.lbProtocol.Text = "Protocol:";
            // 
            // lbCamModel
            // 
            this.lbCamModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbCamModel.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbCamModel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCamModel.ForeColor = System.Drawing.Color.White;
            this.lbCamModel.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbCamModel.Highlighted = false;
            this.lbCamModel.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbCamModel.HotTracked = false;
            this.lbCamModel.Location = new System.Drawing.Point(0, 34);
            this.lbCamModel.Margin = new System.Windows.Forms.Padding(4);
            this.lbCamModel.Name = "lbCamModel";
            this.lbCamModel.Size = new System.Drawing.Size(110, 22);
            this.lbCamModel.TabIndex = 18;
            this.lbCamModel.Tag = "LB_CAM_MODEL";
            this.lbCamModel.Text = "Cam Model:";
            // 
            // lbBrand
            // 
            this.lbBrand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbBrand.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbBrand.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBrand.ForeColor = System.Drawing.Color.White;
            this.lbBrand.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbBrand.Highlighted = false;
            this.lbBrand.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbBrand.HotTracked = false;
            this.lbBrand.Location = new System.Drawing.Point(0, 4);
            this.lbBrand.Margin = new System.Windows.Forms.Padding(4);
            this.lbBrand.Name = "lbBrand";
            this.lbBrand.Size = new System.Drawing.Size(110, 22);
            this.lbBrand.TabIndex = 17;
            this.lbBrand.Tag = "LB_BRAND";
            this.lbBrand.Text = "Brand:";
            // 
            // lbProtocol2
            // 
            this.lbProtocol2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbProtocol2.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbProtocol2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbProtocol2.ForeColor = System.Drawing.Color.White;
            this.lbProtocol2.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbProtocol2.Highlighted = false;
            this.lbProtocol2.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbProtocol2.HotTracked = false;
            this.lbProtocol2.Location = new System.Drawing.Point(107, 34);
            this.lbProtocol2.Margin = new System.Windows.Forms.Padding(4);
            this.lbProtocol2.Name = "lbProtocol2";
            this.lbProtocol2.Size = new System.Drawing.Size(110, 22);
            this.lbProtocol2.TabIndex = 22;
            this.lbProtocol2.Tag = "LB_PROTOCOL";
            this.lbProtocol2.Text = "Protocol:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbProtocol2);
            this.panel1.Controls.Add(this.lbBrand);
            this.panel1.Controls.Add(this.lbProtocol);
            this.panel1.Controls.Add(this.comboPtzMode);
            this.panel1.Controls.Add(this.lbPtzMode);
            this.panel1.Controls.Add(this.lbCamModel);
            this.panel1.Controls.Add(this.protocolSelectorAnalog);
            this.panel1.Controls.Add(this.protocolSelectorNetwork);
            this.panel1.Location = new System.Drawing.Point(0, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(512, 123);
            this.panel1.TabIndex = 23;
            // 
            // comboPtzMode
            // 
            this.comboPtzMode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPtzMode.Location = new System.Drawing.Point(112, 91);
            this.comboPtzMode.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboPtzMode.Name = "comboPtzMode";
            this.comboPtzMode.Size = new System.Drawing.Size(245, 24);
            this.comboPtzMode.TabIndex = 16;
            this.comboPtzMode.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboPtzMode_SelectedIndexChanged);
            // 
            // protocolSelectorAnalog
            // 
            this.protocolSelectorAnalog.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.protocolSelectorAnalog.Location = new System.Drawing.Point(112, 1);
            this.protocolSelectorAnalog.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.protocolSelectorAnalog.Name = "protocolSelectorAnalog";
            this.protocolSelectorAnalog.Size = new System.Drawing.Size(245, 87);
            this.protocolSelectorAnalog.TabIndex = 15;
            this.protocolSelectorAnalog.SelectionChanged += new System.EventHandler(this.protocolSelectorAnalog_SelectionChanged);
            // 
            // protocolSelectorNetwork
            // 
            this.protocolSelectorNetwork.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.protocolSelectorNetwork.Location = new System.Drawing.Point(257, 1);
            this.protocolSelectorNetwork.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.protocolSelectorNetwork.Name = "protocolSelectorNetwork";
            this.protocolSelectorNetwork.Size = new System.Drawing.Size(245, 87);
            this.protocolSelectorNetwork.TabIndex = 21;
            this.protocolSelectorNetwork.SelectionChanged += new System.EventHandler(this.protocolSelectorNetwork_SelectionChanged);
            // 
            // comboSpacing2
            // 
            this.comboSpacing2.AutoAdjustDropWidth = false;
            this.comboSpacing2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.comboSpacing2.CheckBoxMode = false;
            this.comboSpacing2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboSpacing2.ForeColor = System.Drawing.Color.White;
            this.comboSpacing2.Highlighted = false;
            this.comboSpacing2.ImageList = null;
            this.comboSpacing2.Location = new System.Drawing.Point(587, 59);
            this.comboSpacing2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboSpacing2.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboSpacing2.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboSpacing2.Name = "comboSpacing2";
            this.comboSpacing2.NoneString = "None";
            this.comboSpacing2.SelectedIndex = -1;
            this.comboSpacing2.Size = new System.Drawing.Size(47, 24);
            this.comboSpacing2.TabIndex = 27;
            this.comboSpacing2.TabStop = false;
            this.comboSpacing2.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // comboSpacing1
            // 
            this.comboSpacing1.AutoAdjustDropWidth = false;
            this.comboSpacing1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.comboSpacing1.CheckBoxMode = false;
            this.comboSpacing1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboSpacing1.ForeColor = System.Drawing.Color.White;
            this.comboSpacing1.Highlighted = false;
            this.comboSpacing1.ImageList = null;
            this.comboSpacing1.Location = new System.Drawing.Point(587, 29);
            this.comboSpacing1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboSpacing1.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboSpacing1.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboSpacing1.Name = "comboSpacing1";
            this.comboSpacing1.NoneString = "None";
            this.comboSpacing1.SelectedIndex = -1;
            this.comboSpacing1.Size = new System.Drawing.Size(47, 24);
            this.comboSpacing1.TabIndex = 26;
            this.comboSpacing1.TabStop = false;
            this.comboSpacing1.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // CamSettingsProtocolSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.comboSpacing2);
            this.Controls.Add(this.comboSpacing1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.comboConnectionType);
            this.Controls.Add(this.lbConnectionType);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "CamSettingsProtocolSelector";
            this.Size = new System.Drawing.Size(907, 545);
            this.Load += new System.EventHandler(this.CamSettingsProtocolSelector_Load);
            this.VisibleChanged += new System.EventHandler(this.CamSettingsProtocolSelector_VisibleChanged);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
#pragma warning restore CS0108
