/*
 * Progress window of a file download, the base of SoftwareUpgradeProgressForm: the progress
 * dialog with its button, whose label (m_sBtnClose once the download has ended) and description
 * the derived form sets. DownloadFile fetches a file into the temporary folder while the window
 * shows its progress; a failure is shown in the window, and a complete file goes to
 * OnDownloadCompleted, whose result reaches the owner through OnDownloadDone. The button hides the
 * window and stops a download in progress.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using VstTools;

namespace ElsaLix
{
    public class FileDownloadProgressForm : Form
    {
        public delegate void DownloadDoneEventHandler(bool bSuccess, string sFilename);
        public event DownloadDoneEventHandler OnDownloadDone;

        protected ClientInterface.ProgressDlg UIProgressDlg;
        private System.ComponentModel.IContainer components = null;
        protected string m_sBtnClose;
        private WebClient m_oWebClient;
        private string m_sTempPath;
        private string m_sDownloadedFile;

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
            if (disposing)
            {
                m_oWebClient?.Dispose();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label of the button once the download has ended, from Main.ini.
        /// </summary>
        public unsafe void LoadOemSkin(sbyte* pInstalledPath, sbyte* pLang)
        {
            CIniFileTools oIniFile = new CIniFileTools();
            oIniFile.SetNewPathAndFileName(new string(pInstalledPath), "\\Captions\\" + new string(pLang) + "\\", "Main.ini");
            m_sBtnClose = oIniFile.Read("BUTTONS", "BTN_CLOSE", m_sBtnClose);
        }

        /// <summary>
        /// Downloads sUrl into the temporary folder while this window shows modally over parent.
        /// </summary>
        protected void DownloadFile(Form parent, string sUrl)
        {
            m_sTempPath = Path.GetTempPath();
            m_sDownloadedFile = Path.Combine(m_sTempPath, Path.GetFileName(new Uri(sUrl).LocalPath));
            UIProgressDlg.SetProgress(0);
            UIProgressDlg.SetDesc(Path.GetFileName(m_sDownloadedFile));
            m_oWebClient?.Dispose();
            m_oWebClient = new WebClient();
            m_oWebClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.WebClient_DownloadProgressChanged);
            m_oWebClient.DownloadFileCompleted += new AsyncCompletedEventHandler(this.WebClient_DownloadFileCompleted);
            m_oWebClient.DownloadFileAsync(new Uri(sUrl), m_sDownloadedFile);
            ShowDialog(parent);
        }

        private void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            UIProgressDlg.SetProgress(e.ProgressPercentage);
        }

        private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                return;
            }
            if (e.Error != null)
            {
                SetButtonLabel(m_sBtnClose);
                SetDescToFront(e.Error.Message);
                return;
            }
            UIProgressDlg.SetProgress(100);
            OnDownloadCompleted(m_sTempPath, m_sDownloadedFile);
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

        /// <summary>
        /// Hiding the modal window ends it through DialogResult, since under Mono a modal form
        /// ended by hiding leaves its owner disabled.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (!value && Modal && DialogResult == DialogResult.None)
                DialogResult = DialogResult.Cancel;
            else base.SetVisibleCore(value);
        }

        private void UIProgressDlg_ButtonProgressCancel(object sender, EventArgs e)
        {
            m_oWebClient?.CancelAsync();
            Hide();
        }
    }
}
