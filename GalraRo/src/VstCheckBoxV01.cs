/*
 * Skinned check box, 22 pixels high: the CheckBox1 (checked), CheckBox2 (unchecked) or CheckBox3
 * (indeterminate) icon followed by the caption. A click or the space key toggles it; in radio
 * button mode a click only checks it. Alignment takes a CheckAlignment code (0 left, 1 center,
 * 2 right) and places the icon and caption together in the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRoDefines;

namespace GalraRo
{
    public class VstCheckBoxV01 : UserControl
    {
        public delegate void CheckedChangedHandler(object sender, EventArgs e);

        /// <summary>
        /// Alignment codes, the same as VstGridCellV01.SetAlignment uses.
        /// </summary>
        public static class CheckAlignment
        {
            public const int Left = 0;
            public const int Center = 1;
            public const int Right = 2;
        }

        private const int       ICON_TEXT_SPACING       = 4;

        private CheckState      m_nCheckState           = CheckState.Unchecked;
        private bool            m_bHighlighted          = false;
        private bool            m_bRadioButtonMode      = false;
        private int             m_nAlignment            = CheckAlignment.Left;
        private Font            m_oCheckBoxFont         = new Font("Segoe UI", 9.75f);

        public event CheckedChangedHandler CheckedChanged;

        /// <summary>
        /// Raised on a click anywhere in the control, after the state changed.
        /// </summary>
        public event EventHandler SubControlClick;

        public VstCheckBoxV01()
        {
            // UserPaint with AllPaintingInWmPaint leaves all drawing to OnPaint, which clears the
            // background itself. ResizeRedraw is needed because the icon position depends on
            // Width. Selectable lets the box take focus, so Space reaches OnKeyDown.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VstCheckBoxV01
            // 
            this.BackColor = SkinColor.Bkg;
            this.ForeColor = SkinColor.Text;
            this.MaximumSize = new Size(9999, 22);
            this.MinimumSize = new Size(11, 22);
            this.Name = "VstCheckBoxV01";
            this.Size = new Size(100, 22);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// UserControl hides Text from the designer and property grid; these attributes expose it
        /// again so the caption can be set there.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            // Painting is custom, so a new caption appears only after this Invalidate.
            set { base.Text = value; Invalidate(); }
        }

        [DefaultValue(false)]
        public bool Checked
        {
            get { return m_nCheckState != CheckState.Unchecked; }
            // From Indeterminate, setting Checked = true still stores Checked, because that state
            // differs and so raises CheckedChanged.
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        [DefaultValue(CheckState.Unchecked)]
        public CheckState CheckState
        {
            get { return m_nCheckState; }
            set
            {
                // Assigning the current state again neither repaints nor raises CheckedChanged.
                if (m_nCheckState == value)
                    return;
                m_nCheckState = value;
                Invalidate();
                // Runs after the field is stored, so handlers that read CheckState or Checked see
                // the new value.
                OnCheckedChanged(EventArgs.Empty);
            }
        }

        [DefaultValue(false)]
        public bool Highlighted
        {
            get { return m_bHighlighted; }
            set { m_bHighlighted = value; Invalidate(); }
        }

        [DefaultValue(false)]
        public bool RadioButtonMode
        {
            get { return m_bRadioButtonMode; }
            // No repaint here: the mode changes only how Toggle reacts, not how the box looks.
            set { m_bRadioButtonMode = value; }
        }

        /// <summary>
        /// One of the CheckAlignment codes; out-of-range codes are clamped.
        /// </summary>
        [DefaultValue(0)]
        public int Alignment
        {
            get { return m_nAlignment; }
            // For example, 7 becomes 2 (right) and -3 becomes 0 (left).
            set { m_nAlignment = Math.Max(CheckAlignment.Left, Math.Min(CheckAlignment.Right, value)); Invalidate(); }
        }

        public Font CheckBoxFont
        {
            get { return m_oCheckBoxFont; }
            set { m_oCheckBoxFont = value; Invalidate(); }
        }

        protected virtual void OnCheckedChanged(EventArgs e)
        {
            if (CheckedChanged != null) CheckedChanged(this, e);
        }

        /// <summary>
        /// Toggles the state; in radio button mode a checked box stays checked.
        /// </summary>
        private void Toggle()
        {
            // Checked reads Indeterminate as true, so a normal toggle from Indeterminate goes to
            // Unchecked.
            if (m_bRadioButtonMode)
                Checked = true;
            else
                Checked = !Checked;
        }

        protected override void OnClick(EventArgs e)
        {
            // Focusing first lets the focus rectangle be drawn in the repaint that Toggle
            // requests.
            Focus();
            Toggle();
            // Click and then SubControlClick are raised only after Toggle, so their handlers see
            // the new state.
            base.OnClick(e);
            if (SubControlClick != null) SubControlClick(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                Toggle();
            base.OnKeyDown(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // The icon set and text colour both depend on Enabled, so the control must redraw.
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The same colour is passed to DrawText below, so the caption background matches the
            // fill.
            Color oBack = m_bHighlighted ? SkinColor.Highlight() : this.BackColor;
            g.Clear(oBack);

            Icon oIcon;
            if (this.Enabled)
            {
                if (m_nCheckState == CheckState.Indeterminate) oIcon = Properties.Resources.CheckBox3;
                else if (m_nCheckState == CheckState.Checked) oIcon = Properties.Resources.CheckBox1;
                else oIcon = Properties.Resources.CheckBox2;
            }
            else
            {
                // Only two disabled icons exist, so a disabled Indeterminate box shows the
                // disabled checked icon.
                if (m_nCheckState == CheckState.Unchecked) oIcon = Properties.Resources.CheckBox2Disabled;
                else oIcon = Properties.Resources.CheckBox1Disabled;
            }

            Size szText = TextRenderer.MeasureText(g, this.Text, m_oCheckBoxFont);
            int nContentWidth = oIcon.Width + ICON_TEXT_SPACING + szText.Width;
            int nLeft = 0;
            // With a 16-pixel icon and 40-pixel caption the content is 60 wide; in a 100-wide box,
            // center gives 20 and right gives 40.
            if (m_nAlignment == CheckAlignment.Center) nLeft = (this.Width - nContentWidth) / 2;
            else if (m_nAlignment == CheckAlignment.Right) nLeft = this.Width - nContentWidth;
            // When the content is wider than the box, for example 120 in 100, center gives -10.
            // The clamp to 0 keeps the icon visible, and the caption is cut with an ellipsis.
            if (nLeft < 0) nLeft = 0;

            // The icon is centred vertically; a 16-high icon in the 22-high box starts at 3.
            g.DrawIcon(oIcon, new Rectangle(nLeft, (this.Height - oIcon.Height) / 2, oIcon.Width, oIcon.Height));
            Color oText = this.Enabled ? this.ForeColor : SkinColor.TextDisabled;
            // The caption area runs to the right edge. Math.Max stops a negative width in a narrow
            // box, for example 11 - 0 - 16 - 4 = -9 becomes 0.
            Rectangle rectText = new Rectangle(nLeft + oIcon.Width + ICON_TEXT_SPACING, 0, Math.Max(0, this.Width - nLeft - oIcon.Width - ICON_TEXT_SPACING), this.Height);
            TextRenderer.DrawText(g, this.Text, m_oCheckBoxFont, rectText, oText, oBack, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            // ShowFocusCues is false while Windows hides keyboard cues, so the rectangle appears
            // only when they are shown.
            if (this.Focused && this.ShowFocusCues)
                ControlPaint.DrawFocusRectangle(g, rectText);
        }
    }
}
