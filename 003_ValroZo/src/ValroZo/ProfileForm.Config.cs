/*
 * The profile work of ProfileForm: the camera's analysis profiles (the profile patterns: tracking
 * modes, times and home preset) between m_pConfigTemp and the dialog, the profiles edited in the
 * pattern form (none of those the camera's schedule runs may go), and the captions.
 */
namespace ValroZo
{
    using System;
    using System.Collections.Generic;

    public partial class ProfileForm
    {
        /// <summary>
        /// Pattern kind of profiles in the pattern form.
        /// </summary>
        private const int PATTERN_PROFILE = 0;
        private const int PROFILE_SIZE = 364;

        /// <summary>
        /// The camera's profiles, the values of profile m_nPatternNo and the home preset list
        /// (the no-home line, then the camera's presets) into the dialog.
        /// </summary>
        private unsafe void FillGUI()
        {
            CStandInCameraPlan oPlan = m_pConfigTemp->Object().Plan(m_nCamNo);
            if (m_nPatternNo < 0 || m_nPatternNo >= oPlan.m_oProfiles.Count)
            {
                m_nPatternNo = 0;
            }
            profileDlg1.ClearPatternList();
            foreach (CStandInProfile oProfile in oPlan.m_oProfiles)
            {
                profileDlg1.AddPattern(oProfile.m_sName);
            }
            profileDlg1.SetPattern(m_nPatternNo);

            int[] nValues = oPlan.m_oProfiles[m_nPatternNo].m_nValues;
            profileDlg1.TrackingModeFixed = nValues[0];
            profileDlg1.TrackingModePtz = nValues[1];
            profileDlg1.ManualPtzTime = nValues[2];
            profileDlg1.ExternalPtzTime = nValues[3];
            profileDlg1.TourPresetTime = nValues[4];
            profileDlg1.ReturnHomeTime = nValues[5];
            profileDlg1.UnzoomTime = nValues[6];
            profileDlg1.TrackingLimit = nValues[7];

            profileDlg1.ClearHomePresetList();
            profileDlg1.AddHomePreset(m_sLabelNoHome);
            foreach (CStandInPreset oPreset in oPlan.m_oPresets)
            {
                profileDlg1.AddHomePreset(oPreset.m_sName);
            }
            profileDlg1.HomePreset = (nValues[8] <= oPlan.m_oPresets.Count) ? nValues[8] : 0;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The dialog's values into profile m_nPatternNo.
        /// </summary>
        private unsafe void RefreshFromGUI()
        {
            CStandInCameraPlan oPlan = m_pConfigTemp->Object().Plan(m_nCamNo);
            if (m_nPatternNo < 0 || m_nPatternNo >= oPlan.m_oProfiles.Count)
            {
                return;
            }
            int[] nValues = oPlan.m_oProfiles[m_nPatternNo].m_nValues;
            nValues[0] = profileDlg1.TrackingModeFixed;
            nValues[1] = profileDlg1.TrackingModePtz;
            nValues[2] = profileDlg1.ManualPtzTime;
            nValues[3] = profileDlg1.ExternalPtzTime;
            nValues[4] = profileDlg1.TourPresetTime;
            nValues[5] = profileDlg1.ReturnHomeTime;
            nValues[6] = profileDlg1.UnzoomTime;
            nValues[7] = profileDlg1.TrackingLimit;
            nValues[8] = Math.Max(0, profileDlg1.HomePreset);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Highest profile number the camera's week or special days run.
        /// </summary>
        private static int HighestProfileInUse(CStandInCameraPlan oPlan)
        {
            int nHighest = 0;
            foreach (int nProfile in oPlan.m_nSchedule)
            {
                nHighest = Math.Max(nHighest, nProfile);
            }
            foreach (KeyValuePair<DateTime, int> o in oPlan.m_oSpecialDays)
            {
                nHighest = Math.Max(nHighest, o.Value);
            }
            return nHighest;
        }

        /// <summary>
        /// Edits the camera's profiles in the pattern form; an accepted list replaces them.
        /// </summary>
        private unsafe void profileDlg1_ButtonPattern(object sender, EventArgs e)
        {
            RefreshFromGUI();
            CStandInCameraPlan oPlan = m_pConfigTemp->Object().Plan(m_nCamNo);
            CLinkedList* pList = Module1.aza((CLinkedList*)Module1.@new(40uL));
            stCfgFileProfile* pProfile = (stCfgFileProfile*)Module1.@new(PROFILE_SIZE);
            PatternForm oForm = new PatternForm();
            try
            {
                Module1.azd(pList, PROFILE_SIZE);
                foreach (CStandInProfile oProfile in oPlan.m_oProfiles)
                {
                    oProfile.ToRecord(pProfile);
                    NativeMethods.LinkedListAdd(pList, pProfile);
                }
                m_pSubForm = oForm;
                oForm.SetInstalledPath(m_pInstalledPath);
                oForm.SetOriginalConfig(pList, PATTERN_PROFILE, HighestProfileInUse(oPlan));
                oForm.ShowDialog(this);
                if (oForm.bSelectedAccept())
                {
                    CLinkedList* pModified = null;
                    oForm.GetModifiedConfig(&pModified);
                    oPlan.m_oProfiles.Clear();
                    for (int i = 0; i < Module1.azf(pModified); i++)
                    {
                        if (Module1.azh(pModified, i, pProfile))
                        {
                            oPlan.m_oProfiles.Add(CStandInProfile.FromRecord(pProfile));
                        }
                    }
                }
            }
            finally
            {
                m_pSubForm = null;
                oForm.Dispose();
                Module1.delete(pProfile, PROFILE_SIZE);
                CLinkedList.Destruct(pList);
                Module1.delete(pList, 40uL);
            }
            FillGUI();
        }

        /// <summary>
        /// The session's messages, the dialog's captions (Profile.ini) and this form's own
        /// labels and messages (Config.ini, section PROFILE).
        /// </summary>
        private new unsafe void LoadOemSkin()
        {
            base.LoadOemSkin();
            profileDlg1.LoadOemSkin(CStandInObjects.ReadString(m_pInstalledPath), CStandInObjects.ReadString(m_sLang));
            m_sLabelNoHome = m_oIniFile.Read("PROFILE", "LB_NO_HOME", "No home position");
            m_sMsgResetProfiles1 = m_oIniFile.Read("PROFILE", "MSG_RESET_PROFILES1", "Reset profiles");
            m_sMsgResetProfiles2 = m_oIniFile.Read("PROFILE", "MSG_RESET_PROFILES2", "All profiles of this camera are replaced by one default profile, and its schedule runs it. Continue?");
        }
    }
}
