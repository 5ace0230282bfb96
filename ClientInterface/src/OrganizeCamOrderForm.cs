/*
 * Lets the user reorder cameras in one list where monitor header rows split the cameras into
 * per-monitor groups, each camera belonging to the nearest header above it. SetDisplayOrder fills
 * the list, the user moves rows, redistributes them or swaps two groups, and GetDisplayOrder turns
 * the list back into a camera order and per-monitor counts. UpdateListData re-stamps every
 * camera's monitor number after each change, and EnableControls keeps the headers in order and,
 * when headers exist, keeps row 0 a header, so no camera sits outside a group. Accept is refused
 * while any camera is grouped under the spot monitor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using GalraRo;

namespace ClientInterface
{
    public partial class OrganizeCamOrderForm : Form
    {
        /// <summary>
        /// One row of the list: either a monitor header (m_bMonitor true, m_nMonitorNo its monitor)
        /// or a camera (m_nCamIdx, with m_nMonitorNo stamped from the header above it).
        /// </summary>
        public class COrganizeListElement
        {
            public int m_nCamIdx;
            public string m_sCameraName;
            public bool m_bMonitor;
            public int m_nMonitorNo;
            /// <summary>
            /// Captions are copied in at construction, so rows built before LoadOemSkin keep the
            /// default texts.
            /// </summary>
            public string m_sOemMonitor;
            public string m_sOemPrimaryMonitor;
            public bool m_bSpotMonitor;

            public COrganizeListElement(int nCamIdx, string sCameraName, bool bMonitor, int nMonitorNo, string sOemMonitor, string sOemPrimaryMonitor, bool bSpotMonitor)
            {
                m_nCamIdx = nCamIdx;
                m_sCameraName = sCameraName;
                m_bMonitor = bMonitor;
                m_nMonitorNo = nMonitorNo;
                m_sOemMonitor = sOemMonitor;
                m_sOemPrimaryMonitor = sOemPrimaryMonitor;
                m_bSpotMonitor = bSpotMonitor;
            }

            public override string ToString()
            {
                if (m_bMonitor)
                {
                    string strPrefix = "";
                    // Spot headers show the monitor number plus a SPOT tag; monitor 0 uses the
                    // primary caption instead of a number.
                    if (m_bSpotMonitor)
                    {
                        strPrefix = "————— " + m_sOemMonitor + " # "
                            + m_nMonitorNo.ToString() + "  [ SPOT ] —";
                    }
                    else if (m_nMonitorNo == 0)
                    {
                        strPrefix = "————— " + m_sOemPrimaryMonitor + " —————";
                    }
                    else
                    {
                        strPrefix = "————— " + m_sOemMonitor + " # "
                            + m_nMonitorNo.ToString() + " —————";
                    }
                    return strPrefix;
                }

                string strCamNoString = "";
                // Camera numbers are shown one-based and padded to two digits: index 4 gives
                // "[05]", index 11 gives "[12]".
                if (m_nCamIdx < 9)
                    strCamNoString = "[0"+ (m_nCamIdx + 1).ToString() + "]    " + m_sCameraName;
                else
                    strCamNoString = "[" + (m_nCamIdx + 1).ToString() + "]    " + m_sCameraName;

                return strCamNoString;
            }
        };

        /// <summary>
        /// Size of the per-monitor count array built when checking the spot monitor.
        /// </summary>
        private const int MAX_MONITOR = 9;
        private const int MAX_CAM = 64;

        private int m_nCamCount = 0;
        private int m_nEnabledMonitorCount = 0;
        private string[] m_names;

        /// <summary>
        /// Set to true only by Accept after validation passes; Cancel clears it.
        /// </summary>
        public bool m_bAccepted = false;
        public string m_sInstalledPath = "";
        /// <summary>
        /// Passed on to message boxes and to the swap dialog.
        /// </summary>
        bool m_bEmbeddedMode = true;

        private string m_oOemPath = "";
        private string m_sOemLang = "English";
        VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

        private string m_sOemMsgSpotMonitorAssign1 = "Spot Monitor";
        private string m_sOemMsgSpotMonitorAssign2 = "You cannot distribute cameras on the spot monitor.";

        private string m_sOemMonitor = "Monitor";
        private string m_sOemPrimaryMonitor = "Primary Monitor";
        /// <summary>
        /// m_nSpotMonitor is the raw monitor index given to SetDisplayOrder, -1 for none;
        /// m_nSpotMonitorIdx is its position among the enabled monitors.
        /// </summary>
        int m_nSpotMonitor = -1;
        int m_nSpotMonitorIdx = -1;

        public OrganizeCamOrderForm(bool bEmbeddedMode)
        {
            InitializeComponent();
            m_bEmbeddedMode = bEmbeddedMode;
        }

        private void OrganizeCamOrderForm_Load(object sender, EventArgs e)
        {

            // 듀얼 모니터에서 가운데 창이 너무 치우쳐 있어서 보정함.
            Screen oCurrentScreen = Screen.FromPoint(new Point(Control.MousePosition.X, Control.MousePosition.Y));
            // Centres on the working area of the screen under the mouse: with a working area
            // starting at X 1920 and 1920 wide, a form 439 pixels wide lands at 1920 + 960 - 219 =
            // 2661.
            this.Location = new Point(oCurrentScreen.WorkingArea.X + (oCurrentScreen.WorkingArea.Width /2)-(this.Width/2), oCurrentScreen.WorkingArea.Y + (oCurrentScreen.WorkingArea.Height /2)-(this.Height/2));

            // Re-stamps monitor numbers and sets the button states for whatever SetDisplayOrder
            // already loaded.
            UpdateListData();
            EnableControls();
        }

        /// <summary>
        /// Must run before SetDisplayOrder for the monitor captions to reach the header rows, since
        /// rows copy them when created.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            m_oOemPath = oPath;
            m_sOemLang = sLang;

            // Strings are read only when SetNewPathAndFileName succeeds for Main.ini in the
            // language's Captions folder; otherwise the English defaults stay.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Main.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                m_sOemMonitor = m_oIniFile.Read("LABELS", "LB_MONITOR", "Monitor");
                m_sOemPrimaryMonitor = m_oIniFile.Read("LABELS", "LB_PRIMARY_MONITOR", "Primary Monitor");

                m_sOemMsgSpotMonitorAssign1 = m_oIniFile.Read("MESSAGES", "MSG_SPOT_MONITOR_ASSIGN1", "Spot Monitor");
                m_sOemMsgSpotMonitorAssign2 = m_oIniFile.Read("MESSAGES", "MSG_SPOT_MONITOR_ASSIGN2", "You cannot distribute cameras on the spot monitor.");
            }
        }

        private void BtnAccept_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // A failed check shows its own warning and leaves the dialog open.
            if (ValidateInterface())
            {
                m_bAccepted = true;
                this.Close();
            }
        }

        private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            m_bAccepted = false;
            this.Close();
        }

        /// <summary>
        /// Works out which arrows may move the selected row so that headers never pass each other
        /// and, when headers exist, row 0 stays a header.
        /// </summary>
        private void EnableControls()
        {
            int nIdx = ListSelection.SelectedIndex;
            int nCount = ListSelection.GetCount();

            bool bMonitor = false;
            bool bNextMonitor = false;
            bool bPrevMonitor = false;

            if (nIdx >= 0)
            {
                bMonitor = ((COrganizeListElement)ListSelection.Get(nIdx)).m_bMonitor;
                if (nIdx + 1 < nCount)
                {
                    bNextMonitor = ((COrganizeListElement)ListSelection.Get(nIdx + 1)).m_bMonitor;
                }

                if (nIdx - 1 >= 0)
                {
                    bPrevMonitor = ((COrganizeListElement)ListSelection.Get(nIdx - 1)).m_bMonitor;
                }
            }

            bool bUpEnabled = nIdx > 0;
            bool bDownEnabled = (nIdx > -1) && (nIdx < nCount - 1);

            // Row 0 is the first header; moving it down would leave the row below it outside any
            // group.
            if (nIdx == 0 & bMonitor)
            {
                bDownEnabled = false;
            }

            // Likewise nothing at row 1 may rise above that first header.
            if (nIdx == 1 & bPrevMonitor)
            {
                bUpEnabled = false;
            }

            // A header may not cross an adjacent header in either direction, which would change
            // the monitor order.
            if (bMonitor & bPrevMonitor)
            {
                bUpEnabled = false;
            }

            if (bMonitor & bNextMonitor)
            {
                bDownEnabled = false;
            }

            BtnUp.Enabled = bUpEnabled;
            BtnDown.Enabled = bDownEnabled;
            // Swapping needs at least two enabled monitors, which is also exactly when header rows
            // exist.
            BtnSwap.Enabled = m_nEnabledMonitorCount > 1;
        }

        /// <summary>
        /// Rejects the layout when a spot monitor in the range 0 to 8 is set and has any camera
        /// counted under its header.
        /// </summary>
        private bool ValidateInterface()
        {
            bool bOk = true;

            if (m_nSpotMonitor >= 0 && m_nSpotMonitor < 9)
            {
                int[] nDistribute = new int[MAX_MONITOR];
                // Only the per-monitor counts are used here; the returned camera order is
                // discarded.
                GetDisplayOrder(ref nDistribute);

                if (nDistribute[m_nSpotMonitor] > 0)
                {
                    ShowMessageBox(m_sOemMsgSpotMonitorAssign1, m_sOemMsgSpotMonitorAssign2, (int)GalraRoDefines.MessageBoxIcon.Warning);

                    bOk = false;
                }
            }

            return bOk;
        }

        public bool ShowMessageBox(String Title, String Description, long Icon)
        {
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        /// <summary>
        /// arr lists camera indexes in display order, names is indexed by camera index, and each
        /// enabled monitor's nCameraCount says how many consecutive cameras its header takes.
        /// </summary>
        public void SetDisplayOrder(int[] arr, string[] names, int nCamCount, ref stMonitor[] pMonitors, int nSpotMonitor)
        {
            m_nCamCount = nCamCount;
            m_nSpotMonitor = nSpotMonitor;
            m_names = names;

            ListSelection.Clear();

            // All cameras go in first, stamped monitor 0, so a single-monitor layout is a plain
            // list with no headers.
            for (int nIdx = 0; nIdx < nCamCount; nIdx++)
            {
                int nCamIdx = arr[nIdx];

                COrganizeListElement oList = new COrganizeListElement(nCamIdx, names[nCamIdx], false, 0, m_sOemMonitor, m_sOemPrimaryMonitor, false);
                ListSelection.Add(oList);
            }

            m_nSpotMonitorIdx = -1;
            
            int nMonitorCount = pMonitors.Count();
            
            int nEnabledCount = 0;
            // Counts enabled monitors and converts the spot monitor to its enabled position: with
            // enabled flags true, false, true and spot 2, m_nSpotMonitorIdx becomes 1.
            for (int nIdx = 0; nIdx < nMonitorCount; nIdx++)
            {
                // 가능한 모니터 개수 구하기
                if (pMonitors[nIdx].bEnabled)
                    nEnabledCount = nEnabledCount + 1;    

                if (nIdx == m_nSpotMonitor)
                    m_nSpotMonitorIdx = nEnabledCount - 1;
            }
            m_nEnabledMonitorCount = nEnabledCount;

            // 모니터가 두 개 이상이면 그래픽 인터페이스 초기 구성
            if (nEnabledCount > 1)
            {
                int nIndexCnt = 0;
                for (int nIdx = 0; nIdx < nMonitorCount; nIdx++)
                {
                    if (pMonitors[nIdx].bEnabled)
                    {
                        COrganizeListElement oList = new COrganizeListElement(0, "", true, nIdx, m_sOemMonitor, m_sOemPrimaryMonitor, (nIdx==m_nSpotMonitor));

                        // Clamping to the row count appends the header when earlier counts exceed
                        // the cameras available.
                        if (nIndexCnt > ListSelection.GetCount())
                        {
                            nIndexCnt = ListSelection.GetCount();
                        }

                        ListSelection.InsertOrAppend(nIndexCnt, oList);

                        // Skips past this monitor's cameras and the header itself: with 5 cameras
                        // and counts 3 and 2, headers land at rows 0 and 4, giving H0 c c c H1 c
                        // c.
                        nIndexCnt += (int)pMonitors[nIdx].nCameraCount;
                        nIndexCnt += 1;
                    }
                }
            }

            UpdateListData();

            if (ListSelection.SelectedIndex == -1)
            {
                ListSelection.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Top-down pass copying each header's monitor number onto the cameras below it until the
        /// next header; cameras above any header get monitor 0. Moves and swaps depend on these
        /// stamps being current.
        /// </summary>
        private void UpdateListData()
        {
            int nMonitor = 0;

            int nCount = ListSelection.GetCount();
            for (int nIdx = 0; nIdx < nCount; nIdx++)
            {
                COrganizeListElement oList = (COrganizeListElement)ListSelection.Get(nIdx);
                if (oList.m_bMonitor)
                {
                    nMonitor = (int)oList.m_nMonitorNo;
                }
                else
                {
                    ((COrganizeListElement)ListSelection.Get(nIdx)).m_nMonitorNo = nMonitor;
                }
            }
        }

        /// <summary>
        /// Returns camera indexes in list order, skipping headers, and fills nMonitorCamCount,
        /// which must be long enough to index every header's monitor number.
        /// </summary>
        public int[] GetDisplayOrder(ref int[] nMonitorCamCount)
        {
            int[] arr = new int[m_nCamCount];

            // The identity fill covers any slot the list does not supply.
            for (int nIdx = 0; nIdx < m_nCamCount; nIdx++)
            {
                arr[nIdx] = nIdx;
            }

            for (int nIdx = 0; nIdx < nMonitorCamCount.Length; nIdx++)
            {
                nMonitorCamCount[nIdx] = 0;
            }

            int nCamIdx = 0;
            int nCount = ListSelection.GetCount();
            for (int nIdx = 0; nIdx < nCount; nIdx++)
            {
                COrganizeListElement oList = (COrganizeListElement)ListSelection.Get(nIdx);
                if (!oList.m_bMonitor)
                {
                    arr[nCamIdx++] = oList.m_nCamIdx;
                }
            }

            int nMonitorCamItr = 0;
            bool bMissedMonitorHeader = false;
            // Counts bottom-up: cameras seen since the last header are booked to the next header
            // above. For H0 c3 c1 H2 c0 this gives counts[2] = 1 and counts[0] = 2, with order 3,
            // 1, 0.
            for (int nIdx = nCount - 1; nIdx >= 0; nIdx--)
            {
                COrganizeListElement oList = (COrganizeListElement)ListSelection.Get(nIdx);
                if (oList.m_bMonitor)
                {
                    nMonitorCamCount[oList.m_nMonitorNo] = nMonitorCamItr;
                    nMonitorCamItr = 0;
                    bMissedMonitorHeader = true;
                }
                else
                {
                    nMonitorCamItr += 1;
                }
            }

            // With no header rows every camera is booked to monitor 0.
            if (bMissedMonitorHeader == false)
            {
                nMonitorCamCount[0] = nMonitorCamItr;
            }

            return arr;
        }

        private void BtnUp_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            int nSelected = ListSelection.SelectedIndex;
            if (nSelected <= 0)
            {
                return;
            }

            int nIdx = nSelected - 1;
            ListSelection.SwapLines(nSelected, nIdx);

            // Crossing a header moves the camera to the neighbouring monitor, hence the re-stamp.
            UpdateListData();
            EnableControls();
        }

        private void BtnDown_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            int nCount = ListSelection.GetCount();
            int nSelected = ListSelection.SelectedIndex;
            if (nSelected >= nCount - 1)
            {
                return;
            }

            int nIdx = nSelected + 1;
            ListSelection.SwapLines(nSelected, nIdx);

            UpdateListData();
            EnableControls();
        }

        /// <summary>
        /// Both selection events refresh the stamps and the arrow states.
        /// </summary>
        private void ListSelection_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            UpdateListData();
            EnableControls();
        }

        private void ListSelection_SelectedValueChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            UpdateListData();
            EnableControls();
        }

        /// <summary>
        /// Distribute: sorts the list, then spreads the cameras as evenly as possible over the
        /// non-spot monitors, earlier monitors taking the extra ones.
        /// </summary>
        private void BtnReset_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            while (ResetSingleStep()) ;

            // After sorting, the headers form the leading rows, so counting stops at the first
            // camera.
            int nTotalMonitorCount = 0;
            int nNonSpotMonitorCount = 0;
            int nCount = ListSelection.GetCount();

            for (int nIdx = 0; nIdx < nCount; nIdx++)
            {
                if (!((COrganizeListElement)ListSelection.Get(nIdx)).m_bMonitor)
                    break;

                nTotalMonitorCount = nTotalMonitorCount + 1;

                if (((COrganizeListElement)ListSelection.Get(nIdx)).m_nMonitorNo != m_nSpotMonitor)
                {
                    nNonSpotMonitorCount = nNonSpotMonitorCount + 1;
                }
            }

            // Nothing to distribute with one or no monitor header.
            if (nTotalMonitorCount <= 1)
            {
                return;
            }

            int nItemCount = nCount - nTotalMonitorCount;

            // 32bit 정수 나누기 (올림) 구하기
            int[] nItemCountArray = new int[nNonSpotMonitorCount];

            // Each monitor takes the ceiling of the remaining cameras over the monitors left: 10
            // cameras on 3 monitors gives 4, then 3, then 3. A single non-spot monitor takes them
            // all.
            for (int nIdx = 0; nIdx < nNonSpotMonitorCount; nIdx++)
            {
                int nTemp = nItemCount;
                if (nNonSpotMonitorCount > 1)
                {
                    nTemp = nItemCount / (nNonSpotMonitorCount - nIdx);
                    if ((nItemCount % (nNonSpotMonitorCount - nIdx)) > 0)
                        nTemp += 1;
                }
                nItemCountArray[nIdx] = nTemp;
                nItemCount -= nTemp;
            }

            // 스팟 모니터 적용
            int[] nSpotItemCountArray = new int[nTotalMonitorCount];

            int nIndexPlus = 0;
            // Maps the shares onto header positions, giving the spot monitor's position 0: with
            // the spot at position 1 and shares 5 and 5 this yields 5, 0, 5.
            for (int nIdx = 0; nIdx < nTotalMonitorCount; nIdx++)
            {
                if (nIdx != m_nSpotMonitorIdx)
                {
                    nSpotItemCountArray[nIdx] = nItemCountArray[nIndexPlus];
                    nIndexPlus += 1;
                }
                else
                {
                    nSpotItemCountArray[nIdx] = 0;
                }
            }

            // 하드웨어 장치 목록을 배분
            int nNewIdx = nCount;

            // Moves headers from last to first, each to just above the block of cameras it
            // receives.
            for (int nIdx = nTotalMonitorCount - 1; nIdx >= 0; nIdx--)
            {
                nNewIdx -= nSpotItemCountArray[nIdx];

                COrganizeListElement oList = (COrganizeListElement)ListSelection.Get(nIdx);

                // Inserting before removing works because the old position is above the new one,
                // so the removal shifts the header to nNewIdx - 1. With H0 H1 c0..c5 and shares 3
                // and 3, H1 is inserted at 5 and removed from 1, landing at 4 above c3; H0 then
                // ends at 0.
                ListSelection.InsertOrAppend(nNewIdx, oList);
                ListSelection.RemoveAt(nIdx, false);

                // Steps over the header just placed.
                nNewIdx -= 1;
            }

            UpdateListData();
            EnableControls();
        }

        /// <summary>
        /// Performs one swap of the first out-of-order pair and returns true, or false once the
        /// list is sorted: headers before cameras, headers by ascending monitor number, cameras by
        /// ascending camera index. Each call rescans from the top, so a full sort costs a quadratic
        /// scan per swap.
        /// </summary>
        private bool ResetSingleStep()
        {
            int nCount = ListSelection.GetCount();
            for (int nAprIdx = 0; nAprIdx < nCount; nAprIdx++)
            {
                for (int nInnerIdx = nAprIdx + 1; nInnerIdx < nCount; nInnerIdx++)
                {
                    COrganizeListElement oAprList = (COrganizeListElement)ListSelection.Get(nAprIdx);
                    COrganizeListElement oNextList = (COrganizeListElement)ListSelection.Get(nInnerIdx);

                    if (oNextList.m_bMonitor)
                    {
                        if (oAprList.m_bMonitor)
                        {
                            // 모니터 번호를 구별할 방법이 없으니 작은 Index일수록 앞으로 보냅니다
                            if (oNextList.m_nMonitorNo < oAprList.m_nMonitorNo)
                            {
                                ListSelection.SwapLines(nAprIdx, nInnerIdx);
                                return true;
                            }
                        }
                        else
                        {
                            // A header found below a camera moves up past it.
                            ListSelection.SwapLines(nAprIdx, nInnerIdx);
                            return true;
                        }
                    }
                    else if (oAprList.m_bMonitor == false && oNextList.m_nCamIdx < oAprList.m_nCamIdx)
                    {
                        // Two cameras out of index order; a header followed by a camera is never
                        // swapped.
                        ListSelection.SwapLines(nAprIdx, nInnerIdx);
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Exchanges the camera groups of monitors A and B while both headers stay in place; relies
        /// on the camera stamps from UpdateListData.
        /// </summary>
        private void SwapMonitors(int nSwapMonitorA, int nSwapMonitorB)
        {
            List<COrganizeListElement> oPostponedList = new List<COrganizeListElement>();

            // 1. 치환할대상을 리스트에서 일시적으로 제거합니다.
            int nIndex = 0;
            // Matching cameras are restamped to the other monitor and pulled out in list order;
            // the index is not advanced after a removal because the next row shifts into it.
            while (nIndex < ListSelection.GetCount())
            {
                COrganizeListElement oList = (COrganizeListElement)ListSelection.Get(nIndex);
                if (oList.m_bMonitor == false)
                {
                    bool bStampChanged = false;
                    if (oList.m_nMonitorNo == nSwapMonitorA)
                    {
                        oList.m_nMonitorNo = nSwapMonitorB;
                        bStampChanged = true;
                    }
                    else if (oList.m_nMonitorNo == nSwapMonitorB)
                    {
                        oList.m_nMonitorNo = nSwapMonitorA;
                        bStampChanged = true;
                    }

                    if (bStampChanged)
                    {
                        oPostponedList.Add(oList);
                        ListSelection.RemoveAt(nIndex, false);
                        continue;
                    }
                }

                nIndex += 1;
            }

            // 2. 다시 집어넣습니다. (중간에 넣어야 하기 때문에 거꾸로 넣어야 합니다)
            while (oPostponedList.Count > 0)
            {
                // Popping from the end and always inserting right after the target header rebuilds
                // each group in its original order: inserting c2 and then c1 directly after the
                // header yields header c1 c2.
                COrganizeListElement oList = oPostponedList[oPostponedList.Count - 1];
                oPostponedList.RemoveAt(oPostponedList.Count - 1);

                int nCount = ListSelection.GetCount();
                for 
                    (int nMonitorIndex = 0; nMonitorIndex < nCount; nMonitorIndex++)
                {
                    COrganizeListElement oMonitor = (COrganizeListElement)ListSelection.Get(nMonitorIndex);
                    
                    if (oMonitor.m_bMonitor && oMonitor.m_nMonitorNo == oList.m_nMonitorNo)
                    {
                        ListSelection.InsertOrAppend(nMonitorIndex + 1, oList);
                        break;
                    }
                }
            }
        }

        private void BtnSwap_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // The swap dialog lists header monitor numbers in list order and uses this form's
            // stored captions path and language.
            MonitorSwapForm oForm = new MonitorSwapForm(m_bEmbeddedMode);

            oForm.ClearMonitorList();
            for (int nIdx = 0; nIdx < ListSelection.GetCount(); nIdx++)
            {
                COrganizeListElement oList = (COrganizeListElement)ListSelection.Get(nIdx);
                if (oList.m_bMonitor)
                    oForm.AddMonitor(oList.m_nMonitorNo);
            }

            oForm.LoadOemSkin(m_oOemPath, m_sOemLang);
            oForm.ShowDialog(this);

            if (oForm.m_bAccepted)
            {
                int nMonitor1 = oForm.m_nMonitor1;
                int nMonitor2 = oForm.m_nMonitor2;

                this.SwapMonitors(nMonitor1, nMonitor2);
            }

            // Re-stamps and refreshes the arrows even when the swap was cancelled.
            UpdateListData();
            EnableControls();
        }
    }
}
