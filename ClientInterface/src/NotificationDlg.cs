/*
 * Combines a notification list on the right with a four-window video split view on the left, plus
 * a bottom bar of split and player buttons. Event-list calls go to notificationPanel1, with
 * descriptions formatted by NotificationEvents and times converted through the stored time zone.
 * Selecting a notification pauses playback and sets a camera count of 0 to 2, which picks the
 * layout: with one camera, window 0 is live and window 1 is playback; with two cameras, windows
 * 0–1 are live and 2–3 are playback. Child-control input is passed on as public events unless
 * LockUI has been called. A 100 ms timer restores a transient playback icon and watches the
 * talkback form for a close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using VstDefines;
using GarneNix;
using VstTools;

namespace ClientInterface
{
   public partial class NotificationDlg : UserControl
   {
      /// <summary>
      /// The split window always holds four windows; ChangeWndPos ignores any position outside 0 to
      /// 3.
      /// </summary>
      const int          MAX_WND_COUNT = 4;

      /// <summary>
      /// Caption file reader, pointed at the skin's CMS.ini by LoadOemSkin before captions are
      /// applied to the child controls.
      /// </summary>
      CIniFileTools      m_oIniFile = new();

      /// <summary>
      /// Holds the servers in the same order as NotificationEvents and notificationPanel1, so a
      /// server number is an index into all three; ShowIgnoreEventsForm and the talkback handler
      /// index it directly.
      /// </summary>
      List<stNotifServerElement> m_oServerList = new();
      NotificationEvents m_oNotificationEvents = new();
      string             m_sOemLang = "English";

      /// <summary>
      /// Last playback icon of value 3 or less; icons above 3 are shown only briefly, and the timer
      /// then puts this one back.
      /// </summary>
      int  m_nCurrentPlaybackIcon      = 0;
      /// <summary>
      /// Milliseconds counted toward the 500 ms reset, advanced by 100 per timer tick while
      /// m_bMustResetPlaybackIcon is set.
      /// </summary>
      int  m_nResetPlaybackIconCounter = 0;
      bool m_bMustResetPlaybackIcon    = false;

      /// <summary>
      /// Number of cameras of the selected notification, clamped to 0..2 by ChangeCameraCount; it
      /// decides which windows are live and which are playback.
      /// </summary>
      int  m_nCameraCount = 0;
      /// <summary>
      /// Currently selected split window, 0 to 3, changed only through ChangeWndPos.
      /// </summary>
      int  m_nWndPos = 0;

      /// <summary>
      /// Used for every date and time string this control shows; filled from the system in the
      /// constructor and replaced by SetTimeZoneInfo.
      /// </summary>
      TIME_ZONE_INFORMATION m_oTimeZoneInfo;

      string                m_sOemSkinPath = "";
      /// <summary>
      /// Created on the first microphone push and then reused; it is hidden rather than recreated
      /// when talkback stops.
      /// </summary>
      CmsAudioTalkbackForm? m_oAudioTalkbackForm = null;
      string                m_sMicrophoneDevice  = "";

      public NotificationDlg()
      {
         InitializeComponent();
         // Reads the local system time zone so that times can be shown before any SetTimeZoneInfo
         // call.
         NativeMethods.GetTimeZoneInformation(out this.m_oTimeZoneInfo);

         // Only the top edges are fixed here; the widths, heights and left positions are set by
         // the Resize handlers.
         panelRight.Top = 0;
         panelGrip.Top = 0;
         notificationPanel1.Left = 0;
         notificationPanel1.Top = 5;
      }

      /// <summary>
      /// Sets up four windows with mouse cursor, selection rectangle and mouse PTZ off in each,
      /// then applies the two-camera layout in split mode 1. Because m_nCameraCount starts at 0,
      /// ChangeCameraCount(2) counts as a change and also selects window 0.
      /// </summary>
      private void NotificationDlg_Load(object sender, EventArgs e)
      {
         videoSplitWnd1.SetCameraCount(MAX_WND_COUNT);
         videoSplitWnd1.SetViewMode(1);
         videoSplitWnd1.SelectCamera(0);

         for (int i = 0; i < MAX_WND_COUNT; i++)
         {
            videoSplitWnd1.SelectMouseCursor(i, 0);
            videoSplitWnd1.EnableSelectionRect(i, 0);
            videoSplitWnd1.EnableMousePtz(i, 0);
         }

         ChangeCameraCount(2);
         ChangeSplitMode(1, false);
         notificationPanel1.SelectDisplayPanel(0);
         // The 100 ms interval must match the 100 added per tick in timer1_Tick, or the 500 ms
         // icon reset will last a different time.
         timer1.Interval = 100;
         timer1.Start();
      }

      /// <summary>
      /// While set, the input handlers that test it return at once and pass nothing on; the public
      /// methods still work.
      /// </summary>
      bool m_bLockedUI = false;
      public void LockUI()
      {
         m_bLockedUI = true;
      }
      public void UnlockUI()
      {
         m_bLockedUI = false;
      }

      /// <summary>
      /// Set by a mouse-down on the grip and cleared on mouse-up; MouseMove moves the grip only
      /// while it is true.
      /// </summary>
      bool m_bPanelResizing = false;

      public void ResizeBegin()
      {
         videoSplitWnd1.ResizeBegin();
         notificationPanel1.ResizeBegin();
      }

      public void ResizeEnd()
      {
         videoSplitWnd1.ResizeEnd();
         notificationPanel1.ResizeEnd();
      }

      /// <summary>
      /// The grip's left edge is where the video area ends and the notification side begins.
      /// </summary>
      public int GetSplitPos()
      {
         return panelGrip.Left;
      }

      /// <summary>
      /// The maximum is applied first and the minimum second, so 200 wins on a narrow control. For
      /// example, with Width 900 a request of 600 becomes 540; with Width 500 the maximum is 140,
      /// then the minimum raises it to 200.
      /// </summary>
      public void SetSplitPos(int nSplit)
      {
         if (nSplit > this.Width - 360)
         {
            nSplit = this.Width - 360;
         }

         if (nSplit < 200)
         {
            nSplit = 200;
         }

         panelGrip.Left = nSplit;
         ResizeInternal();
      }

      /// <summary>
      /// Keeps the right panel at its current width against the right edge, but never left of x
      /// 200, and puts the grip just before it. For example, Width 923 with a 376-wide right panel
      /// gives left 547 and grip left 541 for a 6-pixel grip. A zero size, as when minimized, is
      /// skipped.
      /// </summary>
      void NotificationDlg_Resize(object? sender, EventArgs e)
      {
         if (this.Width <= 0 || this.Height <= 0)
         {
            return;
         }

         int nleft = (this.Width - panelRight.Width);
         if (nleft < 200)
         {
            nleft = 200;
         }

         panelRight.Left = nleft;
         panelRight.Height = this.Height;

         panelGrip.Left = panelRight.Left - panelGrip.Width;
         panelGrip.Height = this.Height - panelBottom.Height;

         ResizeInternal();
      }

      /// <summary>
      /// Derives the whole layout from the grip position, so SetSplitPos, the Resize handler and
      /// grip dragging all share it. The right panel starts just after the grip and fills to the
      /// edge; the video area takes what is left, less 5 pixels wide and 6 pixels above the bottom
      /// bar. The decoration is sized but kept hidden.
      /// </summary>
      private void ResizeInternal()
      {
         panelRight.Left = panelGrip.Left + panelGrip.Width;
         panelRight.Width = this.Width - panelRight.Left;
         panelRight.Height = this.Height;

         panelBottom.Top = this.Height - panelBottom.Height;
         panelBottom.Width = this.Width - panelRight.Width;

         panelBottomRight.Location = new Point(this.Width - panelBottomRight.Width, this.Height - panelBottomRight.Height);

         videoWndDecoration1.Location = new Point(0, 0);
         videoWndDecoration1.Size = new Size(this.Width - panelRight.Width - 1, this.Height - panelBottom.Height);
         videoWndDecoration1.Visible = false;

         videoSplitWnd1.Location = new Point(0, 0);
         videoSplitWnd1.Size = new Size(this.Width - panelRight.Width - 5, this.Height - panelBottom.Height - 6);
      }

      /// <summary>
      /// Centres the player buttons in the bottom bar but keeps them at least 10 pixels right of
      /// the split buttons. With the split buttons at x 3 and 94 wide, they never start before x
      /// 107.
      /// </summary>
      private void panelBottom_Resize(object? sender, EventArgs e)
      {
         int nleft = (panelBottom.Width / 2) - (playerButtons1.Width / 2);

         int nMinLeft = splitButtons1.Left + splitButtons1.Width + 10;
         if (nleft < nMinLeft)
            nleft = nMinLeft;

         playerButtons1.Left = nleft;
      }

      private void panelRight_Resize(object? sender, EventArgs e)
      {
         // The list fills the right panel except 5 pixels on the right and the space above its
         // fixed Top of 5.
         notificationPanel1.Width = panelRight.Width - 5;
         notificationPanel1.Height = panelRight.Height - notificationPanel1.Top;
      }

      /// <summary>
      /// All three server lists are cleared together so that server numbers stay aligned across
      /// them.
      /// </summary>
      public void ServerListClear()
      {
         m_oServerList.Clear();
         m_oNotificationEvents.ServerListClear();
         notificationPanel1.ServerListClear();
      }

      /// <summary>
      /// Adds to all three lists in the same order; the return value is only notificationPanel1's,
      /// and the other two lists get the element whatever it returns.
      /// </summary>
      public bool ServerListAdd(ref stNotifServerElement oElement)
      {
         m_oServerList.Add(oElement);
         m_oNotificationEvents.ServerListAdd(ref oElement);
         return notificationPanel1.ServerListAdd(ref oElement);
      }

      public void ServerListSetState(int nIndex, int nState)
      {
         notificationPanel1.ServerListSetState(nIndex, nState);
      }

      public void SetConnectionCount(int nConnectedCount, int nTotalCount)
      {
         notificationPanel1.SetConnectionCount(nConnectedCount, nTotalCount);
      }

      public IntPtr GetVideoWnd(int nWndPos)
      {
         return videoSplitWnd1.GetVideoWnd(nWndPos);
      }

      /// <summary>
      /// The type is always passed on, but interactive features turn on only for type 1 or 2 in a
      /// live window, and type 2 also needs two cameras. Such a window gets cursor 1 and selection
      /// mode 2, and type 1 also gets mouse PTZ mode 2; every other case turns all three off. For
      /// example, with two cameras, window 0 of type 2 gets the cursor and selection but no PTZ;
      /// window 2 of any type gets nothing because it is a playback window.
      /// </summary>
      public void SetCameraType(int nWndPos, int nType)
      {
         videoSplitWnd1.SetCameraType(nWndPos, nType);

         bool bChanged = true;
         bool bIsPTZ = (nType == 1);
         if (nType <= 0 || nType > 2)
            bChanged = false;
         else if (bIsPlaybackWnd(nWndPos, m_nCameraCount))
            bChanged = false;
         else if (nType == 2 && m_nCameraCount <= 1)
            bChanged = false;

         if (bChanged)
         {
            videoSplitWnd1.SelectMouseCursor(nWndPos, 1);
            videoSplitWnd1.EnableSelectionRect(nWndPos, 2);
         }
         else
         {
            videoSplitWnd1.SelectMouseCursor(nWndPos, 0);
            videoSplitWnd1.EnableSelectionRect(nWndPos, 0);
         }

         if (bChanged && bIsPTZ)
            videoSplitWnd1.EnableMousePtz(nWndPos, 2);
         else
            videoSplitWnd1.EnableMousePtz(nWndPos, 0);
      }

      public void SetCameraName(int nWndPos, string oName)
      {
         videoSplitWnd1.SetCameraName(nWndPos, oName);
      }

      public void SetServerName(int nWndPos, string oName)
      {
         videoSplitWnd1.SetServerName(nWndPos, oName);
      }

      public void SetTimeZoneInfo(ref TIME_ZONE_INFORMATION oTimeZoneInfo)
      {
         this.m_oTimeZoneInfo = oTimeZoneInfo;
      }

      private void playerButtons1_Load(object sender, EventArgs e)
      {

      }

      /// <summary>
      /// Updates the icon and speed labels at once and then passes the same two parameters on to
      /// the host.
      /// </summary>
      private void playerButtons1_PlayerButton(object sender, SimpleEventArgs e)
      {
         if (this.m_bLockedUI)
            return;

         long lParam1 = e.nParam1;
         long lParam2 = e.nParam2;

         SetIconAndSpeedInternal(lParam1, lParam2);
         SimpleEventArgs args = new(e.nParam1, e.nParam2);
         OnButtonPlayback(args);
      }

      public void Pause()
      {
         PauseInternal(false);
      }

      /// <summary>
      /// Shows icon 1 with speed 0, so the speed labels become empty. The host is told, with
      /// parameters (1, 1), only when bRaiseEvent is true; the public Pause is silent.
      /// </summary>
      private void PauseInternal(bool bRaiseEvent)
      {
         playerButtons1.Pause();
         SetIconAndSpeedInternal(1, 0);

         if (bRaiseEvent)
         {
            SimpleEventArgs args = new(1, 1);
            OnButtonPlayback(args);
         }
      }

      public void SetIconAndSpeed(long nIcon, long nSpeed)
      {
         SetIconAndSpeedInternal(nIcon, nSpeed);
      }

      /// <summary>
      /// Applies the same icon and speed text to all four windows. Speed text appears only above 1,
      /// so speed 4 gives "4X" while 0 and 1 give nothing. An icon above 3 is not stored; it starts
      /// or restarts the 500 ms countdown, after which the stored icon returns.
      /// </summary>
      private void SetIconAndSpeedInternal(long nIcon, long nSpeed)
      {
         // Speed string
         string sSpeed = "";
         if (nSpeed > 1)
         {
            sSpeed = nSpeed + "X";
         }

         // Play icon triangle
         for (int i = 0; i < 4; i++)
         {
            videoSplitWnd1.SetSpeed(i, sSpeed);
            videoSplitWnd1.SetPlaybackIcon(i, (int) nIcon);
         }

         if (nIcon <= 3)
         {
            m_nCurrentPlaybackIcon = (int) nIcon;
         }
         else
         {
            m_nResetPlaybackIconCounter = 0;
            m_bMustResetPlaybackIcon = true;
         }
      }

      /// <summary>
      /// After five ticks with the reset flag set, the last stored icon is shown again in all
      /// windows; a new transient icon in between sets the counter back to zero. The talkback form
      /// is also polled on each tick, and the microphone button is released while it reports a
      /// close by its own button.
      /// </summary>
      private void timer1_Tick(object sender, EventArgs e)
      {
         if (m_bMustResetPlaybackIcon)
         {
            m_nResetPlaybackIconCounter += 100;
            if (m_nResetPlaybackIconCounter >= 500)
            {
               m_bMustResetPlaybackIcon = false;
               m_nResetPlaybackIconCounter = 0;

               for (int i = 0; i < 4; i++)
               {
                  videoSplitWnd1.SetPlaybackIcon(i, m_nCurrentPlaybackIcon);
               }
            }
         }

         if (m_oAudioTalkbackForm != null && m_oAudioTalkbackForm.WasClosedByButton())
         {
            notificationPanel1.UnpushMicrophoneButton();
         }
      }

      /// <summary>
      /// Pauses and tells the host before the layout changes. The camera count comes from the
      /// camera numbers: no first camera gives 0, a first camera but no second gives 1, and both
      /// give 2. Split mode 1 is forced without an event, and only then is the selection passed on.
      /// </summary>
      private void notificationPanel1_NotificationSelected(object sender, GarneNix.NotificationEventArgs e)
      {
         PauseInternal(true);

         if (e.nCamNo1 <= -1)
            ChangeCameraCount(0);
         else if (e.nCamNo2 <= -1)
            ChangeCameraCount(1);
         else
            ChangeCameraCount(2);

         ChangeSplitMode(1, false);
         OnNotificationSelected(e);
      }
       
      /// <summary>
      /// The old count and window are saved before the field is overwritten, because bIsPlaybackWnd
      /// must judge the old selection against the old count. Visible windows are 1, 2 or 4 for
      /// counts 0, 1 or 2, with time labels on every window of a non-zero layout and playback icon
      /// and speed only on playback windows.
      /// </summary>
      private void ChangeCameraCount(int nCount)
      {
         int nOldCamCount = m_nCameraCount;
         int nOldWndPos = m_nWndPos;

         if (nCount < 0) nCount = 0;
         if (nCount > 2) nCount = 2;

         m_nCameraCount = nCount;

         if (nCount == 0)
         {
            videoSplitWnd1.SetCameraVisibleCount(1);
            videoSplitWnd1.SetCameraType(0, 0);
            videoSplitWnd1.ShowLabelTime(0, false);
            videoSplitWnd1.ShowPlaybackIcon(0, false);
            videoSplitWnd1.ShowSpeed(0, false);
            videoSplitWnd1.SetCameraName(0, "");
            videoSplitWnd1.ShowLabelLive(0, false);
         }
         else if (nCount == 1)
         {
            videoSplitWnd1.SetCameraVisibleCount(2);
            videoSplitWnd1.ShowLabelTime(0, true);
            videoSplitWnd1.ShowLabelTime(1, true);
            videoSplitWnd1.ShowPlaybackIcon(0, false);
            videoSplitWnd1.ShowPlaybackIcon(1, true);
            videoSplitWnd1.ShowSpeed(0, false);
            videoSplitWnd1.ShowSpeed(1, true);
            videoSplitWnd1.ShowLabelLive(0, true);
            videoSplitWnd1.ShowLabelLive(1, false);
         }
         else if (nCount == 2)
         {
            videoSplitWnd1.SetCameraVisibleCount(4);
            videoSplitWnd1.ShowLabelTime(0, true);
            videoSplitWnd1.ShowLabelTime(1, true);
            videoSplitWnd1.ShowLabelTime(2, true);
            videoSplitWnd1.ShowLabelTime(3, true);
            videoSplitWnd1.ShowPlaybackIcon(0, false);
            videoSplitWnd1.ShowPlaybackIcon(1, false);
            videoSplitWnd1.ShowPlaybackIcon(2, true);
            videoSplitWnd1.ShowPlaybackIcon(3, true);
            videoSplitWnd1.ShowSpeed(0, false);
            videoSplitWnd1.ShowSpeed(1, false);
            videoSplitWnd1.ShowSpeed(2, true);
            videoSplitWnd1.ShowSpeed(3, true);
            videoSplitWnd1.ShowLabelLive(0, true);
            videoSplitWnd1.ShowLabelLive(1, true);
            videoSplitWnd1.ShowLabelLive(2, false);
            videoSplitWnd1.ShowLabelLive(3, false);
         }

         // The selection moves only when the count really changes: to the first playback window if
         // the old selection was a playback window, otherwise to window 0. For example, count 1
         // with window 1 selected, then count 2, selects window 2; any change to count 0 selects
         // window 0.
         if (nOldCamCount != m_nCameraCount)
         {
            int nNewWndPos = 0;

            if (m_nCameraCount > 0)
            {
               bool bOldWasPlayback = bIsPlaybackWnd(nOldWndPos, nOldCamCount);
               if (m_nCameraCount == 1)
               {
                  if (bOldWasPlayback)
                     nNewWndPos = 1;
               }
               else
               {
                  if (bOldWasPlayback)
                     nNewWndPos = 2;
               }
            }

            ChangeWndPos(nNewWndPos, false);
         }
      }

      private void videoSplitWnd1_CameraClickEvent(object sender, SimpleEventArgs e)
      {
         if (this.m_bLockedUI)
            return;

         int nWndPos = (int)e.nParam1;
         ChangeWndPos(nWndPos, true);
      }

      /// <summary>
      /// A position outside 0 to 3 is ignored without any update or event. Player button
      /// availability is worked out again because it depends on whether the new window is a
      /// playback window.
      /// </summary>
      private void ChangeWndPos(int nWndPos, bool bRaiseEvent)
      {
         if (nWndPos >= 0 && nWndPos < MAX_WND_COUNT)
         {
            m_nWndPos = nWndPos;
            videoSplitWnd1.SelectCamera(nWndPos);
            ChangePlayerButtonsAvailability(splitButtons1.GetSplitMode(), m_nCameraCount, m_nWndPos);

            if (bRaiseEvent)
            {
               SimpleEventArgs e = new(nWndPos, 0L);
               OnWndPosChanged(e);
            }
         }
      }

      /// <summary>
      /// A double-click swaps between modes: mode 0 becomes 1, and any other mode becomes 0; the
      /// host hears of it through SplitChanged.
      /// </summary>
      private void videoSplitWnd1_CameraDoubleClickEvent(object sender, SimpleEventArgs e)
      {
         if (this.m_bLockedUI)
            return;

         int nSplitMode = 0; // Currently in split mode?
         if (splitButtons1.GetSplitMode() == 0) // Expand?
            nSplitMode = 1;

         ChangeSplitMode(nSplitMode, true);
      }

      /// <summary>
      /// The split buttons, the view and the player buttons are brought to the new mode before the
      /// host hears of it, so a handler sees a consistent state.
      /// </summary>
      private void ChangeSplitMode(int nMode, bool bRaiseEvent)
      {
         splitButtons1.SetSplitMode(nMode);
         videoSplitWnd1.SetViewMode(nMode);
         ChangePlayerButtonsAvailability(nMode, m_nCameraCount, m_nWndPos);

         if (bRaiseEvent)
         {
            SimpleEventArgs e = new(nMode, 0L);
            OnSplitChanged(e);
         }
      }

      /// <summary>
      /// Skip buttons work in mode 0 or with fewer than two cameras, so they are off only in mode 1
      /// with two cameras. The player bar is hidden only in mode 0 when the selected window is not
      /// a playback window.
      /// </summary>
      private void ChangePlayerButtonsAvailability(int nSplitMode, int nCameraCount, int nWndPos)
      {
         bool bEnableSkipButtons = false;
         if (nSplitMode == 0)
            bEnableSkipButtons = true;
         else if (nCameraCount <= 1)
            bEnableSkipButtons = true;

         playerButtons1.EnableSkipButtons(bEnableSkipButtons);

         bool bIsVisible = true;
         if (!bIsPlaybackWnd(nWndPos, m_nCameraCount) && nSplitMode == 0)
            bIsVisible = false;

         playerButtons1.Visible = bIsVisible;
      }

      /// <summary>
      /// Matches the layouts built in ChangeCameraCount: no playback window with count 0, window 1
      /// with count 1, windows 2 and 3 with count 2. Any other count is treated as having none.
      /// </summary>
      private bool bIsPlaybackWnd(int nWndPos, int nCameraCount)
      {
         if (nCameraCount <= 0)
            return false;

         if (nCameraCount == 1 && nWndPos == 1)
            return true;

         if (nCameraCount == 2 && nWndPos >= 2)
            return true;

         return false;
      }

      public void ClearUtcCameraTime(int nWndPos)
      {
         string sTime = "";
         videoSplitWnd1.SetLabelTime(nWndPos, sTime);
      }

      /// <summary>
      /// Builds a SYSTEMTIME from the UTC parts and converts it with m_oTimeZoneInfo into the label
      /// text; the elapsed seconds and local date it also returns are not used here.
      /// </summary>
      public void SetUtcCameraTime(int nWndPos, int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond, int nMilliseconds)
      {
         SYSTEMTIME systemTime = new();
         DateTimeTools.InitSystemTime(ref systemTime, nYear, nMonth, nDay,
                                      nHour, nMinute, nSecond, nMilliseconds);

         string sTime = "";
         long nTime = 0;
         DateTime localTime = new();
         DateTimeTools.GetTimeStringAndElapsedSecondsAndLocalDate(ref systemTime, ref sTime, ref nTime, ref localTime, ref m_oTimeZoneInfo);

         videoSplitWnd1.SetLabelTime(nWndPos, sTime);
      }

      private void splitButtons1_SplitChanged(object sender, SimpleEventArgs e)
      {
         int nSplitMode = (int)e.nParam1;
         ChangeSplitMode(nSplitMode, true);
      }

      public void ListClear(long nMsgNo)
      {
         notificationPanel1.ListClear(nMsgNo);
      }

      public void ListSetMinUtcTime(long nUtcTime)
      {
         notificationPanel1.ListSetMinUtcTime(nUtcTime);
      }

      public stNotificationResult ListAddNew(long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, string sTriggerDesc, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds)
      {
         // Two display strings of the same UTC id in the stored time zone, differing only in the
         // first two flags, are passed to the panel along with the formatted description.
         string st = DateTimeTools.GetDateTimeString(nUtcTimeID, true, false, false, ref m_oTimeZoneInfo);
         string sd = DateTimeTools.GetDateTimeString(nUtcTimeID, false, true, false, ref m_oTimeZoneInfo);
         string sDesc = m_oNotificationEvents.FormatDescString(nServerNo, nEventNos, nSubEventNo, sTriggerDesc);
         return notificationPanel1.ListAddNew(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2,
                                              nDurationInSeconds, nPrebufferInSeconds, ref st, ref sd, ref sDesc);
      }

      public stNotificationResult ListUpdateExisting(long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, string sTriggerDesc, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds)
      {
         string st = DateTimeTools.GetDateTimeString(nUtcTimeID, true, false, false, ref m_oTimeZoneInfo);
         string sd = DateTimeTools.GetDateTimeString(nUtcTimeID, false, true, false, ref m_oTimeZoneInfo);
         string sDesc = m_oNotificationEvents.FormatDescString(nServerNo, nEventNos, nSubEventNo, sTriggerDesc);
         return notificationPanel1.ListUpdateExisting(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2,
                                                      nDurationInSeconds, nPrebufferInSeconds, ref st, ref sd, ref sDesc);
      }

      /// <summary>
      /// Tries an update first and adds only if no entry existed, so the same event is never listed
      /// twice. The three strings are formatted once and reused for whichever call runs.
      /// </summary>
      public stNotificationResult ListAddOrUpdate(long nUtcTimeID, int nServerNo, long nEventNos, int nSubEventNo, string sTriggerDesc, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds)
      {
         string st = DateTimeTools.GetDateTimeString(nUtcTimeID, true, false, false, ref m_oTimeZoneInfo);
         string sd = DateTimeTools.GetDateTimeString(nUtcTimeID, false, true, false, ref m_oTimeZoneInfo);
         string sDesc = m_oNotificationEvents.FormatDescString(nServerNo, nEventNos, nSubEventNo, sTriggerDesc);

         stNotificationResult stResult;
         stResult = notificationPanel1.ListUpdateExisting(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2,
                                                          nDurationInSeconds, nPrebufferInSeconds, ref st, ref sd, ref sDesc);
         if (stResult.bExisted)
            return stResult;

         stResult = notificationPanel1.ListAddNew(nUtcTimeID, nServerNo, nEventNos, nSubEventNo, nCamNo1, nCamNo2, 
                                                  nDurationInSeconds, nPrebufferInSeconds, ref st, ref sd, ref sDesc);
         return stResult;
      }

      public bool ListGetSelected(out long nUtcTimeID, out int nServerNo, out int nCamNo1, out int nCamNo2)
      {
         return notificationPanel1.ListGetSelected(out nUtcTimeID, out nServerNo, out nCamNo1, out nCamNo2);
      }

      public void ListSelectNone()
      {
         notificationPanel1.ListSelectNone();
      }

      /// <summary>
      /// notificationPanel1 is switched to display panel 0, the one chosen at load, only when the
      /// selection will raise an event; this applies to ListSelect and ListForceReselect as well.
      /// </summary>
      public void ListSelectLast(bool bRaiseEvent)
      {
         if (bRaiseEvent)
            notificationPanel1.SelectDisplayPanel(0);
         notificationPanel1.ListSelectLast(bRaiseEvent);
      }

      public bool ListSelect(long nUtcTimeID, int nServerNo, bool bRaiseEvent)
      {
         if (bRaiseEvent)
            notificationPanel1.SelectDisplayPanel(0);
         return notificationPanel1.ListSelect(nUtcTimeID, nServerNo, bRaiseEvent);
      }

      public bool ListForceReselect(bool bRaiseEvent)
      {
         if (bRaiseEvent)
            notificationPanel1.SelectDisplayPanel(0);
         return notificationPanel1.ListForceReselect(bRaiseEvent);
      }

      public bool ListIsAcked(long nUtcTimeID, int nServerNo)
      {
         return notificationPanel1.ListIsAcked(nUtcTimeID, nServerNo);
      }

      public bool ListIsAckedSelected()
      {
         return notificationPanel1.ListIsAckedSelected();
      }

      public bool ListIsAllAcked()
      {
         return notificationPanel1.ListIsAllAcked();
      }

      public string FormatDescString(int nServerNo, long nEventNos, int nSubEventNo, string sTriggerDesc)
      {
         return m_oNotificationEvents.FormatDescString(nServerNo, nEventNos, nSubEventNo, sTriggerDesc);
      }

      /// <summary>
      /// The path and language are stored for the forms created later, and notification events
      /// always load the skin. Captions and the panel skin load only when the ini path under
      /// Captions\&lt;language&gt;\CMS.ini can be set.
      /// </summary>
      public void LoadOemSkin(string oPath, string sLang)
      {
         m_sOemSkinPath = oPath;
         m_sOemLang = sLang;
         m_oNotificationEvents.LoadOemSkin(oPath, sLang);

         if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\" + sLang + @"\", "CMS.ini"))
         {
            m_oIniFile.LoadOemStringsFromTag(this.Controls);
            notificationPanel1.LoadOemSkin(oPath, sLang);
         }
      }

      /// <summary>
      /// Returns the last nLen characters; for example, "ABCDEF" with 2 starts at index 4 and gives
      /// "EF".
      /// </summary>
      private string StringRight(ref string s, int nLen)
      {
         int nNewLen = s.Length - nLen;
         if (nNewLen < 0)
            nNewLen = 0;

         return s.Substring(nNewLen, nLen);
      }

      private void notificationPanel1_ButtonOptions(object? sender, EventArgs e)
      {
         if (this.m_bLockedUI)
            return;

         OnButtonOptions(e);
      }

      private void videoSplitWnd1_SelectionRectBeginEvent(object sender, SimpleEventArgs e)
      {
         if (this.m_bLockedUI)
            return;

         SimpleEventArgs args = new(e.nParam1, e.nParam2);
         OnSelectionRectBegin(args);
      }

      private void videoSplitWnd1_SelectionRectDoneEvent(object sender, PositionEventArgs e)
      {
         if (this.m_bLockedUI)
            return;

         PositionEventArgs args = new(e.nParam1, e.nParam2, e.nX1, e.nY1, e.nX2, e.nY2, e.nWidth, e.nHeight);
         OnSelectionRectDone(args);
      }

      private void videoSplitWnd1_VideoWndRightClickEvent(object sender, PositionEventArgs e)
      {
         if (this.m_bLockedUI)
            return;

         OnVideoWndRightClick(e);
      }

      private void videoSplitWnd1_MousePtzBeginEvent(object sender, PositionEventArgs e)
      {
         if (this.m_bLockedUI)
            return;

         OnMousePtzBegin(e);
      }

      private void videoSplitWnd1_MousePtzMoveEvent(object sender, PositionEventArgs e)
      {
         if (this.m_bLockedUI)
            return;

         OnMousePtzMove(e);
      }

      private void videoSplitWnd1_MousePtzDoneEvent(object sender, PositionEventArgs e)
      {
         if (this.m_bLockedUI)
            return;

         OnMousePtzDone(e);
      }

      private void videoSplitWnd1_MousePtzWheelEvent(object sender, SimpleEventArgs e)
      {
         if (this.m_bLockedUI)
            return;

         OnMousePtzWheel(e);
      }

      private void btnClose_ButtonClick(object sender, ButtonEventArgs e)
      {
         if (this.m_bLockedUI)
            return;

         OnButtonClose(e);
      }

      private void notificationPanel1_OpenWithClient(object? sender, SimpleEventArgs e)
      {
         if (this.m_bLockedUI)
            return;

         OnOpenWithClient(e);
      }

      /// <summary>
      /// Uses the server of the selected list entry; with nothing selected, no form opens.
      /// </summary>
      private void notificationPanel1_IgnoreEvents(object? sender, SimpleEventArgs e)
      {
         if (this.m_bLockedUI)
            return;

         long nUtcTimeID = 0;
         int nServerNo = 0;
         int nCamNo1 = 0;
         int nCamNo2 = 0;

         if (!ListGetSelected(out nUtcTimeID, out nServerNo, out nCamNo1, out nCamNo2))
            return;

         ShowIgnoreEventsForm(nServerNo);
      }

      private void notificationPanel1_ButtonIgnoreServer(object? sender, SimpleEventArgs e)
      {
         int nServerNo = (int)e.nParam1;
         ShowIgnoreEventsForm(nServerNo);
      }

      /// <summary>
      /// Returns without showing anything when the server list is empty or the number is past its
      /// end. The form is filled with the panel's current rule, and that rule is written back only
      /// when the user accepts. The starting values of the three locals are overwritten by the out
      /// parameters.
      /// </summary>
      private void ShowIgnoreEventsForm(int nServerNo)
      {
         using NotificationIgnoreEventsForm oForm = new(false, 0, 1);

         int nServerCount = m_oServerList.Count();
         if (nServerCount <= 0 || nServerNo >= nServerCount)
            return;

         oForm.LoadOemSkin(m_sOemSkinPath, m_sOemLang);
         oForm.SetServerName(m_oServerList[nServerNo].sName);

         ulong nCamMask = 0;
         int nDiscoDelay = 1;
         int nReservedForFutureUse = 600;
         notificationPanel1.GetIgnoreRule(nServerNo, out nCamMask, out nDiscoDelay, out nReservedForFutureUse);

         oForm.SetCameras(nCamMask);
         oForm.SetDelay(nDiscoDelay);

         oForm.ShowDialog(this);
         if (oForm.m_bAccepted)
         {
            nCamMask = oForm.GetCameras();
            nDiscoDelay = oForm.GetDelay(out nReservedForFutureUse);
            notificationPanel1.SetIgnoreRule(nServerNo, nCamMask, nDiscoDelay, nReservedForFutureUse);
         }
      }

      public void SetIgnoreDisplayMode(bool bHideIgnoredEvents)
      {
         notificationPanel1.SetIgnoreDisplayMode(bHideIgnoredEvents);
      }

      /// <summary>
      /// The split cursor is set on the parent too, so it stays in place when the pointer leaves
      /// the grip during a drag; the host is told so it can prepare for resizing.
      /// </summary>
      private void panelGrip_MouseDown(object? sender, MouseEventArgs e)
      {
         m_bPanelResizing = true;

         this.Cursor = Cursors.VSplit;
         this.Parent.Cursor = Cursors.VSplit;

         SimpleEventArgs args = new(0, 0);
         OnSplitterBegin(args);
      }

      private void panelGrip_MouseUp(object? sender, MouseEventArgs e)
      {
         m_bPanelResizing = false;

         this.Cursor = Cursors.Default;
         this.Parent.Cursor = Cursors.Default;

         SimpleEventArgs args = new(0, 0);
         OnSplitterEnd(args);
      }

      private void panelGrip_MouseMove(object? sender, MouseEventArgs e)
      {
         if (m_bPanelResizing)
         {
            this.Parent.Cursor = Cursors.VSplit;
            
            // e.X is relative to the grip, and half the grip width is taken off so the grip
            // centres on the pointer. For example, with a 6-pixel grip at 500 and e.X 10, the new
            // left is 500 + 10 - 2 = 508. It is then clamped between 200 and Width minus the grip
            // width minus 350.
            int nleft = panelGrip.Left + e.X - ((panelGrip.Width - 1) / 2);
            if (nleft < 200)
            {
               nleft = 200;
            }
            else if (nleft > this.Width - panelGrip.Width - 350)
            {
               nleft = this.Width - panelGrip.Width - 350;
            }

            panelGrip.Left = nleft;
            ResizeInternal();
         }
      }

      public void SetAudioAlertFiles(int nServerNo, string[] arr)
      {
         notificationPanel1.SetAudioAlertFiles(nServerNo, arr);
      }

      private void notificationPanel1_PlayAudioAlert(object sender, StringEventArgs e)
      {
         OnPlayAudioAlert(e);
      }

      /// <summary>
      /// A release stops and hides any existing form. A push with a valid server number creates the
      /// form on first use, or moves it to the centre of this control's position, and starts
      /// talkback only if the form is not already showing.
      /// </summary>
      private void notificationPanel1_MicrophoneTalkback(object sender, ButtonEventArgs e)
      {
         if (!e.bPushed)
         {
            if (m_oAudioTalkbackForm == null)
               return;

            m_oAudioTalkbackForm.StopAndHide();
            return;
         }

         int nServerNo = (int)e.nParam1;
         if (nServerNo < 0 || nServerNo >= m_oServerList.Count)
            return;

         if (m_oAudioTalkbackForm == null)
         {
            m_oAudioTalkbackForm = new CmsAudioTalkbackForm();
            m_oAudioTalkbackForm.LoadOemSkin(m_sOemSkinPath, m_sOemLang);
         }
         else
         {
            m_oAudioTalkbackForm.CenterParent(this.Location, this.Size);
         }

         if (!m_oAudioTalkbackForm.Visible)
            m_oAudioTalkbackForm.ShowAndStart(m_sMicrophoneDevice, m_oServerList[nServerNo], this, this.Location, this.Size);
      }

      /// <summary>
      /// Used by the next ShowAndStart call; a session already running is not changed.
      /// </summary>
      public void SetMicrophoneDevice(string sDeviceName)
      {
         m_sMicrophoneDevice = sDeviceName;
      }

      public void DebugClickAckButton()
      {
         notificationPanel1.DebugClickAckButton();
      }

      /// <summary>
      /// Each public event is raised through a protected virtual On method, and the
      /// null-conditional call makes a missing subscriber harmless.
      /// </summary>
      public event EventHandler ButtonClose;
      protected virtual void OnButtonClose(EventArgs e)
      {
         ButtonClose?.Invoke(this, e);
      }

      public event EventHandler ButtonOptions;
      protected virtual void OnButtonOptions(EventArgs e)
      {
         ButtonOptions?.Invoke(this, e);
      }

      public event SimpleEventHandler OpenWithClient;
      protected virtual void OnOpenWithClient(SimpleEventArgs e)
      {
         OpenWithClient?.Invoke(this, e);
      }

      public event StringEventHandler PlayAudioAlert;
      protected virtual void OnPlayAudioAlert(StringEventArgs e)
      {
         PlayAudioAlert?.Invoke(this, e);
      }

      /// <summary>
      /// Carries the player button's own parameters, or (1, 1) when a notification selection forced
      /// a pause.
      /// </summary>
      public event SimpleEventHandler ButtonPlayback;
      protected virtual void OnButtonPlayback(SimpleEventArgs e)
      {
         ButtonPlayback?.Invoke(this, e);
      }

      /// <summary>
      /// nParam1 holds the new split mode, set by the split buttons or a double-click.
      /// </summary>
      public event SimpleEventHandler SplitChanged;
      protected virtual void OnSplitChanged(SimpleEventArgs e)
      {
         SplitChanged?.Invoke(this, e);
      }

      public event SimpleEventHandler SplitterBegin;
      protected virtual void OnSplitterBegin(SimpleEventArgs e)
      {
         SplitterBegin?.Invoke(this, e);
      }

      public event SimpleEventHandler SplitterEnd;
      protected virtual void OnSplitterEnd(SimpleEventArgs e)
      {
         SplitterEnd?.Invoke(this, e);
      }

      /// <summary>
      /// nParam1 holds the newly selected window, 0 to 3; layout changes move the selection
      /// silently and do not raise this.
      /// </summary>
      public event SimpleEventHandler WndPosChanged;
      protected virtual void OnWndPosChanged(SimpleEventArgs e)
      {
         WndPosChanged?.Invoke(this, e);
      }

      /// <summary>
      /// Raised after the pause and layout change, so the camera count and split mode already match
      /// the selected notification.
      /// </summary>
      public event NotificationEventHandler NotificationSelected;
      protected virtual void OnNotificationSelected(NotificationEventArgs e)
      {
         NotificationSelected?.Invoke(this, e);
      }

      public event SimpleEventHandler SelectionRectBegin;
      protected virtual void OnSelectionRectBegin(SimpleEventArgs e)
      {
         SelectionRectBegin?.Invoke(this, e);
      }

      public event PositionEventHandler SelectionRectDone;
      protected virtual void OnSelectionRectDone(PositionEventArgs e)
      {
         SelectionRectDone?.Invoke(this, e);
      }

      public event PositionEventHandler VideoWndRightClick;
      protected virtual void OnVideoWndRightClick(PositionEventArgs e)
      {
         VideoWndRightClick?.Invoke(this, e);
      }

      public event PositionEventHandler MousePtzBegin;
      protected virtual void OnMousePtzBegin(PositionEventArgs e)
      {
         MousePtzBegin?.Invoke(this, e);
      }

      public event PositionEventHandler MousePtzMove;
      protected virtual void OnMousePtzMove(PositionEventArgs e)
      {
         MousePtzMove?.Invoke(this, e);
      }

      public event PositionEventHandler MousePtzDone;
      protected virtual void OnMousePtzDone(PositionEventArgs e)
      {
         MousePtzDone?.Invoke(this, e);
      }

      public event SimpleEventHandler MousePtzWheel;
      protected virtual void OnMousePtzWheel(SimpleEventArgs e)
      {
         MousePtzWheel?.Invoke(this, e);
      }
   }
}
