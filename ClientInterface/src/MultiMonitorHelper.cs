/*
 * Maps camera numbers to video tiles spread over a main screen (slot 0) and up to eight secondary
 * monitor forms (slots 1 to 8), and forwards per-camera calls to the form that shows the tile. A
 * camera number indexes m_nDisplayOrder to get a display position. Positions fill the monitors in
 * slot order: the first m_pMonitor[0].nCameraCount positions belong to slot 0, the next run to
 * slot 1, and so on. Form view changes, left/right steps, split changes and preset fore cameras
 * all end in SelectCamera, which updates focus, the main dialog's split buttons and
 * m_nCurrentCamNo, and may raise MultiMonitorViewChanged. SetMain must run before any selection,
 * because SelectCamera uses the main dialog.
 */
using System;
using System.Windows.Forms;


namespace ClientInterface
{
    class MultiMonitorHelper
    {
        /// <summary>
        /// Slot 0 is the main screen and slots 1 to 8 are secondary forms; each slot holds at most
        /// MAX_CAM tiles, so there are 576 display positions in all.
        /// </summary>
        private const int MAX_MONITOR = 9;
        private const int MAX_CAM = 64;

        public delegate void ViewChangedEventHandler(object sender,  GarneNix.ViewChangedEventArgs e);

        /// <summary>
        /// Raised by SelectCamera when asked, so user-driven selections, split changes, form view
        /// changes and left/right steps reach subscribers with the monitor, its view mode and the
        /// camera number.
        /// </summary>
        public event ViewChangedEventHandler MultiMonitorViewChanged;

        protected virtual void OnMultiMonitorViewChanged(GarneNix.ViewChangedEventArgs e)
        {
            if (MultiMonitorViewChanged != null) {
                MultiMonitorViewChanged(this, e);
            }
        }


        /// <summary>
        /// Owner of the split buttons; SelectCamera and SetViewMode for slot 0 dereference it, so
        /// SetMain has to be called first.
        /// </summary>
        private MainDlg2        m_pMainDlg;
        private int             m_nSecondaryMonitorCount = 0;
        /// <summary>
        /// Camera number, not position, of the last selected camera; left/right stepping and
        /// PerformSplitChanged start from it.
        /// </summary>
        private int             m_nCurrentCamNo = 0;
        /// <summary>
        /// Number of cameras actually placed, after SetCameraCount clamps it to the capacity of the
        /// enabled slots; positions 0 to this minus one are in use.
        /// </summary>
        private long            m_nCameraCount = 1;
        /// <summary>
        /// Indexed by camera number and holds that camera's display position. It must stay
        /// one-to-one, because the reverse lookup takes the first match.
        /// </summary>
        private int[]           m_nDisplayOrder = new int[MAX_MONITOR * MAX_CAM];
        /// <summary>
        /// Per-slot enable flag, tile count and form. The tile counts must follow the slot order of
        /// the positions, because mapping a position to a monitor subtracts them in sequence.
        /// </summary>
        private stMonitor[]     m_pMonitor = new stMonitor[MAX_MONITOR];


        public MultiMonitorHelper()
        {
            // Only slot 0 starts enabled, so SetCameraCount places every camera on the main
            // screen. Slots 1 to 8 get a default form here, so calls on forms 1 to 8 find a form
            // even before SetSecondary replaces it.
            for (int i = 0; i < MAX_MONITOR; i++) {
                m_pMonitor[i].bEnabled = false;
                m_pMonitor[i].nDisplayMonitorNo = i;
                m_pMonitor[i].nCameraCount = 0;
                m_pMonitor[i].pSecondaryMonitorForm = null;

                if (i > 0) {
                    m_pMonitor[i].pSecondaryMonitorForm  = new SecondaryMonitorForm();
                }
            }
            m_pMonitor[0].bEnabled = true;

            // Identity order: camera n shows at position n.
            for (int i = 0; i < m_nDisplayOrder.Length; i++) {
                m_nDisplayOrder[i] = i;
            }
        }

        public void SetMain(MainDlg2 pMainDlg)
        {
            m_pMainDlg = pMainDlg;
        }

        /// <summary>
        /// Sub-monitor numbers 0 to 7 map to slots 1 to 8; any other number is ignored. The given
        /// form replaces the default one, and its MonitorViewChanged is routed to
        /// PerformViewChanged. Each call adds another subscription, so registering the same form
        /// twice makes it handle every event twice.
        /// </summary>
        public void SetSecondary(int nSubMonitorNo, SecondaryMonitorForm pSecondaryForm)
        {
            if (nSubMonitorNo < 0 || nSubMonitorNo >= MAX_MONITOR - 1)
                return;

            int nMonitorIdx = nSubMonitorNo + 1;

            if (!m_pMonitor[nMonitorIdx].bEnabled) {
                m_pMonitor[nMonitorIdx].bEnabled = true;
                m_nSecondaryMonitorCount++;
            }
            m_pMonitor[nMonitorIdx].pSecondaryMonitorForm = pSecondaryForm;
            m_pMonitor[nMonitorIdx].pSecondaryMonitorForm.MonitorViewChanged += MonitorViewChangedEvent;
        }

