/*
 * The tour work of TourForm: the camera's presets (m_pPresetList, their numbers in
 * m_pPresetNumberList), its tour patterns and the presets the current pattern visits
 * (m_pTourPresetList of 32-byte records) between m_pConfigTemp and the dialog, the tour patterns
 * edited in the pattern form, a preset added to the tour, moving the camera to a tour stop, the
 * test tour that the timer moves from stop to stop until it is stopped, the captions and freeing
 * the lists.
 */
namespace ValroZo
{
    using System;
    using System.Collections.Generic;
    using GarneNix;

    public partial class TourForm
    {
        /// <summary>
        /// Pattern kind of tours in the pattern form.
        /// </summary>
        private const int PATTERN_TOUR = 1;

        /// <summary>
        /// Set while the test tour runs; each timer tick moves the camera to the next stop.
        /// </summary>
        private bool m_bTourTest;
        private int m_nTourPos;

        /// <summary>
        /// The camera's presets, its tour patterns and the current pattern's stops into the lists
        /// and the dialog.
        /// </summary>
        private unsafe void FillGUI()
        {
            m_bTourTest = false;
            CStandInCameraPlan oPlan = m_pConfigTemp->Object().Plan(m_nCamNo);
            NativeMethods.LinkedListRemoveAll(m_pPresetList);
            NativeMethods.LinkedListRemoveAll(m_pPresetNumberList);
            tourDlg1.ClearPresetList();
            stCfgFilePreset oPreset;
            for (int i = 0; i < oPlan.m_oPresets.Count; i++)
            {
                oPreset = new stCfgFilePreset();
                oPlan.m_oPresets[i].ToRecord(&oPreset);
                NativeMethods.LinkedListAdd(m_pPresetList, &oPreset);
                NativeMethods.LinkedListAdd(m_pPresetNumberList, &i);
                tourDlg1.AddPreset(oPlan.m_oPresets[i].m_sName);
            }

            if (m_nPatternNo < 0 || m_nPatternNo >= oPlan.m_oTours.Count)
            {
                m_nPatternNo = 0;
            }
            tourDlg1.ClearPatternList();
            foreach (CStandInTour oTour in oPlan.m_oTours)
            {
                tourDlg1.AddPattern(oTour.m_sName);
            }
            tourDlg1.SetPattern(m_nPatternNo);

            NativeMethods.LinkedListRemoveAll(m_pTourPresetList);
            tourDlg1.ClearTourList();
            sbyte* pName = stackalloc sbyte[256];
            foreach (int nPresetNo in oPlan.m_oTours[m_nPatternNo].m_oPresets)
            {
                stCfgTourPreset oStop = new stCfgTourPreset { nPresetNo = nPresetNo };
                NativeMethods.LinkedListAdd(m_pTourPresetList, &oStop);
                tourDlg1.AddTourPreset(GetPresetName(nPresetNo, pName, 256) ? CStandInObjects.ReadString(pName) : (nPresetNo + 1).ToString());
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The stops of the tour list into the current pattern.
        /// </summary>
        private unsafe void RefreshFromGUI()
        {
            CStandInCameraPlan oPlan = m_pConfigTemp->Object().Plan(m_nCamNo);
            if (m_nPatternNo < 0 || m_nPatternNo >= oPlan.m_oTours.Count)
            {
                return;
            }
            CStandInTour oTour = oPlan.m_oTours[m_nPatternNo];
            oTour.m_oPresets.Clear();
            stCfgTourPreset oStop;
            for (int i = 0; i < NativeMethods.CLinkedList_GetSize(m_pTourPresetList); i++)
            {
                if (NativeMethods.CLinkedList_GetElementValueAt(m_pTourPresetList, i, &oStop))
                {
                    oTour.m_oPresets.Add(oStop.nPresetNo);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Moves the camera to the preset of a tour stop.
        /// </summary>
        private unsafe void GotoTourPreset(int nTourPos)
        {
            stCfgTourPreset oStop;
            stCfgFilePreset oPreset;
            if (NativeMethods.CLinkedList_GetElementValueAt(m_pTourPresetList, nTourPos, &oStop)
                && NativeMethods.CLinkedList_GetElementValueAt(m_pPresetList, oStop.nPresetNo, &oPreset))
            {
                NativeMethods.LiveViewerPtzAbsolute(m_pLiveViewer, oPreset.fPan, oPreset.fTilt, oPreset.fZoom, true, true, true);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Edits the camera's tour patterns in the pattern form; an accepted list replaces them,
        /// each pattern kept with its stops and an added one empty.
        /// </summary>
        private unsafe void tourDlg1_ButtonPattern(object sender, EventArgs e)
        {
            TourStopInternal();
            tourDlg1.SetTestTourButtonState(0);
            RefreshFromGUI();
            CStandInCameraPlan oPlan = m_pConfigTemp->Object().Plan(m_nCamNo);
            List<string> oNames;
            int[] nOriginal;
            if (PatternForm.EditPatterns(this, m_pInstalledPath, oPlan.m_oTours.ConvertAll(o => o.m_sName), PATTERN_TOUR, ref m_pSubForm, out oNames, out nOriginal))
            {
                List<CStandInTour> oTours = new List<CStandInTour>();
                for (int i = 0; i < oNames.Count; i++)
                {
                    oTours.Add((nOriginal[i] > 0) ? oPlan.m_oTours[nOriginal[i] - 1].Copy(oNames[i]) : new CStandInTour { m_sName = oNames[i] });
                }
                oPlan.m_oTours = oTours;
            }
            FillGUI();
        }

        /// <summary>
        /// The dialog gives the position of the preset in its preset list, which maps to the
        /// preset's number.
        /// </summary>
        private unsafe void tourDlg1_PresetAdded(object sender, StringEventArgs e)
        {
            int nPresetNo = 0;
            if (NativeMethods.CLinkedList_GetElementValueAt(m_pPresetNumberList, (int)e.nParam1, &nPresetNo))
            {
                stCfgTourPreset oStop = new stCfgTourPreset { nPresetNo = nPresetNo };
                NativeMethods.LinkedListAdd(m_pTourPresetList, &oStop);
            }
            GC.KeepAlive(this);
        }

        private void tourDlg1_PresetTest(object sender, SimpleEventArgs e)
        {
            GotoTourPreset((int)e.nParam1);
        }

        /// <summary>
        /// Starts the test tour at its first stop. Releasing the Test tour button (TourStop) ends
        /// it, as do a change of camera or pattern (FillGUI) and closing (Cleanup).
        /// </summary>
        private void tourDlg1_TourTest(object sender, EventArgs e)
        {
            m_nTourPos = 0;
            m_bTourTest = true;
            tourDlg1.TourStop -= tourDlg1_TourTestStop;
            tourDlg1.TourStop += tourDlg1_TourTestStop;
            GotoTourPreset(m_nTourPos);
        }

        private void tourDlg1_TourTestStop(object sender, EventArgs e)
        {
            m_bTourTest = false;
        }

        protected override void OnTimer()
        {
            if (m_bTourTest)
            {
                m_nTourPos = GetNextTourPos(m_nTourPos);
                GotoTourPreset(m_nTourPos);
            }
        }

        /// <summary>
        /// The session's messages and the dialog's captions (Tour.ini).
        /// </summary>
        private new unsafe void LoadOemSkin()
        {
            base.LoadOemSkin();
            tourDlg1.LoadOemSkin(CStandInObjects.ReadString(m_pInstalledPath), CStandInObjects.ReadString(m_sLang));
        }

        /// <summary>
        /// Frees the three lists; safe to run more than once.
        /// </summary>
        private new unsafe void Cleanup()
        {
            m_bTourTest = false;
            FreeList(ref m_pTourPresetList);
            FreeList(ref m_pPresetList);
            FreeList(ref m_pPresetNumberList);
        }

        private static unsafe void FreeList(ref CLinkedList* pList)
        {
            if (pList != null)
            {
                CLinkedList.Destruct(pList);
                NativeMethods.delete(pList, 40uL);
                pList = null;
            }
        }
    }
}
