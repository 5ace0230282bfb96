/*
 * The configuration work of ZoneForm: the zones of the camera's current zone type and pattern
 * between m_pConfigTemp and the dialog and zone editor (m_pZones), the all-types view, leaving a
 * camera, the captions, the frames of the live viewer and the video thread that paints them with
 * the zones, the pattern list editor, the motion levels, the mouse on the video (zone editing,
 * box zoom) and closing.
 */
namespace ValroZo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using BriveVan;
    using GarneNix;
    using VstServerFileDll;

    public unsafe partial class ZoneForm
    {
        /// <summary>
        /// Pattern kind (PatternForm) of each zone type; perspective and the all-types view have no
        /// patterns.
        /// </summary>
        private static readonly int[] PATTERN_KINDS = { 3, 4, 5, -1, 7, -1 };

        /// <summary>
        /// The session's messages and the dialog's captions (Zone.ini).
        /// </summary>
        private new void LoadOemSkin()
        {
            base.LoadOemSkin();
            zoneDlg1.LoadOemSkin(CStandInObjects.ReadString(m_pInstalledPath), CStandInObjects.ReadString(m_sLang), m_bHealthMode);
        }

        /// <summary>
        /// Camera m_nCamNo's settings, and its zones of type m_nZoneType and pattern m_nPatternNo,
        /// into the dialog and the zone editor; for the all-types view the pattern lists of every
        /// type, each at its first pattern.
        /// </summary>
        private void FillGUI()
        {
            CStandInAnalysisConfig oAnalysis = m_pConfigTemp->Object().m_oAnalysis;
            CStandInCameraAnalysis oCamera = oAnalysis.Camera(m_nCamNo);
            bool bPtz = m_pSystemConnection->GetCamTypeEx(m_nCamNo) == ECamType.C_MOBILE;
            zoneDlg1.SetAllCameraNames(m_sCameraNameArray);
            zoneDlg1.EnablePtzControls(bPtz, bPtz, bPtz);
            zoneDlg1.ClearPresetList();
            CStandInCamera oRecorderCamera = CStandInRecorder.Instance().Camera(m_nCamNo);
            if (oRecorderCamera != null)
            {
                foreach (string sPreset in oRecorderCamera.m_oPresetNames)
                {
                    zoneDlg1.AddPreset(sPreset);
                }
            }
            zoneDlg1.SetCheckMasksPredetection(oCamera.m_bMasksPredetection);
            zoneDlg1.SetPerspectiveZonesMode(oCamera.m_bPerspectiveManual);
            zoneDlg1.SetCheckDetectObstructions(oCamera.m_bDetectObstructions);
            zoneDlg1.SetBkgPriorityPerson(oCamera.m_nBkgPriority[0]);
            zoneDlg1.SetBkgPriorityVehicule(oCamera.m_nBkgPriority[1]);
            zoneDlg1.SetBkgPriorityOther(oCamera.m_nBkgPriority[2]);
            m_ePerspectiveZoneMode = oCamera.m_bPerspectiveManual ? DialogInterface.ZoneDlg.EPerspectiveMode.Render : DialogInterface.ZoneDlg.EPerspectiveMode.None;
            if (m_nZoneType == ZoneTypes.All)
            {
                for (int nType = 0; nType < ZoneTypes.All; nType++)
                {
                    if (PATTERN_KINDS[nType] >= 0)
                    {
                        zoneDlg1.ClearPatternList(nType);
                        oAnalysis.m_oZonePatterns[nType].ForEach(s => zoneDlg1.AddPattern(s, nType));
                        zoneDlg1.SetPattern(0, nType);
                    }
                }
                AllZonesLoadSelectedPatterns();
                return;
            }
            zoneDlg1.ClearPatternList();
            if (PATTERN_KINDS[m_nZoneType] >= 0)
            {
                oAnalysis.m_oZonePatterns[m_nZoneType].ForEach(s => zoneDlg1.AddPattern(s));
                zoneDlg1.SetPattern(m_nPatternNo);
            }
            zoneDlg1.ClearZoneList();
            List<CStandInZone> oZones = null;
            CStandInMotionGrid oMotion = null;
            if (m_nZoneType == ZoneTypes.Motion)
            {
                oMotion = oCamera.Motion(m_nPatternNo).Clone();
                zoneDlg1.SetMotionDetectionLevels(oMotion.m_nSensibility, oMotion.m_nMotionLevel);
            }
            else
            {
                oZones = oCamera.Zones(m_nZoneType, m_nPatternNo).Select(z => z.Clone()).ToList();
                foreach (CStandInZone z in oZones)
                {
                    zoneDlg1.AddZone(z.m_sName, z.m_nPriorityZone, z.m_nPriorityPerson, z.m_nPriorityVehicule, z.m_nPriorityOther, z.m_bCallPreset, z.m_nPresetNo, z.m_nDuring);
                }
            }
            if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
            {
                if (m_pZones == CZonesPtr.Empty)
                    m_pZones = CZonesPtr.Create();
                m_pZones.SetWindowSize(m_nWndWidth, m_nWndHeight);
                if (oMotion != null)
                    m_pZones.LoadMotion(oMotion);
                else
                    m_pZones.Load(m_nZoneType, oZones);
                SwitchEditingMode();
                ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The dialog's settings and the editor's zones of type m_nZoneType into pattern
        /// m_nPatternNo of camera m_nCamNo; the all-types view edits nothing.
        /// </summary>
        private void RefreshFromGUI()
        {
            if (m_pZones == CZonesPtr.Empty || m_nZoneType == ZoneTypes.All)
                return;
            CStandInCameraAnalysis oCamera = m_pConfigTemp->Object().m_oAnalysis.Camera(m_nCamNo);
            oCamera.m_bMasksPredetection = zoneDlg1.GetCheckMasksPredetection();
            oCamera.m_bPerspectiveManual = zoneDlg1.GetPerspectiveZonesMode();
            oCamera.m_bDetectObstructions = zoneDlg1.GetCheckDetectObstructions();
            // The background priorities are read from the detection panel only while it shows.
            if (m_nZoneType == ZoneTypes.Detection)
                oCamera.m_nBkgPriority = new[] { zoneDlg1.GetBkgPriorityPerson(), zoneDlg1.GetBkgPriorityVehicule(), zoneDlg1.GetBkgPriorityOther() };
            List<CStandInZone> oZones = null;
            CStandInMotionGrid oMotion = null;
            if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
            {
                if (m_nZoneType == ZoneTypes.Motion)
                    oMotion = m_pZones.Motion().Clone();
                else
                    oZones = m_pZones.Zones(m_nZoneType).Select(z => z.Clone()).ToList();
                ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
            }
            if (oMotion != null)
            {
                oCamera.Motion(m_nPatternNo);
                oCamera.m_oMotion[m_nPatternNo] = oMotion;
            }
            else if (oZones != null)
            {
                for (int i = 0; i < oZones.Count; i++)
                {
                    zoneDlg1.GetZoneName(i, ref oZones[i].m_sName);
                    oZones[i].m_nPriorityZone = zoneDlg1.GetPriorityZone(i);
                    oZones[i].m_nPriorityPerson = zoneDlg1.GetPriorityPerson(i);
                    oZones[i].m_nPriorityVehicule = zoneDlg1.GetPriorityVehicule(i);
                    oZones[i].m_nPriorityOther = zoneDlg1.GetPriorityOther(i);
                    oZones[i].m_bCallPreset = zoneDlg1.GetCallPreset(i);
                    oZones[i].m_nPresetNo = zoneDlg1.GetPresetNo(i);
                    oZones[i].m_nDuring = zoneDlg1.GetDuring(i);
                }
                oCamera.SetZones(m_nZoneType, m_nPatternNo, oZones);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The zones of every type under the pattern each type has selected in the all-types view
        /// into the editor, which shows them together.
        /// </summary>
        private void AllZonesLoadSelectedPatterns()
        {
            CStandInCameraAnalysis oCamera = m_pConfigTemp->Object().m_oAnalysis.Camera(m_nCamNo);
            if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
            {
                if (m_pZones == CZonesPtr.Empty)
                    m_pZones = CZonesPtr.Create();
                for (int nType = 0; nType < ZoneTypes.Motion; nType++)
                    m_pZones.Load(nType, oCamera.Zones(nType, Math.Max(0, zoneDlg1.GetPattern(nType))).Select(z => z.Clone()).ToList());
                m_pZones.LoadMotion(oCamera.Motion(Math.Max(0, zoneDlg1.GetPattern(ZoneTypes.Motion))).Clone());
                SwitchEditingMode();
                ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Stops the live viewer; with bKeepData the camera's edits are kept first.
        /// </summary>
        private void LeaveCamera(bool bKeepData)
        {
            m_pLiveViewer->Stop();
            if (bKeepData)
                RefreshFromGUI();
            DisplayWindowPaintAllBlack();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Keeps the live viewer's latest frame for the video thread, and notes a change of its
        /// aspect ratio for OnTimer.
        /// </summary>
        protected override void OnReceiveFrame(byte* pBuffer, int nBufSize, int nWidth, int nHeight, EErr eFrameErrorNo, VstObjectArray* pObjectArray, DorrezoCommon.EPixelFormat ePixelFormat)
        {
            if (eFrameErrorNo != EErr.OK || pBuffer == null || nHeight <= 0)
                return;
            if (WaitForSingleObject(m_hSemaphore, (UInt32)UInt32.MaxValue) == 0)
            {
                if (m_nCurrentFrameBufSize < nBufSize)
                {
                    Marshal.FreeCoTaskMem(m_pCurrentFrame);
                    m_pCurrentFrame = Marshal.AllocCoTaskMem(nBufSize);
                    m_nCurrentFrameBufSize = nBufSize;
                }
                Buffer.MemoryCopy(pBuffer, m_pCurrentFrame.ToPointer(), m_nCurrentFrameBufSize, nBufSize);
                m_nCurrentWidth = nWidth;
                m_nCurrentHeight = nHeight;
                ReleaseSemaphore(m_hSemaphore, 1, IntPtr.Zero);
            }
            float fAspectRatio = nWidth / (float)nHeight;
            if (Math.Abs(fAspectRatio - m_fAspectRatio) > 0.01f)
            {
                m_fAspectRatio = fAspectRatio;
                m_bAspectRatioChanged = true;
            }
        }

        /// <summary>
        /// Five times a second, unless painting is paused, paints the latest frame with the zones
        /// into the main video window; runs until m_bThreadStop.
        /// </summary>
        private void VideoThread(object oForm)
        {
            ZoneForm oThis = (ZoneForm)oForm;
            while (!oThis.m_bThreadStop)
            {
                // The frame lock is taken before the zones lock, as nothing takes them the other
                // way round.
                if (WaitForSingleObject(oThis.m_hSemaphore, (UInt32)UInt32.MaxValue) == 0)
                {
                    if (WaitForSingleObject(oThis.m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
                    {
                        if (!oThis.m_bPausePainting && !(oThis.m_pZones == CZonesPtr.Empty))
                        {
                            oThis.m_pZones.SetWindowSize(oThis.m_nWndWidth, oThis.m_nWndHeight);
                            oThis.m_pVideoDisplaySystem.Paint((byte*)oThis.m_pCurrentFrame, oThis.m_nCurrentWidth, oThis.m_nCurrentHeight, oThis.m_pZones.Draw);
                        }
                        ReleaseSemaphore(oThis.m_hSemaphore2, 1, IntPtr.Zero);
                    }
                    ReleaseSemaphore(oThis.m_hSemaphore, 1, IntPtr.Zero);
                }
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Stops the video thread and frees the zones and the frame; safe to run more than once.
        /// </summary>
        private new void Cleanup()
        {
            if (m_pVideoThread != null)
            {
                m_bThreadStop = true;
                m_pVideoThread.Join();
                m_pVideoThread = null;
            }
            CZonesPtr.Destroy(ref m_pZones);
            Marshal.FreeCoTaskMem(m_pCurrentFrame);
            m_pCurrentFrame = IntPtr.Zero;
            m_nCurrentFrameBufSize = 0;
        }

        /// <summary>
        /// The first close is put off to a later pass of the message loop; the second stops
        /// updating, the viewer and the video thread and frees what the form holds.
        /// </summary>
        private void ZoneForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ShowWaitCursor();
            if (!m_bClosing)
            {
                m_bClosing = true;
                e.Cancel = true;
                BeginInvoke(new MethodInvoker(Close));
                return;
            }
            StopUpdating();
            LeaveCamera(false);
            Cleanup();
            DisplayWindowRemoveAll();
        }

        /// <summary>
        /// Edits the pattern list of the current zone type; an accepted list is applied to every
        /// camera, and the pattern shown stays the same one unless it was deleted.
        /// </summary>
        private void zoneDlg1_ButtonPattern(object sender, EventArgs e)
        {
            int nKind = PATTERN_KINDS[m_nZoneType];
            if (nKind < 0)
                return;
            RefreshFromGUI();
            CStandInAnalysisConfig oAnalysis = m_pConfigTemp->Object().m_oAnalysis;
            List<string> oNames;
            int[] nOriginal;
            if (PatternForm.EditPatterns(this, m_pInstalledPath, oAnalysis.m_oZonePatterns[m_nZoneType], nKind, ref m_pSubForm, out oNames, out nOriginal))
            {
                oAnalysis.RemapZonePatterns(m_nZoneType, oNames, nOriginal);
                m_nPatternNo = Math.Max(0, Array.IndexOf(nOriginal, m_nPatternNo + 1));
            }
            FillGUI();
        }

        /// <summary>
        /// The motion grid shown takes the new sensitivity (nParam1) and level (nParam2).
        /// </summary>
        private void zoneDlg1_MotionLevelsChanged(object sender, SimpleEventArgs e)
        {
            if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
            {
                if (!(m_pZones == CZonesPtr.Empty))
                {
                    m_pZones.Motion().m_nSensibility = (int)e.nParam1;
                    m_pZones.Motion().m_nMotionLevel = (int)e.nParam2;
                }
                ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// A rectangle drawn on the video zooms the camera into it.
        /// </summary>
        private void zoneDlg1_SelectionRectDone(object sender, PositionEventArgs e)
        {
            Module1.SendMousePtzCommand(m_pLiveViewer, 5, (int)e.nX1, (int)e.nY1, (int)e.nX2, (int)e.nY2, (int)e.nWidth, (int)e.nHeight);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// A press on the video while editing goes to the zone editor.
        /// </summary>
        private void zoneDlg1_VideoWndMouseDown(object sender, PositionEventArgs e)
        {
            if (m_nEditingMode != 0)
            {
                if (WaitForSingleObject(m_hSemaphore2, (UInt32)UInt32.MaxValue) == 0)
                {
                    if (!(m_pZones == CZonesPtr.Empty))
                        m_pZones.OnMouseDown((int)(e.nX1 + 0.5), (int)(e.nY1 + 0.5));
                    ReleaseSemaphore(m_hSemaphore2, 1, IntPtr.Zero);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A right click on the video zooms the camera out around the point.
        /// </summary>
        private void zoneDlg1_VideoWndRightClick(object sender, PositionEventArgs e)
        {
            Module1.SendMousePtzCommand(m_pLiveViewer, 3, (int)e.nX1, (int)e.nY1, (int)e.nX1 + 1, (int)e.nY1 + 1, (int)e.nWidth, (int)e.nHeight);
            GC.KeepAlive(this);
        }
    }
}
