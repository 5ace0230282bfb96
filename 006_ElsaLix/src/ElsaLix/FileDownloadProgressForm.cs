/*
 * Progress window of a file download, the base of SoftwareUpgradeProgressForm: the progress
 * dialog with its button, whose label (m_sBtnClose once the download has ended) and description
 * the derived form sets. When a download is complete OnDownloadCompleted handles the file, and
 * the result reaches the owner through OnDownloadDone. Starting the download itself is left to the
 * software upgrade work.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElsaLix
{
    public class FileDownloadProgressForm : Form
    {
        public delegate void DownloadDoneEventHandler(bool bSuccess, string sFilename);
        public event DownloadDoneEventHandler OnDownloadDone;

        protected ClientInterface.ProgressDlg UIProgressDlg;
        private System.ComponentModel.IContainer components = null;
        protected string m_sBtnClose;

        public FileDownloadProgressForm(bool bEmbeddedMode)
        {
            InitializeComponent();
            ControlBox = !bEmbeddedMode;
            m_sBtnClose = "Close";
        }

        private void InitializeComponent()
        {
            this.UIProgressDlg = new ClientInterface.ProgressDlg();
            this.SuspendLayout();
            // 
            // UIProgressDlg
            // 
            this.UIProgressDlg.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.UIProgressDlg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UIProgressDlg.Name = "UIProgressDlg";
            this.UIProgressDlg.TabIndex = 0;
            this.UIProgressDlg.ButtonProgressCancel += new System.EventHandler(this.UIProgressDlg_ButtonProgressCancel);
            // 
            // FileDownloadProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ClientSize = new System.Drawing.Size(400, 86);
            this.Controls.Add(this.UIProgressDlg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileDownloadProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FileDownloadProgressForm";
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Captions of the window, left to the software upgrade work: the design-time texts stay.
        /// </summary>
        public unsafe void LoadOemSkin(sbyte* pInstalledPath, sbyte* pLang)
        {
        }

        public void SetButtonLabel(string sLabel)
        {
            UIProgressDlg.SetButtonLabel(sLabel);
        }

        public void SetDescToFront(string sDesc)
        {
            UIProgressDlg.SetDescToFront(sDesc);
        }

        protected void raise_OnDownloadDone(bool bSuccess, string sFilename)
        {
            OnDownloadDone?.Invoke(bSuccess, sFilename);
        }

        /// <summary>
        /// Called with the folder and the file once a download is complete.
        /// </summary>
        protected virtual void OnDownloadCompleted(string sTempPath, string sDownloadedFile)
        {
        }

        private void UIProgressDlg_ButtonProgressCancel(object sender, EventArgs e)
        {
            Hide();
        }
    }
}
