/*
 * The pattern button of VideoAdjustForm: the video adjust pattern list edited in the pattern form;
 * an accepted list reorders, adds and removes the patterns' values on every camera of the
 * configuration copy.
 */
namespace ValroZo
{
    using System;
    using System.Collections.Generic;

    public partial class VideoAdjustForm
    {
        private const int PATTERN_KIND_VIDEO_ADJUST = 6;

        /// <summary>
        /// The pattern shown stays the same one unless it was deleted; an added pattern starts at
        /// the default values.
        /// </summary>
        private unsafe void videoAdjustDlg1_ButtonPattern(object sender, EventArgs e)
        {
            this.RefreshFromGUI();
            CStandInConfig oConfig = this.m_pConfigTemp->Object();
            List<string> oNames;
            int[] nOriginal;
            if (PatternForm.EditPatterns(this, this.m_pInstalledPath, oConfig.m_oVideoAdjustPatterns, PATTERN_KIND_VIDEO_ADJUST, ref this.m_pSubForm, out oNames, out nOriginal))
            {
                oConfig.m_oVideoAdjustPatterns = oNames;
                foreach (CStandInCameraConfig oCamera in oConfig.m_oCameras)
                {
                    oCamera.m_oVideoAdjust = CStandInAnalysisConfig.Remap(oCamera.m_oVideoAdjust, nOriginal, () => new int[] { 50, 50, 75 });
                }
                this.m_nPatternNo = Math.Max(0, Array.IndexOf(nOriginal, this.m_nPatternNo + 1));
            }
            this.FillGUI();
        }
    }
}
