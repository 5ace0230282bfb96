/*
 * Edits one server entry (name, address, network type, port, hidden flag and forced RTP over TCP)
 * on behalf of a native caller that passes C strings and pointers. The caller calls
 * SetOriginalConfig before showing the form. On load, FillUserInterface pushes those fields into
 * the dialog control, and Accept pulls them back through RefreshFromUserInterface. After the form
 * closes, the caller checks bSelectedAccept and calls GetModifiedConfig, which copies the strings
 * into caller-owned buffers and writes the scalar values through pointers. If SetOriginalConfig is
 * never called, the fields keep the constructor defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalraRoDefines;

namespace ElsaLix
{
    public unsafe partial class ServerSetupForm : Form
    {
        #region Private's attributes
        private ClientInterface.ServerSetupDlg UIServerSetupDlg;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Protected's attributes
        protected bool m_bSelectedAccept;
        protected string m_sInstalledPath;
        protected string m_sServerName;
        protected string m_sAddress;
        protected ENetworkType m_eNetworkType;
        protected int m_nPort;
        protected bool m_bHidden;
        protected bool m_bForceRtpOverTcp;
        protected bool m_bEmbeddedMode;
        #endregion

        #region Constructor & destructor methods
        public ServerSetupForm(bool bEmbeddedMode)
        {
            InitializeComponent();
            m_bEmbeddedMode = bEmbeddedMode;
            ControlBox = !bEmbeddedMode;
            // Replaces the EmbeddedMode = true set in InitializeComponent with the caller's
            // choice.
            UIServerSetupDlg.EmbeddedMode = bEmbeddedMode;
            m_bSelectedAccept = false;
            m_sInstalledPath = "";
            m_sServerName = "";
            m_sAddress = "";
            // Defaults used when SetOriginalConfig is not called: a socket network and port 9393.
            m_eNetworkType = ENetworkType.NETWORK_SOCKET;
            m_nPort = 9393;
            m_bHidden = false;
            m_bForceRtpOverTcp = false;
        }
        protected override void Dispose(bool bDisposing)
        {
            try
            {
                if (bDisposing)
                {
                    if (null != components)
                    {
                        components.Dispose();
                    }
                    GC.KeepAlive(this);
                }
            }
            finally
            {
                base.Dispose(bDisposing);
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ServerSetupForm));
            this.UIServerSetupDlg = new ClientInterface.ServerSetupDlg();
            this.SuspendLayout();
            // 
            // UIServerSetupDlg
            // 
            this.UIServerSetupDlg.BackColor = SkinColor.Bkg;
            this.UIServerSetupDlg.EmbeddedMode = true;
            this.UIServerSetupDlg.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.UIServerSetupDlg.Location = new Point(0, 11);
            this.UIServerSetupDlg.Name = "UIServerSetupDlg";
            this.UIServerSetupDlg.Size = new Size(347, 254);
            this.UIServerSetupDlg.TabIndex = 0;
            this.UIServerSetupDlg.ButtonAccept += new EventHandler(this.UIServerSetupDlg_ButtonAccept);
            this.UIServerSetupDlg.ButtonCancel += new EventHandler(this.UIServerSetupDlg_ButtonCancel);
            // 
            // ServerSetupForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SkinColor.Bkg;
            this.ClientSize = new Size(357, 265);
            this.Controls.Add(this.UIServerSetupDlg);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerSetupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ServerSetupForm";
            this.Load += new EventHandler(this.ServerSetupForm_Load);
            this.ResumeLayout(false);
        }
        #endregion

        #region Public's methods
        public bool bSelectedAccept()
        {
            return m_bSelectedAccept;
        }
        public void SetInstalledPath(sbyte* pPath)
        {
            m_sInstalledPath = new string(pPath);
        }

        /// <summary>
        /// Each string pointer must point to a zero-terminated byte string, which is copied into a
        /// managed string at once.
        /// </summary>
        public void SetOriginalConfig(sbyte* pServerName, sbyte* pAddress, ENetworkType eNetworkType, int nPort, bool bHidden, bool bForceRtpOverTcp)
        {
            m_sServerName = new string(pServerName);
            m_sAddress = new string(pAddress);
            m_eNetworkType = eNetworkType;
            m_nPort = nPort;
            m_bHidden = bHidden;
            m_bForceRtpOverTcp = bForceRtpOverTcp;
        }
        public void GetModifiedConfig(sbyte* pServerName, int nServerNameDim, sbyte* pAddress, int nAddressDim, ENetworkType* eNetworkType, int* nPort, bool* bHidden, bool* bForceRtpOverTcp)
        {
            // Each size is the caller's full buffer length, including room for the terminating
            // zero.
            CopyToBuffer(pServerName, (uint)nServerNameDim, m_sServerName);
            CopyToBuffer(pAddress, (uint)nAddressDim, m_sAddress);
            *eNetworkType = m_eNetworkType;
            *nPort = m_nPort;
            *bHidden = m_bHidden;
            *bForceRtpOverTcp = m_bForceRtpOverTcp;
        }
        #endregion
        #region Private's methods
        private void ServerSetupForm_Load(object sender, EventArgs e)
        {
            // Moves the control from the designer's (0, 11) to the origin and sizes it to the
            // form's outer dimensions.
            UIServerSetupDlg.Location = new Point(0, 0);
            UIServerSetupDlg.Size = new Size(this.Width, this.Height);

            LoadOemSkin();

            m_bSelectedAccept = false;
            FillUserInterface();
        }
        /// <summary>
        /// Writes sSource into a C buffer of nDim bytes using Encoding.Default. It copies at most
        /// nDim - 1 bytes and always adds a zero terminator. For example, with nDim = 4 and
        /// "server" (6 bytes), nCount = min(6, 3) = 3, so "ser" is written followed by 0 at index
        /// 3.
        /// </summary>
        private static void CopyToBuffer(sbyte* pDest, uint nDim, string sSource)
        {
            // With a null buffer or a zero size, nothing is written at all, not even a terminator.
            if (pDest == null || nDim == 0)
            {
                return;
            }
            // A null source is written as an empty string.
            byte[] aBytes = Encoding.Default.GetBytes(sSource ?? "");
            int nCount = (int)Math.Min((uint)aBytes.Length, nDim - 1);
            for (int i = 0; i < nCount; i++)
            {
                pDest[i] = unchecked((sbyte)aBytes[i]);
            }
            pDest[nCount] = 0;
        }
        #region Dialog's utility methods
        protected void RefreshFromUserInterface()
        {
            m_sServerName = UIServerSetupDlg.GetServerName();
            m_sAddress = UIServerSetupDlg.GetAddress();
            // The dialog exchanges numeric values, so the network type and port are cast back to
            // the enum and to int.
            m_eNetworkType = (ENetworkType)UIServerSetupDlg.GetNetworkType();
            m_nPort = (int)UIServerSetupDlg.GetServerPort();
            m_bHidden = UIServerSetupDlg.GetHiddenServer();
            m_bForceRtpOverTcp = UIServerSetupDlg.GetForceRtpOverTcp();
            GC.KeepAlive(this);
        }
        protected void FillUserInterface()
        {
            UIServerSetupDlg.SetServerName(m_sServerName);
            UIServerSetupDlg.SetAddress(m_sAddress);
            UIServerSetupDlg.SetNetworkType((long)m_eNetworkType);
            UIServerSetupDlg.SetServerPort((long)m_nPort);
            UIServerSetupDlg.SetHiddenServer(m_bHidden);
            UIServerSetupDlg.SetForceRtpOverTcp(m_bForceRtpOverTcp);
            GC.KeepAlive(this);
        }
        #endregion
        #endregion
        #region UI's event methods
        protected void ShowHourglass()
        {
            this.UseWaitCursor = true;
            this.Cursor = Cursors.WaitCursor;
            GC.KeepAlive(this);
        }
        /// <summary>
        /// The UI is read before the accept flag is set and before Close.
        /// </summary>
        private void UIServerSetupDlg_ButtonAccept(object sender, EventArgs e)
        {
            ShowHourglass();
            RefreshFromUserInterface();
            m_bSelectedAccept = true;
            Close();
        }

        private void UIServerSetupDlg_ButtonCancel(object sender, EventArgs e)
        {
            ShowHourglass();
            m_bSelectedAccept = false;
            Close();
        }
        #endregion
    }
}
