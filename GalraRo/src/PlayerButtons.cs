/*
 * Playback buttons: skip back, rewind, play/pause, fast forward and skip forward. Each click
 * raises PlayerButton with the command in nParam1 and the speed in nParam2: 0 play (speed 1),
 * 1 pause (speed 0), 2 rewind and 3 fast forward (speed 2, doubled by each further click up to 16,
 * then 2 again), 4 skip back and 5 skip forward (speed 0). The play/pause button pauses while
 * playing at normal speed and plays otherwise. Pause shows the paused state silently.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRoDefines;
using GarneNix;

namespace GalraRo
{
    public class PlayerButtons : UserControl
    {
        public delegate void PlayerButtonHandler(object sender, SimpleEventArgs e);

        /// <summary>
        /// Raised on each click; nParam1 is the command, nParam2 the speed.
        /// </summary>
        public event PlayerButtonHandler PlayerButton;
        protected virtual void OnPlayerButton(SimpleEventArgs e)
        {
            if (PlayerButton != null)
                PlayerButton(this, e);
        }

        private const int       CMD_PLAY                = 0;
        private const int       CMD_PAUSE               = 1;
        private const int       CMD_REWIND              = 2;
        private const int       CMD_FAST_FORWARD        = 3;
        private const int       CMD_SKIP_PREVIOUS       = 4;
        private const int       CMD_SKIP_NEXT           = 5;
        private const int       MAX_SPEED               = 16;

        /// <summary>
        /// Current command among play, pause, rewind and fast forward, and its speed.
        /// </summary>
        int                     m_nState                = CMD_PLAY;
        int                     m_nSpeed                = 1;

        private VstButtonV04    BtnSkipPrevious;
        private VstButtonV04    BtnRewind;
        private VstButtonV04    BtnPlayPause;
        private VstButtonV04    BtnFastForward;
        private VstButtonV04    BtnSkipNext;

        public PlayerButtons()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.BtnSkipPrevious = new VstButtonV04();
            this.BtnRewind = new VstButtonV04();
            this.BtnPlayPause = new VstButtonV04();
            this.BtnFastForward = new VstButtonV04();
            this.BtnSkipNext = new VstButtonV04();
            this.SuspendLayout();
            // 
            // BtnSkipPrevious
            // 
            this.BtnSkipPrevious.Name = "BtnSkipPrevious";
            this.BtnSkipPrevious.Picture = Properties.Resources.skip_previous;
            this.BtnSkipPrevious.ButtonClick += new VstButtonV04.ButtonClickHandler(this.BtnSkipPrevious_ButtonClick);
            // 
            // BtnRewind
            // 
            this.BtnRewind.Name = "BtnRewind";
            this.BtnRewind.Picture = Properties.Resources.rewind;
            this.BtnRewind.ButtonClick += new VstButtonV04.ButtonClickHandler(this.BtnRewind_ButtonClick);
            // 
            // BtnPlayPause
            // 
            this.BtnPlayPause.Name = "BtnPlayPause";
            this.BtnPlayPause.Picture = Properties.Resources.pause;
            this.BtnPlayPause.ButtonClick += new VstButtonV04.ButtonClickHandler(this.BtnPlayPause_ButtonClick);
            // 
            // BtnFastForward
            // 
            this.BtnFastForward.Name = "BtnFastForward";
            this.BtnFastForward.Picture = Properties.Resources.fast_forward;
            this.BtnFastForward.ButtonClick += new VstButtonV04.ButtonClickHandler(this.BtnFastForward_ButtonClick);
            // 
            // BtnSkipNext
            // 
            this.BtnSkipNext.Name = "BtnSkipNext";
            this.BtnSkipNext.Picture = Properties.Resources.skip_next;
            this.BtnSkipNext.ButtonClick += new VstButtonV04.ButtonClickHandler(this.BtnSkipNext_ButtonClick);
            // 
            // PlayerButtons
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SkinColor.Bkg;
            this.Controls.Add(this.BtnSkipPrevious);
            this.Controls.Add(this.BtnRewind);
            this.Controls.Add(this.BtnPlayPause);
            this.Controls.Add(this.BtnFastForward);
            this.Controls.Add(this.BtnSkipNext);
            this.Name = "PlayerButtons";
            this.Size = new Size(294, 43);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows the paused state without raising PlayerButton.
        /// </summary>
        public void Pause()
        {
            SetState(CMD_PAUSE, 0);
        }

        public void EnableSkipButtons(bool bEnable)
        {
            BtnSkipPrevious.Enabled = bEnable;
            BtnSkipNext.Enabled     = bEnable;
        }

        /// <summary>
        /// The play/pause button offers pause only while playing at normal speed.
        /// </summary>
        void SetState(int nState, int nSpeed)
        {
            m_nState = nState;
            m_nSpeed = nSpeed;

            BtnPlayPause.Picture = (nState == CMD_PLAY) ? Properties.Resources.pause : Properties.Resources.play;
        }

        void RaiseCommand(int nCommand, int nSpeed)
        {
            OnPlayerButton(new SimpleEventArgs(nCommand, nSpeed));
        }

        /// <summary>
        /// 2 when starting, else the current speed doubled, back to 2 after MAX_SPEED.
        /// </summary>
        void FastCommand(int nCommand)
        {
            int nSpeed = 2;
            if ((m_nState == nCommand) && (m_nSpeed < MAX_SPEED))
                nSpeed = m_nSpeed * 2;

            SetState(nCommand, nSpeed);
            RaiseCommand(nCommand, nSpeed);
        }

        void ResizeInternal()
        {
            VstButtonV04[] oButtons = { BtnSkipPrevious, BtnRewind, BtnPlayPause, BtnFastForward, BtnSkipNext };
            int nWidth = this.ClientSize.Width / oButtons.Length;

            for (int i = 0; i < oButtons.Length; i++)
                oButtons[i].SetBounds(i * nWidth, 0, nWidth, this.ClientSize.Height);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeInternal();
        }

        private void BtnPlayPause_ButtonClick(object sender, ButtonEventArgs e)
        {
            if (m_nState == CMD_PLAY)
            {
                SetState(CMD_PAUSE, 0);
                RaiseCommand(CMD_PAUSE, 0);
            }
            else
            {
                SetState(CMD_PLAY, 1);
                RaiseCommand(CMD_PLAY, 1);
            }
        }

        private void BtnRewind_ButtonClick(object sender, ButtonEventArgs e)
        {
            FastCommand(CMD_REWIND);
        }

        private void BtnFastForward_ButtonClick(object sender, ButtonEventArgs e)
        {
            FastCommand(CMD_FAST_FORWARD);
        }

        private void BtnSkipPrevious_ButtonClick(object sender, ButtonEventArgs e)
        {
            RaiseCommand(CMD_SKIP_PREVIOUS, 0);
        }

        private void BtnSkipNext_ButtonClick(object sender, ButtonEventArgs e)
        {
            RaiseCommand(CMD_SKIP_NEXT, 0);
        }
    }
}
