/*
 * Video adjustment panel hosted by the video adjust form opened from the general settings: a
 * preview video window (GetVideoWnd), the pattern being edited (list filled by the host, Patterns
 * button to edit the list) and brightness, contrast and saturation sliders (0 to 100). Moving a
 * slider raises its Changed event with the new value in nParam1, so the host can preview it;
 * values set by the host through the properties are kept within 0 to 100 and raise nothing.
 * Captions come from VideoAdjust.ini.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarneNix;

namespace DialogInterface
{
    /// <summary>
    /// Wraps a designer-built set of custom controls and turns their callbacks into events of its
    /// own. Each slider's ValueChanged is forwarded with its original arguments unless m_bSetting
    /// is up. The pattern combo's change is always forwarded, and each button click becomes a new
    /// empty EventArgs. The m_bSetting flag is raised only inside SetSlider. The embedded-mode flag
    /// is read by every ShowMessageBox call. LoadOemSkin replaces captions through each control's
    /// Tag key, which works because the constructor has already built the controls.
    /// </summary>
    public class VideoAdjustDlg : UserControl
    {
        public event EventHandler ButtonAccept;
        public event EventHandler ButtonCancel;
        public event EventHandler ButtonPattern;
        public event SimpleEventHandler PatternChanged;
        public event SimpleEventHandler BrightnessChanged;
        public event SimpleEventHandler ContrastChanged;
        public event SimpleEventHandler SaturationChanged;

        private System.ComponentModel.IContainer components = null;
        private GalraRo.VideoWnd videoWnd1;
        private GalraRo.VstLabelV02 lbPattern;
        private GalraRo.VstComboBoxV03 comboPattern;
        private GalraRo.VstButtonV04 BtnPattern;
        private GalraRo.VstLabelV02 lbBrightness;
        private GalraRo.VstSliderV01 sliderBrightness;
        private GalraRo.VstLabelV02 lbContrast;
        private GalraRo.VstSliderV01 sliderContrast;
        private GalraRo.VstLabelV02 lbSaturation;
        private GalraRo.VstSliderV01 sliderSaturation;
        private GalraRo.VstButtonV04 BtnAccept;
        private GalraRo.VstButtonV04 BtnCancel;

        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
        /// <summary>
        /// True unless the host changes it; passed to the message box on every ShowMessageBox call.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// True while a property setter moves a slider, so that only the user's moves are raised.
        /// </summary>
        private bool m_bSetting = false;

        public VideoAdjustDlg()
        {
            InitializeComponent();
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // Icon is cast to int before it reaches the message box, and the message box's result
            // is returned as it is.
            return GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // Only the subfolder part is built here: for sLang "EN" it is "\Captions\EN\". If
            // SetNewPathAndFileName rejects the location, no caption is replaced and the designer
            // texts stay.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "VideoAdjust.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
            }
        }

        public IntPtr GetVideoWnd()
        {
            return videoWnd1.GetHwnd();
        }

        #region Values

        public int Brightness
        {
            // The getter reads the slider itself, so it reflects user moves as well as values set
            // by the host.
            get { return sliderBrightness.Value; }
            set { SetSlider(sliderBrightness, value); }
        }

        public int Contrast
        {
            get { return sliderContrast.Value; }
            set { SetSlider(sliderContrast, value); }
        }

        public int Saturation
        {
            get { return sliderSaturation.Value; }
            set { SetSlider(sliderSaturation, value); }
        }

        private void SetSlider(GalraRo.VstSliderV01 oSlider, int nValue)
        {
            // The flag is raised before the assignment and cleared after it. Any ValueChanged the
            // slider raises during the assignment is therefore not passed on as a user change.
            m_bSetting = true;
            // Example: setting Brightness to 130 stores 100, so reading Brightness back gives 100,
            // not 130.
            oSlider.Value = VstTools.GlobalTools.Clamp(nValue, 0, 100);
            m_bSetting = false;
        }

        #endregion

        #region Patterns

        public void ClearPatternList()
        {
            comboPattern.Clear();
        }

        public void AddPattern(string sName)
        {
            comboPattern.AddString(sName);
        }

        public void SetPattern(int nIndex)
        {
            // Unlike the sliders there is no guard flag here. If the combo raises
            // SelectedIndexChanged for this assignment, PatternChanged reaches the host as if the
            // user had chosen.
            comboPattern.SelectedIndex = nIndex;
        }

        public int GetPattern()
        {
            return comboPattern.SelectedIndex;
        }

        #endregion

        #region Control events

        private void sliderBrightness_ValueChanged(object sender, SimpleEventArgs e)
        {
            // The slider's own event args are passed through, so nParam1 is the value as the
            // slider reported it.
            if (!m_bSetting && BrightnessChanged != null) BrightnessChanged(this, e);
        }

        private void sliderContrast_ValueChanged(object sender, SimpleEventArgs e)
        {
            if (!m_bSetting && ContrastChanged != null) ContrastChanged(this, e);
        }

        private void sliderSaturation_ValueChanged(object sender, SimpleEventArgs e)
        {
            if (!m_bSetting && SaturationChanged != null) SaturationChanged(this, e);
        }

        private void comboPattern_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            if (PatternChanged != null) PatternChanged(this, e);
        }

        private void BtnPattern_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The button's args are dropped; handlers get a new empty EventArgs with this control
            // as sender.
            if (ButtonPattern != null) ButtonPattern(this, new EventArgs());
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (ButtonAccept != null) ButtonAccept(this, new EventArgs());
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (ButtonCancel != null) ButtonCancel(this, new EventArgs());
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The container owns the labels created with it; the other controls are disposed by the
        /// base class as children of Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts set here are defaults that LoadOemSkin replaces through the Tag keys. Saturation
        /// starts at 75, while brightness and contrast start at 50.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.videoWnd1 = new GalraRo.VideoWnd();
            this.lbPattern = new GalraRo.VstLabelV02(this.components);
            this.comboPattern = new GalraRo.VstComboBoxV03();
            this.BtnPattern = new GalraRo.VstButtonV04();
            this.lbBrightness = new GalraRo.VstLabelV02(this.components);
            this.sliderBrightness = new GalraRo.VstSliderV01();
            this.lbContrast = new GalraRo.VstLabelV02(this.components);
            this.sliderContrast = new GalraRo.VstSliderV01();
            this.lbSaturation = new GalraRo.VstLabelV02(this.components);
            this.sliderSaturation = new GalraRo.VstSliderV01();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.SuspendLayout();
            // 
            // videoWnd1
            // 
            this.videoWnd1.Location = new System.Drawing.Point(10, 10);
            this.videoWnd1.Name = "videoWnd1";
            this.videoWnd1.Size = new System.Drawing.Size(320, 240);
            this.videoWnd1.TabIndex = 0;
            // 
            // lbPattern
            // 
            this.lbPattern.Location = new System.Drawing.Point(345, 13);
            this.lbPattern.Name = "lbPattern";
            this.lbPattern.Size = new System.Drawing.Size(110, 22);
            this.lbPattern.TabIndex = 1;
            this.lbPattern.Tag = "LB_PATTERN";
            this.lbPattern.Text = "Pattern:";
            // 
            // comboPattern
            // 
            this.comboPattern.Location = new System.Drawing.Point(460, 10);
            this.comboPattern.Name = "comboPattern";
            this.comboPattern.Size = new System.Drawing.Size(140, 24);
            this.comboPattern.TabIndex = 2;
            this.comboPattern.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboPattern_SelectedIndexChanged);
            // 
            // BtnPattern
            // 
            this.BtnPattern.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnPattern.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnPattern.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnPattern.Location = new System.Drawing.Point(610, 3);
            this.BtnPattern.Name = "BtnPattern";
            this.BtnPattern.Size = new System.Drawing.Size(90, 38);
            this.BtnPattern.TabIndex = 3;
            this.BtnPattern.Tag = "BTN_PATTERN";
            this.BtnPattern.Text = "Patterns...";
            this.BtnPattern.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnPattern_ButtonClick);
            // 
            // lbBrightness
            // 
            this.lbBrightness.Location = new System.Drawing.Point(345, 63);
            this.lbBrightness.Name = "lbBrightness";
            this.lbBrightness.Size = new System.Drawing.Size(110, 22);
            this.lbBrightness.TabIndex = 4;
            this.lbBrightness.Tag = "LB_BRIGHTNESS";
            this.lbBrightness.Text = "Brightness:";
            // 
            // sliderBrightness
            // 
            this.sliderBrightness.Location = new System.Drawing.Point(460, 58);
            this.sliderBrightness.Name = "sliderBrightness";
            this.sliderBrightness.ShowCaption = true;
            this.sliderBrightness.Size = new System.Drawing.Size(240, 53);
            this.sliderBrightness.TabIndex = 5;
            this.sliderBrightness.TickMode = true;
            this.sliderBrightness.Value = 50;
            this.sliderBrightness.ValueChanged += new GarneNix.SimpleEventHandler(this.sliderBrightness_ValueChanged);
            // 
            // lbContrast
            // 
            this.lbContrast.Location = new System.Drawing.Point(345, 123);
            this.lbContrast.Name = "lbContrast";
            this.lbContrast.Size = new System.Drawing.Size(110, 22);
            this.lbContrast.TabIndex = 6;
            this.lbContrast.Tag = "LB_CONTRAST";
            this.lbContrast.Text = "Contrast:";
            // 
            // sliderContrast
            // 
            this.sliderContrast.Location = new System.Drawing.Point(460, 118);
            this.sliderContrast.Name = "sliderContrast";
            this.sliderContrast.ShowCaption = true;
            this.sliderContrast.Size = new System.Drawing.Size(240, 53);
            this.sliderContrast.TabIndex = 7;
            this.sliderContrast.TickMode = true;
            this.sliderContrast.Value = 50;
            this.sliderContrast.ValueChanged += new GarneNix.SimpleEventHandler(this.sliderContrast_ValueChanged);
            // 
            // lbSaturation
            // 
            this.lbSaturation.Location = new System.Drawing.Point(345, 183);
            this.lbSaturation.Name = "lbSaturation";
            this.lbSaturation.Size = new System.Drawing.Size(110, 22);
            this.lbSaturation.TabIndex = 8;
            this.lbSaturation.Tag = "LB_SATURATION";
            this.lbSaturation.Text = "Saturation:";
            // 
            // sliderSaturation
            // 
            this.sliderSaturation.Location = new System.Drawing.Point(460, 178);
            this.sliderSaturation.Name = "sliderSaturation";
            this.sliderSaturation.ShowCaption = true;
            this.sliderSaturation.Size = new System.Drawing.Size(240, 53);
            this.sliderSaturation.TabIndex = 9;
            this.sliderSaturation.TickMode = true;
            this.sliderSaturation.Value = 75;
            this.sliderSaturation.ValueChanged += new GarneNix.SimpleEventHandler(this.sliderSaturation_ValueChanged);
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnAccept.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnAccept.Location = new System.Drawing.Point(515, 258);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 10;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnCancel.Location = new System.Drawing.Point(610, 258);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 11;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // VideoAdjustDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.sliderSaturation);
            this.Controls.Add(this.lbSaturation);
            this.Controls.Add(this.sliderContrast);
            this.Controls.Add(this.lbContrast);
            this.Controls.Add(this.sliderBrightness);
            this.Controls.Add(this.lbBrightness);
            this.Controls.Add(this.BtnPattern);
            this.Controls.Add(this.comboPattern);
            this.Controls.Add(this.lbPattern);
            this.Controls.Add(this.videoWnd1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = GalraRoDefines.SkinColor.Text;
            this.Name = "VideoAdjustDlg";
            this.Size = new System.Drawing.Size(710, 307);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
