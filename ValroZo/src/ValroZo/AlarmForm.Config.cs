/*
 * The configuration work of AlarmForm: the alarm rules of the camera's current alarm pattern
 * (input rules, fixed event outputs, zone outputs) and the system outputs of the pattern between
 * m_pConfigTemp and the dialog, the alarm devices and zones the rules can name, the captions and
 * the pattern list editor. A zone output naming a zone the camera does not have is not kept.
 */
namespace ValroZo
{
    using System;
    using System.Collections.Generic;
    using BriveVan;

    public partial class AlarmForm
    {
        /// <summary>
        /// Zone types of the dialog's zone outputs: 0 detection, 1 transition.
        /// </summary>
        private static readonly int[] OUTPUT_ZONE_TYPES = { ZoneTypes.Detection, ZoneTypes.Transition };
        private const int PATTERN_KIND_ALARM = 2;

        /// <summary>
        /// The session's messages and the dialog's captions (Alarm.ini).
        /// </summary>
        private new unsafe void LoadOemSkin()
        {
            base.LoadOemSkin();
            this.alarmDlg1.LoadOemSkin(CStandInObjects.ReadString(base.m_pInstalledPath), CStandInObjects.ReadString(base.m_sLang), base.m_bHealthMode);
        }

        /// <summary>
        /// The configured alarm devices and their pins, each pin labelled with its name (or its
        /// number when it has none).
        /// </summary>
        private unsafe void SetDevices()
        {
            List<stAlarmDevice> oDevices = new List<stAlarmDevice>();
            List<AlarmPins> oInputs = new List<AlarmPins>();
            List<AlarmPins> oOutputs = new List<AlarmPins>();
            List<EventTriggers> oEvents = new List<EventTriggers>();
            List<Maxibus> oBuses = new List<Maxibus>();
            base.m_pConfigTemp->Object().ReadAlarmDevices(oDevices, oInputs, oOutputs, oEvents, oBuses);
            List<AlarmPins> oAllPins = new List<AlarmPins>(oInputs);
            oAllPins.AddRange(oOutputs);
            foreach (AlarmPins o in oAllPins)
            {
                for (int i = 0; i < o.nCount; i++)
                {
                    string sName = string.IsNullOrEmpty(o.sCustomName[i]) ? (i + 1).ToString() : o.sCustomName[i];
                    o.sShortLabel[i] = sName;
                    o.sMediumLabel[i] = sName;
                    o.sLongLabel[i] = sName;
                }
            }
            this.alarmDlg1.SetDevices(oDevices, oInputs, oOutputs, oEvents, oBuses);
        }

