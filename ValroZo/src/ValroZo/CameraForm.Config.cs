/*
 * The remaining members of CameraForm: the dialog's camera selection when a camera is entered,
 * the box zoom (a rectangle drawn on the video) and the zoom out (a right click), and the
 * captions.
 */
namespace ValroZo
{
    using System;

    public partial class CameraForm
    {
        /// <summary>
        /// The form edits no settings; the dialog shows the camera being controlled.
        /// </summary>
        private void FillGUI()
        {
            this.cameraDlg1.SelectCamera(m_nCamNo);
        }

        /// <summary>
        /// Zooms into the rectangle drawn on the video (mouse command 5).
        /// </summary>
        private unsafe void cameraDlg1_WindowRectDrawn(object sender, GarneNix.PositionEventArgs e)
        {
            Module1.SendMousePtzCommand(m_pLiveViewer, 5, (int)e.nX1, (int)e.nY1, (int)e.nX2, (int)e.nY2, (int)e.nWidth, (int)e.nHeight);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Zooms out around the point clicked (mouse command 3 on a one-pixel box).
        /// </summary>
        private unsafe void cameraDlg1_WindowRightClick(object sender, GarneNix.PositionEventArgs e)
        {
            Module1.SendMousePtzCommand(m_pLiveViewer, 3, (int)e.nX1, (int)e.nY1, (int)e.nX1 + 1, (int)e.nY1 + 1, (int)e.nWidth, (int)e.nHeight);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The session's messages and the dialog's captions (Camera.ini).
        /// </summary>
        private new unsafe void LoadOemSkin()
        {
            base.LoadOemSkin();
            this.cameraDlg1.LoadOemSkin(CStandInObjects.ReadString(m_pInstalledPath), CStandInObjects.ReadString(m_sLang));
        }
    }
}
