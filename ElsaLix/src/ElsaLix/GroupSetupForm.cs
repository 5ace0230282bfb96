/*
 * Hosts a group setup dialog control in a fixed-size dialog window and records whether the user
 * accepted it. The constructor creates a native CConfigClientSystem working configuration that the
 * form keeps for its lifetime. On load, the dialog control is stretched over the form, the skin is
 * applied and the UI is filled. Accept reads the UI back into that configuration before closing,
 * while Cancel only closes. After the form closes, the caller checks bSelectedAccept and gets the
 * configuration pointer through GetModifiedConfig.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRoDefines;

namespace ElsaLix
{
    public unsafe partial class GroupSetupForm : Form
    {
        #region Private's attributes
        private ClientInterface.GroupSetupDlg UIGroupSetupDlg;
        private System.ComponentModel.Container components;
        #endregion

        #region Protected's attributes
        protected string m_sInstalledPath;
        protected bool m_bSelectedAccept;
        protected int m_nGroup;
        protected string m_sOemCamera;
        protected bool m_bEmbeddedMode;
        protected CConfigClientSystem* m_pConfigTemp;
        #endregion

        #region Constructor & destructor methods
        public GroupSetupForm(bool bEmbeddedMode)
        {
            InitializeComponent();
            m_bEmbeddedMode = bEmbeddedMode;
            // In embedded mode the title-bar control box is removed, so the dialog's own Accept
            // and Cancel buttons become the way to close it.
            ControlBox = !bEmbeddedMode;
            UIGroupSetupDlg.EmbeddedMode = bEmbeddedMode;

            // Native working configuration that GetModifiedConfig hands out as a pointer.
            m_pConfigTemp = CConfigClientSystem.Create();
            m_bSelectedAccept = false;
            m_sInstalledPath = "";
            m_nGroup = 0;
            m_sOemCamera = "Camera";
        }
        protected override void Dispose(bool bDisposing)
        {
            try
            {
                if (bDisposing)
                {
                    DisposeResources();
                }
            }
            finally
            {
                base.Dispose(bDisposing);
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GroupSetupForm));
            this.UIGroupSetupDlg = new ClientInterface.GroupSetupDlg();
            this.SuspendLayout();
            // 
            // UIGroupSetupDlg
            // 
            this.UIGroupSetupDlg.BackColor = SkinColor.Bkg;
            this.UIGroupSetupDlg.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.UIGroupSetupDlg.Location = new Point(0, 0);
            this.UIGroupSetupDlg.Name = "UIGroupSetupDlg";
            this.UIGroupSetupDlg.Size = new Size(620, 536);
            this.UIGroupSetupDlg.TabIndex = 0;
            this.UIGroupSetupDlg.ButtonAccept += new EventHandler(this.UIGroupSetupDlg_ButtonAccept);
            this.UIGroupSetupDlg.ButtonCancel += new EventHandler(this.UIGroupSetupDlg_ButtonCancel);
            // 
            // GroupSetupForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SkinColor.Bkg;
            this.ClientSize = new Size(579, 522);
            this.Controls.Add(this.UIGroupSetupDlg);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GroupSetupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "GroupSetupForm";
            this.Load += new EventHandler(this.GroupSetupForm_Load);
            this.ResumeLayout(false);
        }
        #endregion
        #region Protected's methods
        protected void ShowHourglass()
        {
            this.UseWaitCursor = true;
            this.Cursor = Cursors.WaitCursor;
            GC.KeepAlive(this);
        }
        #endregion
        #region Public's methods
        public void SetInstalledPath(sbyte* pPath)
        {
            // Reads bytes up to the first zero byte of the caller's C string.
            m_sInstalledPath = new string(pPath);
        }

        public void GetModifiedConfig(CConfigClientSystem** pConfigClientSystem)
        {
            *pConfigClientSystem = m_pConfigTemp;
        }

        public bool bSelectedAccept()
        {
            return m_bSelectedAccept;
        }
        #endregion
        #region UI's event methods
        private void GroupSetupForm_Load(object sender, EventArgs e)
        {
            UIGroupSetupDlg.Location = new Point(0, 0);
            // Pins the control to the origin at the form's outer size, replacing the designer's
            // 620x536 layout.
            UIGroupSetupDlg.Size = new Size(this.Width, this.Height);

            LoadOemSkin();

            // Cleared on every load, so a form shown again starts as not accepted until Accept is
            // pressed.
            m_bSelectedAccept = false;
            FillUserInterface();
        }
        private void UIGroupSetupDlg_ButtonAccept(object sender, EventArgs e)
        {
            ShowHourglass();
            // The UI is read before the flag is set and before Close, while the dialog control
            // still holds the user's values.
            RefreshFromUserInterface();
            m_bSelectedAccept = true;
            Close();
        }
        private void UIGroupSetupDlg_ButtonCancel(object sender, EventArgs e)
        {
            ShowHourglass();
            m_bSelectedAccept = false;
            Close();
        }
        #endregion
    }
}
