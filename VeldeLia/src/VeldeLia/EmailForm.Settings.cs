/*
 * The e-mail dialog's own work: its blocks (install path, the settings as given and as edited),
 * the settings it starts from, its captions, the panel filled from the edited block and read back
 * into it, and the test mail, sent with the panel's settings to its SMTP server by the path that
 * the station's communication-lost mails take.
 */
using System;
using System.Net;
using System.Net.Mail;

namespace VeldeLia
{
    public partial class EmailForm
    {
        private const int MAX_PATH = 260;

        public unsafe EmailForm()
        {
            InitializeComponent();
            m_pInstalledPath = (sbyte*)Module1.AllocateMemory(MAX_PATH);
            m_pEmailSettingsOriginal = (stCfgFileEmailSettings*)Module1.AllocateMemory(sizeof(stCfgFileEmailSettings));
            m_pEmailSettingsTemp = (stCfgFileEmailSettings*)Module1.AllocateMemory(sizeof(stCfgFileEmailSettings));
        }

        /// <summary>
        /// The settings the dialog starts from, copied into both of its blocks.
        /// </summary>
        public unsafe void SetOriginalConfig(stCfgFileEmailSettings* pEmailSettings)
        {
            *m_pEmailSettingsOriginal = *pEmailSettings;
            *m_pEmailSettingsTemp = *pEmailSettings;
        }

        /// <summary>
        /// Captions in the station's language (its settings file).
        /// </summary>
        private unsafe void LoadOemSkin()
        {
            CConfigCmsSystem* pConfig = CConfigCmsSystem.Create();
            pConfig->bLoad();
            stCmsCfgFileGlobal oGlobal;
            pConfig->vGetGlobalSettings(&oGlobal);
            CConfigCmsSystem.Destroy(pConfig);
            notificationEmailForm1.LoadOemSkin(CStandInAnsi.Get(m_pInstalledPath), CStandInAnsi.Get(oGlobal.szLanguage));
        }

        private unsafe void FillGUI()
        {
            stCfgFileEmailSettings* p = m_pEmailSettingsTemp;
            notificationEmailForm1.EnableEmailNotifications = p->bEnableEmailNotifications != 0;
            notificationEmailForm1.SmtpServer = CStandInAnsi.Get(p->szSmtpServer);
            notificationEmailForm1.SmtpPort = p->nSmtpPort;
            notificationEmailForm1.SendFrom = CStandInAnsi.Get(p->szSendFrom);
            notificationEmailForm1.SendTo = CStandInAnsi.Get(p->szSendTo);
            notificationEmailForm1.SendToCC = CStandInAnsi.Get(p->szSendToCC);
            notificationEmailForm1.UseSSL = p->bUseSSL != 0;
            notificationEmailForm1.UseAuthentication = p->bUseAuthentication != 0;
            notificationEmailForm1.Username = CStandInAnsi.Get(p->szUsername);
            notificationEmailForm1.Password = CStandInAnsi.Get(p->szPassword);
        }

        private unsafe void RefreshFromGUI()
        {
            stCfgFileEmailSettings* p = m_pEmailSettingsTemp;
            p->bEnableEmailNotifications = (byte)(notificationEmailForm1.EnableEmailNotifications ? 1 : 0);
            CStandInAnsi.Set(p->szSmtpServer, MAX_PATH, notificationEmailForm1.SmtpServer);
            p->nSmtpPort = notificationEmailForm1.SmtpPort;
            CStandInAnsi.Set(p->szSendFrom, MAX_PATH, notificationEmailForm1.SendFrom);
            CStandInAnsi.Set(p->szSendTo, MAX_PATH, notificationEmailForm1.SendTo);
            CStandInAnsi.Set(p->szSendToCC, MAX_PATH, notificationEmailForm1.SendToCC);
            p->bUseSSL = (byte)(notificationEmailForm1.UseSSL ? 1 : 0);
            p->bUseAuthentication = (byte)(notificationEmailForm1.UseAuthentication ? 1 : 0);
            CStandInAnsi.Set(p->szUsername, MAX_PATH, notificationEmailForm1.Username);
            CStandInAnsi.Set(p->szPassword, MAX_PATH, notificationEmailForm1.Password);
        }

        /// <summary>
        /// Sends a mail to the SMTP server of the settings; throws what SmtpClient throws.
        /// </summary>
        internal static unsafe void SendEmail(stCfgFileEmailSettings oSettings, string sSubject, string sBody)
        {
            using (SmtpClient oClient = new SmtpClient(CStandInAnsi.Get(oSettings.szSmtpServer), oSettings.nSmtpPort))
            using (MailMessage oMessage = new MailMessage(CStandInAnsi.Get(oSettings.szSendFrom), CStandInAnsi.Get(oSettings.szSendTo), sSubject, sBody))
            {
                if (CStandInAnsi.Get(oSettings.szSendToCC).Length > 0)
                {
                    oMessage.CC.Add(CStandInAnsi.Get(oSettings.szSendToCC));
                }
                oClient.EnableSsl = oSettings.bUseSSL != 0;
                oClient.Timeout = 10000;
                if (oSettings.bUseAuthentication != 0)
                {
                    oClient.Credentials = new NetworkCredential(CStandInAnsi.Get(oSettings.szUsername), CStandInAnsi.Get(oSettings.szPassword));
                }
                oClient.Send(oMessage);
            }
        }

        /// <summary>
        /// Sends the panel's test mail and shows how it went: the SMTP reply code when the server
        /// answered, a connection error when it didn't.
        /// </summary>
        private unsafe void notificationEmailForm1_ButtonTest(object sender, EventArgs e)
        {
            string sSubject = "";
            string sBody = "";
            notificationEmailForm1.GetTestEmail(ref sSubject, ref sBody);
            try
            {
                RefreshFromGUI();
                SendEmail(*m_pEmailSettingsTemp, sSubject, sBody);
                notificationEmailForm1.DisplayTestResult(true, 0);
            }
            catch (SmtpException ex)
            {
                bool bAnswered = ex.StatusCode != SmtpStatusCode.GeneralFailure;
                notificationEmailForm1.DisplayTestResult(bAnswered, (short)(bAnswered ? (int)ex.StatusCode : 0));
            }
            catch (Exception)
            {
                // Addresses that aren't e-mail addresses.
                notificationEmailForm1.DisplayTestResult(false, 0);
            }
        }
    }
}
