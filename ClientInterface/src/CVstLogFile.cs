/*
 * Parses a server event log file line by line and turns each line into a display string, a
 * tooltip, a time offset in seconds and a camera number for the playback list. A caller sets the
 * date, time zone, file name, filters and localized labels, then calls LoadFileBegin once,
 * LoadFileContinue repeatedly until it returns 0, and LoadFileDone to release the file. The header
 * line fixes the layout version, and FormatString sends each later line to one of four parsers.
 * The parsers share the fixed-column slicing helpers and the label fields filled by LoadOemSkin.
 * Every parser checks the camera and category filter arrays before it reports a line as shown.
 */
using System;

using VstTools;

namespace ClientInterface
{
    /// <summary>
    /// One instance holds one open reader at a time in m_oStreamReader, so reading two files at
    /// once needs two instances. Camera numbers run from 1 to MAX_CAM for cameras, and MAX_CAM + 1
    /// marks system lines. The per-camera arrays are always indexed with nCam - 1.
    /// </summary>
    class CVstLogFile
    {                                     
        /// <summary>
        /// Highest camera number a line can name. The value MAX_CAM + 1 (65) stands for system
        /// lines and for any camera field that parses to a number outside 1..65.
        /// </summary>
        private const long MAX_CAM = 64; 
        
        /// <summary>
        /// Reader for the localized caption file; only LoadOemSkin uses it.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();

        /// <summary>
        /// Path opened by LoadFileBegin; an empty string makes that call fail without touching the
        /// disk.
        /// </summary>
        private string               m_oFileName;
        /// <summary>
        /// Layout version taken from the header, 1 to 4. Headers 001 and 002 both reach the else
        /// branch of FormatString, which tells those two layouts apart line by line.
        /// </summary>
        private long                 m_nFileVersion;
        /// <summary>
        /// Open between a successful LoadFileBegin and end of file, an exception or LoadFileDone;
        /// null otherwise.
        /// </summary>
        private System.IO.StreamReader m_oStreamReader;
        /// <summary>
        /// Camera filter with MAX_CAM + 1 slots. The parsers read slot nCam - 1, so slot 0 is
        /// camera 1 and slot MAX_CAM is the system line. A false slot hides every line from that
        /// source.
        /// </summary>
        private bool[]               m_bFilter = new bool[MAX_CAM+1];
        /// <summary>
        /// When true, camera lines show one shared camera label without a number; system lines are
        /// not affected.
        /// </summary>
        private bool                 m_bGroupMode;
        /// <summary>
        /// Category filter. The parsers read slot 0 for alarm or event, 1 for access, 2 for global
        /// and 3 for relay, and relay exists only in version 4 files. Lines in any other category
        /// are never hidden by this array.
        /// </summary>
        private bool[]               m_bEvents = new bool[4];
        /// <summary>
        /// Camera names for version 4 tooltips, zero-based: entry nCam - 1 belongs to camera nCam.
        /// Filled through SetServerCameraName.
        /// </summary>
        private string[]             m_sCameraName = new string[64];


        /// <summary>
        /// Midnight of the selected day, computed once in LoadFileBegin from the date and time zone
        /// fields; only version 4 lines are measured against it.
        /// </summary>
        private SYSTEMTIME           m_oMidnightUtcTime;
        /// <summary>
        /// Time zone used for the midnight calculation and for the seconds of version 2 and 3
        /// lines. The constructor fills it from the machine setting, and SetTimeZoneInfo replaces
        /// it.
        /// </summary>
        private TIME_ZONE_INFORMATION m_oTimeZoneInfo;
        /// <summary>
        /// Date of the log being read. Each line carries only HH:MM:SS, so
        /// ConvertTimeStringToSystemTime joins that time to this date.
        /// </summary>
        private long                 m_nYear;
        private long                 m_nMonth;
        private long                 m_nDay;

        /// <summary>
        /// Localized labels filled by LoadOemSkin. Until that call they are null. C# string
        /// concatenation adds nothing for a null, so lines still format but lack these words.
        /// </summary>
        private string m_oOemLbSystem;
        private string m_oOemLbCamera;
        private string m_oOemLbCam;
        private string m_oOemLbCatEvent;
        private string m_oOemLbCatAccess;
        private string m_oOemLbCatGlobal;
        private string m_oOemLbCatRelay;
        private string m_oOemLbCatOther;        
        private string m_oOemEventTracking;
        private string m_oOemEventSignalLost;
        private string m_oOemEventCameraTampering;
        private string m_oOemEventCommError;
        private string m_oOemEventObjectPerson;
        private string m_oOemEventObjectCar;
        private string m_oOemEventObjectOther;
        private string m_oOemEventMotion;
        private string m_oOemEventAlarmInput;  
        private string m_oOemEventDetectTemperature; 
        private string m_oOemEventDetectFaceUnmasked;
        private string m_oOemEventDetectLuminosity; 
        private string m_oOemEventDetectZonePerson;
        private string m_oOemEventDetectZoneCar;    
        private string m_oOemEventDetectZoneOther;  
        private string m_oOemEventDetectZoneLuminosity;
        private string m_oOemEventTransZonePerson;
        private string m_oOemEventTransZoneCar;
        private string m_oOemEventTransZoneOther;
        private string m_oOemEventTransZoneLuminosity;
        private string m_oOemLbZone;                
        private string m_oOemEventLogin;
        private string m_oOemEventLogoff;
        private string m_oOemConfigModified;
        private string m_oOemLicenseActivate;
        private string m_oOemLicenseUpgrade;
        private string m_oOemLicenseRemove;
        private string m_oOemCaptureError;
        private string m_oOemServerStarted;
        private string m_oOemServerStopped;
        private string m_oOemSmtpError;
        private string m_oOemSmtpRestarted;
        private string m_oOemRecordError;
        private string m_oOemRecordRestarted;
        private string m_oOemCameraReset; 
        private string m_oOemDriveMissing;
        private string m_oOemAudioAlert;
        private string m_oOemAudioTalkback;
        private string m_oOemRelay;
        private string m_oOemActivated;
        private string m_oOemDesactivated;
        private string m_oOemPulsed;

        /// <summary>
        /// Prepares a reader that shows every camera, the system line and the first three
        /// categories, with numbered camera labels.
        /// </summary>
        public CVstLogFile()
        {
            m_nYear = 2010;
            m_nMonth = 1;
            m_nDay = 1;

            m_oFileName = "";
            m_nFileVersion = 1;

            m_oStreamReader = null;            

            // Captures the machine's current time zone as the default for later time conversions.
            NativeMethods.GetTimeZoneInformation(out m_oTimeZoneInfo);

            // Runs over all MAX_CAM + 1 slots, so the system slot is enabled too.
            for (int i = 0; i <= MAX_CAM; i++)
            {
                SetFilterCamera(i, true);
            }
            // Enables category slots 0 to 2, which the parsers read as alarm or event, access and
            // global.
            for (int i = 0; i <= 2; i++)
            {
                SetFilterEvent(i, true);
            }
            SetGroupMode(false);            
        }

        /// <summary>
        /// Call this before LoadFileBegin, which builds the midnight reference from these values.
        /// ConvertTimeStringToSystemTime also reads them for every line.
        /// </summary>
        public void SetDate(long nYear, long nMonth, long nDay)
        {
            m_nYear = nYear;
            m_nMonth = nMonth;
            m_nDay = nDay;
        }


        /// <summary>
        /// Replaces the zone used from now on. Version 4 files pick it up only if it is set before
        /// LoadFileBegin, which computes the midnight reference once. Version 2 and 3 lines read it
        /// for every line.
        /// </summary>
        public void SetTimeZoneInfo(ref TIME_ZONE_INFORMATION pTimeZoneInfo)
        {
            m_oTimeZoneInfo = pTimeZoneInfo;
        }

        /// <summary>
        /// Takes effect at the next LoadFileBegin; the reader already open keeps its file.
        /// </summary>
        public void SetFileName(string pFileName)
        {
            m_oFileName = pFileName;
        }

