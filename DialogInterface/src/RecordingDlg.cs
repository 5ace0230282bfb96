/*
 * Recording settings panel hosted by the recording form: the camera header (with a System button
 * and the header video), the recording resolution of the selected camera picked from the list of
 * resolutions the host fills for that camera, and the "duplicate to" row that copies the camera's
 * settings to the checked cameras. Locked cameras can be neither selected nor targeted. The buttons
 * only raise events; ButtonDuplicate is refused with a message while no target camera is checked.
 * In system mode (after the System button) the camera controls are disabled. Captions come from
 * Recording.ini.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarneNix;

namespace DialogInterface
{
    /// <summary>
    /// Exposes camera, resolution and caption calls to the host and raises five events. The only
    /// state kept here is the embedded flag, the system-mode flag and the two message captions. The
    /// selected resolution lives only in the combo box.
    /// </summary>
    public class RecordingDlg : UserControl
    {
        public event EventHandler ButtonAccept;
        public event EventHandler ButtonCancel;
        /// <summary>
        /// Raised after EnableControls has run, so handlers already see the camera controls
        /// disabled.
        /// </summary>
        public event EventHandler ButtonSystem;
        public event EventHandler ButtonDuplicate;
        /// <summary>
        /// Raised after the duplicate row has followed the clicked camera and system mode has been
        /// left. The selector's own args are passed on, so nParam1 is the camera index the handler
        /// below casts to int.
        /// </summary>
        public event SimpleEventHandler ButtonCamera;

        private System.ComponentModel.IContainer components = null;
        private ConfigCameraSelector configCameraSelector1;
        private GalraRo.VstLabelV02 lbResolution;
        private GalraRo.VstComboBoxV03 comboResolution;
        private CameraDuplicateSelector duplicateSelector1;
        private GalraRo.VstButtonV04 BtnAccept;
        private GalraRo.VstButtonV04 BtnCancel;

        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
        /// <summary>
        /// Passed to MsgBox.ShowModal for every message this panel shows.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// Set by the System button and cleared only by a camera click in the header;
        /// EnableControls reads it.
        /// </summary>
        private bool m_bSystemMode = false;
        /// <summary>
        /// Default title and text for the refused duplicate, kept when no caption file or key is
        /// found.
        /// </summary>
        private string m_sOemMsgNoCamera1 = "Duplicate";
        private string m_sOemMsgNoCamera2 = "Check the cameras to duplicate to first.";

        public RecordingDlg()
        {
            InitializeComponent();
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        /// <summary>
        /// Shows a modal box owned by this control, with Icon narrowed to int. The panel itself
        /// always passes 2.
        /// </summary>
        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            return GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // Only when the caption file can be set are any captions read, so on failure the
            // designer texts and message defaults stay.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Recording.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                // Every Read passes the current value as its fallback, so a missing key leaves
                // that caption as it was.
                configCameraSelector1.SystemLabel = m_oIniFile.Read("BUTTONS", "BTN_SYSTEM", "System");
                m_sOemMsgNoCamera1 = m_oIniFile.Read("MESSAGES", "MSG_NO_DUPLICATE_CAMERA1", m_sOemMsgNoCamera1);
                m_sOemMsgNoCamera2 = m_oIniFile.Read("MESSAGES", "MSG_NO_DUPLICATE_CAMERA2", m_sOemMsgNoCamera2);
            }
        }

        #region Cameras

        /// <summary>
        /// The setter keeps the header and the "duplicate to" row at the same count; the getter
        /// reads only the header.
        /// </summary>
        public int CameraCount
        {
            get { return configCameraSelector1.CameraCount; }
            set
            {
                configCameraSelector1.CameraCount = value;
                duplicateSelector1.CameraCount = value;
            }
        }

        /// <summary>
        /// Leaves m_bSystemMode and the enabled state alone. After the System button, the controls
        /// stay disabled until a camera is clicked in the header.
        /// </summary>
        public void SelectCamera(int nIndex)
        {
            configCameraSelector1.SelectCamera(nIndex);
            duplicateSelector1.SelectCamera(nIndex);
        }

        public int GetSelectedCamera()
        {
            return configCameraSelector1.GetSelectedCamera();
        }

        /// <summary>
        /// Applied to both selectors, so the header and the duplicate row agree.
        /// </summary>
        public void LockCamera(int nIndex, bool bLocked)
        {
            configCameraSelector1.LockCamera(nIndex, bLocked);
            duplicateSelector1.LockCamera(nIndex, bLocked);
        }

        /// <summary>
        /// nType: 0 none, 1 PTZ, 2 fixed.
        /// </summary>
        public void SetCameraType(int nIndex, int nType)
        {
            configCameraSelector1.SetCameraType(nIndex, nType);
        }

        /// <summary>
        /// Handle of the header video area, which EnableControls hides in system mode.
        /// </summary>
        public IntPtr GetHeaderVideoWnd()
        {
            return configCameraSelector1.GetVideoWnd();
        }

        /// <summary>
        /// Cameras checked in the "duplicate to" row, bit n for camera n.
        /// </summary>
        public ulong GetDuplicateCameras()
        {
            // A result of 0 means nothing is checked, which is the case
            // duplicateSelector1_ButtonDuplicate refuses.
            return duplicateSelector1.GetDuplicateCameras();
        }

        #endregion

        #region Resolution

        public void ClearResolutionList()
        {
            comboResolution.Clear();
        }

        /// <summary>
        /// Appends, so a resolution's index is its position in the adding order since the last
        /// ClearResolutionList.
        /// </summary>
        public void AddResolution(string sName)
        {
            comboResolution.AddString(sName);
        }

        /// <summary>
        /// Call after the list is filled: with "A" and "B" added, SetResolution(1) selects "B". No
        /// range check is made here.
        /// </summary>
        public void SetResolution(int nIndex)
        {
            comboResolution.SelectedIndex = nIndex;
        }

        /// <summary>
        /// Index of the chosen resolution in the list, -1 when none.
        /// </summary>
        public int GetResolution()
        {
            return comboResolution.SelectedIndex;
        }

        #endregion

        /// <summary>
        /// The header stays enabled so a camera click can leave system mode. Accept and Cancel are
        /// never disabled.
        /// </summary>
        private void EnableControls()
        {
            lbResolution.Enabled = !m_bSystemMode;
            comboResolution.Enabled = !m_bSystemMode;
            duplicateSelector1.Enabled = !m_bSystemMode;
            configCameraSelector1.VideoVisible = !m_bSystemMode;
        }

        #region Control events

        private void configCameraSelector1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            // Cleared before EnableControls so that the camera controls come back on.
            m_bSystemMode = false;
            // Keeps the duplicate row on the camera the user just picked in the header.
            duplicateSelector1.SelectCamera((int)e.nParam1);
            EnableControls();
            if (ButtonCamera != null)
                ButtonCamera(this, e);
        }

        private void configCameraSelector1_ButtonSystem(object sender, ButtonEventArgs e)
        {
            m_bSystemMode = true;
            EnableControls();
            if (ButtonSystem != null)
                ButtonSystem(this, new EventArgs());
        }

        private void duplicateSelector1_ButtonDuplicate(object sender, EventArgs e)
        {
            // No bit set means no target is checked; the event is withheld and the host is not
            // told.
            if (duplicateSelector1.GetDuplicateCameras() == 0)
            {
                ShowMessageBox(m_sOemMsgNoCamera1, m_sOemMsgNoCamera2, 2L);
                return;
            }
            if (ButtonDuplicate != null)
                ButtonDuplicate(this, new EventArgs());
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (ButtonAccept != null)
                ButtonAccept(this, new EventArgs());
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (ButtonCancel != null)
                ButtonCancel(this, new EventArgs());
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Releases the designer container; the base call disposes the child controls.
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
        /// The Tag values are the caption keys LoadOemSkin reads. The count of 16 holds only until
        /// the host sets CameraCount.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.configCameraSelector1 = new DialogInterface.ConfigCameraSelector();
            this.lbResolution = new GalraRo.VstLabelV02(this.components);
            this.comboResolution = new GalraRo.VstComboBoxV03();
            this.duplicateSelector1 = new DialogInterface.CameraDuplicateSelector();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.SuspendLayout();
            // 
            // configCameraSelector1
            // 
            this.configCameraSelector1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.configCameraSelector1.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.configCameraSelector1.CameraCount = 16;
            this.configCameraSelector1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.configCameraSelector1.Location = new System.Drawing.Point(0, 0);
            this.configCameraSelector1.Name = "configCameraSelector1";
            this.configCameraSelector1.Size = new System.Drawing.Size(533, 86);
            this.configCameraSelector1.SystemButtonVisible = true;
            this.configCameraSelector1.SystemLabel = "System";
            this.configCameraSelector1.TabIndex = 0;
            this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
            this.configCameraSelector1.Text = "Recording";
            this.configCameraSelector1.ButtonCamera += new GarneNix.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
            this.configCameraSelector1.ButtonSystem += new GarneNix.ButtonEventHandler(this.configCameraSelector1_ButtonSystem);
            // 
            // lbResolution
            // 
            this.lbResolution.Location = new System.Drawing.Point(15, 110);
            this.lbResolution.Name = "lbResolution";
            this.lbResolution.Size = new System.Drawing.Size(170, 22);
            this.lbResolution.TabIndex = 1;
            this.lbResolution.Tag = "LB_RESOLUTION";
            this.lbResolution.Text = "Recording resolution:";
            // 
            // comboResolution
            // 
            this.comboResolution.Location = new System.Drawing.Point(190, 107);
            this.comboResolution.Name = "comboResolution";
            this.comboResolution.Size = new System.Drawing.Size(250, 24);
            this.comboResolution.TabIndex = 2;
            // 
            // duplicateSelector1
            // 
            this.duplicateSelector1.CameraCount = 16;
            this.duplicateSelector1.Location = new System.Drawing.Point(15, 150);
            this.duplicateSelector1.Name = "duplicateSelector1";
            this.duplicateSelector1.Size = new System.Drawing.Size(352, 38);
            this.duplicateSelector1.TabIndex = 3;
            this.duplicateSelector1.ButtonDuplicate += new System.EventHandler(this.duplicateSelector1_ButtonDuplicate);
            // 
            // BtnAccept
            // 
            this.BtnAccept.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnAccept.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnAccept.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnAccept.Location = new System.Drawing.Point(338, 372);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 4;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnCancel.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnCancel.Location = new System.Drawing.Point(433, 372);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 5;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // RecordingDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.duplicateSelector1);
            this.Controls.Add(this.comboResolution);
            this.Controls.Add(this.lbResolution);
            this.Controls.Add(this.configCameraSelector1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = GalraRoDefines.SkinColor.Text;
            this.Name = "RecordingDlg";
            this.Size = new System.Drawing.Size(533, 420);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
