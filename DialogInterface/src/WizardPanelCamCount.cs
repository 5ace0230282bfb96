/*
 * A wizard page where the user picks how many PTZ and fixed cameras to configure, using two combo
 * boxes whose item at index n is the text of n, so the selected index is the count itself. Health
 * mode hides the PTZ row and rebuilds the fixed list up to HealthModeMaxCam, but only once Load
 * has run; before that the property setters just store values. Changing either combo raises
 * CameraCountChanged. ValidateData checks the pair of counts and reports problems through MsgBox,
 * using texts that LoadOemSkin can replace from a language-specific Wizard.ini.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using VstTools;

namespace DialogInterface
{
    public class WizardPanelCamCount : UserControl
    {
        const Int32 MAX_PTZ_COUNT = 64;
        const Int32 MAX_FIXED_COUNT = 64;
        const Int32 MAX_CAM_COUNT = 64;
        String m_sOemInvalidNoCamera1 = "Invalid Configuration";
        String m_sOemInvalidNoCamera2 = "You must configure at least 1 camera. Please add a camera.";
        String m_sOemInvalidTooMany1 = "Invalid Configuration";
        String m_sOemInvalidTooMany2 = "You cannot configure more than 16 cameras. Please remove cameras.";
        /// <summary>
        /// Set only by the Load handler, so HealthMode and HealthModeMaxCam defer their list
        /// rebuild until the page has loaded.
        /// </summary>
        bool m_bLoaded = false;
        bool m_bHealthMode = false;
        Int32 m_nHealthModeMaxCam = MAX_FIXED_COUNT;
        CIniFileTools m_oIniFile = new CIniFileTools();

        Boolean m_bEmbeddedMode = true;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbIntro;
        private GalraRo.VstLabelV02 lbFixed;
        private GalraRo.VstComboBoxV03 comboPtz;
        private GalraRo.VstLabelV02 lbPtz;
        private GalraRo.VstComboBoxV03 comboFixed;


        public event GarneNix.SimpleEventHandler CameraCountChanged;

        /// <summary>
        /// Both combo handlers route through here, so subscribers get one event type whichever
        /// count changed, with the combo's own event args passed on.
        /// </summary>
        protected virtual void OnCameraCountChanged(GarneNix.SimpleEventArgs e)
        {
            if (CameraCountChanged != null)
            {
                CameraCountChanged(this, e);
            }
        }

        public WizardPanelCamCount()
        {
            InitializeComponent();

            // Add list of cameras.
            comboPtz.Clear();
            comboFixed.Clear();
            // The loops run inclusively, giving 65 items ("0" to "64"), so the selected index
            // equals the chosen count. Setting index 0 afterwards replaces the -1 from
            // InitializeComponent.
            for (int n = 0; n <= MAX_PTZ_COUNT; n++)
            {
                comboPtz.AddString(n.ToString());
            }
            for (int n = 0; n <= MAX_FIXED_COUNT; n++)
            {
                comboFixed.AddString(n.ToString());
            }
            comboPtz.SelectedIndex = 0;
            comboFixed.SelectedIndex = 0;
        }

        private void WizardPanelCamCount_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;
            EnableControls();
        }

        public Boolean EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        /// <summary>
        /// Use this mode when dealing with ZVR with no PTZ/Analog channels.
        /// </summary>
        public Boolean HealthMode
        {
            get { return m_bHealthMode; }
            set
            {
                m_bHealthMode = value;
                if (m_bLoaded)
                    EnableControls();
            }
        }

        public Int32 HealthModeMaxCam
        {
            get { return m_nHealthModeMaxCam; }
            set
            {
                m_nHealthModeMaxCam = value;
                if (m_bLoaded)
                    EnableControls();
            }
        }

        /// <summary>
        /// Rebuilds the fixed list rather than just hiding items, so the largest selectable count
        /// matches the active mode.
        /// </summary>
        private void EnableControls()
        {
            comboPtz.Visible = !m_bHealthMode;
            lbPtz.Visible = !m_bHealthMode;

            // The index is read before Clear because Clear drops the current selection. For
            // example, with 20 selected and a health maximum of 8, the list is rebuilt as 0..8 and
            // the index passes through GlobalTools.Clamp with the bounds 0 and 8.
            int nIdx = comboFixed.SelectedIndex;
            comboFixed.Clear();
            int nMax = MAX_FIXED_COUNT;
            if (m_bHealthMode)
            {
                nMax = m_nHealthModeMaxCam;
            }
            for (int n = 0; n <= nMax; n++)
            {
                comboFixed.AddString(n.ToString());
            }
            nIdx = GlobalTools.Clamp(nIdx, 0, nMax);
            comboFixed.SelectedIndex = nIdx;
        }

        public void LoadOemSkin(string oPath, String sLang)
        {
            // Looks under oPath + \Captions\<lang>\ for Wizard.ini. When SetNewPathAndFileName
            // returns false, the texts and messages set in the field initialisers stay in place.
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\" + sLang + @"\", "Wizard.ini"))
            {
                // Load OEM texts
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                // Load local messages
                m_sOemInvalidNoCamera1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_NO_CAMERA1", "Invalid Configuration");
                m_sOemInvalidNoCamera2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_NO_CAMERA2", "You must configure at least 1 camera. Please add a camera.");
                m_sOemInvalidTooMany1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_TOO_MANY1", "Invalid Configuration");
                m_sOemInvalidTooMany2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_TOO_MANY2", "You cannot configure more than 16 cameras. Please remove cameras.");
            }
        }

        public Boolean ShowMessageBox(String Title, String Description, Int64 Icon)
        {
            // Icon is narrowed to int. The EmbeddedMode flag and this control are passed along to
            // MsgBox.ShowModal.
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public int PtzCount
        {
            set
            {
                // The value passed through GlobalTools.Clamp with the bounds 0 and MAX_PTZ_COUNT
                // becomes the selected index, which the getter returns directly as the count.
                int nClamped = GlobalTools.Clamp(value, 0, MAX_PTZ_COUNT);
                comboPtz.SelectedIndex = nClamped;
            }

            get
            {
                return comboPtz.SelectedIndex;
            }
        }

        public int FixedCount
        {
            set
            {
                int nMax = (m_bLoaded && m_bHealthMode) ? m_nHealthModeMaxCam : MAX_FIXED_COUNT;
                int nClamped = GlobalTools.Clamp(value, 0, nMax);
                comboFixed.SelectedIndex = nClamped;
            }

            get
            {
                return comboFixed.SelectedIndex;
            }
        }

        private void comboPtz_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnCameraCountChanged(e);
        }

        private void comboFixed_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnCameraCountChanged(e);
        }

        /// <summary>
        /// Returns true only when the total is between 1 and MAX_CAM_COUNT. For example, 0 PTZ and
        /// 0 fixed shows the no-camera message, and 40 PTZ plus 30 fixed (70 &gt; 64) shows the
        /// too-many message. Both return false and pass icon code 2.
        /// </summary>
        public Boolean ValidateData()
        {
            Boolean bRes = false;
            // If at least one camera is set
            if (comboPtz.SelectedIndex > 0)
            {
                bRes = true;
            }
            if (comboFixed.SelectedIndex > 0)
            {
                bRes = true;
            }

            if (!bRes)
            {
                ShowMessageBox(m_sOemInvalidNoCamera1, m_sOemInvalidNoCamera2, 2L);
            }
            else if (comboPtz.SelectedIndex + comboFixed.SelectedIndex > MAX_CAM_COUNT)
            {
                bRes = false;
                ShowMessageBox(m_sOemInvalidTooMany1, m_sOemInvalidTooMany2, 2L);
            }
            return bRes;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the labels and combos and wires each combo's SelectedIndexChanged and the
        /// control's Load handler. The Tag values set here are the keys handed to
        /// LoadOemStringsFromTag.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbIntro = new System.Windows.Forms.Label();
            this.lbFixed = new GalraRo.VstLabelV02(this.components);
            this.comboPtz = new GalraRo.VstComboBoxV03();
            this.lbPtz = new GalraRo.VstLabelV02(this.components);
            this.comboFixed = new GalraRo.VstComboBoxV03();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(9, 14);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(213, 20);
            this.lbTitle.TabIndex = 73;
            this.lbTitle.Tag = "LB_CAMERA_COUNT_TITLE";
            this.lbTitle.Text = "Camera Count";
            // 
            // lbIntro
            // 
            this.lbIntro.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIntro.ForeColor = System.Drawing.Color.White;
            this.lbIntro.Location = new System.Drawing.Point(34, 55);
            this.lbIntro.Name = "lbIntro";
            this.lbIntro.Size = new System.Drawing.Size(428, 20);
            this.lbIntro.TabIndex = 71;
            this.lbIntro.Tag = "LB_CAMERA_COUNT_INTRO";
            this.lbIntro.Text = "Enter the number of cameras that will be configured.";
            // 
            // lbFixed
            // 
            this.lbFixed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbFixed.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbFixed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFixed.ForeColor = System.Drawing.Color.White;
            this.lbFixed.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbFixed.Highlighted = false;
            this.lbFixed.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbFixed.HotTracked = false;
            this.lbFixed.Location = new System.Drawing.Point(34, 121);
            this.lbFixed.Margin = new System.Windows.Forms.Padding(4);
            this.lbFixed.Name = "lbFixed";
            this.lbFixed.Size = new System.Drawing.Size(178, 22);
            this.lbFixed.TabIndex = 76;
            this.lbFixed.Tag = "LB_NB_FIXED_CAM";
            this.lbFixed.Text = "Number of Fixed Cameras";
            // 
            // comboPtz
            // 
            this.comboPtz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.comboPtz.CheckBoxMode = false;
            this.comboPtz.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboPtz.ForeColor = System.Drawing.Color.White;
            this.comboPtz.Highlighted = false;
            this.comboPtz.ImageList = null;
            this.comboPtz.Location = new System.Drawing.Point(223, 88);
            this.comboPtz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboPtz.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboPtz.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboPtz.Name = "comboPtz";
            this.comboPtz.NoneString = "None";
            this.comboPtz.SelectedIndex = -1;
            this.comboPtz.Size = new System.Drawing.Size(78, 24);
            this.comboPtz.TabIndex = 75;
            this.comboPtz.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboPtz.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboPtz_SelectedIndexChanged);
            // 
            // lbPtz
            // 
            this.lbPtz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbPtz.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbPtz.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPtz.ForeColor = System.Drawing.Color.White;
            this.lbPtz.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbPtz.Highlighted = false;
            this.lbPtz.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbPtz.HotTracked = false;
            this.lbPtz.Location = new System.Drawing.Point(34, 91);
            this.lbPtz.Margin = new System.Windows.Forms.Padding(4);
            this.lbPtz.Name = "lbPtz";
            this.lbPtz.Size = new System.Drawing.Size(178, 22);
            this.lbPtz.TabIndex = 74;
            this.lbPtz.Tag = "LB_NB_PTZ_CAM";
            this.lbPtz.Text = "Number of PTZ Cameras";
            // 
            // comboFixed
            // 
            this.comboFixed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.comboFixed.CheckBoxMode = false;
            this.comboFixed.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboFixed.ForeColor = System.Drawing.Color.White;
            this.comboFixed.Highlighted = false;
            this.comboFixed.ImageList = null;
            this.comboFixed.Location = new System.Drawing.Point(223, 118);
            this.comboFixed.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboFixed.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboFixed.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboFixed.Name = "comboFixed";
            this.comboFixed.NoneString = "None";
            this.comboFixed.SelectedIndex = -1;
            this.comboFixed.Size = new System.Drawing.Size(78, 24);
            this.comboFixed.TabIndex = 77;
            this.comboFixed.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboFixed.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboFixed_SelectedIndexChanged);
            // 
            // WizardPanelCamCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Controls.Add(this.comboFixed);
            this.Controls.Add(this.lbFixed);
            this.Controls.Add(this.comboPtz);
            this.Controls.Add(this.lbPtz);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbIntro);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "WizardPanelCamCount";
            this.Size = new System.Drawing.Size(595, 187);
            this.Load += new System.EventHandler(this.WizardPanelCamCount_Load);
            this.ResumeLayout(false);
        }
    }
}
