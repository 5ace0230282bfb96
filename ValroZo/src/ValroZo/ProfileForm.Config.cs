/*
 * The profile work of ProfileForm: the camera's analysis profiles (the profile patterns: tracking
 * modes, times and home preset) between m_pConfigTemp and the dialog, the profiles edited in the
 * pattern form, and the captions.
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
        /// Edits the camera's profiles in the pattern form; an accepted list replaces them, each
        /// profile kept with its values and an added one with the defaults.
        /// </summary>
        private unsafe void profileDlg1_ButtonPattern(object sender, EventArgs e)
        {
            RefreshFromGUI();
            CStandInCameraPlan oPlan = m_pConfigTemp->Object().Plan(m_nCamNo);
            List<string> oNames;
            int[] nOriginal;
            if (PatternForm.EditPatterns(this, m_pInstalledPath, oPlan.m_oProfiles.ConvertAll(o => o.m_sName), PATTERN_PROFILE, ref m_pSubForm, out oNames, out nOriginal))
            {
                List<CStandInProfile> oProfiles = new List<CStandInProfile>();
                for (int i = 0; i < oNames.Count; i++)
                {
                    oProfiles.Add((nOriginal[i] > 0) ? oPlan.m_oProfiles[nOriginal[i] - 1].Copy(oNames[i]) : new CStandInProfile { m_sName = oNames[i] });
                }
                oPlan.m_oProfiles = oProfiles;
            }
            FillGUI();
        }

        /// <summary>
        /// The session's messages and the dialog's captions (Profile.ini); this form's own labels
        /// and messages, like the wizard's, come from the string table and stay unset.
        /// </summary>
        private new unsafe void LoadOemSkin()
        {
            base.LoadOemSkin();
            profileDlg1.LoadOemSkin(CStandInObjects.ReadString(m_pInstalledPath), CStandInObjects.ReadString(m_sLang));
        }
    }
}
