/*
 * Drives the monitoring station's main window. Events from the embedded NotificationDlg control
 * are forwarded to native live and playback viewers, server instances and an audio player, all
 * held as raw pointers. A periodic timer refreshes frame times, counts down the UI unlock and adds
 * pending notifications. The same timer saves the window position every ten minutes and stops the
 * audio alert once everything is acknowledged. Shared flags m_bClosing, m_bSwitching and
 * m_bLockedUI gate most handlers. Closing runs in two passes, so the password check and position
 * save happen before the native connections are closed.
 */
namespace VeldeLia
{
    using System;
    using System.Drawing;
    using ClientInterface;
    using ClientCms;

    using System.Windows.Forms;
    using System.Threading;
    using GarneNix;
    using System.Runtime.ExceptionServices;


    /// <summary>
    ///This is the main window of the one track central monitor
    /// </summary>
    public partial class NotificationForm : Form
    {
        /// <summary>
        /// Updated on every move, resize end and splitter end, and written to the CMS configuration
        /// on close and when the auto-save countdown runs out.
        /// </summary>
        private CFormPositionManager m_oFormPositionManager;

        public unsafe void SetMainWnd(HWND__* hMainWnd)
        {
            m_hMainWnd = hMainWnd;
        }

        /// <summary>
        /// Show() creates the window and raises Load, while NotificationForm_VisibleChanged hides
        /// it again at once for as long as m_bLoadHidden stays set.
        /// </summary>
        public void LoadHidden()
        {
            //This function is called to load the window without showing it
            m_bLoadHidden = true;
            this.Show();
        }

        /// <summary>
        /// A form loaded hidden has no user-chosen place, so its first real showing uses a fixed
        /// 800x500 window at (300,300). Clearing m_bLoadHidden before base.Show stops the
        /// VisibleChanged handler from hiding it again.
        /// </summary>
        public new virtual void Show(IWin32Window owner)
        {
            if (m_bLoadHidden)
            {
                this.Location = new Point(300, 300);
                this.Size = new Size(800, 500);
            }
            m_bLoadHidden = false;
            base.Show(owner);
        }

        #region  Windows Form Designer generated code

        /// <summary>
        /// Hosts the notification list and video windows; all user input reaches the form through
        /// the events wired in InitializeComponent.
        /// </summary>
        ClientInterface.NotificationDlg UINotificationDlg1;

