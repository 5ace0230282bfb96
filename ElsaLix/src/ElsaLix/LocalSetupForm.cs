/*
 * Runs a modal dialog that edits the client's settings. The form owns an edited copy of the
 * settings, a second copy and the install path, all in unmanaged memory that the constructor
 * allocates and Dispose releases. A caller sets the install path and the original settings and
 * then shows the form. If bSelectedAccept is true, the caller reads the edited copy through
 * GetModifiedConfig before disposing the form. On load the captions are read and the dialog is
 * filled. Each button handler edits the copy and the dialog's list together, so list positions
 * match indices in the copy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using GalraRoDefines;
using GarneNix;
using System.IO;

namespace ElsaLix
{
    public unsafe partial class LocalSetupForm : Form
    {
        #region Private's attributes
        /// <summary>
        /// Capacity in bytes of the install path block, terminator included.
        /// </summary>
        private const int MAX_PATH = 260;
        private ClientInterface.LocalSetupDlg UILocalSetupDlg;
        private System.ComponentModel.Container components;
        #endregion

        #region Protected's attributes
        protected sbyte* m_pInstalledPath;
        protected bool m_bSelectedAccept;
        protected bool m_bLocalMode;
        /// <summary>
        /// The copy that the handlers edit and GetModifiedConfig hands out; this form owns it.
        /// </summary>
        protected CConfigClientSystem* m_pConfigTemp;
        /// <summary>
        /// Receives the same settings as m_pConfigTemp in SetOriginalConfig; the handlers here
        /// change only m_pConfigTemp.
        /// </summary>
        protected CConfigClientSystem* m_pConfigTempOriginal;
        protected string m_sMsgDeleteServer1;
        protected string m_sMsgDeleteServer2;
        protected string m_sMsgDeleteGroup1;
        protected string m_sMsgDeleteGroup2;
        protected string m_sMsgImportFailed;
        protected string m_sMsgImportFailed2;
        protected string m_sMsgImportFailed3;
        protected string m_sMsgImportSucceed;
        protected string m_sMsgImportSucceed2;
        protected string m_sMsgExportFailed;
        protected string m_sMsgExportFailed2;
        protected string m_sMsgExportSucceed;
        protected string m_sMsgExportSucceed2;
        protected bool m_bEmbeddedMode;
        protected bool m_bClientHealthMode;
        protected bool m_bClientIotMode;
        protected bool m_bMatrixView;
        protected string m_sCurRef;
        #endregion

        #region Constructor & destructor methods
        public LocalSetupForm(bool bEmbeddedMode, bool bMatrixView, bool bClientHealthMode, bool bClientIotMode)
        {
            // Default message texts, kept when ClientSetup.ini lacks the matching keys.
            m_sMsgImportFailed = "Import Failed";
            m_sMsgImportFailed2 = "The configuration file is not valid.";
            m_sMsgImportFailed3 = "The importation failed.";
            m_sMsgImportSucceed = "Import Succeed";
            m_sMsgImportSucceed2 = "The importation of the configuration file succeeded.";
            m_sMsgExportFailed = "Export Failed";
            m_sMsgExportFailed2 = "The configuration file could not be saved.";
            m_sMsgExportSucceed = "Export Succeed";
            m_sMsgExportSucceed2 = "The configuration file has been saved.";

            m_bClientHealthMode = false;
            m_bClientIotMode = false;
            m_bMatrixView = false;
            m_sCurRef = "";

            InitializeComponent();

            m_bMatrixView = bMatrixView;
            m_bEmbeddedMode = bEmbeddedMode;
            m_bClientHealthMode = bClientHealthMode;
            m_bClientIotMode = bClientIotMode;
            ControlBox = !bEmbeddedMode;
            UILocalSetupDlg.EmbeddedMode = bEmbeddedMode;
            UILocalSetupDlg.MatrixView = bMatrixView;
            UILocalSetupDlg.HealthMode = m_bClientHealthMode;
            UILocalSetupDlg.IotMode = m_bClientIotMode;

            // Both copies and the path block live as long as the form and are freed by Cleanup on
            // Dispose.
            m_pConfigTemp = CConfigClientSystem.Create();
            m_pConfigTempOriginal = CConfigClientSystem.Create();
            m_pInstalledPath = (sbyte*)Marshal.AllocHGlobal(MAX_PATH);
            *m_pInstalledPath = unchecked((sbyte)0);
            m_bSelectedAccept = false;
            m_bLocalMode = false;
        }
        protected override void Dispose(bool bDisposing)
        {
            // base.Dispose sits in finally, so the form is still disposed if releasing the
            // unmanaged blocks throws.
            try
            {
                if (bDisposing)
                {
                    Cleanup();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LocalSetupForm));
            this.UILocalSetupDlg = new ClientInterface.LocalSetupDlg();
            this.SuspendLayout();
            // 
            // UILocalSetupDlg
            // 
            this.UILocalSetupDlg.BackColor = SkinColor.Bkg;
            this.UILocalSetupDlg.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.UILocalSetupDlg.Location = new Point(0, 0);
            this.UILocalSetupDlg.Name = "UILocalSetupDlg";
            this.UILocalSetupDlg.Size = new Size(430, 379);
            this.UILocalSetupDlg.TabIndex = 0;
            this.UILocalSetupDlg.ButtonDeleteGroup += new GarneNix.SimpleEventHandler(this.UILocalSetupDlg_ButtonDeleteGroup);
            this.UILocalSetupDlg.ButtonCancel += new EventHandler(this.UILocalSetupDlg_ButtonCancel);
            this.UILocalSetupDlg.ButtonAddServer += new EventHandler(this.UILocalSetupDlg_ButtonAddServer);
            this.UILocalSetupDlg.ButtonAddGroup += new EventHandler(this.UILocalSetupDlg_ButtonAddGroup);
            this.UILocalSetupDlg.ButtonModifyGroup += new GarneNix.SimpleEventHandler(this.UILocalSetupDlg_ButtonModifyGroup);
            this.UILocalSetupDlg.ButtonAccept += new EventHandler(this.UILocalSetupDlg_ButtonAccept);
            this.UILocalSetupDlg.ButtonDeleteServer += new GarneNix.SimpleEventHandler(this.UILocalSetupDlg_ButtonDeleteServer);
            this.UILocalSetupDlg.ButtonModifyServer += new GarneNix.SimpleEventHandler(this.UILocalSetupDlg_ButtonModifyServer);
            this.UILocalSetupDlg.SwitchOrderServer += new GarneNix.SimpleEventHandler(this.UILocalSetupDlg_SwitchOrderServer);
            this.UILocalSetupDlg.SwitchOrderGroup += new GarneNix.SimpleEventHandler(this.UILocalSetupDlg_SwitchOrderGroup);
            this.UILocalSetupDlg.ButtonImport += new GarneNix.StringEventHandler(this.UILocalSetupDlg_ButtonImport);
            this.UILocalSetupDlg.ButtonExport += new GarneNix.StringEventHandler(this.UILocalSetupDlg_ButtonExport);
            // 
            // LocalSetupForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SkinColor.Bkg;
            this.ClientSize = new Size(442, 398);
            this.Controls.Add(this.UILocalSetupDlg);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LocalSetupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "LocalSetupForm";
            this.Load += new EventHandler(this.LocalSetupForm_Load);
            this.ResumeLayout(false);
        }
        #endregion
        private void LocalSetupForm_Load(object sender, EventArgs e)
        {
            UILocalSetupDlg.Location = new Point(0, 0);
            UILocalSetupDlg.Size = new Size(this.Width, this.Height);

            LoadOemSkin();

            // In health or IoT mode the form shrinks to the height the dialog reports and is
            // centred again over its parent.
            if ((true == m_bClientHealthMode) || (true == m_bClientIotMode))
            {
                /* On client health we need to decrease size to display buttons Ok/Cancel */
                ClientSize = new Size(ClientSize.Width, UILocalSetupDlg.GetDlgHeight());
                CenterToParent();
            }

            // Reset on every load, so a form shown again starts as not accepted until the accept
            // button is used.
            m_bSelectedAccept = false;
            UILocalSetupDlg.EnableGroupsButton(true);
            UILocalSetupDlg.SetLocalMode(m_bLocalMode);
            // Reads the edited copy, so SetOriginalConfig must be called before the form is shown.
            FillUserInterface();
        }
        #region Public's methods
        public void SetInstalledPath(sbyte* pPath)
        {
            int nIndex = 0;
            if (pPath != null)
            {
                // Copies at most MAX_PATH - 1 = 259 bytes, so the terminator always fits: a
                // 300-byte path keeps its first 259 bytes with a terminator at index 259, and a
                // null path gives an empty string.
                while (nIndex < MAX_PATH - 1 && pPath[nIndex] != 0)
                {
                    m_pInstalledPath[nIndex] = pPath[nIndex];
                    nIndex++;
                }
            }
            m_pInstalledPath[nIndex] = 0;
            GC.KeepAlive(this);
        }
        public void SetLocalMode(bool bLocalMode)
        {
            m_bLocalMode = bLocalMode;
        }
        public void SetOriginalConfig(CConfigClientSystem* pConfigClientSystem)
        {
            // Both copies are filled from the caller's settings through vCopyTo.
            pConfigClientSystem->vCopyTo(m_pConfigTemp);
            pConfigClientSystem->vCopyTo(m_pConfigTempOriginal);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Hands out the form's own pointer, not a copy: Cleanup destroys it when the form is
        /// disposed, so the caller must copy the settings before then.
        /// </summary>
        public void GetModifiedConfig(CConfigClientSystem** pConfigClientSystem)
        {
            *pConfigClientSystem = m_pConfigTemp;
        }

        public bool bSelectedAccept()
        {
            return m_bSelectedAccept;
        }
        #endregion
        #region Protected's methods
        #region Show/Hide methods
        protected void ShowHourglass()
        {
            // Set before Close in the accept and cancel handlers; the form closes without calling
            // HideHourglass.
            this.UseWaitCursor = true;
            this.Cursor = Cursors.WaitCursor;
            GC.KeepAlive(this);
        }

        protected void HideHourglass()
        {
            this.Cursor = Cursors.Default;
            this.UseWaitCursor = false;
        }
        #endregion

        #endregion
        #region UI's event methods
        #region View's buttons event functions
        private void UILocalSetupDlg_ButtonSaveLayout(object sender, EventArgs e)
        {
        }

        private void UILocalSetupDlg_ButtonAddGroup(object sender, EventArgs e)
        {
            // m_pConfigTemp[0] is the same object as m_pConfigTemp; its group count is the index
            // that OpenGroupDialog treats as a new group.
            int nNewGroupIndex = m_pConfigTemp[0].nGetTotalGroup();
            OpenGroupDialog(nNewGroupIndex);
        }
        private void UILocalSetupDlg_ButtonCancel(object sender, EventArgs e)
        {
            ShowHourglass();
            // Cancel leaves the flag false, so bSelectedAccept reports that the edits were not
            // accepted.
            m_bSelectedAccept = false;
            Close();
        }

        private void UILocalSetupDlg_ButtonDeleteGroup(object sender, SimpleEventArgs e)
        {
            int nIndexGroup = (int)e.nParam1;
            // The group is removed only when the message box returns true, from the copy and from
            // the list at the same index, so the two stay aligned.
            if (UILocalSetupDlg.ShowMessageBox(m_sMsgDeleteGroup1, m_sMsgDeleteGroup2, 1) == true)
            {
                m_pConfigTemp[0].vDeleteGroup(nIndexGroup);
                UILocalSetupDlg.DeleteGroup(nIndexGroup);
            }
            GC.KeepAlive(this);
        }
        private void UILocalSetupDlg_ButtonDeleteServer(object sender, SimpleEventArgs e)
        {
            int nIndexServ = (int)e.nParam1;
            // Same confirmation and paired removal as for groups, applied to the server at
            // nIndexServ.
            if (UILocalSetupDlg.ShowMessageBox(m_sMsgDeleteServer1, m_sMsgDeleteServer2, 1) == true)
            {
                m_pConfigTemp[0].vDeleteServer(nIndexServ);
                UILocalSetupDlg.DeleteServer(nIndexServ);
            }
            GC.KeepAlive(this);
        }

        private void UILocalSetupDlg_ButtonModifyGroup(object sender, SimpleEventArgs e)
        {
            int nIndexGroup = (int)e.nParam1;
            OpenGroupDialog(nIndexGroup);
        }
        #endregion

        #endregion
    }

}
