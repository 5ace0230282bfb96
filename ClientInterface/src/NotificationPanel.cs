/*
 * Hosts an alert-centre panel with three stacked views: a notification view that switches between
 * a live list and a log-file list, a server list, and a config view with an options button.
 * Outside code fills the live list and the server list through the public List and ServerList
 * wrappers. The panel turns clicks and child-window events into its own events, which carry a
 * server number and either a camera or a string. UpdateControls ties button enabling to the
 * current selections. A 500 ms timer drives the live list and copies its per-server ignoring state
 * into the server list. Resize handlers chain from the outer control down to each panel, so sizes
 * must be set in the order ResizeControls uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using VstDefines;
using GalraRo;
using VstGlobalDefines;
using GarneNix;
using VstTools;

namespace ClientInterface
{
	public class NotificationPanel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Prefix for the connections label, read from the skin. Until LoadOemSkin succeeds it is
		/// null, and null concatenates as empty, so SetConnectionCount(208, 255) shows " 208/255".
		/// </summary>
		private string m_oOemLbConnections;
		/// <summary>
		/// Counts ServerListAdd calls since the last ServerListClear. The timer uses it as the
		/// upper bound of the server indexes it queries, which assumes indexes 0 to count-1 match
		/// list positions.
		/// </summary>
		private int m_nServerCount;
		/// <summary>
		/// Tick counter that throttles the ignoring-state refresh in timer1_Tick.
		/// </summary>
		private int m_nTimerIgnoringCounter;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Label labelConnections;
		private GalraRo.StatusWndDecorationV02 statusWndDecoration1;
		private System.Windows.Forms.PictureBox pictureBoxLogo;
		private System.Windows.Forms.Panel panelNotif;
		private NotificationWnd notificationWnd1;
		private NotificationPanelServers notificationPanelServers1;
		private System.Windows.Forms.Panel panelConfig;
		private System.Windows.Forms.Label LbConfigDesc;
		private System.Windows.Forms.Panel panelServers;
		private GalraRo.VstButtonV04 BtnOpenServer;
		private GalraRo.VstButtonV04 BtnOptions;
		private GalraRo.VstButtonV04 BtnAck;
		private GalraRo.VstButtonV04 BtnPrev;
		private GalraRo.VstButtonV04 BtnNext;
		private GalraRo.VstButtonV04 BtnNotif2;
		private GalraRo.VstButtonV04 BtnConfig2;
		private GalraRo.VstButtonV04 BtnServers2;
		private GalraRo.VstButtonV04 BtnIgnoreServer;
		private GalraRo.VstButtonV04 BtnMicrophone;
		private GalraRo.VstButtonV04 BtnMicrophone2;
		private GalraRo.VstButtonV04 BtnLogs;
		private GalraRo.VstRadioButtonV01 RadioBtnLogEvents;
		private GalraRo.VstRadioButtonV01 RadioBtnLiveEvents;
		private NotificationWnd notificationWndLogs;
		private GalraRo.VstComboBoxV03 cbLogs;

		/// <summary>
		/// Raised after UpdateControls when either the live list or the log list changes its
		/// selection.
		/// </summary>
		public event NotificationEventHandler NotificationSelected;
		protected virtual void OnNotificationSelected(NotificationEventArgs e)
		{
			if (NotificationSelected != null)
			{
				NotificationSelected(this, e);
			}
		}

		public event EventHandler ButtonOptions;
		protected virtual void OnButtonOptions(EventArgs e)
		{
			if (ButtonOptions != null)
			{
				ButtonOptions(this, e);
			}
		}

		/// <summary>
		/// Raised from the server list button with camera -1, and from the live list with the
		/// notification's own first camera.
		/// </summary>
		public event SimpleEventHandler OpenWithClient;
		protected virtual void OnOpenWithClient(SimpleEventArgs e)
		{
			if (OpenWithClient != null)
			{
				OpenWithClient(this, e);
			}
		}

		public event SimpleEventHandler ButtonIgnoreServer;
		protected virtual void OnButtonIgnoreServer(SimpleEventArgs e)
		{
			if (ButtonIgnoreServer != null)
			{
				ButtonIgnoreServer(this, e);
			}
		}

		public event SimpleEventHandler IgnoreEvents;
		protected virtual void OnIgnoreEvents(SimpleEventArgs e)
		{
			if (IgnoreEvents != null)
			{
				IgnoreEvents(this, e);
			}
		}

		/// <summary>
		/// The raised args carry the notification's server number, a fixed 0, and the
		/// notification's string.
		/// </summary>
		public event StringEventHandler PlayAudioAlert;
		protected virtual void OnPlayAudioAlert(StringEventArgs e)
		{
			if (PlayAudioAlert != null)
			{
				PlayAudioAlert(this, e);
			}
		}

		/// <summary>
		/// Raised by PerformMicrophoneButton only, with the server set to -1 whenever the button
		/// ends up unpushed.
		/// </summary>
		public event ButtonEventHandler MicrophoneTalkback;
		protected virtual void OnMicrophoneTalkback(ButtonEventArgs e)
		{
			if (MicrophoneTalkback != null)
			{
				MicrophoneTalkback(this, e);
			}
		}

		/// <summary>
		/// Placeholder text that always sits at index 0 of the log combo.
		/// cbLogs_SelectedIndexChanged treats index 0 as "no file".
		/// </summary>
		private string m_oOemLbChooseLogDate = "Choose log date...";
		/// <summary>
		/// Reads the skin's caption file in LoadOemSkin.
		/// </summary>
		private CIniFileTools m_oIniFile = new CIniFileTools();

		public NotificationPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private void NotificationPanel_Load(object sender, System.EventArgs e)
		{
			// All three views share one spot below the top bar, and SelectDisplayPanel makes just
			// one of them visible.
			this.panelNotif.Location = new Point (0, this.panelTop.Height);
			this.panelServers.Location = this.panelNotif.Location;
			this.panelConfig.Location = this.panelNotif.Location;
			this.notificationPanelServers1.Location = new Point (0, 0);
			this.statusWndDecoration1.EnablePaintBackground (true);

			// Sizes are set before UpdateControls and the sample data, so the panel Resize
			// handlers have already laid out the buttons.
			ResizeControls ();
			UpdateControls ();

            SetStatus("Communicating with server", false, false, true);

            // For test.
			ServerListClear ();
			{
				stNotifServerElement oElement;
				oElement = new stNotifServerElement ();

				oElement.sName = "First item";

				ServerListAdd (ref oElement);
			}
			ServerListSetState (0, (int)VstGlobalDefines.ConnectionState.CS_NOT_AUTHENTICATED);
			SetConnectionCount (208, 255);
            ShowLogEvents(false);

            // The live window runs in non-log mode and the overlaying log window in log-file mode.
            this.notificationWnd1.SetLogFileMode(false);
            this.notificationWndLogs.SetLogFileMode(true);

			ListClear (1);

			// The 500 ms interval is the time base for timer1_Tick's refresh counter.
			this.timer1.Interval = 500;
			this.timer1.Enabled = true;
			this.timer1.Start ();
		}

		/// <summary>
		/// Forwarded to the live list and the server list only, not to the log list.
		/// </summary>
		public void ResizeBegin ()
		{
			this.notificationWnd1.ResizeBegin ();
			this.notificationPanelServers1.ResizeBegin ();
		}

		public void ResizeEnd ()
		{
			this.notificationWnd1.ResizeEnd ();
			this.notificationPanelServers1.ResizeEnd ();
		}

		private void NotificationPanel_Resize(object sender, System.EventArgs e)
		{
			ResizeControls ();
		}

		/// <summary>
		/// The notification view fills everything below the top bar. For a 980x519 control with a
		/// 91 px top bar, panelNotif becomes 980x428.
		/// </summary>
		private void ResizeControls ()
		{
			this.panelTop.Width = this.Width;
			{
				int nWidth, nHeight;

				nWidth = this.Width;
				nHeight = this.Height - this.panelNotif.Top;

				// Setting this size fires panelNotif_Resize, which sizes notificationWnd1 and
				// places the bottom buttons. The server view is sized next, so its handler copies
				// positions that are already up to date.
				this.panelNotif.Size = new System.Drawing.Size (nWidth, nHeight);
				this.panelServers.Size = this.panelNotif.Size;
				// Reads the live list size, which the panelNotif resize above has just set.
				this.panelConfig.Size = this.notificationWnd1.Size;
			}
		}

		private void UpdateControls ()
		{
			{
				bool bAckEnable;
				long nUtcTimeID;
				int nServerNo;
				int nCamNo1;
				int nCamNo2;

				// Acknowledge button.
				bAckEnable = false;
				// Ack, talkback, prev and next stay disabled unless a notification is selected and
				// it has a server number of 0 or more.
				if (this.notificationWnd1.GetSelected (out nUtcTimeID, out nServerNo, out nCamNo1, out nCamNo2))
				{
					if (nServerNo > -1)
					{
						bAckEnable = true;
					}
				}

				this.BtnAck.Enabled = bAckEnable;
				this.BtnMicrophone.Enabled = bAckEnable;
				this.BtnPrev.Enabled = bAckEnable;
				this.BtnNext.Enabled = bAckEnable;
			}

			{
				bool bOpenClientButton;

				// Open client button.
				bOpenClientButton = this.notificationPanelServers1.GetSelectedIndex() >= 0;
				this.BtnOpenServer.Enabled = bOpenClientButton;
				this.BtnMicrophone2.Enabled = bOpenClientButton;
                this.BtnIgnoreServer.Enabled = bOpenClientButton;
            }
        }

		private void panelTop_Resize(object sender, System.EventArgs e)
		{
			// The logo overhangs the right edge by 5 px. At a width of 980 with the 207 px logo,
			// its Left is 778, the decoration is 778 wide and the label is 764 wide.
			this.pictureBoxLogo.Left = this.Width - this.pictureBoxLogo.Width + 5;
			this.statusWndDecoration1.Width = this.pictureBoxLogo.Left;
			this.labelConnections.Left = 7;
			this.labelConnections.Width = this.statusWndDecoration1.Width - 14;
        }

		private void panelNotif_Resize(object sender, System.EventArgs e)
		{
			// Each bottom button sits 1 px above the panel's bottom edge.
			this.BtnAck.Top = this.panelNotif.Height - this.BtnAck.Height - 1;
			this.BtnMicrophone.Top = this.panelNotif.Height - this.BtnPrev.Height - 1;
			this.BtnPrev.Top = this.panelNotif.Height - this.BtnPrev.Height - 1;
			this.BtnNext.Top = this.panelNotif.Height - this.BtnNext.Height - 1;
			this.BtnLogs.Top = this.panelNotif.Height - this.BtnLogs.Height - 1;

			// The list takes the space between its top and the button row, with a 7 px gap. For a
			// panel height of 411, 38 px buttons and Top 25, this gives 411-38-2-5-25 = 341.
			this.notificationWnd1.Size = new Size (this.panelNotif.Width, this.panelNotif.Height - this.BtnPrev.Height - 2 - 5 - this.notificationWnd1.Top);
            // The log window exactly covers the live window, and only one of them is visible at a
            // time (see ShowLogEvents).
            this.notificationWndLogs.Location = this.notificationWnd1.Location;
            this.notificationWndLogs.Size = this.notificationWnd1.Size;
        }

		private void panelServers_Resize(object sender, System.EventArgs e)
		{
			// Copies sizes and positions from the notification view, so the server view's buttons
			// line up with Ack, talkback and Prev.
			this.notificationPanelServers1.Size = this.notificationWnd1.Size;
			this.BtnOpenServer.Location = this.BtnAck.Location;
			this.BtnMicrophone2.Location = this.BtnMicrophone.Location;
            this.BtnIgnoreServer.Location = this.BtnPrev.Location;
        }

		private void panelConfig_Resize(object sender, System.EventArgs e)
		{
			// Keeps the description's left margin on both sides and centres the options button. At
			// a width of 269 with Left 21, the label is 227 wide, and the 90 px button goes to
			// 134-45 = 89.
			this.LbConfigDesc.Width = this.panelConfig.Width - this.LbConfigDesc.Left * 2;
			this.BtnOptions.Left = this.panelConfig.Width / 2 - this.BtnOptions.Width / 2;
        }

		public void ServerListClear ()
		{
			this.m_nServerCount = 0;
			this.notificationPanelServers1.ListClear ();
        }

		public bool ServerListAdd (ref stNotifServerElement oElement)
		{
			bool bRet;

			// The counter goes up even when ListAdd returns false.
			this.m_nServerCount++;
			bRet = this.notificationPanelServers1.ListAdd (ref oElement);

			return bRet;
        }

		public void ServerListSetState (int nIndex, int nState)
		{
			this.notificationPanelServers1.SetState (nIndex, nState);
        }

		public void SetConnectionCount (int nConnectedCount, int nTotalCount)
		{
			this.labelConnections.Text = m_oOemLbConnections + " " + nConnectedCount.ToString() + "/" + nTotalCount.ToString();
        }

        public void SetStatus(string sStatus, bool bRed, bool bBlink, bool bConnected)
        {
        }

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// The live list gets every tick, but the ignoring refresh runs only when the counter
			// has reached 4. That is every fifth tick, or every 2.5 s at 500 ms.
			this.notificationWnd1.OnTimer ();

            if (this.m_nTimerIgnoringCounter >= 4)
            {
                this.m_nTimerIgnoringCounter = 0;

                for (int i = 0; i < m_nServerCount; i++)
                {
                    bool bIgnoring;

                    bIgnoring = this.notificationWnd1.IsCurrentlyIgnoring(i);

                    this.notificationPanelServers1.SetIgnoringState(i, bIgnoring);
                }

                return;
            }

            m_nTimerIgnoringCounter++;
        }

		/// <summary>
		/// These list wrappers act on the live window only. The log window is filled only by
		/// cbLogs_SelectedIndexChanged.
		/// </summary>
		public void ListClear (long nMsgNo)
		{
			this.notificationWnd1.Clear (nMsgNo);
        }

		public void ListSetMinUtcTime (long nUtcTime)
		{
			this.notificationWnd1.SetMinUtcTime (nUtcTime);
        }

		public stNotificationResult ListAddNew (long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, ref string sDate, ref string sTime, ref string sDesc)
		{
			// The strings pass by reference, so anything AddNew writes to them reaches the caller.
			return this.notificationWnd1.AddNew (nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref sDate, ref sTime, ref sDesc);
        }

		public stNotificationResult ListAddNew (long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, string sDate, string sTime, string sDesc)
		{
			// The parameters are locals here, so anything AddNew writes through ref stays in this
			// method.
			return this.notificationWnd1.AddNew (nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref sDate, ref sTime, ref sDesc);
		}
		
		public stNotificationResult ListUpdateExisting (long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, ref string sDate, ref string sTime, ref string sDesc)
		{
			return this.notificationWnd1.UpdateExisting (nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref sDate, ref sTime, ref sDesc);
		}
		
		public stNotificationResult ListUpdateExisting (long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds, string sDate, string sTime, string sDesc)
		{
			// Same as the by-value ListAddNew: changes made through ref never reach the caller.
			return this.notificationWnd1.UpdateExisting (nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds, ref sDate, ref sTime, ref sDesc);
        }

		public bool ListGetSelected (out long nUtcTimeID, out int nServerNo, out int nCamNo1, out int nCamNo2)
		{
			return this.notificationWnd1.GetSelected (out nUtcTimeID, out nServerNo, out nCamNo1, out nCamNo2);
        }

		public void ListSelectNone ()
		{
			this.notificationWnd1.SelectNone ();
        }

		public void ListSelectLast (bool bRaiseEvent)
		{
			this.notificationWnd1.SelectLast (bRaiseEvent);
        }

		public bool ListSelect (long nUtcTimeID, int nServerNo, bool bRaiseEvent)
		{
			return this.notificationWnd1.Select (nUtcTimeID, nServerNo, bRaiseEvent);
		}

		public bool ListForceReselect (bool bRaiseEvent)
		{
			return this.notificationWnd1.ForceReselect (bRaiseEvent);
		}

		public bool ListIsAcked (long nUtcTimeID, int nServerNo)
		{
			return this.notificationWnd1.IsAcked (nUtcTimeID, nServerNo);
		}

		public bool ListIsAckedSelected ()
		{
			return this.notificationWnd1.IsAckedSelected ();
		}

		public bool ListIsAllAcked ()
		{
			return this.notificationWnd1.IsAllAcked ();
        }

		/// <summary>
		/// Buttons are refreshed before outside listeners run, so a handler that reads button state
		/// sees the new selection.
		/// </summary>
		private void notificationWnd1_NotificationSelected(object sender, NotificationEventArgs e)
		{
			UpdateControls ();

			OnNotificationSelected (e);
		}

		private void ButtonPrev_ButtonClicked(object sender, System.EventArgs e)
		{
			this.notificationWnd1.SelectPrev (true);
        }

		private void BtnNext_ButtonClick(object sender, ButtonEventArgs e)
		{
			this.notificationWnd1.SelectNext (true);
        }

		private void BtnPrev_ButtonClick(object sender, ButtonEventArgs e)
		{
			this.notificationWnd1.SelectPrev (true);
        }

		private void BtnAck_ButtonClick(object sender, ButtonEventArgs e)
		{
            this.notificationWnd1.AckCurrent (true);
        }

		private void BtnNotif_ButtonClicked(object sender, System.EventArgs e)
		{
			SelectDisplayPanel (0);
        }

		private void BtnServers_ButtonClicked(object sender, System.EventArgs e)
		{
			SelectDisplayPanel (1);
        }

		private void BtnConfig_ButtonClicked(object sender, System.EventArgs e)
		{
			SelectDisplayPanel (2);
        }

		/// <summary>
		/// Leaving the notification view switches it back to live events, so it always reopens in
		/// live mode. Values other than 0, 1 and 2 hide all views and unpush all three tab buttons.
		/// </summary>
		public void SelectDisplayPanel (int nPanel)
		{
            if (!this.panelNotif.Visible)
            {
                ShowLogEvents(false);
            }

            bool bNotif = (nPanel == 0);
            bool bServers = (nPanel == 1);
            bool bConfig = (nPanel == 2);

            this.panelNotif.Visible = bNotif;
            this.panelServers.Visible = bServers;
            this.panelConfig.Visible = bConfig;

            this.BtnNotif2.Pushed = bNotif;
            this.BtnServers2.Pushed = bServers;
            this.BtnConfig2.Pushed = bConfig;
        }

        private void BtnOptions_ButtonClick(object sender, ButtonEventArgs e)
		{
			OnButtonOptions (e);
        }

		private void notificationPanelServers1_ServerSelectionChanged(object sender, SimpleEventArgs e)
		{
			UpdateControls ();
        }

		public void LoadOemSkin(string oPath, string sLang)
		{
            // With sLang "en" the folder part is "\Captions\en\". If the file is not set, no
            // captions change and m_oOemLbConnections keeps its earlier value.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" +
                sLang + "\\", "CMS.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                // The third argument is the fallback when the key is absent.
                m_oOemLbConnections = m_oIniFile.Read("LABELS", "LB_CONNECTIONS", "Connections:");
                m_oOemLbChooseLogDate = m_oIniFile.Read("LABELS", "LB_CHOOSE_DATE", "Choose log date...");
                this.notificationPanelServers1.LoadOemSkin(oPath, sLang);
                this.notificationWnd1.LoadOemSkin(oPath, sLang);
            }
        }

        private void panelNotif_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelServers_Paint(object sender, PaintEventArgs e)
        {

        }

        private void BtnNotif2_ButtonClick(object sender, ButtonEventArgs e)
        {
            this.SelectDisplayPanel(0);
        }

        private void BtnServers2_ButtonClick(object sender, ButtonEventArgs e)
        {
            this.SelectDisplayPanel(1);
        }

        private void BtnConfig2_ButtonClick(object sender, ButtonEventArgs e)
        {
            this.SelectDisplayPanel(2);
        }

        private void BtnOpenServer_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nServerNo;
            int nCamNo1;

            // -1 when no server is selected, but UpdateControls keeps this button disabled in that
            // case.
            nServerNo = this.notificationPanelServers1.GetSelectedIndex();
            nCamNo1 = -1;

            // Passes -1 in the camera slot, unlike notificationWnd1_OpenWithClient, which forwards
            // the notification's first camera.
            SimpleEventArgs args = new SimpleEventArgs((long)nServerNo, (long)nCamNo1);

            OnOpenWithClient(args);
        }

        private void notificationWnd1_OpenWithClient(object sender, NotificationEventArgs e)
        {
            int nServerNo;
            int nCamNo1;

            nServerNo = e.nServerNo;
            nCamNo1 = e.nCamNo1;

            SimpleEventArgs args = new SimpleEventArgs((long)nServerNo, (long)nCamNo1);

            OnOpenWithClient(args);
        }

        private void notificationWnd1_IgnoreEvents(object sender, NotificationEventArgs e)
        {
            int nServerNo;
            int nCamNo1;

            nServerNo = e.nServerNo;
            nCamNo1 = e.nCamNo1;

            SimpleEventArgs args = new SimpleEventArgs((long)nServerNo, (long)nCamNo1);

            OnIgnoreEvents(args);
        }

		public void ClearIgnoreRules ()
		{
			this.notificationWnd1.ClearIgnoreRules ();
        }

        /// <summary>
        /// Ignore rules live in the live window. The timer later asks it, per server, whether it is
        /// currently ignoring and shows that in the server list.
        /// </summary>
        public void SetIgnoreRule(int nServerNo, UInt64 nCameras, int nDelayIndex, int nDelayAsSec)
        {
			this.notificationWnd1.SetIgnoreRule (nServerNo, nCameras, nDelayIndex, nDelayAsSec);
        }

        public void GetIgnoreRule(int nServerNo, out UInt64 nCameras, out int nDelayIndex, out int nDelayAsSec)
        {
			this.notificationWnd1.GetIgnoreRule (nServerNo, out nCameras, out nDelayIndex, out nDelayAsSec);
        }

        private void BtnIgnoreServer_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nServerNo;
            int nCamNo1;

            nServerNo = this.notificationPanelServers1.GetSelectedIndex();
            nCamNo1 = -1;

            SimpleEventArgs args = new SimpleEventArgs((long)nServerNo, (long)nCamNo1);

            OnButtonIgnoreServer(args);
        }

        public void SetIgnoreDisplayMode(bool bHideIgnoredEvents)
        {
            // Applied to both windows, unlike the other list setters.
            this.notificationWnd1.SetIgnoreDisplayMode(bHideIgnoredEvents);
            this.notificationWndLogs.SetIgnoreDisplayMode(bHideIgnoredEvents);
        }

        public void SetAudioAlertFiles(int nServerNo, string[] arr)
        {
            this.notificationWnd1.SetAudioAlertFiles(nServerNo, arr);
        }

        private void notificationWnd1_PlayAudioAlert(object sender, NotificationEventArgs e)
        {
            StringEventArgs args = new StringEventArgs(e.nServerNo, 0, e.oString);

            OnPlayAudioAlert (args);
        }

        private void BtnMicrophone_ButtonClick(object sender, ButtonEventArgs e)
        {
            long nUtcTimeID = 0;
            int nServerNo = -1;
            int nCamNo1 = -1;
            int nCamNo2 = -1;

            // The out parameters overwrite the initial values. The server comes from the selected
            // notification, whatever GetSelected reports.
            this.notificationWnd1.GetSelected(out nUtcTimeID, out nServerNo, out nCamNo1, out nCamNo2);

            PerformMicrophoneButton(e.bPushed, nServerNo);
        }

        private void BtnMicrophone2_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nServerNo = this.notificationPanelServers1.GetSelectedIndex();

            PerformMicrophoneButton(e.bPushed, nServerNo);
        }

        private void PerformMicrophoneButton (bool bPushed, int nServerNo)
		{
            // A negative server forces the button off. For example, pushed with server -1 raises
            // (-1, 0, false), while pushed with server 3 raises (3, 0, true).
            if (nServerNo <= -1)
            {
                bPushed = false;
            }

            if (bPushed == false)
			{
                nServerNo = -1;
			}

            // Both talkback buttons are kept in the same state, so switching views shows the same
            // push state.
            this.BtnMicrophone.Pushed = bPushed;
            this.BtnMicrophone2.Pushed = bPushed;

            ButtonEventArgs args = new ButtonEventArgs(nServerNo, 0, bPushed);

            OnMicrophoneTalkback(args);
        }

        /// <summary>
        /// Resets both buttons without raising MicrophoneTalkback.
        /// </summary>
        public void UnpushMicrophoneButton()
        {
            this.BtnMicrophone.Pushed = false;
            this.BtnMicrophone2.Pushed = false;
        }

        private void notificationWnd1_AudioTalkback(object sender, NotificationEventArgs e)
        {
            long nUtcTimeID;
            int nServerNo;
            int nCamNo1;
            int nCamNo2;

            this.notificationWnd1.GetSelected(out nUtcTimeID, out nServerNo, out nCamNo1, out nCamNo2);

			// Stop then start again.
			this.PerformMicrophoneButton(false, nServerNo);
            this.PerformMicrophoneButton(true, nServerNo);
        }

        /// <summary>
        /// Runs the same acknowledge as the Ack button, without a click.
        /// </summary>
        public void DebugClickAckButton()
        {
            this.notificationWnd1.AckCurrent (true);
        }

        private void BtnLogs_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Passes a fixed local address to the shell, which opens it with the default handler.
            // This is separate from the in-panel log browser.
            System.Diagnostics.Process.Start("http://localhost:4780/");
        }

        private void RadioBtnLiveEvents_Load(object sender, EventArgs e)
        {

        }

        private void RadioBtnLiveEvents_CheckedChanged(object sender, EventArgs e)
        {
            this.ShowLogEvents(false);
        }

        private void RadioBtnLogEvents_CheckedChanged(object sender, EventArgs e)
        {
            this.ShowLogEvents(true);
        }

        private void ShowLogEvents (bool bLogs)
		{
            this.RadioBtnLiveEvents.Checked = !bLogs;
            this.RadioBtnLogEvents.Checked = bLogs;

            this.notificationWnd1.Visible = !bLogs;
            this.notificationWndLogs.Visible = bLogs;
            this.cbLogs.Visible = bLogs;

            this.BtnAck.Visible = !bLogs;
            this.BtnMicrophone.Visible = !bLogs;
            this.BtnNext.Visible = !bLogs;
            this.BtnPrev.Visible = !bLogs;

            if (bLogs)
            {
                // The log list and the combo are rebuilt each time log mode is entered. The
                // placeholder goes first, so file entries start at index 1.
                this.notificationWndLogs.Clear(0);

                this.cbLogs.Clear();
                this.cbLogs.AddString(this.m_oOemLbChooseLogDate);

                CmsLogReader oReader = new CmsLogReader();

                foreach (string sFilename in oReader.GetLogFiles())
                {
                    // Only ".log" names are listed, shown without their last 4 characters;
                    // "events.log" appears as "events".
                    if (sFilename.EndsWith(".log"))
                    {
                        this.cbLogs.AddString(sFilename.Substring(0, sFilename.Length - 4));
                    }
                }
            }
        }

        private void cbLogs_Load(object sender, EventArgs e)
        {

        }

        private void cbLogs_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // Clearing comes first, so picking the placeholder (index 0) or having no selection
            // (-1) leaves an empty list.
            this.notificationWndLogs.Clear(0);
            this.notificationWndLogs.SetMinUtcTime(long.MaxValue);

            int nSelectedIndex = this.cbLogs.SelectedIndex;

            if (nSelectedIndex <= 0)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            // Restores the extension that ShowLogEvents stripped, turning "events" back into
            // "events.log".
            string sSelected = this.cbLogs.GetString(nSelectedIndex) + ".log";

            CmsLogReader oReader = new CmsLogReader();
            List<stLogEvent> listEvents = oReader.ReadLogEvents(sSelected);

            this.notificationWndLogs.AddLogs(ref listEvents);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Selections in the log list update the buttons and reach listeners the same way as live
        /// selections.
        /// </summary>
        private void notificationWndLogs_NotificationSelected(object sender, NotificationEventArgs e)
        {
            UpdateControls();

            OnNotificationSelected(e);
        }

		/// <summary>
		/// Disposes the designer container, which owns timer1, then the base control and its
		/// children.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the child controls, places them in the three views and the top bar, and wires
		/// the events the handlers above depend on. Only notificationWnd1 forwards open, ignore,
		/// audio-alert and talkback events; notificationWndLogs wires only selection.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotificationPanel));
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.panelTop = new System.Windows.Forms.Panel();
			this.BtnConfig2 = new GalraRo.VstButtonV04();
			this.BtnServers2 = new GalraRo.VstButtonV04();
			this.BtnNotif2 = new GalraRo.VstButtonV04();
			this.labelConnections = new System.Windows.Forms.Label();
			this.statusWndDecoration1 = new GalraRo.StatusWndDecorationV02();
			this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
			this.panelNotif = new System.Windows.Forms.Panel();
			this.BtnLogs = new GalraRo.VstButtonV04();
			this.BtnMicrophone = new GalraRo.VstButtonV04();
			this.BtnNext = new GalraRo.VstButtonV04();
			this.BtnPrev = new GalraRo.VstButtonV04();
			this.BtnAck = new GalraRo.VstButtonV04();
			this.panelConfig = new System.Windows.Forms.Panel();
			this.BtnOptions = new GalraRo.VstButtonV04();
			this.LbConfigDesc = new System.Windows.Forms.Label();
			this.panelServers = new System.Windows.Forms.Panel();
			this.BtnMicrophone2 = new GalraRo.VstButtonV04();
			this.BtnIgnoreServer = new GalraRo.VstButtonV04();
			this.BtnOpenServer = new GalraRo.VstButtonV04();
			this.RadioBtnLiveEvents = new GalraRo.VstRadioButtonV01();
			this.RadioBtnLogEvents = new GalraRo.VstRadioButtonV01();
			this.notificationPanelServers1 = new NotificationPanelServers();
			this.notificationWnd1 = new NotificationWnd();
			this.notificationWndLogs = new NotificationWnd();
			this.cbLogs = new GalraRo.VstComboBoxV03();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
			this.panelNotif.SuspendLayout();
			this.panelConfig.SuspendLayout();
			this.panelServers.SuspendLayout();
			this.SuspendLayout();
			//
			// timer1
			//
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			//
			// panelTop
			//
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.panelTop.Controls.Add(this.BtnConfig2);
			this.panelTop.Controls.Add(this.BtnServers2);
			this.panelTop.Controls.Add(this.BtnNotif2);
			this.panelTop.Controls.Add(this.labelConnections);
			this.panelTop.Controls.Add(this.statusWndDecoration1);
			this.panelTop.Controls.Add(this.pictureBoxLogo);
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(449, 91);
			this.panelTop.TabIndex = 36;
			this.panelTop.Resize += new System.EventHandler(this.panelTop_Resize);
			//
			// BtnConfig2
			//
			this.BtnConfig2.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.BtnConfig2.CustomInt1 = 0;
			this.BtnConfig2.CustomInt2 = 0;
			this.BtnConfig2.CustomInt3 = 0;
			this.BtnConfig2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnConfig2.FontUseCustom = false;
			this.BtnConfig2.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnConfig2.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnConfig2.Icon")));
			this.BtnConfig2.Location = new System.Drawing.Point(92, 49);
			this.BtnConfig2.Margin = new System.Windows.Forms.Padding(2);
			this.BtnConfig2.Name = "BtnConfig2";
			this.BtnConfig2.PushMode = true;
			this.BtnConfig2.Size = new System.Drawing.Size(44, 38);
			this.BtnConfig2.TabIndex = 46;
			this.BtnConfig2.Tag = "";
			this.BtnConfig2.Text = "Button";
			this.BtnConfig2.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			this.BtnConfig2.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnConfig2_ButtonClick);
			//
			// BtnServers2
			//
			this.BtnServers2.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.BtnServers2.CustomInt1 = 0;
			this.BtnServers2.CustomInt2 = 0;
			this.BtnServers2.CustomInt3 = 0;
			this.BtnServers2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnServers2.FontUseCustom = false;
			this.BtnServers2.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnServers2.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnServers2.Icon")));
			this.BtnServers2.Location = new System.Drawing.Point(47, 49);
			this.BtnServers2.Margin = new System.Windows.Forms.Padding(2);
			this.BtnServers2.Name = "BtnServers2";
			this.BtnServers2.PushMode = true;
			this.BtnServers2.Size = new System.Drawing.Size(44, 38);
			this.BtnServers2.TabIndex = 45;
			this.BtnServers2.Tag = "";
			this.BtnServers2.Text = "Button";
			this.BtnServers2.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			this.BtnServers2.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnServers2_ButtonClick);
			//
			// BtnNotif2
			//
			this.BtnNotif2.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.BtnNotif2.CustomInt1 = 0;
			this.BtnNotif2.CustomInt2 = 0;
			this.BtnNotif2.CustomInt3 = 0;
			this.BtnNotif2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnNotif2.FontUseCustom = false;
			this.BtnNotif2.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnNotif2.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnNotif2.Icon")));
			this.BtnNotif2.Location = new System.Drawing.Point(2, 49);
			this.BtnNotif2.Margin = new System.Windows.Forms.Padding(2);
			this.BtnNotif2.Name = "BtnNotif2";
			this.BtnNotif2.PushMode = true;
			this.BtnNotif2.Size = new System.Drawing.Size(44, 38);
			this.BtnNotif2.TabIndex = 44;
			this.BtnNotif2.Tag = "";
			this.BtnNotif2.Text = "Button";
			this.BtnNotif2.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			this.BtnNotif2.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnNotif2_ButtonClick);
			//
			// labelConnections
			//
			this.labelConnections.BackColor = System.Drawing.Color.Black;
			this.labelConnections.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelConnections.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.labelConnections.Location = new System.Drawing.Point(7, 13);
			this.labelConnections.Name = "labelConnections";
			this.labelConnections.Size = new System.Drawing.Size(148, 19);
			this.labelConnections.TabIndex = 37;
			this.labelConnections.Text = "Connections: 255/255";
			this.labelConnections.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// statusWndDecoration1
			//
			this.statusWndDecoration1.BorderRatio = 0.5F;
			this.statusWndDecoration1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.statusWndDecoration1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.statusWndDecoration1.Location = new System.Drawing.Point(0, 0);
			this.statusWndDecoration1.Name = "statusWndDecoration1";
			this.statusWndDecoration1.Size = new System.Drawing.Size(161, 43);
			this.statusWndDecoration1.TabIndex = 36;
			//
			// pictureBoxLogo
			//
			this.pictureBoxLogo.Image = ClientInterface.Properties.Resources.CMSLogo4;
			this.pictureBoxLogo.Location = new System.Drawing.Point(161, -3);
			this.pictureBoxLogo.Name = "pictureBoxLogo";
			this.pictureBoxLogo.Size = new System.Drawing.Size(207, 94);
			this.pictureBoxLogo.TabIndex = 35;
			this.pictureBoxLogo.TabStop = false;
			//
			// panelNotif
			//
			this.panelNotif.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.panelNotif.Controls.Add(this.cbLogs);
			this.panelNotif.Controls.Add(this.notificationWndLogs);
			this.panelNotif.Controls.Add(this.RadioBtnLogEvents);
			this.panelNotif.Controls.Add(this.RadioBtnLiveEvents);
			this.panelNotif.Controls.Add(this.BtnLogs);
			this.panelNotif.Controls.Add(this.BtnMicrophone);
			this.panelNotif.Controls.Add(this.BtnNext);
			this.panelNotif.Controls.Add(this.BtnPrev);
			this.panelNotif.Controls.Add(this.BtnAck);
			this.panelNotif.Controls.Add(this.notificationWnd1);
			this.panelNotif.Location = new System.Drawing.Point(3, 97);
			this.panelNotif.Name = "panelNotif";
			this.panelNotif.Size = new System.Drawing.Size(351, 411);
			this.panelNotif.TabIndex = 37;
			this.panelNotif.Paint += new System.Windows.Forms.PaintEventHandler(this.panelNotif_Paint);
			this.panelNotif.Resize += new System.EventHandler(this.panelNotif_Resize);
			//
			// BtnLogs
			//
			this.BtnLogs.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.BtnLogs.CustomInt1 = 0;
			this.BtnLogs.CustomInt2 = 0;
			this.BtnLogs.CustomInt3 = 0;
			this.BtnLogs.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnLogs.FontUseCustom = false;
			this.BtnLogs.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnLogs.Location = new System.Drawing.Point(242, 365);
			this.BtnLogs.Margin = new System.Windows.Forms.Padding(2);
			this.BtnLogs.Name = "BtnLogs";
			this.BtnLogs.Size = new System.Drawing.Size(90, 38);
			this.BtnLogs.TabIndex = 46;
			this.BtnLogs.Tag = "BTN_LOGS";
			this.BtnLogs.Text = "Logs...";
			this.BtnLogs.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			this.BtnLogs.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnLogs_ButtonClick);
			//
			// BtnMicrophone
			//
			this.BtnMicrophone.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.BtnMicrophone.CustomInt1 = 0;
			this.BtnMicrophone.CustomInt2 = 0;
			this.BtnMicrophone.CustomInt3 = 0;
			this.BtnMicrophone.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnMicrophone.FontUseCustom = false;
			this.BtnMicrophone.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnMicrophone.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnMicrophone.Icon")));
			this.BtnMicrophone.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnMicrophone.IconDisabled")));
			this.BtnMicrophone.Location = new System.Drawing.Point(100, 365);
			this.BtnMicrophone.Margin = new System.Windows.Forms.Padding(2);
			this.BtnMicrophone.Name = "BtnMicrophone";
			this.BtnMicrophone.PushMode = true;
			this.BtnMicrophone.Size = new System.Drawing.Size(44, 38);
			this.BtnMicrophone.TabIndex = 45;
			this.BtnMicrophone.Tag = "";
			this.BtnMicrophone.Text = "Button";
			this.BtnMicrophone.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			this.BtnMicrophone.Unpushable = true;
			this.BtnMicrophone.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnMicrophone_ButtonClick);
			//
			// BtnNext
			//
			this.BtnNext.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.BtnNext.CustomInt1 = 0;
			this.BtnNext.CustomInt2 = 0;
			this.BtnNext.CustomInt3 = 0;
			this.BtnNext.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnNext.FontUseCustom = false;
			this.BtnNext.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnNext.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnNext.Icon")));
			this.BtnNext.Location = new System.Drawing.Point(194, 365);
			this.BtnNext.Margin = new System.Windows.Forms.Padding(2);
			this.BtnNext.Name = "BtnNext";
			this.BtnNext.Size = new System.Drawing.Size(44, 38);
			this.BtnNext.TabIndex = 44;
			this.BtnNext.Tag = "";
			this.BtnNext.Text = "Next";
			this.BtnNext.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			this.BtnNext.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnNext_ButtonClick);
			//
			// BtnPrev
			//
			this.BtnPrev.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.BtnPrev.CustomInt1 = 0;
			this.BtnPrev.CustomInt2 = 0;
			this.BtnPrev.CustomInt3 = 0;
			this.BtnPrev.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnPrev.FontUseCustom = false;
			this.BtnPrev.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnPrev.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnPrev.Icon")));
			this.BtnPrev.Location = new System.Drawing.Point(147, 365);
			this.BtnPrev.Margin = new System.Windows.Forms.Padding(2);
			this.BtnPrev.Name = "BtnPrev";
			this.BtnPrev.Size = new System.Drawing.Size(44, 38);
			this.BtnPrev.TabIndex = 43;
			this.BtnPrev.Tag = "";
			this.BtnPrev.Text = "Prev";
			this.BtnPrev.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			this.BtnPrev.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnPrev_ButtonClick);
			//
			// BtnAck
			//
			this.BtnAck.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.BtnAck.CustomInt1 = 0;
			this.BtnAck.CustomInt2 = 0;
			this.BtnAck.CustomInt3 = 0;
			this.BtnAck.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnAck.FontUseCustom = false;
			this.BtnAck.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnAck.Location = new System.Drawing.Point(4, 365);
			this.BtnAck.Margin = new System.Windows.Forms.Padding(2);
			this.BtnAck.Name = "BtnAck";
			this.BtnAck.Size = new System.Drawing.Size(90, 38);
			this.BtnAck.TabIndex = 42;
			this.BtnAck.Tag = "BTN_ACK";
			this.BtnAck.Text = "Ack";
			this.BtnAck.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			this.BtnAck.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAck_ButtonClick);
			//
			// panelConfig
			//
			this.panelConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelConfig.Controls.Add(this.BtnOptions);
			this.panelConfig.Controls.Add(this.LbConfigDesc);
			this.panelConfig.Location = new System.Drawing.Point(677, 97);
			this.panelConfig.Name = "panelConfig";
			this.panelConfig.Size = new System.Drawing.Size(269, 254);
			this.panelConfig.TabIndex = 40;
			this.panelConfig.Resize += new System.EventHandler(this.panelConfig_Resize);
			//
			// BtnOptions
			//
			this.BtnOptions.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.BtnOptions.CustomInt1 = 0;
			this.BtnOptions.CustomInt2 = 0;
			this.BtnOptions.CustomInt3 = 0;
			this.BtnOptions.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnOptions.FontUseCustom = false;
			this.BtnOptions.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnOptions.Location = new System.Drawing.Point(92, 64);
			this.BtnOptions.Margin = new System.Windows.Forms.Padding(2);
			this.BtnOptions.Name = "BtnOptions";
			this.BtnOptions.Size = new System.Drawing.Size(90, 38);
			this.BtnOptions.TabIndex = 42;
			this.BtnOptions.Tag = "BTN_OPTIONS";
			this.BtnOptions.Text = "Options...";
			this.BtnOptions.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			this.BtnOptions.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnOptions_ButtonClick);
			//
			// LbConfigDesc
			//
			this.LbConfigDesc.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LbConfigDesc.ForeColor = System.Drawing.Color.White;
			this.LbConfigDesc.Location = new System.Drawing.Point(21, 24);
			this.LbConfigDesc.Name = "LbConfigDesc";
			this.LbConfigDesc.Size = new System.Drawing.Size(224, 40);
			this.LbConfigDesc.TabIndex = 39;
			this.LbConfigDesc.Tag = "MSG_CONFIG_DESC";
			this.LbConfigDesc.Text = "To access the configuration, click the button below:";
			this.LbConfigDesc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// panelServers
			//
			this.panelServers.Controls.Add(this.BtnMicrophone2);
			this.panelServers.Controls.Add(this.BtnIgnoreServer);
			this.panelServers.Controls.Add(this.BtnOpenServer);
			this.panelServers.Controls.Add(this.notificationPanelServers1);
			this.panelServers.Location = new System.Drawing.Point(360, 97);
			this.panelServers.Name = "panelServers";
			this.panelServers.Size = new System.Drawing.Size(294, 411);
			this.panelServers.TabIndex = 41;
			this.panelServers.Resize += new System.EventHandler(this.panelServers_Resize);
			//
			// BtnMicrophone2
			//
			this.BtnMicrophone2.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.BtnMicrophone2.CustomInt1 = 0;
			this.BtnMicrophone2.CustomInt2 = 0;
			this.BtnMicrophone2.CustomInt3 = 0;
			this.BtnMicrophone2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnMicrophone2.FontUseCustom = false;
			this.BtnMicrophone2.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnMicrophone2.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnMicrophone2.Icon")));
			this.BtnMicrophone2.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnMicrophone2.IconDisabled")));
			this.BtnMicrophone2.Location = new System.Drawing.Point(100, 365);
			this.BtnMicrophone2.Margin = new System.Windows.Forms.Padding(2);
			this.BtnMicrophone2.Name = "BtnMicrophone2";
			this.BtnMicrophone2.PushMode = true;
			this.BtnMicrophone2.Size = new System.Drawing.Size(44, 38);
			this.BtnMicrophone2.TabIndex = 46;
			this.BtnMicrophone2.Tag = "";
			this.BtnMicrophone2.Text = "Button";
			this.BtnMicrophone2.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			this.BtnMicrophone2.Unpushable = true;
			this.BtnMicrophone2.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnMicrophone2_ButtonClick);
			//
			// BtnIgnoreServer
			//
			this.BtnIgnoreServer.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.BtnIgnoreServer.CustomInt1 = 0;
			this.BtnIgnoreServer.CustomInt2 = 0;
			this.BtnIgnoreServer.CustomInt3 = 0;
			this.BtnIgnoreServer.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnIgnoreServer.FontUseCustom = false;
			this.BtnIgnoreServer.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnIgnoreServer.Location = new System.Drawing.Point(147, 365);
			this.BtnIgnoreServer.Margin = new System.Windows.Forms.Padding(2);
			this.BtnIgnoreServer.Name = "BtnIgnoreServer";
			this.BtnIgnoreServer.Size = new System.Drawing.Size(90, 38);
			this.BtnIgnoreServer.TabIndex = 42;
			this.BtnIgnoreServer.Tag = "BTN_IGNORE_SERVER";
			this.BtnIgnoreServer.Text = "Ignore...";
			this.BtnIgnoreServer.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			this.BtnIgnoreServer.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnIgnoreServer_ButtonClick);
			//
			// BtnOpenServer
			//
			this.BtnOpenServer.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.BtnOpenServer.CustomInt1 = 0;
			this.BtnOpenServer.CustomInt2 = 0;
			this.BtnOpenServer.CustomInt3 = 0;
			this.BtnOpenServer.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnOpenServer.FontUseCustom = false;
			this.BtnOpenServer.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.BtnOpenServer.Location = new System.Drawing.Point(4, 365);
			this.BtnOpenServer.Margin = new System.Windows.Forms.Padding(2);
			this.BtnOpenServer.Name = "BtnOpenServer";
			this.BtnOpenServer.Size = new System.Drawing.Size(90, 38);
			this.BtnOpenServer.TabIndex = 41;
			this.BtnOpenServer.Tag = "BTN_OPEN_CLIENT";
			this.BtnOpenServer.Text = "Open...";
			this.BtnOpenServer.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			this.BtnOpenServer.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnOpenServer_ButtonClick);
			//
			// RadioBtnLiveEvents
			//
			this.RadioBtnLiveEvents.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.RadioBtnLiveEvents.Checked = true;
			this.RadioBtnLiveEvents.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RadioBtnLiveEvents.Location = new System.Drawing.Point(0, 0);
			this.RadioBtnLiveEvents.MaximumSize = new System.Drawing.Size(9999, 22);
			this.RadioBtnLiveEvents.MinimumSize = new System.Drawing.Size(14, 22);
			this.RadioBtnLiveEvents.Name = "RadioBtnLiveEvents";
			this.RadioBtnLiveEvents.Size = new System.Drawing.Size(106, 22);
			this.RadioBtnLiveEvents.TabIndex = 47;
			this.RadioBtnLiveEvents.Tag = "BTN_LIVE_EVENTS";
			this.RadioBtnLiveEvents.Text = "Live events";
			this.RadioBtnLiveEvents.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.RadioBtnLiveEvents_CheckedChanged);
			this.RadioBtnLiveEvents.Load += new System.EventHandler(this.RadioBtnLiveEvents_Load);
			//
			// RadioBtnLogEvents
			//
			this.RadioBtnLogEvents.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.RadioBtnLogEvents.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RadioBtnLogEvents.Location = new System.Drawing.Point(100, 0);
			this.RadioBtnLogEvents.MaximumSize = new System.Drawing.Size(9999, 22);
			this.RadioBtnLogEvents.MinimumSize = new System.Drawing.Size(14, 22);
			this.RadioBtnLogEvents.Name = "RadioBtnLogEvents";
			this.RadioBtnLogEvents.Size = new System.Drawing.Size(69, 22);
			this.RadioBtnLogEvents.TabIndex = 48;
			this.RadioBtnLogEvents.Tag = "BTN_LOG_EVENTS";
			this.RadioBtnLogEvents.Text = "Logs";
			this.RadioBtnLogEvents.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.RadioBtnLogEvents_CheckedChanged);
			//
			// notificationPanelServers1
			//
			this.notificationPanelServers1.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.notificationPanelServers1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.notificationPanelServers1.Location = new System.Drawing.Point(0, 0);
			this.notificationPanelServers1.Name = "notificationPanelServers1";
			this.notificationPanelServers1.RescueServerMode = false;
			this.notificationPanelServers1.Size = new System.Drawing.Size(259, 270);
			this.notificationPanelServers1.TabIndex = 39;
			this.notificationPanelServers1.ServerSelectionChanged += new SimpleEventHandler(this.notificationPanelServers1_ServerSelectionChanged);
			//
			// notificationWnd1
			//
			this.notificationWnd1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.notificationWnd1.Location = new System.Drawing.Point(0, 25);
			this.notificationWnd1.Name = "notificationWnd1";
			this.notificationWnd1.Size = new System.Drawing.Size(236, 188);
			this.notificationWnd1.TabIndex = 34;
			this.notificationWnd1.NotificationSelected += new NotificationEventHandler(this.notificationWnd1_NotificationSelected);
			this.notificationWnd1.OpenWithClient += new NotificationEventHandler(this.notificationWnd1_OpenWithClient);
			this.notificationWnd1.IgnoreEvents += new NotificationEventHandler(this.notificationWnd1_IgnoreEvents);
			this.notificationWnd1.PlayAudioAlert += new NotificationEventHandler(this.notificationWnd1_PlayAudioAlert);
			this.notificationWnd1.AudioTalkback += new NotificationEventHandler(this.notificationWnd1_AudioTalkback);
			//
			// notificationWndLogs
			//
			this.notificationWndLogs.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.notificationWndLogs.Location = new System.Drawing.Point(57, 111);
			this.notificationWndLogs.Name = "notificationWndLogs";
			this.notificationWndLogs.Size = new System.Drawing.Size(236, 188);
			this.notificationWndLogs.TabIndex = 49;
			this.notificationWndLogs.NotificationSelected += new NotificationEventHandler(this.notificationWndLogs_NotificationSelected);
			//
			// cbLogs
			//
			this.cbLogs.AllString = "All";
			this.cbLogs.CheckBoxMode = false;
			this.cbLogs.CheckBoxModeRaiseEvent = false;
			this.cbLogs.CheckBoxShowAll = false;
			this.cbLogs.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.cbLogs.ForeColor = System.Drawing.Color.White;
			this.cbLogs.Highlighted = false;
			this.cbLogs.ImageList = null;
			this.cbLogs.Location = new System.Drawing.Point(158, -2);
			this.cbLogs.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.cbLogs.MaximumSize = new System.Drawing.Size(9999, 24);
			this.cbLogs.MinimumSize = new System.Drawing.Size(40, 24);
			this.cbLogs.Name = "cbLogs";
			this.cbLogs.NoneString = "None";
			this.cbLogs.SelectedIndex = -1;
			this.cbLogs.Size = new System.Drawing.Size(179, 24);
			this.cbLogs.TabIndex = 50;
			this.cbLogs.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
			this.cbLogs.SelectedIndexChanged += new SimpleEventHandler(this.cbLogs_SelectedIndexChanged);
			this.cbLogs.Load += new System.EventHandler(this.cbLogs_Load);
			//
			// NotificationPanel
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
			this.Controls.Add(this.panelServers);
			this.Controls.Add(this.panelConfig);
			this.Controls.Add(this.panelNotif);
			this.Controls.Add(this.panelTop);
			this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "NotificationPanel";
			this.Size = new System.Drawing.Size(980, 519);
			this.Load += new System.EventHandler(this.NotificationPanel_Load);
			this.Resize += new System.EventHandler(this.NotificationPanel_Resize);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
			this.panelNotif.ResumeLayout(false);
			this.panelConfig.ResumeLayout(false);
			this.panelServers.ResumeLayout(false);
			this.ResumeLayout(false);
		}
    }
}