        /// <summary>
        /// Indexes outside 0..MAX_CAM are ignored. Because the parsers read slot nCam - 1, Index
        /// controls camera Index + 1, and Index MAX_CAM controls system lines.
        /// </summary>
        public void SetFilterCamera(long Index, bool bValue)
        {
            if ((Index >= 0) && (Index <= MAX_CAM))
            {
                m_bFilter[Index] = bValue;        
            }
        }
        /// <summary>
        /// Accepts slots 0 to 3; any other index is ignored.
        /// </summary>
        public void SetFilterEvent(long Index, bool bValue)
        {
            if ((Index >= 0) && (Index <= 3))
            {
                m_bEvents[Index] = bValue;
            }

        }

        /// <summary>
        /// Affects only lines formatted after the call.
        /// </summary>
        public void SetGroupMode(bool bGroupMode)
        {
            m_bGroupMode = bGroupMode;
        }

        /// <summary>
        /// Compares the whole first line exactly, so trailing spaces or any other text return false
        /// and set version 0. An empty file gives a null line, and null fails every comparison.
        /// </summary>
        private bool ValidateHeaderString(ref string oFileLine, ref long nFileVersion)
        {
            bool bResult = false;
            if (oFileLine == "VSTLOGFILE 004")
            {
                nFileVersion = 4;
                bResult = true;
            }
            else if (oFileLine == "VSTLOGFILE 003")
            {
                nFileVersion = 3;
                bResult = true;
            }
            else if (oFileLine == "VSTLOGFILE 002")
            {
                nFileVersion = 2;
                bResult = true;
            }
            else if (oFileLine == "VSTLOGFILE 001")
            {
                nFileVersion = 1;
                bResult = true;
            }
            else
            {
                nFileVersion = 0;
                bResult = false;
            }
            return bResult;

        }

        /// <summary>
        /// Opens the file, checks the header and prepares the midnight reference. Returns true only
        /// when LoadFileContinue can follow.
        /// </summary>
        public bool LoadFileBegin()
        {
            try
            {
                // Closes a reader left by an earlier load, so calling this again starts the file
                // over from the top.
                if (m_oStreamReader != null)
                {
                    m_oStreamReader.Close();
                    m_oStreamReader = null;
                }

                // Reset here so that a failed load does not keep the version of an earlier file.
                m_nFileVersion = 1;
                if (m_oFileName == "")
                {
                    return false;
                }

                m_oStreamReader = System.IO.File.OpenText(m_oFileName);
                
                // The header line is used up here, so LoadFileContinue begins with the first event
                // line.
                string line = m_oStreamReader.ReadLine();
                if (!ValidateHeaderString(ref line, ref m_nFileVersion))
                {
                    m_oStreamReader.Close();
                    return false;
                }

                // Runs only after the header check has passed. It uses the fields set by SetDate
                // and SetTimeZoneInfo, so those calls must come first.
                DateTimeTools.CreateMidnightUtcTime(ref m_oMidnightUtcTime, (short)m_nYear, (short)m_nMonth, (short)m_nDay, ref m_oTimeZoneInfo);                
                return true;
            }
            catch
            {
                // A missing or unreadable file, or a failure in the midnight calculation, ends
                // here. Any reader is closed and the call returns false.
                if (m_oStreamReader != null)
                {
                    m_oStreamReader.Close();
                    m_oStreamReader = null;
                }
                return false;
            }
        }


        /// <summary>
        /// Reads one line and returns 0 at end of file or on any exception, 1 when the line is
        /// formatted and passes the filters, and 2 when it is hidden or a version 4 line failed to
        /// parse. The ref outputs are complete only for 1. After 2 they may hold partial values or
        /// values from an earlier line.
        /// </summary>
        public int LoadFileContinue(ref string oDisplayLine, ref string sToolTip, ref long nLineTimeInSeconds, ref long nCam)
        {
            try
            {
                // If no reader is open this call throws, and the catch below also turns that into
                // 0.
                string line = m_oStreamReader.ReadLine();
                if (line == null)
                {
                    // A null line means end of file. The reader is closed here, so a later
                    // LoadFileDone has nothing left to do.
                    if (m_oStreamReader != null)
                    {
                        m_oStreamReader.Close();
                        m_oStreamReader = null;
                    }
                    return 0;
                }

                // An exception inside the version 1 to 3 parsers, for example from a line too
                // short for its fixed columns, reaches the catch below and ends reading with 0.
                // The version 4 parser catches its own exceptions and returns false instead.
                if (FormatString(m_nFileVersion, ref m_oMidnightUtcTime, ref line, ref oDisplayLine, ref sToolTip, ref nLineTimeInSeconds, ref nCam))
                {
                    return 1;
                }
                // 2 covers both filtered lines and version 4 lines that failed to parse; reading
                // can continue after it.
                return 2;
            }
            catch
            {
                if (m_oStreamReader != null)
                {
                    m_oStreamReader.Close();
                    m_oStreamReader = null;
                }
                return 0;
            }
        }

        /// <summary>
        /// Closes the reader if it is still open. Calling it again, or after end of file, does
        /// nothing.
        /// </summary>
        public void LoadFileDone()
        {
            if (m_oStreamReader != null)
            {
                m_oStreamReader.Close();
                m_oStreamReader = null;
            }
        }

        /// <summary>
        /// Chooses the parser by header version. Version 3 and older build no separate tooltip, so
        /// the display line is copied into it.
        /// </summary>
        private bool FormatString(long nFileVersion, ref SYSTEMTIME oMidnightUtcTime, ref string oFileLine, ref string oDisplayLine, ref string sToolTip, ref long nLineTimeInSeconds, ref long nCam)
        {
            if (nFileVersion == 4)
            {
                return FormatStringVer004(ref oMidnightUtcTime, ref oFileLine, ref oDisplayLine, ref sToolTip, ref nLineTimeInSeconds, ref nCam);
            }
            else if (nFileVersion == 3)
            {
                bool bRet = FormatStringVer003(ref oFileLine, ref oDisplayLine, ref nLineTimeInSeconds, ref nCam);
                sToolTip = oDisplayLine;
                return bRet;
            }
            else
            {
                bool bRet = false;
                // Character 10 is the sign of the bias in the version 2 layout, as in '12:15:42
                // +0060 C03 ...'. In the version 1 layout the camera field starts at that
                // position, so any other character selects the older parser.
                string sChar = StringMid(ref oFileLine, 10, 1);
                if (sChar == "+" || sChar == "-")
                {
                    bRet = FormatStringVer002(ref oFileLine, ref oDisplayLine, ref nLineTimeInSeconds, ref nCam);
                }
                else
                {
                    bRet = FormatStringVer001(ref oFileLine, ref oDisplayLine, ref nLineTimeInSeconds, ref nCam);
                }
                sToolTip = oDisplayLine;
                return bRet;
            }
        }

