/*
 * Asks for how long, and on which cameras, the notification list should ignore one server's
 * events. The caller fills it with SetServerName, SetCameras and SetDelay, shows it modally and,
 * when m_bAccepted is set, reads the camera mask and the delay back. Cameras are the first 32
 * (bit n = camera n), so "All" gives the mask 0xFFFFFFFF that NotificationWnd also applies to
 * events without a camera. The last delay choice lasts until further notice and reports -1 seconds.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GarneNix;
using VstTools;

namespace ClientInterface
{
    public class NotificationIgnoreEventsForm : Form
    {
        /// <summary>
        /// The list gets this many camera rows, so only bits 0 to 31 of the mask have a row to show
        /// them.
        /// </summary>
        private const int MAX_CAMERA_COUNT = 32;

        /// <summary>
        /// Length in seconds of each delay choice, by index; -1 = until further notice.
        /// </summary>
        private static readonly int[] s_nDelaySeconds = { 5 * 60, 10 * 60, 30 * 60, 60 * 60, -1 };

        /// <summary>
        /// True only when Accept closed the form.
        /// </summary>
        public bool m_bAccepted = false;

        private IContainer components = null;
        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// This is the camera mask, with bit n standing for camera n. It is set by the constructor
        /// or SetCameras and replaced by the list's checks on Accept.
        /// </summary>
        private ulong m_nCameras;
        /// <summary>
        /// Index 1 is 10 minutes. It stays when the constructor is given an index out of range.
        /// </summary>
        private int m_nDelayIndex = 1;
        private string m_sOemCamera = "Camera";
        /// <summary>
        /// These texts run parallel to s_nDelaySeconds: the same five entries, and one index
        /// selects both.
        /// </summary>
        private string[] m_sOemDelay = { "5 minutes", "10 minutes", "30 minutes", "1 hour", "Until further notice" };

        private Label LbServer;
        private Label LbServerName;
        private GalraRo.VstGroupBoxV01 groupCameras;
        private GalraRo.VstListBoxV01 ListCameras;
        private Label LbDelay;
        private GalraRo.VstComboBoxV03 cbDelay;
        private GalraRo.VstButtonV04 BtnAccept;
        private GalraRo.VstButtonV04 BtnCancel;

        /// <summary>
        /// nCameras and nDelayIndex are the starting choice, as SetCameras and SetDelay set it.
        /// </summary>
        public NotificationIgnoreEventsForm(bool bEmbeddedMode, int nCameras, int nDelayIndex)
        {
            InitializeComponent();

            // Embedded, the form has no control box and closes only through its buttons.
            ControlBox = !bEmbeddedMode;
            // In the default unchecked context, nCameras = -1 becomes all 64 bits set, and
            // nCameras = 5 becomes cameras 0 and 2.
            SetCameras((ulong)nCameras);
            SetDelay(nDelayIndex);
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "CMS.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                m_sOemCamera = m_oIniFile.Read("LABELS", "LB_CAMERA", m_sOemCamera);
                // This reads the keys LB_IGNORE_DELAY1 to LB_IGNORE_DELAY5. The key
                // LB_IGNORE_DELAY without a number is the caption of LbDelay.
                for (int i = 0; i < m_sOemDelay.Length; i++)
                {
                    // If a key is missing from CMS.ini, the text it had before is kept.
                    m_sOemDelay[i] = m_oIniFile.Read("LABELS", "LB_IGNORE_DELAY" + (i + 1).ToString(), m_sOemDelay[i]);
                }
            }
        }

        public void SetServerName(string sName)
        {
            LbServerName.Text = sName;
        }

        /// <summary>
        /// Bit n set ignores camera n.
        /// </summary>
        public void SetCameras(ulong nCameras)
        {
            m_nCameras = nCameras;
        }

        public ulong GetCameras()
        {
            return m_nCameras;
        }

        /// <summary>
        /// Index into the delay choices; an index out of range leaves the current choice.
        /// </summary>
        public void SetDelay(int nDelayIndex)
        {
            if (nDelayIndex >= 0 && nDelayIndex < s_nDelaySeconds.Length)
                m_nDelayIndex = nDelayIndex;
        }

        /// <summary>
        /// Returns the chosen delay index and gives its length in seconds, -1 for "until further
        /// notice".
        /// </summary>
        public int GetDelay(out int nDelayAsSec)
        {
            // Index 2 returns 2 with nDelayAsSec = 1800. Index 4 returns 4 with nDelayAsSec = -1.
            nDelayAsSec = s_nDelaySeconds[m_nDelayIndex];
            return m_nDelayIndex;
        }

        private void NotificationIgnoreEventsForm_Load(object sender, EventArgs e)
        {
            // Clear puts the "All" row in front of the cameras.
            ListCameras.Clear();
            for (int i = 0; i < MAX_CAMERA_COUNT; i++)
            {
                // D2 pads the number, so the rows read "Camera 01" to "Camera 32".
                ListCameras.Add(m_sOemCamera + " " + (i + 1).ToString("D2"));
            }
            // The checks are set only after all 32 rows exist, so every bit below 32 has a row to
            // land on.
            ListCameras.SetChecks(m_nCameras);

            cbDelay.Clear();
            foreach (string sDelay in m_sOemDelay)
            {
                cbDelay.AddString(sDelay);
            }
            // The rows were added in the order of s_nDelaySeconds, so the stored index selects the
            // matching text.
            cbDelay.SelectedIndex = m_nDelayIndex;
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_nCameras = ListCameras.GetChecks();
            // If no row is selected, the previous delay index is kept.
            if (cbDelay.SelectedIndex >= 0)
                m_nDelayIndex = cbDelay.SelectedIndex;
            m_bAccepted = true;
            Close();
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Cancel keeps the starting mask and index, so GetCameras and GetDelay still return
            // what was set before the form was shown.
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

        private void InitializeComponent()
        {
            this.LbServer = new System.Windows.Forms.Label();
            this.LbServerName = new System.Windows.Forms.Label();
            this.groupCameras = new GalraRo.VstGroupBoxV01();
            this.ListCameras = new GalraRo.VstListBoxV01();
            this.LbDelay = new System.Windows.Forms.Label();
            this.cbDelay = new GalraRo.VstComboBoxV03();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.groupCameras.SuspendLayout();
            this.SuspendLayout();
            // 
            // LbServer
            // 
            this.LbServer.AutoSize = true;
            this.LbServer.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.LbServer.ForeColor = System.Drawing.Color.White;
            this.LbServer.Location = new System.Drawing.Point(20, 15);
            this.LbServer.Name = "LbServer";
            this.LbServer.Size = new System.Drawing.Size(48, 17);
            this.LbServer.TabIndex = 0;
            this.LbServer.Tag = "LB_SERVER";
            this.LbServer.Text = "Server:";
            // 
            // LbServerName
            // 
            this.LbServerName.AutoSize = true;
            this.LbServerName.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.LbServerName.ForeColor = System.Drawing.Color.White;
            this.LbServerName.Location = new System.Drawing.Point(110, 15);
            this.LbServerName.Name = "LbServerName";
            this.LbServerName.Size = new System.Drawing.Size(50, 17);
            this.LbServerName.TabIndex = 1;
            this.LbServerName.Text = "Server";
            // 
            // groupCameras
            // 
            this.groupCameras.CheckBoxMode = false;
            this.groupCameras.Checked = false;
            this.groupCameras.Controls.Add(this.ListCameras);
            this.groupCameras.ForeColor = System.Drawing.Color.White;
            this.groupCameras.Location = new System.Drawing.Point(12, 42);
            this.groupCameras.Name = "groupCameras";
            this.groupCameras.RadioButtonMode = false;
            this.groupCameras.Size = new System.Drawing.Size(316, 230);
            this.groupCameras.TabIndex = 2;
            this.groupCameras.TabStop = false;
            this.groupCameras.Tag = "LB_IGNORE_CAMERAS";
            this.groupCameras.Text = "Ignore events of";
            this.groupCameras.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // ListCameras
            // 
            this.ListCameras.AllString = "All";
            this.ListCameras.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.ListCameras.CheckBoxMode = true;
            this.ListCameras.CheckBoxShowAll = true;
            this.ListCameras.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ListCameras.HotItem = -1;
            this.ListCameras.HotTrack = true;
            this.ListCameras.HotTrackKeepFocus = false;
            this.ListCameras.ListBackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.ListCameras.Location = new System.Drawing.Point(15, 25);
            this.ListCameras.Name = "ListCameras";
            this.ListCameras.PopupMode = false;
            this.ListCameras.RightClickSelectable = false;
            this.ListCameras.SelectedIndex = -1;
            this.ListCameras.Size = new System.Drawing.Size(286, 190);
            this.ListCameras.TabIndex = 0;
            this.ListCameras.UseToolTip = false;
            // 
            // LbDelay
            // 
            this.LbDelay.AutoSize = true;
            this.LbDelay.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.LbDelay.ForeColor = System.Drawing.Color.White;
            this.LbDelay.Location = new System.Drawing.Point(20, 288);
            this.LbDelay.Name = "LbDelay";
            this.LbDelay.Size = new System.Drawing.Size(63, 17);
            this.LbDelay.TabIndex = 3;
            this.LbDelay.Tag = "LB_IGNORE_DELAY";
            this.LbDelay.Text = "Ignore for:";
            // 
            // cbDelay
            // 
            this.cbDelay.AllString = "All";
            this.cbDelay.CheckBoxMode = false;
            this.cbDelay.CheckBoxModeRaiseEvent = false;
            this.cbDelay.CheckBoxShowAll = false;
            this.cbDelay.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbDelay.ForeColor = System.Drawing.Color.White;
            this.cbDelay.Highlighted = false;
            this.cbDelay.ImageList = null;
            this.cbDelay.Location = new System.Drawing.Point(110, 285);
            this.cbDelay.MaximumSize = new System.Drawing.Size(9999, 24);
            this.cbDelay.MinimumSize = new System.Drawing.Size(40, 24);
            this.cbDelay.Name = "cbDelay";
            this.cbDelay.NoneString = "None";
            this.cbDelay.SelectedIndex = -1;
            this.cbDelay.Size = new System.Drawing.Size(218, 24);
            this.cbDelay.TabIndex = 4;
            this.cbDelay.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnAccept.CustomInt1 = 0;
            this.BtnAccept.CustomInt2 = 0;
            this.BtnAccept.CustomInt3 = 0;
            this.BtnAccept.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAccept.FontUseCustom = false;
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAccept.Location = new System.Drawing.Point(141, 325);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 5;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnCancel.CustomInt1 = 0;
            this.BtnCancel.CustomInt2 = 0;
            this.BtnCancel.CustomInt3 = 0;
            this.BtnCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnCancel.FontUseCustom = false;
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCancel.Location = new System.Drawing.Point(238, 325);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 6;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // NotificationIgnoreEventsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.ClientSize = new System.Drawing.Size(340, 375);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.cbDelay);
            this.Controls.Add(this.LbDelay);
            this.Controls.Add(this.groupCameras);
            this.Controls.Add(this.LbServerName);
            this.Controls.Add(this.LbServer);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotificationIgnoreEventsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ignore Events";
            this.Load += new System.EventHandler(this.NotificationIgnoreEventsForm_Load);
            this.groupCameras.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
