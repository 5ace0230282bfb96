/*
 * Implements the settings panel as a UserControl that owns no settings data of its own: the host
 * pushes values in through the Set methods and reads them back through the Get methods. User
 * actions on the server and group lists, Accept, Cancel, Import and Export are re-raised as public
 * events for the host to handle. One tab at a time is shown by stacking every group box at the
 * servers box position in Load and toggling visibility in SelectGroupButton. EnableControls is the
 * single place that derives enabled and visible states from the checkboxes and mode flags. It does
 * nothing until Load has set m_bLoaded, so values set earlier are applied when Load calls it at
 * the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VstTools;
using GalraRo;

namespace ClientInterface
{
	public partial class LocalSetupDlg : UserControl
	{
		/// <summary>
		/// Original Left of the groups, display and extra tab buttons, captured in the constructor
		/// before any layout change; EnableGroupsButton shifts buttons between these slots.
		/// </summary>
		private int m_nTopButtonLeft1;
		private int m_nTopButtonLeft2;
		private int m_nTopButtonLeft3;
		/// <summary>
		/// INI reader used by LoadOemSkin; it is repointed at OEM.ini and then ClientSetup.ini for
		/// each call.
		/// </summary>
		private CIniFileTools m_oIniFile = new CIniFileTools();
		/// <summary>
		/// Passed to MsgBox.ShowModal with every message box; true unless the host changes it
		/// through EmbeddedMode.
		/// </summary>
		private bool m_bEmbeddedMode = true;
		private bool m_bLocalMode = false;
		/// <summary>
		/// Guard for EnableControls: false until Load runs, so setters called before the control is
		/// loaded only store checkbox states.
		/// </summary>
		private bool m_bLoaded = false;
		/// <summary>
		/// Titles and texts for the validation message boxes; they stay null until LoadOemSkin
		/// finds ClientSetup.ini.
		/// </summary>
		private string m_oOemMsgInvalidMonitor1;
		private string m_oOemMsgInvalidMonitor2;
		private string m_oOemMsgPasswordEmpty1;
		private string m_oOemMsgPasswordEmpty2;
		private string m_oOemMsgPasswordMismatch1;
		private string m_oOemMsgPasswordMismatch2;
		/// <summary>
		/// Mode flags read by Load, SelectGroupButton, EnableControls and GetMultiMonitorSettings;
		/// set them before Load for the layout changes in Load to apply.
		/// </summary>
		private bool m_bMatrixView = false;
		private bool m_bHealthMode = false;
		private bool m_bIotMode = false;

		/// <summary>
		/// Each On* method below raises its event only when at least one handler is attached.
		/// </summary>
		public event System.EventHandler ButtonAccept;
		protected virtual void OnButtonAccept(System.EventArgs e)
		{
			if (ButtonAccept != null)
				ButtonAccept(this, e);
		}
		public event System.EventHandler ButtonCancel;
		protected virtual void OnButtonCancel(System.EventArgs e)
		{
			if (ButtonCancel != null)
				ButtonCancel(this, e);
		}
		public event System.EventHandler ButtonAddGroup;
		protected virtual void OnButtonAddGroup(System.EventArgs e)
		{
			if (ButtonAddGroup != null)
				ButtonAddGroup(this, e);
		}
		public event System.EventHandler ButtonAddServer;
		protected virtual void OnButtonAddServer(System.EventArgs e)
		{
			if (ButtonAddServer != null)
				ButtonAddServer(this, e);
		}
		public event GarneNix.SimpleEventHandler ButtonDeleteGroup;
		protected virtual void OnButtonDeleteGroup(GarneNix.SimpleEventArgs e)
		{
			if (ButtonDeleteGroup != null)
				ButtonDeleteGroup(this, e);
		}
		public event GarneNix.SimpleEventHandler ButtonDeleteServer;
		protected virtual void OnButtonDeleteServer(GarneNix.SimpleEventArgs e)
		{
			if (ButtonDeleteServer != null)
				ButtonDeleteServer(this, e);
		}
		public event GarneNix.SimpleEventHandler ButtonModifyGroup;
		protected virtual void OnButtonModifyGroup(GarneNix.SimpleEventArgs e)
		{
			if (ButtonModifyGroup != null)
				ButtonModifyGroup(this, e);
		}
		public event GarneNix.SimpleEventHandler ButtonModifyServer;
		protected virtual void OnButtonModifyServer(GarneNix.SimpleEventArgs e)
		{
			if (ButtonModifyServer != null)
				ButtonModifyServer(this, e);
		}
		public event GarneNix.SimpleEventHandler SwitchOrderServer;
		protected virtual void OnSwitchOrderServer(GarneNix.SimpleEventArgs e)
		{
			if (SwitchOrderServer != null)
				SwitchOrderServer(this, e);
		}
		public event GarneNix.SimpleEventHandler SwitchOrderGroup;
		protected virtual void OnSwitchOrderGroup(GarneNix.SimpleEventArgs e)
		{
			if (SwitchOrderGroup != null)
				SwitchOrderGroup(this, e);
		}
		public event GarneNix.StringEventHandler ButtonImport;
		protected virtual void OnButtonImport(GarneNix.StringEventArgs e)
		{
			if (ButtonImport != null)
				ButtonImport(this, e);
		}
		public event GarneNix.StringEventHandler ButtonExport;
		protected virtual void OnButtonExport(GarneNix.StringEventArgs e)
		{
			if (ButtonExport != null)
				ButtonExport(this, e);
		}

		/// <summary>
		/// The tab button positions are read right after InitializeComponent, so they hold the
		/// designer values (86, 172, 344) before EnableGroupsButton can move anything.
		/// </summary>
		public LocalSetupDlg()
		{
			InitializeComponent();
			m_nTopButtonLeft1 = BtnGroups.Left;
			m_nTopButtonLeft2 = BtnDisplay.Left;
			m_nTopButtonLeft3 = BtnAbout.Left;
		}

		/// <summary>
		/// Sets m_bLoaded first so the EnableControls call at the end of Load does its work.
		/// </summary>
		private void LocalSetupDlg_Load(object sender, System.EventArgs e)
		{
			m_bLoaded = true;

			// set the position of all tabs as the same as the servers tab
			groupGroup.Location = groupServer.Location;
			// Every group box is moved onto the servers box so the tab switch only needs to toggle
			// visibility.
			groupDisplay.Location = groupServer.Location;
			groupMultiMonitor.Location = groupServer.Location;
			// Bottom-aligns the box with the servers box. With designer sizes: 58 + (272 − 134) =
			// 196.
			groupMultiMonitor.Top = groupServer.Top + (groupServer.Height - groupMultiMonitor.Height);
			groupPassword.Location = groupServer.Location;
			groupProtection.Location = groupServer.Location;
			// Same bottom alignment for the protection box: 58 + (272 − 85) = 245, under the
			// password box on the same tab.
			groupProtection.Top = groupServer.Top + (groupServer.Height - groupProtection.Height);
			groupImportExport.Location = groupServer.Location;
			groupIntegration.Location = groupServer.Location;
			// The integration box ends at the servers box bottom: 58 + (272 − 110) = 220.
			groupIntegration.Top = groupServer.Top + (groupServer.Height - groupIntegration.Height);
			groupAbout.Location = groupServer.Location;
			// The about box shares the integration row and is right-aligned with the servers box:
			// Left = 425 − 223 = 202. EnableControls may later widen it over the integration box.
			groupAbout.Top = groupIntegration.Top;
			groupAbout.Left = groupServer.Right - groupAbout.Width;

			// Both top panels share one spot; only one of them is visible, depending on local
			// mode.
			panelTop2.Location = panelTop.Location;

			// Local mode opens on the display tab because the tab bar is hidden and cannot switch
			// tabs.
			if (m_bLocalMode)
				SelectGroupButton(2);
			else
				SelectGroupButton(0);

			panelTop.Visible = !m_bLocalMode;
			panelTop2.Visible = m_bLocalMode;

			// Item index equals monitor number, with 0 meaning none. GetSpotMonitor and
			// SetSpotMonitor rely on this, and so do the per-item enabling in EnableControls and
			// the renaming in LoadOemSkin.
			cbSpotMonitor.AddString("None");
			cbSpotMonitor.AddString("Monitor #1");
			cbSpotMonitor.AddString("Monitor #2");
			cbSpotMonitor.AddString("Monitor #3");
			cbSpotMonitor.AddString("Monitor #4");
			cbSpotMonitor.AddString("Monitor #5");
			cbSpotMonitor.AddString("Monitor #6");
			cbSpotMonitor.AddString("Monitor #7");
			cbSpotMonitor.AddString("Monitor #8");
			cbSpotMonitor.AddString("Monitor #9");

			// SetLanguage maps "Francais" to index 1 and anything else to index 0, so this order
			// must match it.
			cbLanguage.AddString("English");
			cbLanguage.AddString("Francais");

			// In health and IoT modes the multi-monitor box is never shown. The language box takes
			// its top position, and the Accept and Cancel buttons move to one spacing below that
			// top.
			if (m_bHealthMode || m_bIotMode)
			{
				// The left margin of the multi-monitor box (the servers box left, 17) is reused as
				// vertical spacing, as in GetDlgHeight.
				int nButtonSpacing = groupMultiMonitor.Left;

				groupLanguage.Top = groupMultiMonitor.Top;
				BtnAccept.Top = groupLanguage.Top + nButtonSpacing;
				BtnCancel.Top = BtnAccept.Top;
			}

			EnableControls();
		}

		public bool EmbeddedMode
		{
			set { m_bEmbeddedMode = value; }
			get { return m_bEmbeddedMode; }
		}

		public bool MatrixView
		{
			set { m_bMatrixView = value; }
			get { return m_bMatrixView; }
		}

		public bool HealthMode
		{
			set { m_bHealthMode = value; }
			get { return m_bHealthMode; }
		}

		public bool IotMode
		{
			set { m_bIotMode = value; }
			get { return m_bIotMode; }
		}

		/// <summary>
		/// Entering local mode switches to the display tab. Leaving it keeps the current tab and
		/// only swaps which top panel is shown.
		/// </summary>
		public void SetLocalMode(bool bLocalMode)
		{
			m_bLocalMode = bLocalMode;

			if (m_bLocalMode)
				SelectGroupButton(2);

			panelTop.Visible = !m_bLocalMode;
			panelTop2.Visible = m_bLocalMode;
		}

		/// <summary>
		/// Fills both boxes with the same text so ValidatePassword passes unless the user edits one
		/// of them.
		/// </summary>
		public void SetPassword(string sPassword)
		{
			tbPassword.Text = sPassword;
			tbConfirmPassword.Text = sPassword;
		}

		public string GetPassword()
		{
			return tbPassword.Text;
		}

		/// <summary>
		/// Setting Checked may also raise the group's CheckedChanged handler; the explicit
		/// EnableControls call covers the password controls either way.
		/// </summary>
		public void SetPasswordProtected(bool bProtected)
		{
			this.groupPassword.Checked = bProtected;

			EnableControls();
		}

		public bool GetPasswordProtected()
		{
			return this.groupPassword.Checked;
		}

		public void SetCameraRepositioning(bool bAllow)
		{
			this.checkCameraRepositioning.Checked = bAllow;
		}

		public bool GetCameraRepositioning()
		{
			return this.checkCameraRepositioning.Checked;
		}

		public void SetPasswordToQuit(bool bRequired)
		{
			this.checkPasswordToQuit.Checked = bRequired;
		}

		public bool GetPasswordToQuit()
		{
			return this.checkPasswordToQuit.Checked;
		}

		/// <summary>
		/// Tab indices: 0 servers, 1 groups, 2 display with language and (outside health and IoT
		/// modes) monitors, 3 password and protection, 4 import/export, integration and about. Any
		/// other value hides every box and unpushes every button.
		/// </summary>
		private void SelectGroupButton(int nButton)
		{
			BtnServers.Pushed = (nButton == 0);
			BtnGroups.Pushed = (nButton == 1);
			BtnDisplay.Pushed = (nButton == 2);
			BtnProtection.Pushed = (nButton == 3);
			BtnAbout.Pushed = (nButton == 4);
			groupServer.Visible = (nButton == 0);
			groupGroup.Visible = (nButton == 1);
			groupDisplay.Visible = (nButton == 2);
			groupMultiMonitor.Visible = (nButton == 2 && !m_bHealthMode && !m_bIotMode);
			groupPassword.Visible = (nButton == 3);
			groupProtection.Visible = (nButton == 3);
			groupImportExport.Visible = (nButton == 4);
			groupLanguage.Visible = (nButton == 2);
			groupIntegration.Visible = (nButton == 4);
			groupAbout.Visible = (nButton == 4);
		}

		public void ClearServerList()
		{
			ListServers.Clear();
		}

		public void ClearGroupList()
		{
			ListGroups.Clear();
		}

		public void AddServer(string name)
		{
			ListServers.AddLine(name);
		}

		public void ModifyServer(int nIndex, string name)
		{
			ListServers.ModifyLine(nIndex, name);
		}

		public void DeleteServer(int nIndex)
		{
			ListServers.DeleteLine(nIndex);
		}

		public void SwapServers(int nIndex1, int nIndex2)
		{
			ListServers.SwapLines(nIndex1, nIndex2);
		}

		public void AddGroup(string name)
		{
			ListGroups.AddLine(name);
		}

		public void ModifyGroup(int nIndex, string name)
		{
			ListGroups.ModifyLine(nIndex, name);
		}

		public void DeleteGroup(int nIndex)
		{
			ListGroups.DeleteLine(nIndex);
		}

		public void SwapGroups(int nIndex1, int nIndex2)
		{
			ListGroups.SwapLines(nIndex1, nIndex2);
		}

		/// <summary>
		/// Icon is narrowed to int for MsgBox, and m_bEmbeddedMode is passed along. The result of
		/// MsgBox is returned unchanged.
		/// </summary>
		public bool ShowMessageBox(string Title, string Description, long Icon)
		{
			return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
		}

		public bool GetAlwaysOnTopCheck()
		{
			return checkAlwaysOnTop.Checked;
		}

		public void SetAlwaysOnTopCheck(bool bValue)
		{
			checkAlwaysOnTop.Checked = bValue;
		}

		public bool GetLaunchFullScreenCheck()
		{
			return checkLaunchFullScreen.Checked;
		}

		public void SetLaunchFullScreenCheck(bool bValue)
		{
			checkLaunchFullScreen.Checked = bValue;
		}

		public bool GetAllowMultipleHdStreamsCheck()
		{
			return checkAllowMultipleHdStreams.Checked;
		}

		public void SetAllowMultipleHdStreamsCheck(bool bValue)
		{
			checkAllowMultipleHdStreams.Checked = bValue;
		}

		public bool GetHideHybridModeCheck()
		{
			return checkHideHybridMode.Checked;
		}

		public void SetHideHybridModeCheck(bool bValue)
		{
			checkHideHybridMode.Checked = bValue;
		}

		/// <summary>
		/// Returns the combo index: 0 for none, n for monitor n, and −1 while nothing is selected.
		/// </summary>
		public int GetSpotMonitor()
		{
			return cbSpotMonitor.SelectedIndex;
		}

		public void SetSpotMonitor(int nValue)
		{
			cbSpotMonitor.SelectedIndex = nValue;
		}

		public string GetLanguage()
		{
			return cbLanguage.GetString(cbLanguage.SelectedIndex);
		}

		/// <summary>
		/// Only the exact string "Francais" selects French. Any other value, including null, falls
		/// back to English.
		/// </summary>
		public void SetLanguage(string sLang)
		{
			if (sLang == "Francais")
				cbLanguage.SelectedIndex = 1;
			else
				cbLanguage.SelectedIndex = 0;
		}

		public bool GetShowVideoCheck()
		{
			return checkShowVideo.Checked;
		}

		public void SetShowVideoCheck(bool bValue)
		{
			checkShowVideo.Checked = bValue;
		}

		public bool GetHideMotionBoxesCheck()
		{
			return checkMotionBoxes.Checked;
		}

		public void SetHideMotionBoxesCheck(bool bValue)
		{
			checkMotionBoxes.Checked = bValue;
		}

		public bool GetEnableMouseWheelCheck()
		{
			return checkMouseWheel.Checked;
		}

		public void SetEnableMouseWheelCheck(bool bValue)
		{
			checkMouseWheel.Checked = bValue;
		}

		public void SetVersion(string name)
		{
			lbVersionNumber.Text = name;
		}

		/// <summary>
		/// Hiding the groups button slides display and extra one slot left, to 86 and 172. Showing
		/// it restores 172 and 344.
		/// </summary>
		public void EnableGroupsButton(bool bEnable)
		{
			BtnGroups.Visible = bEnable;
			if (bEnable)
			{
				BtnDisplay.Left = m_nTopButtonLeft2;
				BtnAbout.Left = m_nTopButtonLeft3;
			}
			else
			{
				BtnDisplay.Left = m_nTopButtonLeft1;
				BtnAbout.Left = m_nTopButtonLeft2;
			}
		}

		/// <summary>
		/// Captions are read from oPath + "\Captions\" + sLang + "\". When a file cannot be opened,
		/// its block is skipped and earlier captions stay.
		/// </summary>
		public void LoadOemSkin(string oPath, string sLang)
		{
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "OEM.ini"))
			{
				if (m_bMatrixView)
					lbAppTitle.Text = "GardeNex MatrixView";
				else
					lbAppTitle.Text = m_oIniFile.Read("COMPANY", "APPLICATION_TITLE", "GardeNex OneTrack");

				lbCopyright.Text = m_oIniFile.Read("COMPANY", "COPYRIGHT", "© 2024 GardeNex Networks");
			}

			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "ClientSetup.ini"))
			{
				// Control captions are loaded first. The list headers and message texts follow,
				// and they are not taken from control tags.
				m_oIniFile.LoadOemStringsFromTag(Controls);
				ListServers.Header = m_oIniFile.Read("LABELS", "LB_SERVER_NAME", "Server Name");
				ListGroups.Header = m_oIniFile.Read("LABELS", "LB_GROUP_NAME", "Group Name");

				// Messages
				m_oOemMsgInvalidMonitor1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_MONITOR1", "Invalid Monitors");
				m_oOemMsgInvalidMonitor2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_MONITOR2", "Please select at least 1 display monitor.");
				m_oOemMsgPasswordEmpty1 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_EMPTY1", "Invalid Password");
				m_oOemMsgPasswordEmpty2 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_EMPTY2", "The password cannot be empty.");
				m_oOemMsgPasswordMismatch1 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_MISMATCH1", "Invalid Password");
				m_oOemMsgPasswordMismatch2 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_MISMATCH2", "The 2 passwords are not the same.");

				// The ten spot-monitor entries are only added in Load, so renaming them by index
				// 0–9 assumes Load has already run.
				cbSpotMonitor.ModifyString(0, m_oIniFile.Read("LABELS", "LB_MONITOR_NONE", "None"));
				cbSpotMonitor.ModifyString(1, m_oIniFile.Read("LABELS", "LB_MONITOR1", "Monitor #1"));
				cbSpotMonitor.ModifyString(2, m_oIniFile.Read("LABELS", "LB_MONITOR2", "Monitor #2"));
				cbSpotMonitor.ModifyString(3, m_oIniFile.Read("LABELS", "LB_MONITOR3", "Monitor #3"));
				cbSpotMonitor.ModifyString(4, m_oIniFile.Read("LABELS", "LB_MONITOR4", "Monitor #4"));
				cbSpotMonitor.ModifyString(5, m_oIniFile.Read("LABELS", "LB_MONITOR5", "Monitor #5"));
				cbSpotMonitor.ModifyString(6, m_oIniFile.Read("LABELS", "LB_MONITOR6", "Monitor #6"));
				cbSpotMonitor.ModifyString(7, m_oIniFile.Read("LABELS", "LB_MONITOR7", "Monitor #7"));
				cbSpotMonitor.ModifyString(8, m_oIniFile.Read("LABELS", "LB_MONITOR8", "Monitor #8"));
				cbSpotMonitor.ModifyString(9, m_oIniFile.Read("LABELS", "LB_MONITOR9", "Monitor #9"));
			}
		}

		private void ListServers_ButtonAdd(object sender, GarneNix.SimpleEventArgs e)
		{
			// The list's own arguments are dropped; adding needs no row index, so a fresh
			// EventArgs is raised.
			System.EventArgs eArg = new System.EventArgs();
			OnButtonAddServer(eArg);
		}

		private void ListServers_ButtonModify(object sender, GarneNix.SimpleEventArgs e)
		{
			// The list's event arguments are passed through unchanged, so the host receives
			// whatever the list reports about the selected row.
			OnButtonModifyServer(e);
		}

		private void ListServers_ButtonDelete(object sender, GarneNix.SimpleEventArgs e)
		{
			OnButtonDeleteServer(e);
		}

		private void ListServers_ButtonUp(object sender, GarneNix.SimpleEventArgs e)
		{
			// Up and Down both raise the same SwitchOrderServer event, carrying the list's
			// arguments unchanged.
			OnSwitchOrderServer(e);
		}

		private void ListServers_ButtonDown(object sender, GarneNix.SimpleEventArgs e)
		{
			OnSwitchOrderServer(e);
		}

		private void BtnServers_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			SelectGroupButton(0);
		}

		private void BtnGroups_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			SelectGroupButton(1);
		}

		private void BtnDisplay_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			SelectGroupButton(2);
		}

		private void BtnMonitors_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{

		}

		private void BtnProtection_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			SelectGroupButton(3);
		}

		private void BtnAbout_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			SelectGroupButton(4);
		}

		private void ListGroups_ButtonAdd(object sender, GarneNix.SimpleEventArgs e)
		{
			System.EventArgs eArg = new System.EventArgs();
			OnButtonAddGroup(eArg);
		}

		private void ListGroups_ButtonModify(object sender, GarneNix.SimpleEventArgs e)
		{
			OnButtonModifyGroup(e);
		}

		private void ListGroups_ButtonDelete(object sender, GarneNix.SimpleEventArgs e)
		{
			OnButtonDeleteGroup(e);
		}

		private void ListGroups_ButtonUp(object sender, GarneNix.SimpleEventArgs e)
		{
			// As for servers, moving a group up or down raises one shared SwitchOrderGroup event
			// with the list's arguments.
			OnSwitchOrderGroup(e);
		}

		private void ListGroups_ButtonDown(object sender, GarneNix.SimpleEventArgs e)
		{
			OnSwitchOrderGroup(e);
		}

		private void BtnAccept_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			// The password is checked first; if it fails, the monitor check and ButtonAccept are
			// both skipped.
			if (!ValidatePassword())
				return;

			// Make sure use multi-monitor has selected at least one monitor
			bool bUseMultiMonitor = false;
			bool bMonitor1 = false;
			bool bMonitor2 = false;
			bool bMonitor3 = false;
			bool bMonitor4 = false;
			bool bMonitor5 = false;
			bool bMonitor6 = false;
			bool bMonitor7 = false;
			bool bMonitor8 = false;
			bool bMonitor9 = false;
			// GetMultiMonitorSettings reports multi-monitor as off in health and IoT modes, so
			// this check never blocks Accept there.
			GetMultiMonitorSettings(ref bUseMultiMonitor,
									ref bMonitor1,
									ref bMonitor2,
									ref bMonitor3,
									ref bMonitor4,
									ref bMonitor5,
									ref bMonitor6,
									ref bMonitor7,
									ref bMonitor8,
									ref bMonitor9);
			// Multi-monitor turned on with all nine monitors unchecked is rejected with icon code
			// 2, and ButtonAccept is not raised.
			if (bUseMultiMonitor == true &&
				bMonitor1 == false && bMonitor2 == false && bMonitor3 == false &&
				bMonitor4 == false && bMonitor5 == false && bMonitor6 == false &&
				bMonitor7 == false && bMonitor8 == false && bMonitor9 == false)
			{
				ShowMessageBox(m_oOemMsgInvalidMonitor1,
								m_oOemMsgInvalidMonitor2,
								2);

				return;
			}

			System.EventArgs eArg = new System.EventArgs();
			OnButtonAccept(eArg);
		}

		private bool ValidatePassword()
		{
			// With protection off, the password boxes are ignored whatever they contain.
			if (!groupPassword.Checked) return true;

			string sPassword = tbPassword.Text;
			string sConfirmPassword = tbConfirmPassword.Text;

			// Mismatch is tested before emptiness. "abc" against "abd" shows the mismatch message,
			// while two empty boxes are equal and reach the empty-password message.
			if (sPassword != sConfirmPassword)
			{
				ShowMessageBox(m_oOemMsgPasswordMismatch1,
								m_oOemMsgPasswordMismatch2,
								2);

				return false;
			}
			else if (sPassword == "")
			{
				// Password cannot be empty
				ShowMessageBox(m_oOemMsgPasswordEmpty1,
								m_oOemMsgPasswordEmpty2,
								2);

				return false;
			}

			return true;
		}

		private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			System.EventArgs eArg = new System.EventArgs();
			OnButtonCancel(eArg);
		}

		private void EnableControls()
		{
			// Before Load, the controls keep their designer states; Load calls this method once
			// m_bLoaded is true.
			if (!m_bLoaded) return;

			bool bMultiMonitorEnabled = groupMultiMonitor.Checked;

			// Start by tying every monitor control to the multi-monitor group checkbox; the
			// matrix-view rule below may disable some again.
			lbSpotMonitor.Enabled = bMultiMonitorEnabled;
			cbSpotMonitor.Enabled = bMultiMonitorEnabled;
			checkMonitor1.Enabled = bMultiMonitorEnabled;
			checkMonitor2.Enabled = bMultiMonitorEnabled;
			checkMonitor3.Enabled = bMultiMonitorEnabled;
			checkMonitor4.Enabled = bMultiMonitorEnabled;
			checkMonitor5.Enabled = bMultiMonitorEnabled;
			checkMonitor6.Enabled = bMultiMonitorEnabled;
			checkMonitor7.Enabled = bMultiMonitorEnabled;
			checkMonitor8.Enabled = bMultiMonitorEnabled;
			checkMonitor9.Enabled = bMultiMonitorEnabled;

			// Outside matrix view only one monitor may be chosen. With monitor 3 checked the count
			// is 1, so only checkMonitor3 stays enabled. Unchecking it drops the count to 0 and
			// re-enables all nine.
			if (!m_bMatrixView && bMultiMonitorEnabled)
			{
				int nIndex = 0;

				if (checkMonitor1.Checked) nIndex++;
				if (checkMonitor2.Checked) nIndex++;
				if (checkMonitor3.Checked) nIndex++;
				if (checkMonitor4.Checked) nIndex++;
				if (checkMonitor5.Checked) nIndex++;
				if (checkMonitor6.Checked) nIndex++;
				if (checkMonitor7.Checked) nIndex++;
				if (checkMonitor8.Checked) nIndex++;
				if (checkMonitor9.Checked) nIndex++;

				checkMonitor1.Enabled = (checkMonitor1.Checked || nIndex < 1);
				checkMonitor2.Enabled = (checkMonitor2.Checked || nIndex < 1);
				checkMonitor3.Enabled = (checkMonitor3.Checked || nIndex < 1);
				checkMonitor4.Enabled = (checkMonitor4.Checked || nIndex < 1);
				checkMonitor5.Enabled = (checkMonitor5.Checked || nIndex < 1);
				checkMonitor6.Enabled = (checkMonitor6.Checked || nIndex < 1);
				checkMonitor7.Enabled = (checkMonitor7.Checked || nIndex < 1);
				checkMonitor8.Enabled = (checkMonitor8.Checked || nIndex < 1);
				checkMonitor9.Enabled = (checkMonitor9.Checked || nIndex < 1);
			}

			// "None" is always selectable, and monitor n can only be picked as spot monitor while
			// checkMonitor n is checked. This runs even when the group is off, because the combo
			// itself is disabled then.
			cbSpotMonitor.SetEnabled(0, true);
			cbSpotMonitor.SetEnabled(1, checkMonitor1.Checked);
			cbSpotMonitor.SetEnabled(2, checkMonitor2.Checked);
			cbSpotMonitor.SetEnabled(3, checkMonitor3.Checked);
			cbSpotMonitor.SetEnabled(4, checkMonitor4.Checked);
			cbSpotMonitor.SetEnabled(5, checkMonitor5.Checked);
			cbSpotMonitor.SetEnabled(6, checkMonitor6.Checked);
			cbSpotMonitor.SetEnabled(7, checkMonitor7.Checked);
			cbSpotMonitor.SetEnabled(8, checkMonitor8.Checked);
			cbSpotMonitor.SetEnabled(9, checkMonitor9.Checked);

			// The spot monitor row exists only in matrix view, whatever the enabled state computed
			// above.
			lbSpotMonitor.Visible = m_bMatrixView;
			cbSpotMonitor.Visible = m_bMatrixView;

			// Enable/disable the password controls depending on whether the password protection is enabled
			bool bPasswordProtectionEnabled = groupPassword.Checked;

			lbPasswordDesc.Enabled = bPasswordProtectionEnabled;
			lbPassword.Enabled = bPasswordProtectionEnabled;
			lbConfirmPassword.Enabled = bPasswordProtectionEnabled;
			tbPassword.Enabled = bPasswordProtectionEnabled;
			tbConfirmPassword.Enabled = bPasswordProtectionEnabled;
			checkPasswordToQuit.Enabled = bPasswordProtectionEnabled;

			lbPortMicroSesame.Enabled = checkMicroSesame.Checked;
			tbPortMicroSesame.Enabled = checkMicroSesame.Checked;

			// Make sure the Integration tab is in the background
			groupIntegration.SendToBack();

			// The integration is only available in matrix view
			if (!m_bMatrixView)
			{
				// Outside matrix view the about box is stretched to the full tab width (Left 17,
				// Width 408) and covers the disabled integration box.
				groupIntegration.Enabled = false;
				groupAbout.Left = groupIntegration.Left;
				groupAbout.Width = groupImportExport.Width;
			}
		}

		public void SetMultiMonitorSettings(
								bool bUseMultiMonitor,
								bool bMonitor1,
								bool bMonitor2,
								bool bMonitor3,
								bool bMonitor4,
								bool bMonitor5,
								bool bMonitor6,
								bool bMonitor7,
								bool bMonitor8,
								bool bMonitor9)
		{
			// Setting these Checked values may trigger the CheckedChanged handlers, which each
			// call EnableControls; the final call settles the state after all ten values are in
			// place.
			groupMultiMonitor.Checked = bUseMultiMonitor;
			checkMonitor1.Checked = bMonitor1;
			checkMonitor2.Checked = bMonitor2;
			checkMonitor3.Checked = bMonitor3;
			checkMonitor4.Checked = bMonitor4;
			checkMonitor5.Checked = bMonitor5;
			checkMonitor6.Checked = bMonitor6;
			checkMonitor7.Checked = bMonitor7;
			checkMonitor8.Checked = bMonitor8;
			checkMonitor9.Checked = bMonitor9;

			EnableControls();
		}

		public void GetMultiMonitorSettings(
								ref bool bUseMultiMonitor,
								ref bool bMonitor1,
								ref bool bMonitor2,
								ref bool bMonitor3,
								ref bool bMonitor4,
								ref bool bMonitor5,
								ref bool bMonitor6,
								ref bool bMonitor7,
								ref bool bMonitor8,
								ref bool bMonitor9)
		{
			// The nine monitor flags are returned as checked even when multi-monitor is off, so
			// callers must test bUseMultiMonitor first.
			bUseMultiMonitor = groupMultiMonitor.Checked;

			// Force disable multimonitor support in health and IoT modes
			if (m_bHealthMode || m_bIotMode)
				bUseMultiMonitor = false;

			bMonitor1 = checkMonitor1.Checked;
			bMonitor2 = checkMonitor2.Checked;
			bMonitor3 = checkMonitor3.Checked;
			bMonitor4 = checkMonitor4.Checked;
			bMonitor5 = checkMonitor5.Checked;
			bMonitor6 = checkMonitor6.Checked;
			bMonitor7 = checkMonitor7.Checked;
			bMonitor8 = checkMonitor8.Checked;
			bMonitor9 = checkMonitor9.Checked;
		}

		private void groupPassword_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableControls();
		}

		/// <summary>
		/// The chosen path is sent in a StringEventArgs with both numeric fields 0; reading the
		/// file is left to the ButtonImport handler.
		/// </summary>
		private void BtnImport_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			OpenFileDialog openFileDlg = new OpenFileDialog();
			openFileDlg.Filter = "Config Files (.cfg)|*.cfg";
			openFileDlg.FilterIndex = 1;
			openFileDlg.Multiselect = false;

			if (openFileDlg.ShowDialog() == DialogResult.OK)
			{
				GarneNix.StringEventArgs evt = new GarneNix.StringEventArgs(0, 0, openFileDlg.FileName);

				OnButtonImport(evt);
			}
		}

		/// <summary>
		/// The default name and .cfg extension are preset. RestoreDirectory puts the working
		/// directory back after the dialog closes, and the host writes the file in its ButtonExport
		/// handler.
		/// </summary>
		private void BtnExport_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			SaveFileDialog saveFileDlg = new SaveFileDialog();
			saveFileDlg.Filter = "Config Files (.cfg)|*.cfg";
			saveFileDlg.FilterIndex = 1;
			saveFileDlg.RestoreDirectory = true;
			saveFileDlg.DefaultExt = ".cfg";
			saveFileDlg.FileName = @"OneTrackRemoteConfigBackup.cfg";

			if (saveFileDlg.ShowDialog() == DialogResult.OK)
			{
				GarneNix.StringEventArgs evt = new GarneNix.StringEventArgs(0, 0, saveFileDlg.FileName);

				OnButtonExport(evt);
			}
		}

		/// <summary>
		/// Every monitor checkbox and the group checkbox route here so that the one-monitor rule
		/// and the spot-monitor items are recomputed on each change.
		/// </summary>
		private void groupMultiMonitor_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableControls();
		}

		private void checkMonitor1_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableControls();
		}

		private void checkMonitor2_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableControls();
		}

		private void checkMonitor3_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableControls();
		}

		private void checkMonitor4_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableControls();
		}

		private void checkMonitor5_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableControls();
		}

		private void checkMonitor6_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableControls();
		}

		private void checkMonitor7_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableControls();
		}

		private void checkMonitor8_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableControls();
		}

		private void checkMonitor9_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableControls();
		}

		private void checkMicroSesame_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableControls();
		}

		public bool GetMicroSesameIntegration()
		{
			return checkMicroSesame.Checked;
		}

		/// <summary>
		/// EnableControls is called so the port label and box follow the new checkbox state.
		/// </summary>
		public void SetMicroSesameIntegration(bool bValue)
		{
			checkMicroSesame.Checked = bValue;
			EnableControls();
		}

		/// <summary>
		/// Text that does not parse as an int falls back to 2000, so "abc" or an empty box gives
		/// 2000 while "8080" gives 8080. The range is not checked, so "0" or "-5" comes back as is.
		/// </summary>
		public int GetMicroSesamePort()
		{
			int result = 0;
			if (int.TryParse(tbPortMicroSesame.Text, out result))
				return result;
			return 2000; // Default value
		}

		public void SetMicroSesamePort(int nVal)
		{
			tbPortMicroSesame.Text = nVal.ToString();
		}

		/// <summary>
		/// Height needed to show the panel down to the buttons plus one margin. After a normal Load
		/// this is 349 + 38 + 17 = 404; in health and IoT modes it follows the moved buttons.
		/// </summary>
		public int GetDlgHeight()
		{
			int nButtonSpacing = groupMultiMonitor.Left;
			return BtnAccept.Top + BtnAccept.Height + nButtonSpacing;
		}
	}
}