        /// <summary>
        /// Reports the stored counts, which are the values after SetCameraCount's redistribution,
        /// not the requested ones.
        /// </summary>
        public void GetCameraCount(ref int nTotalCount,
            ref int nMonitor1, ref int nMonitor2, ref int nMonitor3,
            ref int nMonitor4, ref int nMonitor5, ref int nMonitor6,
            ref int nMonitor7, ref int nMonitor8, ref int nMonitor9)
        {
            nTotalCount = ((int)m_nCameraCount);
            nMonitor1 = (int)m_pMonitor[0].nCameraCount;
            nMonitor2 = (int)m_pMonitor[1].nCameraCount;
            nMonitor3 = (int)m_pMonitor[2].nCameraCount;
            nMonitor4 = (int)m_pMonitor[3].nCameraCount;
            nMonitor5 = (int)m_pMonitor[4].nCameraCount;
            nMonitor6 = (int)m_pMonitor[5].nCameraCount;
            nMonitor7 = (int)m_pMonitor[6].nCameraCount;
            nMonitor8 = (int)m_pMonitor[7].nCameraCount;
            nMonitor9 = (int)m_pMonitor[8].nCameraCount;
        }

        /// <summary>
        /// Requested per-monitor counts are targets, not hard limits. Each camera goes to the first
        /// enabled slot still below its target. Once all targets are met, the extra cameras go to
        /// the first enabled slot with fewer than MAX_CAM tiles. Disabled slots always end with
        /// zero.
        /// </summary>
        public void SetCameraCount(int nTotalCount,
            int nMonitor1, int nMonitor2, int nMonitor3, int nMonitor4,
            int nMonitor5, int nMonitor6, int nMonitor7, int nMonitor8,
            int nMonitor9)
        {
            long[]  monitorCamCount = new long[MAX_MONITOR] { 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            long[]  setCameraCounts = new long[MAX_MONITOR] { nMonitor1, nMonitor2, nMonitor3, nMonitor4, nMonitor5, nMonitor6, nMonitor7, nMonitor8, nMonitor9 };

            int totalMonitorCams = 0;
            for (int i = 0; i < MAX_MONITOR; i++) {
                if (m_pMonitor[i].bEnabled) {
                    totalMonitorCams += MAX_CAM;
                }
            }

            // Clamp to what the enabled slots can hold, 64 each; with only slot 0 enabled, a
            // request for 100 becomes 64.
            if (nTotalCount > totalMonitorCams) {
                nTotalCount = totalMonitorCams;
            }

            // Example with slots 0 and 1 enabled and targets 10 and 5: a total of 20 gives 10 then
            // 5, and the last 5 overflow to slot 0, ending at 15 and 5. A total of 12 gives 10 and
            // 2, so the later slots are the ones cut short.
            for (long i = 0; i < nTotalCount; i++) {
                bool bAdded = false;
                for (long j = 0; j < MAX_MONITOR; j++) {
                    if (m_pMonitor[j].bEnabled && monitorCamCount[j] < setCameraCounts[j]) {
                        monitorCamCount[j]++;
                        bAdded = true;
                        break;
                    }
                }

                if (!bAdded) {
                    for (long j = 0; j < MAX_MONITOR; j++) {
                        if (m_pMonitor[j].bEnabled && monitorCamCount[j] < MAX_CAM) {
                            monitorCamCount[j]++;
                            break;
                        }
                    }
                }
            }

            // Counts are stored before the forms are told, and every secondary form is refreshed,
            // including forms whose count is now zero.
            for (int j = 0; j < MAX_MONITOR; j++) {
                m_pMonitor[j].nCameraCount = monitorCamCount[j];
            }
            m_nCameraCount = nTotalCount;

            for (int j = 1; j < MAX_MONITOR; j++) {
                m_pMonitor[j].pSecondaryMonitorForm.SetCameraCount((int)m_pMonitor[j].nCameraCount);
            }
        }
        
        /// <summary>
        /// Each argument is a tile index within its monitor. Secondary forms are set directly. Slot
        /// 0's index is turned into a camera number and selected without raising the event, which
        /// also moves focus and the split buttons to whichever monitor that camera lands on.
        /// </summary>
        public void  SetMonitorForeCams(int nMonitor1, int nMonitor2, int nMonitor3, int nMonitor4, int nMonitor5, int nMonitor6, int nMonitor7, int nMonitor8, int nMonitor9)
        {
            m_pMonitor[1].pSecondaryMonitorForm.SelectCamera(nMonitor2);
            m_pMonitor[2].pSecondaryMonitorForm.SelectCamera(nMonitor3);
            m_pMonitor[3].pSecondaryMonitorForm.SelectCamera(nMonitor4);
            m_pMonitor[4].pSecondaryMonitorForm.SelectCamera(nMonitor5);
            m_pMonitor[5].pSecondaryMonitorForm.SelectCamera(nMonitor6);
            m_pMonitor[6].pSecondaryMonitorForm.SelectCamera(nMonitor7);
            m_pMonitor[7].pSecondaryMonitorForm.SelectCamera(nMonitor8);
            m_pMonitor[8].pSecondaryMonitorForm.SelectCamera(nMonitor9);

            int nCamNo = GetCamNoFromMonitorAndIdx(0, nMonitor1);
            SelectCamera(nCamNo, false);
        }

        /// <summary>
        /// nMonitor1 is left as the caller passed it; only slots 1 to 8 are read from their forms.
        /// </summary>
        public void  GetMonitorForeCams(ref int nMonitor1, ref int nMonitor2, ref int nMonitor3, ref int nMonitor4, ref int nMonitor5, ref int nMonitor6, ref int nMonitor7, ref int nMonitor8, ref int nMonitor9)
        {
            nMonitor2 = m_pMonitor[1].pSecondaryMonitorForm.GetSelectedCamera();
            nMonitor3 = m_pMonitor[2].pSecondaryMonitorForm.GetSelectedCamera();
            nMonitor4 = m_pMonitor[3].pSecondaryMonitorForm.GetSelectedCamera();
            nMonitor5 = m_pMonitor[4].pSecondaryMonitorForm.GetSelectedCamera();
            nMonitor6 = m_pMonitor[5].pSecondaryMonitorForm.GetSelectedCamera();
            nMonitor7 = m_pMonitor[6].pSecondaryMonitorForm.GetSelectedCamera();
            nMonitor8 = m_pMonitor[7].pSecondaryMonitorForm.GetSelectedCamera();
            nMonitor9 = m_pMonitor[8].pSecondaryMonitorForm.GetSelectedCamera();
        }
        
        /// <summary>
        /// Forwards the modes of slots 1 to 8 to their forms; slot 0's mode lives in the main
        /// dialog's split buttons.
        /// </summary>
        public void  SetViewMode(int nMonitor1, int nMonitor2, int nMonitor3, int nMonitor4, int nMonitor5, int nMonitor6, int nMonitor7, int nMonitor8, int nMonitor9)
        {
            m_pMonitor[1].pSecondaryMonitorForm.SetViewMode(nMonitor2);
            m_pMonitor[2].pSecondaryMonitorForm.SetViewMode(nMonitor3);
            m_pMonitor[3].pSecondaryMonitorForm.SetViewMode(nMonitor4);
            m_pMonitor[4].pSecondaryMonitorForm.SetViewMode(nMonitor5);
            m_pMonitor[5].pSecondaryMonitorForm.SetViewMode(nMonitor6);
            m_pMonitor[6].pSecondaryMonitorForm.SetViewMode(nMonitor7);
            m_pMonitor[7].pSecondaryMonitorForm.SetViewMode(nMonitor8);
            m_pMonitor[8].pSecondaryMonitorForm.SetViewMode(nMonitor9);
        }

        /// <summary>
        /// As in GetMonitorForeCams, nMonitor1 is not written.
        /// </summary>
        public void GetViewMode(ref int nMonitor1, ref int nMonitor2, ref int nMonitor3, ref int nMonitor4, ref int nMonitor5, ref int nMonitor6, ref int nMonitor7, ref int nMonitor8, ref int nMonitor9)
        {
            nMonitor2 = m_pMonitor[1].pSecondaryMonitorForm.GetViewMode();
            nMonitor3 = m_pMonitor[2].pSecondaryMonitorForm.GetViewMode();
            nMonitor4 = m_pMonitor[3].pSecondaryMonitorForm.GetViewMode();
            nMonitor5 = m_pMonitor[4].pSecondaryMonitorForm.GetViewMode();
            nMonitor6 = m_pMonitor[5].pSecondaryMonitorForm.GetViewMode();
            nMonitor7 = m_pMonitor[6].pSecondaryMonitorForm.GetViewMode();
            nMonitor8 = m_pMonitor[7].pSecondaryMonitorForm.GetViewMode();
            nMonitor9 = m_pMonitor[8].pSecondaryMonitorForm.GetViewMode();
        }

        /// <summary>
        /// Rebuilds the map from scratch: first identity, then the caller's entries for camera
        /// numbers 0 to arr.Length-1, capped at 576. For example, {1, 0} swaps cameras 0 and 1 and
        /// leaves the rest in place. The entries must be distinct positions, because
        /// GetCamNoFromCamPos returns the first camera that holds a position.
        /// </summary>
        public void SetDisplayOrder(int[] arr)
        {
            int nMaxCamNo = m_nDisplayOrder.Length;
            for (int i = 0; i < nMaxCamNo; i++) {
                m_nDisplayOrder[i] = i;
            }

            int nTotalCamCount = arr.Length;
            if (nTotalCamCount > nMaxCamNo) {
                nTotalCamCount = nMaxCamNo;
            }
            
            for (int i = 0; i < nTotalCamCount; i++) {
                m_nDisplayOrder[i] = arr[i];
            }
        }

        /// <summary>
        /// Returns the live array, not a copy, so a caller that changes it changes the mapping this
        /// class uses.
        /// </summary>
        public int[] GetDisplayOrder()
        {
            return m_nDisplayOrder;
        }

        /// <summary>
        /// Resolves the camera's monitor and tile index, then asks that form for the tile's window
        /// handle. Returns IntPtr.Zero when the camera's position lies on the main screen, which has
        /// no form here, or beyond all assigned tiles.
        /// </summary>
        public IntPtr  GetSmallVideoWnd(int nCamNo)
        {
            int nMonitorNo = 0;
            int nCamIdx = 0;
            if (GetMonitorNoAndCamIdx(nCamNo, ref nMonitorNo, ref nCamIdx) == false) {
                return IntPtr.Zero;
            }

            if (nMonitorNo != 0 && nMonitorNo < MAX_MONITOR) {
                return m_pMonitor[nMonitorNo].pSecondaryMonitorForm.GetSmallVideoWnd(nCamIdx);
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Same lookup, but the form returns a handle without taking the tile index, so every
        /// camera on that monitor yields the same window.
        /// </summary>
        public IntPtr GetDuplicateVideoWnd(int nCamNo)
        {
            int nMonitorNo = 0;
            int nCamIdx = 0;
            if (GetMonitorNoAndCamIdx(nCamNo, ref nMonitorNo, ref nCamIdx) == false) {
                return IntPtr.Zero;
            }

            if (nMonitorNo != 0 && nMonitorNo < MAX_MONITOR) {
                return m_pMonitor[nMonitorNo].pSecondaryMonitorForm.GetDuplicateVideoWnd();
            }
            return IntPtr.Zero;
        }

        

        public int  GetSecondaryMonitorCount()
        {
            return m_nSecondaryMonitorCount;
        }

        public int  GetCurrentCamera()
        {
            return m_nCurrentCamNo;
        }

        /// <summary>
        /// Returns the camera number of a monitor's fore tile, or -1 if the monitor has no tiles.
        /// The counts of the preceding slots give the monitor's first position, and a secondary
        /// form adds its selected index. Example: counts 16 and 9 with form 1 selecting index 3
        /// give position 19, and the result is the camera whose order entry is 19. Slot 0 always
        /// resolves to position 0.
        /// </summary>
        public int  GetForeCamera(int nMonitorNo)
        {
            long nPrecamera = 0;
            for (long i = 0; i < nMonitorNo; i++) {
                nPrecamera += m_pMonitor[i].nCameraCount;
            }

            int nCamPos = 0;
            if (nMonitorNo <= 0) {
                if (m_pMonitor[0].nCameraCount <= 0) {
                    return -1;
                }
            }
            else if (nMonitorNo < MAX_MONITOR) {
                nCamPos = (int)nPrecamera + m_pMonitor[nMonitorNo].pSecondaryMonitorForm.GetSelectedCamera();
                if (m_pMonitor[nMonitorNo].nCameraCount <= 0) {
                    return -1;
                }
            }

            return GetCamNoFromCamPos(nCamPos);
        }

        /// <summary>
        /// Slot 0 and out-of-range slots report mode 0, so selecting a camera on the main screen
        /// sets the split buttons to mode 0.
        /// </summary>
        private int  GetViewMode(int nMonitorNo)
        {
            int nMode = 0;

            if (nMonitorNo > 0 && nMonitorNo < MAX_MONITOR) {
                nMode = m_pMonitor[nMonitorNo].pSecondaryMonitorForm.GetViewMode();
            }

            return nMode;
        }

        /// <summary>
        /// Slot 0 and anything below it go to the main dialog's split buttons; slots 1 to 8 go to
        /// their forms.
        /// </summary>
        private void SetViewMode(int nMonitorNo, int nMode)
        {
            if (nMonitorNo <= 0) {
                m_pMainDlg.splitButtons.SetSplitMode(nMode);
                return;
            }

            if (nMonitorNo < MAX_MONITOR) {
                m_pMonitor[nMonitorNo].pSecondaryMonitorForm.SetViewMode(nMode);
            }
        }

        /// <summary>
        /// Picks a skin code for a tile from its monitor's view mode and from whether the tile is
        /// that monitor's fore tile. Slot 0 is treated as focus mode with fore index 0. Focus mode:
        /// the fore tile gets 3 if it is the current camera, else 2; other tiles get 0. Full mode:
        /// every tile gets 2. Grid mode: the fore tile gets 4 if current, else 5; other tiles get
        /// 1. Unknown cameras and other modes give 0.
        /// </summary>
        public int GetCameraDisplayMode(int nCamNo)
        {
            const int nFocusMode = 0;
            const int nFullMode = 1;
            const int nGridMode = 2;

            int  nForePosition = 0;
            int  nMode = 0;
            int  nMonitorNo = 0;
            int  nCamIdx = 0;

            if (GetMonitorNoAndCamIdx(nCamNo, ref nMonitorNo, ref nCamIdx) == false) {
                return 0;
            }

            if (nMonitorNo != 0 && nMonitorNo < MAX_MONITOR) {
                nMode = m_pMonitor[nMonitorNo].pSecondaryMonitorForm.GetViewMode();
                nForePosition = m_pMonitor[nMonitorNo].pSecondaryMonitorForm.GetSelectedCamera();
            }

            // Compares indexes within the monitor, so on the main screen only the tile at index 0
            // counts as fore.
            bool bAllForeCam = (nForePosition == nCamIdx);

            if (nMode == nFocusMode && bAllForeCam) {
                if (m_nCurrentCamNo == nCamNo)
                    return 3;                   //  DARK_EDGE_SKIN
                else
                    return 2;                   //  EXPANDABLE_SKIN
            } else if (nMode == nFullMode) {    //  full mode
                return 2;                       //  EXPANDABLE_SKIN
            } else if (nMode == nGridMode) {    //  Grid mode
                if (bAllForeCam) {
                    if (m_nCurrentCamNo == nCamNo)
                        return 4;               //  DARK_SELECTED_SKIN
                    else
                        return 5;
                }
                else {
                    return 1;                   //  SMALL_SKIN
                }
            }

            return 0;
        }

        public int  SelectCamera(int nCamNo, bool bRaiseEvent)
        {
            int nMonitorNo = 0;
            int nCamIdx = 0;
            if (GetMonitorNoAndCamIdx(nCamNo, ref nMonitorNo, ref nCamIdx) == false) {
                // An unresolved camera number falls back to camera 0 with slot 0 as the monitor,
                // because the lookup leaves nMonitorNo untouched when it fails.
                nCamNo = 0;             //  invalid cam no.
            }

            // Only the form that owns the camera is flagged as focused; selecting on the main
            // screen clears focus on every secondary form.
            for (int i = 1; i < MAX_MONITOR; i++) {
                m_pMonitor[i].pSecondaryMonitorForm.SetFocusMonitor(i == nMonitorNo);
            }

            if (nMonitorNo != 0 && nMonitorNo < MAX_MONITOR) {
                m_pMonitor[nMonitorNo].pSecondaryMonitorForm.SelectCamera(nCamIdx);
            }

            // The split buttons always show the owning monitor's mode, which is 0 for the main
            // screen.
            int nViewMode = GetViewMode(nMonitorNo);
            m_pMainDlg.splitButtons.SetSplitMode(nViewMode);

            m_nCurrentCamNo = nCamNo;

            if (bRaiseEvent == true) {
                // The first two arguments are passed as zero; subscribers get the monitor, its
                // mode and the camera number.
                GarneNix.ViewChangedEventArgs ea = new GarneNix.ViewChangedEventArgs(0, 0, nMonitorNo, nViewMode, nCamNo);
                OnMultiMonitorViewChanged(ea);
            }

            // Returns the monitor slot, which is 0 both for the main screen and for an unresolved
            // camera.
            return nMonitorNo;
        }

        /// <summary>
        /// Like the other per-camera calls below, maps the camera number to a monitor and tile
        /// index and forwards; a camera past all assigned tiles is ignored.
        /// </summary>
        public void SetCameraName(int nCamNo, String oName)
        {
            int nMonitorNo = 0;
            int nCamIdx = 0;
            if (GetMonitorNoAndCamIdx(nCamNo, ref nMonitorNo, ref nCamIdx) == false) {
                return;
            }

            if (nMonitorNo != 0 && nMonitorNo < MAX_MONITOR) {
                m_pMonitor[nMonitorNo].pSecondaryMonitorForm.SetCameraName(nCamIdx, oName);
            }
        }

        public String  GetCameraName(int nCamNo)
        {
            int nMonitorNo = 0;
            int nCamIdx = 0;
            if (GetMonitorNoAndCamIdx(nCamNo, ref nMonitorNo, ref nCamIdx) == false) {
                // Empty when the camera maps to no tile.
                return "";
            }

            if (nMonitorNo != 0 && nMonitorNo < MAX_MONITOR) {
                return m_pMonitor[nMonitorNo].pSecondaryMonitorForm.GetCameraName(nCamIdx);
            }

            return "";
        }

        /// <summary>
        /// Turns the flag into edit mode 2 or 0 for the selection rectangle on that camera's tile.
        /// </summary>
        public void  EnableDrawingRect(int nCamNo, bool bEnable)
        {
            const int EDIT_MODE_NONE = 0;
            const int EDIT_MODE_EDIT = 2;

            int nMode = EDIT_MODE_NONE;
            if (bEnable)
                nMode = EDIT_MODE_EDIT;

            int  nMonitorNo = 0;
            int  nCamIdx = 0;
            if (GetMonitorNoAndCamIdx(nCamNo, ref nMonitorNo, ref nCamIdx) == false) {
                return;
            }

            if (nMonitorNo != 0 && nMonitorNo < MAX_MONITOR) {
                m_pMonitor[nMonitorNo].pSecondaryMonitorForm.EnableSelectionRect(nCamIdx, nMode);
            }
        }

        /// <summary>
        /// Same mapping for mouse PTZ: mode 2 when enabled, 0 otherwise, applied only to that
        /// camera's tile.
        /// </summary>
        public void  EnableMousePtz(int nCamNo, bool bEnable)
        {
            const int PTZ_MODE_NONE = 0;
            const int PTZ_MODE_ENABLE = 2;

            int nMode = PTZ_MODE_NONE;
            if (bEnable)
                nMode = PTZ_MODE_ENABLE;

            int  nMonitorNo = 0;
            int  nCamIdx = 0;
            if (GetMonitorNoAndCamIdx(nCamNo, ref nMonitorNo, ref nCamIdx) == false) {
                return;
            }

            if (nMonitorNo != 0 && nMonitorNo < MAX_MONITOR) {
                m_pMonitor[nMonitorNo].pSecondaryMonitorForm.EnableMousePtz(nCamIdx, nMode);
            }
        }

        public void  SetCameraType(int nCamNo, int nType)
        {
            int nMonitorNo = 0;
            int nCamIdx = 0;
            if (GetMonitorNoAndCamIdx(nCamNo, ref nMonitorNo, ref nCamIdx) == false) {
                return;
            }

            if (nMonitorNo != 0 && nMonitorNo < MAX_MONITOR) {
                m_pMonitor[nMonitorNo].pSecondaryMonitorForm.SetCameraType(nCamIdx, nType);
            }
        }

        /// <summary>
        /// Forwards to the tile the camera occupies at the moment of the call; nothing is stored
        /// here.
        /// </summary>
        public void  ShowActionIcon(int nCamNo, bool bShow)
        {
            int nMonitorNo = 0;
            int nCamIdx = 0;
            if (GetMonitorNoAndCamIdx(nCamNo, ref nMonitorNo, ref nCamIdx) == false) {
                return;
            }

            if (nMonitorNo != 0 && nMonitorNo < MAX_MONITOR) {
                m_pMonitor[nMonitorNo].pSecondaryMonitorForm.ShowActionIcon(nCamIdx, bShow);
            }
        }

        public void  ShowWarningIcon(int nCamNo, bool bShow)
        {
            int  nMonitorNo = 0;
            int  nCamIdx = 0;
            if (GetMonitorNoAndCamIdx(nCamNo, ref nMonitorNo, ref nCamIdx) == false) {
                return;
            }

            if (nMonitorNo != 0 && nMonitorNo < MAX_MONITOR) {
                m_pMonitor[nMonitorNo].pSecondaryMonitorForm.ShowWarningIcon(nCamIdx, bShow);
            }
        }

        public void  SetIconToolTip(int nCamNo, String sToolTip)
        {
            int  nMonitorNo = 0;
            int  nCamIdx = 0;
            if (GetMonitorNoAndCamIdx(nCamNo, ref nMonitorNo, ref nCamIdx) == false) {
                return;
            }

            if (nMonitorNo != 0 && nMonitorNo < MAX_MONITOR) {
                m_pMonitor[nMonitorNo].pSecondaryMonitorForm.SetIconToolTip(nCamIdx, sToolTip);
            }
        }

        /// <summary>
        /// Applies a new split mode to the monitor of the current camera, then re-selects that
        /// camera so focus, split buttons and the event reflect the change. Returns the monitor
        /// slot, or 0 with nothing changed when the current camera maps to no tile.
        /// </summary>
        public int PerformSplitChanged(int nViewMode)
        {
            const int DISPLAY_MODE_FOCUS = 0;

            int  nMonitorNo = 0;
            int  nCamIdx = 0;
            if (GetMonitorNoAndCamIdx(m_nCurrentCamNo, ref nMonitorNo, ref nCamIdx) == false) {
                return DISPLAY_MODE_FOCUS;
            }

            if (nMonitorNo != 0 && nMonitorNo < MAX_MONITOR) {
                m_pMonitor[nMonitorNo].pSecondaryMonitorForm.SetViewMode(nViewMode);
            }

            SelectCamera(m_nCurrentCamNo, true);
            return nMonitorNo;
        }

        /// <summary>
        /// Handles a view change on one monitor. It sets that monitor's mode, turns the tile index
        /// into a camera number through the preceding slots' counts and the order map, and selects
        /// that camera with the event raised.
        /// </summary>
        public void PerformViewChanged(int nMonitorNo, int nCamIdx, int nViewMode)
        {
            SetViewMode(nMonitorNo, nViewMode);

            int nCamNo = GetCamNoFromMonitorAndIdx(nMonitorNo, nCamIdx);
            SelectCamera(nCamNo, true);
        }

        /// <summary>
        /// Attached in SetSecondary, so a form's own view change is re-raised to this class's
        /// subscribers through PerformViewChanged.
        /// </summary>
        private void    MonitorViewChangedEvent(object sender,  GarneNix.ViewChangedEventArgs e)
        {
            PerformViewChanged((int)e.MonitorNo, (int)e.ForeCamera, (int)e.ViewMode);
        }

        /// <summary>
        /// Steps to the next display position and wraps at m_nCameraCount, so with 20 cameras
        /// position 19 goes to 0. Stepping is by position, not camera number, so it follows the
        /// on-screen order across monitors.
        /// </summary>
        public void PerformViewModeRight()
        {
            int nCamNo = m_nCurrentCamNo;
            int nCamPos = m_nDisplayOrder[nCamNo];

            nCamPos++;
            if (nCamPos >= m_nCameraCount) {
                nCamPos = 0;
            }

            nCamNo = GetCamNoFromCamPos(nCamPos);

            SelectCamera(nCamNo, true);
        }

        /// <summary>
        /// Mirror of the right step: position 0 wraps to m_nCameraCount - 1, which is 19 with 20
        /// cameras.
        /// </summary>
        public void PerformViewModeLeft()
        {
            int nCamNo = m_nCurrentCamNo;
            int nCamPos = m_nDisplayOrder[nCamNo];

            nCamPos--;
            if (nCamPos < 0) {
                nCamPos = (int)m_nCameraCount - 1;
            }

            nCamNo = GetCamNoFromCamPos(nCamPos);

            SelectCamera(nCamNo, true);
        }

        /// <summary>
        /// Reorders by rewriting display positions only. Action 1 swaps the two cameras, action 2
        /// puts the source just before the destination, and action 3 puts it just after. Both ends
        /// arrive as a monitor and tile index and are turned into camera numbers before any
        /// position changes.
        /// </summary>
        public void PerformCameraDragged(GarneNix.CameraDraggedEventArgs ev)
        {
            int nAction = (int)ev.nAction;
            int nSrcMonitor = (int)ev.nSrcMonitor;
            int nDstMonitor = (int)ev.nDstMonitor;
            int nSrcCam = (int)ev.nSrcCam;
            int nDstCam = (int)ev.nDstCam;

            // A swap keeps both monitors' counts, so no redistribution follows for this action.
            if (nAction == 1) {
                int nSrcCamNo = GetCamNoFromMonitorAndIdx(nSrcMonitor, nSrcCam);
                int nDstCamNo = GetCamNoFromMonitorAndIdx(nDstMonitor, nDstCam);

                int nSrcCamPos = m_nDisplayOrder[nSrcCamNo];
                int nDstCamPos = m_nDisplayOrder[nDstCamNo];

                m_nDisplayOrder[nSrcCamNo] = nDstCamPos;
                m_nDisplayOrder[nDstCamNo] = nSrcCamPos;
            }
            else if (nAction == 2) {
                int nSrcCamNo = GetCamNoFromMonitorAndIdx(nSrcMonitor, nSrcCam);
                int nDstCamNo = GetCamNoFromMonitorAndIdx(nDstMonitor, nDstCam);

                int nSrcCamPos = m_nDisplayOrder[nSrcCamNo];
                int nDstCamPos = m_nDisplayOrder[nDstCamNo];

                // The source moves back: positions from the destination up to just before the
                // source shift up by one, which frees the destination's position. Example: source
                // at 5 and destination at 2 turn 2, 3, 4 into 3, 4, 5, and the source becomes 2.
                if (nDstCamPos < nSrcCamPos) {
                    for (int i = 0; i < MAX_MONITOR * MAX_CAM; i++) {
                        if (m_nDisplayOrder[i] >= nDstCamPos && m_nDisplayOrder[i] < nSrcCamPos) {
                            m_nDisplayOrder[i]++;
                        }
                    }
                    m_nDisplayOrder[nSrcCamNo] = nDstCamPos;
                }
                else {
                    // The source moves forward. The range includes the source itself, whose value
                    // is then overwritten. Example: source 2 and destination 5 turn 3, 4 into 2, 3
                    // and put the source at 4, right before the destination, which stays at 5.
                    for (int i = 0; i < MAX_MONITOR * MAX_CAM; i++) {
                        if (m_nDisplayOrder[i] >= nSrcCamPos && m_nDisplayOrder[i] < nDstCamPos) {
                            m_nDisplayOrder[i]--;
                        }
                    }
                    m_nDisplayOrder[nSrcCamNo] = nDstCamPos - 1;
                }
            }
            else if (nAction == 3) {
                int nSrcCamNo = GetCamNoFromMonitorAndIdx(nSrcMonitor, nSrcCam);
                int nDstCamNo = GetCamNoFromMonitorAndIdx(nDstMonitor, nDstCam);

                int nSrcCamPos = m_nDisplayOrder[nSrcCamNo];
                int nDstCamPos = m_nDisplayOrder[nDstCamNo];

                // Insert after a destination that lies behind: only the positions strictly between
                // the two shift up. Example: source 5 and destination 2 turn 3, 4 into 4, 5, and
                // the source becomes 3.
                if (nDstCamPos < nSrcCamPos) {
                    for (int i = 0; i < MAX_MONITOR * MAX_CAM; i++) {
                        if (m_nDisplayOrder[i] > nDstCamPos && m_nDisplayOrder[i] < nSrcCamPos) {
                            m_nDisplayOrder[i]++;
                        }
                    }
                    m_nDisplayOrder[nSrcCamNo] = nDstCamPos + 1;
                }
                else {
                    // Insert after a destination that lies ahead: the positions after the source,
                    // up to and including the destination, shift down. Example: source 2 and
                    // destination 5 turn 3, 4, 5 into 2, 3, 4; the source becomes 5 and the
                    // destination is now at 4.
                    for (int i = 0; i < MAX_MONITOR * MAX_CAM; i++) {
                        if (m_nDisplayOrder[i] > nSrcCamPos && m_nDisplayOrder[i] <= nDstCamPos) {
                            m_nDisplayOrder[i]--;
                        }
                    }

                    m_nDisplayOrder[nSrcCamNo] = nDstCamPos;
                }
            }

            // Positions are contiguous per monitor, so moving a camera across monitors moves a
            // boundary: the source slot loses a tile and the destination gains one. Example:
            // counts 4 and 4, moving position 1 before position 5 gives counts 3 and 5, and the
            // moved camera at 4 becomes tile 1 of slot 1. SetCameraCount then re-applies the
            // limits and refreshes the forms.
            if (nAction >= 2 && nSrcMonitor != nDstMonitor) {
                m_pMonitor[nSrcMonitor].nCameraCount--;
                m_pMonitor[nDstMonitor].nCameraCount++;

                SetCameraCount((int)m_nCameraCount, 
                    (int)m_pMonitor[0].nCameraCount, 
                    (int)m_pMonitor[1].nCameraCount, 
                    (int)m_pMonitor[2].nCameraCount, 
                    (int)m_pMonitor[3].nCameraCount, 
                    (int)m_pMonitor[4].nCameraCount, 
                    (int)m_pMonitor[5].nCameraCount, 
                    (int)m_pMonitor[6].nCameraCount, 
                    (int)m_pMonitor[7].nCameraCount, 
                    (int)m_pMonitor[8].nCameraCount);
            }
        }        

        /// <summary>
        /// Turns a camera number into a monitor slot and tile index. It looks up the camera's
        /// position, then subtracts each slot's count in order until the remainder fits. Example:
        /// counts 16, 9, 4 and position 27 give 27-16=11 and 11-9=2, so slot 2, tile 2. Numbers
        /// outside the map are used as positions directly. Returns false, leaving the ref values
        /// untouched, when the position lies beyond all assigned tiles.
        /// </summary>
        private bool GetMonitorNoAndCamIdx(int nCamNo, ref int nMonitorNo, ref int nCamIdx)
        {
            int nCamPos = nCamNo;
            if (nCamNo >= 0 && nCamNo < m_nDisplayOrder.Length) {
                nCamPos = m_nDisplayOrder[nCamNo];
            }

            for (int i = 0; i < MAX_MONITOR; i++) {
                if (nCamPos < m_pMonitor[i].nCameraCount) {
                    nMonitorNo = i;
                    nCamIdx = nCamPos;
                    return true;
                }

                nCamPos -= (int)m_pMonitor[i].nCameraCount;
            }

            return false;
        }

        /// <summary>
        /// Reverse lookup by linear search over all 576 entries: the first camera holding the
        /// position wins, and if none holds it, the position itself is returned as the camera
        /// number.
        /// </summary>
        private int GetCamNoFromCamPos(int nCamPos)
        {
            int nCamNo = nCamPos;
            for (int i = 0; i < m_nDisplayOrder.Length; i++) {
                if (m_nDisplayOrder[i] == nCamPos) {
                    nCamNo = i;
                    break;
                }
            }

            return nCamNo;
        }

        /// <summary>
        /// Inverse of GetMonitorNoAndCamIdx: the preceding slots' counts plus the tile index give
        /// the position. Example: counts 16 and 9 make slot 1, tile 3 position 19.
        /// </summary>
        private int GetCamNoFromMonitorAndIdx(int nMonitor, int nCamIdx)
        {
            int nCamPos = 0;
            for (int i = 0; i < nMonitor; i++) {
                nCamPos += (int)m_pMonitor[i].nCameraCount;
            }

            nCamPos += nCamIdx;

            return GetCamNoFromCamPos(nCamPos);
        }
    }
}
