/*
 * Reads the caption files (INI format: [SECTION] lines, then KEY=VALUE lines; ';' or '#' starts a
 * comment line). SetNewPathAndFileName loads one file; Read returns a value or the default.
 * LoadOemStringsFromTag and LoadOemContextMenuStrip set control captions from the key held in
 * each control's Tag: LB_ keys are read from LABELS, BTN_ from BUTTONS, MSG_ from MESSAGES and
 * HINT_ (text box hints) from HINTS. The calendar names are read from the CALENDAR section of
 * Global.ini by ReadCalendarStrings and are English until then. Plain text IO, no Win32.
 * DorrezoTools.CIniFileTools is the same class under its second name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace VstTools
{
    /// <summary>
    /// INI-file reader for the caption files.
    /// </summary>
    public class CIniFileTools
    {
        /// <summary>
        /// Values of the loaded file, keyed by "[SECTION]KEY" without regard to case.
        /// </summary>
        private Dictionary<string, string> m_oValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private string m_sFileName = "";

        private string[] m_sShortMonthNames = new string[12];
        private string[] m_sLongMonthNames = new string[12];
        private string[] m_sShortWeekdays = new string[7];
        private string[] m_sLongWeekdays = new string[7];
        private bool m_bFrenchMonthNames = false;

        public CIniFileTools()
        {
            // English names until ReadCalendarStrings reads a Global.ini.
            DateTimeFormatInfo oFormat = CultureInfo.InvariantCulture.DateTimeFormat;
            for (int i = 0; i < 12; i++)
            {
                m_sShortMonthNames[i] = oFormat.AbbreviatedMonthNames[i];
                m_sLongMonthNames[i] = oFormat.MonthNames[i];
            }
            for (int i = 0; i < 7; i++)
            {
                m_sShortWeekdays[i] = oFormat.AbbreviatedDayNames[i];
                m_sLongWeekdays[i] = oFormat.DayNames[i];
            }
        }

        /// <summary>
        /// Loads sRoot + sSubDir + sFileName; backslashes and slashes both work as separators.
        /// Returns true when the file exists. Otherwise every Read returns its default.
        /// </summary>
        public bool SetNewPathAndFileName(string sRoot, string sSubDir, string sFileName)
        {
            m_sFileName = (sRoot + sSubDir + sFileName).Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            m_oValues.Clear();

            if (!File.Exists(m_sFileName))
            {
                return false;
            }

            string sSection = "";
            foreach (string sRawLine in File.ReadAllLines(m_sFileName))
            {
                string sLine = sRawLine.Trim();
                if (sLine.Length == 0 || sLine[0] == ';' || sLine[0] == '#')
                {
                    continue;
                }

                if (sLine[0] == '[' && sLine.EndsWith("]"))
                {
                    sSection = sLine.Substring(1, sLine.Length - 2).Trim();
                    continue;
                }

                int nEqual = sLine.IndexOf('=');
                if (nEqual <= 0)
                {
                    continue;
                }

                string sValue = sLine.Substring(nEqual + 1).Trim();
                // Quotes keep leading or trailing spaces of a value.
                if (sValue.Length >= 2 && sValue[0] == '"' && sValue[sValue.Length - 1] == '"')
                {
                    sValue = sValue.Substring(1, sValue.Length - 2);
                }

                // The first occurrence of a key wins.
                string sKey = MakeKey(sSection, sLine.Substring(0, nEqual));
                if (!m_oValues.ContainsKey(sKey))
                {
                    m_oValues.Add(sKey, sValue);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the value of sKey in sSection, or sDefault when the file or the key is missing.
        /// </summary>
        public string Read(string sSection, string sKey, string sDefault)
        {
            string sValue;
            if (m_oValues.TryGetValue(MakeKey(sSection, sKey), out sValue))
            {
                return sValue;
            }
            return sDefault;
        }

        /// <summary>
        /// Sets the caption of every control, children included, whose Tag names a key of the
        /// file. A missing key keeps the current caption.
        /// </summary>
        public void LoadOemStringsFromTag(Control.ControlCollection oControls)
        {
            foreach (Control oControl in oControls)
            {
                string sTag = oControl.Tag as string;
                string sSection = SectionFromTag(sTag);
                if (sSection == "HINTS" && oControl is GalraRo.DorrezoTextBoxV01)
                {
                    GalraRo.DorrezoTextBoxV01 oTextBox = (GalraRo.DorrezoTextBoxV01)oControl;
                    oTextBox.Hint = Read(sSection, sTag, oTextBox.Hint);
                }
                else if (sSection != null)
                {
                    oControl.Text = Read(sSection, sTag, oControl.Text);
                }

                LoadOemStringsFromTag(oControl.Controls);
            }
        }

        /// <summary>
        /// Sets the text of each menu item whose Tag names a key of the file.
        /// </summary>
        public void LoadOemContextMenuStrip(ContextMenuStrip oMenu)
        {
            foreach (ToolStripItem oItem in oMenu.Items)
            {
                string sTag = oItem.Tag as string;
                string sSection = SectionFromTag(sTag);
                if (sSection != null)
                {
                    oItem.Text = Read(sSection, sTag, oItem.Text);
                }
            }
        }

        /// <summary>
        /// Reads the month and weekday names and the date order from the CALENDAR section of the
        /// loaded file (Global.ini). Keys are SHORT_ or LONG_ followed by the English name, as
        /// LONG_JANUARY or SHORT_SUNDAY, and FRENCH_MONTH_NAMES=1 for the day-month-year order.
        /// A missing key keeps the current name.
        /// </summary>
        public void ReadCalendarStrings()
        {
            DateTimeFormatInfo oFormat = CultureInfo.InvariantCulture.DateTimeFormat;
            for (int i = 0; i < 12; i++)
            {
                string sName = oFormat.MonthNames[i].ToUpperInvariant();
                m_sShortMonthNames[i] = Read("CALENDAR", "SHORT_" + sName, m_sShortMonthNames[i]);
                m_sLongMonthNames[i] = Read("CALENDAR", "LONG_" + sName, m_sLongMonthNames[i]);
            }
            for (int i = 0; i < 7; i++)
            {
                string sName = oFormat.DayNames[i].ToUpperInvariant();
                m_sShortWeekdays[i] = Read("CALENDAR", "SHORT_" + sName, m_sShortWeekdays[i]);
                m_sLongWeekdays[i] = Read("CALENDAR", "LONG_" + sName, m_sLongWeekdays[i]);
            }
            m_bFrenchMonthNames = Read("CALENDAR", "FRENCH_MONTH_NAMES", m_bFrenchMonthNames ? "1" : "0") == "1";
        }

        /// <summary>
        /// True when dates are written day first, as "5 month year".
        /// </summary>
        public bool FrenchMonthNames()
        {
            return m_bFrenchMonthNames;
        }

        /// <summary>nMonth: 0 for January.</summary>
        public string GetShortMonthName(int nMonth)
        {
            return m_sShortMonthNames[nMonth];
        }

        /// <summary>nMonth: 0 for January.</summary>
        public string GetLongMonthName(int nMonth)
        {
            return m_sLongMonthNames[nMonth];
        }

        /// <summary>nDay: DayOfWeek order, 0 for Sunday.</summary>
        public string GetShortWeekday(int nDay)
        {
            return m_sShortWeekdays[nDay];
        }

        /// <summary>nDay: DayOfWeek order, 0 for Sunday.</summary>
        public string GetLongWeekday(int nDay)
        {
            return m_sLongWeekdays[nDay];
        }

        private static string MakeKey(string sSection, string sKey)
        {
            return "[" + sSection.Trim() + "]" + sKey.Trim();
        }

        /// <summary>
        /// The section a Tag key is read from, or null for a Tag that names no key.
        /// </summary>
        private static string SectionFromTag(string sTag)
        {
            if (sTag == null) return null;
            if (sTag.StartsWith("LB_")) return "LABELS";
            if (sTag.StartsWith("BTN_")) return "BUTTONS";
            if (sTag.StartsWith("MSG_")) return "MESSAGES";
            if (sTag.StartsWith("HINT_")) return "HINTS";
            return null;
        }
    }
}

namespace DorrezoTools
{
    /// <summary>
    /// VstTools.CIniFileTools under its second name.
    /// </summary>
    public class CIniFileTools : VstTools.CIniFileTools { }
}
