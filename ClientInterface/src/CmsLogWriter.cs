/*
 * Appends one semicolon-separated line per event to a file named after the current local date, in
 * the same Logs folder the reader uses, and prunes old files. The line layout and the +1 on
 * numbers must stay in step with the reader's parsing.
 */
using System;
using System.IO;

namespace ClientInterface
{
    class CmsLogWriter
    {
        private object thisLock = new object();

        string m_sBasePath = "";

        public CmsLogWriter()
        {
            m_sBasePath = CreateBasePath();
        }

        public void LogToFile(Int64 nUtcTimeID, Int32 nServerNo, Int32 nCamNo1, Int32 nCamNo2, string sDate, string sTime, string sAction, bool bIgnored, string sDesc)
        {
            string sIgnored = "VIS";
            if (bIgnored)
                sIgnored = "IGN";

            // Numbers are stored 1-based and zero-padded: server 0 becomes 001, and 999 becomes
            // the four digits 1000.
            string s3DigitServerNo = (nServerNo + 1).ToString("D3");
            string s3DigitCamNo1 = (nCamNo1 + 1).ToString("D3");
            string s3DigitCamNo2 = (nCamNo2 + 1).ToString("D3");

            // The description is wrapped in brackets, which the reader strips; the file is chosen
            // by DateTime.Now, not by sDate or nUtcTimeID.
            string line = nUtcTimeID.ToString() + ";" + sDate + ";" + sTime + ";" + sAction + ";" + s3DigitServerNo + ";" + s3DigitCamNo1 + ";" + s3DigitCamNo2 + ";" + sIgnored + ";" + "[" + sDesc + "]";

            // Filename YYYY-MM-DD.log
            using (StreamWriter sw = File.AppendText(Path.Combine(m_sBasePath, DateTime.Now.ToString("yyyy-MM-dd") + ".log")))
            {
                sw.WriteLine(line);
            }
        }

        private string CreateBasePath()
        {
            string logFilesPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "GardeNexNetworks", "Cms", "Logs");
            try
            {
                Directory.CreateDirectory(logFilesPath);
            }
            catch (UnauthorizedAccessException)
            {
                // Where the shared folder is not writable (/usr/share on Linux), the logs go to
                // the user's own application data folder.
                logFilesPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GardeNexNetworks", "Cms", "Logs");
                Directory.CreateDirectory(logFilesPath);
            }

            return logFilesPath;
        }

        public void PeriodicCleanup()
        {
            // Delete the oldest log if we have at least 60 days of logs
            var logFiles = Directory.GetFiles(m_sBasePath, "*.log");
            // Nothing is deleted below 60 log files; from 60 up, each call removes only one file.
            if(logFiles.Length < 60)
            {
                return;
            }

            var oldestFile = logFiles[0];
            for(int n=0; n<logFiles.Length; n++)
            {
                // All names are yyyy-MM-dd in one folder, so the smallest path is the earliest
                // date.
                if(string.Compare(logFiles[n], oldestFile) < 0)
                {
                    oldestFile = logFiles[n];
                }
            }

            File.Delete(oldestFile);
        }
    }
}
