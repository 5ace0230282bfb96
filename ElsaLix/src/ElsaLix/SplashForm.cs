/*
 * Start window of the client around the splash dialog: the version and the licence the recorder
 * reports. While the trial runs it shows the days left and hides itself after SPLASH_TIME; once
 * the licence has expired it stays up with only the Activate and Exit buttons, whose clicks the
 * main window handles. MainForm refuses to close while bStillVisible() is true, and opens the
 * setup wizard only once the splash is gone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElsaLix
{
    public class SplashForm : Form
    {
        /// <summary>
        /// Licence states as the engine reports them (MainDlg2.SetLicenseState's values).
        /// </summary>
        public const int LICENSE_TRIAL = 0;
        public const int LICENSE_EXPIRED = 2;
        private const int SPLASH_TIME = 2500;

        private CommonInterface.SplashDlg UISplashDlg;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;
        private bool m_bStillVisible;

        public event EventHandler ButtonActivate;
        public event EventHandler ButtonExit;

        public SplashForm()
        {
            InitializeComponent();
            m_bStillVisible = false;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.UISplashDlg = new CommonInterface.SplashDlg();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // UISplashDlg
            // 
            this.UISplashDlg.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.UISplashDlg.Location = new System.Drawing.Point(0, 0);
            this.UISplashDlg.Name = "UISplashDlg";
            this.UISplashDlg.Size = new System.Drawing.Size(283, 139);
            this.UISplashDlg.TabIndex = 0;
            this.UISplashDlg.ButtonActivate += new System.EventHandler(this.UISplashDlg_ButtonActivate);
            this.UISplashDlg.ButtonExit += new System.EventHandler(this.UISplashDlg_ButtonExit);
            // 
            // timer1
            // 
            this.timer1.Interval = SPLASH_TIME;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SplashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ClientSize = new System.Drawing.Size(283, 139);
            this.Controls.Add(this.UISplashDlg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashForm";
            this.TopMost = true;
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

        public void LoadOemSkin(string sPath, string sLang)
        {
            UISplashDlg.LoadOemSkin(sPath, sLang);
        }

        public void SetVersion(string sVersion)
        {
            UISplashDlg.SetVersion(sVersion);
        }

        /// <summary>
        /// Shows the splash with the licence: the days left of a trial, after which it hides
        /// itself, or the expired text with Activate and Exit, until HideSplash.
        /// </summary>
        public void ShowLicense(int nLicenseState, int nDaysLeft)
        {
            bool bExpired = (nLicenseState == LICENSE_EXPIRED);
            UISplashDlg.ShowLabelDaysLeft(nLicenseState == LICENSE_TRIAL);
            if (nLicenseState == LICENSE_TRIAL)
            {
                UISplashDlg.SetDaysLeft(nDaysLeft);
            }
            UISplashDlg.ShowLabelExpired(bExpired);
            UISplashDlg.ShowButtonActivate(bExpired);
            UISplashDlg.ShowButtonExit(bExpired);
            m_bStillVisible = true;
            Show();
            timer1.Enabled = !bExpired;
        }

        public bool bStillVisible()
        {
            return m_bStillVisible;
        }

        public void HideSplash()
        {
            timer1.Enabled = false;
            m_bStillVisible = false;
            Hide();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            HideSplash();
        }

        private void UISplashDlg_ButtonActivate(object sender, EventArgs e)
        {
            ButtonActivate?.Invoke(this, e);
        }

        private void UISplashDlg_ButtonExit(object sender, EventArgs e)
        {
            ButtonExit?.Invoke(this, e);
        }
    }
}
