/*
 * Hosts an embedded e-mail settings panel in a fixed modal dialog and hands the edited settings
 * back to native callers through raw pointers. The caller copies in the install path, shows the
 * dialog, and reads bSelectedAccept; if it is true, the caller takes the settings pointer from
 * GetModifiedConfig. Load fills the panel, Accept reads it back and sets the flag, and Cancel
 * clears the flag. Closing is deferred once, and both dispose paths free the native blocks through
 * Cleanup.
 */
using ClientInterface;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.Principal;
using System.Windows.Forms;
using GalraRo;

namespace VeldeLia
{
    public partial class EmailForm : System.Windows.Forms.Form
    {
        protected unsafe sbyte* m_pInstalledPath;
        protected bool m_bSelectedAccept;
        protected bool m_bClosing;
        protected unsafe stCfgFileEmailSettings* m_pEmailSettingsOriginal;
        /// <summary>
        /// Edited settings block; its address is what GetModifiedConfig hands out.
        /// </summary>
        protected unsafe stCfgFileEmailSettings* m_pEmailSettingsTemp;
        private NotificationEmailForm notificationEmailForm1;
        private System.ComponentModel.Container components;

        public unsafe void SetInstalledPath(sbyte* pPath)
        {
            // Copies at most 260 bytes into the form's own buffer, so the caller may release pPath
            // afterwards. KeepAlive keeps the form and its buffer from being finalized while the
            // copy runs.
            _ = VCppToCSharp.strcpy_s(this.m_pInstalledPath, 260UL, pPath);
            GC.KeepAlive((object)this);
        }

        /// <summary>
        /// Writes the address of the temp block, not a copy: the form keeps ownership and Cleanup
        /// deletes that block, so the caller must finish with it before the form is disposed.
        /// </summary>
        public unsafe void GetModifiedConfig(stCfgFileEmailSettings** pEmailSettings)
        {
            *(long*)pEmailSettings = (long)this.m_pEmailSettingsTemp;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool bSelectedAccept()
        {
            return this.m_bSelectedAccept;
        }

        private void DisposeManaged()
        {
            this.Cleanup();
            System.ComponentModel.Container container = this.components;
            if (container != null)
                container.Dispose();
            GC.KeepAlive((object)this);
        }

        private void DisposeUnmanaged()
        {
            this.Cleanup();
        }

        protected unsafe void Cleanup()
        {
            sbyte* pInstalledPath = this.m_pInstalledPath;
            if (pInstalledPath != null)
                VCppToCSharp.delete((IntPtr)pInstalledPath, 1UL);
            this.m_pInstalledPath = (sbyte*)IntPtr.Zero;
            VCppToCSharp.delete((IntPtr)this.m_pEmailSettingsOriginal, 2318);
            this.m_pEmailSettingsOriginal = (stCfgFileEmailSettings*)IntPtr.Zero;
            VCppToCSharp.delete((IntPtr)this.m_pEmailSettingsTemp, 2318);
            this.m_pEmailSettingsTemp = (stCfgFileEmailSettings*)IntPtr.Zero;
        }

        protected void ButtonCancelInternal()
        {
            this.m_bSelectedAccept = false;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.notificationEmailForm1 = new NotificationEmailForm();
            this.SuspendLayout();
            this.notificationEmailForm1.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.notificationEmailForm1.EmbeddedMode = true;
            this.notificationEmailForm1.Font = new Font("Tahoma", 9.75f);
            this.notificationEmailForm1.Location = new Point(9, 8);
            this.notificationEmailForm1.Name = "notificationEmailForm1";
            this.notificationEmailForm1.Password = "1111";
            this.notificationEmailForm1.SendFrom = "sender@mail.example";
            this.notificationEmailForm1.SendTo = "recipient@mail.com";
            this.notificationEmailForm1.SendToCC = "recipient@mail.com";
            this.notificationEmailForm1.Size = new Size(653, 354);
            this.notificationEmailForm1.SmtpPort = 25;
            this.notificationEmailForm1.SmtpServer = "smtp.server.com";
            this.notificationEmailForm1.TabIndex = 0;
            this.notificationEmailForm1.Username = "username";
            this.notificationEmailForm1.UseSSL = false;
            this.notificationEmailForm1.ButtonAccept += new EventHandler(this.notificationEmailForm1_ButtonAccept);
            this.notificationEmailForm1.ButtonCancel += new EventHandler(this.notificationEmailForm1_ButtonCancel);
            this.notificationEmailForm1.ButtonTest += new EventHandler(this.notificationEmailForm1_ButtonTest);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ClientSize = new Size(664, 365);
            this.Controls.Add((Control)this.notificationEmailForm1);
            this.Font = new Font("Tahoma", 9.75f);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof(EmailForm);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = nameof(EmailForm);
            this.FormClosing += new FormClosingEventHandler(this.EmailForm_FormClosing);
            this.Load += new EventHandler(this.EmailForm_Load);
            this.ResumeLayout(false);
        }

        private void EmailForm_Load(object sender, EventArgs e)
        {
            this.LoadOemSkin();
            // The flag is reset on every load, so a form shown again starts as not accepted.
            this.m_bSelectedAccept = false;
            this.FillGUI();
        }

        private void EmailForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.m_bClosing)
                return;
            this.m_bClosing = true;
            // The first close is cancelled and re-posted with BeginInvoke. When the posted Close
            // arrives, the flag is already set, this handler returns early, and the form really
            // closes.
            e.Cancel = true;
            this.BeginInvoke((Delegate)new MethodInvoker(this.Close));
        }

        private void notificationEmailForm1_ButtonAccept(object sender, EventArgs e)
        {
            // The panel is read back before the flag turns true and the form closes.
            this.RefreshFromGUI();
            this.m_bSelectedAccept = true;
            this.Close();
        }

        private void notificationEmailForm1_ButtonCancel(object sender, EventArgs e)
        {
            this.ButtonCancelInternal();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
                }
                finally
                {
                    // base.Dispose sits in finally so the window resources are released even if
                    // freeing native memory throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.DisposeUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
