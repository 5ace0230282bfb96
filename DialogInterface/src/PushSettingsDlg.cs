/*
 * Push notification settings panel: the API key the notifications are sent with and whether a
 * screenshot, with or without the detection boxes, goes with them. The host sets and reads the
 * values through properties; Accept and Cancel only raise their events. The detection boxes
 * option is enabled only while the screenshot is included. Captions come from
 * PushSettings.ini.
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
    /// A host control whose properties read and write the state of its child controls directly, so
    /// the panel keeps no copy of the settings and the host must read ApiKey and the two flags
    /// itself, typically after ButtonAccept. The constructor and the group's CheckedChanged handler
    /// both call EnableControls, so the detection boxes check box follows the group's state from
    /// the start and after each change.
    /// </summary>
    public class PushSettingsDlg : UserControl
    {
        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Passed unchanged to MsgBox.ShowModal by ShowMessageBox; true until the host sets
        /// EmbeddedMode.
        /// </summary>
        private bool m_bEmbeddedMode = true;

        private IContainer components = null;
        private VstLabelV02 lbApiKey;
        private VstTextBoxV01 tbApiKey;
        private VstGroupBoxV01 groupScreenshot;
        private VstCheckBoxV01 CheckIncludeBoxes;
        private VstButtonV04 BtnAccept;
        private VstButtonV04 BtnCancel;

        public event EventHandler ButtonAccept;
        protected virtual void OnButtonAccept(EventArgs e)
        {
            if (ButtonAccept != null)
                ButtonAccept(this, e);
        }

        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (ButtonCancel != null)
                ButtonCancel(this, e);
        }

        public PushSettingsDlg()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it reads the group and check box that the
            // designer code creates.
            EnableControls();
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        public string ApiKey
        {
            get { return tbApiKey.Text; }
            set { tbApiKey.Text = value; }
        }

        public bool IncludeScreenshot
        {
            get { return groupScreenshot.Checked; }
            // This setter does not call EnableControls, so the check box's enabled state follows
            // only if the group raises CheckedChanged.
            set { groupScreenshot.Checked = value; }
        }

        public bool IncludeDetectionBoxes
        {
            get { return CheckIncludeBoxes.Checked; }
            set { CheckIncludeBoxes.Checked = value; }
        }

        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // The long Icon is cast to int before it is passed on, and the modal result is
            // returned as it comes.
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // The folder is oPath followed by \Captions\, the language and a backslash, so sLang
            // "en" gives \Captions\en\. Captions load only when the path is accepted; otherwise
            // the designer texts remain.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "PushSettings.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
            }
        }

        private void EnableControls()
        {
            CheckIncludeBoxes.Enabled = groupScreenshot.Checked;
        }

        private void groupScreenshot_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonAccept(new EventArgs());
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonCancel(new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbApiKey = new GalraRo.VstLabelV02(this.components);
            this.tbApiKey = new GalraRo.VstTextBoxV01();
            this.groupScreenshot = new GalraRo.VstGroupBoxV01();
            this.CheckIncludeBoxes = new GalraRo.VstCheckBoxV01();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.groupScreenshot.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbApiKey
            // 
            this.lbApiKey.Location = new System.Drawing.Point(0, 4);
            this.lbApiKey.Name = "lbApiKey";
            this.lbApiKey.Size = new System.Drawing.Size(334, 22);
            this.lbApiKey.TabIndex = 0;
            this.lbApiKey.Tag = "LB_API_KEY";
            this.lbApiKey.Text = "API Key:";
            // 
            // tbApiKey
            // 
            this.tbApiKey.Location = new System.Drawing.Point(0, 30);
            this.tbApiKey.Name = "tbApiKey";
            this.tbApiKey.Size = new System.Drawing.Size(334, 24);
            this.tbApiKey.TabIndex = 1;
            // 
            // groupScreenshot
            // 
            this.groupScreenshot.CheckBoxMode = true;
            this.groupScreenshot.Controls.Add(this.CheckIncludeBoxes);
            this.groupScreenshot.Location = new System.Drawing.Point(0, 72);
            this.groupScreenshot.Name = "groupScreenshot";
            this.groupScreenshot.Size = new System.Drawing.Size(334, 70);
            this.groupScreenshot.TabIndex = 2;
            this.groupScreenshot.TabStop = false;
            this.groupScreenshot.Tag = "LB_INCLUDE_SCREENSHOT";
            this.groupScreenshot.Text = "Include Screenshot";
            this.groupScreenshot.CheckedChanged += new GalraRo.VstGroupBoxV01.CheckedChangedHandler(this.groupScreenshot_CheckedChanged);
            // 
            // CheckIncludeBoxes
            // 
            this.CheckIncludeBoxes.Location = new System.Drawing.Point(19, 32);
            this.CheckIncludeBoxes.Name = "CheckIncludeBoxes";
            this.CheckIncludeBoxes.Size = new System.Drawing.Size(300, 22);
            this.CheckIncludeBoxes.TabIndex = 0;
            this.CheckIncludeBoxes.Tag = "LB_DETECTION_BOXES";
            this.CheckIncludeBoxes.Text = "Include Detection Boxes";
            // 
            // BtnAccept
            // 
            this.BtnAccept.Location = new System.Drawing.Point(148, 240);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 3;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(244, 240);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // PushSettingsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.lbApiKey);
            this.Controls.Add(this.tbApiKey);
            this.Controls.Add(this.groupScreenshot);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "PushSettingsDlg";
            this.Size = new System.Drawing.Size(346, 290);
            this.groupScreenshot.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
