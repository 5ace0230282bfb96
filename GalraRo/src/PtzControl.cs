/*
 * PTZ pad with a zoom slider under it. In pad mode (relative PTZ), pressing the pad raises PtzStart
 * with a direction code in nParam1 and releasing it raises PtzStop: 1 up, 2 up-right, 3 right,
 * 4 down-right, 5 down, 6 down-left, 7 left, 8 up-left around the centre, 9 zoom in and 10 zoom
 * out in the upper and lower halves of the centre. In bullseye mode (absolute PTZ), a click aims
 * the camera at the clicked point: PtzAbsolutePositionning carries the pan and tilt of the last
 * position set by SetAbsolutePanTilt, moved by up to BULLSEYE_RANGE at the bullseye's edge (right
 * and up are positive). Moving the slider raises ZoomSliderChanged with the zoom level (0 to 100);
 * ZoomLevel and the SetAbsolute* calls change nothing but the display.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRoDefines;
using GarneNix;

namespace GalraRo
{
    public class PtzControl : UserControl
    {
        public event SimpleEventHandler PtzStart;
        public event EventHandler PtzStop;
        public event SimpleEventHandler PtzAbsolutePositionning;
        public event SimpleEventHandler ZoomSliderChanged;

        private const int       PTZ_NONE                = 0;
        private const int       PTZ_ZOOM_IN             = 9;
        private const int       PTZ_ZOOM_OUT            = 10;
        private const int       BULLSEYE_RANGE          = 20;
        private const int       SLIDER_HEIGHT           = 28;
        private const int       SLIDER_SPACING          = 4;

        bool                    m_bBullseyeMode         = false;
        bool                    m_bRelativeEnabled      = true;
        bool                    m_bAbsoluteEnabled      = true;
        int                     m_nPan                  = 0;
        int                     m_nTilt                 = 0;

        /// <summary>
        /// Direction code of the pad press in progress, PTZ_NONE when none.
        /// </summary>
        int                     m_nPadCode              = PTZ_NONE;

        /// <summary>
        /// Set while the control moves the slider itself, so no ZoomSliderChanged is raised.
        /// </summary>
        bool                    m_bInternalZoom         = false;

        private PictureBox      m_oPad;
        private VstSliderV01    m_oZoomSlider;

        public PtzControl()
        {
            InitializeComponent();
            ShowPadImage();
        }

        private void InitializeComponent()
        {
            this.m_oPad = new PictureBox();
            this.m_oZoomSlider = new VstSliderV01();
            ((ISupportInitialize)(this.m_oPad)).BeginInit();
            this.SuspendLayout();
            // 
            // m_oPad
            // 
            this.m_oPad.BackColor = Color.Transparent;
            this.m_oPad.Location = new Point(0, 0);
            this.m_oPad.Name = "m_oPad";
            this.m_oPad.Size = new Size(128, 128);
            this.m_oPad.SizeMode = PictureBoxSizeMode.StretchImage;
            this.m_oPad.MouseDown += new MouseEventHandler(this.m_oPad_MouseDown);
            this.m_oPad.MouseUp += new MouseEventHandler(this.m_oPad_MouseUp);
            // 
            // m_oZoomSlider
            // 
            this.m_oZoomSlider.Location = new Point(0, 132);
            this.m_oZoomSlider.Maximum = 100;
            this.m_oZoomSlider.Minimum = 0;
            this.m_oZoomSlider.Name = "m_oZoomSlider";
            this.m_oZoomSlider.Size = new Size(128, SLIDER_HEIGHT);
            this.m_oZoomSlider.ValueChanged += new SimpleEventHandler(this.m_oZoomSlider_ValueChanged);
            // 
            // PtzControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SkinColor.Bkg;
            this.Controls.Add(this.m_oPad);
            this.Controls.Add(this.m_oZoomSlider);
            this.Name = "PtzControl";
            this.Size = new Size(128, 180);
            ((ISupportInitialize)(this.m_oPad)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// True shows the bullseye (absolute aiming), false the pad (relative moves).
        /// </summary>
        [DefaultValue(false)]
        public bool BullseyeMode
        {
            get { return m_bBullseyeMode; }
            set
            {
                StopPad();
                m_bBullseyeMode = value;
                ShowPadImage();
            }
        }

        /// <summary>
        /// Slider position, 0 to 100; setting it raises no ZoomSliderChanged.
        /// </summary>
        [DefaultValue(0)]
        public int ZoomLevel
        {
            get { return m_oZoomSlider.Value; }
            set
            {
                m_bInternalZoom = true;
                m_oZoomSlider.Value = value;
                m_bInternalZoom = false;
            }
        }

        /// <summary>
        /// The pad follows bEnableRelative; the bullseye and the zoom slider follow
        /// bEnableAbsolute.
        /// </summary>
        public void EnablePtzControls(bool bEnableRelative, bool bEnableAbsolute)
        {
            StopPad();

            m_bRelativeEnabled      = bEnableRelative;
            m_bAbsoluteEnabled      = bEnableAbsolute;
            m_oZoomSlider.Enabled   = bEnableAbsolute;

            ShowPadImage();
        }

        /// <summary>
        /// The camera's current position, from which a bullseye click aims.
        /// </summary>
        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            m_nPan  = nPan;
            m_nTilt = nTilt;
        }

        public void SetAbsolutePanTiltZoom(int nPan, int nTilt, int nZoom)
        {
            SetAbsolutePanTilt(nPan, nTilt);
            ZoomLevel = nZoom;
        }

        bool PadEnabled()
        {
            return m_bBullseyeMode ? m_bAbsoluteEnabled : m_bRelativeEnabled;
        }

        void ShowPadImage()
        {
            Image oImage;

            if (m_bBullseyeMode)
            {
                oImage = PadEnabled() ? Properties.Resources.Bullseye : Properties.Resources.BullseyeDisabled;
            }
            else
            {
                switch (m_nPadCode)
                {
                    case 1:             oImage = Properties.Resources.ptzup;        break;
                    case 2:             oImage = Properties.Resources.ptzupright;   break;
                    case 3:             oImage = Properties.Resources.ptzright;     break;
                    case 4:             oImage = Properties.Resources.ptzdownright; break;
                    case 5:             oImage = Properties.Resources.ptzdown;      break;
                    case 6:             oImage = Properties.Resources.ptzdownleft;  break;
                    case 7:             oImage = Properties.Resources.ptzleft;      break;
                    case 8:             oImage = Properties.Resources.ptzupleft;    break;
                    case PTZ_ZOOM_IN:   oImage = Properties.Resources.ptzzoomin;    break;
                    case PTZ_ZOOM_OUT:  oImage = Properties.Resources.ptzzoomout;   break;
                    default:            oImage = Properties.Resources.ptznone;      break;
                }
            }

            m_oPad.Image = oImage;
        }

        /// <summary>
        /// Ends a pad press in progress with PtzStop, so the camera never keeps moving.
        /// </summary>
        void StopPad()
        {
            if (m_nPadCode == PTZ_NONE)
                return;

            m_nPadCode = PTZ_NONE;
            ShowPadImage();

            if (PtzStop != null)
                PtzStop(this, EventArgs.Empty);
        }

        /// <summary>
        /// Direction code of a point of the pad: the centre third of the radius zooms, the ring
        /// around it is cut into eight 45-degree sectors from the top clockwise.
        /// </summary>
        int PadCode(Point oPoint)
        {
            double dX       = oPoint.X - (m_oPad.Width / 2.0);
            double dY       = (m_oPad.Height / 2.0) - oPoint.Y;
            double dRadius  = Math.Min(m_oPad.Width, m_oPad.Height) / 2.0;
            double dDist    = Math.Sqrt((dX * dX) + (dY * dY));

            if ((dRadius <= 0) || (dDist > dRadius))
                return PTZ_NONE;

            if (dDist < dRadius / 3)
                return (dY >= 0) ? PTZ_ZOOM_IN : PTZ_ZOOM_OUT;

            double dAngle = Math.Atan2(dX, dY) * 180.0 / Math.PI;
            if (dAngle < 0)
                dAngle += 360.0;

            return 1 + ((int)Math.Round(dAngle / 45.0) % 8);
        }

        void ResizeInternal()
        {
            int nSide = Math.Max(0, Math.Min(this.ClientSize.Width, this.ClientSize.Height - SLIDER_HEIGHT - SLIDER_SPACING));

            m_oPad.SetBounds((this.ClientSize.Width - nSide) / 2, 0, nSide, nSide);
            m_oZoomSlider.SetBounds(0, nSide + SLIDER_SPACING, this.ClientSize.Width, SLIDER_HEIGHT);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeInternal();
        }

        private void m_oPad_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button != MouseButtons.Left) || (PadEnabled() == false))
                return;

            if (m_bBullseyeMode)
            {
                double dRadius = Math.Min(m_oPad.Width, m_oPad.Height) / 2.0;
                if (dRadius <= 0)
                    return;

                double dX = Math.Max(-1.0, Math.Min(1.0, (e.X - (m_oPad.Width / 2.0)) / dRadius));
                double dY = Math.Max(-1.0, Math.Min(1.0, ((m_oPad.Height / 2.0) - e.Y) / dRadius));

                m_nPan  += (int)Math.Round(dX * BULLSEYE_RANGE);
                m_nTilt += (int)Math.Round(dY * BULLSEYE_RANGE);

                if (PtzAbsolutePositionning != null)
                    PtzAbsolutePositionning(this, new SimpleEventArgs(m_nPan, m_nTilt));
                return;
            }

            int nCode = PadCode(e.Location);
            if (nCode == PTZ_NONE)
                return;

            StopPad();
            m_nPadCode = nCode;
            ShowPadImage();

            if (PtzStart != null)
                PtzStart(this, new SimpleEventArgs(nCode, 0));
        }

        private void m_oPad_MouseUp(object sender, MouseEventArgs e)
        {
            StopPad();
        }

        private void m_oZoomSlider_ValueChanged(object sender, SimpleEventArgs e)
        {
            if (m_bInternalZoom)
                return;

            if (ZoomSliderChanged != null)
                ZoomSliderChanged(this, new SimpleEventArgs(e.nParam1, 0));
        }
    }
}
