/*
 * Edits one camera group: its name and, through GroupSetupCamList, the ordered cameras taken from
 * the servers. The host fills it (servers before cameras, then the selected cameras and
 * SelectServer) and reads the name and the selection back after ButtonAccept. Accept is raised
 * only with a name and at least one camera; otherwise a message box tells what is wrong. Captions
 * come from Group.ini.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using VstTools;

namespace ClientInterface
{
    public partial class GroupSetupDlg : UserControl
    {
        public event EventHandler ButtonAccept;
        protected virtual void OnButtonAccept(EventArgs e)
            { if (ButtonAccept != null) ButtonAccept(this, e); }

        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
            { if (ButtonCancel != null) ButtonCancel(this, e); }

        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Passed to every message box.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// Validation messages, replaced by LoadOemSkin.
        /// </summary>
        private string m_sMsgInvalidGroup1 = "Invalid Group";
        private string m_sMsgNameEmpty2 = "The group name cannot be empty.";
        private string m_sMsgNoCamera2 = "Please select at least 1 camera.";

        public GroupSetupDlg()
        {
            InitializeComponent();
            // The camera list starts with sample entries of its own; the host fills it.
            groupSetupCamList1.ClearAll();
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        public string GetGroupName() { return tbGroupName.Text; }
        public void SetGroupName(string sName) { tbGroupName.Text = sName; }

        #region Camera list (GroupSetupCamList)

        public void ClearAll() { groupSetupCamList1.ClearAll(); }
        public void AddAvailableServer(string sName) { groupSetupCamList1.AddAvailableServer(sName); }
        public void AddAvailableCamera(int nServer, int nCamNo, string sCamName) { groupSetupCamList1.AddAvailableCamera(nServer, nCamNo, sCamName); }
        public void AddSelectedCamera(int nServer, int nCamNo) { groupSetupCamList1.AddSelectedCamera(nServer, nCamNo); }
        public void SelectServer(int nServer) { groupSetupCamList1.SelectServer(nServer); }
        public int GetSelectedCount() { return groupSetupCamList1.GetSelectedCount(); }
        public bool GetSelectedCamera(int nIndex, ref int nServer, ref int nCameraNo) { return groupSetupCamList1.GetSelectedCamera(nIndex, ref nServer, ref nCameraNo); }

        #endregion

        /// <summary>
        /// Captions and messages from oPath\Captions\sLang\Group.ini; the camera list reads the
        /// same file for its own captions.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            groupSetupCamList1.LoadOemSkin(oPath, sLang);

            if (!m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Group.ini"))
                return;

            m_oIniFile.LoadOemStringsFromTag(Controls);
            m_sMsgInvalidGroup1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_GROUP1", m_sMsgInvalidGroup1);
            m_sMsgNameEmpty2 = m_oIniFile.Read("MESSAGES", "MSG_GROUP_NAME_EMPTY2", m_sMsgNameEmpty2);
            m_sMsgNoCamera2 = m_oIniFile.Read("MESSAGES", "MSG_GROUP_NO_CAMERA2", m_sMsgNoCamera2);
        }

        private void BtnAccept_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            string sError = null;
            if (tbGroupName.Text.Trim() == "")
                sError = m_sMsgNameEmpty2;
            else if (groupSetupCamList1.GetSelectedCount() <= 0)
                sError = m_sMsgNoCamera2;

            if (sError != null)
            {
                MsgBox.ShowModal(m_sMsgInvalidGroup1, sError, (int)GalraRoDefines.MessageBoxIcon.Warning, this, m_bEmbeddedMode);
                return;
            }
            OnButtonAccept(EventArgs.Empty);
        }

        private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            OnButtonCancel(EventArgs.Empty);
        }
    }
}
