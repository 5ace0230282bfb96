/*
 * Step 6 of the setup wizard: recording. The mode combo holds the recording mode (0 no recording,
 * 1 tracking only, 2 continuous and tracking). Local drives are check boxes created as the host
 * sets them (SetLocalDrive by index, 8 to a row): checked means the drive records, and a drive
 * that does not exist is shown disabled. Network drives are a list the host fills and the user
 * can extend from the path box (Add, no duplicates) or shorten (Delete of the selected line);
 * the host reads it back by index. Captions come from Wizard.ini.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DialogInterface
{
    /// <summary>
    /// Holds the recording settings that the host pushes in and reads back. The combo's selected
    /// index is the mode, a growing list of check boxes mirrors local drives by index, and the list
    /// box keeps network paths. The constructor fills the combo with built-in captions and selects
    /// the first entry. LoadOemSkin can later refill the combo with translated captions while
    /// keeping the chosen index, so it works before or after SetEnableMode. Drive check boxes exist
    /// only after SetLocalDrive calls.
    /// </summary>
    public class WizardPanelRecord : UserControl
    {
        /// <summary>
        /// With 72 px columns, eight boxes take 576 px, which fits the 580 px width of
        /// panelLocalDrives.
        /// </summary>
        private const int DRIVES_PER_ROW = 8;

        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbIntro;
        private GalraRo.VstLabelV02 lbRecordingMode;
        private GalraRo.VstComboBoxV03 comboRecordingMode;
        private GalraRo.VstLabelV02 lbLocalDrives;
        private System.Windows.Forms.Panel panelLocalDrives;
        private GalraRo.VstLabelV02 lbNetworkDrives;
        private GalraRo.VstListBoxV01 listNetworkDrives;
        private GalraRo.VstTextBoxV01 tbNetworkDrive;
        private GalraRo.VstButtonV04 BtnAddNetworkDrive;
        private GalraRo.VstButtonV04 BtnDeleteNetworkDrive;

        /// <summary>
        /// List position equals drive index, and each box is also a child of panelLocalDrives, so
        /// both hold the same controls in the same order.
        /// </summary>
        private List<GalraRo.VstCheckBoxV01> m_oLocalDrives = new List<GalraRo.VstCheckBoxV01>();
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// Holds the captions file path once LoadOemSkin finds the file; until then no caption is
        /// read from it.
        /// </summary>
        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

        public WizardPanelRecord()
        {
            InitializeComponent();
            FillRecordingModes("No Recording", "Tracking Only", "Continuous and Tracking");
            // Index 0 is the no-recording mode, so a new panel starts with recording off.
            comboRecordingMode.SelectedIndex = 0;
        }

        private void FillRecordingModes(string sNone, string sTracking, string sContinuous)
        {
            // The selection is saved before clearing and put back after refilling, so a caption
            // change leaves the mode as it was. In the constructor this is the designer's -1, and
            // the caller then sets 0.
            int nMode = comboRecordingMode.SelectedIndex;
            comboRecordingMode.Clear();
            comboRecordingMode.AddString(sNone);
            comboRecordingMode.AddString(sTracking);
            comboRecordingMode.AddString(sContinuous);
            comboRecordingMode.SelectedIndex = nMode;
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // The file is looked for under Captions\<language>\ in the given path. If
            // SetNewPathAndFileName returns false, nothing changes and the built-in captions stay.
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\" + sLang + @"\", "Wizard.ini"))
            {
                // Controls with a Tag take their text from the file under that key. The combo
                // items have no tag, so they are read one by one below, each falling back to its
                // built-in text.
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                FillRecordingModes(m_oIniFile.Read("LABELS", "LB_RECORDING_NONE", "No Recording"),
                    m_oIniFile.Read("LABELS", "LB_RECORDING_TRACKING", "Tracking Only"),
                    m_oIniFile.Read("LABELS", "LB_RECORDING_CONTINUOUS", "Continuous and Tracking"));
            }
        }

        #region Recording mode

        public void SetEnableMode(int nMode)
        {
            // The index is passed to the combo unchecked; 0, 1 and 2 are the valid modes.
            comboRecordingMode.SelectedIndex = nMode;
        }

        public int GetEnableMode()
        {
            return comboRecordingMode.SelectedIndex;
        }

        #endregion

        #region Local drives

        public void SetLocalDrive(int nIndex, bool bEnabled, bool bExist, string sName)
        {
            // A negative index is ignored, so no box is created or changed.
            if (nIndex < 0)
                return;

            // Creates every missing box up to nIndex, all hidden. Setting drive 10 first also
            // makes boxes 0 to 9, which stay hidden until they are set themselves.
            while (m_oLocalDrives.Count <= nIndex)
            {
                int n = m_oLocalDrives.Count;
                GalraRo.VstCheckBoxV01 oCheck = new GalraRo.VstCheckBoxV01();
                oCheck.BackColor = GalraRoDefines.SkinColor.Bkg;
                oCheck.Font = new Font("Segoe UI", 9.75F);
                // Position comes from the list count. For example, box 10 gets column 10 % 8 = 2
                // and row 10 / 8 = 1, so it sits at (144, 24).
                oCheck.Location = new Point((n % DRIVES_PER_ROW) * 72, (n / DRIVES_PER_ROW) * 24);
                oCheck.Name = "checkDrive" + n;
                oCheck.Size = new Size(70, 22);
                oCheck.TabIndex = n;
                oCheck.Visible = false;
                m_oLocalDrives.Add(oCheck);
                panelLocalDrives.Controls.Add(oCheck);
            }

            GalraRo.VstCheckBoxV01 oDrive = m_oLocalDrives[nIndex];
            oDrive.Text = sName;
            oDrive.Checked = bEnabled;
            // A drive that does not exist stays visible but cannot be toggled, and it keeps the
            // checked state the host gave it.
            oDrive.Enabled = bExist;
            oDrive.Visible = true;
        }

        /// <summary>
        /// True when the drive is set and checked for recording.
        /// </summary>
        public bool GetLocalDrive(int nIndex)
        {
            // An index that was never set reads as false, the same as an unchecked drive.
            if (nIndex < 0 || nIndex >= m_oLocalDrives.Count)
                return false;
            return m_oLocalDrives[nIndex].Checked;
        }

        #endregion

        #region Network drives

        public void ClearNetworkDrives()
        {
            listNetworkDrives.Clear();
        }

        public void AddNetworkDrive(string sNetworkPath)
        {
            // Unlike the Add button, this call does no trimming and no duplicate check.
            listNetworkDrives.Add(sNetworkPath);
        }

        public int GetNetworkDriveCount()
        {
            return listNetworkDrives.GetCount();
        }

        public string GetNetworkDrive(int nIndex)
        {
            // The "as string" cast gives null for an item that is not a string.
            return listNetworkDrives.Get(nIndex) as string;
        }

        private void BtnAddNetworkDrive_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // Trimming means a box holding only spaces adds nothing.
            string sPath = tbNetworkDrive.Text.Trim();
            if (sPath.Length == 0)
                return;
            for (int i = 0; i < GetNetworkDriveCount(); i++)
            {
                // The comparison ignores case, so \\Server\Share is refused when \\server\share is
                // listed. On a refusal the text stays in the box.
                if (string.Equals(GetNetworkDrive(i), sPath, StringComparison.OrdinalIgnoreCase))
                    return;
            }
            AddNetworkDrive(sPath);
            // The box is cleared only after a path has been added.
            tbNetworkDrive.Text = "";
        }

        private void BtnDeleteNetworkDrive_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            int nIndex = listNetworkDrives.SelectedIndex;
            // When no line is selected the index is -1 and nothing is removed.
            if (nIndex >= 0)
                listNetworkDrives.RemoveAt(nIndex, true);
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The container holds the three labels created with it. The other controls are
            // disposed as children in base.Dispose.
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
            this.lbRecordingMode = new GalraRo.VstLabelV02(this.components);
            this.comboRecordingMode = new GalraRo.VstComboBoxV03();
            this.lbLocalDrives = new GalraRo.VstLabelV02(this.components);
            this.panelLocalDrives = new System.Windows.Forms.Panel();
            this.lbNetworkDrives = new GalraRo.VstLabelV02(this.components);
            this.listNetworkDrives = new GalraRo.VstListBoxV01();
            this.tbNetworkDrive = new GalraRo.VstTextBoxV01();
            this.BtnAddNetworkDrive = new GalraRo.VstButtonV04();
            this.BtnDeleteNetworkDrive = new GalraRo.VstButtonV04();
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
            this.lbTitle.Tag = "LB_RECORDING_TITLE";
            this.lbTitle.Text = "Recording";
            // 
            // lbIntro
            // 
            this.lbIntro.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbIntro.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbIntro.Location = new System.Drawing.Point(34, 40);
            this.lbIntro.Name = "lbIntro";
            this.lbIntro.Size = new System.Drawing.Size(600, 20);
            this.lbIntro.TabIndex = 1;
            this.lbIntro.Tag = "LB_RECORDING_INTRO";
            this.lbIntro.Text = "Choose how the cameras record and the drives that hold the recordings.";
            // 
            // lbRecordingMode
            // 
            this.lbRecordingMode.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbRecordingMode.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
            this.lbRecordingMode.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbRecordingMode.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbRecordingMode.Location = new System.Drawing.Point(34, 73);
            this.lbRecordingMode.Name = "lbRecordingMode";
            this.lbRecordingMode.Size = new System.Drawing.Size(150, 22);
            this.lbRecordingMode.TabIndex = 2;
            this.lbRecordingMode.Tag = "LB_RECORDING_MODE";
            this.lbRecordingMode.Text = "Recording Mode:";
            // 
            // comboRecordingMode
            // 
            this.comboRecordingMode.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboRecordingMode.ForeColor = GalraRoDefines.SkinColor.Text;
            this.comboRecordingMode.Location = new System.Drawing.Point(188, 70);
            this.comboRecordingMode.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboRecordingMode.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboRecordingMode.Name = "comboRecordingMode";
            this.comboRecordingMode.SelectedIndex = -1;
            this.comboRecordingMode.Size = new System.Drawing.Size(245, 24);
            this.comboRecordingMode.TabIndex = 3;
            this.comboRecordingMode.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // lbLocalDrives
            // 
            this.lbLocalDrives.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbLocalDrives.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
            this.lbLocalDrives.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbLocalDrives.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbLocalDrives.Location = new System.Drawing.Point(34, 104);
            this.lbLocalDrives.Name = "lbLocalDrives";
            this.lbLocalDrives.Size = new System.Drawing.Size(300, 22);
            this.lbLocalDrives.TabIndex = 4;
            this.lbLocalDrives.Tag = "LB_LOCAL_DRIVES";
            this.lbLocalDrives.Text = "Local Drives:";
            // 
            // lbNetworkDrives
            // 
            this.lbNetworkDrives.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbNetworkDrives.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
            this.lbNetworkDrives.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbNetworkDrives.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbNetworkDrives.Location = new System.Drawing.Point(34, 220);
            this.lbNetworkDrives.Name = "lbNetworkDrives";
            this.lbNetworkDrives.Size = new System.Drawing.Size(300, 22);
            this.lbNetworkDrives.TabIndex = 6;
            this.lbNetworkDrives.Tag = "LB_NETWORK_DRIVES";
            this.lbNetworkDrives.Text = "Network Drives:";
            // 
            // tbNetworkDrive
            // 
            this.tbNetworkDrive.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbNetworkDrive.Hint = "\\\\server\\share";
            this.tbNetworkDrive.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbNetworkDrive.LabelModeBackColor = GalraRoDefines.SkinColor.Bkg;
            this.tbNetworkDrive.Location = new System.Drawing.Point(344, 244);
            this.tbNetworkDrive.MaximumSize = new System.Drawing.Size(1000, 24);
            this.tbNetworkDrive.MinimumSize = new System.Drawing.Size(10, 24);
            this.tbNetworkDrive.Name = "tbNetworkDrive";
            this.tbNetworkDrive.Size = new System.Drawing.Size(270, 24);
            this.tbNetworkDrive.TabIndex = 8;
            this.tbNetworkDrive.Tag = "HINT_NETWORK_DRIVE";
            this.tbNetworkDrive.Text = "";
            this.tbNetworkDrive.TextBoxFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // BtnAddNetworkDrive
            // 
            this.BtnAddNetworkDrive.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnAddNetworkDrive.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAddNetworkDrive.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnAddNetworkDrive.Location = new System.Drawing.Point(344, 274);
            this.BtnAddNetworkDrive.Name = "BtnAddNetworkDrive";
            this.BtnAddNetworkDrive.Size = new System.Drawing.Size(90, 38);
            this.BtnAddNetworkDrive.TabIndex = 9;
            this.BtnAddNetworkDrive.Tag = "BTN_ADD";
            this.BtnAddNetworkDrive.Text = "Add";
            this.BtnAddNetworkDrive.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAddNetworkDrive_ButtonClick);
            // 
            // BtnDeleteNetworkDrive
            // 
            this.BtnDeleteNetworkDrive.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnDeleteNetworkDrive.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnDeleteNetworkDrive.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnDeleteNetworkDrive.Location = new System.Drawing.Point(440, 274);
            this.BtnDeleteNetworkDrive.Name = "BtnDeleteNetworkDrive";
            this.BtnDeleteNetworkDrive.Size = new System.Drawing.Size(90, 38);
            this.BtnDeleteNetworkDrive.TabIndex = 10;
            this.BtnDeleteNetworkDrive.Tag = "BTN_DELETE";
            this.BtnDeleteNetworkDrive.Text = "Delete";
            this.BtnDeleteNetworkDrive.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnDeleteNetworkDrive_ButtonClick);
            // 
            // panelLocalDrives
            // 
            this.panelLocalDrives.Location = new System.Drawing.Point(34, 126);
            this.panelLocalDrives.Name = "panelLocalDrives";
            this.panelLocalDrives.Size = new System.Drawing.Size(580, 92);
            this.panelLocalDrives.TabIndex = 5;
            // 
            // listNetworkDrives
            // 
            this.listNetworkDrives.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.listNetworkDrives.Location = new System.Drawing.Point(34, 244);
            this.listNetworkDrives.Name = "listNetworkDrives";
            this.listNetworkDrives.Size = new System.Drawing.Size(300, 76);
            this.listNetworkDrives.TabIndex = 7;
            // 
            // WizardPanelRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.BtnDeleteNetworkDrive);
            this.Controls.Add(this.BtnAddNetworkDrive);
            this.Controls.Add(this.tbNetworkDrive);
            this.Controls.Add(this.listNetworkDrives);
            this.Controls.Add(this.lbNetworkDrives);
            this.Controls.Add(this.panelLocalDrives);
            this.Controls.Add(this.lbLocalDrives);
            this.Controls.Add(this.comboRecordingMode);
            this.Controls.Add(this.lbRecordingMode);
            this.Controls.Add(this.lbIntro);
            this.Controls.Add(this.lbTitle);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "WizardPanelRecord";
            this.Size = new System.Drawing.Size(647, 329);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
