/*
 * The remaining members of VideoAdjustForm: moving the brightness, contrast and saturation of the
 * camera's current pattern between the configuration copy and the dialog, the captions and the
 * release of the native copy and path buffer (the pattern button: VideoAdjustForm.Pattern.cs).
 */
namespace ValroZo
{
    using System;

    public partial class VideoAdjustForm
    {
        /// <summary>
        /// The pattern names, and the values of pattern m_nPatternNo of camera m_nCamNo.
        /// </summary>
        private unsafe void FillGUI()
        {
            CStandInConfig oConfig = this.m_pConfigTemp->Object();
            this.videoAdjustDlg1.ClearPatternList();
            foreach (string sPattern in oConfig.m_oVideoAdjustPatterns)
            {
                this.videoAdjustDlg1.AddPattern(sPattern);
            }
            this.videoAdjustDlg1.SetPattern(this.m_nPatternNo);
            int[] nValues = oConfig.Camera(this.m_nCamNo).VideoAdjust(this.m_nPatternNo);
            this.videoAdjustDlg1.Brightness = nValues[0];
            this.videoAdjustDlg1.Contrast = nValues[1];
            this.videoAdjustDlg1.Saturation = nValues[2];
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The dialog's values into pattern m_nPatternNo of camera m_nCamNo.
        /// </summary>
        private unsafe void RefreshFromGUI()
        {
            int[] nValues = this.m_pConfigTemp->Object().Camera(this.m_nCamNo).VideoAdjust(this.m_nPatternNo);
            nValues[0] = this.videoAdjustDlg1.Brightness;
            nValues[1] = this.videoAdjustDlg1.Contrast;
            nValues[2] = this.videoAdjustDlg1.Saturation;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The dialog's captions (VideoAdjust.ini of the English caption folder).
        /// </summary>
        private unsafe void LoadOemSkin()
        {
            this.videoAdjustDlg1.LoadOemSkin(CStandInObjects.ReadString(this.m_pInstalledPath), "English");
        }

        /// <summary>
        /// Frees the path buffer and the configuration copy; safe to run more than once.
        /// </summary>
        private unsafe void Cleanup()
        {
            Module1.cit(this.m_pInstalledPath);
            this.m_pInstalledPath = null;
            CConfigServerSystem.Destroy(this.m_pConfigTemp);
            this.m_pConfigTemp = null;
        }
    }
}