        /// <summary>
        /// Required designer variable.
        /// </summary>

        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotificationForm));
            this.UINotificationDlg1 = new ClientInterface.NotificationDlg();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // UINotificationDlg1
            // 
            this.UINotificationDlg1.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.UINotificationDlg1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UINotificationDlg1.Location = new System.Drawing.Point(21, 15);
            this.UINotificationDlg1.Name = "UINotificationDlg1";
            this.UINotificationDlg1.Size = new System.Drawing.Size(755, 418);
            this.UINotificationDlg1.TabIndex = 0;
            this.UINotificationDlg1.ButtonClose += new System.EventHandler(this.UINotificationDlg1_ButtonClose);
            this.UINotificationDlg1.ButtonOptions += new System.EventHandler(this.UINotificationDlg1_ButtonOptions);
            this.UINotificationDlg1.OpenWithClient += new GarneNix.SimpleEventHandler(this.UINotificationDlg1_OpenWithClient);
            this.UINotificationDlg1.PlayAudioAlert += new GarneNix.StringEventHandler(this.UINotificationDlg1_PlayAudioAlert);
            this.UINotificationDlg1.ButtonPlayback += new GarneNix.SimpleEventHandler(this.UINotificationDlg1_ButtonPlayback);
            this.UINotificationDlg1.SplitChanged += new GarneNix.SimpleEventHandler(this.UINotificationDlg1_SplitChanged);
            this.UINotificationDlg1.SplitterBegin += new GarneNix.SimpleEventHandler(this.UINotificationDlg1_SplitterBegin);
            this.UINotificationDlg1.SplitterEnd += new GarneNix.SimpleEventHandler(this.UINotificationDlg1_SplitterEnd);
            this.UINotificationDlg1.WndPosChanged += new GarneNix.SimpleEventHandler(this.UINotificationDlg1_WndPosChanged);
            this.UINotificationDlg1.NotificationSelected += new GarneNix.NotificationEventHandler(this.UINotificationDlg1_NotificationSelected);
            this.UINotificationDlg1.SelectionRectBegin += new GarneNix.SimpleEventHandler(this.UINotificationDlg1_SelectionRectBegin);
            this.UINotificationDlg1.SelectionRectDone += new GarneNix.PositionEventHandler(this.UINotificationDlg1_SelectionRectDone);
            this.UINotificationDlg1.VideoWndRightClick += new GarneNix.PositionEventHandler(this.UINotificationDlg1_VideoWndRightClick);
            this.UINotificationDlg1.MousePtzBegin += new GarneNix.PositionEventHandler(this.UINotificationDlg1_MousePtzBegin);
            this.UINotificationDlg1.MousePtzMove += new GarneNix.PositionEventHandler(this.UINotificationDlg1_MousePtzMove);
            this.UINotificationDlg1.MousePtzDone += new GarneNix.PositionEventHandler(this.UINotificationDlg1_MousePtzDone);
            this.UINotificationDlg1.MousePtzWheel += new GarneNix.SimpleEventHandler(this.UINotificationDlg1_MousePtzWheel);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // NotificationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(882, 520);
            this.Controls.Add(this.UINotificationDlg1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("VwCms")));
            this.MinimumSize = new System.Drawing.Size(785, 400);
            this.Name = "NotificationForm";
            this.Text = "NotificationForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NotificationForm_FormClosing);
            this.Load += new System.EventHandler(this.NotificationForm_Load);
            this.ResizeBegin += new System.EventHandler(this.NotificationForm_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.NotificationForm_ResizeEnd);
            this.VisibleChanged += new System.EventHandler(this.NotificationForm_VisibleChanged);
            this.Move += new System.EventHandler(this.NotificationForm_Move);
            this.Resize += new System.EventHandler(this.NotificationForm_Resize);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Works when no server instance exists as well: the server list in the UI is cleared in
        /// either case, so a later reconnect starts from an empty list.
        /// </summary>
        protected unsafe void StopServerConnections()
        {
            //Stop all connections (because we will reconnect maybe after)
            if (m_pNotifMultiServerInstance != null)
            {
                // CloseAll comes before Delete, so the instance is deleted only after its
                // connections are shut.
                CMultiServerInstance.CloseAll(m_pNotifMultiServerInstance);
                CMultiServerInstance.Delete(m_pNotifMultiServerInstance);
                m_pNotifMultiServerInstance = null;
            }

            UINotificationDlg1.ServerListClear();

        }

        /// <summary>
        /// Opens the live viewer first and the playback viewer second; only the playback viewer's
        /// error code is returned to the caller.
        /// </summary>
        protected unsafe EErr OpenCameraConnections()
        {
            //Open all connections
            CMultiLiveViewer.Open(m_pMultiLiveViewer);
            EErr nErr = CMultiPlaybackViewer.Open(m_pMultiPlaybackViewer);

            return nErr;
        }

        /// <summary>
        /// Closes in the reverse of the order used by OpenCameraConnections.
        /// </summary>
        protected unsafe void CloseCameraConnections()
        {
            //Close all connections
            CMultiPlaybackViewer.Close(m_pMultiPlaybackViewer);
            CMultiLiveViewer.Close(m_pMultiLiveViewer);
        }

        /// <summary>
        /// Both viewers are validated for each index with no early exit, so one changed camera
        /// never stops the others from being checked. Only indexes 0 to 3 are visited, although the
        /// list below names eight.
        /// </summary>
        protected unsafe bool ValidateCameraConnections()
        {
            //This procedure returns true if something has changed
            bool bChangeHasOccured = false;

            //iCamera: 0 =Left 
            //         1 =Right
            //         2 =Secondary
            //         3 =big for playbacking
            //         4 =Alarms
            //         5 =Inputs
            //         6 =Relays
            //         7 =Audio
            int iCamera = 0;
            do
            {

                if (CMultiPlaybackViewer.ValidateCamera(m_pMultiPlaybackViewer, iCamera))
                {
                    bChangeHasOccured = true;
                }
                if (CMultiLiveViewer.ValidateCamera(m_pMultiLiveViewer, iCamera))
                {
                    bChangeHasOccured = true;
                }
                iCamera++;
            } while (iCamera < 4);

            // FillCameraInfo runs once after the loop rather than once per camera; for example, if
            // cameras 1 and 3 both changed, it still runs only one time.
            if (bChangeHasOccured)
            {
                FillCameraInfo();
            }

            return bChangeHasOccured;
        }

        /// <summary>
        /// Sync mode needs both a split layout (nSplitMode other than 0) and more than one camera;
        /// the displayed clock and the playback position then both jump to nUtcInitialTime.
        /// Example: split 1 with 2 cameras syncs, while split 0 or a single camera leaves sync and
        /// moves playback only when bForcePositionning is true.
        /// </summary>
        protected unsafe void PrepareSyncMode(int nSplitMode, int nCameraCount, long nUtcInitialTime, bool bForcePositionning)
        {
            if (nSplitMode != 0 && nCameraCount > 1)
            {
                CDorrezoTime.SetUtcTime(m_pDisplayTime, nUtcInitialTime);
                CMultiPlaybackViewer.SetUtcTime(m_pMultiPlaybackViewer, nUtcInitialTime);
                m_bSyncMode = true;
            }
            else
            {
                if (m_bSyncMode)
                {
                    m_bSyncMode = false;
                }
                if (bForcePositionning)
                {
                    CMultiPlaybackViewer.SetUtcTime(m_pMultiPlaybackViewer, nUtcInitialTime);
                }
            }

            // Resolutions are chosen again on every call, whichever branch ran.
            SelectPreferedResolutions(nSplitMode, m_nWndPos, nCameraCount);
        }

        /// <summary>
        /// Clear the camera info when there is no camera.
        /// </summary>
        protected unsafe void ClearCameraInfo()
        {
            //Set Empty to the three cameras
            const int nSize = 256;
            sbyte* szTitle;
            szTitle = (sbyte*)Module1.AllocateMemory(nSize);

            szTitle[0] = 0;
            String sTitle = "";

            //iCamera: 0 =Left 
            //         1 =Right
            //         2 =Secondary
            //         3 =big for playbacking
            //         4 =Alarms
            //         5 =Inputs
            //         6 =Relays
            //         7 =Audio

            for (int iCamera = 0; iCamera < 4; iCamera++)
            {
                // Resets the name, type and clock for the same four display indexes that
                // ValidateCameraConnections checks.
                UINotificationDlg1.SetCameraName(iCamera, String.Empty);
                UINotificationDlg1.SetCameraType(iCamera, 0);
                UINotificationDlg1.ClearUtcCameraTime(iCamera);
            }

            Module1.FreeMemory((void*)szTitle);

        }

        /// <summary>
        /// Frame callbacks may arrive off the UI thread. The call is therefore marshalled back with
        /// a blocking Invoke and re-enters this method, which checks m_bClosing and m_bSwitching
        /// again on the UI thread before RefreshFrameTime runs.
        /// </summary>
        protected void RefreshFrameTimeFromCallback()
        {
            if (!m_bClosing && !m_bSwitching)
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(RefreshFrameTimeFromCallback));
                }
                else
                {
                    RefreshFrameTime();
                }
            }
        }

        protected bool UpdateSyncTimeVar(uint nTimeBeforeUpdating, bool bUpdateDisplayTimeVar)
        {
            return false;
        }

        /// <summary>
        /// Ignored while switching or while the UI is locked. With bMustInvoke set, the call is
        /// queued with BeginInvoke to run later as ExecuteButtonPlayback(e, false), so the guard is
        /// checked again when the queued call runs.
        /// </summary>
        protected void ExecuteButtonPlayback(SimpleEventArgs e, bool bMustInvoke)
        {
            if (!m_bSwitching && !m_bLockedUI)
            {
                if (bMustInvoke)
                {
                    object[] oParams = new object[2];
                    oParams[0] = e;
                    oParams[1] = false;
                    BeginInvoke(new ExecuteButtonPlaybackDelegate(ExecuteButtonPlayback), oParams);
                }
                else
                {
                    // The button index is shifted by one before the cast, so nParam1 = 0 becomes
                    // EPlaybackCmd value 1; nParam2 passes through unchanged as the speed.
                    ExecuteButtonPlaybackInternal((EPlaybackCmd)(byte)(e.nParam1 + 1), (int)e.nParam2);
                }
            }
        }

        protected unsafe void ExecuteButtonPlaybackInternal(EPlaybackCmd nButton, int nSpeed)
        {
            CMultiPlaybackViewer.ExecutePlaybackButton(m_pMultiPlaybackViewer, nButton, nSpeed);
        }

        /// <summary>
        /// Both windows default to Medium, which is kept for any split layout. In single-window
        /// mode (nSplitMode 0) both drop to Low and only the window at nWndPos gets High, and
        /// window 1 gets High only with more than one camera. Example: split 0, nWndPos 1 and 1
        /// camera gives Low/Low; with 2 cameras it gives Low/High.
        /// </summary>
        protected unsafe void SelectPreferedResolutions(int nSplitMode, int nWndPos, int nCameraCount)
        {
            EDisplayResolution nResolutionWnd1 = EDisplayResolution.Medium;
            EDisplayResolution nResolutionWnd2 = EDisplayResolution.Medium;

            if (nSplitMode == 0)
            {
                nResolutionWnd1 = EDisplayResolution.Low;
                nResolutionWnd2 = EDisplayResolution.Low;
                if (nWndPos == 0)
                {
                    nResolutionWnd1 = EDisplayResolution.High;
                }
                else if (nWndPos == 1)
                {
                    nResolutionWnd2 = (nCameraCount > 1) ? EDisplayResolution.High : EDisplayResolution.Low;
                }
            }
            
            CMultiLiveViewer.SetPreferredResolution(m_pMultiLiveViewer, 0, nResolutionWnd1);
            CMultiLiveViewer.SetPreferredResolution(m_pMultiLiveViewer, 1, nResolutionWnd2);
        }

        /// <summary>
        /// This procedure is called to lock the UI while doing the sector reset.
        /// We will unlock it after the camera switch, or after the badsector timeout.
        /// </summary>
        protected void LockUI()
        {
            // Clearing the countdown makes the lock hold until UnlockUI is called, since
            // timer1_Tick only counts down a nonzero timeout.
            m_nUnlockUITimeout = 0;
            m_bLockedUI = true;
            UINotificationDlg1.LockUI();
        }

        /// <summary>
        /// Unlock the UI. The UI will stay locked if the timeout parameter is not 0.
        /// </summary>
        /// <param name="nTimeout"></param>
        protected void UnlockUI(uint nTimeout)
        {
            // A nonzero timeout keeps the lock and leaves the release to timer1_Tick, which
            // subtracts its interval on each tick; for example, 2000 with a 500 ms interval
            // unlocks on the fourth tick.
            if (nTimeout == 0)
            {
                m_bLockedUI = false;
                UINotificationDlg1.UnlockUI();
            }
            else
            {
                m_bLockedUI = true;
                m_nUnlockUITimeout = (int)nTimeout;
            }
        }

        private void NotificationForm_Load(object sender, System.EventArgs e)
        {
            LoadInternal();
        }

        private void NotificationForm_ResizeBegin(object sender, System.EventArgs e)
        {
            // Stays set until ResizeEnd, so the Resize handler skips per-step video resizing
            // during a drag.
            m_bResizeBeginned = true;
            UINotificationDlg1.ResizeBegin();
        }

        private void NotificationForm_Resize(object sender, EventArgs e)
        {
            // The control always follows the client area. Videos are resized here only for size
            // changes that happen without a drag, such as maximizing; during a drag they are
            // resized once, in ResizeEnd.
            UINotificationDlg1.Size = new Size(this.ClientRectangle.Width, this.ClientRectangle.Height);
            if (!m_bResizeBeginned)
            {
                ResizeAllVideos();
            }
        }

        private void NotificationForm_ResizeEnd(object sender, System.EventArgs e)
        {
            UINotificationDlg1.ResizeEnd();
            ResizeAllVideos();
            m_oFormPositionManager.Update(this);
            m_bResizeBeginned = false;
        }

        /// <summary>
        /// Runs in two passes. The first asks for the password, saves the position, stops replay
        /// streams, sets m_bClosing, cancels and posts a new Close. The second pass, with
        /// m_bClosing set, closes the servers and viewers.
        /// </summary>
        private unsafe void NotificationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_bClosing)
            {
                //First, ask the password if there is one.
                if (!ShowPasswordBox())
                {
                    // A refused password cancels the close with nothing saved or stopped.
                    e.Cancel = true;
                }
                else
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    int nSplitPos = UINotificationDlg1.GetSplitPos();
                    //Save the window positionning
                    m_oFormPositionManager.SaveWindowPositionning(this, 0, (CConfigSystemBase*)m_pConfigCmsSystem, nSplitPos, 0);

                    //Stop an eventual replay
                    if (m_pMultiPlaybackViewer != null)
                    {
                        CMultiPlaybackViewer.SetAllStreamsBehavior(m_pMultiPlaybackViewer);
                    }
                    //Stop the connection to servers
                    m_bClosing = true;
                    // The close is cancelled and requested again through BeginInvoke, so the
                    // second pass runs from the message loop after this handler returns and the
                    // one-second wait has passed.
                    e.Cancel = true;
                    Module1.Sleep(1000);
                    BeginInvoke(new MethodInvoker(this.Close));
                }
            }
            else
            {
                if (m_pNotifMultiServerInstance != null)
                {
                    CMultiServerInstance.CloseAll(m_pNotifMultiServerInstance);
                }

                if (m_pMultiPlaybackViewer != null)
                {
                    CMultiPlaybackViewer.Close(m_pMultiPlaybackViewer);
                }

                if (m_pMultiLiveViewer != null)
                {
                    CMultiLiveViewer.Close(m_pMultiLiveViewer);
                }

                // While a main window handle is set and the form is visible, the form stays open
                // with black video and m_bClosing cleared, so the next close asks for the password
                // again. Otherwise the video windows are deleted and the close goes ahead.
                if (m_hMainWnd != null && Visible)
                {
                    //In this case the form will not really closed
                    e.Cancel = true;

                    FillWithBlack();

                    //Allow it to be closed again
                    m_bClosing = false;
                }
                else
                {
                    DeleteVideoWindows();
                }

            }

        }

        private void UINotificationDlg1_ButtonPlayback(object sender, SimpleEventArgs e)
        {
            ExecuteButtonPlayback(e, true);
        }

        /// <summary>
        /// All countdowns here are in milliseconds and drop by timer1.Interval on each tick.
        /// </summary>
        private unsafe void timer1_Tick(object sender, EventArgs e)
        {
            if (!m_bSwitching)
            {
                RefreshFrameTime();
            }

            //Unlock the UI when its timeout has elapsed
            if (m_nUnlockUITimeout != 0)
            {
                m_nUnlockUITimeout -= timer1.Interval;
                if (m_nUnlockUITimeout <= 0)
                {
                    m_nUnlockUITimeout = 0;
                    m_bLockedUI = false;
                    UINotificationDlg1.UnlockUI();
                }
            }

            // Notification, connection-state and audio-file updates stop once closing has begun,
            // while the countdowns and the audio player update keep running.
            if (!m_bClosing)
            {
                AddPendingNotifications();
                UpdateConnectionStates();
                UpdateAudioAlertFiles();
            }

            //Save the window positionning regularly
            m_nAutoSaveTime -= timer1.Interval;
            if (m_nAutoSaveTime <= 0)
            {
                // Restarts the ten-minute (600000 ms) period; the first save comes one full period
                // after start, because the field starts at that value.
                m_nAutoSaveTime = 10 * 60 * 1000;
                int nSplitPos = UINotificationDlg1.GetSplitPos();
                m_oFormPositionManager.SaveWindowPositionning(this, 0, (CConfigSystemBase*)m_pConfigCmsSystem, nSplitPos, 0);
            }

            // Clicks the acknowledge button every 15 s while something is unacknowledged, and
            // waits 60 s before checking again once everything is acknowledged.
            if (m_bDebugAutoAck)
            {
                m_nAutoAckTime -= timer1.Interval;
                if (m_nAutoAckTime <= 0)
                {
                    if (UINotificationDlg1.ListIsAllAcked())
                    {
                        m_nAutoAckTime = 60 * 1000;
                    }
                    else
                    {
                        m_nAutoAckTime = 15 * 1000;
                        UINotificationDlg1.DebugClickAckButton();
                    }
                }
            }

            //Stop the audio alert when every notification is acknowledged
            if (UINotificationDlg1.ListIsAllAcked())
            {
                CAudioPlayerInstance.Stop(m_pAudioPlayerInstance);
            }
            // Runs on every tick, after any Stop.
            CAudioPlayerInstance.Update(m_pAudioPlayerInstance);
            CAudioPlayerInstance.Update(m_pAudioAlertFilePlayer);
        }

        /// <summary>
        /// Videos are resized for the new layout first; sync mode is then chosen again from the
        /// current display time, without forcing the playback position.
        /// </summary>
        private unsafe void UINotificationDlg1_SplitChanged(object sender, SimpleEventArgs e)
        {
            ResizeAllVideos();
            int nSplitMode = (int)e.nParam1;
            PrepareSyncMode(nSplitMode, m_nCameraCount, CDorrezoTime.GetUtcTime(m_pDisplayTime), false);
        }

        private void UINotificationDlg1_WndPosChanged(object sender, SimpleEventArgs e)
        {
            // Remembered for SelectPreferedResolutions on the next layout change.
            m_nWndPos = (int)e.nParam1;
        }

        private void UINotificationDlg1_NotificationSelected(object sender, GarneNix.NotificationEventArgs e)
        {
            ExecuteNotification(e, true);
        }

        private void UINotificationDlg1_ButtonClose(object sender, EventArgs e)
        {
            Close();
        }

        private void NotificationForm_VisibleChanged(object sender, EventArgs e)
        {
            // While m_bLoadHidden is set, any attempt to become visible is undone, which keeps the
            // form from LoadHidden out of sight; Show(owner) clears the flag first.
            if (m_bLoadHidden && Visible)
            {
                Visible = false;
            }
        }

        private void UINotificationDlg1_SelectionRectBegin(object sender, SimpleEventArgs e)
        {
        }

        private unsafe void UINotificationDlg1_MousePtzDone(object sender, PositionEventArgs e)
        {
            // Sent when a mouse PTZ drag ends, for the window index in nParam1, with all further
            // arguments zero.
            CMultiLiveViewer.SendPtzCommand(m_pMultiLiveViewer, (int)e.nParam1, 9, 0, 0, 0, 0, 0, 0);
        }

        private unsafe void UINotificationDlg1_MousePtzWheel(object sender, SimpleEventArgs e)
        {
            // Same command path as the end of a drag, with nParam2 passed as the first argument.
            CMultiLiveViewer.SendPtzCommand(m_pMultiLiveViewer, (int)e.nParam1, 10, (int)e.nParam2, 0, 0, 0, 0, 0);
        }

        private void NotificationForm_Move(object sender, EventArgs e)
        {
            m_oFormPositionManager.Update(this);
        }

        /// <summary>
        /// Splitter drags reuse the resize-drag flag, so video resizing waits until SplitterEnd.
        /// </summary>
        private void UINotificationDlg1_SplitterBegin(object sender, SimpleEventArgs e)
        {
            m_bResizeBeginned = true;
            UINotificationDlg1.ResizeBegin();
        }

        private void UINotificationDlg1_SplitterEnd(object sender, SimpleEventArgs e)
        {
            UINotificationDlg1.ResizeEnd();
            ResizeAllVideos();
            m_oFormPositionManager.Update(this);
            m_bResizeBeginned = false;
        }

        protected unsafe sbyte* m_pInstalledPath = null;    //[AddToClean] 
        protected bool m_bMustOpen = false;

        protected bool m_bLoadHidden = false;

        //The UI components will be locked if at least one casette is in bad sector reset mode
        protected bool m_bLockedUI = false;

        //We will relock UI if one camera is already in a bad sector
        protected int m_nUnlockUITimeout = 0;

        protected string m_sOemCmsCommunicationLost = "";

        /// <summary>
        /// The structure that contain the global settings
        /// </summary>
        protected unsafe stCmsCfgFileGlobal* m_pGlobalSettings; //[AddToClean] 

        //Contains the date/time that is visible at the state bar (only useful in debug mode).
        protected unsafe CDorrezoTime* m_pDisplayTime;  //[Destroy()] //[AddToClean] 

        //The exactitude one frame per frame is not needed, neither the filtering.
        //But it is important that this variable doesn't change during the loop.
        protected unsafe CDorrezoTime*[] m_pCurrentFrameTime = new CDorrezoTime*[4]; //[AddToClean: Must destroy the CDorrezoTime objects] 

        protected unsafe CNotifMultiServerInstance* m_pNotifMultiServerInstance;    //[AddToClean] 

        protected unsafe CMultiPlaybackViewer* m_pMultiPlaybackViewer;  //[AddToClean] 

        protected unsafe CMultiLiveViewer* m_pMultiLiveViewer;  //[AddToClean] 

        protected unsafe CVideoCallback* m_pPlaybackVideoCallback;  //[AddToClean] 

        protected unsafe CVideoCallback* m_pLiveVideoCallback;  //[AddToClean] 

        protected unsafe CConfigCmsSystem* m_pConfigCmsSystem;  //[AddToClean] 

        protected unsafe CVideoDisplaySystem*[] m_pVideoDisplaySystem = new CVideoDisplaySystem*[4]; //[Destroy()] //[AddToClean] 

        protected unsafe CAudioPlayerInstance* m_pAudioPlayerInstance; //[AddToClean] 

        protected unsafe byte* m_pTempRgb;
        protected int m_nTempRgbWidth = 0;
        protected int m_nTempRgbHeight = 0;

        /// <summary>
        /// One entry for each display index 0 to 3, matching m_pCurrentFrameTime,
        /// m_pVideoDisplaySystem and m_hBigVideoWnd.
        /// </summary>
        protected int[] m_nCurrentPaintWidth = new int[4];
        protected int[] m_nCurrentPaintHeight = new int[4];
        protected unsafe HWND__*[] m_hBigVideoWnd = new HWND__*[4]; //[AddToClean: to call DestroyWindow(). Don't destroy the window itself]

        protected bool m_bClosing = false;
        protected bool m_bSwitching = false;
        protected bool m_bResizeBeginned = false;
        protected bool m_bSyncMode = false;
        protected int m_nCameraCount = 0;
        protected int m_nWndPos = 0;
        protected unsafe HWND__* m_hMainWnd;

        protected string[] m_sAudioAlertFiles = new string[128];

        /// <summary>
        /// Countdown in milliseconds to the next position save; 10 * 60 * 1000 is ten minutes.
        /// </summary>
        protected int m_nAutoSaveTime = 10 * 60 * 1000;

        protected bool m_bDebugAutoAck = false;
        /// <summary>
        /// Countdown in milliseconds, used only while m_bDebugAutoAck is true.
        /// </summary>
        protected int m_nAutoAckTime = 15 * 1000;

        /// <summary>
        /// base.Dispose sits in finally, so the form is disposed even if ReleaseResources throws;
        /// the finalizer path skips ReleaseResources.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Matches ExecuteButtonPlayback, so BeginInvoke can queue a call to it with an object
        /// array of arguments.
        /// </summary>
        protected delegate void ExecuteButtonPlaybackDelegate(SimpleEventArgs e, bool bMustInvoke);
        protected delegate void ExecuteNotificationDelegate(GarneNix.NotificationEventArgs e, bool bMustInvoke);
    }
}
