/*
 * Shows a dialog where the user picks an alarm device type and, for two of the types, a model,
 * then builds a device record from that choice. UpdateInterface refills the three combo boxes,
 * keeps their selections and shows only the model box that fits the chosen device. It runs on
 * load, after captions are loaded and whenever any combo changes. After the dialog closes, the
 * caller checks m_bAccepted and calls GetDevice, which turns the combo positions into enum values,
 * a display name and fixed connection defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using BriveVan;
using GarneNix;
using VstTools;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace DialogInterface
{
    public class AlarmSettingsAddDeviceForm : Form
    {
        private IContainer components = null;
        private VstButtonV04 BtnAccept;
        private VstButtonV04 BtnCancel;
        private VstComboBoxV03 comboDevice1;
        private VstLabelV02 lbDevice1;
        private VstLabelV02 lbModel;
        private VstComboBoxV03 comboModelAdvantech;
        private VstComboBoxV03 comboModelAlarmBox;

        /// <summary>
        /// Holds the caption file path set by LoadOemSkin; captions load only after that path is
        /// set successfully.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();

        /// <summary>
        /// Read by the caller after the dialog closes; only the accept button sets it to true.
        /// </summary>
        public bool m_bAccepted = false;

        /// <summary>
        /// The order of these entries is the combo order, and UpdateInterface and GetDevice both
        /// test positions 0 to 7, so reordering them changes which device is returned.
        /// </summary>
        private string m_sAlarmDevice0 = "Provideo GPIO";
        private string m_sAlarmDevice1 = "DV76XX";
        private string m_sAlarmDevice2 = "ONVIF";
        private string m_sAlarmDevice3 = "Advantech";
        private string m_sAlarmDevice4 = "Maxibus";
        private string m_sAlarmDevice5 = "G-Fence 600";
        private string m_sAlarmDevice6 = "G-Fence 600Z";
        private string m_sAlarmDevice7 = "G-Fence 2400";

        private string m_sOemAlarmBoxModel0 = "DV7608";
        private string m_sOemAlarmBoxModel1 = "DV7609";
        private string m_sOemAlarmBoxModel2 = "DV7616";

        private string m_sAdvantechModel0 = "Adam-6060";
        private string m_sAdvantechModel1 = "Adam-6266";
        private string m_sAdvantechModel2 = "Adam-6050";

        /// <summary>
        /// In embedded mode the title-bar control box is hidden, so the two buttons are the way to
        /// close the dialog.
        /// </summary>
        public AlarmSettingsAddDeviceForm(bool bEmbeddedMode)
        {
            InitializeComponent();
            ControlBox = !bEmbeddedMode;
        }

        private void AlarmSettingsAddDeviceForm_Load(object sender, EventArgs e)
        {
            UpdateInterface();
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // The caption file path is built as the caption folder for sLang plus
            // AlarmSettings.ini; if setting the path fails, nothing is loaded and the current
            // captions stay.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "AlarmSettings.ini"))
            {
                // The controls' Tag values set in InitializeComponent, such as LB_DEVICE, are the
                // caption keys.
                m_oIniFile.LoadOemStringsFromTag(Controls);
                UpdateInterface();
            }
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_bAccepted = true;
            Close();
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_bAccepted = false;
            Close();
        }

        private void UpdateInterface()
        {
            // The index is read before Clear and then restored, so a rebuild keeps the user's
            // choice; the designer's -1 (nothing selected yet) becomes 0, which selects the first
            // entry.
            int nIndex = comboDevice1.SelectedIndex;
            comboDevice1.Clear();
            comboDevice1.AddString(m_sAlarmDevice0); // PROVIDEO
            comboDevice1.AddString(m_sAlarmDevice1); // DV76xx
            comboDevice1.AddString(m_sAlarmDevice2); // ONVIF
            comboDevice1.AddString(m_sAlarmDevice3); // Advantech
            comboDevice1.AddString(m_sAlarmDevice4); // Maxibus
            comboDevice1.AddString(m_sAlarmDevice5); // G-Fence 600
            comboDevice1.AddString(m_sAlarmDevice6); // G-Fence 600Z
            comboDevice1.AddString(m_sAlarmDevice7); // G-Fence 2400
            if (nIndex < 0)
                nIndex = 0;
            comboDevice1.SelectedIndex = nIndex;

            // EAlarmBoxModel
            nIndex = comboModelAlarmBox.SelectedIndex;
            comboModelAlarmBox.Clear();
            comboModelAlarmBox.AddString(m_sOemAlarmBoxModel0);
            comboModelAlarmBox.AddString(m_sOemAlarmBoxModel1);
            comboModelAlarmBox.AddString(m_sOemAlarmBoxModel2);
            if (nIndex < 0)
                nIndex = 0;
            comboModelAlarmBox.SelectedIndex = nIndex;

            // EAdvantechModel 
            nIndex = comboModelAdvantech.SelectedIndex;
            comboModelAdvantech.Clear();
            comboModelAdvantech.AddString(m_sAdvantechModel0);
            comboModelAdvantech.AddString(m_sAdvantechModel1);
            comboModelAdvantech.AddString(m_sAdvantechModel2);
            if (nIndex < 0)
                nIndex = 0;
            comboModelAdvantech.SelectedIndex = nIndex;

            // Both model boxes share one slot, and only one can be visible at a time because the
            // device index cannot be both 1 and 3.
            comboModelAlarmBox.Location = comboModelAdvantech.Location;
            comboModelAlarmBox.Visible = comboDevice1.SelectedIndex == 1; // DV76xx
            comboModelAdvantech.Visible = comboDevice1.SelectedIndex == 3; // Advantech
            // The model label shows only while one of the model boxes is visible.
            lbModel.Visible = comboModelAlarmBox.Visible || comboModelAdvantech.Visible;
        }
        /// <summary>
        /// Each selection change reruns the full rebuild so that the model box visibility follows
        /// the device choice.
        /// </summary>
        private void comboDevice1_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            UpdateInterface();
        }

        private void comboModelAdvantech_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            UpdateInterface();
        }

        private void comboModelAlarmBox_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            UpdateInterface();
        }

        public void GetDevice(ref string sName, ref stAlarmDevice oDevice,
            ref int nInputCount, ref int nOutputCount,
            ref EAlarmType nDefaultInputType, ref EAlarmType nDefaultOutputType)
        {
            // The enum value is the combo position plus one, so position 0 gives EAlarmDevice
            // value 1 and position 7 gives value 8.
            oDevice.AlarmDevice = (EAlarmDevice)(comboDevice1.SelectedIndex + 1);
            // Both model enums are filled for every device type, so the AlarmTools calls always
            // receive the current model indexes, even when those boxes are hidden.
            oDevice.BoxDVxxModel = (EBoxDVxxModel)comboModelAlarmBox.SelectedIndex;
            oDevice.AdvantechModel = (EAdvantechModel)comboModelAdvantech.SelectedIndex;

            // The family name is set first and then replaced by the model name when a model is
            // selected; for example, device 1 with model 2 returns m_sOemAlarmBoxModel2. An index
            // outside 0 to 7 leaves sName as the caller passed it.
            if (comboDevice1.SelectedIndex == 0) // PROVIDEO
                sName = m_sAlarmDevice0;
            else if (comboDevice1.SelectedIndex == 1) // DV76xx
            {
                sName = m_sAlarmDevice1;
                if (comboModelAlarmBox.SelectedIndex == 0) // DV7608
                    sName = m_sOemAlarmBoxModel0;
                else if (comboModelAlarmBox.SelectedIndex == 1) // DV7609
                    sName = m_sOemAlarmBoxModel1;
                else if (comboModelAlarmBox.SelectedIndex == 2) // DV7616
                    sName = m_sOemAlarmBoxModel2;
            }
            else if (comboDevice1.SelectedIndex == 2) // ONVIF
                sName = m_sAlarmDevice2;
            else if (comboDevice1.SelectedIndex == 3) // ADVANTECH
            {
                sName = m_sAlarmDevice3;
                if (comboModelAdvantech.SelectedIndex == 0) // ADAM-6060
                    sName = m_sAdvantechModel0;
                else if (comboModelAdvantech.SelectedIndex == 1) // ADAM-6266
                    sName = m_sAdvantechModel1;
                else if (comboModelAdvantech.SelectedIndex == 2) // ADAM-6050
                    sName = m_sAdvantechModel2;
            }
            else if (comboDevice1.SelectedIndex == 4) // MAXIBUS
                sName = m_sAlarmDevice4;
            else if (comboDevice1.SelectedIndex == 5) // G-Fence 600
                sName = m_sAlarmDevice5;
            else if (comboDevice1.SelectedIndex == 6) // G-Fence 600Z
                sName = m_sAlarmDevice6;
            else if (comboDevice1.SelectedIndex == 7) // G-Fence 2400
                sName = m_sAlarmDevice7;

            // The connection fields below get the same fixed defaults whatever device is chosen.
            oDevice.Name = sName;
            oDevice.ComPort = 1;
            oDevice.DeviceId = 0;
            oDevice.NetworkAddress = "192.168.1.50";
            oDevice.NetworkPort = 80;
            oDevice.AdvantechAddress = "192.168.1.50";
            oDevice.AdvantechPort = 502;
            oDevice.NetworkUsername = "admin";
            oDevice.NetworkPassword = "admin";

            // The input/output counts and default alarm types come from the three enum values and
            // are written back through the ref parameters.
            AlarmTools.GetAlarmDeviceIOCount(oDevice.AlarmDevice, oDevice.BoxDVxxModel, oDevice.AdvantechModel, ref nInputCount, ref nOutputCount);
            AlarmTools.GetAlarmDeviceDefaultTypes(oDevice.AlarmDevice, oDevice.BoxDVxxModel, oDevice.AdvantechModel, ref nDefaultInputType, ref nDefaultOutputType);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only the two labels created with the container; the other controls
            // are disposed through the form's Controls collection by base.Dispose.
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
            this.comboDevice1 = new GalraRo.VstComboBoxV03();
            this.lbDevice1 = new GalraRo.VstLabelV02(this.components);
            this.lbModel = new GalraRo.VstLabelV02(this.components);
            this.comboModelAdvantech = new GalraRo.VstComboBoxV03();
            this.comboModelAlarmBox = new GalraRo.VstComboBoxV03();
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
            this.BtnAccept.Location = new System.Drawing.Point(190, 110);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 21;
            this.BtnAccept.Tag = "BTN_ADD_DEV";
            this.BtnAccept.Text = "Ajouter";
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
            this.BtnCancel.Location = new System.Drawing.Point(285, 110);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 22;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // comboDevice1
            // 
            this.comboDevice1.AllString = "All";
            this.comboDevice1.CheckBoxMode = false;
            this.comboDevice1.CheckBoxModeRaiseEvent = false;
            this.comboDevice1.CheckBoxShowAll = false;
            this.comboDevice1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboDevice1.ForeColor = System.Drawing.Color.White;
            this.comboDevice1.Highlighted = false;
            this.comboDevice1.ImageList = null;
            this.comboDevice1.Location = new System.Drawing.Point(120, 20);
            this.comboDevice1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboDevice1.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboDevice1.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboDevice1.Name = "comboDevice1";
            this.comboDevice1.NoneString = "None";
            this.comboDevice1.SelectedIndex = -1;
            this.comboDevice1.Size = new System.Drawing.Size(247, 24);
            this.comboDevice1.TabIndex = 24;
            this.comboDevice1.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboDevice1.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboDevice1_SelectedIndexChanged);
            // 
            // lbDevice1
            // 
            this.lbDevice1.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbDevice1.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbDevice1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDevice1.ForeColor = System.Drawing.Color.White;
            this.lbDevice1.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbDevice1.Highlighted = false;
            this.lbDevice1.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbDevice1.HotTracked = false;
            this.lbDevice1.Location = new System.Drawing.Point(22, 23);
            this.lbDevice1.Margin = new System.Windows.Forms.Padding(4);
            this.lbDevice1.Name = "lbDevice1";
            this.lbDevice1.Size = new System.Drawing.Size(70, 22);
            this.lbDevice1.TabIndex = 23;
            this.lbDevice1.Tag = "LB_DEVICE";
            this.lbDevice1.Text = "Device:";
            // 
            // lbModel
            // 
            this.lbModel.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbModel.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbModel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbModel.ForeColor = System.Drawing.Color.White;
            this.lbModel.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbModel.Highlighted = false;
            this.lbModel.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbModel.HotTracked = false;
            this.lbModel.Location = new System.Drawing.Point(22, 53);
            this.lbModel.Margin = new System.Windows.Forms.Padding(4);
            this.lbModel.Name = "lbModel";
            this.lbModel.Size = new System.Drawing.Size(70, 22);
            this.lbModel.TabIndex = 89;
            this.lbModel.Tag = "LB_MODEL";
            this.lbModel.Text = "Model:";
            // 
            // comboModelAdvantech
            // 
            this.comboModelAdvantech.AllString = "All";
            this.comboModelAdvantech.CheckBoxMode = false;
            this.comboModelAdvantech.CheckBoxModeRaiseEvent = false;
            this.comboModelAdvantech.CheckBoxShowAll = false;
            this.comboModelAdvantech.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboModelAdvantech.ForeColor = System.Drawing.Color.White;
            this.comboModelAdvantech.Highlighted = false;
            this.comboModelAdvantech.ImageList = null;
            this.comboModelAdvantech.Location = new System.Drawing.Point(120, 50);
            this.comboModelAdvantech.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboModelAdvantech.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboModelAdvantech.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboModelAdvantech.Name = "comboModelAdvantech";
            this.comboModelAdvantech.NoneString = "None";
            this.comboModelAdvantech.SelectedIndex = -1;
            this.comboModelAdvantech.Size = new System.Drawing.Size(247, 24);
            this.comboModelAdvantech.TabIndex = 90;
            this.comboModelAdvantech.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboModelAdvantech.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboModelAdvantech_SelectedIndexChanged);
            // 
            // comboModelAlarmBox
            // 
            this.comboModelAlarmBox.AllString = "All";
            this.comboModelAlarmBox.CheckBoxMode = false;
            this.comboModelAlarmBox.CheckBoxModeRaiseEvent = false;
            this.comboModelAlarmBox.CheckBoxShowAll = false;
            this.comboModelAlarmBox.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboModelAlarmBox.ForeColor = System.Drawing.Color.White;
            this.comboModelAlarmBox.Highlighted = false;
            this.comboModelAlarmBox.ImageList = null;
            this.comboModelAlarmBox.Location = new System.Drawing.Point(205, 63);
            this.comboModelAlarmBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboModelAlarmBox.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboModelAlarmBox.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboModelAlarmBox.Name = "comboModelAlarmBox";
            this.comboModelAlarmBox.NoneString = "None";
            this.comboModelAlarmBox.SelectedIndex = -1;
            this.comboModelAlarmBox.Size = new System.Drawing.Size(247, 24);
            this.comboModelAlarmBox.TabIndex = 92;
            this.comboModelAlarmBox.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboModelAlarmBox.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboModelAlarmBox_SelectedIndexChanged);
            //
            // AlarmSettingsAddDeviceForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.ClientSize = new System.Drawing.Size(385, 154);
            this.Controls.Add(this.comboModelAlarmBox);
            this.Controls.Add(this.lbModel);
            this.Controls.Add(this.comboModelAdvantech);
            this.Controls.Add(this.comboDevice1);
            this.Controls.Add(this.lbDevice1);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmSettingsAddDeviceForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "LB_ADD_DEVICE";
            this.Text = "Add New Device";
            this.Load += new System.EventHandler(this.AlarmSettingsAddDeviceForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
