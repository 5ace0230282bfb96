/*
 * Lets the user edit FTP notification settings in a hosted dialog and hands the result to a native
 * caller. The caller sets the install path, shows the form, checks bSelectedAccept, and on true
 * reads the edited copy through GetModifiedConfig. Accept pulls dialog values in with
 * RefreshFromGUI and closes, while cancel or a lost connection or access closes with the flag left
 * false. Disposal frees the path buffer and both settings structures.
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

    public partial class FtpSettingsForm : Form
    {
        private DialogInterface.FtpSettingsDlg ftpSettingsDlg1;
        private Container components;
        /// <summary>
        /// Buffer that SetInstalledPath fills, which must already hold at least 260 writable bytes.
        /// </summary>
        protected unsafe sbyte* m_pInstalledPath;
        protected bool m_bClosing;
        protected bool m_bSelectedAccept;
        protected unsafe stCfgFileFtpSettings* m_pFtpSettingsOriginal;
        /// <summary>
        /// Edited copy handed out by GetModifiedConfig and freed by Cleanup, as is the original.
        /// </summary>
        protected unsafe stCfgFileFtpSettings* m_pFtpSettingsTemp;

        /// <summary>
        /// strcpy_s copies at most 260 bytes, terminator included.
        /// </summary>
        public unsafe void SetInstalledPath(sbyte* pPath)
        {
            strcpy_s(this.m_pInstalledPath, 260UL, pPath);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gives the caller the edited-settings pointer without transferring it. Cleanup frees it
        /// on disposal, so the caller must read or copy it first.
        /// </summary>
        public unsafe void GetModifiedConfig(stCfgFileFtpSettings** pFtpSettings)
        {
            *((long*)pFtpSettings) = (long)this.m_pFtpSettingsTemp;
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
            this.ftpSettingsDlg1 = new DialogInterface.FtpSettingsDlg();
            base.SuspendLayout();
            this.ftpSettingsDlg1.Address1 = "ftp.localhost.com";
            this.ftpSettingsDlg1.Address2 = "ftp.alternate.com";
            this.ftpSettingsDlg1.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ftpSettingsDlg1.Compression = 0x16;
            this.ftpSettingsDlg1.EnableFtpNotifications = false;
            this.ftpSettingsDlg1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ftpSettingsDlg1.ImageSec = 2;
            this.ftpSettingsDlg1.IncludeDetectionBoxes = true;
            this.ftpSettingsDlg1.Location = new Point(9, 8);
            this.ftpSettingsDlg1.Name = "ftpSettingsDlg1";
            this.ftpSettingsDlg1.Password1 = "pass";
            this.ftpSettingsDlg1.Password2 = "pass2";
            this.ftpSettingsDlg1.Port1 = 0x15;
            this.ftpSettingsDlg1.Port2 = 0x15;
            this.ftpSettingsDlg1.PostAlarm = 6;
            this.ftpSettingsDlg1.PreAlarm = 4;
            this.ftpSettingsDlg1.Resolution = 0;
            this.ftpSettingsDlg1.Size = new Size(0x2b1, 0x19d);
            this.ftpSettingsDlg1.TabIndex = 0;
            this.ftpSettingsDlg1.UseAlternateServer = false;
            this.ftpSettingsDlg1.Username1 = "username";
            this.ftpSettingsDlg1.Username2 = "username2";
            this.ftpSettingsDlg1.ButtonAccept += new EventHandler(this.ftpSettingsDlg1_ButtonAccept);
            this.ftpSettingsDlg1.ButtonCancel += new EventHandler(this.ftpSettingsDlg1_ButtonCancel);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            base.ClientSize = new Size(0x2be, 0x1a6);
            base.Controls.Add(this.ftpSettingsDlg1);
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = "FtpSettingsForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FtpSettingsForm";
            base.Load += new EventHandler(this.FtpSettingsForm_Load);
            base.FormClosing += new FormClosingEventHandler(this.FtpSettingsForm_FormClosing);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Nulls each field after freeing, so a second call skips the path buffer.
        /// </summary>
        protected unsafe void Cleanup()
        {
            void* ptr = this.m_pInstalledPath;
            if (ptr != null)
            {
                DeleteArray(ptr);
            }
            this.m_pInstalledPath = null;
            delete(this.m_pFtpSettingsOriginal, 0x830UL);
            this.m_pFtpSettingsOriginal = null;
            delete(this.m_pFtpSettingsTemp, 0x830UL);
            this.m_pFtpSettingsTemp = null;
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
        /// The message parameters are ignored, and the result is always 0.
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
        /// The flag is cleared before the dialog is filled, so closing any way other than Accept
        /// reports false.
        /// </summary>
        private void FtpSettingsForm_Load(object sender, EventArgs e)
        {
            this.LoadOemSkin();
            this.m_bSelectedAccept = false;
            this.FillGUI();
        }

        /// <summary>
        /// The first pass cancels and re-posts Close, and the re-posted call closes because
        /// m_bClosing remains set.
        /// </summary>
        private void FtpSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.m_bClosing)
            {
                this.m_bClosing = true;
                e.Cancel = true;
                base.BeginInvoke(new MethodInvoker(this.Close));
            }
        }

        private void ftpSettingsDlg1_ButtonAccept(object sender, EventArgs e)
        {
            if (this.bValidate())
            {
                this.RefreshFromGUI();
                this.m_bSelectedAccept = true;
                base.Close();
            }
        }

        private void ftpSettingsDlg1_ButtonCancel(object sender, EventArgs e)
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
