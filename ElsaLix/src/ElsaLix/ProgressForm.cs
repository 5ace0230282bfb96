/*
 * Small window around the progress dialog: a title, a description, a 0-100 bar and a cancel
 * button. A click on the button only records the request, which the owner polls with
 * bWasCancelled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElsaLix
{
    public class ProgressForm : Form
    {
        private ClientInterface.ProgressDlg UIProgressDlg;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set only by the cancel button and never reset here, so once cancelled, this instance
        /// reports it for the rest of its life.
        /// </summary>
        private bool m_bCancelled;

        public ProgressForm(bool bEmbeddedMode)
        {
            InitializeComponent();
            // In embedded mode the title bar loses its close box and system menu, so the dialog's
            // own button is the way to cancel.
            ControlBox = !bEmbeddedMode;
            m_bCancelled = false;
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
            // ProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ClientSize = new System.Drawing.Size(400, 86);
            this.Controls.Add(this.UIProgressDlg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.ShowInTaskbar = false;
            this.Text = "ProgressForm";
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates the container, so components stays null and this
            // branch is skipped.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void SetTitle(string sTitle)
        {
            Text = sTitle;
        }

        public void SetDesc(string sDesc)
        {
            UIProgressDlg.SetDesc(sDesc);
        }

        public void SetButtonLabel(string sLabel)
        {
            UIProgressDlg.SetButtonLabel(sLabel);
        }

        public void SetProgress(uint nPercent)
        {
            // Percentages above 100 are clamped, e.g. 250 becomes 100. Since the input is unsigned
            // and capped first, the cast to int cannot overflow.
            UIProgressDlg.SetProgress((int)Math.Min(nPercent, 100u));
        }

        public bool bWasCancelled()
        {
            return m_bCancelled;
        }

        private void UIProgressDlg_ButtonProgressCancel(object sender, EventArgs e)
        {
            m_bCancelled = true;
        }
    }
}
