/*
 * The settings work of EmailSettingsForm: its constructor and records, the settings given by the
 * system form, moving them between the record and the dialog, the test mail (the recorder sends
 * it through the SMTP server the dialog names and reports whether it was taken), the captions,
 * and the C runtime calls the form makes under its own names (strcpy_s, delete, DeleteArray).
 */
namespace ValroZo
{
    using System;

    public partial class EmailSettingsForm
    {
        public unsafe EmailSettingsForm(bool bEmbeddedMode)
        {
            bool bConstructed = false;
            try
            {
                this.InitializeComponent();
                base.ControlBox = !bEmbeddedMode;
                this.emailSettingsDlg1.EmbeddedMode = bEmbeddedMode;
                this.m_bClosing = false;
                this.m_bSelectedAccept = false;
                this.m_pSystemConnection = null;
                this.m_pInstalledPath = (sbyte*)Module1.cis(260UL);
                *this.m_pInstalledPath = 0;
                this.m_pEmailSettingsOriginal = (stCfgFileEmailSettings*)Module1.@new((ulong)sizeof(stCfgFileEmailSettings));
                this.m_pEmailSettingsTemp = (stCfgFileEmailSettings*)Module1.@new((ulong)sizeof(stCfgFileEmailSettings));
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// The settings to edit; the form works on copies.
        /// </summary>
        public unsafe void SetOriginalConfig(stCfgFileEmailSettings* pEmailSettings)
        {
            *this.m_pEmailSettingsOriginal = *pEmailSettings;
            *this.m_pEmailSettingsTemp = *pEmailSettings;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The dialog's captions (EmailSettings.ini of the English caption folder).
        /// </summary>
        private unsafe void LoadOemSkin()
        {
            this.emailSettingsDlg1.LoadOemSkin(CStandInObjects.ReadString(this.m_pInstalledPath), "English");
        }

        private unsafe void FillGUI()
        {
            stCfgFileEmailSettings* p = this.m_pEmailSettingsTemp;
            this.emailSettingsDlg1.EnableEmailNotifications = p->bEnable != 0;
            this.emailSettingsDlg1.SmtpServer = CStandInObjects.ReadString(p->strSmtpServer);
            this.emailSettingsDlg1.SmtpPort = p->nSmtpPort;
            this.emailSettingsDlg1.UseSSL = p->bUseSSL != 0;
            this.emailSettingsDlg1.UseAuthentication = p->bUseAuthentication != 0;
            this.emailSettingsDlg1.Username = CStandInObjects.ReadString(p->strUsername);
            this.emailSettingsDlg1.Password = CStandInObjects.ReadString(p->strPassword);
            this.emailSettingsDlg1.SendFrom = CStandInObjects.ReadString(p->strSendFrom);
            this.emailSettingsDlg1.SendTo = CStandInObjects.ReadString(p->strSendTo);
            this.emailSettingsDlg1.SendToCC = CStandInObjects.ReadString(p->strSendToCC);
            this.emailSettingsDlg1.IncludeScreenshot = p->bIncludeScreenshot != 0;
            this.emailSettingsDlg1.IncludeDetectionBoxes = p->bIncludeDetectionBoxes != 0;
            this.emailSettingsDlg1.Resolution = p->nResolution;
            this.emailSettingsDlg1.Compression = p->nCompression;
            GC.KeepAlive(this);
        }

        private unsafe void RefreshFromGUI()
        {
            stCfgFileEmailSettings* p = this.m_pEmailSettingsTemp;
            p->bEnable = (byte)(this.emailSettingsDlg1.EnableEmailNotifications ? 1 : 0);
            CStandInObjects.CopyString(p->strSmtpServer, 256UL, this.emailSettingsDlg1.SmtpServer);
            p->nSmtpPort = this.emailSettingsDlg1.SmtpPort;
            p->bUseSSL = (byte)(this.emailSettingsDlg1.UseSSL ? 1 : 0);
            p->bUseAuthentication = (byte)(this.emailSettingsDlg1.UseAuthentication ? 1 : 0);
            CStandInObjects.CopyString(p->strUsername, 256UL, this.emailSettingsDlg1.Username);
            CStandInObjects.CopyString(p->strPassword, 256UL, this.emailSettingsDlg1.Password);
            CStandInObjects.CopyString(p->strSendFrom, 256UL, this.emailSettingsDlg1.SendFrom);
            CStandInObjects.CopyString(p->strSendTo, 256UL, this.emailSettingsDlg1.SendTo);
            CStandInObjects.CopyString(p->strSendToCC, 256UL, this.emailSettingsDlg1.SendToCC);
            p->bIncludeScreenshot = (byte)(this.emailSettingsDlg1.IncludeScreenshot ? 1 : 0);
            p->bIncludeDetectionBoxes = (byte)(this.emailSettingsDlg1.IncludeDetectionBoxes ? 1 : 0);
            p->nResolution = this.emailSettingsDlg1.Resolution;
            p->nCompression = this.emailSettingsDlg1.Compression;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The test mail, with the dialog's test subject and body, goes through the recorder of the
        /// connection to the recipients and SMTP server on screen; no connection is a failed test.
        /// </summary>
        private unsafe void emailSettingsDlg1_ButtonTest(object sender, EventArgs e)
        {
            string sSubject = "";
            string sBody = "";
            this.emailSettingsDlg1.GetTestEmail(ref sSubject, ref sBody);
            short nSmtpCode = 0;
            this.RefreshFromGUI();
            bool bConnected = (this.m_pSystemConnection != null) && CStandInSystemServices.SendTestMail(this.m_pEmailSettingsTemp, sSubject, sBody, out nSmtpCode);
            this.emailSettingsDlg1.DisplayTestResult(bConnected, nSmtpCode);
            GC.KeepAlive(this);
        }

        private static unsafe void strcpy_s(sbyte* pDst, ulong nSize, sbyte* pSrc)
        {
            Module1.strcpy_s(pDst, nSize, pSrc);
        }

        private static unsafe void delete(void* p, ulong nSize)
        {
            Module1.delete(p, nSize);
        }

        private static unsafe void DeleteArray(void* p)
        {
            Module1.cit(p);
        }
    }
}
