/*
 * Step 5 of the setup wizard: the home position of the PTZ cameras. The camera strip lists all
 * cameras with only the PTZ ones selectable (SetCameraType locks the others); a camera click is
 * raised as ButtonCamera with the camera index in nParam1. The user moves the camera with the
 * wizard's PTZ controls and names the position in the text box (HomePosition); the host stores
 * the position itself. Captions come from Wizard.ini.
 */
using System;
using System.Windows.Forms;

namespace DialogInterface
{
    /// <summary>
    /// Wraps a camera selector strip and a name text box as one wizard page. The host first sizes
    /// the strip with SelectCameraCount, then types and locks each camera with SetCameraType, and
    /// reads or writes the name through HomePosition. Clicks on the strip come back to the host
    /// through ButtonCamera. LoadOemSkin can re-caption the controls afterwards.
    /// </summary>
    public class WizardPanelHomePos : UserControl
    {
        public event GarneNix.SimpleEventHandler ButtonCamera;
        protected virtual void OnButtonCamera(GarneNix.SimpleEventArgs e)
        {
            // Raising the event with no subscribers would throw, so the call is skipped in that
            // case.
            if (ButtonCamera != null)
                ButtonCamera(this, e);
        }

        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbIntro;
        private ConfigCameraSelector configCameraSelector1;
        private GalraRo.VstLabelV02 lbHomePosition;
        private GalraRo.VstTextBoxV01 tbHomePosition;

        private bool m_bEmbeddedMode = true;
        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

        public WizardPanelHomePos()
        {
            InitializeComponent();
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        public string HomePosition
        {
            get { return tbHomePosition.Text; }
            set { tbHomePosition.Text = value; }
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // The folder is built from the language, e.g. sLang "en" gives "\Captions\en\" under
            // oPath; captions are only applied when locating Wizard.ini succeeds.
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\" + sLang + @"\", "Wizard.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
            }
        }

        public void SelectCamera(int nIndex)
        {
            configCameraSelector1.SelectCamera(nIndex);
        }

        public void SelectCameraCount(int nFixedCount, int nPtzCount)
        {
            // Only the total reaches the strip, e.g. 2 fixed plus 3 PTZ gives 5 cameras; which
            // ones are PTZ must follow through SetCameraType for each index.
            configCameraSelector1.CameraCount = nFixedCount + nPtzCount;
        }

        /// <summary>
        /// nType: 0 none, 1 PTZ, 2 fixed; only PTZ cameras stay selectable.
        /// </summary>
        public void SetCameraType(int nIndex, int nType)
        {
            configCameraSelector1.SetCameraType(nIndex, nType);
            // Any type other than 1 is locked, so 0, 2 or an unknown value all leave the camera
            // unselectable.
            configCameraSelector1.LockCamera(nIndex, nType != 1);
        }

        private void configCameraSelector1_ButtonCamera(object sender, GarneNix.SimpleEventArgs e)
        {
            // The selector's arguments are passed on unchanged, so the host sees the same camera
            // index.
            OnButtonCamera(e);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbIntro = new System.Windows.Forms.Label();
            this.configCameraSelector1 = new DialogInterface.ConfigCameraSelector();
            this.lbHomePosition = new GalraRo.VstLabelV02(this.components);
            this.tbHomePosition = new GalraRo.VstTextBoxV01();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.lbTitle.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbTitle.Location = new System.Drawing.Point(9, 14);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(400, 20);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Tag = "LB_HOME_POSITION_TITLE";
            this.lbTitle.Text = "Home Position";
            // 
            // lbIntro
            // 
            this.lbIntro.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbIntro.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbIntro.Location = new System.Drawing.Point(34, 40);
            this.lbIntro.Name = "lbIntro";
            this.lbIntro.Size = new System.Drawing.Size(880, 20);
            this.lbIntro.TabIndex = 1;
            this.lbIntro.Tag = "LB_HOME_POSITION_INTRO";
            this.lbIntro.Text = "Select each PTZ camera, move it to its home position and name the position.";
            // 
            // configCameraSelector1
            // 
            this.configCameraSelector1.AdvancedButtonVisible = false;
            this.configCameraSelector1.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.configCameraSelector1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.configCameraSelector1.Location = new System.Drawing.Point(25, 64);
            this.configCameraSelector1.Name = "configCameraSelector1";
            this.configCameraSelector1.Size = new System.Drawing.Size(900, 72);
            this.configCameraSelector1.SystemButtonVisible = false;
            this.configCameraSelector1.TabIndex = 2;
            this.configCameraSelector1.TitleVisible = false;
            this.configCameraSelector1.VideoVisible = false;
            this.configCameraSelector1.ButtonCamera += new GarneNix.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
            // 
            // lbHomePosition
            // 
            this.lbHomePosition.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbHomePosition.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
            this.lbHomePosition.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbHomePosition.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbHomePosition.Location = new System.Drawing.Point(34, 143);
            this.lbHomePosition.Name = "lbHomePosition";
            this.lbHomePosition.Size = new System.Drawing.Size(130, 22);
            this.lbHomePosition.TabIndex = 3;
            this.lbHomePosition.Tag = "LB_HOME_POSITION";
            this.lbHomePosition.Text = "Home Position:";
            // 
            // tbHomePosition
            // 
            this.tbHomePosition.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbHomePosition.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbHomePosition.LabelModeBackColor = GalraRoDefines.SkinColor.Bkg;
            this.tbHomePosition.Location = new System.Drawing.Point(168, 140);
            this.tbHomePosition.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbHomePosition.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbHomePosition.Name = "tbHomePosition";
            this.tbHomePosition.MaxLength = 64;
            this.tbHomePosition.Size = new System.Drawing.Size(220, 24);
            this.tbHomePosition.TabIndex = 4;
            this.tbHomePosition.Text = "Home Position";
            this.tbHomePosition.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // WizardPanelHomePos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.tbHomePosition);
            this.Controls.Add(this.lbHomePosition);
            this.Controls.Add(this.configCameraSelector1);
            this.Controls.Add(this.lbIntro);
            this.Controls.Add(this.lbTitle);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "WizardPanelHomePos";
            this.Size = new System.Drawing.Size(946, 472);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
