/*
 * Stand-in for what the recorder does for the system dialog besides keeping its records: the
 * test mail (the recorder reports whether the SMTP server it is given answers: a real SMTP
 * greeting over TCP, connect, the 220 banner, EHLO, QUIT), the scan of an alarm device (one on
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
using System.Net.Sockets;
using System.Text;
using BriveVan;

internal static class CStandInSystemServices
{
    public const string SECTION_PASSWORD = "Password";
    private const int SMTP_TIMEOUT_MS = 5000;

    #region Test mail

    /// <summary>
    /// Greets the SMTP server. False when it can't be reached or closes at once; otherwise true,
    /// with nSmtpCode 0 when it greeted (220) and accepted EHLO (250), else the code it answered.
    /// </summary>
    public static bool TestSmtpServer(string sServer, int nPort, out short nSmtpCode)
    {
        nSmtpCode = 0;
        try
        {
            using (TcpClient oClient = new TcpClient())
            {
                IAsyncResult oConnect = oClient.BeginConnect(sServer, nPort, null, null);
                if (!oConnect.AsyncWaitHandle.WaitOne(SMTP_TIMEOUT_MS))
                {
                    return false;
                }
                oClient.EndConnect(oConnect);
                oClient.ReceiveTimeout = SMTP_TIMEOUT_MS;
                oClient.SendTimeout = SMTP_TIMEOUT_MS;
                NetworkStream oStream = oClient.GetStream();
                StreamReader oReader = new StreamReader(oStream, Encoding.ASCII);
                StreamWriter oWriter = new StreamWriter(oStream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                int nCode = ReadReply(oReader);
                if (nCode < 0)
                {
                    return false;
                }
                if (nCode == 220)
                {
                    oWriter.WriteLine("EHLO " + Dns.GetHostName());
                    nCode = ReadReply(oReader);
                }
                oWriter.WriteLine("QUIT");
                nSmtpCode = (short)((nCode == 250) ? 0 : Math.Max(0, nCode));
                return true;
            }
        }
        catch (SocketException)
        {
            return false;
        }
        catch (IOException)
        {
            return false;
        }
    }

    /// <summary>
    /// The code of an SMTP reply (its last line has a space after the code); -1 when the
    /// connection ends first.
    /// </summary>
    private static int ReadReply(StreamReader oReader)
    {
        while (true)
        {
            string sLine = oReader.ReadLine();
            int nCode;
            if (sLine == null || sLine.Length < 3 || !int.TryParse(sLine.Substring(0, 3), out nCode))
            {
                return -1;
            }
            if (sLine.Length == 3 || sLine[3] != '-')
            {
                return nCode;
            }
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
