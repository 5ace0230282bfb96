/*
 * Hosts an account editor as a UserControl. The host fills it through Username, Password,
 * SetCameraFlag and SetGlobalFlag, and reads it back through the matching getters once
 * ButtonAccept fires. Per-camera rights live in grid1 as nine lines of 64 checkbox cells:
 * gridLabels names each line, and gridAll holds one tri-state 'all' box per line that
 * UpdateCheckboxAll keeps in step. The level combo and the rights are tied both ways: picking a
 * preset in comboLevel writes a fixed pattern of checks, and every change to a check, from the
 * user or the host, runs SetLevelCombo to find which preset the current pattern matches. Accept
 * raises its event only when ValidateInterface passes, and LoadOemSkin can replace captions and
 * messages from a per-language INI file after construction.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using GarneNix;
using VstTools;

namespace DialogInterface
{
    public partial class UserAccountDlg : UserControl
    {
        #region Constant

        /// <summary>
        /// Number of cameras, each one checkbox column in grid1; the designer's 1600-pixel grid1
        /// width equals 64 columns of 25 pixels.
        /// </summary>
        private const int MAX_CAM = 64;
        /// <summary>
        /// Number of per-camera right lines in all three grids; also the length of
        /// m_sOemCameraRights, which is indexed by grid line.
        /// </summary>
        private const int GRID_COUNT = 9;
        #endregion

        #region Message handlers, Accept and Cancel buttons

        /// <summary>
        /// Raised only after ValidateInterface accepts the input; the ButtonEventArgs from the
        /// click are passed on as the event data.
        /// </summary>
        public event EventHandler ButtonAccept;
        protected virtual void OnButtonAccept( EventArgs e )
        {
            if ( ButtonAccept != null )
                ButtonAccept( this, e );
        }

        /// <summary>
        /// Raised on every Cancel click, with no validation.
        /// </summary>
        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel( EventArgs e )
        {
            if ( ButtonCancel != null )
                ButtonCancel( this, e );
        }
        #endregion

        #region Private variable definitions

        /// <summary>
        /// Set by the Load event. Until then the Username setter skips EnableControls, and the Load
        /// handler applies it once instead.
        /// </summary>
        private bool m_bLoaded;

        /// <summary>
        /// Used only by LoadOemSkin. The strings below are the built-in English texts shown when no
        /// skin is loaded, and the same texts are passed to Read as defaults.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();
        private string m_sOemMsgUsernameEmpty1 = "Invalid Username";
        private string m_sOemMsgUsernameEmpty2 = "The username cannot be empty.";
        private string m_sOemMsgPasswordEmpty1 = "Invalid Password";
        private string m_sOemMsgPasswordEmpty2 = "The password cannot be empty.";
        private string m_sOemMsgPasswordMismatch1 = "Invalid Password";
        private string m_sOemMsgPasswordMismatch2 = "The 2 passwords are not the same.";
        /// <summary>
        /// Captions for comboLevel in index order. Indexes 0 to 3 are the presets that
        /// SetLevelCombo and comboLevel_SelectedIndexChanged recognise; index 4 is the custom level
        /// that leaves the checks alone.
        /// </summary>
        private string[] m_sOemUserLevel = new string[5];
        private string[] m_sOemCameraRights = new string[9];
        private string m_sOemAll = "All";

        /// <summary>
        /// Passed to MsgBox.ShowModal with every message box; defaults to true.
        /// </summary>
        private bool m_bEmbeddedMode = true;
        #endregion

        //#############################################################################################################
        // Public code
        //#############################################################################################################

        #region Initialization functions

        /// <summary>
        /// Class initialization.
        /// </summary>
        public UserAccountDlg()
        {
            InitializeComponent();

            //Copy of the 'user level' list
            m_sOemUserLevel[0] = "Administrator";
            m_sOemUserLevel[1] = "Power User";
            m_sOemUserLevel[2] = "PTZ User";
            m_sOemUserLevel[3] = "Viewing User";
            m_sOemUserLevel[4] = "Custom User";

            //Copy of the 'camera rights' labels
            m_sOemCameraRights[0] = "Camera Visible:";
            m_sOemCameraRights[1] = "Access Playback:";
            m_sOemCameraRights[2] = "Manual PTZ:";
            m_sOemCameraRights[3] = "Modify Zones:";
            m_sOemCameraRights[4] = "Modify Schedule:";
            m_sOemCameraRights[5] = "Modify Presets:";
            m_sOemCameraRights[6] = "Modify Tour:";
            m_sOemCameraRights[7] = "Modify Alarms:";
            m_sOemCameraRights[8] = "Modify Profiles:";

            // Set the horizontal scroll bars increments
            HScroll1.Maximum = MAX_CAM - 16;
            // With Maximum at MAX_CAM - 16 = 48, the scroll value counts hidden columns. The
            // 401-pixel panel shows 16 columns of 25 pixels, so value 48 brings cameras 49 to 64
            // into view.
            HScroll1.Visible = true;	// If not visible, gridAll is not visible either!

            // Camera rights columns and related data
            CreateGrid();

            // Update the userlevel combo
            FillComboUserLevel();

            // Start by reporting the default user level which is 'power user'.
            SetLevelCombo();
        }

        /// <summary>
        /// Dialog Load event
        /// </summary>
        private void UserAccountDlg_Load( object sender, EventArgs e )
        {
            // EnableControls is run here so that a Username set by the host before the control
            // loaded still disables the fields for autologon.
            m_bLoaded = true;

            // Required because the 'userlevel' has changed
            EnableControls();
        }

        /// <summary>
        /// In embedded mode, the message boxes does not have a parent form
        /// (normal for Metahandler)
        /// </summary>
        public bool EmbeddedMode
        { 
            get { return m_bEmbeddedMode;  }
            set { m_bEmbeddedMode = value; }
        }

        /// <summary>
        /// Initialize the camera rights grids
        /// </summary>
        private void CreateGrid()
        {
            // Create 3 grids:
            //	- For the labels on the left (9)
            //	- With camera numbers (64)
            //	- With 'all' checkboxes to check all cameras in one shot (1)

            gridLabels.EnableLineClickSelection( false );
            gridLabels.SetColSpacing( 0 );
            gridLabels.SetRowSpacing( 0 );

            gridAll.EnableLineClickSelection( false );
            gridAll.SetColSpacing( 0 );
            gridAll.SetRowSpacing( 0 );

            grid1.EnableLineClickSelection( false );
            grid1.SetColSpacing( 0 );
            grid1.SetRowSpacing( 0 );

            // Widths match the designer: gridLabels is 110 wide and each camera cell 25 wide, so
            // 16 cells fill the 401-pixel panel.
            int nHeaderHeight = 24;
            int nGridLabelsWidth = 110;
            int nGrid1Width = 0;//put it to zero for new scrollbar.
            int nCellWidth = 25;
            // gridAll's single column is two cells wide, 50 pixels.
            int nGridAllWidth = nCellWidth*2;

            // Each grid gets a 24-pixel header. gridAll's header later receives the 'All' caption,
            // and grid1's carries the camera numbers.
            gridLabels.ShowHeaderLine( true, nHeaderHeight );
            gridLabels.AddHeaderCell( nGridLabelsWidth, 0, "" );
            gridAll.ShowHeaderLine( true, nHeaderHeight );
            gridAll.AddHeaderCell( nGridAllWidth, 0, "" );
            grid1.ShowHeaderLine( true, nHeaderHeight );
            // grid1 starts with a zero-width cell, so camera n sits in column n. This is why every
            // grid1 access adds 1 to a zero-based camera number.
            grid1.AddHeaderCell( nGrid1Width, 0, "" );

            // Header cells containing cameras numbers (1, 2, 3...)
            for (int i = 1; i <= MAX_CAM; i++)
            grid1.AddHeaderCell(nCellWidth, 1, " " + i.ToString());


            // Create the 9 data lines
            for (int i = 0; i < GRID_COUNT; i++)
            {
                // Each of the nine lines is added to all three grids at once, so one line index
                // means the same right in gridLabels, gridAll and grid1.
                gridLabels.AddLine( nHeaderHeight );
                gridLabels.AddCell( i, 0, nGridLabelsWidth, 0, false );

                gridAll.AddLine( nHeaderHeight );
                gridAll.AddCell( i, 3, nGridAllWidth, 1, false );

                grid1.AddLine( nHeaderHeight );
                // Cell 0 of each grid1 line is the zero-width placeholder matching the header; the
                // 64 camera checkboxes follow as cells 1 to 64.
                grid1.AddCell( i, 0, nGrid1Width, 0, false );

                // Create the checkboxes on each cell, for each camera
                for (int j = 1; j <= MAX_CAM; j++)
                grid1.AddCell( i, 3, nCellWidth, 1, false );
            }

            // Labels start with the defaults; LoadOemSkin calls FillGridLabels again after reading
            // translations.
            FillGridLabels();
        }

        /// <summary>
        /// Update the camera rights labels
        /// </summary>
        private void FillGridLabels()
        {
            // Line i of gridLabels takes caption i, so the captions must stay in grid line order.
            for (int i = 0; i < GRID_COUNT; i++)
            gridLabels.SetText( i, 0, m_sOemCameraRights[i] );

            gridAll.SetHeaderText( 0, " "+m_sOemAll );
        }

        /// <summary>
        /// Update the user level combo box
        /// </summary>
        private void FillComboUserLevel()
        {
            // The current index is saved because the list is rebuilt. On the first call, from the
            // constructor, it is -1 and becomes 0, the first level.
            int nCurSel = comboLevel.SelectedIndex;
            
            comboLevel.Clear();

            for ( int i = 0 ; i < 5 ; i++ )
                comboLevel.AddString( m_sOemUserLevel[i] );

            //Preserve the current selection
            if ( nCurSel < 0 )
                nCurSel = 0;
            // Restoring the index keeps the chosen level across a language change in LoadOemSkin.
            comboLevel.SelectedIndex = nCurSel;

        }

        /// <summary>
        /// Disable controls if the username is 'autologon'
        /// </summary>
        private void EnableControls()
        {
            // The comparison is exact and case-sensitive, so only the lowercase name autologon
            // disables the fields; any other name re-enables them.
            bool bEnable = ( tbUsername.Text != "autologon" );

            // User name and password fields are disabled and grayed out
            tbUsername.Enabled = bEnable;
            tbPassword.Enabled = bEnable;
            tbConfirmPassword.Enabled = bEnable;
        }
        #endregion

        #region Button click handlers and message box
        private void BtnAccept_ButtonClick( object sender, ButtonEventArgs e )
        {
            // A failed check shows its own message box and leaves the dialog open; no event is
            // raised.
            if ( ValidateInterface() ) 
                OnButtonAccept( e );
        }

        private void BtnCancel_ButtonClick( object sender, ButtonEventArgs e )
        {
            OnButtonCancel( e );
        }

        /// <summary>
        /// CALLBACK - Called by following DLL, to display a message box
        /// </summary>
        /// <param name="Title">Title of message box</param>
        /// <param name="Description">Description</param>
        /// <param name="Icon">Type of message</param>
        public bool ShowMessageBox( string Title, string Description, long Icon )
        {
            // The long icon code is narrowed to int for MsgBox.ShowModal, and this control is
            // passed along with EmbeddedMode. The Boolean result is handed back, though
            // ValidateInterface ignores it.
            return MsgBox.ShowModal( Title, Description, (int)Icon, this, EmbeddedMode );
        }
        #endregion

        #region OEM Customization and locale management

        /// <summary>
        /// Load strings from association table and skin.ini file. Not all strings are in the 
        /// association table (some are specific to the ini file).
        /// </summary>
        public void LoadOemSkin( string oPath, string sLang )
        {
            // SetNewPathAndFileName will fill member variables with INI strings
            if ( m_oIniFile.SetNewPathAndFileName( oPath, @"\Captions\" + sLang + @"\", "UserAccount.ini" ) )
            {
                // Reached only when SetNewPathAndFileName accepts oPath with the Captions
                // subfolder for sLang and the file UserAccount.ini. Otherwise every caption and
                // message keeps its current value.
                m_oIniFile.LoadOemStringsFromTag( Controls );

                m_sOemMsgUsernameEmpty1 = m_oIniFile.Read( "MESSAGES", "MSG_USERNAME_EMPTY1", "Invalid Username" );
                m_sOemMsgUsernameEmpty2 = m_oIniFile.Read( "MESSAGES", "MSG_USERNAME_EMPTY2", "The username cannot be empty." );

                m_sOemMsgPasswordEmpty1 = m_oIniFile.Read( "MESSAGES", "MSG_PASSWORD_EMPTY1", "Invalid Password" );
                m_sOemMsgPasswordEmpty2 = m_oIniFile.Read( "MESSAGES", "MSG_PASSWORD_EMPTY2", "The password cannot be empty." );

                m_sOemMsgPasswordMismatch1 = m_oIniFile.Read( "MESSAGES", "MSG_PASSWORD_MISMATCH1", "Invalid Password" );
                m_sOemMsgPasswordMismatch2 = m_oIniFile.Read( "MESSAGES", "MSG_PASSWORD_MISMATCH2", "The 2 passwords are not the same." );

                // LB_ALL reaches gridAll's header through FillGridLabels.
                m_sOemAll = m_oIniFile.Read( "LABELS", "LB_ALL", "All" );

                // User's level combo box
                m_sOemUserLevel[0] = m_oIniFile.Read( "LABELS", "LB_LEVEL1", "Administrator" );
                m_sOemUserLevel[1] = m_oIniFile.Read( "LABELS", "LB_LEVEL2", "Power User" );
                m_sOemUserLevel[2] = m_oIniFile.Read( "LABELS", "LB_LEVEL3", "PTZ User" );
                m_sOemUserLevel[3] = m_oIniFile.Read( "LABELS", "LB_LEVEL4", "Viewing User" );
                m_sOemUserLevel[4] = m_oIniFile.Read( "LABELS", "LB_LEVEL5", "Custom User" );

                // Camera Rights box
                m_sOemCameraRights[0] = m_oIniFile.Read( "LABELS", "LB_CAMERA_VISIBLE", "Camera Visible:" );
                m_sOemCameraRights[1] = m_oIniFile.Read( "LABELS", "LB_ACCESS_PLAYBACK", "Access Playback:" );
                m_sOemCameraRights[2] = m_oIniFile.Read( "LABELS", "LB_MANUAL_PTZ", "Manual PTZ:" );
                m_sOemCameraRights[3] = m_oIniFile.Read( "LABELS", "LB_MODIFY_ZONE", "Modify Zones:" );
                m_sOemCameraRights[4] = m_oIniFile.Read( "LABELS", "LB_MODIFY_SCHEDULE", "Modify Schedule:" );
                m_sOemCameraRights[5] = m_oIniFile.Read( "LABELS", "LB_MODIFY_PRESET", "Modify Presets:" );
                m_sOemCameraRights[6] = m_oIniFile.Read( "LABELS", "LB_MODIFY_TOUR", "Modify Tour:" );
                m_sOemCameraRights[7] = m_oIniFile.Read( "LABELS", "LB_MODIFY_ALARM", "Modify Alarms:" );
                m_sOemCameraRights[8] = m_oIniFile.Read( "LABELS", "LB_MODIFY_PROFILE", "Modify Profiles:" );

                // Load strings in the UI
                FillGridLabels();
                // The strings read above reach the screen only through these two calls.
                FillComboUserLevel();
            }
        }
        #endregion

        #region Public interface functions

        /// <summary>
        /// For communication with hosting code (get and set mode)
        /// </summary>
        public string Username
        {
            get { return tbUsername.Text;                   }
            // Before Load the enable state is not touched here; UserAccountDlg_Load applies it.
            set { tbUsername.Text = value; if(m_bLoaded) EnableControls(); }
        }

        /// <summary>
        /// For communication with hosting code (get and set mode)
        /// </summary>
        public string Password
        {
            get { return tbPassword.Text;                   }
            // Both boxes get the same value, so a stored password passes the equality check in
            // ValidateInterface unless the user edits one of them.
            set { tbPassword.Text = tbConfirmPassword.Text = value; }
        }

        /// <summary>
        /// For communication with hosting code (set mode), with validation
        /// </summary>
        public void SetCameraFlag(int nCameraNo, int nFlagNo, bool bFlagOn)
        {
            // Out-of-range camera or flag numbers change no check, but SetLevelCombo below still
            // runs.
            if(nCameraNo>=0 && nCameraNo<MAX_CAM && nFlagNo>=0 && nFlagNo<GRID_COUNT)
            {
                if (nFlagNo == 8)
                    nFlagNo = 1;
                else if (nFlagNo > 0)
                    nFlagNo++;	    // +1 because line 1 of the grid holds flag 8

                // Camera numbers from the host are zero-based, and +1 skips the zero-width cell 0.
                // Camera 0 is cell 1 and camera 63 is cell 64.
                grid1.SetCheck( nFlagNo, nCameraNo+1, bFlagOn );

                // Called with the mapped grid line, not the host flag number, so the matching
                // 'all' box is refreshed.
                UpdateCheckboxAll( nFlagNo );
            }

            // Re-detects the level after every host write, so loading a full account one flag at a
            // time ends with the combo on the matching preset.
            SetLevelCombo();
        }

        /// <summary>
        /// For communication with hosting code (get mode)
        /// </summary>
        public bool GetCameraFlag(int nCameraNo, int nFlagNo)
        {
            bool val = false;

            // Uses the same flag-to-line mapping as SetCameraFlag, so a value written under a flag
            // number reads back under the same number. Out-of-range input returns false.
            if(nCameraNo>=0 && nCameraNo<MAX_CAM && nFlagNo>=0 && nFlagNo<GRID_COUNT)
            {
                if (nFlagNo == 8)
                    nFlagNo = 1;
                else if (nFlagNo > 0)
                    nFlagNo++;	    // +1 because line 1 of the grid holds flag 8

                val = grid1.GetCheck( nFlagNo, nCameraNo+1 );
            }

            return val;
        }

        /// <summary>
        /// Update the 'checkbox all' . 'all cameras' when all non-all are checked.
        /// </summary>
        /// <param name="nLineNo">For which line to update status</param>
        private void UpdateCheckboxAll( int nLineNo )
        {
            int nCameraCount = 0;

            // Count how many checkboxes are checked for this line
            for (int i = 0; i < MAX_CAM; i++)
            {
                if ( grid1.GetCheck( nLineNo,i+1 ) ) nCameraCount++;
            }

            // With 64 cameras the 'all' box is unchecked at 0, checked at 64 and indeterminate
            // from 1 to 63; for example, 10 checked cameras give Indeterminate.
            if ( nCameraCount <= 0 )
            {
                // No checkboxes checked
                gridAll.SetCheckState( nLineNo, 0, CheckState.Unchecked );
            }
            else if ( nCameraCount >= MAX_CAM )
            {
                // All checkboxes checked
                gridAll.SetCheckState( nLineNo, 0, CheckState.Checked );
            }
            else
            {
                // Some checkboxed checked
                gridAll.SetCheckState( nLineNo, 0, CheckState.Indeterminate );
            }
        }

        /// <summary>
        /// For communication with hosting code (set mode)
        /// </summary>
        public void SetGlobalFlag(int nFlagNo, bool bFlagOn)
        {
            // Flag numbers outside 0 to 7 match no case and change nothing, though SetLevelCombo
            // still runs.
            switch (nFlagNo)
            {
                case 0:	CheckGlobal0.Checked = bFlagOn;	break;
                case 1:	CheckGlobal1.Checked = bFlagOn;	break;
                case 2:	CheckGlobal2.Checked = bFlagOn;	break;
                case 3:	CheckGlobal3.Checked = bFlagOn;	break;
                case 4:	CheckGlobal4.Checked = bFlagOn;	break;
                case 5:	CheckGlobal5.Checked = bFlagOn;	break;
                case 6:	CheckGlobal6.Checked = bFlagOn;	break;
                case 7:	CheckGlobal7.Checked = bFlagOn;	break;
            }

            SetLevelCombo();
        }
        
        /// <summary>
        /// For communication with hosting code (get mode)
        /// </summary>
        public bool GetGlobalFlag(int nFlagNo)
        {
            bool bVal = false;

            // Flag numbers outside 0 to 7 read as false.
            switch (nFlagNo)
            {
                case 0:	bVal = CheckGlobal0.Checked;	break;
                case 1:	bVal = CheckGlobal1.Checked;	break;
                case 2:	bVal = CheckGlobal2.Checked;	break;
                case 3:	bVal = CheckGlobal3.Checked;	break;
                case 4:	bVal = CheckGlobal4.Checked;	break;
                case 5:	bVal = CheckGlobal5.Checked;	break;
                case 6:	bVal = CheckGlobal6.Checked;	break;
                case 7:	bVal = CheckGlobal7.Checked;	break;
            }

            return bVal;
        }

        private void grid1_CellChanged( object sender, GridEventArgs e )
        {
            // e.nLineNo is a grid line, which is also the line of the 'all' box to refresh.
            UpdateCheckboxAll( e.nLineNo );

            SetLevelCombo();
        }

        /// <summary>
        /// When user clicks on one of the 'all¨ checkbox, the control updates all checkboxes in the line
        /// </summary>
        private void gridAll_CellChanged( object sender, GridEventArgs e )
        {
            // gridAll has one cell per line, so only cell 0 is acted on. Its new state is copied
            // to cells 1 to 64 of the same grid1 line.
            if ( e.nCellNo == 0 )
            {
                bool b = gridAll.GetCheck( e.nLineNo, e.nCellNo );

                for ( int i = 1 ; i <= MAX_CAM ; i ++ )
                    grid1.SetCheck( e.nLineNo, i, b );
            }

            // Filling or clearing a whole line can complete or break a preset, so the level is
            // re-detected.
            SetLevelCombo();
        }

        /// <summary>
        /// Called when the user clicks on 'Accept'
        /// </summary>
        private bool ValidateInterface()
        {
            bool val = true;

            // Checks run in a fixed order and stop at the first failure, showing one message:
            // empty username, then unequal passwords, then empty password. Because the mismatch
            // test comes first, an empty password with a non-empty confirmation reports the
            // mismatch, while two empty boxes report the empty password.
            if ( tbUsername.Text == "" )
            {
                ShowMessageBox( m_sOemMsgUsernameEmpty1, m_sOemMsgUsernameEmpty2, 2 );
                val = false;
            }
            else if ( tbPassword.Text != tbConfirmPassword.Text )
            {
                ShowMessageBox( m_sOemMsgPasswordMismatch1, m_sOemMsgPasswordMismatch2, 2 );
                val = false;
            }
            else if ( tbPassword.Text == "" )
            {
                ShowMessageBox( m_sOemMsgPasswordEmpty1, m_sOemMsgPasswordEmpty2, 2 );
                val = false;
            }

            return val;
        }

        /// <summary>
        /// True when all rights are set. Used when in 'custom user' mode to see if we need to
        /// force modification of the level value to the specified value.  
        /// </summary>
        private bool IsAdministratorLevel()
        {
            bool val = true;

            int nCheckedCount = 0;

            // Counts every checked camera cell (64 × 9 = 576) plus every checked global box. Only
            // all 584 make this true, so one unchecked box anywhere drops the level.
            for ( int j = 0 ; j < MAX_CAM ; j ++ )
            {
                for ( int i = 0 ; i < GRID_COUNT ; i ++ )
                {
                    if( grid1.GetCheck( i, j+1 ) )
                        nCheckedCount++;
                }
            }

            if ( CheckGlobal0.Checked ) nCheckedCount++;
            if ( CheckGlobal1.Checked ) nCheckedCount++;
            if ( CheckGlobal2.Checked ) nCheckedCount++;
            if ( CheckGlobal3.Checked ) nCheckedCount++;
            if ( CheckGlobal4.Checked ) nCheckedCount++;
            if ( CheckGlobal5.Checked ) nCheckedCount++;
            if ( CheckGlobal6.Checked ) nCheckedCount++;
            if ( CheckGlobal7.Checked ) nCheckedCount++;

            int nNeeded = MAX_CAM*GRID_COUNT+8;
            
            if ( nCheckedCount < nNeeded ) val = false;

            return val;
        }

        /// <summary>
        /// True when power user rights are set. Used when in 'custom user' mode to see if we need to
        /// force modification of the level value to the specified value.  
        /// </summary>
        private bool IsPowerUserLevel()
        {
            bool val = false;

            int nCheckedCount = 0;

            // Needs all 576 camera cells plus globals 0, 1, 2 and 7, exactly 580, with globals 3
            // to 6 off. Only those boxes are counted, so 580 can be reached only when all of them
            // are checked.
            for ( int j = 0 ; j < MAX_CAM ; j ++ )
            {
                for ( int i = 0 ; i < GRID_COUNT ; i ++ )
                {
                    if ( grid1.GetCheck( i, j+1 ) )
                        nCheckedCount++;
                }
            }

            if ( CheckGlobal0.Checked ) nCheckedCount++;
            if ( CheckGlobal1.Checked ) nCheckedCount++;
            if ( CheckGlobal2.Checked ) nCheckedCount++;
            if ( CheckGlobal7.Checked ) nCheckedCount++;

            int nNeeded = MAX_CAM*GRID_COUNT+4;

            if( nCheckedCount == nNeeded 
                && !CheckGlobal3.Checked 
                && !CheckGlobal4.Checked 
                && !CheckGlobal5.Checked 
                && !CheckGlobal6.Checked
                )
                val = true;

            return val;
        }

        /// <summary>
        /// True when this user is PTZ operator. Used when in 'custom user' mode to see if we need to
        /// force modification of the level value to the specified value.  
        /// </summary>
        private bool IsPtzUserLevel()
        {
            bool val = true;

            // Check lines 0, 1 and 2 (camera visible, access playback and manual ptz)
            int nCheckedCount = 0;
            for ( int j = 0 ; j < MAX_CAM ; j ++ )
            {
                if ( grid1.GetCheck( 0,j+1 ) ) nCheckedCount++;
                if ( grid1.GetCheck( 1,j+1 ) ) nCheckedCount++;
                if ( grid1.GetCheck( 2,j+1 ) ) nCheckedCount++;
            }
            int nNeeded = MAX_CAM*3;    // 3 criterias out of 9
            if ( nCheckedCount != nNeeded ) val = false;

            // Check that the other 6 criterias are all off
            nCheckedCount = 0;
            for ( int j = 0 ; j < MAX_CAM ; j ++ )
            {
                if ( grid1.GetCheck( 3,j+1 ) ) nCheckedCount++;
                if ( grid1.GetCheck( 4,j+1 ) ) nCheckedCount++;
                if ( grid1.GetCheck( 5,j+1 ) ) nCheckedCount++;
                if ( grid1.GetCheck( 6,j+1 ) ) nCheckedCount++;
                if ( grid1.GetCheck( 7,j+1 ) ) nCheckedCount++;
                if ( grid1.GetCheck( 8,j+1 ) ) nCheckedCount++;
            }
            if ( nCheckedCount != 0 ) val = false;

            // Check global flags
            if ( !CheckGlobal0.Checked ) val = false;
            if ( CheckGlobal1.Checked ) val = false;
            if ( !CheckGlobal2.Checked ) val = false;
            if ( CheckGlobal3.Checked ) val = false;
            if ( CheckGlobal4.Checked ) val = false;
            if ( CheckGlobal5.Checked ) val = false;
            if ( CheckGlobal6.Checked ) val = false;
            if ( !CheckGlobal7.Checked ) val = false;

            return val;
        }

        /// <summary>
        /// True when this user is viewing user. Used when in 'custom user' mode to see if we need to
        /// force modification of the level value to the specified value.  
        /// </summary>
        private bool IsViewingUserLevel()
        {
            bool val = true;

            // Check lines 0 and 1 (camera visible and access playback)
            int nCheckedCount = 0;
            for ( int j = 0 ; j < MAX_CAM ; j ++ )
            {
                if ( grid1.GetCheck( 0,j+1 ) ) nCheckedCount++;
                if ( grid1.GetCheck( 1,j+1 ) ) nCheckedCount++;
            }
            int nNeeded = MAX_CAM*2;    // 2 criterias out of 9
            if ( nCheckedCount != nNeeded ) val = false;

            // Check that the other 7 criterias are all off
            nCheckedCount = 0;
            for ( int j = 0 ; j < MAX_CAM ; j ++ )
            {
                if ( grid1.GetCheck( 2,j+1 ) ) nCheckedCount++;
                if ( grid1.GetCheck( 3,j+1 ) ) nCheckedCount++;
                if ( grid1.GetCheck( 4,j+1 ) ) nCheckedCount++;
                if ( grid1.GetCheck( 5,j+1 ) ) nCheckedCount++;
                if ( grid1.GetCheck( 6,j+1 ) ) nCheckedCount++;
                if ( grid1.GetCheck( 7,j+1 ) ) nCheckedCount++;
                if ( grid1.GetCheck( 8,j+1 ) ) nCheckedCount++;
            }
            if ( nCheckedCount != 0 ) val = false;

            // Check global flags
            if ( CheckGlobal0.Checked ) val = false;
            if ( CheckGlobal1.Checked ) val = false;
            if ( !CheckGlobal2.Checked ) val = false;
            if ( CheckGlobal3.Checked ) val = false;
            if ( CheckGlobal4.Checked ) val = false;
            if ( CheckGlobal5.Checked ) val = false;
            if ( CheckGlobal6.Checked ) val = false;
            if ( CheckGlobal7.Checked ) val = false;

            return val;
        }


        /// <summary>
        /// Check if rights matches one of the pre-defined user level and select that user level in the
        /// combo. This function is called when user checks/unchecks a setting box. Note that this 
        /// function also called by SetCameraFlag() and SetGlobalFlag() because we need to set the combo 
        /// selection in the context of the host, not only the dialog user.
        /// </summary>
        private void SetLevelCombo()
        {
            // The four patterns cannot overlap, since they differ in globals 0, 1 or 3 to 6, so at
            // most one test is true. Any other pattern selects 4, the custom level.
            if (IsAdministratorLevel())
                comboLevel.SelectedIndex = 0;
            else if (IsPowerUserLevel())
                comboLevel.SelectedIndex = 1;
            else if (IsPtzUserLevel())
                comboLevel.SelectedIndex = 2;
            else if (IsViewingUserLevel())
                comboLevel.SelectedIndex = 3;
            else
                comboLevel.SelectedIndex = 4;
        }

        #region Check boxes
        /// <summary>
        /// Every global checkbox handler only re-detects the level.
        /// </summary>
        private void CheckGlobal0_CheckedChanged( object sender, EventArgs e )
        {
            SetLevelCombo();
        }

        private void CheckGlobal7_CheckedChanged( object sender, EventArgs e )
        {
            SetLevelCombo();
        }

        private void CheckGlobal1_CheckedChanged( object sender, EventArgs e )
        {
            SetLevelCombo();
        }

        private void CheckGlobal2_CheckedChanged( object sender, EventArgs e )
        {
            SetLevelCombo();
        }

        private void CheckGlobal3_CheckedChanged( object sender, EventArgs e )
        {
            SetLevelCombo();
        }

        private void CheckGlobal4_CheckedChanged( object sender, EventArgs e )
        {
            SetLevelCombo();
        }

        private void CheckGlobal5_CheckedChanged( object sender, EventArgs e )
        {
            SetLevelCombo();
        }

        private void CheckGlobal6_CheckedChanged( object sender, EventArgs e )
        {
            SetLevelCombo();
        }
        #endregion

        private void comboLevel_SelectedIndexChanged( object sender, SimpleEventArgs e )
        {
            // Both arrays start all false, so any index the switch does not list leaves them
            // empty.
            int nCheckCount2 = 8, i, j;                                     // # of checkboxes on the left

            bool[] bSetCameraFlags = new bool[GRID_COUNT]; // # of right checkboxes
            for ( i = 0 ; i < GRID_COUNT ; i ++ ) bSetCameraFlags[i] = false;

            bool[] bSetGlobalFlags = new bool[nCheckCount2]; // # of left checkboxes
            for ( j = 0 ; j < nCheckCount2 ; j ++ ) bSetGlobalFlags[j] = false;

            // Identify flags to check according to user set level
            switch ( comboLevel.SelectedIndex )
            {
                case 0:
                    for ( i = 0 ; i < GRID_COUNT ; i ++ )    bSetCameraFlags[i] = true;
                    for ( j = 0 ; j < nCheckCount2 ; j ++ )  bSetGlobalFlags[j] = true;
                    break;
                case 1 :
                    for ( i = 0 ; i < GRID_COUNT ; i ++ )    bSetCameraFlags[i] = true;
                    bSetGlobalFlags[0] = true;
                    bSetGlobalFlags[1] = true;
                    bSetGlobalFlags[2] = true;
                    bSetGlobalFlags[7] = true;
                    break;
                case 2 :
                    bSetCameraFlags[0] = true;
                    bSetCameraFlags[1] = true;
                    bSetCameraFlags[2] = true;
                    bSetGlobalFlags[0] = true;
                    bSetGlobalFlags[2] = true;
                    bSetGlobalFlags[7] = true;
                    break;
                case 3 :
                    bSetCameraFlags[0] = true;
                    bSetCameraFlags[1] = true;
                    bSetGlobalFlags[2] = true;
                    break;
            }

            // For indexes 0 to 3, every cell and every global box is overwritten, replacing any
            // custom rights, and an index of -1 also passes this test and clears all checks. At
            // index 4 the checks stay as they are, and in every case the 'all' boxes are
            // recomputed afterwards.
            if(comboLevel.SelectedIndex <= 3) // No changes when in custom mode
            {
                // Set the checkboxes flags accordingly
                for ( j = 0 ; j < MAX_CAM ; j ++ )
                {
                    // Array index i is the grid line, applied to all 64 cameras at cells j+1.
                    for ( i = 0 ; i < GRID_COUNT ; i ++ )    
                        grid1.SetCheck( i, j+1, bSetCameraFlags[i] );
                }

                CheckGlobal0.Checked = bSetGlobalFlags[0];
                CheckGlobal1.Checked = bSetGlobalFlags[1];
                CheckGlobal2.Checked = bSetGlobalFlags[2];
                CheckGlobal3.Checked = bSetGlobalFlags[3];
                CheckGlobal4.Checked = bSetGlobalFlags[4];
                CheckGlobal5.Checked = bSetGlobalFlags[5];
                CheckGlobal6.Checked = bSetGlobalFlags[6];
                CheckGlobal7.Checked = bSetGlobalFlags[7];
            }

            // Update the 'all' checkboxes according to camera rights settings
            for ( i = 0 ; i < 9 ; i ++ )
                UpdateCheckboxAll( i );
        }
        #endregion

        private void HScroll1_Scroll( object sender, SimpleEventArgs e )
        {
            // Shifts grid1 left inside panel1 by one 25-pixel column per scroll step. A value of 3
            // gives Left = -75, so camera 4 becomes the first visible column.
            grid1.Left = 0 - (HScroll1.Value*25);
        }

        private void HScroll1_Load( object sender, EventArgs e )
        {

        }
    }
}
