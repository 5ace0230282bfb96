/*
 * Skinned radio button: the check box in radio button mode, drawn as a round mark followed by the
 * caption. A click or the space key checks it; it never unchecks itself. CheckedChanged is raised
 * only when the button becomes checked (by the user or from code), so owners that uncheck the
 * other buttons of a group in their handler do not set off each other's handlers.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using GalraRoDefines;

namespace GalraRo
{
    public class VstRadioButtonV01 : VstCheckBoxV01
    {
        private const int       MARK_SIZE               = 13;
        private const int       MARK_TEXT_SPACING       = 4;

        public VstRadioButtonV01()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VstRadioButtonV01
            // 
            this.MinimumSize = new Size(14, 22);
            this.Name = "VstRadioButtonV01";
            this.RadioButtonMode = true;
            this.ResumeLayout(false);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (this.Checked)
                base.OnCheckedChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color oBack = this.Highlighted ? SkinColor.Highlight() : this.BackColor;
            g.Clear(oBack);

            Color oText = this.Enabled ? this.ForeColor : SkinColor.TextDisabled;
            Rectangle rectMark = new Rectangle(1, (this.Height - MARK_SIZE) / 2, MARK_SIZE - 1, MARK_SIZE - 1);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen oPen = new Pen(this.Enabled ? SkinColor.Underline : SkinColor.UnderlineDisabled))
                g.DrawEllipse(oPen, rectMark);
            if (this.Checked)
            {
                using (Brush oBrush = new SolidBrush(oText))
                    g.FillEllipse(oBrush, Rectangle.Inflate(rectMark, -3, -3));
            }
            g.SmoothingMode = SmoothingMode.Default;

            int nLeft = MARK_SIZE + MARK_TEXT_SPACING;
            Rectangle rectText = new Rectangle(nLeft, 0, Math.Max(0, this.Width - nLeft), this.Height);
            TextRenderer.DrawText(g, this.Text, this.CheckBoxFont, rectText, oText, oBack, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            if (this.Focused && this.ShowFocusCues)
                ControlPaint.DrawFocusRectangle(g, rectText);
        }
    }
}
