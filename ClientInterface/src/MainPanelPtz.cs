/*
 * A user control that wraps a pan-tilt-zoom joystick and zoom control, a camera list and a preset
 * list, and re-raises their events to the host as its own events. The host fills the lists through
 * the Clear and Add methods and reads or sets the selections through properties. Joystick, zoom
 * and camera-list events pass through the On methods with their arguments unchanged, while the
 * manual and Go buttons build new SimpleEventArgs. Layout waits for the Load event: until it
 * fires, PositionControls does nothing, so a camera-list visibility set earlier is only applied at
 * load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using GarneNix;


namespace ClientInterface
{
    /// <summary>
    /// Surcharge de Main container
    /// </summary>
    public class MainPanelPtz : System.Windows.Forms.UserControl
    {
        #region Constructor

        public MainPanelPtz()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        #endregion

        #region "Variables"
        /// <summary>
        /// Set only in the Load handler; until then PositionControls returns at once, so layout is
        /// never computed before the control is loaded.
        /// </summary>
        private bool m_bLoaded = false;
        /// <summary>
        /// Remembered here so a value set before Load can still be applied by PositionControls when
        /// Load runs.
        /// </summary>
        private bool m_bCameraListVisible = false;
        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
        /// <summary>
        /// Written to the PTZ control at Load, so it replaces the true value set in
        /// InitializeComponent with this field's false.
        /// </summary>
        private bool m_bBullseyeMode = false;
        #endregion

        #region Designer Variables
        private System.ComponentModel.IContainer components = null;
        private GalraRo.VstButtonV04 BtnManual;
        private GalraRo.VstButtonV04 BtnGo;
        private GalraRo.VstComboBoxV03 cbCamera;
        private System.Windows.Forms.Panel panel1;
        private GalraRo.PtzControl ptzControl1;
        private GalraRo.VstComboBoxV03 cbPreset;
        private System.Windows.Forms.Panel panel2;
        #endregion

        #region Events

        /// <summary>
        /// Raised whenever ptzControl1 reports absolute positioning, with the same arguments.
        /// </summary>
        public event SimpleEventHandler PtzAbsolutePositionning;

        protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e)
        {
            // The delegate is null when nobody has subscribed, so the check avoids a
            // NullReferenceException; the other On methods follow the same pattern.
            if (this.PtzAbsolutePositionning != null)
                this.PtzAbsolutePositionning(this, e);
        }

        public event SimpleEventHandler ZoomSliderChanged;

        protected virtual void OnZoomSliderChanged(SimpleEventArgs e)
        {
            if (this.ZoomSliderChanged != null)
                this.ZoomSliderChanged(this, e);
        }

        public event SimpleEventHandler ButtonManual;

        protected virtual void OnButtonManual(SimpleEventArgs e)
        {
            if (this.ButtonManual != null)
                this.ButtonManual(this, e);
        }

        public event SimpleEventHandler ButtonCallPreset;

        protected virtual void OnButtonCallPreset(SimpleEventArgs e)
        {
            if (this.ButtonCallPreset != null)
                this.ButtonCallPreset(this, e);
        }

        public event SimpleEventHandler PtzStart;

        protected virtual void OnPtzStart(SimpleEventArgs e)
        {
            if (this.PtzStart != null)
                this.PtzStart(this, e);
        }

        /// <summary>
        /// Uses a plain EventHandler, unlike the other events, because ptzControl1's PtzStop
        /// carries no data.
        /// </summary>
        public event EventHandler PtzStop;

        protected virtual void OnPtzStop(EventArgs e)
        {
            if (this.PtzStop != null)
                this.PtzStop(this, e);
        }

        public event SimpleEventHandler ComboCameraChanged;

        protected virtual void OnComboCameraChanged(SimpleEventArgs e)
        {
            if (this.ComboCameraChanged != null)
                this.ComboCameraChanged(this, e);
        }

        #endregion

        #region Components Events

        /// <summary>
        /// m_bLoaded must be set before PositionControls runs, or that method returns without
        /// laying anything out.
        /// </summary>
        private void MainPanelPtz_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;
            PositionControls();
            PtzBullseyeMode = m_bBullseyeMode;
        }

        /// <summary>
        /// With the camera list shown, panel1 moves to top 29 so it sits below the 24-pixel-high
        /// cbCamera at top 0; otherwise it moves to top 0. The joystick is centred by integer
        /// division: with panel1 at 210 wide and ptzControl1 at 128, Left = 105 - 64 = 41.
        /// </summary>
        private void PositionControls()
        {
            if (!m_bLoaded)
                return;

            cbCamera.Visible = m_bCameraListVisible;
            if (m_bCameraListVisible)
            {
                this.panel1.Top = 29;
            }
            else
            {
                this.panel1.Top = 0;
            }
            this.ptzControl1.Left = panel1.Width / 2 - ptzControl1.Width / 2;
        }

        private void BtnManual_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Carries the toggle button's new pushed state, with 0 as the second value.
            SimpleEventArgs eOut = new SimpleEventArgs(e.bPushed , 0);
            OnButtonManual(eOut);
        }

        public void PresetListClear()
        {
            cbPreset.Clear();
        }

        public void PresetListAdd(string sPresetName)
        {
            cbPreset.AddString(sPresetName);
        }

        private void BtnGo_ButtonClick(object sender, ButtonEventArgs e)
        {

            // With no preset chosen the index is -1 and no event is raised.
            if (cbPreset.SelectedIndex >= 0)
            {
                // The index is the zero-based position in the order PresetListAdd added the names,
                // so the host must map it back to its own preset list.
                SimpleEventArgs eOut = new SimpleEventArgs(cbPreset.SelectedIndex, 0);
                OnButtonCallPreset(eOut);
            }

        }

        /// <summary>
        /// Hidden from the designer's property grid, so a design-time value is never written into
        /// InitializeComponent.
        /// </summary>
        [Browsable(false)]
        public int SelectedPreset
        {
            get
            {
                return cbPreset.SelectedIndex;
            }

            set
            {
                cbPreset.SelectedIndex = value;
            }
        }

        public bool CameraListVisible
        {
            get
            {
                return m_bCameraListVisible;
            }

            set
            {
                // Re-lays out at once if already loaded; otherwise the stored value is applied at
                // Load.
                m_bCameraListVisible = value;
                PositionControls();
            }
        }

        public void CameraListClear()
        {
            cbCamera.Clear();
        }

        public void CameraListAdd(string sCameraName)
        {
            cbCamera.AddString(sCameraName);
        }

        [Browsable(false)]
        public int SelectedCamera
        {
            get
            {
                return cbCamera.SelectedIndex;
            }

            set
            {
                cbCamera.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Forwards the combo's own arguments, so the host receives the new index as the combo
        /// reports it.
        /// </summary>
        private void cbCamera_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            OnComboCameraChanged(e);
        }

        [Browsable(false)]
        public int ZoomLevel
        {
            get
            {
                return this.ptzControl1.ZoomLevel;
            }

            set
            {
                this.ptzControl1.ZoomLevel = value;
            }
        }

        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            this.ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
        }

        public void SetAbsolutePanTiltZoom(int nPan, int nTilt, int nZoom)
        {
            this.ptzControl1.SetAbsolutePanTiltZoom(nPan, nTilt, nZoom);
        }

        public void EnablePtzControls(bool bEnableRelative, bool bEnableAbsolute)
        {
            ptzControl1.EnablePtzControls(bEnableRelative, bEnableAbsolute);
        }

        /// <summary>
        /// The getter reads only BtnGo, but the setter changes the combo and the button together so
        /// they stay in step.
        /// </summary>
        public bool PresetListEnabled
        {
            get
            {
                return BtnGo.Enabled;
            }

            set
            {
                this.cbPreset.Enabled = value;
                this.BtnGo.Enabled = value;
            }
        }

        public bool ManualButtonPushed
        {
            get
            {
                return BtnManual.Pushed;
            }

            set
            {
                this.BtnManual.Pushed = value;
            }
        }

        public bool ManualButtonEnabled
        {
            get
            {
                return BtnManual.Enabled;
            }

            set
            {
                this.BtnManual.Enabled = value;
            }
        }

        public bool PtzBullseyeMode
        {
            get
            {
                return ptzControl1.BullseyeMode;
            }

            set
            {
                ptzControl1.BullseyeMode = value;
            }
        }

        private void ptzControl1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning(e);
        }

        private void ptzControl1_PtzStart(object sender, SimpleEventArgs e)
        {
            OnPtzStart(e);
        }

        private void ptzControl1_PtzStop(object sender, EventArgs e)
        {
            OnPtzStop(e);
        }

        private void ptzControl1_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            OnZoomSliderChanged(e);
        }

        #endregion

        #region OEM Skin Management


        /// <summary>
        /// Builds the caption file location from oPath, Captions, the language folder and Main.ini;
        /// strings are loaded into this control's children only when SetNewPathAndFileName returns
        /// true, and otherwise the designer captions stay.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            // Set the INI file path and name
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\" + sLang + @"\", "Main.ini"))
            {
                // Load strings
                this.m_oIniFile.LoadOemStringsFromTag(this.Controls);
            }
        }
        #endregion

        private void ptzControl1_Load(object sender, EventArgs e)
        {

        }

        private void cbPreset_Load(object sender, EventArgs e)
        {

        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 starts at top 29, the layout with the camera list shown; PositionControls
        /// corrects it at load. panel2 is added to panel1 last, so it sits behind the other
        /// children as the dark backdrop of the joystick area.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnManual = new GalraRo.VstButtonV04();
            this.BtnGo = new GalraRo.VstButtonV04();
            this.cbCamera = new GalraRo.VstComboBoxV03();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbPreset = new GalraRo.VstComboBoxV03();
            this.ptzControl1 = new GalraRo.PtzControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnManual
            // 
            this.BtnManual.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnManual.CustomInt1 = 0;
            this.BtnManual.CustomInt2 = 0;
            this.BtnManual.CustomInt3 = 0;
            this.BtnManual.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnManual.FontUseCustom = false;
            this.BtnManual.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnManual.Location = new System.Drawing.Point(58, 228);
            this.BtnManual.Margin = new System.Windows.Forms.Padding(2);
            this.BtnManual.Name = "BtnManual";
            this.BtnManual.PushMode = true;
            this.BtnManual.Size = new System.Drawing.Size(90, 38);
            this.BtnManual.TabIndex = 3;
            this.BtnManual.Tag = "BTN_MANUAL";
            this.BtnManual.Text = "Manual";
            this.BtnManual.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnManual.Unpushable = true;
            this.BtnManual.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnManual_ButtonClick);
            // 
            // BtnGo
            // 
            this.BtnGo.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnGo.CustomInt1 = 0;
            this.BtnGo.CustomInt2 = 0;
            this.BtnGo.CustomInt3 = 0;
            this.BtnGo.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnGo.FontUseCustom = true;
            this.BtnGo.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnGo.Location = new System.Drawing.Point(156, 184);
            this.BtnGo.Margin = new System.Windows.Forms.Padding(2);
            this.BtnGo.Name = "BtnGo";
            this.BtnGo.Size = new System.Drawing.Size(43, 32);
            this.BtnGo.TabIndex = 2;
            this.BtnGo.Tag = "BTN_GO";
            this.BtnGo.Text = "Go";
            this.BtnGo.TextFont = new System.Drawing.Font("Segoe UI Semibold", 7.75F);
            this.BtnGo.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnGo_ButtonClick);
            // 
            // cbCamera
            // 
            this.cbCamera.AllString = "All";
            this.cbCamera.CheckBoxMode = false;
            this.cbCamera.CheckBoxModeRaiseEvent = false;
            this.cbCamera.CheckBoxShowAll = false;
            this.cbCamera.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbCamera.ForeColor = System.Drawing.Color.White;
            this.cbCamera.Highlighted = false;
            this.cbCamera.ImageList = null;
            this.cbCamera.Location = new System.Drawing.Point(8, 0);
            this.cbCamera.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbCamera.MaximumSize = new System.Drawing.Size(9999, 24);
            this.cbCamera.MinimumSize = new System.Drawing.Size(40, 24);
            this.cbCamera.Name = "cbCamera";
            this.cbCamera.NoneString = "None";
            this.cbCamera.SelectedIndex = -1;
            this.cbCamera.Size = new System.Drawing.Size(185, 24);
            this.cbCamera.TabIndex = 0;
            this.cbCamera.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbCamera.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.cbCamera_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbPreset);
            this.panel1.Controls.Add(this.ptzControl1);
            this.panel1.Controls.Add(this.BtnManual);
            this.panel1.Controls.Add(this.BtnGo);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(0, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(210, 275);
            this.panel1.TabIndex = 8;
            // 
            // cbPreset
            // 
            this.cbPreset.AllString = "All";
            this.cbPreset.CheckBoxMode = false;
            this.cbPreset.CheckBoxModeRaiseEvent = false;
            this.cbPreset.CheckBoxShowAll = false;
            this.cbPreset.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbPreset.ForeColor = System.Drawing.Color.White;
            this.cbPreset.Highlighted = false;
            this.cbPreset.ImageList = null;
            this.cbPreset.Location = new System.Drawing.Point(8, 186);
            this.cbPreset.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbPreset.Name = "cbPreset";
            this.cbPreset.NoneString = "None";
            this.cbPreset.SelectedIndex = -1;
            this.cbPreset.Size = new System.Drawing.Size(142, 24);
            this.cbPreset.TabIndex = 1;
            this.cbPreset.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbPreset.Load += new System.EventHandler(this.cbPreset_Load);
            // 
            // ptzControl1
            // 
            this.ptzControl1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.ptzControl1.BullseyeMode = true;
            this.ptzControl1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptzControl1.Location = new System.Drawing.Point(40, 0);
            this.ptzControl1.Name = "ptzControl1";
            this.ptzControl1.Size = new System.Drawing.Size(128, 180);
            this.ptzControl1.TabIndex = 7;
            this.ptzControl1.ZoomLevel = 50;
            this.ptzControl1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzAbsolutePositionning);
            this.ptzControl1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.ptzControl1_ZoomSliderChanged);
            this.ptzControl1.PtzStart += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzStart);
            this.ptzControl1.PtzStop += new System.EventHandler(this.ptzControl1_PtzStop);
            this.ptzControl1.Load += new System.EventHandler(this.ptzControl1_Load);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panel2.Location = new System.Drawing.Point(-2, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(212, 181);
            this.panel2.TabIndex = 8;
            // 
            // MainPanelPtz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cbCamera);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "MainPanelPtz";
            this.Size = new System.Drawing.Size(714, 597);
            this.Load += new System.EventHandler(this.MainPanelPtz_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
