/*
 * Hosts a tabbed settings panel: four push buttons choose which group boxes are visible, and
 * public getters and setters let the host load values in and read them back once the user accepts.
 * EnableControls is the one place that works out visibility, pushed state and enabled state from
 * the current tab index, the rescue-server mode and the check boxes, so every handler that changes
 * one of those calls it. LoadOemSkin fills captions from ini files and rebuilds the alert-delay
 * list, and it reads RescueServerMode, so that flag should be set first. The server list is held
 * twice, in m_oList and as lines in ListServers, and both are kept at matching indexes. Accept,
 * cancel, sound test, e-mail settings, import and export are not handled here but passed to the
 * host as events, and accept is passed only after the password check passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VstTools;
using GalraRo;
using VstDefines;
using GarneNix;

namespace ClientInterface
{
    public partial class NotificationSetupDlg : UserControl
    {
        /// <summary>
        /// Raised only after ValidateData passes. The host learns of every user action through
        /// these events, and each OnX method does nothing when no handler is attached.
        /// </summary>
        public event EventHandler ButtonAccept = null;

        protected virtual void OnButtonAccept(EventArgs e)
        {
            if (ButtonAccept != null)
                ButtonAccept(this, e);
        }

        public event EventHandler ButtonCancel = null;

        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (ButtonCancel != null)
                ButtonCancel(this, e);
        }

        /// <summary>
        /// The StringEventArgs text carries the chosen sound name here, an empty string for
        /// ButtonEmailSettings, and the selected file path for ButtonImport and ButtonExport.
        /// </summary>
        public event StringEventHandler ButtonTest = null;

        protected virtual void OnButtonTest(StringEventArgs e)
        {
            if (ButtonTest != null)
                ButtonTest(this, e);
        }

        public event StringEventHandler ButtonEmailSettings = null;

        protected virtual void OnButtonEmailSettings(StringEventArgs e)
        {
            if (ButtonEmailSettings != null)
                ButtonEmailSettings(this, e);
        }

        public event StringEventHandler ButtonImport = null;

        protected virtual void OnButtonImport(StringEventArgs e)
        {
            if (ButtonImport != null)
                ButtonImport(this, e);
        }

        public event StringEventHandler ButtonExport = null;

        protected virtual void OnButtonExport(StringEventArgs e)
        {
            if (ButtonExport != null)
                ButtonExport(this, e);
        }

        /// <summary>
        /// Upper bound on server entries; ServerListAddInternal refuses any add once 256 are held.
        /// </summary>
        private const int MAX_COUNT = 256;
        /// <summary>
        /// Install path given to LoadOemSkin and passed on to NotificationServerForm along with the
        /// language.
        /// </summary>
        private string m_sOemSkinPath;
        private string m_sOemLang = "English";
        private string m_oVersionString;
        /// <summary>
        /// These caption defaults are replaced by LoadOemSkin when the language's captions file is
        /// read; the message strings below stay null until then.
        /// </summary>
        private string m_oOemLbVersion = "Version:";
        private string m_oOemLbServerName = "Server Name";
        private string m_oOemLbAddServer = "Add Server";
        private string m_oOemLbModifyServer = "Modify Server";
        private string m_oOemLbAudioNone = "None";
        private string m_oOemMsgPasswordEmpty1;
        private string m_oOemMsgPasswordEmpty2;
        private string m_oOemMsgPasswordMismatch1;
        private string m_oOemMsgPasswordMismatch2;
        /// <summary>
        /// Server entries in the same order as the lines of ListServers. Every add, modify and
        /// delete updates both at the same index, so an index taken from the list control can be
        /// used directly on m_oList.
        /// </summary>
        private List<stNotifServerElement> m_oList = new List<stNotifServerElement>();
        private string m_sOemSecond = "sec";
        private string m_sOemDefaultMicrophoneDevice = "Default Device";
        /// <summary>
        /// Selected tab: 0 servers, 1 alerts, 2 password, 3 extra/about. Only EnableControls turns
        /// this value into visibility.
        /// </summary>
        private int m_nTabBtnIndex = 0;
        /// <summary>
        /// Set at the end of the Load handler. Until then EnableControls returns at once, because
        /// the button slot positions below have not been captured yet.
        /// </summary>
        private bool m_bLoaded = false;
        /// <summary>
        /// Design-time positions of the four tab buttons, used as four slots so the later buttons
        /// can move left when the alerts button is hidden.
        /// </summary>
        private Point m_oBtnLocation1;
        private Point m_oBtnLocation2;
        private Point m_oBtnLocation3;
        private Point m_oBtnLocation4;
        /// <summary>
        /// A single ini helper that LoadOemSkin points at each file in turn.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Passed on to NotificationServerForm and to MsgBox.ShowModal; the panel itself does not
        /// use it otherwise.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// Decides which tab buttons and groups show, and which captions file LoadOemSkin reads.
        /// </summary>
        private bool m_bRescueServerMode = false;

        //----------------------------------------------------------------------
        public NotificationSetupDlg()
        {
            InitializeComponent();

            // The version shows as 0.0.0 until SetVersionString is called.
            m_sOemSkinPath = "";
            m_oVersionString = "0.0.0";
            // Starts both server stores empty so they begin index-aligned.
            this.ServerListClear();
        }//NotificationSetupDlg

        //----------------------------------------------------------------------
        private void NotificationSetupDlg_Load(object sender, EventArgs e)
        {
            // At design time the groups are spread across columns. Here each group is moved onto
            // the servers group's spot so every tab draws in the same area. Groups that only get a
            // new Left keep their design Top and stay stacked below one another.
            this.groupAudio.Location = groupServers.Location;
            this.groupCommLost.Left = this.groupAudio.Left;
            this.groupIgnoredEvents.Left = this.groupAudio.Left;
            this.groupPassword.Location = groupServers.Location;
            this.groupPassword.Size = groupServers.Size;

            this.groupMicrophone.Left = this.groupServers.Left;
            this.groupIpSwitch.Location = groupServers.Location;

            this.groupImportExport.Left = this.groupServers.Left;
            this.groupAbout.Left = this.groupServers.Left;

            // Capture the slots before m_bLoaded is set, because EnableControls moves the password
            // and about buttons into them.
            m_oBtnLocation1 = this.BtnServers2.Location;
            m_oBtnLocation2 = this.BtnAlerts.Location;
            m_oBtnLocation3 = this.BtnPassword2.Location;
            m_oBtnLocation4 = this.BtnAbout2.Location;
            // Must be set before the EnableControls call, which would otherwise return without
            // doing anything.
            m_bLoaded = true;
            this.EnableControls();
        }//NotificationSetupDlg_Load

        public bool EmbeddedMode
        {
            get
            {
                return m_bEmbeddedMode;
            }
            set
            {
                m_bEmbeddedMode = value;
            }
        }

        public bool RescueServerMode
        {
            get
            {
                return m_bRescueServerMode;
            }
            set
            {
                // The setter reapplies the layout at once. Before Load it only stores the flag,
                // and Load applies it later.
                m_bRescueServerMode = value;
                this.EnableControls();
            }
        }

        //----------------------------------------------------------------------
        public void SetPassword(string sPassword)
        {
            // Both boxes get the same value, so ValidateData passes until the user edits one of
            // them.
            tbPassword.Text = sPassword;
            tbConfirmPassword.Text = sPassword;
        }//SetPassword

        //----------------------------------------------------------------------
        public string GetPassword()
        {
            // Returns the first box only; it is known to match the confirmation only after
            // ValidateData has passed, that is once ButtonAccept is raised.
            return tbPassword.Text;
        }//GetPassword

        //----------------------------------------------------------------------
        public void SetVersionString(string oVersion)
        {
            m_oVersionString = oVersion;
            // Rebuilt from the current caption, so "Version:" and "0.0.0" give "Version: 0.0.0".
            // LoadOemSkin rebuilds the same text, so the two calls can come in either order.
            this.LbAboutVersion.Text = m_oOemLbVersion + " " + m_oVersionString;
        }//SetVersionString


        //----------------------------------------------------------------------
        public void SetRegistration(bool bRegistered, int nDaysLeft)
        {
            // These texts are fixed English and not taken from the captions file. The days count
            // is shown only when unregistered; for example 17 gives "17 Days Left".
            if (bRegistered == true)
            {
                this.LbAboutRegistered.Text = "System is registered";
                this.LbAboutDaysLeft.Text = "";
                this.LbAboutDaysLeft.Visible = false;
            }//if
            else
            {
                this.LbAboutRegistered.Text = "System is NOT registered";
                this.LbAboutDaysLeft.Text = nDaysLeft.ToString() + " Days Left";
                this.LbAboutDaysLeft.Visible = true;
            }//else
        }//SetRegistration

        //----------------------------------------------------------------------
        public void AudioListFill(string sPath)
        {
            // Index 0 is always the None entry, so a sound's position is its file position plus
            // one. GetAudio, SetAudio and the enabling of the test button all rely on that.
            cbAudio.Clear();

            cbAudio.AddString(this.m_oOemLbAudioNone);

            // Any failure while listing the folder, such as a missing directory, is swallowed and
            // leaves only the None entry.
            try
            {
                foreach (string sFoundPath in Directory.GetFiles(sPath, "*.wav"))
                {
                    // Entries are file names without the .wav extension; the host gets these names
                    // back through GetAudio and ButtonTest.
                    cbAudio.AddString(Path.GetFileNameWithoutExtension(sFoundPath));
                }//foreach
            }//try
            catch
            {
            }//catch
        }//AudioListFill

        //----------------------------------------------------------------------
        public void SelectMicrophoneDevice(string sDeviceName)
        {
            // Stays 0, the default-device entry, when no name matches.
            int    nFoundIndex = 0;
            
            this.cbMicrophone.Clear();
            this.cbMicrophone.AddString(this.m_sOemDefaultMicrophoneDevice);

            List<string> oDeviceList = VstTalkbackClient.TalkbackClient.GetRecordingNames();

            for (int nIndex = 0; nIndex < oDeviceList.Count; nIndex++)
            {
                // Exact, case-sensitive match with no break, so with duplicate names the last one
                // wins. For example, devices {A, B} and name B give index 2, because the default
                // entry takes position 0.
                if (sDeviceName == oDeviceList[nIndex])
                {
                    nFoundIndex = nIndex + 1;
                }//if
                this.cbMicrophone.AddString(oDeviceList[nIndex]);
            }//for

            this.cbMicrophone.SelectedIndex = nFoundIndex;
        }//SelectMicrophoneDevice

        //----------------------------------------------------------------------
        public string GetMicrophoneDevice()
        {
            // 0 = Default Device
            int nIndex = this.cbMicrophone.SelectedIndex;

            // The default entry and no selection both give an empty string.
            if (nIndex <= 0)
                return "";
            else
                return this.cbMicrophone.GetString(nIndex);
        }//GetMicrophoneDevice

        //----------------------------------------------------------------------
        public void ServerListClear()
        {
            // Clears both stores together to keep them index-aligned.
            m_oList.Clear();
            ListServers.Clear();
        }//ServerListClear

        //----------------------------------------------------------------------
        public bool ServerListAdd(ref stNotifServerElement oElement)
        {
            // Returns false and adds nothing once MAX_COUNT entries are held.
            return this.ServerListAddInternal(ref oElement);
        }//ServerListAdd

        //----------------------------------------------------------------------
        public int ServerListCount()
        {
            return m_oList.Count;
        }//ServerListCount

        //----------------------------------------------------------------------
        public bool ServerListGet(int nIndex, ref stNotifServerElement oElement)
        {
            bool bRetVal = false;

            // An out-of-range index returns false and leaves oElement as it was passed in.
            if (nIndex >= 0 && nIndex < m_oList.Count)
            {
                oElement = m_oList[nIndex];
                bRetVal = true;
            }//if

            return bRetVal;
        }//ServerListGet

        //----------------------------------------------------------------------
        // Private functions
        //----------------------------------------------------------------------
        private bool ServerListAddInternal(ref stNotifServerElement oElement)
        {
            if (m_oList.Count >= MAX_COUNT)
            {
                return false;
            }
            else
            {
                // The data entry and its display line are appended together so their indexes stay
                // equal.
                m_oList.Add(oElement);
                ListServers.AddLine(oElement.sName);

                // Selects the first line when nothing is selected yet, for example right after
                // adding to an empty list.
                if (ListServers.GetSelectedIndex() < 0)
                {
                    ListServers.SelectLine(0);
                }
                return true;
            }
        }//ServerListAddInternal

        //----------------------------------------------------------------------
        private void ServerListModifyInternal(int nIndex, ref stNotifServerElement oElement)
        {
            // Indexes outside the list are ignored without error.
            if (nIndex >= 0 && nIndex < m_oList.Count)
            {
                // Replaces both the entry and its displayed name at the same index.
                m_oList[nIndex] = oElement;
                ListServers.ModifyLine(nIndex, oElement.sName);
            }//if
        }//ServerListModifyInternal

        //----------------------------------------------------------------------
        public void LoadOemSkin(string oPath, string sLang)
        {
            // Defaults used when the ini files are not read; the title and the mode label are
            // combined into the name label at the end.
            string sOemTitle = "GardeNex OneTrack";
            string sLbCms = "CMS";
            string sLbRescueServer = "Rescue Server";
            string sConfigFileName = "";

            // Kept for NotificationServerForm, which receives the same path and language.
            m_sOemSkinPath = oPath;
            m_sOemLang = sLang;

            // Reads from oPath plus \Captions\<lang>\; for example, language French gives
            // Captions\French\OEM.ini under oPath.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "OEM.ini") == true)
            {
                sOemTitle = m_oIniFile.Read("COMPANY", "APPLICATION_TITLE", sOemTitle);
                this.LbAboutCopyright.Text = m_oIniFile.Read("COMPANY", "COPYRIGHT", "© 2024 GardeNex Networks");
            }//if OEM.ini file exists

            // Rescue-server mode reads its own captions file, so RescueServerMode must be set
            // before this call to get the right captions and name label.
            if (this.m_bRescueServerMode == true)
            {
                sConfigFileName = "RescueServer.ini";
            }//if
            else
            {
                sConfigFileName = "CMS.ini";
            }//else

            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", sConfigFileName) == true)
            {
                // Applied to the panel's top-level Controls collection before the individual keys
                // below are read.
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                sLbCms = m_oIniFile.Read("LABELS", "LB_CMS", sLbCms);
                sLbRescueServer = m_oIniFile.Read("LABELS", "LB_RESCUE_SERVER", sLbRescueServer);

                m_oOemLbVersion = m_oIniFile.Read("LABELS", "LB_VERSION", m_oOemLbVersion);
                m_oOemLbServerName = m_oIniFile.Read("LABELS", "LB_SERVER_NAME", m_oOemLbServerName);
                m_oOemLbAddServer = m_oIniFile.Read("LABELS", "LB_ADD_SERVER", m_oOemLbAddServer);
                m_oOemLbModifyServer = m_oIniFile.Read("LABELS", "LB_MODIFY_SERVER", m_oOemLbModifyServer);
                m_oOemLbAudioNone = m_oIniFile.Read("LABELS", "LB_AUDIO_NONE", m_oOemLbAudioNone);

                m_oOemMsgPasswordEmpty1 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_EMPTY1", "Invalid Password");
                m_oOemMsgPasswordEmpty2 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_EMPTY2", "The password cannot be empty.");
                m_oOemMsgPasswordMismatch1 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_MISMATCH1", "Invalid Password");
                m_oOemMsgPasswordMismatch2 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_MISMATCH2", "The 2 passwords are not the same.");

                // Unit suffix used when the alert-delay entries are rebuilt below.
                m_sOemSecond = m_oIniFile.Read("LABELS", "LB_SECOND", "sec");
                m_sOemDefaultMicrophoneDevice = m_oIniFile.Read("LABELS", "LB_MICROPHONE_DEFAULT_DEVICE", "Default Device");
            }//if caption file exists

            // The name label is always set to title plus mode label, whether or not the files were
            // read.
            if (this.m_bRescueServerMode == true)
            {
                this.LbAboutName.Text = sOemTitle + " " + sLbRescueServer;
            }//if
            else
            {
                this.LbAboutName.Text = sOemTitle + " " + sLbCms;
            }//else
            this.LbAboutVersion.Text = m_oOemLbVersion + " " + m_oVersionString;

            // The server list column header takes the localized server-name caption.
            this.ListServers.Header = this.m_oOemLbServerName;

            // Remember the current choice so a change of language keeps it: index 3 (20 s) is
            // still 3 after the rebuild. No selection (-1) becomes 0, the 5 s entry.
            int nAlertDelayIndex = this.comboAlertDelay.SelectedIndex;
            if (nAlertDelayIndex < 0)
            {
                nAlertDelayIndex = 0;
            }//if

            this.comboAlertDelay.Clear();

            // Ten fixed delays at indexes 0 to 9. CommLostDelay exchanges these indexes, not
            // seconds, so reordering or inserting entries changes what stored values mean.
            this.comboAlertDelay.AddString("5 " + this.m_sOemSecond);
            this.comboAlertDelay.AddString("10 " + this.m_sOemSecond);
            this.comboAlertDelay.AddString("15 " + this.m_sOemSecond);
            this.comboAlertDelay.AddString("20 " + this.m_sOemSecond);
            this.comboAlertDelay.AddString("25 " + this.m_sOemSecond);
            this.comboAlertDelay.AddString("30 " + this.m_sOemSecond);
            this.comboAlertDelay.AddString("45 " + this.m_sOemSecond);
            this.comboAlertDelay.AddString("60 " + this.m_sOemSecond);
            this.comboAlertDelay.AddString("90 " + this.m_sOemSecond);
            this.comboAlertDelay.AddString("120 " + this.m_sOemSecond);

            this.comboAlertDelay.SelectedIndex = nAlertDelayIndex;
        }//LoadOemSkin

        //----------------------------------------------------------------------
        private void EnableControls()
        {
            if (m_bLoaded == false)
                return;

            // In rescue mode the alerts button is hidden, so the password and about buttons move
            // into slots 2 and 3 to close the gap; otherwise they take slots 3 and 4.
            if (m_bRescueServerMode == true)
            {
                this.BtnPassword2.Location = m_oBtnLocation2;
                this.BtnAbout2.Location = m_oBtnLocation3;
            }//if
            else
            {
                this.BtnPassword2.Location = m_oBtnLocation3;
                this.BtnAbout2.Location = m_oBtnLocation4;
            }//else

            this.BtnAlerts.Visible = (m_bRescueServerMode ? false : true);

            LbAboutRegistered.Visible = false;

            // Only the button of the current tab shows as pushed.
            BtnServers2.Pushed = m_nTabBtnIndex == 0 ? true : false;
            BtnAlerts.Pushed = m_nTabBtnIndex == 1 ? true : false;
            BtnPassword2.Pushed = m_nTabBtnIndex == 2 ? true : false;
            BtnAbout2.Pushed = m_nTabBtnIndex == 3 ? true : false;

            groupServers.Visible = m_nTabBtnIndex == 0 ? true : false;

            // The tab 1 groups show only outside rescue mode. In rescue mode the alerts button is
            // hidden, so this tab cannot be chosen by a click.
            groupAudio.Visible = (m_nTabBtnIndex == 1 && m_bRescueServerMode == false) ? true : false;
            groupCommLost.Visible = (m_nTabBtnIndex == 1 && m_bRescueServerMode == false) ? true : false;
            groupIgnoredEvents.Visible = (m_nTabBtnIndex == 1 && m_bRescueServerMode == false) ? true : false;

            groupPassword.Visible = m_nTabBtnIndex == 2 ? true : false;
            // Tab 3 shows the about group in both modes, the microphone and import/export groups
            // in normal mode, and the IP switching group only in rescue mode.
            groupMicrophone.Visible = (m_nTabBtnIndex == 3 && m_bRescueServerMode == false) ? true : false;
            groupIpSwitch.Visible = (m_nTabBtnIndex == 3 && m_bRescueServerMode == true) ? true : false;
            groupImportExport.Visible = (m_nTabBtnIndex == 3 && m_bRescueServerMode == false) ? true : false;

            groupAbout.Visible = (m_nTabBtnIndex == 3) ? true : false;

            // Test and loop need a real sound, so both stay disabled while None (index 0) or
            // nothing is selected.
            BtnTestAudio.Enabled = cbAudio.SelectedIndex > 0;
            checkLoopAudio.Enabled = cbAudio.SelectedIndex > 0;

            // The e-mail settings button is available only while the comm-lost e-mail box is
            // checked.
            BtnEmailSettings.Enabled = checkEmailCommLost.Checked;

            //ip switching
            this.lbDefaultIPv4.Enabled = groupIpSwitch.Checked;
            // The address fields follow the group's own check box.
            this.tbDefaultIPv4.Enabled = groupIpSwitch.Checked;
            this.lbDefaultSubnetMask.Enabled = groupIpSwitch.Checked;
            this.tbDefaultSubnetMask.Enabled = groupIpSwitch.Checked;
        }//EnableControls

        //----------------------------------------------------------------------
        private void BtnAccept2_ButtonClick(object sender, ButtonEventArgs e)
        {
            // When the passwords fail, ValidateData shows a message and ButtonAccept is not
            // raised.
            if (ValidateData() == true)
            {
                OnButtonAccept(e);
            }//if
        }//BtnAccept2_ButtonClick

        //----------------------------------------------------------------------
        private void BtnCancel2_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Cancel needs no validation and is forwarded at once.
            OnButtonCancel(e);
        }//BtnCancel2_ButtonClick

        //----------------------------------------------------------------------
        private bool ValidateData()
        {
            string sPassword = tbPassword.Text;
            string sConfirmPassword = tbConfirmPassword.Text;

            //Must be same
            if (sPassword != sConfirmPassword)
            {
                // The mismatch is checked first, so one empty and one filled box reports a
                // mismatch. Only two equal, empty boxes reach the empty check.
                this.ShowMessageBox(m_oOemMsgPasswordMismatch1, m_oOemMsgPasswordMismatch2, 2);
                return false;
            }//if

            if (sPassword == "")
            {
                this.ShowMessageBox(m_oOemMsgPasswordEmpty1, m_oOemMsgPasswordEmpty2, 2);
                return false;
            }//if

            return true;
        }//ValidateData

        //----------------------------------------------------------------------
        private void BtnServers2_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Each tab button only records its index and lets EnableControls redo the layout.
            m_nTabBtnIndex = 0;
            this.EnableControls();
        }//BtnServers2_ButtonClick

        //----------------------------------------------------------------------
        private void BtnAlerts_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_nTabBtnIndex = 1;
            this.EnableControls();
        }//BtnAlerts_ButtonClick

        //----------------------------------------------------------------------
        private void BtnPassword2_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_nTabBtnIndex = 2;
            this.EnableControls();
        }//BtnPassword2_ButtonClick

        //----------------------------------------------------------------------
        private void BtnAbout2_ButtonClick(object sender, ButtonEventArgs e)
        {
            m_nTabBtnIndex = 3;
            this.EnableControls();
        }//BtnAbout2_ButtonClick

        //----------------------------------------------------------------------
        private void ListServers_ButtonAdd(object sender, SimpleEventArgs e)
        {
            // Opens the server editor modally with the same mode flags and localisation. The
            // returned element is stored only when the editor reports that it was accepted.
            NotificationServerForm oDlg = new NotificationServerForm(m_bEmbeddedMode, m_bRescueServerMode);

            oDlg.Text = m_oOemLbAddServer;
            oDlg.m_sInstalledPath = m_sOemSkinPath;
            oDlg.m_sLang = m_sOemLang;

            oDlg.ShowDialog(this);

            if (oDlg.m_bAccepted == true)
            {
                stNotifServerElement oElement = oDlg.m_oNotifServerElement;

                this.ServerListAddInternal(ref oElement);
            }//if
            oDlg.Dispose();
        }//ListServers_ButtonAdd

        //----------------------------------------------------------------------
        private void ListServers_ButtonModify(object sender, SimpleEventArgs e)
        {
            // nParam1 is used as the row index into m_oList; a negative value does nothing.
            int nIndex = (int)e.nParam1;

            if (nIndex >= 0)
            {
                stNotifServerElement oElement = m_oList[nIndex];

                // The editor is seeded with the current entry, and its result replaces that entry
                // at the same index.
                NotificationServerForm oDlg = new NotificationServerForm(m_bEmbeddedMode, m_bRescueServerMode);

                oDlg.Text = m_oOemLbModifyServer;
                oDlg.m_oNotifServerElement = oElement;
                oDlg.m_sInstalledPath = m_sOemSkinPath;
                oDlg.m_sLang = m_sOemLang;

                oDlg.ShowDialog(this);

                if (oDlg.m_bAccepted == true)
                {
                    stNotifServerElement oNewElement = oDlg.m_oNotifServerElement;

                    this.ServerListModifyInternal(nIndex, ref oNewElement);
                }//if
                oDlg.Dispose();
            }//if
        }//ListServers_ButtonModify

        //----------------------------------------------------------------------
        private void ListServers_ButtonDelete(object sender, SimpleEventArgs e)
        {
            int nIndex = (int)e.nParam1;

            if (nIndex >= 0)
            {
                // Removed from both stores before reselecting, so the counts match.
                m_oList.RemoveAt(nIndex);
                ListServers.DeleteLine(nIndex);

                // Keep the same position, which now holds the next row, or step back when the last
                // row was deleted. With three rows, deleting index 2 leaves two, so row 1 is
                // selected; deleting the only row gives -1, and nothing is selected.
                if (nIndex >= ListServers.GetLineCount())
                {
                    nIndex--;
                }
                if (nIndex >= 0 && nIndex < ListServers.GetLineCount())
                {
                    ListServers.SelectLine(nIndex);
                }//if
                
            }//if
        }//ListServers_ButtonDelete

        private void LbAboutVersion_Click(object sender, EventArgs e)
        {

        }

        private void cbAudio_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // A selection change re-evaluates whether test and loop are enabled.
            this.EnableControls();
        }

        private void BtnTestAudio_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Sends the displayed sound name. The test button is disabled at index 0, so a click
            // never sends the None caption.
            string sName = cbAudio.GetString(cbAudio.SelectedIndex);
            StringEventArgs oEvent = new StringEventArgs(0, 0, sName);

            OnButtonTest(oEvent);
        }//BtnTestAudio_ButtonClick

        public string GetAudio()
        {
            int nIndex = cbAudio.SelectedIndex;

            // None or no selection returns an empty string rather than the localized None caption.
            if (nIndex <= 0)
                return "";
            else
                return cbAudio.GetString(nIndex);
        }

        public void SetAudio(string sName)
        {
            int nIndex = 0;
            int nCount;
            string sFound;

            // Comparison is case-insensitive on both sides, and a name not in the list selects
            // index 0, None. The search runs over the current entries, so call this after
            // AudioListFill.
            sName = sName.ToLower();

            nCount = (int)cbAudio.GetCount();

            for (int nInc = 0; nInc < nCount; nInc++)
            {
                sFound = cbAudio.GetString(nInc).ToLower();

                if (sFound == sName)
                {
                    nIndex = nInc;
                    break;
                }//if
            }//for

            cbAudio.SelectedIndex = nIndex;
        }

        public bool GetAudioLoop()
        {
            return this.checkLoopAudio.Checked;
        }

        public void SetAudioLoop(bool bLoop)
        {
            this.checkLoopAudio.Checked = bLoop;
        }

        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // Returns true only when MsgBox.ShowModal returns true; the embedded-mode flag is
            // passed through.
            return (MsgBox.ShowModal(Title, Description, (int)Icon, this, this.m_bEmbeddedMode) == true);
        }

        /// <summary>
        /// The value is a position in the ten-entry delay list, not seconds: 0 is 5 s, 7 is 60 s, 9
        /// is 120 s.
        /// </summary>
        public int CommLostDelay
        {
            get
            {
                return this.comboAlertDelay.SelectedIndex;
            }
            set
            {
                this.comboAlertDelay.SelectedIndex = value;
            }
        }

        public bool GetCommLostEmail()
        {
            return this.checkEmailCommLost.Checked;
        }

        public void SetCommLostEmail(bool bEnable)
        {
            this.checkEmailCommLost.Checked = bEnable;
            // EnableControls is called directly so the settings button follows the new value.
            this.EnableControls();
        }

        private void checkEmailCommLost_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableControls();
        }

        public bool GetHideIgnoredEvents()
        {
            return this.checkHideIgnoredEvents.Checked;
        }

        public void SetHideIgnoredEvents(bool bEnable)
        {
            this.checkHideIgnoredEvents.Checked = bEnable;
            this.EnableControls();
        }

        private void cbAudio_Load(object sender, EventArgs e)
        {

        }

        private void BtnEmailSettings_ButtonClick(object sender, ButtonEventArgs e)
        {
            var sName = "";
            // The e-mail settings event carries an empty string.
            var oEvent = new StringEventArgs(0, 0, sName);

            OnButtonEmailSettings(oEvent);
        }

        private void BtnImport_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The chosen file is not read here; its path goes to the host through ButtonImport,
            // and cancelling the dialog raises nothing.
            OpenFileDialog oOpenFileDialog = new OpenFileDialog();

            oOpenFileDialog.Filter = "Config Files (.cfg)|*.cfg";
            oOpenFileDialog.FilterIndex = 1;
            oOpenFileDialog.Multiselect = false;

            if (oOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                //Get the target file path	
                StringEventArgs oEvent = new StringEventArgs(0, 0, oOpenFileDialog.FileName);
                OnButtonImport(oEvent);
            }//if
        }//BtnImport_ButtonClick

        private void BtnExport_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Suggests a default file name with the .cfg extension, and RestoreDirectory puts the
            // process working directory back after the dialog closes. Only the path is passed on,
            // through ButtonExport.
            SaveFileDialog oSaveFileDialog = new SaveFileDialog();

            oSaveFileDialog.Filter = "Config Files (.cfg)|*.cfg";
            oSaveFileDialog.FilterIndex = 1;
            oSaveFileDialog.RestoreDirectory = true;
            oSaveFileDialog.DefaultExt = ".cfg";
            oSaveFileDialog.FileName = "OneTrackCmsConfigBackup.cfg";

            if (oSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                //Get the target file path	
                StringEventArgs oEvent = new StringEventArgs(0, 0, oSaveFileDialog.FileName);
                OnButtonExport(oEvent);
            }//if
        }//BtnExport_ButtonClick

        private void groupIpSwitch_Enter(object sender, EventArgs e)
        {

        }

        private void groupIpSwitch_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the group's check box enables or disables the address fields.
            this.EnableControls();
        }

        public bool IpSwitchEnabled
        {
            get
            {
                return this.groupIpSwitch.Checked;
            }
            set
            {
                this.groupIpSwitch.Checked = value;
                // Reapplies enabling directly, so the fields follow a value set from code too.
                this.EnableControls();
            }
        }

        public string DefaultIPv4
        {
            get
            {
                // Raw text, not parsed or checked here.
                return this.tbDefaultIPv4.Text;
            }
            set
            {
                this.tbDefaultIPv4.Text = value;
            }
        }

        public string DefaultSubnetMask
        {
            get
            {
                return this.tbDefaultSubnetMask.Text;
            }
            set
            {
                this.tbDefaultSubnetMask.Text = value;
            }
        }
    }//NotificationSetupDlg
}//namespace
