/*
 * Lists the daily log files in the shared application-data Logs folder and turns one file into a
 * list of events. Each line is split on semicolons, and lines that fail to parse are skipped. A
 * later line with the same time ID and server replaces the earlier one but keeps the earlier time,
 * and the result is sorted by time ID. Numbers stored 1-based in the file become 0-based here,
 * which undoes the writer's +1.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace ClientInterface
{
    class CmsLogReader
    {
        string m_sBasePath = "";

        public CmsLogReader()
        {
            m_sBasePath = CreateBasePath();
        }

        /// <summary>
        /// Creates each folder level if it is missing and returns the Logs path, the same one the
        /// writer uses.
        /// </summary>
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

        // Method to retrieve file names sorted by name
        public string[] GetLogFiles()
        {
            try
            {
                var fileNames = Directory.GetFiles(m_sBasePath)
                                         .Select(f => Path.GetFileName(f))
                                         .ToArray();
                // The writer names files yyyy-MM-dd.log, so sorting by name puts the oldest first;
                // any other file in the folder is listed too.
                Array.Sort(fileNames);
                return fileNames;
            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred: " + ex.Message);
                // A missing or unreadable folder yields an empty list rather than an exception.
                return new string[] { };
            }
        }

        public List<stLogEvent> ReadLogEvents(string filename)
        {
            List<stLogEvent> lstLogEvents = new List<stLogEvent>();

            string[] lines = ReadLog(filename);

            foreach (string line in lines)
            {
                stLogEvent oEvent = new stLogEvent();
                if (ParseLogLine(line, ref oEvent))
                {
                    bool replacedORprepended = false;
                    // If exists, then replace it with newer, but keep the time
                    for (int n=0; n< lstLogEvents.Count; n++) 
                    {
                        // Events are keyed by time ID plus server: two lines with ID 100 and
                        // server 001, timed 10:00 and 10:05, end as one event that holds the
                        // second line's fields with time 10:00.
                        if (oEvent.nUtcTimeID == lstLogEvents[n].nUtcTimeID && oEvent.nServerNo == lstLogEvents[n].nServerNo)
                        {
                            // Replace it with newer, but keep the time
                            replacedORprepended = true;
                            oEvent.sTime = lstLogEvents[n].sTime;
                            lstLogEvents[n] = oEvent;
                            break;
                        }
                    }
                    if (!replacedORprepended)
                    {
                        lstLogEvents.Add(oEvent);
                    }
                }
            }

            // OrderBy is stable, so events with equal time IDs keep their file order.
            lstLogEvents = lstLogEvents.OrderBy(e => e.nUtcTimeID).ToList();

            return lstLogEvents;
        }

        private string[] ReadLog(string filename)
        {
            string sPath = Path.Combine(m_sBasePath, filename);
            try
            {
                return File.ReadAllLines(sPath);
            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred: " + ex.Message);
                return new string[] { };
            }
        }

        private bool ParseLogLine(string line, ref stLogEvent evt)
        {
            try
            {
                string[] splittedLine = line.Split(';');
                if(splittedLine.Length < 8)
                {
                    return false;
                }

                // A non-numeric field or a description too short for bracket stripping throws, and
                // the catch drops the line.
                evt.nUtcTimeID = Convert.ToInt64(splittedLine[0]);
                evt.sDate = splittedLine[1];
                evt.sTime = splittedLine[2];
                evt.sAction = splittedLine[3];
                // Stored numbers are 1-based, so "001" becomes 0.
                evt.nServerNo = Convert.ToInt32(splittedLine[4]) - 1;
                evt.nCamNo1 = Convert.ToInt32(splittedLine[5]) - 1;
                evt.nCamNo2 = Convert.ToInt32(splittedLine[6]) - 1;
                evt.bIgnored = (splittedLine[7] == "IGN");
                // Strip the brackets []
                evt.sDesc = splittedLine[8].Substring(1, splittedLine[8].Length - 2);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
