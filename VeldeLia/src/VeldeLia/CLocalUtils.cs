/*
 * Declares an empty disposable helper and part of the notification setup dialog. The dialog wraps
 * an embedded notification panel and exchanges a whole native system configuration with its
 * caller. SetOriginalConfig copies the caller's configuration into two form-owned blocks, one kept
 * as passed and one to be edited, and GetModifiedConfig later returns the edited block's address.
 * The version string is only passed to the panel at Load, so it has to be set before the form is
 * shown. Accept reads the panel back and sets the accept flag, Cancel clears it, and either one
 * closes the form.
 */
using System;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using VeldeLia;
using ClientInterface;
using GalraRo;
using System.Drawing;
using System.Security.Principal;

/// <summary>
/// Dispose pattern with nothing to release: Dispose(true) is empty, so subclasses override
/// Dispose(bool) to free what they hold, and SuppressFinalize skips finalization after an explicit
/// Dispose.
/// </summary>
class CLocalUtils: IDisposable
{
	
	public CLocalUtils()
	{
	}
	
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	}
	
	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}

namespace VeldeLia
{
    public partial class NotificationSetupForm : System.Windows.Forms.Form
    {
        private ClientInterface.NotificationSetupDlg UINotificationSetupDlg;
        protected unsafe sbyte* m_pInstalledPath;
        protected bool m_bSelectedAccept;
        protected string m_oVersionString;
        /// <summary>
        /// Edited copy of the configuration; its address is what GetModifiedConfig returns.
        /// </summary>
        protected unsafe CConfigCmsSystem* m_pConfigTemp;
        /// <summary>
        /// Copy of the configuration exactly as the caller passed it.
        /// </summary>
        protected unsafe CConfigCmsSystem* m_pConfigTempOriginal;
        protected string m_sMsgImportFailed;
        protected string m_sMsgImportFailed2;
        protected string m_sMsgImportFailed3;
        protected string m_sMsgImportSucceed;
        protected string m_sMsgImportSucceed2;
        protected string m_sMsgExportFailed;
        protected string m_sMsgExportFailed2;
        protected string m_sMsgExportSucceed;
        protected string m_sMsgExportSucceed2;
        protected unsafe CWrapAudioFilePlayer* m_pAudioFilePlayer;
        private System.ComponentModel.Container components;

        public unsafe void SetInstalledPath(sbyte * pPath)
        {
            VCppToCSharp.strcpy_s(m_pInstalledPath, 260, pPath);
            GC.KeepAlive(this);
        }
        
        public void SetVersionString(string sVersion)
        {
            m_oVersionString = sVersion;
        }
        
        /// <summary>
        /// Sets the property on the panel directly rather than storing it, so InitializeComponent
        /// must already have created the panel.
        /// </summary>
        public void SetRescueServerMode([MarshalAs(UnmanagedType.U1)] bool bRescueServerMode)
        {
            this.UINotificationSetupDlg.RescueServerMode = bRescueServerMode;
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool bSelectedAccept()
        {
            return this.m_bSelectedAccept;
        }

        /// <summary>
        /// Struct assignment copies the whole configuration by value into both blocks, so later
        /// edits don't reach the caller's object. Both target blocks must already be allocated.
        /// </summary>
        public unsafe void SetOriginalConfig(CConfigCmsSystem* pConfigCmsSystem)
        {
            *this.m_pConfigTemp = *pConfigCmsSystem;
            *this.m_pConfigTempOriginal = *pConfigCmsSystem;
            GC.KeepAlive((object)this);
        }

        /// <summary>
        /// Writes the edited block's address, not a copy; the form keeps ownership of it.
        /// </summary>
        public unsafe void GetModifiedConfig(CConfigCmsSystem** pConfigCmsSystem)
        {
            *(long*)pConfigCmsSystem = (long)this.m_pConfigTemp;
        }
        
        protected void ShowHourglass()
        {}
        
        protected void HideHourglass()
        {}

        private void InitializeComponent()
        {
            this.UINotificationSetupDlg = new ClientInterface.NotificationSetupDlg();
            this.SuspendLayout();
            // UINotificationSetupDlg
            this.UINotificationSetupDlg.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.UINotificationSetupDlg.CommLostDelay = -1;
            this.UINotificationSetupDlg.EmbeddedMode = true;
            this.UINotificationSetupDlg.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UINotificationSetupDlg.Location = new System.Drawing.Point(10, 8);
            this.UINotificationSetupDlg.Name = "UINotificationSetupDlg";
            this.UINotificationSetupDlg.RescueServerMode = false;
            this.UINotificationSetupDlg.Size = new System.Drawing.Size(404, 410);
            this.UINotificationSetupDlg.TabIndex = 0;
            this.UINotificationSetupDlg.ButtonAccept += new System.EventHandler(this.UINotificationSetupDlg_ButtonAccept);
            this.UINotificationSetupDlg.ButtonCancel += new System.EventHandler(this.UINotificationSetupDlg_ButtonCancel);
            this.UINotificationSetupDlg.ButtonTest += new GarneNix.StringEventHandler(this.UINotificationSetupDlg_ButtonTest);
            this.UINotificationSetupDlg.ButtonEmailSettings += new GarneNix.StringEventHandler(this.UINotificationSetupDlg_ButtonEmailSettings);
            this.UINotificationSetupDlg.ButtonImport += new GarneNix.StringEventHandler(this.UINotificationSetupDlg_ButtonImport);
            this.UINotificationSetupDlg.ButtonExport += new GarneNix.StringEventHandler(this.UINotificationSetupDlg_ButtonExport);
            this.UINotificationSetupDlg.Load += new System.EventHandler(this.UINotificationSetupDlg_Load);
            // NotificationSetupForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(424, 417);
            this.Controls.Add(this.UINotificationSetupDlg);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotificationSetupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NotificationSetupForm";
            this.Load += new System.EventHandler(this.NotificationSetupForm_Load);
            this.ResumeLayout(false);
        }
    
        private void NotificationSetupForm_Load(object sender, EventArgs e)
        {
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            
            // Initialisation
            LoadOemSkin();
            // Uses whatever SetVersionString stored before Load; a later call does not reach the
            // panel.
            UINotificationSetupDlg.SetVersionString(m_oVersionString);
            
            m_bSelectedAccept = false;
            FillUserInterface();
        }
        
        private void UINotificationSetupDlg_ButtonAccept(object sender, EventArgs e)
        {
            ShowHourglass();
            
            // Read-back happens before the flag is set, so a caller seeing true gets the panel's
            // final state.
            RefreshFromUserInterface();
            
            m_bSelectedAccept = true;
            Close();
        }

        private void UINotificationSetupDlg_ButtonCancel(object sender, EventArgs e)
        {
            ShowHourglass();
            
            m_bSelectedAccept = false;
            Close();
        }
        
        private void UINotificationSetupDlg_Load(object sender, EventArgs e)
        {
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // No cleanup of the form's own runs on the finalizer path; only the base is
                // called.
                base.Dispose(false);
            }
        }
    }
}