        /// <summary>
        /// Parses fixed 1-based columns: 1-8 time, 10-14 signed bias, 16-18 source ('SYS' or 'C'
        /// plus two digits), 20-25 category, 27-31 'EVT' and code, 33-37 'SUB' and sub-code, and
        /// free text from 39. For example, '12:15:42 +0060 C03 ALARM  EVT07 SUB00 text' is camera
        /// 3, category event, code 7. Builds a one-line display string and a four-line tooltip
        /// (time, source, category, event text). Returns false when the line is filtered or on any
        /// exception.
        /// </summary>
        private bool FormatStringVer004(ref SYSTEMTIME oMidnightUtcTime, ref string oFileLine, ref string oDisplayLine, ref string sToolTip, ref long nLineTimeInSeconds, ref long nCam)
        {
            try
            {
                string sTime;
                long nFirstDigit, nSecondDigit;
                string sSource;
                string sTemp;
                string sCounter, sBracket;

                sBracket = "";
                sCounter = "";

                sTemp = StringLeft(ref oFileLine, 8);
                sTime = sTemp;

                sTemp = StringMid(ref oFileLine, 10, 5);
                // The bias keeps its sign, so '+0060' gives 60 and '-0300' gives -300. The time
                // conversion multiplies it by 60.
                long nTimeBias = System.Convert.ToInt32(sTemp);

                // Converts the line's clock time and bias into seconds against the midnight
                // reference stored by LoadFileBegin.
                nLineTimeInSeconds = ConvertTimeAndBiasToSeconds2(ref oMidnightUtcTime, ref sTime, nTimeBias);

                // A source that is neither 'SYS' nor starts with 'C' keeps camera 1.
                nCam = 1;
                sSource = StringMid(ref oFileLine, 16, 3);
                if (sSource == "SYS")
                {
                    nCam = MAX_CAM + 1;
                }
                else if (StringLeft(ref sSource, 1) == "C")
                {
                    // 'C03' gives 3. A suffix that is not numeric throws, which ends in the catch.
                    nCam = System.Convert.ToInt32(StringRight(ref sSource, 2));
                }

                // Numbers outside 1..MAX_CAM + 1 count as system lines, such as 0 from 'C00' or 99
                // from 'C99'. This also keeps nCam - 1 inside the filter array.
                if ((nCam < 1) || (nCam > (MAX_CAM + 1)))
                {
                    nCam = MAX_CAM + 1;
                }


                // The category field is six characters wide, so shorter names carry a trailing
                // space ('ALARM ', 'RELAY ').
                sSource = StringMid(ref oFileLine, 20, 6);

                // Code and sub-code stay 0 when their markers are missing. A code of 0 then
                // reaches the default branch of each switch, which shows the free text.
                nFirstDigit = 0;
                sTemp = StringMid(ref oFileLine, 27, 3);
                if (sTemp == "EVT")
                {
                    nFirstDigit = System.Convert.ToInt32(StringMid(ref oFileLine, 30, 2));
                }

                nSecondDigit = 0;
                sTemp = StringMid(ref oFileLine, 33, 3);
                if (sTemp == "SUB")
                {
                    nSecondDigit = System.Convert.ToInt32(StringMid(ref oFileLine, 36, 2));
                }

                // Free text from column 39 to the end. The two helpers only read it: a leading
                // '{n}' gives the counter, and the span from the first '[' to the last ']' gives
                // the bracket text. sInput itself keeps both.
                string sInput = StringMid(ref oFileLine, 39);
                FindCounterString(ref sInput, ref sCounter);
                FindBracketString(ref sInput, ref sBracket);


                // The camera filter is checked before any output is built. A hidden line therefore
                // leaves oDisplayLine and sToolTip unchanged, although time and camera are already
                // set.
                if (!m_bFilter[nCam - 1])
                {
                    return false;
                }

                // The category filter does not stop formatting. It only makes the method return
                // false after the full text is built.
                bool bEventFound = true;

                oDisplayLine = sTime;

                sToolTip = sTime;

                oDisplayLine = oDisplayLine + "   ";
                sToolTip = sToolTip + "\n";


                // System lines get the system label, and in group mode all cameras share one
                // unnumbered label. Otherwise the number is padded to two digits, so camera 3
                // shows as 'Cam 03' with the default label.
                if (nCam == (MAX_CAM + 1))
                {
                    oDisplayLine = oDisplayLine + m_oOemLbSystem;
                    sToolTip = sToolTip + m_oOemLbSystem;
                }
                else if (m_bGroupMode)
                {
                    oDisplayLine = oDisplayLine + m_oOemLbCamera;
                    sToolTip = sToolTip + m_oOemLbCamera;
                }
                else
                {
                    oDisplayLine = oDisplayLine + m_oOemLbCam;
                    sToolTip = sToolTip + m_oOemLbCam;
                    if (nCam < 10)
                    {
                        oDisplayLine = oDisplayLine + "0";
                        sToolTip = sToolTip + "0";
                    }
                    oDisplayLine = oDisplayLine + nCam.ToString();
                    sToolTip = sToolTip + nCam.ToString();
                    // Only the tooltip carries the camera name. The range check keeps nCam - 1
                    // inside the 64-entry name array, and an empty name adds nothing.
                    if ((nCam >= 1) && (nCam <= MAX_CAM))
                    {
                        if (!string.IsNullOrEmpty(m_sCameraName[nCam - 1]))
                        {
                            sToolTip = sToolTip + " - " + m_sCameraName[nCam - 1];
                        }
                    }
                }

                // The display line separates its fields with three spaces, and the tooltip gives
                // each field its own line.
                oDisplayLine = oDisplayLine + "   ";
                sToolTip = sToolTip + "\n";

                // 'ALARM ' and 'EVENT ' share one label and filter slot 0. An unknown category
                // gets the 'other' label and is never filtered.
                if ((sSource == "ALARM ") | (sSource == "EVENT "))
                {
                    oDisplayLine = oDisplayLine + m_oOemLbCatEvent;
                    sToolTip = sToolTip + m_oOemLbCatEvent;
                    if (!m_bEvents[0])
                    {
                        bEventFound = false;
                    }
                }
                else if (sSource == "ACCESS")
                {
                    oDisplayLine = oDisplayLine + m_oOemLbCatAccess;
                    sToolTip = sToolTip + m_oOemLbCatAccess;
                    if (!m_bEvents[1])
                    {
                        bEventFound = false;
                    }
                }
                else if (sSource == "GLOBAL")
                {
                    oDisplayLine = oDisplayLine + m_oOemLbCatGlobal;
                    sToolTip = sToolTip + m_oOemLbCatGlobal;
                    if (!m_bEvents[2])
                    {
                        bEventFound = false;
                    }
                }
                else if (sSource == "RELAY ")
                {
                    oDisplayLine = oDisplayLine + m_oOemLbCatRelay;
                    sToolTip = sToolTip + m_oOemLbCatRelay;
                    if (!m_bEvents[3])
                    {
                        bEventFound = false;
                    }
                }
                else
                {
                    oDisplayLine = oDisplayLine + m_oOemLbCatOther;
                    sToolTip = sToolTip + m_oOemLbCatOther;
                }


                sTemp = "";
                bool bInsertDefaultText = false; //support for counter text only if default string is replaced
                // The switch uses nFirstDigit - 1, so case k handles code k + 1. 'EVT07' reaches
                // case 6 (motion) and 'EVT26' reaches case 25 (alarm input). Codes 0 and above 26
                // fall to the default and show the raw free text.
                if ((sSource == "ALARM ") | (sSource == "EVENT "))
                {
                    switch (nFirstDigit - 1)
                    {
                        case 0:
                            sTemp = m_oOemEventTracking;
                            break;

                        case 1:
                            sTemp = m_oOemEventSignalLost;
                            break;

                        case 2:
                            sTemp = m_oOemEventCommError;
                            break;

                        case 3:
                            sTemp = m_oOemEventObjectPerson;
                            break;

                        case 4:
                            sTemp = m_oOemEventObjectCar;
                            break;

                        case 5:
                            sTemp = m_oOemEventObjectOther;
                            break;

                        case 6:
                            sTemp = m_oOemEventMotion;
                            break;

                        case 7:
                            sTemp = m_oOemEventCameraTampering;
                            break;

                        case 8:
                            sTemp = m_oOemEventDetectTemperature;
                            break;

                        case 9:
                            sTemp = m_oOemEventDetectLuminosity;
                            break;

                        case 10:
                            sTemp = m_oOemEventDetectFaceUnmasked;
                            break;

                        case 11:                            
                            sTemp = "Reserved";
                            break;

                        case 12:
                            sTemp = "Reserved";
                            break;

                        case 13:
                            sTemp = "Reserved";
                            break;

                        case 14:
                            // Zone events add the sub-code as the zone number, so 'EVT15 SUB02'
                            // gives 'Detection Zone: Person [Zone 2]' with default labels. Only
                            // the person and vehicle zone cases set bInsertDefaultText, which
                            // allows a counter to be appended.
                            sTemp = m_oOemEventDetectZonePerson + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                            bInsertDefaultText = true;
                            break;

                        case 15:
                            sTemp = m_oOemEventDetectZoneCar + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                            bInsertDefaultText = true;
                            break;

                        case 16:
                            sTemp = m_oOemEventDetectZoneOther + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                            break;

                        case 17:
                            sTemp = m_oOemEventTransZonePerson + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                            bInsertDefaultText = true;
                            break;

                        case 18:
                            sTemp = m_oOemEventTransZoneCar + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                            bInsertDefaultText = true;
                            break;

                        case 19:
                            sTemp = m_oOemEventTransZoneOther + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                            break;

                        case 20:
                            sTemp = m_oOemEventDetectZoneLuminosity + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                            break;

                        case 21:
                            sTemp = m_oOemEventTransZoneLuminosity + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                            break;

                        case 22:
                            sTemp = "Reserved";
                            break;

                        case 23:
                            sTemp = "Reserved";
                            break;

                        case 24:
                            sTemp = "Reserved";
                            break;

                        case 25:
                            // A sub-code above 0 wraps the free text after the alarm input label,
                            // so sub-code 1 with text 'Door' gives 'Alarm Input [Door]'. Sub-code
                            // 0 shows the text alone.
                            sTemp = FormatAlarmInput(nSecondDigit, sInput);
                            break;

                        default:
                            sTemp = sInput;
                            break;
                    }
                }
                else if (sSource == "ACCESS")
                {
                    // Access codes are matched directly, not shifted by one. 'EVT01' is login and
                    // 'EVT02' is logoff, each followed by the bracket text, as in 'User Login:
                    // [operator]' with the default label.
                    switch (nFirstDigit)
                    {
                        case 1:
                            sTemp = m_oOemEventLogin;
                            sTemp = sTemp + sBracket;
                            break;

                        case 2:
                            sTemp = m_oOemEventLogoff;
                            sTemp = sTemp + sBracket;
                            break;

                        default:
                            sTemp = sInput;
                            break;
                    }
                }
                else if (sSource == "GLOBAL")
                {
                    // Code k + 1 maps to case k again. Only the configuration, license and audio
                    // alert entries append the bracket text; the others show their label alone.
                    switch (nFirstDigit - 1)
                    {
                        case 0:
                            sTemp = m_oOemConfigModified;
                            sTemp = sTemp + sBracket;
                            break;

                        case 1:
                            sTemp = m_oOemLicenseActivate;
                            sTemp = sTemp + sBracket;
                            break;

                        case 2:
                            sTemp = m_oOemLicenseUpgrade;
                            sTemp = sTemp + sBracket;
                            break;

                        case 3:
                            sTemp = m_oOemLicenseRemove;
                            sTemp = sTemp + sBracket;
                            break;

                        case 4:
                            sTemp = m_oOemCaptureError;
                            break;

                        case 5:
                            sTemp = m_oOemServerStarted;
                            break;

                        case 6:
                            sTemp = m_oOemServerStopped;
                            break;

                        case 7:
                            sTemp = m_oOemSmtpError;
                            break;

                        case 8:
                            sTemp = m_oOemSmtpRestarted;
                            break;

                        case 9:
                            sTemp = m_oOemRecordError;
                            break;

                        case 10:
                            sTemp = m_oOemRecordRestarted;
                            break;

                        case 11:
                            sTemp = m_oOemCameraReset;
                            break;

                        case 12:
                            sTemp = m_oOemDriveMissing;
                            break;

                        case 13:
                            sTemp = m_oOemAudioAlert;
                            sTemp = sTemp + sBracket;
                            break;

                        case 14:
                            sTemp = m_oOemAudioTalkback;
                            break;

                        default:
                            sTemp = sInput;
                            break;
                    }
                }
                else if (sSource == "RELAY ")
                {
                    // The sub-code names the relay and the code gives its state, so 'EVT01 SUB04'
                    // gives 'Relay #4 Activated' with default labels.
                    switch (nFirstDigit - 1)
                    {
                        case 0:
                            sTemp = m_oOemRelay + " #" + nSecondDigit.ToString() + " " + m_oOemActivated;
                            break;

                        case 1:
                            sTemp = m_oOemRelay + " #" + nSecondDigit.ToString() + " " + m_oOemDesactivated;
                            break;

                        case 2:
                            sTemp = m_oOemRelay + " #" + nSecondDigit.ToString() + " " + m_oOemPulsed;
                            break;

                        default:
                            sTemp = sInput;
                            break;
                    }
                }


                // Trace: code 15, sub-code 2 and free text '{3} ...' give 'Detection Zone: Person
                // [Zone 2] #3 '. A missing or empty counter adds nothing.
                if (bInsertDefaultText && (sCounter != ""))
                {
                    sTemp += " #";
                    sTemp += sCounter;
                    sTemp += " ";
                }


                // The event text goes on the last line of the tooltip, below the time, source and
                // category lines.
                oDisplayLine = oDisplayLine + "   " + sTemp;

                sToolTip = sToolTip + "\n" + sTemp;

                return bEventFound;
            }
            catch
            {
                // Any parsing exception, such as a short line or a field that is not numeric,
                // makes the line count as hidden instead of ending the read.
                return false;
            }
        }

