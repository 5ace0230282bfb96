/*
 * The preset work of PresetForm: the camera's presets from m_pConfigTemp into the form's list of
 * 288-byte records and the dialog, a new preset and Set taking the camera's current position, Test
 * moving the camera to a preset's position, the box zoom (a rectangle drawn on the video) and zoom
 * out (a right click), the captions and freeing the list.
 */
namespace ValroZo
{
    using System;
    using GarneNix;

    public partial class PresetForm
    {
        /// <summary>
        /// The camera's presets into the list and the dialog, row for row.
        /// </summary>
        private unsafe void FillGUI()
        {
            NativeMethods.LinkedListRemoveAll(m_pPresetList);
            presetDlg1.ClearPresetList();
            stCfgFilePreset oPreset;
            foreach (CStandInPreset o in m_pConfigTemp->Object().Plan(m_nCamNo).m_oPresets)
            {
                oPreset = new stCfgFilePreset();
                o.ToRecord(&oPreset);
                NativeMethods.LinkedListAdd(m_pPresetList, &oPreset);
                presetDlg1.AddPreset(o.m_sName);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The position the camera last reported.
        /// </summary>
        private unsafe void SetCurrentPosition(stCfgFilePreset* pPreset)
        {
            pPreset->fPan = m_nCurrentPanPos;
            pPreset->fTilt = m_nCurrentTiltPos;
            pPreset->fZoom = m_nCurrentZoomPos;
        }

        /// <summary>
        /// A new preset at the camera's current position, in the row the dialog gives it.
        /// </summary>
        private unsafe void presetDlg1_PresetAdded(object sender, StringEventArgs e)
        {
            stCfgFilePreset oPreset = new stCfgFilePreset();
            Module1.bde(oPreset.strName, 256u, e.oString);
            SetCurrentPosition(&oPreset);
            NativeMethods.LinkedListAdd(m_pPresetList, &oPreset);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The selected preset takes the camera's current position.
        /// </summary>
        private unsafe void presetDlg1_PresetSet(object sender, SimpleEventArgs e)
        {
            stCfgFilePreset oPreset;
            if (Module1.GetLinkedListItem(m_pPresetList, (int)e.nParam1, &oPreset))
            {
                SetCurrentPosition(&oPreset);
                Module1.SetLinkedListItem(m_pPresetList, (int)e.nParam1, &oPreset);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Moves the camera to the selected preset's position.
        /// </summary>
        private unsafe void presetDlg1_PresetTest(object sender, SimpleEventArgs e)
        {
            stCfgFilePreset oPreset;
            if (Module1.GetLinkedListItem(m_pPresetList, (int)e.nParam1, &oPreset))
            {
                Module1.SetPtzAbsolutePosition(m_pLiveViewer, oPreset.fPan, oPreset.fTilt, oPreset.fZoom, true, true, true);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Zooms into the rectangle drawn on the video (mouse command 5).
        /// </summary>
        private unsafe void presetDlg1_WindowRectDrawn(object sender, PositionEventArgs e)
        {
            Module1.SendMousePtzCommand(m_pLiveViewer, 5, (int)e.nX1, (int)e.nY1, (int)e.nX2, (int)e.nY2, (int)e.nWidth, (int)e.nHeight);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Zooms out around the point clicked (mouse command 3 on a one-pixel box).
        /// </summary>
        private unsafe void presetDlg1_WindowRightClick(object sender, PositionEventArgs e)
        {
            Module1.SendMousePtzCommand(m_pLiveViewer, 3, (int)e.nX1, (int)e.nY1, (int)e.nX1 + 1, (int)e.nY1 + 1, (int)e.nWidth, (int)e.nHeight);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The session's messages and the dialog's captions (Preset.ini).
        /// </summary>
        private new unsafe void LoadOemSkin()
        {
            base.LoadOemSkin();
            presetDlg1.LoadOemSkin(CStandInObjects.ReadString(m_pInstalledPath), CStandInObjects.ReadString(m_sLang));
        }

        /// <summary>
        /// Frees the preset list; safe to run more than once.
        /// </summary>
        private new unsafe void Cleanup()
        {
            if (m_pPresetList != null)
            {
                CLinkedList.Destruct(m_pPresetList);
                Module1.delete(m_pPresetList, 40uL);
                m_pPresetList = null;
            }
        }
    }
}
