/*
 * Keeps one camera list per server, indexed like the server combo box, and lets the user move
 * cameras between an available list and an ordered selection list. A camera's bSelected flag
 * decides which list it appears in. FillListAvailable shows only the unflagged cameras of the
 * current server. Selection entries carry their own server index, so cameras from several servers
 * can be mixed. Hosts add servers before cameras, since AddAvailableCamera checks the server index
 * against the combo box count, then mark selected cameras and call SelectServer to rebuild the
 * available list. Every list change ends in UpdateButtonAvailability, which keeps the buttons in
 * step with both lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DorrezoTools;
using GarneNix;

namespace ClientInterface
{
    public partial class GroupSetupCamList : UserControl
    {
        /// <summary>
        /// Enforced by UpdateButtonAvailability, which disables Add once the selection list holds
        /// this many entries.
        /// </summary>
        private const int MAX_COUNT = 256;      // max number of cameras
        /// <summary>
        /// Also sizes m_oCameraList, and AddAvailableServer stops at this count, so every combo box
        /// index has its own camera list.
        /// </summary>
        private const int MAX_GROUP_COUNT = 256;    // max number of servers

        /// <summary>
        /// In this class it is raised from the Add and Remove buttons only after both lists are
        /// updated; reordering and the public add methods do not raise it.
        /// </summary>
        public event EventHandler SelectionChanged;
        protected virtual void OnSelectionChanged(EventArgs e)
        {
            if (SelectionChanged != null)
                SelectionChanged(this, e);
        }

        /// <summary>
        /// Kept as a struct, so changing bSelected needs the copy, change and write-back done in
        /// SetSelectedFlag, because a List indexer returns a copy.
        /// </summary>
        public struct stCameraElement
        {
            /// <summary>
            /// Key used by SetSelectedFlag; if two cameras on one server share a number, only the
            /// first match is ever flagged.
            /// </summary>
            public int nCameraNo;
            public string sCameraName;
            public bool bSelected;
        };
        // array with one list for each group/server
        private List<stCameraElement>[] m_oCameraList = new List<stCameraElement>[MAX_GROUP_COUNT];

        /// <summary>
        /// Holds no server index: Add takes the server from the combo box, so this list must always
        /// be filled from the server currently shown.
        /// </summary>
        public class CAvailableListElement
        {
            public int m_nCamNo;
            public string m_sCamName;
            public CAvailableListElement(int nCamNo, string sCamName)
            {
                m_nCamNo = nCamNo;
                m_sCamName = sCamName;
            }
            public override string ToString()
            {
                return m_sCamName;
            }
        };
        /// <summary>
        /// Remembers its server index and camera number, which BtnRemove_ButtonClick and
        /// GetSelectedCamera read back; the names are taken when the entry is added, so later
        /// renames are not reflected.
        /// </summary>
        public class CSelectionListElement
        {
            public int m_nServer;
            public int m_nCamNo;
            public string m_sServerName;
            public string m_sCameraName;
            public CSelectionListElement(int nServer, int nCamNo, string sServerName, string sCameraName)
            {
                m_nServer = nServer;
                m_nCamNo = nCamNo;
                m_sServerName = sServerName;
                m_sCameraName = sCameraName;
            }
            public override string ToString()
            {
                 // For server "S1" and camera "Cam" this yields "S1  -  Cam", with two spaces on
                 // each side of the dash.
                 return m_sServerName + "  -  " + m_sCameraName; 
            }
        };


        CIniFileTools m_oIniFile = new CIniFileTools();

        public GroupSetupCamList()
        {     
            InitializeComponent();

            // initialize lists
            for (int i = 0; i < MAX_GROUP_COUNT; i++)
            {
                // Every slot gets a list up front, so indexing m_oCameraList anywhere in
                // 0..MAX_GROUP_COUNT-1 never meets null.
                m_oCameraList[i] = new List<stCameraElement>();
            }

            // for debug purpose only
            cbServer.AddString("Mon Serveur");
            cbServer.AddString("Mon SECOND");
            AddAvailableCamera(0, 0, "Camera Un");
            AddAvailableCamera(0, 1, "Camera DEUXxxxxx");
            AddAvailableCamera(1, 0, "Camera A");
            AddAvailableCamera(1, 1, "Camera B");
            AddAvailableCamera(1, 2, "Camera C");
            AddAvailableCamera(1, 3, "Camera D");
            // Flags are set before SelectServer(0), so the available list built there already
            // leaves out the selected cameras.
            AddSelectedCamera(1, 2);
            AddSelectedCamera(0, 0);

            SelectServer(0);
        }

        private void GroupSetupCamList_Load(object sender, EventArgs e)
        {
            // Refreshes the button states when the control loads, after the host has had a chance
            // to fill the lists.
            UpdateButtonAvailability();
        }

        #region PUBLIC INTERFACE

        /// <summary>
        /// Afterwards servers must be added again before any camera, because AddAvailableCamera
        /// checks against the now empty combo box.
        /// </summary>
        public void ClearAll ()
        {
            // clear local cameralists
            for (int i = 0; i < MAX_GROUP_COUNT; i++)
            {
                m_oCameraList[i].Clear();
            }

            // clear comboBox and listbox
            cbServer.Clear();
            ListAvailable.Clear();
            ListSelection.Clear();
            UpdateButtonAvailability();
        }


        // add new server to the combobox
        public void AddAvailableServer(string sName)
        {
            if (cbServer.GetCount() >= MAX_GROUP_COUNT)
                return;
            cbServer.AddString(sName);
        }

        // add camera to array of available cameras 
        public void AddAvailableCamera(int nServer, int nCamNo, string sCamName)
        {
            // Example: with two servers (indices 0 and 1) in the combo box, a camera for server 2
            // is silently dropped.
            int nTotalCount = cbServer.GetCount();
            if (nServer < 0 || nServer >= nTotalCount)
                return;

            stCameraElement oEle = new stCameraElement();
            oEle.nCameraNo = nCamNo;
            oEle.sCameraName = sCamName;
            oEle.bSelected = false;
            // Only stores the camera; nothing is shown until FillListAvailable runs for this
            // server, for example through SelectServer.
            m_oCameraList[nServer].Add(oEle);
        }
        /// <summary>
        /// Flags the camera and appends it to the selection list but leaves the available list
        /// alone; call SelectServer afterwards so the shown list drops it. Unknown servers or
        /// camera numbers are ignored.
        /// </summary>
        public void AddSelectedCamera(int nServer, int nCamNo)
        {
            int nIndex = SetSelectedFlag(nServer, nCamNo, true);
            if (nIndex > -1)
                AddSelectedCameraToGrid(nServer, nCamNo, cbServer.GetString(nServer), m_oCameraList[nServer][nIndex].sCameraName);
        }
        // find camera in list and set flag
        // param nIndex is the server, specified by combobox 
        // returns the index in the cameralist or -1 if not found
        private int SetSelectedFlag (int nServer, int nCamNo, bool bSelected)
        {
            // Checked against the array size, not the combo box count, so an index past the last
            // server finds an empty list and returns -1.
            if (nServer < 0 || nServer >= MAX_GROUP_COUNT)
                return -1;

            int nTotalCount = m_oCameraList[nServer].Count;
            int nIndex = -1;

            // find required camera in list
            for (int i = 0; i < nTotalCount; i++)
            {
                if (m_oCameraList[nServer][i].nCameraNo == nCamNo)
                {
                    nIndex = i;
                    break;
                }
            }

            // set flag
            if (nIndex > -1)
            {
                stCameraElement oEle = m_oCameraList[nServer][nIndex];
                oEle.bSelected = bSelected;
                m_oCameraList[nServer][nIndex] = oEle;
            }

            return nIndex;
        }
        private void AddAvailableCameraToGrid (int nCamNo, string sCamName)
        {
            CAvailableListElement oListElement = new CAvailableListElement(nCamNo, sCamName);
            ListAvailable.Add(oListElement);
            UpdateButtonAvailability();
        }
        private void AddSelectedCameraToGrid (int nServer, int nCamNo, string sServerName, string sCameraName)
        {
            CSelectionListElement oListElement = new CSelectionListElement (nServer, nCamNo, sServerName, sCameraName);
            ListSelection.Add(oListElement);
            // Selects the first entry when nothing is selected, so Remove and the arrows become
            // usable after the first add.
            if (ListSelection.SelectedIndex == -1)
                ListSelection.SelectedIndex = 0;

            UpdateButtonAvailability();
        }
        #endregion

        #region CONTROL EVENTS

        /// <summary>
        /// The combo box index decides the server because the available list only ever holds
        /// cameras of the shown server.
        /// </summary>
        private void BtnAdd_ButtonClick(object sender, ButtonEventArgs e)
        {
            // get source and destination indices
            int nSelectedIndex = ListAvailable.SelectedIndex;
            if (nSelectedIndex < 0)
                return;
            CAvailableListElement oListEle = (CAvailableListElement)ListAvailable.Get(nSelectedIndex);
            int nCam = oListEle.m_nCamNo;
            int nServer = cbServer.SelectedIndex;

            int nIndex = SetSelectedFlag(nServer, nCam, true);
            if (nIndex > -1)
            {   
                // remove emelent in available lists
                AddSelectedCameraToGrid(nServer, nCam, cbServer.GetString(nServer), m_oCameraList[nServer][nIndex].sCameraName);
                // Removing at the clicked index is enough; the camera stays in m_oCameraList and
                // returns to the available list through FillListAvailable once its flag is
                // cleared.
                ListAvailable.RemoveAt(nSelectedIndex, true);
            }

            UpdateButtonAvailability();

            // be sure we call the selection changed event, when all internal work is done
            EventArgs e2 = new EventArgs();
            OnSelectionChanged(e2);
        }


        // we selected a new camera server from the combobox
        // refresh the camera list and store cameras that are already selected
        private void cbServer_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            int nIndex = cbServer.SelectedIndex;
            // Rebuilds the list from the flags, so cameras already in the selection stay hidden
            // for the newly chosen server.
            FillListAvailable(nIndex);
        }

        private void FillListAvailable(int nServer)
        {
            // Cleared before the range check, so an invalid index such as -1 leaves the available
            // list empty.
            ListAvailable.Clear();

            if (nServer < 0 || nServer >= MAX_GROUP_COUNT)
                return;

            // add all cameras, which are not already crossed out
            int nTotalCount = m_oCameraList[nServer].Count;
            for (int i = 0; i < nTotalCount; i++)
            {
                if (m_oCameraList[nServer][i].bSelected == false)
                    AddAvailableCameraToGrid(m_oCameraList[nServer][i].nCameraNo, m_oCameraList[nServer][i].sCameraName);
            }
            ListAvailable.SelectedIndex = 0;
            UpdateButtonAvailability();
        }

        private void BtnRemove_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nSelected = ListSelection.SelectedIndex;
            if (nSelected < 0)
                return;

            // get camera server and camera number
            CSelectionListElement oListElement = (CSelectionListElement)ListSelection.Get(nSelected);
            // Taken from the entry, not the combo box, since the selection can hold cameras of any
            // server.
            int nServer = oListElement.m_nServer;
            int nCam = oListElement.m_nCamNo;

            SetSelectedFlag(nServer, nCam, false);
            // Example: with server 0 shown, removing a server 1 camera clears its flag only; it
            // reappears once server 1 is picked.
            if (nServer == cbServer.SelectedIndex)
                FillListAvailable (nServer);

            // be sure we remove the element after updating the SetSelectedFlag
            // or we do not find the object with SelectedFlag
            ListSelection.RemoveAt(nSelected, true);

            UpdateButtonAvailability();

            // be sure we call the selection changed event, when all internal work is done
            EventArgs e2 = new EventArgs();
            OnSelectionChanged(e2);
        }


        // jump to new server and show camera list of that server
        public void SelectServer (int nServer)
        {
            // FillListAvailable is also called directly, so the list is rebuilt even if the combo
            // box raises no SelectedIndexChanged.
            cbServer.SelectedIndex = nServer;
            FillListAvailable(nServer);
        }
        private void BtnUp_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nIndex = ListSelection.SelectedIndex;
            // Index 0 cannot move up, and -1 means nothing is selected.
            if (nIndex <= 0)
                return;
            int nPrevIndex = nIndex - 1;
            ListSelection.SwapLines(nIndex, nPrevIndex);
            UpdateButtonAvailability();
        }

        private void BtnDown_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nTotalCount = ListSelection.GetCount();
            int nIndex = ListSelection.SelectedIndex;
            // Example: with 3 entries, index 2 is the last and stays put.
            if (nIndex >= nTotalCount - 1)
                return;
            int nNextIndex = nIndex + 1;
            ListSelection.SwapLines(nIndex, nNextIndex);

            UpdateButtonAvailability();
        }

        /// <summary>
        /// Example: 3 selection entries with index 1 selected enables Remove, Up and Down; with
        /// index 2 Down is off, and with -1 all three are off.
        /// </summary>
        private void UpdateButtonAvailability()
        {
            int nIndex = ListSelection.SelectedIndex;
            int nTotalCount = ListSelection.GetCount();
            BtnRemove.Enabled = nIndex > -1;
            BtnUp.Enabled = nIndex > 0;
            BtnDown.Enabled = (nIndex > -1) && (nIndex < nTotalCount - 1);
            // Add also needs a highlighted available camera, so an empty available list keeps it
            // disabled.
            BtnAdd.Enabled = (ListAvailable.SelectedIndex > -1) && nTotalCount < MAX_COUNT;
        }

        // returns the number of elements within the second list
        public int GetSelectedCount()
        {
            return ListSelection.GetCount();
        }

        // get the camera server and the camera number from list index
        public bool GetSelectedCamera (int nIndex, ref int nServer, ref int nCameraNo)
        {
            // On false the ref arguments keep the caller's values.
            if (nIndex < 0 || nIndex >= ListSelection.GetCount())
                return false;

            CSelectionListElement oListElement = (CSelectionListElement)ListSelection.Get(nIndex);
            nServer = oListElement.m_nServer;
            nCameraNo = oListElement.m_nCamNo;
            return true;
        }


        #endregion

        /// <summary>
        /// Index and value changes in either list all refresh the buttons.
        /// </summary>
        private void ListAvailable_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            UpdateButtonAvailability();
        }

        private void ListSelection_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            UpdateButtonAvailability();
        }

        private void ListAvailable_SelectedValueChanged(object sender, SimpleEventArgs e)
        {
            UpdateButtonAvailability();
        }

        private void ListSelection_SelectedValueChanged(object sender, SimpleEventArgs e)
        {
            UpdateButtonAvailability();
        }

        /// <summary>
        /// The folder passed is "\Captions\" plus the language followed by "\"; if
        /// SetNewPathAndFileName returns false, the current captions stay.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            // show strings
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Group.ini") == true)
            {
                // Receives the child controls; the designer gives most of them a Tag key such as
                // BTN_ADD_CAM, while the arrow buttons have an empty Tag.
                m_oIniFile.LoadOemStringsFromTag(Controls);
            }
        }
    }
}