        /// <summary>
        /// Uses the same columns as version 4 but builds no tooltip and has no relay category. Only
        /// 'ALARM ' maps to filter slot 0, and 'EVENT ' or 'RELAY ' lines fall under 'other'. There
        /// is no try block, so exceptions go up to LoadFileContinue.
        /// </summary>
        private bool FormatStringVer003(ref string oFileLine, ref string oDisplayLine, ref long nLineTimeInSeconds, ref long nCam)
        {
            string sTime;
            long nFirstDigit, nSecondDigit;
            string sSource;
            string sTemp;
            string sCounter, sBracket;

            sBracket = "";
            sCounter = "";

            sTemp = StringLeft(ref oFileLine, 8);
            sTime = sTemp;

            sTemp = StringMid(ref oFileLine, 10, 5);
            long nTimeBias = System.Convert.ToInt32(sTemp);

            // Version 3 seconds come from the time zone record, not from the midnight reference.
            nLineTimeInSeconds = ConvertTimeAndBiasToSeconds(ref sTime, nTimeBias);

            nCam = 1;
            sSource = StringMid(ref oFileLine, 16, 3);
            if (sSource == "SYS")
            {
                nCam = MAX_CAM + 1;
            }
            else if (StringLeft(ref sSource, 1) == "C")
            {
                nCam = System.Convert.ToInt32(StringRight(ref sSource, 2));
            }

            if ((nCam < 1) || (nCam > (MAX_CAM + 1)))
            {
                nCam = MAX_CAM + 1;
            }


            sSource = StringMid(ref oFileLine, 20, 6);

            nFirstDigit = 0;
            sTemp = StringMid(ref oFileLine, 27, 3);
            if (sTemp == "EVT")
            {
                nFirstDigit = System.Convert.ToInt32(StringMid(ref oFileLine, 30, 2));
            }

            nSecondDigit = 0;
            sTemp = StringMid(ref oFileLine, 33, 3);
            if (sTemp == "SUB")
            {
                nSecondDigit = System.Convert.ToInt32(StringMid(ref oFileLine, 36, 2));
            }

            string sInput = StringMid(ref oFileLine, 39);
            FindCounterString(ref sInput, ref sCounter);
            FindBracketString(ref sInput, ref sBracket);


            // Same early camera check as version 4: a hidden line leaves oDisplayLine untouched.
            if (!m_bFilter[nCam - 1])
            {
                return false;
            }

            bool bEventFound = true;

            oDisplayLine = sTime;


            oDisplayLine = oDisplayLine + "   ";

            if (nCam == (MAX_CAM + 1))
            {
                oDisplayLine = oDisplayLine + m_oOemLbSystem;
            }
            else if (m_bGroupMode)
            {
                oDisplayLine = oDisplayLine + m_oOemLbCamera;
            }
            else
            {
                oDisplayLine = oDisplayLine + m_oOemLbCam;
                if (nCam < 10)
                {
                    oDisplayLine = oDisplayLine + "0";
                }
                oDisplayLine = oDisplayLine + nCam.ToString();
            }


            oDisplayLine = oDisplayLine + "   ";

            if (sSource == "ALARM ")
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatEvent;
                if (!m_bEvents[0])
                {
                    bEventFound = false;
                }
            }
            else if (sSource == "ACCESS")
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatAccess;
                if (!m_bEvents[1])
                {
                    bEventFound = false;
                }
            }
            else if (sSource == "GLOBAL")
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatGlobal;
                if (!m_bEvents[2])
                {
                    bEventFound = false;
                }
            }
            else
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatOther;
            }


            sTemp = "";
            bool bInsertDefaultText = false; //support for counter text only if default string is replaced
            // The code table differs from version 4. Zone events sit at codes 8 to 13 (cases 7 to
            // 12), so one code can mean different events in the two versions. A counter is
            // appended for codes 8, 9, 11 and 12.
            if (sSource == "ALARM ")
            {
                switch (nFirstDigit - 1)
                {
                    case 0:
                        sTemp = m_oOemEventTracking;
                        break;

                    case 1:
                        sTemp = m_oOemEventSignalLost;
                        break;

                    case 2:
                        sTemp = m_oOemEventCommError;
                        break;

                    case 3:
                        sTemp = m_oOemEventObjectPerson;
                        break;

                    case 4:
                        sTemp = m_oOemEventObjectCar;
                        break;

                    case 5:
                        sTemp = m_oOemEventObjectOther;
                        break;

                    case 6:
                        sTemp = m_oOemEventMotion;
                        break;

                    case 7:
                        sTemp = m_oOemEventDetectZonePerson + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                        bInsertDefaultText = true;
                        break;

                    case 8:
                        sTemp = m_oOemEventDetectZoneCar + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                        bInsertDefaultText = true;
                        break;

                    case 9:
                        sTemp = m_oOemEventDetectZoneOther + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                        break;

                    case 10:
                        sTemp = m_oOemEventTransZonePerson + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                        bInsertDefaultText = true;
                        break;

                    case 11:
                        sTemp = m_oOemEventTransZoneCar + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                        bInsertDefaultText = true;
                        break;

                    case 12:
                        sTemp = m_oOemEventTransZoneOther + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                        break;

                    default:
                        sTemp = sInput;
                        break;
                }
            }
            else if (sSource == "ACCESS")
            {
                switch (nFirstDigit)
                {
                    case 1:
                        sTemp = m_oOemEventLogin;
                        sTemp = sTemp + sBracket;
                        break;

                    case 2:
                        sTemp = m_oOemEventLogoff;
                        sTemp = sTemp + sBracket;
                        break;

                    default:
                        sTemp = sInput;
                        break;
                }
            }
            else if (sSource == "GLOBAL")
            {
                switch (nFirstDigit - 1)
                {
                    case 0:
                        sTemp = m_oOemConfigModified;
                        sTemp = sTemp + sBracket;
                        break;

                    case 1:
                        sTemp = m_oOemLicenseActivate;
                        sTemp = sTemp + sBracket;
                        break;

                    case 2:
                        sTemp = m_oOemLicenseUpgrade;
                        sTemp = sTemp + sBracket;
                        break;

                    case 3:
                        sTemp = m_oOemLicenseRemove;
                        sTemp = sTemp + sBracket;
                        break;

                    case 4:
                        sTemp = m_oOemCaptureError;
                        break;

                    case 5:
                        sTemp = m_oOemServerStarted;
                        break;

                    case 6:
                        sTemp = m_oOemServerStopped;
                        break;

                    case 7:
                        sTemp = m_oOemSmtpError;
                        break;

                    case 8:
                        sTemp = m_oOemSmtpRestarted;
                        break;

                    case 9:
                        sTemp = m_oOemRecordError;
                        break;

                    case 10:
                        sTemp = m_oOemRecordRestarted;
                        break;

                    case 11:
                        sTemp = m_oOemCameraReset;
                        break;

                    case 12:
                        sTemp = m_oOemDriveMissing;
                        break;

                    case 13:
                        sTemp = m_oOemAudioAlert;
                        sTemp = sTemp + sBracket;
                        break;

                    case 14:
                        sTemp = m_oOemAudioTalkback;
                        break;

                    default:
                        sTemp = sInput;
                        break;
                }
            }


            if (bInsertDefaultText && (sCounter != ""))
            {
                sTemp += " #";
                sTemp += sCounter;
                sTemp += " ";
            }


            // The result is the only output text; FormatString copies it into the tooltip.
            oDisplayLine = oDisplayLine + "   " + sTemp;

            return bEventFound;
        }

        /// <summary>
        /// Matches the version 3 layout but reads no counter, so zone events show only their zone
        /// number.
        /// </summary>
        private bool FormatStringVer002(ref string oFileLine, ref string oDisplayLine, ref long nLineTimeInSeconds, ref long nCam)
        {
            string sTime, sTemp;
            long nFirstDigit, nSecondDigit;
            string sSource;
            string sBracket;


            sBracket = "";

            sTemp = StringLeft(ref oFileLine, 8);
            sTime = sTemp;

            sTemp = StringMid(ref oFileLine, 10, 5);
            long nTimeBias = System.Convert.ToInt32(sTemp);

            nLineTimeInSeconds = ConvertTimeAndBiasToSeconds(ref sTime, nTimeBias);

            nCam = 1;
            sSource = StringMid(ref oFileLine, 16, 3);
            if (sSource == "SYS")
            {
                nCam = MAX_CAM + 1;
            }
            else if (StringLeft(ref sSource, 1) == "C")
            {
                nCam = System.Convert.ToInt32(StringRight(ref sSource, 2));
            }

            if ((nCam < 1) || (nCam > (MAX_CAM + 1)))
            {
                nCam = MAX_CAM + 1;
            }

            sSource = StringMid(ref oFileLine, 20, 6);

            nFirstDigit = 0;
            sTemp = StringMid(ref oFileLine, 27, 3);
            if (sTemp == "EVT")
            {
                nFirstDigit = System.Convert.ToInt32(StringMid(ref oFileLine, 30, 2));
            }

            nSecondDigit = 0;
            sTemp = StringMid(ref oFileLine, 33, 3);
            if (sTemp == "SUB")
            {
                nSecondDigit = System.Convert.ToInt32(StringMid(ref oFileLine, 36, 2));
            }

            string sInput = StringMid(ref oFileLine, 39);
            // Only the bracket text is taken here. A '{n}' prefix stays part of the free text,
            // which is shown whole in default branches.
            FindBracketString(ref sInput, ref sBracket);


            // A hidden camera returns before the display line is built, as in the other versions.
            if (!m_bFilter[nCam - 1])
            {
                return false;
            }

            bool bEventFound = true;

            oDisplayLine = sTime;


            oDisplayLine = oDisplayLine + "   ";

            if (nCam == (MAX_CAM + 1))
            {
                oDisplayLine = oDisplayLine + m_oOemLbSystem;
            }
            else if (m_bGroupMode)
            {
                oDisplayLine = oDisplayLine + m_oOemLbCamera;
            }
            else
            {
                oDisplayLine = oDisplayLine + m_oOemLbCam;
                if (nCam < 10)
                {
                    oDisplayLine = oDisplayLine + "0";
                }
                oDisplayLine = oDisplayLine + nCam.ToString();
            }


            oDisplayLine = oDisplayLine + "   ";

            if (sSource == "ALARM ")
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatEvent;
                if (!m_bEvents[0])
                {
                    bEventFound = false;
                }
            }
            else if (sSource == "ACCESS")
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatAccess;
                if (!m_bEvents[1])
                {
                    bEventFound = false;
                }
            }
            else if (sSource == "GLOBAL")
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatGlobal;
                if (!m_bEvents[2])
                {
                    bEventFound = false;
                }
            }
            else
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatOther;
            }


            // Same code table as version 3, without the counter suffix.
            sTemp = "";
            if (sSource == "ALARM ")
            {
                switch (nFirstDigit - 1)
                {
                    case 0:
                        sTemp = m_oOemEventTracking;
                        break;

                    case 1:
                        sTemp = m_oOemEventSignalLost;
                        break;

                    case 2:
                        sTemp = m_oOemEventCommError;
                        break;

                    case 3:
                        sTemp = m_oOemEventObjectPerson;
                        break;

                    case 4:
                        sTemp = m_oOemEventObjectCar;
                        break;

                    case 5:
                        sTemp = m_oOemEventObjectOther;
                        break;

                    case 6:
                        sTemp = m_oOemEventMotion;
                        break;

                    case 7:
                        sTemp = m_oOemEventDetectZonePerson + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                        break;

                    case 8:
                        sTemp = m_oOemEventDetectZoneCar + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                        break;

                    case 9:
                        sTemp = m_oOemEventDetectZoneOther + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                        break;

                    case 10:
                        sTemp = m_oOemEventTransZonePerson + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                        break;

                    case 11:
                        sTemp = m_oOemEventTransZoneCar + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                        break;

                    case 12:
                        sTemp = m_oOemEventTransZoneOther + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                        break;

                    default:
                        sTemp = sInput;
                        break;
                }
            }
            else if (sSource == "ACCESS")
            {
                switch (nFirstDigit)
                {
                    case 1:
                        sTemp = m_oOemEventLogin;
                        sTemp = sTemp + sBracket;
                        break;

                    case 2:
                        sTemp = m_oOemEventLogoff;
                        sTemp = sTemp + sBracket;
                        break;

                    default:
                        sTemp = sInput;
                        break;
                }
            }
            else if (sSource == "GLOBAL")
            {
                switch (nFirstDigit - 1)
                {
                    case 0:
                        sTemp = m_oOemConfigModified;
                        sTemp = sTemp + sBracket;
                        break;

                    case 1:
                        sTemp = m_oOemLicenseActivate;
                        sTemp = sTemp + sBracket;
                        break;

                    case 2:
                        sTemp = m_oOemLicenseUpgrade;
                        sTemp = sTemp + sBracket;
                        break;

                    case 3:
                        sTemp = m_oOemLicenseRemove;
                        sTemp = sTemp + sBracket;
                        break;

                    case 4:
                        sTemp = m_oOemCaptureError;
                        break;

                    case 5:
                        sTemp = m_oOemServerStarted;
                        break;

                    case 6:
                        sTemp = m_oOemServerStopped;
                        break;

                    case 7:
                        sTemp = m_oOemSmtpError;
                        break;

                    case 8:
                        sTemp = m_oOemSmtpRestarted;
                        break;

                    case 9:
                        sTemp = m_oOemRecordError;
                        break;

                    case 10:
                        sTemp = m_oOemRecordRestarted;
                        break;

                    case 11:
                        sTemp = m_oOemCameraReset;
                        break;

                    case 12:
                        sTemp = m_oOemDriveMissing;
                        break;

                    case 13:
                        sTemp = m_oOemAudioAlert;
                        sTemp = sTemp + sBracket;
                        break;

                    case 14:
                        sTemp = m_oOemAudioTalkback;
                        break;

                    default:
                        sTemp = sInput;
                        break;
                }
            }

            oDisplayLine = oDisplayLine + "   " + sTemp;

            return bEventFound;
        }

        /// <summary>
        /// Version 1 has no bias field, so every column after the time sits five places earlier:
        /// source 10-12, category 14-19, 'EVT' 21-23 with code 24-25, 'SUB' 27-29 with sub-code
        /// 30-31, free text from 33.
        /// </summary>
        private bool FormatStringVer001(ref string oFileLine, ref string oDisplayLine, ref long nLineTimeInSeconds, ref long nCam)
        {
            
            string sTemp = StringLeft(ref oFileLine, 8);
            string sTime = sTemp;

            // Plain clock arithmetic with no date or time zone: '12:15:42' gives 12*3600 + 15*60 +
            // 42 = 44142.
            nLineTimeInSeconds = ConvertTimeStringToSeconds(ref sTime);

            nCam = 1;
            sTemp = StringMid(ref oFileLine, 10, 3);

            if (sTemp == "SYS")
            {
                nCam = MAX_CAM + 1;
            }
            else if (StringLeft(ref sTemp, 1) == "C")
            {
                nCam = System.Convert.ToInt32(StringRight(ref sTemp, 2));
            }

            if ((nCam < 1) || (nCam > (MAX_CAM + 1)))
            {
                nCam = MAX_CAM + 1;
            }

            // Six characters from column 14, so 'ALARM ' keeps its trailing space, as in the later
            // layouts.
            string sSource = StringMid(ref oFileLine, 14, 6);

            long nFirstDigit = 0;
            sTemp = StringMid(ref oFileLine, 21, 3);
            if (sTemp == "EVT")
            {
                nFirstDigit = System.Convert.ToInt32(StringMid(ref oFileLine, 24, 2));
            }

            long nSecondDigit = 0;
            sTemp = StringMid(ref oFileLine, 27, 3);
            if (sTemp == "SUB")
            {
                nSecondDigit = System.Convert.ToInt32(StringMid(ref oFileLine, 30, 2));
            }

            string sBracket = "";
            string sInput = StringMid(ref oFileLine, 33);
            FindBracketString(ref sInput, ref sBracket);

            // Same early camera check: hidden lines return before any text is built.
            if (!m_bFilter[nCam - 1])
            {
                return false;
            }

            bool bEventFound = true;

            oDisplayLine = sTime;
            oDisplayLine = oDisplayLine + "   ";

            if (nCam == (MAX_CAM + 1))
            {
                oDisplayLine = oDisplayLine + m_oOemLbSystem;
            }
            else if (m_bGroupMode)
            {
                oDisplayLine = oDisplayLine + m_oOemLbCamera;
            }
            else
            {
                oDisplayLine = oDisplayLine + m_oOemLbCam;
                if (nCam < 10)
                {
                    oDisplayLine = oDisplayLine + "0";
                }
                oDisplayLine = oDisplayLine + nCam.ToString();
            }

            oDisplayLine = oDisplayLine + "   ";

            if (sSource == "ALARM ")
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatEvent;
                if (!m_bEvents[0])
                {
                    bEventFound = false;
                }
            }
            else if (sSource == "ACCESS")
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatAccess;
                if (!m_bEvents[1])
                {
                    bEventFound = false;
                }
            }
            else if (sSource == "GLOBAL")
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatGlobal;
                if (!m_bEvents[2])
                {
                    bEventFound = false;
                }
            }
            else
            {
                oDisplayLine = oDisplayLine + m_oOemLbCatOther;
            }

            sTemp = "";
            if (sSource == "ALARM ")
            {
                switch (nFirstDigit - 1)
                {
                    case 0:
                        sTemp = m_oOemEventTracking;
                        break;

                    case 1:
                        sTemp = m_oOemEventSignalLost;
                        break;

                    case 2:
                        sTemp = m_oOemEventCommError;
                        break;

                    case 3:
                        sTemp = m_oOemEventObjectPerson;
                        break;

                    case 4:
                        sTemp = m_oOemEventObjectCar;
                        break;

                    case 5:
                        sTemp = m_oOemEventObjectOther;
                        break;

                    case 6:
                        sTemp = m_oOemEventMotion;
                        break;

                    case 7:
                        sTemp = m_oOemEventDetectZonePerson + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                        break;

                    case 8:
                        sTemp = m_oOemEventDetectZoneCar + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                        break;

                    case 9:
                        sTemp = m_oOemEventDetectZoneOther + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                        break;

                    case 10:
                        sTemp = m_oOemEventTransZonePerson + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                        break;

                    case 11:
                        sTemp = m_oOemEventTransZoneCar + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                        break;

                    case 12:
                        sTemp = m_oOemEventTransZoneOther + " [" + m_oOemLbZone + nSecondDigit.ToString() + "]";
                        break;

                    default:
                        sTemp = sInput;
                        break;
                }
            }
            else if (sSource == "ACCESS")
            {
                switch (nFirstDigit)
                {
                    case 1:
                        sTemp = m_oOemEventLogin;
                        sTemp = sTemp + sBracket;
                        break;

                    case 2:
                        sTemp = m_oOemEventLogoff;
                        sTemp = sTemp + sBracket;
                        break;

                    default:
                        sTemp = sInput;
                        break;
                }
            }
            else if (sSource == "GLOBAL")
            {
                switch (nFirstDigit - 1)
                {
                    case 0:
                        sTemp = m_oOemConfigModified;
                        sTemp = sTemp + sBracket;
                        break;

                    case 1:
                        sTemp = m_oOemLicenseActivate;
                        sTemp = sTemp + sBracket;
                        break;

                    case 2:
                        sTemp = m_oOemLicenseUpgrade;
                        sTemp = sTemp + sBracket;
                        break;

                    case 3:
                        sTemp = m_oOemLicenseRemove;
                        sTemp = sTemp + sBracket;
                        break;

                    case 4:
                        sTemp = m_oOemCaptureError;
                        break;

                    case 5:
                        sTemp = m_oOemServerStarted;
                        break;

                    case 6:
                        sTemp = m_oOemServerStopped;
                        break;

                    case 7:
                        sTemp = m_oOemSmtpError;
                        break;

                    case 8:
                        sTemp = m_oOemSmtpRestarted;
                        break;

                    case 9:
                        sTemp = m_oOemRecordError;
                        break;

                    case 10:
                        sTemp = m_oOemRecordRestarted;
                        break;

                    case 11:
                        sTemp = m_oOemCameraReset;
                        break;

                    case 12:
                        sTemp = m_oOemDriveMissing;
                        break;

                    case 13:
                        sTemp = m_oOemAudioAlert;
                        sTemp = sTemp + sBracket;
                        break;

                    case 14:
                        sTemp = m_oOemAudioTalkback;
                        break;

                    default:
                        sTemp = sInput;
                        break;
                }
            }

            oDisplayLine = oDisplayLine + "   " + sTemp;

            return bEventFound;
        }


        /// <summary>
        /// Returns the last nLen characters, so 'C03' with 2 gives '03'. Substring throws
        /// ArgumentOutOfRangeException when the string is shorter than nLen.
        /// </summary>
        private string StringRight(ref string s, int nLen)
        {
            int nStart = s.Length - nLen;
            if (nStart < 0)
            {
                nStart = 0;
            }        
            return s.Substring(nStart, nLen);
        }

        /// <summary>
        /// Returns the first nLen characters. A shorter string throws, and the caller's catch turns
        /// that into a hidden line or an ended read.
        /// </summary>
        private string StringLeft(ref string s, int nLen)
        {   
            return s.Substring(0, nLen);
        }

        /// <summary>
        /// One-based slice in the style of a Mid function: StringMid(s, 10, 5) returns characters
        /// 10 to 14, which is Substring(9, 5). A start below 1 is clamped to the first character,
        /// and a range past the end throws.
        /// </summary>
        private string StringMid(ref string s, int nStart, int nLen)
        {
            nStart -= 1;
            if (nStart < 0)
            {
                nStart = 0;
            }
            return s.Substring(nStart, nLen);
        }

        /// <summary>
        /// Returns the rest of the string from 1-based position nStart. A start exactly one past
        /// the end gives an empty string, and a start further out throws.
        /// </summary>
        private string StringMid(ref string s, int nStart)
        {
            nStart -= 1;
            if (nStart < 0)
            {
                nStart = 0;
            }
            return s.Substring(nStart);        
        }

        /// <summary>
        /// Loads every label the parsers use from a Playback.ini found through oPath and a language
        /// folder under Captions, section LABELS. Each key is paired with English text as the third
        /// Read argument. When SetNewPathAndFileName returns false no field changes, so labels from
        /// an earlier call, or null, remain.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Playback.ini"))
            {
                // 'Cam ' keeps its trailing space because the parsers append the two-digit number
                // directly: 'Cam 03'.
                m_oOemLbCam = m_oIniFile.Read("LABELS", "LB_CAM", "Cam ");
                m_oOemLbCamera = m_oIniFile.Read("LABELS", "LB_CAMERA", "Camera");
                m_oOemLbSystem = m_oIniFile.Read("LABELS", "LB_SYSTEM", "System");

                // The category defaults are all six characters wide ('Event ', 'Relay ', 'Other
                // '), so the event text after them starts at the same column in the display line.
                m_oOemLbCatEvent = m_oIniFile.Read("LABELS", "LB_CATEGORY_EVENT2", "Event ");
                m_oOemLbCatAccess = m_oIniFile.Read("LABELS", "LB_CATEGORY_ACCESS", "Access");
                m_oOemLbCatGlobal = m_oIniFile.Read("LABELS", "LB_CATEGORY_GLOBAL", "Global");
                m_oOemLbCatRelay = m_oIniFile.Read("LABELS", "LB_CATEGORY_RELAY", "Relay ");
                m_oOemLbCatOther = m_oIniFile.Read("LABELS", "LB_CATEGORY_OTHER", "Other ");

                // The trailing space separates the label from the sub-code appended after it:
                // 'Zone 2'.
                m_oOemLbZone = m_oIniFile.Read("LABELS", "LB_ZONE", "Zone ");

                m_oOemEventTracking = m_oIniFile.Read("LABELS", "LB_EVENT_TRACKING", "Tracking");
                m_oOemEventSignalLost = m_oIniFile.Read("LABELS", "LB_EVENT_SIGNAL_LOST", "Signal Lost");
                m_oOemEventCameraTampering = m_oIniFile.Read("LABELS", "LB_EVENT_CAMERA_TAMPERING", "Camera Tampering");
                m_oOemEventCommError = m_oIniFile.Read("LABELS", "LB_EVENT_COMM_ERROR", "Communication Error");
                m_oOemEventObjectPerson = m_oIniFile.Read("LABELS", "LB_EVENT_OBJECT_PERSON", "Object Detection: Person");
                m_oOemEventObjectCar = m_oIniFile.Read("LABELS", "LB_EVENT_OBJECT_VEHICLE", "Object Detection: Vehicle");
                m_oOemEventObjectOther = m_oIniFile.Read("LABELS", "LB_EVENT_OBJECT_OTHER", "Object Detection: Other");
                m_oOemEventMotion = m_oIniFile.Read("LABELS", "LB_EVENT_MOTION", "Motion Detection");
                m_oOemEventAlarmInput = m_oIniFile.Read("LABELS", "LB_EVENT_ALARM_INPUT", "Alarm Input");
                m_oOemEventDetectTemperature = m_oIniFile.Read("LABELS", "LB_EVENT_DETECT_TEMPERATURE", "High Temperature Detection");
                m_oOemEventDetectFaceUnmasked = m_oIniFile.Read("LABELS", "LB_EVENT_DETECT_FACE_UNMASKED", "Unmasked Face Detection");
                m_oOemEventDetectLuminosity = m_oIniFile.Read("LABELS", "LB_EVENT_DETECT_LUMINOSITY", "Luminosity Detection");
                m_oOemEventDetectZonePerson = m_oIniFile.Read("LABELS", "LB_EVENT_DETECTZONE_PERSON", "Detection Zone: Person");
                m_oOemEventDetectZoneCar = m_oIniFile.Read("LABELS", "LB_EVENT_DETECTZONE_VEHICLE", "Detection Zone: Vehicle");
                m_oOemEventDetectZoneOther = m_oIniFile.Read("LABELS", "LB_EVENT_DETECTZONE_OTHER", "Detection Zone: Other");
                m_oOemEventDetectZoneLuminosity = m_oIniFile.Read("LABELS", "LB_EVENT_DETECTZONE_LUMINOSITY", "Detection Zone: Luminosity");
                m_oOemEventTransZonePerson = m_oIniFile.Read("LABELS", "LB_EVENT_TRANSZONE_PERSON", "Transition Zone: Person");
                m_oOemEventTransZoneCar = m_oIniFile.Read("LABELS", "LB_EVENT_TRANSZONE_VEHICLE", "Transition Zone: Vehicle");
                m_oOemEventTransZoneOther = m_oIniFile.Read("LABELS", "LB_EVENT_TRANSZONE_OTHER", "Transition Zone: Other");
                m_oOemEventTransZoneLuminosity = m_oIniFile.Read("LABELS", "LB_EVENT_TRANSZONE_LUMINOSITY", "Transition Zone: Luminosity");

                // Login, logoff, config and audio alert labels end in ': ' because the parsers
                // append the bracket text right after them.
                m_oOemEventLogin = m_oIniFile.Read("LABELS", "LB_EVENT_LOGIN", "User Login: ");
                m_oOemEventLogoff = m_oIniFile.Read("LABELS", "LB_EVENT_LOGOFF", "User Logoff: ");

                m_oOemConfigModified = m_oIniFile.Read("LABELS", "LB_EVENT_CONFIG_MODIFIED", "Config Modified: ");
                m_oOemLicenseActivate = m_oIniFile.Read("LABELS", "LB_EVENT_LICENSE_ACTIVATE", "License Activation Successfull");
                m_oOemLicenseUpgrade = m_oIniFile.Read("LABELS", "LB_EVENT_LICENSE_UPGRADE", "License Upgrade Successfull");
                m_oOemLicenseRemove = m_oIniFile.Read("LABELS", "LB_EVENT_LICENSE_REMOVE", "License Remove Successfull");
                m_oOemCaptureError = m_oIniFile.Read("LABELS", "LB_EVENT_CAPTURE_ERROR", "Video Capture Source Error");
                m_oOemServerStarted = m_oIniFile.Read("LABELS", "LB_EVENT_SERVER_STARTED", "Tracking Server Started");
                m_oOemServerStopped = m_oIniFile.Read("LABELS", "LB_EVENT_SERVER_STOPPED", "Tracking Server Stopped");
                m_oOemSmtpError = m_oIniFile.Read("LABELS", "LB_EVENT_SMTP_ERROR", "Email Service Error");
                m_oOemSmtpRestarted = m_oIniFile.Read("LABELS", "LB_EVENT_SMTP_RESTARTED", "Email Service Restarted");
                m_oOemRecordError = m_oIniFile.Read("LABELS", "LB_EVENT_RECORD_ERROR", "Record Service Error");
                m_oOemRecordRestarted = m_oIniFile.Read("LABELS", "LB_EVENT_RECORD_RESTARTED", "Record Service Restarted");
                m_oOemCameraReset = m_oIniFile.Read("LABELS", "LB_EVENT_CAMERA_RESET", "Camera Auto Reset");
                m_oOemDriveMissing = m_oIniFile.Read("LABELS", "LB_EVENT_DRIVE_MISSING", "Recording Drive Missing");
                m_oOemAudioAlert = m_oIniFile.Read("LABELS", "LB_EVENT_AUDIO_ALERT", "Audio Alert: ");
                m_oOemAudioTalkback = m_oIniFile.Read("LABELS", "LB_EVENT_AUDIO_TALKBACK", "Audio Talkback");

                m_oOemRelay = m_oIniFile.Read("LABELS", "LB_RELAY", "Relay");
                m_oOemActivated = m_oIniFile.Read("LABELS", "LB_ACTIVATED", "Activated");
                m_oOemDesactivated = m_oIniFile.Read("LABELS", "LB_DESACTIVATED", "Desactivated");
                m_oOemPulsed = m_oIniFile.Read("LABELS", "LB_PULSED", "Pulsed");
            }
        }

        /// <summary>
        /// Builds a full date-time from the SetDate values and the line's clock time. It then
        /// shifts that by the bias converted from minutes to seconds (60 becomes 3600). Finally it
        /// asks DateTimeTools for the seconds elapsed since the midnight reference from
        /// LoadFileBegin.
        /// </summary>
        private long ConvertTimeAndBiasToSeconds2(ref SYSTEMTIME oMidnightUtcTime, ref string oTime, long nBias)
        {            
            SYSTEMTIME oSystemTime = new SYSTEMTIME();
            ConvertTimeStringToSystemTime(ref oTime, ref oSystemTime);

            long nSec = nBias * 60;
            DateTimeTools.AddSystemTime(ref oSystemTime, nSec);

           return DateTimeTools.GetElapsedSecondsSinceMidnight(ref oMidnightUtcTime, ref oSystemTime);  
        }

        /// <summary>
        /// Applies the same bias shift as the version 4 path. The seconds within the day then come
        /// from DateTimeTools, using the current time zone record instead of the stored midnight.
        /// </summary>
        private long ConvertTimeAndBiasToSeconds(ref string oTime, long nBias)
        {            
            SYSTEMTIME oSystemTime = new SYSTEMTIME();            
            ConvertTimeStringToSystemTime(ref oTime, ref oSystemTime);

            long nSec = nBias * 60;
            DateTimeTools.AddSystemTime(ref oSystemTime, nSec);
            return DateTimeTools.GetElapsedSecondsInDay(ref oSystemTime, ref m_oTimeZoneInfo);
        }

        /// <summary>
        /// Reads hours, minutes and seconds from positions 1-2, 4-5 and 7-8, whatever the
        /// separators are. Stamps them with the date from SetDate and zero milliseconds.
        /// </summary>
        private void ConvertTimeStringToSystemTime(ref string oTimeString, ref SYSTEMTIME oSystemTime)
        {
            long nHour = System.Convert.ToInt32(StringLeft(ref oTimeString, 2));
            long nMinutes = System.Convert.ToInt32(StringMid(ref oTimeString, 4, 2));
            long nSeconds = System.Convert.ToInt32(StringMid(ref oTimeString, 7, 2));
            DateTimeTools.InitSystemTime(ref oSystemTime, m_nYear, m_nMonth, m_nDay, nHour, nMinutes, nSeconds, 0);
        }


        /// <summary>
        /// Separators are not checked either; only positions 1-2, 4-5 and 7-8 are read.
        /// </summary>
        private long ConvertTimeStringToSeconds(ref string oTime) // eg. "12:15:42"
        {
            long nHour = System.Convert.ToInt32(StringLeft(ref oTime, 2));
            long nMinutes = System.Convert.ToInt32(StringMid(ref oTime, 4, 2));
            long nSeconds = System.Convert.ToInt32(StringMid(ref oTime, 7, 2));
            
            return (nHour * 60 * 60) + (nMinutes * 60) + nSeconds;
        }

        /// <summary>
        /// Returns the text between a leading '{' and the first '}'. Trace with '{12} text': the
        /// '}' is at position 4, nStart becomes 2, and Mid(input, 2, 2) gives '12'. Input that does
        /// not start with '{', has no '}', or is '{}' leaves the output empty and returns false.
        /// </summary>
        private bool FindCounterString(ref string sInput, ref string sOutput)
        {
            int nStart = 1;
            int nEnd = 0;
            int i;
            long nLen = sInput.Length;
            
            sOutput = "";
            bool bRet = false;

            if ((nLen < 1) || (StringLeft(ref sInput, 1) != "{"))
            {
                return false;
            }

            // The scan starts at position 2, right after the opening brace.
            for (i = 2; i <= nLen; i++)
            {
                if (StringMid(ref sInput, i, 1) == "}")
                {
                    nEnd = i;
                    break;
                }
            }
            // Moves nStart from the brace to the first character inside it, so nEnd - nStart is
            // the length of the contents.
            nStart++;

            if (nEnd > nStart)
            {
                sOutput = StringMid(ref sInput, nStart, nEnd - nStart);
                bRet = true;
            }
            return bRet;

        }

        /// <summary>
        /// Returns the text from the first '[' to the last ']' after it, brackets included. 'user
        /// [op] x' gives '[op]', and 'a [b] c [d]' gives '[b] c [d]' because nEnd keeps moving to
        /// later closing brackets. Without a '[' followed by a ']', the output is empty.
        /// </summary>
        private bool FindBracketString(ref string sInput, ref string sOutput)
        {
            long nLen = sInput.Length;            

            int nStart = -1, nEnd = -1;
            int i;
            for (i = 1; i <= nLen; i++)
            {
                if (nStart == -1)
                {
                    if (StringMid(ref sInput, i, 1) == "[")
                    {
                        nStart = i;
                    }
                }
                else
                {
                    if (StringMid(ref sInput, i, 1) == "]")
                    {
                        nEnd = i;
                    }
                }
            }

            bool bRet = false;

            // Both markers are needed. A ']' that appears only before the first '[' is never
            // recorded.
            if ((nStart != -1) && (nEnd != -1))
            {
                sOutput = StringMid(ref sInput, nStart, (nEnd - nStart) + 1);
                bRet = true;
            }
            else
            {
                sOutput = "";
            }
            return bRet;
        }

        /// <summary>
        /// Zero-based, so index 0 names camera 1 in tooltips. Indexes outside 0..MAX_CAM - 1 are
        /// ignored.
        /// </summary>
        public void SetServerCameraName(int nCamera, string oName)
        {
            if ((nCamera < 0) | (nCamera >= MAX_CAM))
            {
                return;
            }
            m_sCameraName[nCamera] = oName;
        }

        /// <summary>
        /// Words one alarm or event code the way the version 4 parser does, for NotificationEvents:
        /// code, sub-code and free text go through FormatStringVer004 as a camera 1 event line, and
        /// the event text is the last line of its tooltip. Example: code 7 gives the motion label.
        /// The parser needs some free text, so an empty text is passed as a space.
        /// </summary>
        internal string FormatEventText(long nEventNo, long nSubEventNo, string sText)
        {
            if (string.IsNullOrEmpty(sText))
            {
                sText = " ";
            }
            string sLine = "00:00:00 +0000 C01 EVENT  EVT" + nEventNo.ToString("D2") + " SUB" + nSubEventNo.ToString("D2") + " " + sText;
            string sDisplayLine = "";
            string sToolTip = "";
            long nLineTimeInSeconds = 0;
            long nCam = 0;
            FormatStringVer004(ref m_oMidnightUtcTime, ref sLine, ref sDisplayLine, ref sToolTip, ref nLineTimeInSeconds, ref nCam);
            return sToolTip.Substring(sToolTip.LastIndexOf('\n') + 1).Trim();
        }

        /// <summary>
        /// Sub-code 0 returns the description unchanged. Any positive sub-code puts the alarm input
        /// label in front and brackets around the description.
        /// </summary>
        private string FormatAlarmInput(long nSubEventNo, string oDesc)
        {
            string sLabel = oDesc;

            if (nSubEventNo > 0)
                sLabel = m_oOemEventAlarmInput + " [" + oDesc + "]";
            

            return sLabel;
        }


    }
}
