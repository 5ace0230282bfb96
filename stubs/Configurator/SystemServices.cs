/*
 * Stand-in for what the recorder does for the system dialog besides keeping its records: the
 * test mail (the recorder sends it through the SMTP server of the settings and reports whether
 * the server took it), the scan of an alarm device (one on
 * this machine answers with the recorder's alarm inputs of recorder.ini), the licence
 * registration data and activations (the recorder is unregistered: it holds no activation, no
 * check code is valid, and activation and removal go to CStandInRecorder, which refuses them),
 * and the export and import of its configuration file (recorder.ini's sections as INI text, with
 * the password that protects the file in [Password] Password).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using BriveVan;

internal static class CStandInSystemServices
{
    public const string SECTION_PASSWORD = "Password";
    private const int SMTP_TIMEOUT_MS = 5000;

    #region Test mail

    /// <summary>
    /// Sends the test mail of the settings (server, port, SSL, login, sender and recipients) with
    /// the subject and body given. False when the server can't be reached; otherwise true, with
    /// nSmtpCode 0 when it took the mail, else the code it refused it with.
    /// </summary>
    public static unsafe bool SendTestMail(stCfgFileEmailSettings* p, string sSubject, string sBody, out short nSmtpCode)
    {
        nSmtpCode = 0;
        try
        {
            using (SmtpClient oClient = new SmtpClient(CStandInObjects.ReadString(p->strSmtpServer), p->nSmtpPort))
            using (MailMessage oMessage = new MailMessage(CStandInObjects.ReadString(p->strSendFrom), CStandInObjects.ReadString(p->strSendTo), sSubject, sBody))
            {
                string sCC = CStandInObjects.ReadString(p->strSendToCC);
                if (sCC.Length > 0)
                {
                    oMessage.CC.Add(sCC);
                }
                oClient.EnableSsl = p->bUseSSL != 0;
                oClient.Timeout = SMTP_TIMEOUT_MS;
                if (p->bUseAuthentication != 0)
                {
                    oClient.Credentials = new NetworkCredential(CStandInObjects.ReadString(p->strUsername), CStandInObjects.ReadString(p->strPassword));
                }
                oClient.Send(oMessage);
            }
            return true;
        }
        catch (SmtpException ex)
        {
            bool bAnswered = ex.StatusCode != SmtpStatusCode.GeneralFailure;
            nSmtpCode = (short)(bAnswered ? (int)ex.StatusCode : 0);
            return bAnswered;
        }
        catch (Exception)
        {
            // Addresses that aren't e-mail addresses.
            return false;
        }
    }

    #endregion

    #region Alarm device scan

    /// <summary>
    /// The lines a scan of an alarm device reports (AlarmSettingsForm2.SetScanResult): empty when
    /// no device answers, which is at any address but this machine's and for kinds that can't be
    /// scanned. The recorder's alarm inputs are the device's events.
    /// </summary>
    public static List<string> ScanAlarmDevice(EAlarmDevice eDevice, string sAddress, int nPort)
    {
        List<string> oLines = new List<string>();
        bool bScannable = eDevice == EAlarmDevice.Maxibus || eDevice == EAlarmDevice.GFence600 || eDevice == EAlarmDevice.GFence600Z || eDevice == EAlarmDevice.GFence2400;
        if (!bScannable || nPort <= 0 || !IsThisMachine(sAddress))
        {
            return oLines;
        }
        List<string> oInputs = CStandInRecorder.Instance().m_oInputNames;
        string sFound = AlarmTools.GetAlarmDeviceName(eDevice, EBoxDVxxModel.DV7608, EAdvantechModel.Adam6060) + ": " + oInputs.Count + " events";
        if (eDevice == EAlarmDevice.Maxibus)
        {
            oLines.Add("Maxibus " + sFound);
            oLines.Add("COM1");
            oLines.Add("\t#1 " + CStandInRecorder.Instance().m_sName + " [Addr:1]");
            foreach (string sInput in oInputs)
            {
                oLines.Add("\t" + sInput);
            }
        }
        else
        {
            oLines.Add(sFound);
            oLines.AddRange(oInputs);
        }
        return oLines;
    }

    private static bool IsThisMachine(string sAddress)
    {
        IPAddress oAddress;
        return string.Equals(sAddress, "localhost", StringComparison.OrdinalIgnoreCase)
            || string.Equals(sAddress, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
            || (IPAddress.TryParse(sAddress, out oAddress) && IPAddress.IsLoopback(oAddress));
    }

    #endregion

    #region Licence

    /// <summary>
    /// The registration data read out for an activation by phone: the recorder's name as the site
    /// code and this machine's name as its ID; an unregistered recorder has no removal code.
    /// </summary>
    public static unsafe void RegInfo(stRegInfo* pRegInfo)
    {
        if (pRegInfo != null)
        {
            CStandInObjects.CopyString(pRegInfo->strSiteCode, 256, CStandInRecorder.Instance().m_sName);
            CStandInObjects.CopyString(pRegInfo->strMachineID, 256, Environment.MachineName);
            CStandInObjects.CopyString(pRegInfo->strRemovalCode, 256, "");
            pRegInfo->nMode = 0;
        }
    }

    /// <summary>
    /// The certificate codes of the recorder's activations: none, as it is unregistered.
    /// </summary>
    public static List<string> Activations()
    {
        return new List<string>();
    }

    /// <summary>
    /// The check code's algorithm is the licence server's; the recorder knows none, so no code is
    /// valid.
    /// </summary>
    public static bool ValidateCheckCode(string sCertificateCode, string sPK1, string sPK2, string sCheckCode)
    {
        return false;
    }

    #endregion

    #region Configuration file

    /// <summary>
    /// Writes the recorder's file (as last saved) to sFileName, protected by sPassword.
    /// </summary>
    public static bool ExportConfiguration(string sFileName, string sPassword)
    {
        try
        {
            CStandInIniFile oFile = new CStandInIniFile(sFileName, false);
            new CStandInIniFile(CStandInRecorder.FILE_NAME).CopyTo(oFile);
            oFile.Write(SECTION_PASSWORD, "Password", sPassword);
            oFile.Save();
            return true;
        }
        catch (IOException)
        {
            return false;
        }
        catch (UnauthorizedAccessException)
        {
            return false;
        }
    }

    /// <summary>
    /// The password of a configuration file; null when the file is none.
    /// </summary>
    public static string ConfigurationPassword(string sFileName)
    {
        CStandInIniFile oFile = new CStandInIniFile(sFileName);
        if (!oFile.Exists() || !oFile.HasKey(SECTION_PASSWORD, "Password") || !oFile.HasKey("Cameras", "Count"))
        {
            return null;
        }
        return oFile.Read(SECTION_PASSWORD, "Password", "");
    }

    /// <summary>
    /// Replaces the recorder's configuration with the file's: every section but the recorder's
    /// own ([Recorder]: identity, address, version, trial) and the file's password; then the
    /// recorder reads its file again. False when the file is none or the connection no longer
    /// holds the configuration session.
    /// </summary>
    public static bool ImportConfiguration(string sFileName, CStandInConfigConnection oConnection)
    {
        if (ConfigurationPassword(sFileName) == null || !oConnection.m_bOpened || CStandInConfig.SessionHolder() != oConnection.m_sSessionId)
        {
            return false;
        }
        CStandInIniFile oFile = new CStandInIniFile(sFileName);
        CStandInIniFile oRecorder = new CStandInIniFile(CStandInRecorder.FILE_NAME);
        foreach (string sSection in SectionsOf(sFileName))
        {
            if (!string.Equals(sSection, "Recorder", StringComparison.OrdinalIgnoreCase) && !string.Equals(sSection, SECTION_PASSWORD, StringComparison.OrdinalIgnoreCase))
            {
                oRecorder.RemoveSection(sSection);
                foreach (KeyValuePair<string, string> o in oFile.Entries(sSection))
                {
                    oRecorder.Write(sSection, o.Key, o.Value);
                }
            }
        }
        oRecorder.Save();
        CStandInRecorder.Reload();
        return true;
    }

    /// <summary>
    /// The section names of an INI file (CStandInIniFile lists none).
    /// </summary>
    private static List<string> SectionsOf(string sFileName)
    {
        List<string> oSections = new List<string>();
        foreach (string sLine in File.ReadAllLines(Path.Combine(CStandInIniFile.StateFolder(), sFileName)))
        {
            string s = sLine.Trim();
            if (s.StartsWith("[") && s.EndsWith("]"))
            {
                oSections.Add(s.Substring(1, s.Length - 2));
            }
        }
        return oSections;
    }

    #endregion
}
