/*
 * Draws an image, an icon or both at a chosen offset without filling in the control's background,
 * so whatever lies behind the control shows through. Each of the four images is only stored in a
 * field. Painting reads those fields together with Enabled to pick the normal or the disabled
 * version. bImageAvailable and GetImageSize report only on the normal picture and icon.
 * Transparency relies on three parts working together: the extended style added in CreateParams,
 * an empty OnPaintBackground, and an OnPaint that never calls the base method.
 */
namespace GalraRo
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// PictureBox with transparent background.
    /// </summary>
    internal class TransPictureBox : System.Windows.Forms.Control
    {
        /// <summary>
        /// Holds transparent picture shown within the control, if set.
        /// </summary>
        private System.Drawing.Image m_oPicture;

        /// <summary>
        /// Holds transparent picture shown within the control in case the control is disabled, if set.
        /// </summary>
        private System.Drawing.Image m_oPictureDisabled;

        /// <summary>
        /// Icon shown within the control.
        /// </summary>
        private Icon m_oIcon;

        /// <summary>
        /// Icon shown within the control in case the control is disabled, if set.
        /// </summary>
        private System.Drawing.Icon m_oIconDisabled;


        /// <summary>
        /// Picture to be shown in control.
        /// </summary>
        public Image Picture
        {
            get { return m_oPicture; }
            // Assignment only stores the reference. Nothing here calls Invalidate, so a new
            // picture shows up at the next paint.
            set { m_oPicture = value; }
        }

        /// <summary>
        /// Picture to be shown in control in case control is disabled.
        /// </summary>
        public Image PictureDisabled
        {
            get { return m_oPictureDisabled; }
            set { m_oPictureDisabled = value; }
        }

        /// <summary>
        /// Icon to be shown in control.
        /// </summary>
        public Icon Icon
        {
            get { return m_oIcon; }
            set { m_oIcon = value; }
        }

        /// <summary>
        /// Icon to be shown in control in case control is disabled.
        /// </summary>
        public Icon IconDisabled
        {
            get { return m_oIconDisabled; }
            set { m_oIconDisabled = value; }
        }


        /// <summary>
        /// Indicates whether there is a picture to be shown in control.
        /// </summary>
        public bool bImageAvailable()
        {
            // Only the normal picture and icon count. A control with only PictureDisabled or
            // IconDisabled set returns false, and PaintOnControl also draws nothing for it.
            return ((this.m_oPicture != null) || (this.m_oIcon != null));
        }

        /// <summary>
        /// Retrieve the size of the image to be shown in control.
        /// </summary>
        public Size GetImageSize()
        {
            Size size = new Size(0, 0);
            // The picture takes precedence over the icon. For example, a 32x16 picture with a
            // 48x48 icon gives 32x16, and with neither set the result stays 0x0. Disabled versions
            // are never measured, even though one of a different size may be what gets painted.
            if (this.m_oPicture != null)
            {
                size = this.m_oPicture.Size;
            }
            else if (this.m_oIcon != null)
            {
                size = this.m_oIcon.Size;
            }

            return size;
        }

        /// <summary>
        /// TransPictureBox constructor.
        /// </summary>
        public TransPictureBox()
            : base()
        {
        }

        /// <summary>
        /// Do NOT remove this empty method! This is what makes the transparancy work. Otherwise backround would get painted.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // do not paint backgound!
        }

        /// <summary>
        /// Paints picture or icon within control in case available.
        /// </summary>
        // Caution! Redefined OnPaint method does not require base.OnPaint(pe); to be called. 
        // Furthermore, base.OnPaint(pe); would repaint the background and destroys the transparency.
        protected override void OnPaint(PaintEventArgs pe)
        {
            // Draws at the client-area origin, so the image's top-left corner sits at the
            // control's top-left corner.
            this.PaintOnControl(pe, 0, 0);
        }

        /// <summary>
        /// Paints picture or icon within control in case available.
        /// </summary>
        public void PaintOnControl(PaintEventArgs pe, int x, int y)
        {
            // Caution! Following OnPaint should not call base.OnPaint(pe) 
            // since this would paint the background destroying the transparency!

            if (this.m_oPicture != null)
            {
                // The disabled picture replaces the normal one only when the control is disabled
                // and a disabled picture exists. Otherwise the normal picture is drawn in both
                // states. Each is drawn at its own pixel size with no scaling to the control's
                // bounds.
                if ((this.Enabled == true) || (this.m_oPictureDisabled == null))
                {
                    // paint picture
                    pe.Graphics.DrawImage(this.m_oPicture, x, y, this.m_oPicture.Width, this.m_oPicture.Height);
                }
                else
                {
                    // paint disabled picture
                    pe.Graphics.DrawImage(this.m_oPictureDisabled, x, y, this.m_oPictureDisabled.Width, this.m_oPictureDisabled.Height);
                }
            }

            // This check is independent of the picture branch, so when both are set the icon is
            // drawn after the picture at the same x, y and covers it.
            if (this.m_oIcon != null)
            {
                if ((this.Enabled == true)  || (this.m_oIconDisabled == null))
                {
                    // paint display graphic
                    pe.Graphics.DrawIcon(this.m_oIcon, x, y);
                }
                else
                {
                    // paint display graphic
                    pe.Graphics.DrawIcon(this.m_oIconDisabled, x, y);
                }
            }
        }

        /// <summary>
        /// Adds option to create transparent control to default CreateParams.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Add transparency style
                CreateParams cp = base.CreateParams;
                // OR-ing adds this bit and keeps every extended style already set by the base
                // class.
                cp.ExStyle |= 0x20;	// transparency, needed For OnPaint even in C#!
                return cp;
            }
        }
    }
}
