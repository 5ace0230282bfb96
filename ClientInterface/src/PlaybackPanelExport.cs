/*
 * Holds an export request as a pair of UTC SYSTEMTIME fields and reports the user's choices to a
 * host through events and getter methods. Each date/time picker pair is merged into a local time
 * and converted to UTC with the stored time zone data; the Mark buttons instead copy the current
 * frame's UTC time straight into the range. The m_bInternalModif flag is raised around every
 * programmatic control change, so the change handlers neither re-read the pickers nor raise events
 * while code is updating controls. LoadOemSkin fills the combo boxes and the message captions, and
 * the Load handler sets the defaults and the first layout.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VstTools;
using VstDiagnosticLogConfigurator;
using VstNetworkConnector;
using VstCustomException;
using GalraRo;
using GarneNix;

namespace ClientInterface
{   
    /**
    * @brief Playback "Export" tab interface panel
    * 
    */
    public partial class PlaybackPanelExport : UserControl
    {
        #region Events

        /** @brief Event fired when user clicks on the "Export" button */
        public event EventHandler ButtonExportVideo;
        /** @brief Event handler for ButtonExportVideo event
        * 
        * @param e standard event argument
        * 
        * @warning derived class needs to call base handler
        */
        protected virtual void OnButtonExportVideo(EventArgs e)
        {
            // Every On... raiser follows this pattern: it invokes the event only when there is at
            // least one subscriber, because invoking a null delegate would throw.
            if (ButtonExportVideo != null)
                ButtonExportVideo(this, e);
        }

        /** @brief Event fired when user clicks on the "Export" button (for image export) */
        public event EventHandler ButtonExportImage;
        /** @brief Event handler for ButtonExportImage event
        * 
        * @param e standard event argument
        * 
        * @warning derived class needs to call base handler
        */
        protected virtual void OnButtonExportImage(EventArgs e)
        {
            if (ButtonExportImage != null)
                ButtonExportImage(this, e);
        }

        /** @brief Event fired when user moves exported image around */
        public event SimpleEventHandler ButtonImageMove;
        /** @brief Event handler for ButtonImageMove event
        * 
        * @param e standard event argument
        * 
        * @warning derived class needs to call base handler
        */
        protected virtual void OnButtonImageMove(GarneNix.SimpleEventArgs e)
        {
            // Passes on the argument received from the zoom buttons unchanged;
            // pictureZoomButtons1_ButtonImageMove is its only caller here.
            if (ButtonImageMove != null)
                ButtonImageMove(this, e);
        }

        /** @brief Event fired when user changes resolution combo box */
        public event SimpleEventHandler ComboResolutionChanged;
        /** @brief Event handler for ComboResolutionChanged event
        * 
        * @param e standard event argument
        * 
        * @warning derived class needs to call base handler
        */
        protected virtual void OnComboResolutionChanged(GarneNix.SimpleEventArgs e)
        {
            // The first value in the argument is the new cbResolution index, as built in
            // cbResolution_SelectedIndexChanged.
            if (ComboResolutionChanged != null)
                ComboResolutionChanged(this, e);
        }

        /** @brief Event fired when user changes from image export to video export */
        public event EventHandler ExportTypeChanged;
        /** @brief Event handler for ExportTypeChanged event
        * 
        * @param e standard event argument
        * 
        * @warning derived class needs to call base handler
        */
        protected virtual void OnExportTypeChanged(EventArgs e)
        {
            if (ExportTypeChanged != null)
                ExportTypeChanged(this, e);
        }

        /** @brief Event fired JPEG quality slider value is modified */
        public event SimpleEventHandler SliderQualityChanged;
        /** @brief Event handler for SliderQualityChanged event
        * 
        * @param e standard event argument
        * 
        * @warning derived class needs to call base handler
        */
        protected virtual void OnSliderQualityChanged(GarneNix.SimpleEventArgs e)
        {
            if (SliderQualityChanged != null)
                SliderQualityChanged(this, e);
        }

        #endregion

        #region Member Variables

        /** @brief INI files manipulation object */
        private CIniFileTools m_oIniFile = new CIniFileTools();
        /** @brief INI files manipulation object for globals */
        private CIniFileTools m_oIniFileGlobal = new CIniFileTools();

        /** @brief true: dialog boxes from this tab are in "embedded" mode and do not require a non-async popup */
        private Boolean m_bEmbeddedMode = true;
        /// <summary>
        /// Time zone used for every local/UTC conversion in this class; the constructor fills it
        /// from the operating system and SetTimeZoneInfo can replace it.
        /// </summary>
        TIME_ZONE_INFORMATION m_oTimeZoneInfo;
        /// <summary>
        /// Start and end of the export range in UTC. The pickers write whole seconds, while the
        /// Mark buttons can store milliseconds from the frame time.
        /// </summary>
        SYSTEMTIME m_oExportStartUtc;
        SYSTEMTIME m_oExportEndUtc;
        /// <summary>
        /// UTC time of the current frame, set by the host; the Mark buttons copy it into the range.
        /// </summary>
        SYSTEMTIME m_oUtcFrameTime;

        /// <summary>
        /// Captions for the two confirmation boxes in BtnExport_ButtonClick; they stay null until
        /// LoadOemSkin reads Playback.ini.
        /// </summary>
        String m_oOemInvalidSelection;
        String m_oOemInvalidSelection2;
        String m_oOemLargeSelection;
        String m_oOemLargeSelection2;

        /** @brief Internal control modif */
        private bool m_bInternalModif;

        /** @brief Control initialized and ready for setting */
        private bool m_bLoaded;

        /** @brief Support-only controls are shown */
        private bool m_bShowSupportControls;
        #endregion

        public PlaybackPanelExport()
        {
            InitializeComponent();

            // Placeholder range of 00:00 to 00:30 so the fields hold a valid, ordered range before
            // Load replaces them through SetDateToday.
            DateTimeTools.InitSystemTime(ref m_oExportStartUtc, 2008, 1, 1, 0, 0, 0, 0);
            DateTimeTools.InitSystemTime(ref m_oExportEndUtc, 2008, 1, 1, 0, 30, 0, 0);

            NativeMethods.GetTimeZoneInformation(out m_oTimeZoneInfo);
            // Gives the Mark buttons a defined value until the host calls SetUtcFrameTime.
            m_oUtcFrameTime = m_oExportStartUtc;
        }

        private void PlaybackPanelExport_Load(object sender, EventArgs e)
        {
            // Set first, because EnableControls returns early until this flag is true.
            m_bLoaded = true;            
            // Suppresses the radio CheckedChanged handlers, so setting the default export type
            // raises no ExportTypeChanged.
            m_bInternalModif = true;
            // Video panel and zoom group take turns being visible, so they are placed at the same
            // left edge.
            groupZoom.Left = panelVideo.Left;
            RadioBtnVideo.Checked = true;
            RadioBtnImage.Checked = false;
            panelVideo.Visible = true;
            groupZoom.Visible = false;
            m_bInternalModif = false;

            SetDateToday();

            // Same value as the designer default; SetQuality also writes the "85%" label.
            SetQuality(85);

            EnableControls();
        }

        /// <summary>
        /// Recomputes layout and enabled state from the export type, support mode and format. When
        /// the format panel is hidden, panelBottom moves up to the panel's Top to close the gap.
        /// </summary>
        private void EnableControls()
        {
            if (!m_bLoaded)
                return;

            // Non-short-circuit & on two bools gives the same result as &&.
            bool bShow = m_bShowSupportControls & RadioBtnVideo.Checked;

            panelFormat.Visible = bShow;

            if (bShow)
                panelBottom.Top = panelFormat.Bottom;
            else
                panelBottom.Top = panelFormat.Top;

            // When a REC file is chosen, resolution and quality controls are disabled, for example
            // video with support mode on and cbFormat index 1.
            bool bDisable = bUseRecFile();
            cbResolution.Enabled = !bDisable;
            labelResolution.Enabled = !bDisable;
            labelQuality.Enabled = !bDisable;
            SliderQuality.Enabled = !bDisable;
            labelQualityValue.Enabled = !bDisable;
        }

        private bool bUseRecFile()
        {
            // Index 1 is the second cbFormat entry, which LoadOemSkin fills with the REC caption.
            return (RadioBtnVideo.Checked && m_bShowSupportControls && cbFormat.SelectedIndex == 1);
        }

        /** @brief true: dialog boxes from this tab are in "embedded" mode and do not require a non-async popup */
        public Boolean EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        public void SetTimeZoneInfo(ref TIME_ZONE_INFORMATION pTimeZoneInfo)
        {
            m_oTimeZoneInfo = pTimeZoneInfo;
        }

        public void SetUtcFrameTime(ref SYSTEMTIME oUtcFrameTime)
        {
            m_oUtcFrameTime = oUtcFrameTime;
        }

        /// <summary>
        /// Default range is today 12:00 to 13:00 local time, one hour. The flag keeps the picker
        /// handlers from re-reading after each of the four assignments, when some pickers would
        /// still hold old values.
        /// </summary>
        public void SetDateToday()
        {
            m_bInternalModif = true;
            DateTime now = DateTime.Today;
            DateTime oDateTimeTemp = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0, 0);

            DTPickStartDate.Value = oDateTimeTemp;
            DTPickEndDate.Value = oDateTimeTemp;

            oDateTimeTemp = new DateTime(now.Year, now.Month, now.Day, 12, 0, 0, 0);
            DTPickStartTime.Value = oDateTimeTemp;
            oDateTimeTemp = new DateTime(now.Year, now.Month, now.Day, 13, 0, 0, 0);
            DTPickEndTime.Value = oDateTimeTemp;

            // Must run after all pickers are set, because the handlers skipped the re-read while
            // the flag was raised.
            ReadExportStartTimeFromControls();
            ReadExportEndTimeFromControls();

            m_bInternalModif = false;
        }

        /// <summary>
        /// No clamping is done here; the range check is left to the slider (designer Minimum is 1).
        /// The label is updated directly because the suppressed ValueChanged handler won't do it,
        /// and no SliderQualityChanged is raised.
        /// </summary>
        public void SetQuality(int nQuality)
        {
            m_bInternalModif = true;
            SliderQuality.Value = nQuality;
            DisplaySliderLabelFromControl();
            m_bInternalModif = false;
        }

        public int GetQuality()
        {
            return SliderQuality.Value;
        }

        void DisplaySliderLabelFromControl()
        {
            // For example a value of 85 is shown as "85%".
            labelQualityValue.Text = SliderQuality.Value.ToString() + "%";
        }
        
        void BtnExport_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // Image export skips all range checks.
            if (RadioBtnImage.Checked)
            {
                OnButtonExportImage(e);
                return;
            }

            long nExportDuration = 0;
            // Duration in seconds between the two UTC fields. A negative result means the end is
            // before the start; equal times give 0 and pass the check.
            DateTimeTools.SystemTimeDiffInSeconds(ref nExportDuration, ref m_oExportEndUtc, ref m_oExportStartUtc);

            if (nExportDuration < 0)
            {
                GalraRo.MsgBox.ShowModal(m_oOemInvalidSelection, m_oOemInvalidSelection2, GalraRo.MsgBoxIcon.Warning, m_bEmbeddedMode);
                return;
            }

            // 3 * 3600 = 10800 seconds. For example 12:00:00 to 15:00:00 gives 10800 and exports
            // at once, while 12:00:00 to 15:00:01 gives 10801 and reaches the branch below.
            if (nExportDuration > 3 * 3600)
            {
                // A REC-format export over the limit goes ahead without asking.
                if (bUseRecFile())
                {
                    OnButtonExportVideo(e);
                    return;
                }

                // Export is raised only when ShowModal returns true.
                if (GalraRo.MsgBox.ShowModal(m_oOemLargeSelection, m_oOemLargeSelection2, GalraRo.MsgBoxIcon.Question, m_bEmbeddedMode))
                    OnButtonExportVideo(e);
            }
            else
            {
                OnButtonExportVideo(e);
            }
        }

        void pictureZoomButtons1_ButtonImageMove(object sender, GarneNix.SimpleEventArgs e)
        {
            OnButtonImageMove(e);
        }

        /// <summary>
        /// Copies the UTC start out field by field, milliseconds included; GetExportEndUtcTime does
        /// the same for the end.
        /// </summary>
        public void GetExportStartUtcTime(ref int nYear, ref int nMonth, ref int nDay, ref int nHour, ref int nMinute, ref int nSecond, ref int nMilliseconds)
        {
            nYear = m_oExportStartUtc.Year;
            nMonth = m_oExportStartUtc.Month;
            nDay = m_oExportStartUtc.Day;
            nHour = m_oExportStartUtc.Hour;
            nMinute = m_oExportStartUtc.Minute;
            nSecond = m_oExportStartUtc.Second;
            nMilliseconds = m_oExportStartUtc.Milliseconds;
        }

        public void GetExportEndUtcTime(ref int nYear, ref int nMonth, ref int nDay, ref int nHour, ref int nMinute, ref int nSecond, ref int nMilliseconds)
        {
            nYear = m_oExportEndUtc.Year;
            nMonth = m_oExportEndUtc.Month;
            nDay = m_oExportEndUtc.Day;
            nHour = m_oExportEndUtc.Hour;
            nMinute = m_oExportEndUtc.Minute;
            nSecond = m_oExportEndUtc.Second;
            nMilliseconds = m_oExportEndUtc.Milliseconds;
        }

        /// <summary>
        /// Takes the date from the date picker and the hour, minute and second from the time
        /// picker. The six-argument DateTime constructor sets milliseconds to 0, so any
        /// milliseconds stored by Mark are lost on re-read. For example a date of 2 Feb with a time
        /// picker holding 1 Jan 14:30:15 gives 2 Feb 14:30:15 local, which is then converted to
        /// UTC.
        /// </summary>
        void ReadExportStartTimeFromControls()
        {
            SYSTEMTIME oExportStartTime = new SYSTEMTIME();

            DateTime oDatePart = DTPickStartDate.Value;
            DateTime oTimePart = DTPickStartTime.Value;

            // The date part of the time picker is ignored, so the fixed 2008-01-01 date written by
            // the Mark buttons has no effect.
            DateTime oPick = new DateTime(oDatePart.Year, oDatePart.Month, oDatePart.Day, oTimePart.Hour, oTimePart.Minute, oTimePart.Second);
            DateTimeTools.DateTimeToSystemTime(ref oPick, ref oExportStartTime);

            DateTimeTools.LocalTimeToUtcTime(ref oExportStartTime, ref m_oExportStartUtc, ref m_oTimeZoneInfo);
        }

        void ReadExportEndTimeFromControls()
        {
            SYSTEMTIME  oExportEndTime = new SYSTEMTIME();

            DateTime oDatePart = DTPickEndDate.Value;
            DateTime oTimePart = DTPickEndTime.Value;

            DateTime oPick = new DateTime(oDatePart.Year, oDatePart.Month, oDatePart.Day, oTimePart.Hour, oTimePart.Minute, oTimePart.Second);
            DateTimeTools.DateTimeToSystemTime(ref oPick, ref oExportEndTime);

            DateTimeTools.LocalTimeToUtcTime(ref oExportEndTime, ref m_oExportEndUtc, ref m_oTimeZoneInfo);
        }

        /// <summary>
        /// Both files are looked up under oPath + "\Captions\" + sLang + "\". Each block runs only
        /// when SetNewPathAndFileName returns true; otherwise the previous names, captions and
        /// combo contents stay.
        /// </summary>
        public void LoadOemSkin(String oPath, String sLang)
        {
            if (m_oIniFileGlobal.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Global.ini"))
            {
                m_oIniFileGlobal.ReadCalendarStrings();
                // Month indices 0 to 11 and weekday indices 0 to 6 go to both date pickers, so
                // start and end show the same names.
                for (int nMonth = 0; nMonth < 12; ++nMonth)
                {
                    DTPickStartDate.SetMonthName(nMonth, m_oIniFileGlobal.GetLongMonthName(nMonth));
                    DTPickEndDate.SetMonthName(nMonth, m_oIniFileGlobal.GetLongMonthName(nMonth));
                }

                for (int nDay = 0; nDay < 7; ++nDay)
                {
                    DTPickStartDate.SetShortDayName(nDay, m_oIniFileGlobal.GetShortWeekday(nDay));
                    DTPickEndDate.SetShortDayName(nDay, m_oIniFileGlobal.GetShortWeekday(nDay));
                }
                
            }

            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Playback.ini"))
            {
                // The designer gives captioned controls Tag keys such as LB_EXPORT_START_TIME, and
                // this.Controls is passed here with those keys.
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                m_oOemInvalidSelection = m_oIniFile.Read("MESSAGES", "MSG_INVALID_SELECTION", "Invalid Selection");
                m_oOemInvalidSelection2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_SELECTION2", "The start time must be before the end time");
                m_oOemLargeSelection = m_oIniFile.Read("MESSAGES", "MSG_LARGE_SELECTION", "Warning: Large Selection");
                m_oOemLargeSelection2 = m_oIniFile.Read("MESSAGES", "MSG_LARGE_SELECTION2", "You specified a time range of over 3 hours. The file will be truncated after 500 MB. Continue?");
                // Keeps the Clear/AddString/SelectedIndex calls from raising
                // ComboResolutionChanged or running EnableControls.
                m_bInternalModif = true;
                cbResolution.Clear();
                // GetResolution and SetResolution work on positions in this list, so changing the
                // order of these calls changes what the index sent to the host means.
                cbResolution.AddString(m_oIniFile.Read("LABELS", "LB_EXPORT_RESOLUTION_AS_REC", "Same As Recorded"));
                cbResolution.AddString(m_oIniFile.Read("LABELS", "LB_EXPORT_RESOLUTION_MINI", "Mini"));
                cbResolution.AddString(m_oIniFile.Read("LABELS", "LB_EXPORT_RESOLUTION_LOW", "Low"));
                cbResolution.AddString(m_oIniFile.Read("LABELS", "LB_EXPORT_RESOLUTION_MEDIUM", "Medium"));
                cbResolution.AddString(m_oIniFile.Read("LABELS", "LB_EXPORT_RESOLUTION_HIGH", "High"));
                cbResolution.AddString(m_oIniFile.Read("LABELS", "LB_EXPORT_RESOLUTION_HIDEF", "HD"));
                cbResolution.SelectedIndex = 0;

                cbFormat.Clear();
                cbFormat.AddString(m_oIniFile.Read("LABELS", "LB_EXPORT_FORMAT_WMV", "WMV Video File"));
                // Must stay second: bUseRecFile tests for SelectedIndex == 1.
                cbFormat.AddString(m_oIniFile.Read("LABELS", "LB_EXPORT_FORMAT_REC", "REC Video File"));
                cbFormat.SelectedIndex = 0;
                m_bInternalModif = false;
            }
        }

        /// <summary>
        /// Shows the current frame in the start pickers: the local date at midnight in the date
        /// picker, and the local time on a fixed date in the time picker. The flag stops the picker
        /// handlers from re-reading, which would drop milliseconds; the UTC frame time is copied
        /// instead.
        /// </summary>
        void BtnMarkStart_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            m_bInternalModif = true;            
            SYSTEMTIME localTimestamp = new SYSTEMTIME();

            DateTimeTools.UtcTimeToLocalTime(ref m_oUtcFrameTime, ref localTimestamp, ref m_oTimeZoneInfo);

            DateTime oDateTimeTemp = new DateTime(localTimestamp.Year, localTimestamp.Month, localTimestamp.Day, 0, 0, 0, 0);
            
            DTPickStartDate.Value = oDateTimeTemp;
            oDateTimeTemp = new DateTime(2008, 1, 1, localTimestamp.Hour, localTimestamp.Minute, localTimestamp.Second);
            DTPickStartTime.Value = oDateTimeTemp;

            // preserve milliseconds
            m_oExportStartUtc = m_oUtcFrameTime;

            m_bInternalModif = false;
        }

        /// <summary>
        /// Same steps as BtnMarkStart_ButtonClick, applied to the end pickers and m_oExportEndUtc.
        /// </summary>
        void BtnMarkEnd_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            m_bInternalModif = true;
            SYSTEMTIME localTimestamp = new SYSTEMTIME();

            DateTimeTools.UtcTimeToLocalTime(ref m_oUtcFrameTime, ref localTimestamp, ref m_oTimeZoneInfo);

            DateTime oDateTimeTemp = new DateTime(localTimestamp.Year, localTimestamp.Month, localTimestamp.Day, 0, 0, 0, 0);
            DTPickEndDate.Value = oDateTimeTemp;
            oDateTimeTemp = new DateTime(2008, 1, 1, localTimestamp.Hour, localTimestamp.Minute, localTimestamp.Second);
            DTPickEndTime.Value = oDateTimeTemp;

            // preserve milliseconds
            m_oExportEndUtc = m_oUtcFrameTime;

            m_bInternalModif = false;
        }

        public void SetResolution(int nResolution)
        {
            m_bInternalModif = true;
            // Clamps into the list: with six entries 9 becomes 5 and -3 becomes 0. With an empty
            // list, any value of 0 or more becomes GetCount() - 1 = -1. No ComboResolutionChanged
            // is raised.
            if (nResolution < 0)
                nResolution = 0;
            else if (nResolution >= cbResolution.GetCount())
                nResolution = cbResolution.GetCount() - 1;
            cbResolution.SelectedIndex = nResolution;
            m_bInternalModif = false;
        }

        public int GetResolution()
        {
            // Can be -1 (the designer default) before LoadOemSkin fills the list.
            return (cbResolution.SelectedIndex);
        }

        public int GetExportFormat()
        {
            // Reports the chosen format only while the format panel is shown, that is in support
            // mode with video export; otherwise 0, the first entry.
            if (panelFormat.Visible)
                return cbFormat.SelectedIndex;
            return 0;
        }

        public int GetExportType()
        {
            // Same coding as SetExportType: 1 for image, 0 for video.
            if (RadioBtnImage.Checked)
                return 1;

            return 0;
        }

        /// <summary>
        /// Unlike the radio handlers, raises no ExportTypeChanged and does not call EnableControls.
        /// </summary>
        public void SetExportType(int nType)
        {
            m_bInternalModif = true;            
            SetExportTypeInternal(nType);
            m_bInternalModif = false;
        }

        private void SetExportTypeInternal(int nType)
        {
            // Any value other than 1 selects video.
            Boolean bImage = nType == 1;
            RadioBtnImage.Checked = bImage;
            RadioBtnVideo.Checked = !bImage;
            panelVideo.Visible = !bImage;
            groupZoom.Visible = bImage;
        }

        void cbResolution_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            if (!m_bInternalModif)
            {
                // inform user of change
                GarneNix.SimpleEventArgs oEventArgs = new GarneNix.SimpleEventArgs(cbResolution.SelectedIndex, 0);
                OnComboResolutionChanged(oEventArgs);
            }
        }

        void cbFormat_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            if (!m_bInternalModif)
            {
                // A format change raises no event to the host; it only updates layout and enabled
                // state. The host reads the format through GetExportFormat.
                EnableControls();
            }
        }        

        void DTPickStartDate_ValueChanged(object sender, GarneNix.DateTimeEventArgs e)
        {
            if (!m_bInternalModif)
            { m_bInternalModif = true; ReadExportStartTimeFromControls(); m_bInternalModif = false; }
        }

        void DTPickStartTime_ValueChanged(object sender, GarneNix.DateTimeEventArgs e)
        {
            if (!m_bInternalModif)
            { m_bInternalModif = true; ReadExportStartTimeFromControls(); m_bInternalModif = false; }
        }

        void DTPickEndDate_ValueChanged(object sender, GarneNix.DateTimeEventArgs e)
        {
            if (!m_bInternalModif)
            { m_bInternalModif = true; ReadExportEndTimeFromControls(); m_bInternalModif = false; }
        }

        void DTPickEndTime_ValueChanged(object sender, GarneNix.DateTimeEventArgs e)
        {
            if (!m_bInternalModif)
            { m_bInternalModif = true; ReadExportEndTimeFromControls(); m_bInternalModif = false; }
        }

        /// <summary>
        /// Both this and SliderQuality_Scrolling refresh the label and raise SliderQualityChanged,
        /// so a host may receive the same value more than once.
        /// </summary>
        void SliderQuality_ValueChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            if (!m_bInternalModif)
            {
                DisplaySliderLabelFromControl();

                // inform user of change
                GarneNix.SimpleEventArgs oEventArgs = new GarneNix.SimpleEventArgs(SliderQuality.Value, 0);
                OnSliderQualityChanged(oEventArgs);
            }
        }

        void SliderQuality_Scrolling(object sender, GarneNix.SimpleEventArgs e)
        {
            if (!m_bInternalModif)
            {
                DisplaySliderLabelFromControl();

                // inform user of change
                GarneNix.SimpleEventArgs oEventArgs = new GarneNix.SimpleEventArgs(SliderQuality.Value, 0);
                OnSliderQualityChanged(oEventArgs);
            }
        }

        private void RadioBtnVideo_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bInternalModif)
            {
                // With the flag raised, if changing the other radio fires its CheckedChanged, that
                // handler returns early, so ExportTypeChanged is raised only once per user click.
                m_bInternalModif = true;
                SetExportTypeInternal(0);
                OnExportTypeChanged(e);
                m_bInternalModif = false;

                // Runs after the flag is cleared; it shows or hides the format panel for the new
                // type.
                EnableControls();
            }
        }

        private void RadioBtnImage_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bInternalModif)
            {
                m_bInternalModif = true;
                SetExportTypeInternal(1);
                OnExportTypeChanged(e);
                m_bInternalModif = false;

                EnableControls();
            }
        }

        /** @brief Toggle secret options on or off. */
        public void ToggleSecretSection()
        {
            // Before Load, EnableControls returns early, so the new value only takes effect when
            // Load calls EnableControls.
            m_bShowSupportControls = !m_bShowSupportControls;
            EnableControls();
        }
    }
}
