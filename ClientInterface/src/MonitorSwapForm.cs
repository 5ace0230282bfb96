/*
 * Asks which two monitors the camera-order dialog should swap. The caller lists the monitors with
 * ClearMonitorList and AddMonitor, shows the form modally and, when m_bAccepted is set, reads the
 * two chosen monitor numbers from m_nMonitor1 and m_nMonitor2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GarneNix;
using VstTools;

namespace ClientInterface
{
    public class MonitorSwapForm : Form
    {
        /// <summary>
        /// True only when Accept closed the form.
        /// </summary>
        public bool m_bAccepted = false;
        /// <summary>
        /// Both stay -1 unless Accept ran. Accept fills them with monitor numbers taken from
        /// m_oMonitorList, not with list positions, so both can name the same monitor if the two
        /// boxes do.
        /// </summary>
        public int m_nMonitor1 = -1;
        public int m_nMonitor2 = -1;

        private IContainer components = null;
        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Position i of this list is row i of both combo boxes, so it must be filled before the
        /// form loads and left unchanged until Accept has read it.
        /// </summary>
        private List<int> m_oMonitorList = new List<int>();
        /// <summary>
        /// Load builds the row names from these two captions, so LoadOemSkin must run before the
        /// form is shown for a translated caption to appear.
        /// </summary>
        private string m_sOemMonitor = "Monitor";
        private string m_sOemPrimaryMonitor = "Primary Monitor";

        private Label LbMonitor1;
        private Label LbMonitor2;
        private GalraRo.VstComboBoxV03 cbMonitor1;
        private GalraRo.VstComboBoxV03 cbMonitor2;
        private GalraRo.VstButtonV04 BtnAccept;
        private GalraRo.VstButtonV04 BtnCancel;

        public MonitorSwapForm(bool bEmbeddedMode)
        {
            InitializeComponent();

            // Embedded, the form has no control box and closes only through its buttons.
            ControlBox = !bEmbeddedMode;
        }

        public void ClearMonitorList()
        {
            m_oMonitorList.Clear();
        }

        public void AddMonitor(int nMonitorNo)
        {
            m_oMonitorList.Add(nMonitorNo);
        }

        /// <summary>
        /// Uses the monitor captions of the camera-order dialog (Main.ini).
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            // When this returns false, the tagged controls keep their designer texts and both
            // monitor captions keep their defaults.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Main.ini"))
            {
                // The controls carry their caption keys in Tag, for example LB_SWAP_MONITOR and
                // BTN_ACCEPT.
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                m_sOemMonitor = m_oIniFile.Read("LABELS", "LB_MONITOR", m_sOemMonitor);
                m_sOemPrimaryMonitor = m_oIniFile.Read("LABELS", "LB_PRIMARY_MONITOR", m_sOemPrimaryMonitor);
            }
        }

        /// <summary>
        /// Both lists hold the monitors in the order given; the first two are preselected.
        /// </summary>
        private void MonitorSwapForm_Load(object sender, EventArgs e)
        {
            cbMonitor1.Clear();
            cbMonitor2.Clear();
            foreach (int nMonitorNo in m_oMonitorList)
            {
                // Monitor 0 becomes "Primary Monitor" and monitor 2 becomes "Monitor # 2" with the
                // default captions.
                string sName = (nMonitorNo == 0) ? m_sOemPrimaryMonitor : m_sOemMonitor + " # " + nMonitorNo.ToString();
                cbMonitor1.AddString(sName);
                cbMonitor2.AddString(sName);
            }

            // With a single monitor only the first box is preselected. The second stays at -1, so
            // Accept does nothing until a row is picked there.
            if (m_oMonitorList.Count > 0)
                cbMonitor1.SelectedIndex = 0;
            if (m_oMonitorList.Count > 1)
                cbMonitor2.SelectedIndex = 1;
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nIndex1 = cbMonitor1.SelectedIndex;
            int nIndex2 = cbMonitor2.SelectedIndex;
            // Without a choice in both boxes, Accept leaves the form open and the results
            // untouched.
            if (nIndex1 < 0 || nIndex2 < 0)
                return;

            // The index maps back through the list because Load added the rows in list order.
            m_nMonitor1 = m_oMonitorList[nIndex1];
            m_nMonitor2 = m_oMonitorList[nIndex2];
            m_bAccepted = true;
            Close();
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Cancel leaves m_nMonitor1 and m_nMonitor2 as they were.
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
            this.LbMonitor1 = new System.Windows.Forms.Label();
            this.LbMonitor2 = new System.Windows.Forms.Label();
            this.cbMonitor1 = new GalraRo.VstComboBoxV03();
            this.cbMonitor2 = new GalraRo.VstComboBoxV03();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.SuspendLayout();
            // 
            // LbMonitor1
            // 
            this.LbMonitor1.AutoSize = true;
            this.LbMonitor1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.LbMonitor1.ForeColor = System.Drawing.Color.White;
            this.LbMonitor1.Location = new System.Drawing.Point(20, 23);
            this.LbMonitor1.Name = "LbMonitor1";
            this.LbMonitor1.Size = new System.Drawing.Size(66, 17);
            this.LbMonitor1.TabIndex = 0;
            this.LbMonitor1.Tag = "LB_SWAP_MONITOR";
            this.LbMonitor1.Text = "Swap:";
            // 
            // cbMonitor1
            // 
            this.cbMonitor1.AllString = "All";
            this.cbMonitor1.CheckBoxMode = false;
            this.cbMonitor1.CheckBoxModeRaiseEvent = false;
            this.cbMonitor1.CheckBoxShowAll = false;
            this.cbMonitor1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbMonitor1.ForeColor = System.Drawing.Color.White;
            this.cbMonitor1.Highlighted = false;
            this.cbMonitor1.ImageList = null;
            this.cbMonitor1.Location = new System.Drawing.Point(110, 20);
            this.cbMonitor1.MaximumSize = new System.Drawing.Size(9999, 24);
            this.cbMonitor1.MinimumSize = new System.Drawing.Size(40, 24);
            this.cbMonitor1.Name = "cbMonitor1";
            this.cbMonitor1.NoneString = "None";
            this.cbMonitor1.SelectedIndex = -1;
            this.cbMonitor1.Size = new System.Drawing.Size(200, 24);
            this.cbMonitor1.TabIndex = 1;
            this.cbMonitor1.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            // 
            // LbMonitor2
            // 
            this.LbMonitor2.AutoSize = true;
            this.LbMonitor2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.LbMonitor2.ForeColor = System.Drawing.Color.White;
            this.LbMonitor2.Location = new System.Drawing.Point(20, 58);
            this.LbMonitor2.Name = "LbMonitor2";
            this.LbMonitor2.Size = new System.Drawing.Size(36, 17);
            this.LbMonitor2.TabIndex = 2;
            this.LbMonitor2.Tag = "LB_SWAP_WITH";
            this.LbMonitor2.Text = "With:";
            // 
            // cbMonitor2
            // 
            this.cbMonitor2.AllString = "All";
            this.cbMonitor2.CheckBoxMode = false;
            this.cbMonitor2.CheckBoxModeRaiseEvent = false;
            this.cbMonitor2.CheckBoxShowAll = false;
            this.cbMonitor2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbMonitor2.ForeColor = System.Drawing.Color.White;
            this.cbMonitor2.Highlighted = false;
            this.cbMonitor2.ImageList = null;
            this.cbMonitor2.Location = new System.Drawing.Point(110, 55);
            this.cbMonitor2.MaximumSize = new System.Drawing.Size(9999, 24);
            this.cbMonitor2.MinimumSize = new System.Drawing.Size(40, 24);
            this.cbMonitor2.Name = "cbMonitor2";
            this.cbMonitor2.NoneString = "None";
            this.cbMonitor2.SelectedIndex = -1;
            this.cbMonitor2.Size = new System.Drawing.Size(200, 24);
            this.cbMonitor2.TabIndex = 3;
            this.cbMonitor2.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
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
            this.BtnAccept.Location = new System.Drawing.Point(123, 100);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 4;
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
            this.BtnCancel.Location = new System.Drawing.Point(220, 100);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 5;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // MonitorSwapForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.ClientSize = new System.Drawing.Size(330, 150);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.cbMonitor2);
            this.Controls.Add(this.LbMonitor2);
            this.Controls.Add(this.cbMonitor1);
            this.Controls.Add(this.LbMonitor1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MonitorSwapForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Swap Monitors";
            this.Load += new System.EventHandler(this.MonitorSwapForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
