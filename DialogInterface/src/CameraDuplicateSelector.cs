/*
 * "Duplicate to" row of the schedule and recording panels: a check-box combo of the cameras,
 * numbered from 1, and a Duplicate button that raises ButtonDuplicate. The current camera and the
 * locked cameras can be neither checked nor chosen; GetDuplicateCameras gives the checked cameras
 * as bits (bit n for camera n, at most 64 cameras).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DialogInterface
{
    public class CameraDuplicateSelector : UserControl
    {
        /// <summary>
        /// MAX_CAMERA_COUNT matches the 64 bits of the ulong mask. It sizes m_bLocked, caps
        /// CameraCount and bounds the indexes LockCamera accepts.
        /// </summary>
        private const int MAX_CAMERA_COUNT = 64;

        public event EventHandler ButtonDuplicate;

        private System.ComponentModel.IContainer components = null;
        private GalraRo.VstLabelV02 lbDuplicate;
        private GalraRo.VstComboBoxV03 comboCameras;
        private GalraRo.VstButtonV04 BtnDuplicate;

        /// <summary>
        /// Lock flags are indexed from 0, while combo item i shows i + 1. CameraCount only clears
        /// the combo, so locks survive a rebuild and apply again to the new items.
        /// </summary>
        private bool[] m_bLocked = new bool[MAX_CAMERA_COUNT];
        /// <summary>
        /// The default of 0 disables item 0 until SelectCamera is called. SelectCamera has no range
        /// check: an index that matches no item, such as -1, disables only the locked cameras.
        /// </summary>
        private int m_nCurrentCamera = 0;

        public CameraDuplicateSelector()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Number of cameras offered, 0 to 64; the checks are cleared, the locks kept.
        /// </summary>
        public int CameraCount
        {
            get { return comboCameras.GetCount(); }
            set
            {
                // Clamping example: 100 gives 64 items, "1" to "64"; -3 gives an empty combo.
                int nCount = Math.Max(0, Math.Min(MAX_CAMERA_COUNT, value));
                comboCameras.Clear();
                for (int i = 0; i < nCount; i++)
                    comboCameras.AddString((i + 1).ToString());
                // Each rebuilt item gets its enabled state and check from the locks and the
                // current camera again.
                UpdateEnableds();
            }
        }

        /// <summary>
        /// The camera being edited, which is not a target.
        /// </summary>
        public void SelectCamera(int nIndex)
        {
            m_nCurrentCamera = nIndex;
            UpdateEnableds();
        }

        public void LockCamera(int nIndex, bool bLocked)
        {
            // An out-of-range index is ignored silently. A lock can be set before its item exists
            // and takes effect once CameraCount creates it.
            if (nIndex < 0 || nIndex >= MAX_CAMERA_COUNT)
                return;
            m_bLocked[nIndex] = bLocked;
            UpdateEnableds();
        }

        /// <summary>
        /// Checked target cameras, bit n for camera n; 0 when none.
        /// </summary>
        public ulong GetDuplicateCameras()
        {
            return comboCameras.GetChecks();
        }

        private void UpdateEnableds()
        {
            // The combo never holds more than 64 items, so m_bLocked[i] stays in range.
            for (int i = 0; i < comboCameras.GetCount(); i++)
            {
                bool bEnabled = !m_bLocked[i] && (i != m_nCurrentCamera);
                comboCameras.SetEnabled(i, bEnabled);
                // A camera that becomes disabled is also unchecked, so it leaves the
                // GetDuplicateCameras mask. Example: camera 3 (index 2) is checked, then
                // SelectCamera(2) is called; bit 2 is cleared.
                if (!bEnabled)
                    comboCameras.SetCheck(i, false);
            }
        }

        private void BtnDuplicate_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // With no subscribers, the click does nothing.
            if (ButtonDuplicate != null)
                ButtonDuplicate(this, new EventArgs());
        }

        #region Component Designer generated code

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
            this.lbDuplicate = new GalraRo.VstLabelV02(this.components);
            this.comboCameras = new GalraRo.VstComboBoxV03();
            this.BtnDuplicate = new GalraRo.VstButtonV04();
            this.SuspendLayout();
            // 
            // lbDuplicate
            // 
            this.lbDuplicate.Location = new System.Drawing.Point(0, 9);
            this.lbDuplicate.Name = "lbDuplicate";
            this.lbDuplicate.Size = new System.Drawing.Size(100, 22);
            this.lbDuplicate.TabIndex = 0;
            this.lbDuplicate.Tag = "LB_DUPLICATE_TO";
            this.lbDuplicate.Text = "Duplicate to:";
            // 
            // comboCameras
            // 
            this.comboCameras.CheckBoxMode = true;
            this.comboCameras.CheckBoxShowAll = true;
            this.comboCameras.Location = new System.Drawing.Point(104, 7);
            this.comboCameras.Name = "comboCameras";
            this.comboCameras.Size = new System.Drawing.Size(150, 24);
            this.comboCameras.TabIndex = 1;
            // 
            // BtnDuplicate
            // 
            this.BtnDuplicate.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnDuplicate.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnDuplicate.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnDuplicate.Location = new System.Drawing.Point(262, 0);
            this.BtnDuplicate.Name = "BtnDuplicate";
            this.BtnDuplicate.Size = new System.Drawing.Size(90, 38);
            this.BtnDuplicate.TabIndex = 2;
            this.BtnDuplicate.Tag = "BTN_DUPLICATE";
            this.BtnDuplicate.Text = "Duplicate";
            this.BtnDuplicate.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnDuplicate_ButtonClick);
            // 
            // CameraDuplicateSelector
            // 
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.BtnDuplicate);
            this.Controls.Add(this.comboCameras);
            this.Controls.Add(this.lbDuplicate);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "CameraDuplicateSelector";
            this.Size = new System.Drawing.Size(352, 38);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
