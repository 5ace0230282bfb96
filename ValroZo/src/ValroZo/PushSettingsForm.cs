/*
 * Shows a push notification settings dialog as a plain Form rather than on the camera form base
 * the other dialogs use. The caller sets the install path, shows the form, checks bSelectedAccept
 * and, when it is true, takes the edited settings through GetModifiedConfig. Values move between
 * the PushSettingsDlg control and the native settings through FillGUI on load and RefreshFromGUI
 * on accept. The native buffers are released by Cleanup when the form is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using DialogInterface;

namespace ValroZo
{
    #region Form PushSettingsForm -----------------------------------------------------------
    ////////////////////////////////////////////////////////////////////////////////////
    //
    // Form for push notification settings
    //
    ////////////////////////////////////////////////////////////////////////////////////
    public partial class PushSettingsForm : Form
    {
        private PushSettingsDlg pushSettingsDlg1;

        #region Protected --------------------------------------------------------------
        protected unsafe sbyte* m_pInstalledPath;
        protected bool m_bClosing;
        /// <summary>
        /// True only after a successful accept; every load, cancel and lost-access or
        /// lost-connection path sets it back to false.
        /// </summary>
        protected bool m_bSelectedAccept;

        /// <summary>
        /// Both settings pointers are null after construction and again after Cleanup.
        /// </summary>
        protected unsafe stCfgFilePushSettings* m_pPushSettingsOriginal;  // push settings config (original)
        protected unsafe stCfgFilePushSettings* m_pPushSettingsTemp;      // push settings config (temp)
        #endregion
        #region Public -----------------------------------------------------------------
        /// <summary>
        /// To set installation path
        /// </summary>
        public unsafe void SetInstalledPath(sbyte* pPath)
        {
            // save data in members
            Module1.strcpy_s(m_pInstalledPath, 260, pPath);
        }

        /// <summary>
        /// To get modified Config
        /// </summary>
        public unsafe void GetModifiedConfig(stCfgFilePushSettings** pPushSettings)
        {
            *pPushSettings = m_pPushSettingsTemp;
        }
        /// <summary>
        /// To check whether accept button pressed
        /// </summary>
        public bool bSelectedAccept()
        {
            return m_bSelectedAccept;
        }
        #endregion
        private System.ComponentModel.IContainer components = null;

        //-----------------------------------------------------------------------------
        /// <summary>
        /// configuration form for push settings
        /// </summary>
        public unsafe PushSettingsForm()
        {
            // Becomes true only once construction finishes; otherwise the finally block disposes
            // the base form.
            bool bDisposed = false;
            try
            {
                InitializeComponent();

                m_bClosing = false;
                m_bSelectedAccept = false;

                // SetInstalledPath copies into this 260-byte buffer.
                m_pInstalledPath = (sbyte*)Module1.cis(260);
                *m_pInstalledPath = 0;

                m_pPushSettingsOriginal = null;
                m_pPushSettingsTemp = null;
                bDisposed = true;
            }
            finally
            {
                if (!bDisposed)
                    base.Dispose(true);
            }
        }
        /// <summary>
        /// To cleanup members
        /// </summary>
        //-----------------------------------------------------------------------------
        protected unsafe void Cleanup()
        {
            // The path is passed to cit only when it is set.
            sbyte* pPath = m_pInstalledPath;
            if (pPath != null)
                Module1.cit((void*)pPath);
            m_pInstalledPath = null;

            Module1.delete((void*)m_pPushSettingsOriginal, 535);
            m_pPushSettingsOriginal = null;
            // Every pointer is nulled so a repeated Cleanup call never sees freed memory; since
            // GetModifiedConfig hands out m_pPushSettingsTemp itself, the caller must use it
            // before the form is disposed.
            Module1.delete((void*)m_pPushSettingsTemp, 535);
            m_pPushSettingsTemp = null;
        }
        //-----------------------------------------------------------------------------
        /// <summary>
        /// Cancel button processing
        /// </summary>
        protected void ButtonCancelInternal()
        {
            // Clearing the flag first makes the caller treat the dialog as cancelled, whichever
            // path closes it.
            m_bSelectedAccept = false;
            Close();
        }
        /// <summary>
        /// Validate form data
        /// </summary>
        protected bool bValidate()
        {
            bool bValid = true;

            return bValid;
        }

        //-----------------------------------------------------------------------------
        // Form event handler
        //-----------------------------------------------------------------------------
        protected Int64 OnAccessLost(UInt64 WParam, Int64 LParam)
        {
            // terminate dialog
            ButtonCancelInternal();

            // Both lost-access and lost-connection close the dialog as a cancel and return 0;
            // neither parameter is read.
            return 0;
        }
        //-----------------------------------------------------------------------------
        protected Int64 OnConnectionLost(UInt64 WParam, Int64 LParam)
        {
            // terminate dialog
            ButtonCancelInternal();

            return 0;
        }
        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        //-----------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Cleanup runs on both paths; components are disposed only when called from Dispose().
            if (disposing)
            {
                Cleanup();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            else
            {
                Cleanup();
            }

            base.Dispose(disposing);
        }

        #region Code generated by the Windows Form Designer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pushSettingsDlg1 = new DialogInterface.PushSettingsDlg();
            this.SuspendLayout();
            // 
            // pushSettingsDlg1
            // 
            this.pushSettingsDlg1.ApiKey = "xxxxxxxxx";
            this.pushSettingsDlg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.pushSettingsDlg1.EmbeddedMode = true;
            this.pushSettingsDlg1.IncludeDetectionBoxes = true;
            this.pushSettingsDlg1.IncludeScreenshot = true;
            this.pushSettingsDlg1.Location = new System.Drawing.Point(12, 12);
            this.pushSettingsDlg1.Name = "pushSettingsDlg1";
            this.pushSettingsDlg1.Size = new System.Drawing.Size(346, 290);
            this.pushSettingsDlg1.TabIndex = 0;
            this.pushSettingsDlg1.ButtonAccept += new System.EventHandler(this.pushSettingsDlg1_ButtonAccept);
            this.pushSettingsDlg1.ButtonCancel += new System.EventHandler(this.pushSettingsDlg1_ButtonCancel);
            // 
            // PushSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.ClientSize = new System.Drawing.Size(361, 303);
            this.Controls.Add(this.pushSettingsDlg1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PushSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PushSettingsForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PushSettingsForm_FormClosing);
            this.Load += new System.EventHandler(this.PushSettingsForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
        //-----------------------------------------------------------------------------
        // Form event handler
        //-----------------------------------------------------------------------------
        private void PushSettingsForm_Load(object sender, EventArgs e) //OnFormCreate
        {
            // The accept flag is reset on every load, so a reshown form counts as cancelled until
            // accept is pressed; FillGUI then loads the settings into the dialog.
            LoadOemSkin();

            m_bSelectedAccept = false;

            FillGUI();
        }
        private void pushSettingsDlg1_ButtonAccept(object sender, EventArgs e) //EVENT_HANDLER(bt_ok)
        {
            // GUI values are pulled only when validation passes, and before the accept flag is set
            // and Close is called, so the caller reads the updated settings.
            if (bValidate())
            {
                RefreshFromGUI();

                m_bSelectedAccept = true;
                Close();
            }
        }
        private void pushSettingsDlg1_ButtonCancel(object sender, EventArgs e) //EVENT_HANDLER(bt_cancel)
        {
            ButtonCancelInternal();
        }
        private void PushSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the deferral happens here; there is no second-pass teardown, and native memory
            // is released in Dispose.
            if (!m_bClosing)
            {   // FormCloseQuery gets processed before all other handlers of form closing are released. So delay close after current message loop.
                m_bClosing = true;
                e.Cancel = true;
                BeginInvoke((MethodInvoker)Close);
            }
        }
    }
    #endregion
}