        /// <summary>
        /// Camera m_nCamNo's rules of pattern m_nPatternNo, and the pattern's system outputs, into
        /// the dialog; seconds of the shortest repeat become the dialog's list indexes.
        /// </summary>
        private unsafe void FillGUI()
        {
            CStandInAnalysisConfig oAnalysis = base.m_pConfigTemp->Object().m_oAnalysis;
            CStandInCameraAnalysis oCamera = oAnalysis.Camera(base.m_nCamNo);
            CStandInAlarmRules oRules = oCamera.Alarm(this.m_nPatternNo);
            this.SetDevices();
            this.alarmDlg1.SetAllCameraNames(base.m_sCameraNameArray);
            this.alarmDlg1.BeginFillGUI();
            this.alarmDlg1.SetAsFixedCamera(NativeMethods.SystemConnectionGetCameraType(base.m_pSystemConnection, base.m_nCamNo) != ECamType.C_MOBILE);
            this.alarmDlg1.ClearPatternList();
            oAnalysis.m_oAlarmPatterns.ForEach(s => this.alarmDlg1.AddPattern(s));
            this.alarmDlg1.SetPattern(this.m_nPatternNo);
            this.alarmDlg1.ClearPresetList();
            CStandInCamera oRecorderCamera = CStandInRecorder.Instance().Camera(base.m_nCamNo);
            if (oRecorderCamera != null)
            {
                oRecorderCamera.m_oPresetNames.ForEach(s => this.alarmDlg1.AddPreset(s));
            }
            CStandInAlarmOutput[] oSystem = oAnalysis.SystemOutputs(this.m_nPatternNo);
            for (int i = 0; i < CStandInAlarmRules.OUTPUT_ROWS; i++)
            {
                CStandInAlarmOutput o = oRules.m_oOutputs[i];
                this.alarmDlg1.SetAlarmOutputFixed(i, o.m_nInputCondition, o.m_nRelays, o.m_nActions, o.m_nMinPresence, this.MaxOccurrenceSecondsToIndex(o.m_nMaxOccurrence));
                o = oSystem[i];
                this.alarmDlg1.SetAlarmOutputSystem(i, o.m_nInputCondition, o.m_nRelays, o.m_nActions, o.m_nMinPresence, this.MaxOccurrenceSecondsToIndex(o.m_nMaxOccurrence));
            }
            this.alarmDlg1.ClearAllAlarmOutputVariable();
            for (int nType = 0; nType < OUTPUT_ZONE_TYPES.Length; nType++)
            {
                List<string> oPatterns = oAnalysis.m_oZonePatterns[OUTPUT_ZONE_TYPES[nType]];
                for (int nPattern = 0; nPattern < oPatterns.Count; nPattern++)
                {
                    this.alarmDlg1.AddZonePattern(nType, oPatterns[nPattern]);
                    foreach (CStandInZone z in oCamera.Zones(OUTPUT_ZONE_TYPES[nType], nPattern))
                    {
                        this.alarmDlg1.AddZone(nType, nPattern, z.m_sName);
                    }
                }
            }
            foreach (CStandInAlarmZoneOutput o in oRules.m_oZoneOutputs)
            {
                this.alarmDlg1.AddAlarmOutputVariable(o.m_nZoneType, o.m_nZonePatternNo, o.m_nZoneNo, o.m_nObjectType, o.m_nInputCondition, o.m_nRelays, o.m_nActions, o.m_nMinPresence, this.MaxOccurrenceSecondsToIndex(o.m_nMaxOccurrence));
            }
            this.alarmDlg1.ClearAlarmInputs();
            foreach (CStandInAlarmInput o in oRules.m_oInputs)
            {
                this.alarmDlg1.AddAlarmInput(o.m_sTrigger, o.m_bRecord, o.m_bEmail, o.m_bCms, o.m_bPush, o.m_nAction, o.m_nParameter);
            }
            this.alarmDlg1.EndFillGUI();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The dialog's rules into pattern m_nPatternNo of camera m_nCamNo and the pattern's system
        /// outputs. A zone output whose zone the camera lacks is dropped.
        /// </summary>
        private unsafe void RefreshFromGUI()
        {
            CStandInAnalysisConfig oAnalysis = base.m_pConfigTemp->Object().m_oAnalysis;
            CStandInCameraAnalysis oCamera = oAnalysis.Camera(base.m_nCamNo);
            CStandInAlarmRules oRules = oCamera.Alarm(this.m_nPatternNo);
            CStandInAlarmOutput[] oSystem = oAnalysis.SystemOutputs(this.m_nPatternNo);
            for (int i = 0; i < CStandInAlarmRules.OUTPUT_ROWS; i++)
            {
                foreach (bool bSystem in new[] { false, true })
                {
                    CStandInAlarmOutput o = bSystem ? oSystem[i] : oRules.m_oOutputs[i];
                    int nMaxOccurrence = 0;
                    if (bSystem)
                        this.alarmDlg1.GetAlarmOutputSystem(i, ref o.m_nInputCondition, ref o.m_nRelays, ref o.m_nActions, ref o.m_nMinPresence, ref nMaxOccurrence);
                    else
                        this.alarmDlg1.GetAlarmOutputFixed(i, ref o.m_nInputCondition, ref o.m_nRelays, ref o.m_nActions, ref o.m_nMinPresence, ref nMaxOccurrence);
                    o.m_nMaxOccurrence = this.MaxOccurrenceIndexToSeconds(nMaxOccurrence);
                }
            }
            oRules.m_oZoneOutputs.Clear();
            for (int i = 0; i < this.alarmDlg1.GetAlarmOutputVariableCount(); i++)
            {
                CStandInAlarmZoneOutput o = new CStandInAlarmZoneOutput();
                int nMaxOccurrence = 0;
                this.alarmDlg1.GetAlarmOutputVariable(i, ref o.m_nZoneType, ref o.m_nZonePatternNo, ref o.m_nZoneNo, ref o.m_nObjectType, ref o.m_nInputCondition, ref o.m_nRelays, ref o.m_nActions, ref o.m_nMinPresence, ref nMaxOccurrence);
                o.m_nMaxOccurrence = this.MaxOccurrenceIndexToSeconds(nMaxOccurrence);
                bool bZoneExists = o.m_nZoneType >= 0 && o.m_nZoneType < OUTPUT_ZONE_TYPES.Length && o.m_nZonePatternNo >= 0
                    && o.m_nZonePatternNo < oAnalysis.m_oZonePatterns[OUTPUT_ZONE_TYPES[o.m_nZoneType]].Count
                    && o.m_nZoneNo >= 0 && o.m_nZoneNo < oCamera.Zones(OUTPUT_ZONE_TYPES[o.m_nZoneType], o.m_nZonePatternNo).Count;
                if (bZoneExists)
                {
                    oRules.m_oZoneOutputs.Add(o);
                }
            }
            oRules.m_oInputs.Clear();
            for (int i = 0; i < this.alarmDlg1.GetAlarmInputCount(); i++)
            {
                CStandInAlarmInput o = new CStandInAlarmInput();
                this.alarmDlg1.GetAlarmInput(i, ref o.m_sTrigger, ref o.m_bRecord, ref o.m_bEmail, ref o.m_bCms, ref o.m_bPush, ref o.m_nAction, ref o.m_nParameter);
                oRules.m_oInputs.Add(o);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Edits the alarm pattern list; an accepted list is applied to every camera and to the
        /// system outputs, and the pattern shown stays the same one unless it was deleted.
        /// </summary>
        private unsafe void alarmDlg1_ButtonPattern(object sender, EventArgs e)
        {
            this.RefreshFromGUI();
            CStandInAnalysisConfig oAnalysis = base.m_pConfigTemp->Object().m_oAnalysis;
            List<string> oNames;
            int[] nOriginal;
            if (PatternForm.EditPatterns(this, base.m_pInstalledPath, oAnalysis.m_oAlarmPatterns, PATTERN_KIND_ALARM, ref this.m_pSubForm, out oNames, out nOriginal))
            {
                oAnalysis.RemapAlarmPatterns(oNames, nOriginal);
                this.m_nPatternNo = Math.Max(0, Array.IndexOf(nOriginal, this.m_nPatternNo + 1));
            }
            this.FillGUI();
        }
    }
}
