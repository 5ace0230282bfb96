/*
 * Skinned push button, 90x38 by default. It shows its picture or icon (held in an unparented
 * TransPictureBox, which also picks the disabled version) centred, or its caption when it has no
 * image. A click raises ButtonClick with the pushed state after the click: in PushMode the click
 * pushes the button, and a pushed one ignores the click and stays pushed unless it is Unpushable
 * (a click can un-push it: an on/off button).
 * Setting Pushed from code raises nothing. The frame is drawn from the ButtonUp/Hover/Down/
 * PushedEdge images unless Borderless; DrawEdges is shared with the decoration controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRoDefines;

namespace GalraRo
{
    public class VstButtonV04 : UserControl
    {
        public delegate void ButtonClickHandler(object sender, GarneNix.ButtonEventArgs e);

        private bool            m_bPushMode             = false;
        private bool            m_bPushed               = false;
        private bool            m_bUnpushable           = false;
        private bool            m_bBorderless           = false;
        private bool            m_bFontUseCustom        = false;
        private bool            m_bHover                = false;
        private bool            m_bDown                 = false;
        private int             m_nCustomInt1           = 0;
        private int             m_nCustomInt2           = 0;
        private int             m_nCustomInt3           = 0;
        private Font            m_oTextFont             = new Font("Segoe UI Semibold", 9.75f);
        private TransPictureBox m_oPictureBox           = new TransPictureBox();

        /// <summary>
        /// Frame pieces per look (up, hover, down, pushed), loaded at first paint.
        /// </summary>
        private static Image[][] m_oEdges;

        public event ButtonClickHandler ButtonClick;

        public VstButtonV04()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VstButtonV04
            // 
            this.BackColor = SkinColor.Bkg;
            this.Font = new Font("Segoe UI Semibold", 9.75f);
            this.ForeColor = Color.FromArgb(224, 224, 224);
            this.Margin = new Padding(3, 2, 3, 2);
            this.Name = "VstButtonV04";
            this.Size = new Size(90, 38);
            this.ResumeLayout(false);
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        /// <summary>
        /// A push-mode button toggles Pushed on each click.
        /// </summary>
        [DefaultValue(false)]
        public bool PushMode
        {
            get { return m_bPushMode; }
            set { m_bPushMode = value; }
        }

        /// <summary>
        /// Pushed look; setting it raises no ButtonClick.
        /// </summary>
        [DefaultValue(false)]
        public bool Pushed
        {
            get { return m_bPushed; }
            set { m_bPushed = value; Invalidate(); }
        }

        /// <summary>
        /// In PushMode, a click can un-push the pushed button (an on/off button); otherwise a pushed
        /// button is unpushed only from code.
        /// </summary>
        [DefaultValue(false)]
        public bool Unpushable
        {
            get { return m_bUnpushable; }
            set { m_bUnpushable = value; }
        }

        [DefaultValue(false)]
        public bool Borderless
        {
            get { return m_bBorderless; }
            set { m_bBorderless = value; Invalidate(); }
        }

        public Image Picture
        {
            get { return m_oPictureBox.Picture; }
            set { m_oPictureBox.Picture = value; Invalidate(); }
        }

        public Image PictureDisabled
        {
            get { return m_oPictureBox.PictureDisabled; }
            set { m_oPictureBox.PictureDisabled = value; Invalidate(); }
        }

        public Icon Icon
        {
            get { return m_oPictureBox.Icon; }
            set { m_oPictureBox.Icon = value; Invalidate(); }
        }

        public Icon IconDisabled
        {
            get { return m_oPictureBox.IconDisabled; }
            set { m_oPictureBox.IconDisabled = value; Invalidate(); }
        }

        /// <summary>
        /// Caption font, used when FontUseCustom is set; otherwise the caption takes Font.
        /// </summary>
        public Font TextFont
        {
            get { return m_oTextFont; }
            set { m_oTextFont = value; Invalidate(); }
        }

        [DefaultValue(false)]
        public bool FontUseCustom
        {
            get { return m_bFontUseCustom; }
            set { m_bFontUseCustom = value; Invalidate(); }
        }

        /// <summary>
        /// Free values for the owner, e.g. a button's index.
        /// </summary>
        [DefaultValue(0)]
        public int CustomInt1
        {
            get { return m_nCustomInt1; }
            set { m_nCustomInt1 = value; }
        }

        [DefaultValue(0)]
        public int CustomInt2
        {
            get { return m_nCustomInt2; }
            set { m_nCustomInt2 = value; }
        }

        [DefaultValue(0)]
        public int CustomInt3
        {
            get { return m_nCustomInt3; }
            set { m_nCustomInt3 = value; }
        }

        protected virtual void OnButtonClick(GarneNix.ButtonEventArgs e)
        {
            if (ButtonClick != null) ButtonClick(this, e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (m_bPushMode)
            {
                // A pushed button ignores the click unless a click can un-push it.
                if (m_bPushed && !m_bUnpushable)
                    return;
                Pushed = !m_bPushed;
            }
            base.OnClick(e);
            OnButtonClick(new GarneNix.ButtonEventArgs(0, 0, m_bPushed));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                OnClick(EventArgs.Empty);
            base.OnKeyDown(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            m_bHover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_bHover = false;
            m_bDown = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_bDown = true;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            m_bDown = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            m_oPictureBox.Enabled = this.Enabled;
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_oPictureBox.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Draws a frame of eight pieces clockwise from the top-left corner (corner, top, corner,
        /// right, corner, bottom, corner, left), each scaled by fRatio; edges are stretched between
        /// the corners. Missing pieces are skipped.
        /// </summary>
        internal static void DrawEdges(Graphics g, Rectangle r, Image[] aPieces, float fRatio)
        {
            Size[] aSize = new Size[8];
            for (int i = 0; i < 8; i++)
            {
                if (aPieces[i] != null)
                    aSize[i] = new Size((int)(aPieces[i].Width * fRatio), (int)(aPieces[i].Height * fRatio));
            }
            Rectangle[] aRect = new Rectangle[8];
            aRect[0] = new Rectangle(r.Left, r.Top, aSize[0].Width, aSize[0].Height);
            aRect[2] = new Rectangle(r.Right - aSize[2].Width, r.Top, aSize[2].Width, aSize[2].Height);
            aRect[4] = new Rectangle(r.Right - aSize[4].Width, r.Bottom - aSize[4].Height, aSize[4].Width, aSize[4].Height);
            aRect[6] = new Rectangle(r.Left, r.Bottom - aSize[6].Height, aSize[6].Width, aSize[6].Height);
            aRect[1] = new Rectangle(aRect[0].Right, r.Top, aRect[2].Left - aRect[0].Right, aSize[1].Height);
            aRect[3] = new Rectangle(r.Right - aSize[3].Width, aRect[2].Bottom, aSize[3].Width, aRect[4].Top - aRect[2].Bottom);
            aRect[5] = new Rectangle(aRect[6].Right, r.Bottom - aSize[5].Height, aRect[4].Left - aRect[6].Right, aSize[5].Height);
            aRect[7] = new Rectangle(r.Left, aRect[0].Bottom, aSize[7].Width, aRect[6].Top - aRect[0].Bottom);
            for (int i = 0; i < 8; i++)
            {
                if (aPieces[i] != null && aRect[i].Width > 0 && aRect[i].Height > 0)
                    g.DrawImage(aPieces[i], aRect[i]);
            }
        }

        /// <summary>
        /// Loads ButtonUpEdge1-8V04, ButtonHoverEdge1-8, ButtonDownEdge1-8 and ButtonPushedEdge1-8.
        /// </summary>
        private static Image[][] GetEdges()
        {
            if (m_oEdges == null)
            {
                string[] aFormat = { "ButtonUpEdge{0}V04", "ButtonHoverEdge{0}", "ButtonDownEdge{0}", "ButtonPushedEdge{0}" };
                Image[][] oEdges = new Image[aFormat.Length][];
                for (int nLook = 0; nLook < aFormat.Length; nLook++)
                {
                    oEdges[nLook] = new Image[8];
                    for (int i = 0; i < 8; i++)
                        oEdges[nLook][i] = (Image)Properties.Resources.ResourceManager.GetObject(string.Format(aFormat[nLook], i + 1), Properties.Resources.Culture);
                }
                m_oEdges = oEdges;
            }
            return m_oEdges;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int nLook = 0;
            Color oBack = this.BackColor;
            if (this.Enabled && m_bDown)
            {
                nLook = 2;
                oBack = SkinColor.BtnDown;
            }
            else if (m_bPushed)
            {
                nLook = 3;
                oBack = SkinColor.Highlight();
            }
            else if (this.Enabled && m_bHover)
            {
                nLook = 1;
                oBack = SkinColor.BtnHover;
            }
            g.Clear(oBack);
            if (!m_bBorderless)
                DrawEdges(g, this.ClientRectangle, GetEdges()[nLook], 1.0f);

            if (m_oPictureBox.bImageAvailable())
            {
                Size szImage = m_oPictureBox.GetImageSize();
                m_oPictureBox.PaintOnControl(e, (this.Width - szImage.Width) / 2, (this.Height - szImage.Height) / 2);
            }
            else
            {
                Font oFont = m_bFontUseCustom ? m_oTextFont : this.Font;
                Color oText = this.Enabled ? this.ForeColor : SkinColor.TextDisabled;
                TextRenderer.DrawText(g, this.Text, oFont, this.ClientRectangle, oText, oBack, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
            if (this.Focused && this.ShowFocusCues)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(this.ClientRectangle, -3, -3));
        }
    }

    public class DorrezoButtonV04 : VstButtonV04 { }
}
