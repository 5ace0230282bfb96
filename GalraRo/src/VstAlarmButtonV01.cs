/*
 * Alarm lamp, 13x13: shows alert1, alert2 or alert3 (ColorIndex 0, 1 or 2) while State is on and
 * alert4 while it is off. The lamp does not switch itself: a click on a Clickable lamp raises
 * ButtonClick asking for the opposite state (nParam1 = 1 to switch on, 0 to switch off) and the
 * owner sets State once the alarm really changed. PinIndex is the owner's pin number and ToolTip
 * the text shown on hover.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRoDefines;

namespace GalraRo
{
    public class VstAlarmButtonV01 : UserControl
    {
        private bool            m_bState                = false;
        private bool            m_bClickable            = true;
        private int             m_nColorIndex           = 0;
        private int             m_nPinIndex             = 0;
        private string          m_sToolTip              = "";
        private IContainer      components;
        private ToolTip         m_oToolTip;

        /// <summary>
        /// alert1 to alert4, loaded once.
        /// </summary>
        private static Image[]  m_aLamps;

        public event GarneNix.SimpleEventHandler ButtonClick;

        public VstAlarmButtonV01()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.m_oToolTip = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // VstAlarmButtonV01
            // 
            this.BackColor = SkinColor.Bkg;
            this.Cursor = Cursors.Hand;
            this.MaximumSize = new Size(13, 13);
            this.MinimumSize = new Size(13, 13);
            this.Name = "VstAlarmButtonV01";
            this.Size = new Size(13, 13);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Lamp on (true) or off.
        /// </summary>
        [DefaultValue(false)]
        public bool State
        {
            get { return m_bState; }
            set { m_bState = value; Invalidate(); }
        }

        /// <summary>
        /// Colour of the lit lamp: 0, 1 or 2 (alert1 to alert3).
        /// </summary>
        [DefaultValue(0)]
        public int ColorIndex
        {
            get { return m_nColorIndex; }
            set { m_nColorIndex = value; Invalidate(); }
        }

        /// <summary>
        /// Only a clickable lamp raises ButtonClick.
        /// </summary>
        [DefaultValue(true)]
        public bool Clickable
        {
            get { return m_bClickable; }
            set { m_bClickable = value; this.Cursor = value ? Cursors.Hand : Cursors.Default; }
        }

        [DefaultValue(0)]
        public int PinIndex
        {
            get { return m_nPinIndex; }
            set { m_nPinIndex = value; }
        }

        [DefaultValue("")]
        public string ToolTip
        {
            get { return m_sToolTip; }
            set { m_sToolTip = value; m_oToolTip.SetToolTip(this, value); }
        }

        protected virtual void OnButtonClick(GarneNix.SimpleEventArgs e)
        {
            if (ButtonClick != null) ButtonClick(this, e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (m_bClickable)
                OnButtonClick(new GarneNix.SimpleEventArgs(!m_bState, false));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_aLamps == null)
                m_aLamps = new Image[] { Properties.Resources.alert1, Properties.Resources.alert2, Properties.Resources.alert3, Properties.Resources.alert4 };
            Image oLamp = m_aLamps[3];
            if (m_bState)
                oLamp = m_aLamps[(m_nColorIndex == 1 || m_nColorIndex == 2) ? m_nColorIndex : 0];
            e.Graphics.Clear(this.BackColor);
            e.Graphics.DrawImage(oLamp, this.ClientRectangle);
        }
    }
}
