/*
 * Streaming settings dialog of the system panel: the video codec (a list position) and the
 * bandwidth, unlimited or a value in kbit/s typed in a box that is editable only when the limit
 * is on. Accept takes the values and sets m_bAccepted; a box left empty or at 0 keeps the
 * previous value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalraRo;
using GarneNix;
using VstTools;

namespace DialogInterface
{
    /// <summary>
    /// Both buttons close the form, and m_bAccepted tells the caller which one did.
    /// </summary>
    public class TransmissionForm : Form
    {
        /// <summary>
        /// Set by Accept only.
        /// </summary>
        public bool m_bAccepted = false;

        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Last accepted bandwidth. It starts at 600, matching the box's designer text, and changes
        /// only through BandwidthValue or a positive number at Accept.
        /// </summary>
        private int m_nBandwidthValue = 600;

        private IContainer components = null;
        private VstLabelV02 lbVideoCodec;
        private VstComboBoxV03 comboVideoCodec;
        private VstCheckBoxV01 checkBandwidthUnlimited;
        private VstLabelV02 lbBandwidth;
        private VstTextBoxV01 tbBandwidth;
        private VstLabelV02 lbBandwidthUnit;
        private VstButtonV04 BtnAccept;
        private VstButtonV04 BtnCancel;

        public TransmissionForm(bool bEmbeddedMode)
        {
            InitializeComponent();
            // In embedded mode the title-bar control box is hidden, so only Accept and Cancel
            // close the form.
            ControlBox = !bEmbeddedMode;

            // These three entries are positions 0 to 2, which VideoCodec's bound of 3 relies on;
            // adding a codec means changing both places.
            comboVideoCodec.AddString("MJPEG");
            comboVideoCodec.AddString("MPEG-4");
            comboVideoCodec.AddString("H.264");
            comboVideoCodec.SelectedIndex = 0;
            // The checkbox starts checked in the designer, so the box starts disabled.
            EnableControls();
        }

        /// <summary>
        /// Position in the codec list; a value outside it selects the first codec.
        /// </summary>
        public int VideoCodec
        {
            get { return comboVideoCodec.SelectedIndex; }
            set { comboVideoCodec.SelectedIndex = ((value >= 0) && (value < 3)) ? value : 0; }
        }

        public bool BandwidthUnlimited
        {
            get { return checkBandwidthUnlimited.Checked; }
            set { checkBandwidthUnlimited.Checked = value; EnableControls(); }
        }

        /// <summary>
        /// Kbit/s, used when the bandwidth is not unlimited.
        /// </summary>
        public int BandwidthValue
        {
            get { return m_nBandwidthValue; }
            // The field and the box are set together, so a later Accept with the text untouched
            // keeps this value.
            set { m_nBandwidthValue = value; tbBandwidth.Text = value.ToString(); }
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "System.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(Controls);
            }
        }

        private void EnableControls()
        {
            // Only enabling is tied to the checkbox. Accept still parses the box when unlimited is
            // on.
            tbBandwidth.Enabled = !checkBandwidthUnlimited.Checked;
        }

        private void checkBandwidthUnlimited_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nValue = 0;
            // For example, "1200" stores 1200, while "" fails the parse and "0" fails the > 0
            // test, so both keep the previous value. MaxLength 6 caps the text at 999999, well
            // inside int range.
            if (int.TryParse(tbBandwidth.Text, out nValue) && (nValue > 0))
                m_nBandwidthValue = nValue;
            m_bAccepted = true;
            Close();
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_bAccepted = false;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbVideoCodec = new GalraRo.VstLabelV02(this.components);
            this.comboVideoCodec = new GalraRo.VstComboBoxV03();
            this.checkBandwidthUnlimited = new GalraRo.VstCheckBoxV01();
            this.lbBandwidth = new GalraRo.VstLabelV02(this.components);
            this.tbBandwidth = new GalraRo.VstTextBoxV01();
            this.lbBandwidthUnit = new GalraRo.VstLabelV02(this.components);
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.SuspendLayout();
            // 
            // lbVideoCodec
            // 
            this.lbVideoCodec.Location = new System.Drawing.Point(15, 18);
            this.lbVideoCodec.Name = "lbVideoCodec";
            this.lbVideoCodec.Size = new System.Drawing.Size(130, 22);
            this.lbVideoCodec.TabIndex = 0;
            this.lbVideoCodec.Tag = "LB_VIDEO_CODEC";
            this.lbVideoCodec.Text = "Video Codec:";
            // 
            // comboVideoCodec
            // 
            this.comboVideoCodec.Location = new System.Drawing.Point(150, 15);
            this.comboVideoCodec.Name = "comboVideoCodec";
            this.comboVideoCodec.Size = new System.Drawing.Size(160, 24);
            this.comboVideoCodec.TabIndex = 1;
            // 
            // checkBandwidthUnlimited
            // 
            this.checkBandwidthUnlimited.Checked = true;
            this.checkBandwidthUnlimited.Location = new System.Drawing.Point(15, 55);
            this.checkBandwidthUnlimited.Name = "checkBandwidthUnlimited";
            this.checkBandwidthUnlimited.Size = new System.Drawing.Size(295, 22);
            this.checkBandwidthUnlimited.TabIndex = 2;
            this.checkBandwidthUnlimited.Tag = "LB_BANDWIDTH_UNLIMITED";
            this.checkBandwidthUnlimited.Text = "Unlimited bandwidth";
            this.checkBandwidthUnlimited.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.checkBandwidthUnlimited_CheckedChanged);
            // 
            // lbBandwidth
            // 
            this.lbBandwidth.Location = new System.Drawing.Point(15, 93);
            this.lbBandwidth.Name = "lbBandwidth";
            this.lbBandwidth.Size = new System.Drawing.Size(130, 22);
            this.lbBandwidth.TabIndex = 3;
            this.lbBandwidth.Tag = "LB_BANDWIDTH";
            this.lbBandwidth.Text = "Bandwidth:";
            // 
            // tbBandwidth
            // 
            this.tbBandwidth.Location = new System.Drawing.Point(150, 90);
            this.tbBandwidth.MaxLength = 6;
            this.tbBandwidth.Name = "tbBandwidth";
            this.tbBandwidth.NumericOnly = true;
            this.tbBandwidth.Size = new System.Drawing.Size(80, 24);
            this.tbBandwidth.TabIndex = 4;
            this.tbBandwidth.Text = "600";
            // 
            // lbBandwidthUnit
            // 
            this.lbBandwidthUnit.Location = new System.Drawing.Point(236, 93);
            this.lbBandwidthUnit.Name = "lbBandwidthUnit";
            this.lbBandwidthUnit.Size = new System.Drawing.Size(74, 22);
            this.lbBandwidthUnit.TabIndex = 5;
            this.lbBandwidthUnit.Tag = "LB_KBPS";
            this.lbBandwidthUnit.Text = "kbps";
            // 
            // BtnAccept
            // 
            this.BtnAccept.Location = new System.Drawing.Point(125, 135);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 6;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(220, 135);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 7;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // TransmissionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ClientSize = new System.Drawing.Size(325, 185);
            this.Controls.Add(this.lbVideoCodec);
            this.Controls.Add(this.comboVideoCodec);
            this.Controls.Add(this.checkBandwidthUnlimited);
            this.Controls.Add(this.lbBandwidth);
            this.Controls.Add(this.tbBandwidth);
            this.Controls.Add(this.lbBandwidthUnit);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TransmissionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "LB_TRANSMISSION_SETTINGS";
            this.Text = "Streaming Settings";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
