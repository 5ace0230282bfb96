/*
 * Edits e-mail notification settings through a hosted dialog and reports the outcome to a native
 * caller. The caller sets the install path and system connection, shows the form, then reads
 * bSelectedAccept. When that is true, it takes the edited settings from GetModifiedConfig. Accept
 * copies dialog values through RefreshFromGUI before closing, while cancel and lost access or
 * connection close with the flag false. Cleanup frees the path buffer and both settings structures
 * when the form is disposed.
 */
namespace ValroZo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class EmailSettingsForm : Form
    {
        private DialogInterface.EmailSettingsDlg emailSettingsDlg1;
        private Container components;
        /// <summary>
        /// Destination of SetInstalledPath, which must already point to at least 260 writable
        /// bytes.
        /// </summary>
        protected unsafe sbyte* m_pInstalledPath;
        protected bool m_bClosing;
        protected bool m_bSelectedAccept;
        protected unsafe CDorrezoSystemConnectionWrapper* m_pSystemConnection;
        /// <summary>
        /// Original and edited settings, both freed by Cleanup.
        /// </summary>
        protected unsafe stCfgFileEmailSettings* m_pEmailSettingsOriginal;
        protected unsafe stCfgFileEmailSettings* m_pEmailSettingsTemp;

        /// <summary>
        /// strcpy_s copies at most 260 bytes, terminator included, into the existing buffer.
        /// </summary>
        public unsafe void SetInstalledPath(sbyte* pPath)
        {
            strcpy_s(this.m_pInstalledPath, 260UL, pPath);
            GC.KeepAlive(this);
        }

        public unsafe void SetSystemConnection(CDorrezoSystemConnectionWrapper* pSystemConnection)
        {
            this.m_pSystemConnection = pSystemConnection;
        }

        /// <summary>
        /// Writes the edited-settings pointer into the caller's variable. The form keeps ownership
        /// and Cleanup frees it on disposal, so the caller must copy the data before the form is
        /// disposed.
        /// </summary>
        public unsafe void GetModifiedConfig(stCfgFileEmailSettings** pEmailSettings)
        {
            *((long*)pEmailSettings) = (long)this.m_pEmailSettingsTemp;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool bSelectedAccept()
        {
            return this.m_bSelectedAccept;
        }

        private void DisposeManaged()
        {
            this.Cleanup();
            if (this.components != null)
            {
                this.components.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DisposeNative()
        {
            this.Cleanup();
        }

        private void InitializeComponent()
        {
            this.emailSettingsDlg1 = new DialogInterface.EmailSettingsDlg();
            base.SuspendLayout();
            this.emailSettingsDlg1.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.emailSettingsDlg1.Compression = 0x16;
            this.emailSettingsDlg1.EnableEmailNotifications = false;
            this.emailSettingsDlg1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.emailSettingsDlg1.IncludeDetectionBoxes = true;
            this.emailSettingsDlg1.IncludeScreenshot = false;
            this.emailSettingsDlg1.Location = new Point(9, 8);
            this.emailSettingsDlg1.Name = "emailSettingsDlg1";
            this.emailSettingsDlg1.Password = "1111";
            this.emailSettingsDlg1.Resolution = 0;
            this.emailSettingsDlg1.SendFrom = "sender@mail.example";
            this.emailSettingsDlg1.SendTo = "recipient@mail.com";
            this.emailSettingsDlg1.Size = new Size(0x28d, 0x162);
            this.emailSettingsDlg1.SmtpPort = 0x19;
            this.emailSettingsDlg1.SmtpServer = "smtp.server.com";
            this.emailSettingsDlg1.TabIndex = 0;
            this.emailSettingsDlg1.Username = "username";
            this.emailSettingsDlg1.UseSSL = false;
            this.emailSettingsDlg1.ButtonTest += new EventHandler(this.emailSettingsDlg1_ButtonTest);
            this.emailSettingsDlg1.ButtonAccept += new EventHandler(this.emailSettingsDlg1_ButtonAccept);
            this.emailSettingsDlg1.ButtonCancel += new EventHandler(this.emailSettingsDlg1_ButtonCancel);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            base.ClientSize = new Size(0x298, 0x16d);
            base.Controls.Add(this.emailSettingsDlg1);
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = "EmailSettingsForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "EmailSettingsForm";
            base.Load += new EventHandler(this.EmailSettingsForm_Load);
            base.FormClosing += new FormClosingEventHandler(this.EmailSettingsForm_FormClosing);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Each field is set to null after freeing, so a repeated call skips the path buffer.
        /// </summary>
        protected unsafe void Cleanup()
        {
            void* ptr = this.m_pInstalledPath;
            if (ptr != null)
            {
                DeleteArray(ptr);
            }
            this.m_pInstalledPath = null;
            delete(this.m_pEmailSettingsOriginal, 0x90eUL);
            this.m_pEmailSettingsOriginal = null;
            delete(this.m_pEmailSettingsTemp, 0x90eUL);
            this.m_pEmailSettingsTemp = null;
        }

        protected void ButtonCancelInternal()
        {
            this.m_bSelectedAccept = false;
            base.Close();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected bool bValidate()
        {
            return true;
        }

        /// <summary>
        /// The message parameters are not read. Both loss handlers cancel and return 0.
        /// </summary>
        protected long OnAccessLost(ulong WParam, long LParam)
        {
            this.ButtonCancelInternal();
            return 0L;
        }

        protected long OnConnectionLost(ulong WParam, long LParam)
        {
            this.ButtonCancelInternal();
            return 0L;
        }

        /// <summary>
        /// Clears the accept flag before filling the dialog, so any close other than Accept reports
        /// false.
        /// </summary>
        private void EmailSettingsForm_Load(object sender, EventArgs e)
        {
            this.LoadOemSkin();
            this.m_bSelectedAccept = false;
            this.FillGUI();
        }

        /// <summary>
        /// The first close is cancelled and re-posted. The second passes through because m_bClosing
        /// stays set.
        /// </summary>
        private void EmailSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.m_bClosing)
            {
                this.m_bClosing = true;
                e.Cancel = true;
                base.BeginInvoke(new MethodInvoker(this.Close));
            }
        }

        private void emailSettingsDlg1_ButtonAccept(object sender, EventArgs e)
        {
            if (this.bValidate())
            {
                this.RefreshFromGUI();
                this.m_bSelectedAccept = true;
                base.Close();
            }
        }

        private void emailSettingsDlg1_ButtonCancel(object sender, EventArgs e)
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
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.DisposeNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
