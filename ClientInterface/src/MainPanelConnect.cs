/*
 * Runs the sign-in panel. The Load handler sets m_bLoaded, and until then the property setters
 * only store their flags; Load then applies them all through PositionControls,
 * ApplyConnectionState and ApplyCheckRememberMe. Combo box positions are translated to server
 * numbers through m_oServerListIndexes, so hidden servers keep their numbers. User actions (login,
 * logoff, setup, playback, remember-me, server change) are passed to the host only as events. The
 * host drives state back through Connected, the mode properties and the server list methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalraRo;
using GarneNix;
using VstTools;

namespace ClientInterface
{
    public partial class MainPanelConnect : UserControl
    {
        bool m_bRememberMeVisible = true;
        /// <summary>
        /// Set only in Load. Each Apply and Position method returns at once while it is false, so
        /// settings made before Load wait there to be applied.
        /// </summary>
        bool m_bLoaded = false;
        bool m_bRemoteMode = false;
        bool m_bCmdLineMode = false;
        bool m_bConnected;

        int m_nServerCount;
        /// <summary>
        /// Maps each combo box position to its server number. Hidden servers are left out but still
        /// use up a number.
        /// </summary>
        List<int> m_oServerListIndexes = new List<int>();

        string m_sOemButtonConnect = "Connect";
        string m_sOemButtonDisconnect = "Disconnect";
        string m_sOemButtonLogin = "Login";
        string m_sOemButtonLogoff = "Logoff";
        CIniFileTools m_oIniFile = new CIniFileTools();

        public MainPanelConnect()
        {
            InitializeComponent();

            m_oServerListIndexes.Clear();
        }

        private void MainPanelConnect_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;

            // tbFakePassword sits exactly over tbPassword, and ApplyConnectionState shows one or
            // the other.
            tbFakePassword.Location = tbPassword.Location;

            cbServer.ImageList = imageList1;


            // Layout must run before ApplyConnectionState, because that method sets visibility and
            // focus on controls that PositionControls has just placed.
            PositionControls();


            ApplyConnectionState();
            ApplyCheckRememberMe();

        }


        private void BtnSetup_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonClientSetup(e);
        }

        /// <summary>
        /// Returns -1 for any index outside the list, including -1 when nothing is selected.
        /// </summary>
        int CbServerIndexToServerNo(int nIndex)
        {
            int nServerNo = -1;

            if (nIndex >= 0 && nIndex < m_oServerListIndexes.Count)
            {
                nServerNo = m_oServerListIndexes[nIndex];
            }

            return nServerNo;
        }

        /// <summary>
        /// Linear search that returns -1 for a hidden or unknown server. Example: after adding A
        /// (visible), B (hidden) and C (visible), the list is [0,2]. Index 1 maps to server 2, and
        /// server 1 maps to -1.
        /// </summary>
        int CbServerNoToIndex(int nServerNo)
        {
            for (int i = 0; i < m_oServerListIndexes.Count; i++)
            {
                if (m_oServerListIndexes[i] == nServerNo)
                {
                    return i;
                }
            }

            return -1;
        }

        private void BtnLogin_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Sends the server number, not the combo box index, so the host never sees positions
            // shifted by hidden entries.
            SimpleEventArgs oSelectionArgs = new SimpleEventArgs(CbServerIndexToServerNo(cbServer.SelectedIndex), 0);

            this.OnButtonLogin(oSelectionArgs);
        }

        private void BtnLogoff_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonLogoff(e);
        }


        public bool RememberMeVisible
        {
            set
            {
                m_bRememberMeVisible = value;
                // Before Load only the flag is kept, and ApplyConnectionState later uses it for
                // the checkbox's visibility.
                if (m_bLoaded)
                {
                    checkRememberMe.Visible = value && !m_bConnected;
                    PositionControls();
                }
            }
            get
            {
                return m_bRememberMeVisible;
            }
        }

        public bool RememberMeChecked
        {
            set
            {
                // The checkbox is written even before Load, but the username and password fields
                // only follow it once the panel is loaded.
                checkRememberMe.Checked = value;
                if(m_bLoaded)
                {
                    ApplyCheckRememberMe();
                }
            }

            get
            {
                return checkRememberMe.Checked;
            }

        }

        private void checkRememberMe_CheckedChanged(object sender, EventArgs e)
        {
            bool bChecked = checkRememberMe.Checked;

            ApplyCheckRememberMe();

            SimpleEventArgs oEventArgs = new SimpleEventArgs(bChecked, false);
            OnCheckRememberMe(oEventArgs);
        }

        private void ApplyCheckRememberMe()
        {
            if (!m_bLoaded)
            {
                return;
            }

            bool bChecked = checkRememberMe.Checked;

            // Fields are disabled only while remembered and not connected. When connected they
            // stay enabled, and LabelMode (set in ApplyConnectionState) keeps them read-only in
            // appearance. Example: checked and disconnected gives false; checked and connected
            // gives true.
            tbUsername.Enabled = !bChecked || m_bConnected;
            tbPassword.Enabled = !bChecked || m_bConnected;
            lbUsername.Enabled = !bChecked || m_bConnected;
            lbPassword.Enabled = !bChecked || m_bConnected;
        }

        public bool RemoteMode
        {
            set { 
                m_bRemoteMode = value;
                if(m_bLoaded)
                {
                    PositionControls();
                }
            }


            get
            {
                return m_bRemoteMode;
            }
        }

        public bool CmdLineMode
        {
            set {   
                m_bCmdLineMode = value;
                if (m_bLoaded)
                {
                    PositionControls();
                }
            }


            get
            {
                return m_bCmdLineMode;
            }
        }

        public string CmdLineServerName
        {
            set { lbCmdLineServerName.Text = value; }
            get { return lbCmdLineServerName.Text; }
        }


        public bool Connected
        {
            set
            {
                m_bConnected = value;

                if(m_bLoaded)
                {
                    // Order matters: connection state sets LabelMode and visibility first, and the
                    // remember-me pass then settles Enabled from the same m_bConnected.
                    ApplyConnectionState();
                    ApplyCheckRememberMe();
                }
            }

            get
            {
                return m_bConnected;
            }
        }

        private void ApplyConnectionState()
        {
            if(!m_bLoaded)
            {
                return;
            }

            BtnLogin.Visible   =  !m_bConnected;
            BtnLogoff.Visible   = m_bConnected;

            // The checkbox is shown only when allowed by RememberMeVisible and while disconnected.
            checkRememberMe.Visible = m_bRememberMeVisible && !m_bConnected;


            tbUsername.LabelMode = m_bConnected;
            tbPassword.LabelMode = m_bConnected;
            cbServer.LabelMode = m_bConnected;

            tbUsername.TabStop = !m_bConnected;
            tbPassword.TabStop = !m_bConnected;
            cbServer.TabStop = !m_bConnected;


            // The fake box is always a label. When connected it replaces the real password box, so
            // the real password text is no longer shown.
            tbFakePassword.LabelMode = true;
            tbPassword.Visible = (m_bConnected) ? false : true;
            tbFakePassword.Visible = (m_bConnected) ? true : false;


            // Focus goes to whichever of login or logoff was just made visible, so Enter or Space
            // works at once.
            if (m_bConnected)
            {
                BtnLogoff.Focus();
            }
            else
            {
                BtnLogin.Focus();
            }

        }

 

        private void PositionControls()
        {
            if (!m_bLoaded)
            {
                return;
            }


            // Cmd-line mode shows a fixed server name in place of the combo box and Setup button.
            // Remote mode alone shows the combo box.
            LbServer.Visible = m_bRemoteMode || m_bCmdLineMode;

            lbCmdLineServerName.Visible = m_bCmdLineMode;

            cbServer.Visible = m_bRemoteMode && !m_bCmdLineMode;
            BtnSetup.Visible = m_bRemoteMode && !m_bCmdLineMode;


            if (m_bRemoteMode || m_bCmdLineMode)
            {
                BtnLogin.Text = m_sOemButtonConnect;
                BtnLogoff.Text = m_sOemButtonDisconnect;

                // With the designer sizes, panelTop ends at 36, so the name and password panel
                // starts at 36 and the buttons at 36+96=132.
                panelNamePass.Top = panelTop.Top + panelTop.Height;

            }
            else
            {
                BtnLogin.Text = m_sOemButtonLogin;
                BtnLogoff.Text = m_sOemButtonLogoff;
                panelNamePass.Top = 0;
            }

            panelButtons.Top  = panelNamePass.Top + panelNamePass.Height;



            // When remember-me is hidden, the buttons move up by the checkbox height. With
            // designer sizes that is 22, giving 132-22=110 in remote mode.
            if (!this.RememberMeVisible)
            {
                panelButtons.Top -= checkRememberMe.Height;
            }

        }





        /// <summary>
        /// Captions load only if the ini is found under oPath, a Captions folder and the language
        /// folder. On failure every caption keeps its current value. The button texts read here are
        /// applied only the next time PositionControls runs.
        /// </summary>
        public void LoadOemSkin( string oPath, string sLang)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\" + sLang + @"\", "Main.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                m_sOemButtonConnect = m_oIniFile.Read("BUTTONS", "BTN_CONNECT", "Connect");
                m_sOemButtonDisconnect = m_oIniFile.Read("BUTTONS", "BTN_DISCONNECT", "Disconnect");
                m_sOemButtonLogin = m_oIniFile.Read("BUTTONS", "BTN_LOGIN", "Login");
                m_sOemButtonLogoff = m_oIniFile.Read("BUTTONS", "BTN_LOGOFF", "Logoff");

            }
        }




        public void ServerListClear()
        {
            // Resets both the combo box and the number map together, so positions and server
            // numbers stay aligned.
            cbServer.Clear();

            m_oServerListIndexes.Clear();

            m_nServerCount = 0;

        }

        /// <summary>
        /// Must be called in server number order: each call takes the next number, whether or not
        /// the entry is shown. Item type 0 or 1 chooses the server or group image from imageList1.
        /// </summary>
        public void ServerListAdd(string sServerName, bool bGroup, bool bHidden)
        {
            int nItemType = 0;
            if (bGroup)
            {
                nItemType = 1;
            }


            if (!bHidden)
            {
                m_oServerListIndexes.Add(m_nServerCount);

                cbServer.AddString(sServerName, nItemType);
            }


            m_nServerCount++;
        }




        public string Username
        {
            set { tbUsername.Text = value; }
            get { return tbUsername.Text; }
        }


        public string Password
        {
            set { tbPassword.Text = value; }
            get { return tbPassword.Text; }
        }


        [System.ComponentModel.Browsable(false)]
        public int SelectedServer
        {
            get
            {
                return CbServerIndexToServerNo(cbServer.SelectedIndex);
            }

            set
            {
                // An unknown or hidden server number falls back to the first combo box entry
                // instead of clearing the selection.
                int nSelectedServer = CbServerNoToIndex(value);

                if(nSelectedServer < 0)
                {
                    nSelectedServer = 0;
                }

                cbServer.SelectedIndex = nSelectedServer;
            }
        }



        private void cbServer_SelectedIndexChanged_1(object sender, SimpleEventArgs e)
        {
            // The combo box reports its new position in nParam1, and that position is turned into
            // a server number before being raised.
            int nParam1 = (int)e.nParam1;

            SimpleEventArgs oSelectionArgs = new SimpleEventArgs(CbServerIndexToServerNo(nParam1), 0);

            OnComboServerChanged(oSelectionArgs);
        }

        public event SimpleEventHandler ComboServerChanged;
        protected virtual void OnComboServerChanged(SimpleEventArgs e)
        {
            if (ComboServerChanged != null)
                ComboServerChanged(this, e);
        }


        public event EventHandler ButtonClientSetup;
        protected virtual void OnButtonClientSetup(EventArgs e)
        {
            if (ButtonClientSetup != null)
                ButtonClientSetup(this, e);
        }

        public event SimpleEventHandler ButtonLogin;
        protected virtual void OnButtonLogin(SimpleEventArgs e)
        {
            if (ButtonLogin != null)
                ButtonLogin(this, e);
        }

        public event EventHandler ButtonLogoff;
        protected virtual void OnButtonLogoff(EventArgs e)
        {
            if (ButtonLogoff != null)
                ButtonLogoff(this, e);
        }

        public event SimpleEventHandler CheckRememberMe;
        protected virtual void OnCheckRememberMe(SimpleEventArgs e)
        {
            if (CheckRememberMe != null)
                CheckRememberMe(this, e);
        }




        private void tbUsername_EnterKey(object sender, EventArgs e)
        {
            tbPassword.Focus();
        }


        private void tbPassword_EnterKey(object sender, EventArgs e)
        {
            // Pressing Enter in the password box acts like clicking Login. Focus moves to the
            // button first, then the login event is raised with the selected server number.
            BtnLogin.Focus();

            SimpleEventArgs oSelectionArgs = new SimpleEventArgs(CbServerIndexToServerNo(cbServer.SelectedIndex), 0);

            this.OnButtonLogin(oSelectionArgs);
        }

        public event EventHandler ButtonPlayback;
        protected virtual void OnButtonPlayback(EventArgs e)
        {
            if (ButtonPlayback != null)
                ButtonPlayback(this, e);
        }

        public void EnableButtonPlayback(bool bEnable)
        {
            BtnPlayback.Enabled = bEnable;
        }



        public void ShowButtonPlayback(bool bShow)
        {
            BtnPlayback.Visible = bShow;
        }

        private void BtnPlayback_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonPlayback(e);
        }

        /// <summary>
        /// Simulates clicks for random testing. When connected, logoff fires with a 1 in 30 chance,
        /// since Next(0, 30) returns 0 to 29. When disconnected, login fires with a 1 in 5 chance.
        /// It calls the click handlers directly, so the same events reach the host.
        /// </summary>
        public void TestRandomAction(ref Random oRandom)
        {
            if (m_bConnected)
            {
                if (oRandom.Next(0, 30) == 0)
                {
                    ButtonEventArgs e = new ButtonEventArgs(0, 0, false);

                    this.BtnLogoff_ButtonClick(null, e);
                }

            }
            else
            { //we have not connected yet

                if (oRandom.Next(0, 5) == 0)
                {
                    ButtonEventArgs e = new ButtonEventArgs(0, 0, false);

                    this.BtnLogin_ButtonClick(null, e);
                }
            }



            return;
        }



    }
}
