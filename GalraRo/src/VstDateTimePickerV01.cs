/*
 * Skinned date or time picker, 24 pixels high, underlined like the text box. In date mode it shows
 * the date of Value (culture short date) and a click opens a DorrezoCalendar below it; the date
 * chosen there replaces the date of Value and keeps its time of day, and a click on a day also
 * closes the calendar. In time mode (TimeMode) it shows HH:mm:ss; a click on a field selects it,
 * Left/Right move the selection, and Up/Down or the TimeUp/TimeDown buttons step the selected
 * field, wrapping within the day so that the date stays. Any change of Value, from the user or
 * from code, raises ValueChanged with the new value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRoDefines;

namespace GalraRo
{
    public class VstDateTimePickerV01 : UserControl
    {
        private const TextFormatFlags TEXT_FLAGS        = TextFormatFlags.NoPadding | TextFormatFlags.SingleLine;
        private const int       TEXT_LEFT               = 2;
        private static readonly int[] FIELD_SECONDS     = { 3600, 60, 1 };

        private DateTime        m_oValue                = DateTime.Now;
        private bool            m_bTimeMode             = false;
        /// <summary>
        /// Selected time field: 0 hours, 1 minutes, 2 seconds.
        /// </summary>
        private int             m_nField                = 0;
        /// <summary>
        /// Field rectangles of the last paint, for hit testing.
        /// </summary>
        private Rectangle[]     m_aFieldRect            = new Rectangle[3];
        private DorrezoCalendar m_oCalendar;
        private PoperContainer  m_oPopup;

        /// <summary>
        /// TimeUp, TimeDown, ComboBoxDropArrow and ComboBoxDropArrowDisabled, loaded once.
        /// </summary>
        private static Icon[]   m_aIcons;

        public event GarneNix.DateTimeEventHandler ValueChanged;

        public VstDateTimePickerV01()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_oCalendar = new DorrezoCalendar();
            this.SuspendLayout();
            // 
            // m_oCalendar
            // 
            this.m_oCalendar.BackCalDates = SkinColor.GroupBox;
            this.m_oCalendar.BackColor = SkinColor.Bkg;
            this.m_oCalendar.BackSelDates = SkinColor.Highlight();
            this.m_oCalendar.ForeColor = SkinColor.Text;
            this.m_oCalendar.Size = new Size(220, 175);
            this.m_oCalendar.SELCHANGE += new DorrezoCalendar.SELECTION_CHANGE(this.m_oCalendar_SELCHANGE);
            // 
            // VstDateTimePickerV01
            // 
            this.BackColor = SkinColor.Bkg;
            this.Font = new Font("Segoe UI", 9.75f);
            this.ForeColor = SkinColor.Text;
            this.MaximumSize = new Size(9999, 24);
            this.MinimumSize = new Size(40, 24);
            this.Name = "VstDateTimePickerV01";
            this.Size = new Size(100, 24);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The whole value is kept; date mode shows its date and time mode its time of day.
        /// </summary>
        public DateTime Value
        {
            get { return m_oValue; }
            set
            {
                if (m_oValue == value)
                    return;
                m_oValue = value;
                Invalidate();
                OnValueChanged(new GarneNix.DateTimeEventArgs(0, 0, m_oValue));
            }
        }

        [DefaultValue(false)]
        public bool TimeMode
        {
            get { return m_bTimeMode; }
            set { m_bTimeMode = value; Invalidate(); }
        }

        /// <summary>
        /// Month name in the calendar, nMonth 0 for January.
        /// </summary>
        public void SetMonthName(int nMonth, string sName)
        {
            m_oCalendar.SetMonthName(nMonth, sName);
        }

        /// <summary>
        /// Short day name in the calendar, nDay 0 for Sunday.
        /// </summary>
        public void SetShortDayName(int nDay, string sName)
        {
            m_oCalendar.SetShortDayName(nDay, sName);
        }

        protected virtual void OnValueChanged(GarneNix.DateTimeEventArgs e)
        {
            if (ValueChanged != null) ValueChanged(this, e);
        }

        /// <summary>
        /// Moves the selected time field by nStep, wrapping within the day.
        /// </summary>
        private void StepField(int nStep)
        {
            long nTicks = m_oValue.TimeOfDay.Ticks + nStep * FIELD_SECONDS[m_nField] * TimeSpan.TicksPerSecond;
            nTicks = ((nTicks % TimeSpan.TicksPerDay) + TimeSpan.TicksPerDay) % TimeSpan.TicksPerDay;
            this.Value = m_oValue.Date.AddTicks(nTicks);
        }

        private void ShowCalendar()
        {
            if (m_oPopup == null)
                m_oPopup = new PoperContainer(m_oCalendar);
            // The click that closed the pop-up must not open it again.
            else if (Environment.TickCount - m_oPopup.GetLastCloseTime() < 200)
                return;
            m_oCalendar.SelectDate(m_oValue);
            m_oPopup.Show(this);
        }

        /// <summary>
        /// Takes the chosen date and keeps the time of day; a click on a day also closes the
        /// calendar, while month and year stepping leave it open.
        /// </summary>
        private void m_oCalendar_SELCHANGE(DateTime Start, DateTime End)
        {
            this.Value = Start.Date + m_oValue.TimeOfDay;
            if (m_oPopup != null && (Control.MouseButtons & MouseButtons.Left) != 0 && m_oCalendar.ClientRectangle.Contains(m_oCalendar.PointToClient(Control.MousePosition)))
                m_oPopup.Close();
        }

        private Icon GetButtonIcon(bool bUp)
        {
            if (m_aIcons == null)
                m_aIcons = new Icon[] { Properties.Resources.TimeUp, Properties.Resources.TimeDown, Properties.Resources.ComboBoxDropArrow, Properties.Resources.ComboBoxDropArrowDisabled };
            if (m_bTimeMode)
                return m_aIcons[bUp ? 0 : 1];
            return m_aIcons[this.Enabled ? 2 : 3];
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            Focus();
            if (!m_bTimeMode)
            {
                ShowCalendar();
                return;
            }
            int nButtonWidth = GetButtonIcon(true).Width;
            if (e.X >= this.Width - nButtonWidth)
            {
                StepField(e.Y < this.Height / 2 ? 1 : -1);
                return;
            }
            for (int i = 0; i < 3; i++)
            {
                if (e.X >= m_aFieldRect[i].Left && (i == 2 || e.X < m_aFieldRect[i + 1].Left))
                {
                    m_nField = i;
                    Invalidate();
                }
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            if (m_bTimeMode && (keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right))
                return true;
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (m_bTimeMode)
            {
                if (e.KeyCode == Keys.Up) StepField(1);
                else if (e.KeyCode == Keys.Down) StepField(-1);
                else if (e.KeyCode == Keys.Left && m_nField > 0) m_nField--;
                else if (e.KeyCode == Keys.Right && m_nField < 2) m_nField++;
                Invalidate();
            }
            base.OnKeyDown(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            Invalidate();
            base.OnLostFocus(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_oPopup != null)
                    m_oPopup.Dispose();
                m_oCalendar.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(this.BackColor);
            Color oText = this.Enabled ? this.ForeColor : SkinColor.TextDisabled;

            // button(s) at the right edge
            int nButtonWidth;
            if (m_bTimeMode)
            {
                Icon oUp = GetButtonIcon(true);
                Icon oDown = GetButtonIcon(false);
                nButtonWidth = oUp.Width;
                g.DrawIcon(oUp, new Rectangle(this.Width - nButtonWidth, 0, nButtonWidth, this.Height / 2));
                g.DrawIcon(oDown, new Rectangle(this.Width - nButtonWidth, this.Height / 2, nButtonWidth, this.Height - this.Height / 2));
            }
            else
            {
                Icon oDrop = GetButtonIcon(false);
                nButtonWidth = oDrop.Width;
                g.DrawIcon(oDrop, new Rectangle(this.Width - oDrop.Width, (this.Height - oDrop.Height) / 2, oDrop.Width, oDrop.Height));
            }

            if (m_bTimeMode)
            {
                // HH, :, mm, :, ss drawn one after the other; the selected field is highlighted
                string[] aPart = { m_oValue.ToString("HH"), ":", m_oValue.ToString("mm"), ":", m_oValue.ToString("ss") };
                int nX = TEXT_LEFT;
                int nHeight = TextRenderer.MeasureText(g, "0", this.Font, Size.Empty, TEXT_FLAGS).Height;
                int nTop = (this.Height - nHeight) / 2;
                for (int i = 0; i < aPart.Length; i++)
                {
                    Size szPart = TextRenderer.MeasureText(g, aPart[i], this.Font, Size.Empty, TEXT_FLAGS);
                    Rectangle rectPart = new Rectangle(nX, nTop, szPart.Width, nHeight);
                    Color oBack = this.BackColor;
                    if (i % 2 == 0)
                    {
                        m_aFieldRect[i / 2] = rectPart;
                        if (i / 2 == m_nField && this.Focused)
                        {
                            oBack = SkinColor.Highlight();
                            using (Brush oBrush = new SolidBrush(oBack))
                                g.FillRectangle(oBrush, rectPart);
                        }
                    }
                    TextRenderer.DrawText(g, aPart[i], this.Font, rectPart, oText, oBack, TEXT_FLAGS);
                    nX += szPart.Width;
                }
            }
            else
            {
                Rectangle rectText = new Rectangle(TEXT_LEFT, 0, Math.Max(0, this.Width - nButtonWidth - TEXT_LEFT), this.Height);
                TextRenderer.DrawText(g, m_oValue.ToString("d"), this.Font, rectText, oText, this.BackColor, TEXT_FLAGS | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }

            // underline
            Color oLine = !this.Enabled ? SkinColor.UnderlineDisabled : (this.Focused ? SkinColor.Highlight() : SkinColor.Underline);
            using (Pen oPen = new Pen(oLine))
                g.DrawLine(oPen, 0, this.Height - 1, this.Width - 1, this.Height - 1);
        }
    }
}
