/*
 * Camera discovery dialog of the camera settings: lists the devices the host reports while it
 * is open (Clear, Add), one line each, "<address>:<port>" optionally followed by a space and a
 * description. Refresh raises ButtonRefresh so the host searches again. Accept, or a double click
 * on a line, takes the address and port of the selected line into m_sNetworkAddress and
 * m_nNetworkPort and sets m_bAccepted; a line without a port gives port 80.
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
    /// The host shows the form, feeds it lines through Clear and Add, and after Close reads
    /// m_bAccepted, m_sNetworkAddress and m_nNetworkPort.
    /// </summary>
    public class DiscoveryForm : Form
    {
        /// <summary>
        /// Raised by Refresh, with this form as the sender.
        /// </summary>
        public event EventHandler ButtonRefresh;
        protected virtual void OnButtonRefresh(EventArgs e)
        {
            if (ButtonRefresh != null)
                ButtonRefresh(this, e);
        }

        /// <summary>
        /// Set by Accept only, with the address and port of the chosen line.
        /// </summary>
        public bool m_bAccepted = false;
        public string m_sNetworkAddress = "";
        /// <summary>
        /// These defaults stay in place until an accept succeeds.
        /// </summary>
        public int m_nNetworkPort = 80;

        private CIniFileTools m_oIniFile = new CIniFileTools();

        private IContainer components = null;
        private GalraRo.VstListBoxV01 listDevices;
        private GalraRo.VstButtonV04 BtnRefresh;
        private GalraRo.VstButtonV04 BtnAccept;
        private GalraRo.VstButtonV04 BtnCancel;

        public DiscoveryForm()
        {
            InitializeComponent();
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // The path is oPath + "\Captions\<lang>\" + General.ini. Control texts are loaded only
            // when the file is set successfully.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "General.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(Controls);
            }
        }

        public void Clear()
        {
            listDevices.Clear();
        }

        public void Add(string sLine)
        {
            listDevices.Add(sLine);
        }

        /// <summary>
        /// Takes the selected line; false when no line is selected.
        /// </summary>
        private bool AcceptSelection()
        {
            int nIndex = listDevices.SelectedIndex;
            // SelectedIndex is negative when nothing is selected.
            if ((nIndex < 0) || (nIndex >= listDevices.GetCount()))
                return false;

            // Only the first space-separated token is used. For "cam1:8080 Lobby" that is
            // "cam1:8080", giving address "cam1" and port 8080.
            string sEntry = listDevices.Get(nIndex).ToString().Trim().Split(' ')[0];
            int nPort = 80;
            int nColon = sEntry.LastIndexOf(':');
            // LastIndexOf splits "a:b:554" into "a:b" and 554. A leading colon (nColon 0) or a
            // non-numeric port such as "cam1:abc" keeps the whole token as the address.
            if ((nColon > 0) && int.TryParse(sEntry.Substring(nColon + 1), out nPort))
                sEntry = sEntry.Substring(0, nColon);
            else
                nPort = 80;

            m_sNetworkAddress = sEntry;
            m_nNetworkPort = nPort;
            m_bAccepted = true;
            return true;
        }

        private void BtnRefresh_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonRefresh(EventArgs.Empty);
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            // A click with nothing selected leaves the dialog open.
            if (AcceptSelection())
                Close();
        }

        private void listDevices_DoubleClick(object sender, EventArgs e)
        {
            if (AcceptSelection())
                Close();
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Cancel closes with m_bAccepted false, so the host ignores the address fields.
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.listDevices = new GalraRo.VstListBoxV01();
            this.BtnRefresh = new GalraRo.VstButtonV04();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.SuspendLayout();
            // 
            // listDevices
            // 
            this.listDevices.Location = new System.Drawing.Point(12, 12);
            this.listDevices.Name = "listDevices";
            this.listDevices.Size = new System.Drawing.Size(396, 300);
            this.listDevices.TabIndex = 0;
            this.listDevices.DoubleClick += new System.EventHandler(this.listDevices_DoubleClick);
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Location = new System.Drawing.Point(12, 322);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(90, 38);
            this.BtnRefresh.TabIndex = 1;
            this.BtnRefresh.Tag = "BTN_REFRESH";
            this.BtnRefresh.Text = "Refresh";
            this.BtnRefresh.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnRefresh_ButtonClick);
            // 
            // BtnAccept
            // 
            this.BtnAccept.Location = new System.Drawing.Point(223, 322);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 2;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(318, 322);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // DiscoveryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ClientSize = new System.Drawing.Size(420, 372);
            this.Controls.Add(this.listDevices);
            this.Controls.Add(this.BtnRefresh);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiscoveryForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "LB_DISCOVERY";
            this.Text = "Camera Discovery";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
