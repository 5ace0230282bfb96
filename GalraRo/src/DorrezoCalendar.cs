/*
 * Draws one or more consecutive months on a custom-painted control, starting at the month in
 * mStart and adding month blocks downward while they fit the control height. Mouse positions are
 * mapped to dates with the same grid arithmetic used for drawing: DATERECT goes from date to cell
 * and XYtoDATE goes from cell to date. Every selection change goes through CREATESELECTION, which
 * widens the chosen date to a day, week, month or free range, can raise SELCHANGE, and moves the
 * shown month when the range lies outside the painted months. A click in the header opens either a
 * month pop-up menu or small year up/down buttons. These modes are tracked in m_bChangingMonth and
 * m_bChangingYear and end on the next mouse-down or when focus leaves. OnPaint rebuilds LISTR, and
 * hit testing reads it, so clicks always match the most recent paint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Globalization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Text;

namespace GalraRo
{
	/// <summary>
	/// Summary description for DorrezoCalendar.
	/// </summary>
	public class DorrezoCalendar : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Inclusive bounds of the highlighted range. Painting compares them with midnight dates,
		/// so they must hold date-only values; the constructor replaces these DateTime.Now start
		/// values with DateTime.Now.Date.
		/// </summary>
		DateTime SelectionStart = DateTime.Now;
		DateTime SelectionEnd = DateTime.Now;
		/// <summary>
		/// Day under the mouse pointer. OnMouseMove and OnMouseLeave reset it to 1 Jan 1950 when
		/// the pointer is over no day, and OnPaint fills the cell of whichever drawn day equals it.
		/// </summary>
		DateTime m_HoverDate = new DateTime(1950,1,1);
		/// <summary>
		/// Month and year text rectangles of the top header. InHeaderRect fills them during
		/// OnMouseMove, and OnPaint uses them for the hover fill.
		/// </summary>
		Rectangle m_oMonthRect = new Rectangle(0,0,1,1);
		Rectangle m_oYearRect = new Rectangle(0,0,1,1);
        bool m_bHoverMonthYear = false;
        bool m_bHoverMonth = false;
        bool m_bHoverYear = false;

        /// <summary>
        /// Highlight bitmap with one bit per day counted from 1 Jan 2000, eight days per byte, so
        /// 5000 bytes cover 40000 days. SetHighlightDates writes it and IsDateHighlighted reads it.
        /// </summary>
        bool m_bUseDateHighlight = false;
        byte[] m_oHighlightDates = new byte[5000];
        private System.Windows.Forms.Button bt_prev;
        private System.Windows.Forms.Button bt_home;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.Button bt_up;
        private System.Windows.Forms.Button bt_down;
        private System.Windows.Forms.Button bt_next;
        /// <summary>
        /// True while the month pop-up or the year stepping mode is open. Prev/next stay disabled
        /// until OnMouseDown, ItemClicked or Leave clears the flag.
        /// </summary>
        private bool m_bChangingMonth = false;
        private bool m_bChangingYear = false;
        /// <summary>
        /// Takes focus whenever the control or its arrow buttons are entered or clicked, so the
        /// buttons never keep focus. The constructor places it at Top 500.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// Outline drawn around the year text while year stepping is active. OnPaint redraws it so
        /// that it survives repaints.
        /// </summary>
        private Rectangle m_oChangingYearRect;

        /// <summary>
        /// Receives the inclusive range after CREATESELECTION has widened it. The event is raised
        /// only when CREATESELECTION is called with bRaiseEvent true.
        /// </summary>
        public delegate void SELECTION_CHANGE(DateTime Start, DateTime End);
		/// <summary>
		/// Day names are indexed in DayOfWeek order, with 0 for Sunday, and month names with 0 for
		/// January. Both come from the current culture and can be replaced through SetShortDayName
		/// and SetMonthName.
		/// </summary>
		string[] m_oShortDays = new string[7];
		string[] m_oMonthName = new string[12];

        public event SELECTION_CHANGE SELCHANGE;
		
		/// <summary>
		/// The name tables are filled before the menu is built because each menu item takes its
		/// text from GetOemMonthName. The initial selection is applied with bRaiseEvent false, so
		/// no handler runs during construction.
		/// </summary>
		public DorrezoCalendar()
		{
            for (int i = 0; i < 5000; i++) m_oHighlightDates[i] = 0;

            CultureInfo oc = CultureInfo.CurrentCulture;
            for (int i = 0; i < 7; i++) m_oShortDays[i] = oc.DateTimeFormat.GetAbbreviatedDayName((System.DayOfWeek)i);
            for (int i = 0; i < 12; i++) m_oMonthName[i] = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i + 1);
			
			            
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); 

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Clear removes the placeholder item, whose Tag is the string "1". ItemClicked casts
            // Tag to int, so only the items added here may remain, each tagged with a boxed int
            // month from 1 to 12. Their order must match the month index that SetMonthName uses.
            contextMenuStrip1.Items.Clear();
            for (int i = 1; i <= 12; i++)
            {
                string sMonth = GetOemMonthName(i - 1);
                contextMenuStrip1.Items.Add(sMonth);
                contextMenuStrip1.Items[i - 1].Tag = (int)i;
                contextMenuStrip1.Items[i - 1].BackColor = Color.FromArgb(66, 66, 66);
                contextMenuStrip1.Items[i - 1].ForeColor = Color.FromArgb(255, 255, 255);
                contextMenuStrip1.Items[i - 1].Font = this.Font;
            }

            bt_home.Visible = false;
            
            bt_prev.Top = 1;
            bt_next.Top = 1;

            // The year stepping buttons are 15 px wide, with up 7 px high and down 6 px high
            // stacked directly below it. XYinMonthYear later moves the pair next to the year text.
            bt_up.BringToFront();
            bt_up.Top = 0;
            bt_up.Left = 0;
            bt_up.Width = 15;
            bt_up.Height = 7;

            bt_down.BringToFront();
            bt_down.Top = bt_up.Height;
            bt_down.Left = 0;
            bt_down.Width = 15;
            bt_down.Height = bt_up.Height - 1;

            // Both stay hidden until a click on the header year starts year stepping.
            bt_up.Visible = false;
            bt_down.Visible = false;

            m_bChangingMonth = false;
            m_bChangingYear = false;

            textBox1.Top = 500;

            this.contextMenuStrip1.Renderer = new MyRenderer();

            Start = DateTime.Now.Date;
            SelectionStart = Start;
			SelectionEnd = Start;
			CREATESELECTION(Start, false);
        }

        #region Component Designer generated code
        /// <summary>
        /// Creates the child buttons, the pop-up menu and the text box and wires their Click, Paint
        /// and Enter handlers to the methods below. The constructor then repositions and resizes
        /// several of them, overriding the sizes set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_prev = new System.Windows.Forms.Button();
            this.bt_home = new System.Windows.Forms.Button();
            this.bt_next = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.bt_up = new System.Windows.Forms.Button();
            this.bt_down = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_prev
            // 
            this.bt_prev.FlatAppearance.BorderSize = 0;
            this.bt_prev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_prev.Location = new System.Drawing.Point(3, 97);
            this.bt_prev.Name = "bt_prev";
            this.bt_prev.Size = new System.Drawing.Size(75, 15);
            this.bt_prev.TabIndex = 0;
            this.bt_prev.TabStop = false;
            this.bt_prev.Click += new System.EventHandler(this.bt_prev_Click);
            this.bt_prev.Paint += new System.Windows.Forms.PaintEventHandler(this.bt_prev_Paint);
            this.bt_prev.Enter += new System.EventHandler(this.bt_prev_Enter);
            // 
            // bt_home
            // 
            this.bt_home.FlatAppearance.BorderSize = 0;
            this.bt_home.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_home.Location = new System.Drawing.Point(56, 76);
            this.bt_home.Name = "bt_home";
            this.bt_home.Size = new System.Drawing.Size(75, 15);
            this.bt_home.TabIndex = 1;
            this.bt_home.TabStop = false;
            this.bt_home.Click += new System.EventHandler(this.bt_home_Click);
            this.bt_home.Paint += new System.Windows.Forms.PaintEventHandler(this.bt_home_Paint);
            // 
            // bt_next
            // 
            this.bt_next.FlatAppearance.BorderSize = 0;
            this.bt_next.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_next.Location = new System.Drawing.Point(0, 0);
            this.bt_next.Name = "bt_next";
            this.bt_next.Size = new System.Drawing.Size(75, 15);
            this.bt_next.TabIndex = 2;
            this.bt_next.TabStop = false;
            this.bt_next.Click += new System.EventHandler(this.bt_next_Click);
            this.bt_next.Paint += new System.Windows.Forms.PaintEventHandler(this.bt_next_Paint);
            this.bt_next.Enter += new System.EventHandler(this.bt_next_Enter);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(141, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            this.contextMenuStrip1.Paint += new System.Windows.Forms.PaintEventHandler(this.contextMenuStrip1_Paint);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(140, 22);
            this.toolStripMenuItem1.Tag = "1";
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            this.toolStripMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // bt_up
            // 
            this.bt_up.FlatAppearance.BorderSize = 0;
            this.bt_up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_up.Location = new System.Drawing.Point(0, 0);
            this.bt_up.Name = "bt_up";
            this.bt_up.Size = new System.Drawing.Size(75, 15);
            this.bt_up.TabIndex = 0;
            this.bt_up.TabStop = false;
            this.bt_up.Text = "UP";
            this.bt_up.Click += new System.EventHandler(this.bt_up_Click);
            this.bt_up.Paint += new System.Windows.Forms.PaintEventHandler(this.bt_up_Paint);
            // 
            // bt_down
            // 
            this.bt_down.FlatAppearance.BorderSize = 0;
            this.bt_down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_down.Location = new System.Drawing.Point(0, 0);
            this.bt_down.Name = "bt_down";
            this.bt_down.Size = new System.Drawing.Size(75, 15);
            this.bt_down.TabIndex = 0;
            this.bt_down.TabStop = false;
            this.bt_down.Click += new System.EventHandler(this.bt_down_Click);
            this.bt_down.Paint += new System.Windows.Forms.PaintEventHandler(this.bt_down_Paint);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 23);
            this.textBox1.TabIndex = 0;
            // 
            // DorrezoCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.bt_prev);
            this.Controls.Add(this.bt_next);
            this.Controls.Add(this.bt_home);
            this.Controls.Add(this.bt_up);
            this.Controls.Add(this.bt_down);
            this.Controls.Add(this.textBox1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DorrezoCalendar";
            this.Load += new System.EventHandler(this.DorrezoCalendar_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ww_monthcal_Paint);
            this.Leave += new System.EventHandler(this.ww_monthcal_Leave);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.ww_monthcal_Validating);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        // farba sviatkov
        Color mHolid = Color.Red;             
		/// <summary>
		/// Colour of holiday day numbers. As with the two colours below, the setter repaints at
		/// once.
		/// </summary>
		public Color Holid
		{
			get { return mHolid; }
			set { mHolid = value; Refresh(); }
		}

        Color mBackCalDates = Color.White;
        public Color BackCalDates
		{
            get { return mBackCalDates; }
            set { mBackCalDates = value; Refresh(); }
		}

        Color mBackSelDates = Color.Gray;
        public Color BackSelDates
		{
            get { return mBackSelDates; }
            set { mBackSelDates = value; Refresh(); }
		}

        private DateTime mStart;
		/// <summary>
		/// Anchor of the first painted month; drawing and hit testing use only its year and month.
		/// </summary>
		private DateTime Start
		{
            get { return mStart; }
            set { mStart = value; }
		}

		/// <summary>
		/// Sets both the shown month and the seed date, then lets the current selection mode widen
		/// it. No event is raised.
		/// </summary>
		public void SelectDate(DateTime oDate)
		{
			DateTime dt=oDate.Date;
			Start = dt;
            SelectionStart = Start;
			SelectionEnd = Start;
			CREATESELECTION(Start,false);
		}

		/// <summary>
		/// Returns the display anchor rather than the selection. After a selection change it moves
		/// only when the range falls outside the painted months, and the mouse wheel moves it too.
		/// </summary>
		public DateTime GetDate()
		{
			return Start;
		}

		/// <summary>
		/// Returns a day's cell relative to the top of its month block. Here w is the row height
		/// and h is the column width. For example, with Monday as first day and a month starting on
		/// Wednesday, offs is 2, so day 10 gives 9 + 2 = 11, which is column 4 of row 1. Its y is
		/// then 3 row heights, counting the name and day-name header rows.
		/// </summary>
		private Rectangle DATERECT(DateTime dt)
		{
			DateTime d1;
			d1 = new DateTime(dt.Year,dt.Month,1);

			int x=0;
			int y=0;
			int w=this.Font.Height;
			int h=this.Width/7;
			int offs=0;

			int r = (int)d1.DayOfWeek;
			int f = (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
			// offs is the number of empty cells before day 1 in the first row. For example, Monday
			// first (f = 1) and a Sunday start (r = 0) give 7 - 1 + 0 = 6.
			if (f <= r) offs = r - f; else offs = 7 - f + r;

			x = ((int)((dt - d1).TotalDays + offs) % 7) * h + 1;
			y = ((int)((dt - d1).TotalDays + offs) / 7) * w + 2*w;

			return new Rectangle(x, y, h, w);
		}

		/// <summary>
		/// Tests only the header of the first painted block, at top 2, using mStart's month name
		/// and year. When the point lies outside, it returns false before assigning the month and
		/// year rectangles, so they keep their old values.
		/// </summary>
		bool InHeaderRect(int X,int Y,ref Rectangle headerrect, ref Rectangle monthrect, ref Rectangle yearrect)
		{
			int top=2;
			int h=this.Font.Height;
			headerrect = new Rectangle(0, top, this.Width, h);
			if (!headerrect.Contains(X,Y)) return false;
			int Month=mStart.Month;
			int Year=mStart.Year;
			string smonth = GetOemMonthName(Month-1);
			string syear = Year.ToString();
			Graphics g=this.CreateGraphics();
			Font f=new Font(this.Font,FontStyle.Regular);
			int w=headerrect.Width;
			float wmonth=g.MeasureString(smonth,f).Width;
			float wyear=g.MeasureString(syear,f).Width;
			g.Dispose();
			f.Dispose();
			float wspace=w-wyear-wmonth;
			int sumwdiff=(int)(wmonth+wyear);
			// The month and year text are centred as one run. For example, with Width 210, wmonth
			// 50 and wyear 30: wspace is 130, so r.X is 65 with width 80. The month part is
			// 65..115 (width 50), and the year part starts at 116 with width 31.
			Rectangle r=new Rectangle((int)(wspace/2), top, sumwdiff,h);

			monthrect=r;
			monthrect.Width-=(int)wyear;
			yearrect = r;
			yearrect.Width-=(int)wmonth-1;
			yearrect.X+=monthrect.Width+1;
			return true;
		}

		/// <summary>
		/// Returns 0 when nothing was hit, 1 when the month menu was opened and 2 when year
		/// stepping was started. Both modes disable prev/next until OnMouseDown, ItemClicked or
		/// Leave ends them. Only the month menu depends on CanPopMonth.
		/// </summary>
		int XYinMonthYear(int X, int Y)
		{
            Rectangle headerrect = new Rectangle(0, 0, 10, 10);
            Rectangle monthrect = new Rectangle(0, 0, 10, 10);
            Rectangle yearrect = new Rectangle(0, 0, 10, 10);

			if (!InHeaderRect(X,Y,ref headerrect,ref monthrect,ref yearrect)) return 0;
			if (monthrect.Contains(X,Y))
			{
                if (!mCanPopMonth) return 0;
                m_bChangingMonth = true;
                bt_next.Enabled = false;
                bt_prev.Enabled = false;
                contextMenuStrip1.Show(this, X, Y);

                return 1;
			}
			if (yearrect.Contains(X,Y))
			{
                m_bChangingYear = true;
                bt_next.Enabled = false;
                bt_prev.Enabled = false;

                // The up/down pair is placed just right of the year text, with down directly below
                // up.
                bt_up.Left = yearrect.Left + yearrect.Width;
                bt_up.Top = yearrect.Top;
                bt_down.Left = yearrect.Left + yearrect.Width;
                bt_down.Top = bt_up.Top + bt_up.Height;
                bt_up.Visible = true;
                bt_down.Visible = true;

                // The outline is drawn straight away and kept on later repaints by OnPaint, which
                // checks m_bChangingYear.
                yearrect.Height-=1;
                m_oChangingYearRect = yearrect;

                using (Graphics gr = CreateGraphics())
                using (Pen pw = new Pen(Color.White))
                    gr.DrawRectangle(pw, m_oChangingYearRect);

                return 2;
        	}
			return 0;
		}


		/// <summary>
		/// Inverse of DATERECT for the month block at index list, which is mStart's month plus
		/// list. The column is X / (Width / 7) and the row is counted below the two header lines.
		/// Subtracting offs turns the cell number into a zero-based day, and cells before day 1 or
		/// after month end are clamped and flagged in bPosOutside. For example, with Width 210, h
		/// 16 and offs 2, the point (95, 60) gives column 3 and row 1, so n = 8, which is day 9.
		/// </summary>
		private DateTime XYtoDATE(int X, int Y, int list, ref bool bPosOutside)
		{
            bPosOutside = false;
            DateTime dt = new DateTime(mStart.Year, mStart.Month, 1).AddMonths(list);
            int offs = 0; int r = (int)dt.DayOfWeek;
            int f = (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            if (f <= r) offs = r - f; else offs = 7 - f + r;
            int h = this.Font.Height;
            int w = this.Width / 7;
            int x = Math.Min(X / w, 6);
            int y = (int)Math.Floor((double)(Y - 2 * h) / h);
            int n = (7 * y + x) - offs;
            if (n < 0)
            {
                bPosOutside = true;
                n = 0;
            }
            if (n >= DateTime.DaysInMonth(dt.Year, dt.Month))
            {
                bPosOutside = true;
                n = DateTime.DaysInMonth(dt.Year, dt.Month) - 1;
            }
            dt = dt.AddDays(n);
            return dt;
        }

		/// <summary>
		/// Turns a chosen date into a range according to the selection mode, optionally notifies
		/// listeners, then moves the display anchor if needed and invalidates.
		/// </summary>
		public void CREATESELECTION(DateTime seldate, bool bRaiseEvent)
		{
			switch(mSelectionMode)
			{
                case SMode.Day:
					SelectionEnd = seldate;
                    SelectionStart = seldate;
					break;
                // The range runs from the culture's first weekday to six days later. For example,
                // with Monday first, a Thursday gives offs 3, so the range is Monday to Sunday.
                case SMode.Week:
					int offs=0;
					int weekday=(int)seldate.DayOfWeek;
		            int firstweekday = (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
		            if (firstweekday <= weekday) offs = weekday - firstweekday; else offs = 7 - firstweekday + weekday;
					SelectionStart=seldate.AddDays(-offs);
					SelectionEnd=SelectionStart.AddDays(6);
					break;
                case SMode.Month:
					SelectionStart = new DateTime(seldate.Year, seldate.Month, 1);
                    SelectionEnd = new DateTime(seldate.Year, seldate.Month, DateTime.DaysInMonth(seldate.Year,seldate.Month));
					break;
                // In Free mode with no ndays set, a later date extends the end and an earlier date
                // restarts the range at that single day. A set ndays instead gives a fixed-length
                // range of n days starting at seldate, for example 7 from 10 March gives 10 to 16
                // March. ndays is then reset to -1, so it applies only once.
                default:
                if (mndays == -1)
                {
                    if (seldate >= SelectionStart)
                    {
                        SelectionEnd = seldate;
                        // The span is capped at 30 days. For example, a start of 1 Jan and a
                        // choice of 15 Feb gives 45 days, so the start moves to 16 Jan.
                        if (SelectionEnd.Subtract(SelectionStart).Days > 30) SelectionStart = SelectionEnd.AddDays(-30);
                    }
                    else
                    {
                        SelectionStart = seldate;
                        SelectionEnd = seldate;
                    }
                }
                else
                {
                    SelectionStart = seldate;
                    SelectionEnd = seldate.AddDays(mndays - 1);
                    mndays = -1;
                }
                
                break;
			}
			
			// The event fires after the range is final but before Start moves and before any
			// repaint.
			if ((SELCHANGE!=null) & bRaiseEvent) SELCHANGE(SelectionStart,SelectionEnd);
		
			DateTime sd = new DateTime(Start.Year, Start.Month, 1);
			// The display moves only when the range lies wholly outside the months painted last
			// time, since LISTR.Count is the number of blocks drawn. For example, showing March
			// and April with a selection on 10 May moves Start to 10 May. Before the first paint
			// LISTR is empty, so any range from the shown month onward moves it.
			if (SelectionEnd < sd || SelectionStart >= sd.AddMonths(LISTR.Count)) Start = SelectionStart;
			Invalidate();

		}
		
		SMode mSelectionMode=SMode.Day;
		/// <summary>
		/// Changing the mode reapplies it to the current SelectionStart and raises SELCHANGE. For
		/// example, 10 March in Month mode becomes 1 to 31 March.
		/// </summary>
		public SMode SelectionMode
		{
			get {return mSelectionMode;}
			set 
			{
                mSelectionMode = value;
				CREATESELECTION(SelectionStart, true);
			}
		}

        // povolenie vyberu mesiaca z menu
        private bool mCanPopMonth = true;
        /// <summary>
        /// Gates only the month pop-up; year stepping is always available.
        /// </summary>
        public bool CanPopMonth
		{
            get { return mCanPopMonth; }
            set { mCanPopMonth = value; }
		}

        // pevne velke obdobie
        int mndays = -1;
        /// <summary>
        /// One-shot fixed range length, used by the next CREATESELECTION in Free mode only. Other
        /// modes leave it set.
        /// </summary>
        public int ndays
        {
            set { mndays = value; }
        }

        // sviatky 
        private DateTime[] mHolidays = new DateTime[0];
        /// <summary>
        /// Each drawn day is compared with every entry by date part. The setter does not repaint.
        /// </summary>
        public DateTime[] Holidays
		{
            get { return mHolidays; }
            set { mHolidays = value; }
		}

		/// <summary>
		/// nDay uses DayOfWeek order with 0 for Sunday. Out-of-range indexes are ignored, and no
		/// repaint follows.
		/// </summary>
		public void SetShortDayName(int nDay,string sName)
		{
			if (nDay<0 || nDay>=7) return;
			m_oShortDays[nDay]=sName;
		}

		/// <summary>
		/// Also renames the menu item at the same index, which relies on the constructor adding
		/// months in order.
		/// </summary>
		public void SetMonthName(int nMonth,string sName)
		{
			if (nMonth<0 || nMonth>=12) return;
			m_oMonthName[nMonth]=sName;
            contextMenuStrip1.Items[nMonth].Text = sName;
		}

        /// <summary>
        /// A 9 px wide, 2 px long line with a triangle end cap draws a right-pointing arrow in the
        /// middle of the button. The prev button uses a start cap to point left.
        /// </summary>
        private void bt_next_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int h = this.Font.Height;
            Pen p = new Pen(ForeColor, 9);
            p.EndCap = LineCap.Triangle;
            e.Graphics.DrawLine(p, bt_next.ClientSize.Width / 2 - 1, bt_next.ClientSize.Height / 2, bt_next.ClientSize.Width / 2 + 1, bt_next.ClientSize.Height / 2);
            p.Dispose();
        }

        private void bt_home_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Pen p = new Pen(ForeColor, 5);
            p.StartCap = LineCap.DiamondAnchor;
            e.Graphics.DrawLine(p, e.ClipRectangle.Width / 2, e.ClipRectangle.Height / 2, e.ClipRectangle.Width / 2 + 1, e.ClipRectangle.Height / 2);
            p.Dispose();
        }

        private void bt_prev_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int h = this.Font.Height;
            Pen p = new Pen(ForeColor, 9);
            p.StartCap = LineCap.Triangle;
            e.Graphics.DrawLine(p, bt_prev.ClientSize.Width / 2 - 1, bt_prev.ClientSize.Height / 2, bt_prev.ClientSize.Width / 2 + 1, bt_prev.ClientSize.Height / 2);
            p.Dispose();

        }

        /// <summary>
        /// Steps from SelectionStart, not Start, and resets the range to that one day before the
        /// mode widens it again. AddMonths clamps the day, so 31 Jan becomes 28 or 29 Feb. Stepping
        /// stops once the year reaches 2100.
        /// </summary>
        private void bt_next_Click(object sender, EventArgs e)
        {
            DateTime dt = SelectionStart;
            if (dt.Year >= 2100) return;
            dt = dt.AddMonths(1);
            SelectionStart = dt;
            SelectionEnd = dt;
            CREATESELECTION(SelectionStart, true);
        }

		/// <summary>
		/// Mirrors next. Stepping stops once the seed year is 1999 or earlier.
		/// </summary>
		private void bt_prev_Click(object sender, EventArgs e)
		{
            DateTime dt = SelectionStart;
            if (dt.Year <= 1999) return;
            dt = dt.AddMonths(-1);
            SelectionStart = dt;
            SelectionEnd = dt;
            CREATESELECTION(SelectionStart, true);
        }

		/// <summary>
		/// Returns to today and raises SELCHANGE; the button is kept hidden by the constructor.
		/// </summary>
		private void bt_home_Click(object sender, EventArgs e)
		{
			Start = DateTime.Now.Date;
            SelectionStart = Start;
			SelectionEnd = Start;
			CREATESELECTION(Start,true);
		
		}

		/// <summary>
		/// Scrolls only the displayed months by one per wheel event, whatever the size of Delta.
		/// The selection stays unchanged.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			Start = Start.AddMonths(Math.Sign(e.Delta));
			this.Invalidate();
			base.OnMouseWheel (e);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			ResizeInternal();
			base.OnSizeChanged(e);
		}

		/// <summary>
		/// Each navigation button is one fifth of the width: prev at the left edge, home in the
		/// second fifth and next at the right edge.
		/// </summary>
		void ResizeInternal()
		{
			bt_prev.Left = 1;
			bt_prev.Width = this.Width/5;
			bt_home.Left = this.Width/5;
			bt_home.Width = this.Width/5;
			bt_next.Left = this.Width - this.Width / 5 - 1;
			bt_next.Width = this.Width / 5;

		}


        /// <summary>
        /// Boxed Rectangle of each painted month block; index i is Start's month plus i. Each paint
        /// rebuilds it, and the mouse handlers and CREATESELECTION read it.
        /// </summary>
        private ArrayList LISTR = new ArrayList();
		protected override void OnPaint(PaintEventArgs e)
		{		
			e.Graphics.SmoothingMode=SmoothingMode.AntiAlias;
            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            Font f1 = this.Font;
			Font f2 = new Font(this.Font, FontStyle.Bold);

			Brush BRTX = new SolidBrush(this.ForeColor);
            Brush BRTXBOLD = new SolidBrush(Color.FromArgb(110, 110, 110));
			Brush BRTXH = new SolidBrush(mHolid);
			Brush BRSELTX = new SolidBrush(Color.Black);
			Brush BRHOVER=new SolidBrush(Color.FromArgb(96,96,96));
			Brush BRCAL = new SolidBrush(mBackCalDates);
			Brush BRSEL = new SolidBrush(mBackSelDates);
			
			int h = this.Font.Height;
			StringFormat fm = new StringFormat();
			fm.Alignment=StringAlignment.Center;

			Font f = new Font(this.Font, FontStyle.Regular);
			int year=mStart.Year, m=mStart.Month;
			int ytop=2;
            // The summed width of the day names becomes the control's minimum width, and the first
            // month's block height sets the minimum height.
            float wwidth = 0;
            // spocitaj sirku
            for (int i = 0; i < 7; i++)
            {
                string day = localdaynameFROMindex(i);
                wwidth += e.Graphics.MeasureString(day, f).Width;
            }

			// spocitaj vysku
            int hheight;
            Rectangle currectdaterect = DATERECT(new DateTime(year, m, DateTime.DaysInMonth(year, m)));
            hheight = currectdaterect.Bottom;
            this.MinimumSize = new Size((int)wwidth,hheight+ytop+10);

            // kresli mesiace
			LISTR.Clear();
            // A month is drawn only if its whole block fits below ytop. For example, with 5-row
            // months and h 16, each block is 112 high, so at Height 240 blocks start at 2 and 114,
            // and a third block at 226 would end at 338 and is skipped.
            for (int nlist = 0; ytop + DATERECT(new DateTime(year, m, DateTime.DaysInMonth(year, m))).Bottom < this.Height; nlist++)
			{
				LISTR.Add(new Rectangle(0,ytop,this.Width,DATERECT(new DateTime(year, m, DateTime.DaysInMonth(year, m))).Bottom));

                // kresli hlavicku
				Rectangle r1=new Rectangle(0,ytop,this.Width,h);
                string name = GetOemMonthName(m - 1);
                name += " ";
                name += year.ToString();

                // The hover rectangles sit at the top header's position, so the fill always lands
                // there.
                if (m_bHoverMonthYear) {
                    if (m_bHoverMonth) {
                        e.Graphics.FillRectangle(BRHOVER, m_oMonthRect);
                    }
                    if (m_bHoverYear) {
                        e.Graphics.FillRectangle(BRHOVER, m_oYearRect);
                    }
                }
				e.Graphics.DrawString(name,f,BRTX,r1,fm);

				for (int i = 0; i < 7; i++)
				{
					Rectangle r2=new Rectangle(this.Width/7*i,ytop+h,this.Width/7,h);
					string day = localdaynameFROMindex(i);
					e.Graphics.DrawString(day,f,BRTX,r2,fm);
				}

				int top=0;
                Rectangle rlt = Rectangle.Empty;
                Rectangle rrt = Rectangle.Empty;
				// Despite its name, month counts the days of month m.
				for (int month=1;month<=DateTime.DaysInMonth(year,m);month++)
				{
					DateTime d=new DateTime(year,m,month);
					Rectangle r = DATERECT(d);
					r.Y+=ytop;
					// When a new week row starts, a background strip with round ends is painted
					// across the full width. rlt and rrt keep its end circles for the selection
					// shapes below.
					if (r.Y!=top)
					{
						top=r.Y;
                        Rectangle rd = new Rectangle(h / 2, top + 1, this.Width - h, h - 2);
                        e.Graphics.FillRectangle(BRCAL, rd);

                        rlt = new Rectangle(0, top + 1, h - 2, h - 2);
                        e.Graphics.FillEllipse(BRCAL, rlt);
                        rrt = new Rectangle(this.Width - h, top + 1, h - 2, h - 2);
                        e.Graphics.FillEllipse(BRCAL, rrt);

                    }
					
					// kresli hover 
					if (d == m_HoverDate)
					{
						e.Graphics.FillRectangle(BRHOVER,r);
					}
					
                    // selected dates
					 bool bSel=false;
					if (d>=SelectionStart && d<=SelectionEnd)
					{
						bSel=true;
						// A single-day selection is drawn as a capsule inside the cell, made of
						// two end circles and a middle rectangle.
						if (SelectionEnd == SelectionStart)
						{
                            Rectangle rleft = rlt;
                            rleft.X = r.X;
                            Rectangle rright = rrt;
                            rright.X = r.Right - rright.Width - 2;
                            Rectangle rmiddle=new Rectangle(rleft.X + rleft.Width / 2, rleft.Y, r.Width - h + 1, h - 2);
                            e.Graphics.FillEllipse(BRSEL, rleft);
                            e.Graphics.FillEllipse(BRSEL, rright);
                            e.Graphics.FillRectangle(BRSEL, rmiddle);
                        }
						else
						{
                            // The range start gets a round left end and the range end a round
                            // right end. Middle days fill the whole cell, widened by 1 px on each
                            // side so neighbouring cells join.
                            if (d == SelectionStart)
                            {
                                Rectangle rleft = rlt;
                                rleft.X = r.X;
                                e.Graphics.FillEllipse(BRSEL, rleft);
                                rleft.X = rleft.X + rleft.Width / 2;
                                rleft.Width = r.Width - h / 2+2;
                                e.Graphics.FillRectangle(BRSEL,rleft);
                            }
                            if (d == SelectionEnd)
                            {
                                Rectangle rright = rrt;
                                rright.X = r.Right - rright.Width-2;
                                e.Graphics.FillEllipse(BRSEL, rright);
                                rright.X = r.X;
                                rright.Width = r.Width - h / 2;
                                e.Graphics.FillRectangle(BRSEL, rright);
                            }
                            if (d!=SelectionStart && d!=SelectionEnd)
                            {
                                Rectangle rcenter = r;
                                rcenter.Y += 1; rcenter.Height -= 2;
                                rcenter.X -= 1; rcenter.Width += 2;
                                e.Graphics.FillRectangle(BRSEL, rcenter);
                            }
						}
					}

                    // current date
                    if (d == DateTime.Now.Date)
                    {
                        Rectangle rd = r;
                        rd.X += 1;
                        rd.Y += 1;
                        rd.Width -= 2;
                        rd.Height -= 2;
                        Color c = Color.FromArgb(255, 255, 0, 0);
                        using (Pen pc = new Pen(c)) e.Graphics.DrawRectangle(pc, rd);
                    }

                    // Holidays are found by a linear scan for every day, so each paint costs days
                    // times holidays. The holiday colour takes precedence over selection and
                    // highlight.
                    bool bHoliday = false;
                    foreach (DateTime dt in mHolidays)
                    {
                        if (dt.Date == d.Date)
                        {
                            bHoliday = true;
                            break;
                        }
                    }
                    if (bHoliday)
                        e.Graphics.DrawString(month.ToString(),Font,BRTXH,r,fm);
                    else
                    {
                        // In highlight mode, flagged days use the bold font f2. Unflagged days
                        // keep the regular font but use the BRTXBOLD brush.
                        if (bSel)
                        {
                            // zvyrazneny datum
                            if (m_bUseDateHighlight && IsDateHighlighted(year, m, month)) e.Graphics.DrawString(month.ToString(), f2, BRSELTX, r, fm);
                            else e.Graphics.DrawString(month.ToString(), Font, BRSELTX, r, fm);
                        }
                        else
                        {
                            if (!m_bUseDateHighlight)
                                e.Graphics.DrawString(month.ToString(), Font, BRTX, r, fm);
                            else
                            {
                                // zvyrazneny datum
                                if (IsDateHighlighted(year, m, month)) e.Graphics.DrawString(month.ToString(), f2, BRTX, r, fm);
                                else e.Graphics.DrawString(month.ToString(), f1, BRTXBOLD, r, fm);
                            }
                        }
                    }
				}

				// Advances to the next block and wraps December to January of the following year.
				ytop += DATERECT(new DateTime(year,m,DateTime.DaysInMonth(year,m))).Bottom;
				m++;
				if (m==13)
				{
					m=1;
					year++;
				}
			}

            bt_next.Refresh();
            bt_prev.Refresh();
            bt_home.Refresh();
            
            bt_up.Refresh();
            bt_down.Refresh();

            // Redraws the year stepping outline, which the background painting above would
            // otherwise cover.
            if (m_bChangingYear)
            {
                using (Pen pw = new Pen(Color.White)) e.Graphics.DrawRectangle(pw, m_oChangingYearRect);
            }

            Pen p = new Pen(Color.FromArgb(172, 168, 153));
            e.Graphics.DrawRectangle(p, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
            p.Dispose();
            f2.Dispose(); f.Dispose(); fm.Dispose();
            BRTX.Dispose(); BRTXBOLD.Dispose(); BRTXH.Dispose(); BRSELTX.Dispose(); BRHOVER.Dispose();
            BRCAL.Dispose(); BRSEL.Dispose();

            base.OnPaint (e);
		}

        /// <summary>
        /// Moves focus to textBox1 on entry, so focus never stays on the control's buttons.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            textBox1.Focus();
            base.OnEnter(e);
        }
        /// <summary>
        /// The first click after opening the month menu or year stepping only closes that mode and
        /// is consumed. Otherwise the click is tested against each painted block. Points in the
        /// header or in blank cells go to XYinMonthYear, which reacts only to the top header.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
		{
            textBox1.Focus();
            if (m_bChangingMonth)
            {
                m_bChangingMonth = false;
                contextMenuStrip1.Hide();
                bt_next.Enabled = true;
                bt_prev.Enabled = true;
                base.OnMouseDown(e);
                return;
            }

            if (m_bChangingYear)
            {
                m_bChangingYear = false;
                bt_up.Visible = false;
                bt_down.Visible = false;
                bt_next.Enabled = true;
                bt_prev.Enabled = true;
                Refresh();
                base.OnMouseDown(e);
                return;
            }
            Point p = new Point(e.X, e.Y);
			for (int i = 0;i<LISTR.Count;i++)
			{
				if (((Rectangle)LISTR[i]).Contains(p))
				{
					bool pos=false;
                    DateTime dt = XYtoDATE(e.X, e.Y - ((Rectangle)LISTR[i]).Y, i, ref pos);
					if (pos)
					{
						XYinMonthYear(e.X, e.Y);
					}
					else
					{
                        // Free mode extends the range from the current start, so the start stays.
                        if (mSelectionMode != SMode.Free) SelectionStart = dt;
						CREATESELECTION(dt,true);
					}
				}
			}
			base.OnMouseDown (e);
		}

		/// <summary>
		/// Clears the hover marker so no cell stays shaded after the pointer leaves.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			m_HoverDate=new DateTime(1950,1,1);
			this.Invalidate();
			base.OnMouseLeave (e);
		}

		/// <summary>
		/// Recomputes the hovered day and the header hover flags on every move and invalidates each
		/// time, so the shading follows the pointer.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			Point p = new Point(e.X,e.Y);
			m_HoverDate=new DateTime(1950,1,1);
			for (int i = 0;i<LISTR.Count;i++)
			{
				if (((Rectangle)LISTR[i]).Contains(p))
				{
					bool pos=false;
					DateTime dt = XYtoDATE(e.X,e.Y-((Rectangle)LISTR[i]).Y, i, ref pos);
					if (!pos)
					{
						m_HoverDate=dt;
					}
				}
			}

            Rectangle headerrect = new Rectangle(0, 0, 10, 10);
            m_bHoverMonth = false;
            m_bHoverYear = false;
            
            m_bHoverMonthYear=InHeaderRect(e.X, e.Y, ref headerrect, ref m_oMonthRect, ref m_oYearRect);
            if (m_bHoverMonthYear)
            {
                m_bHoverMonth = m_oMonthRect.Contains(e.X, e.Y);
                m_bHoverYear = m_oYearRect.Contains(e.X, e.Y);
            }
			this.Invalidate();
			base.OnMouseMove(e);
		}


        /// <summary>
        /// Converts a column index into a weekday number. For example, with Monday first, index 6
        /// gives 1 + 6 = 7, which wraps to 0, Sunday.
        /// </summary>
        private string localdaynameFROMindex(int index)
        {
            // 0 - sunday
            int weekday = (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + index;
            if (weekday >= 7) weekday -= 7;
            return GetOemShortDayName(weekday);
        }

        private string GetOemShortDayName(int nDay)
        {
            return m_oShortDays[nDay];
        }

        private string GetOemMonthName(int nMonth)
        {
            return m_oMonthName[nMonth];
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Tag holds the chosen month from 1 to 12. Moving by the month difference keeps the year,
        /// so from 31 Mar, choosing February gives diff -1, and AddMonths yields 28 or 29 Feb.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            m_bChangingMonth = false;
            bt_next.Enabled = true;
            bt_prev.Enabled = true;
            DateTime dt = SelectionStart;
            int i = (int)e.ClickedItem.Tag;
            int m = dt.Month;
            int diff = i - m;
            dt = dt.AddMonths(diff);
            SelectionStart = dt;
            SelectionEnd = dt;
            CREATESELECTION(dt, true);
        }

        private void ww_monthcal_Paint(object sender, PaintEventArgs e)
        {

        }

        private void contextMenuStrip1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Moves the seed one year forward, with AddYears turning 29 Feb into 28 Feb. Stepping
        /// stops once the year reaches 2100.
        /// </summary>
        private void bt_up_Click(object sender, EventArgs e)
        {
            DateTime dt = SelectionStart;
            if (dt.Year >= 2100) return;
            dt = dt.AddYears(1);
            SelectionStart = dt;
            SelectionEnd = dt;
            CREATESELECTION(SelectionStart, true);
        }

        /// <summary>
        /// Moves the seed one year back; stepping stops once the year is 2000 or earlier.
        /// </summary>
        private void bt_down_Click(object sender, EventArgs e)
        {
            DateTime dt = SelectionStart;
            if (dt.Year <= 2000) return;
            dt = dt.AddYears(-1);
            SelectionStart = dt;
            SelectionEnd = dt;
            CREATESELECTION(SelectionStart, true);
        }

        /// <summary>
        /// A short 5 px line with a triangle start cap draws an up arrow, framed by a 1 px white
        /// border. The down button draws the same shape with an end cap.
        /// </summary>
        private void bt_up_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int h = this.Font.Height;
            Pen p = new Pen(ForeColor, 5);
            p.StartCap = LineCap.Triangle;
            e.Graphics.DrawLine(p, bt_up.ClientSize.Width / 2, bt_up.ClientSize.Height / 2 + 1, bt_up.ClientSize.Width / 2, bt_up.ClientSize.Height / 2+2);
            p.Dispose();

            Rectangle r=bt_up.ClientRectangle;
            r.Width--;r.Height--;
            Color c = Color.FromArgb(255, 255, 255, 255);
            using (Pen pf = new Pen(c)) e.Graphics.DrawRectangle(pf,r);
        }

        private void bt_down_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int h = this.Font.Height;
            Pen p = new Pen(this.ForeColor, 5);
            p.EndCap = LineCap.Triangle;
            e.Graphics.DrawLine(p, bt_down.ClientSize.Width / 2, bt_down.ClientSize.Height / 2-3, bt_down.ClientSize.Width / 2, bt_down.ClientSize.Height / 2-2);
            p.Dispose();

            Rectangle r = bt_down.ClientRectangle;
            r.Width--;r.Y--;
            Color c = Color.FromArgb(255, 255, 255, 255);
            using (Pen pf = new Pen(c)) e.Graphics.DrawRectangle(pf, r);
        }

        /// <summary>
        /// Closes an open month menu or year stepping mode when focus leaves, restoring prev/next
        /// just as OnMouseDown does.
        /// </summary>
        private void ww_monthcal_Leave(object sender, EventArgs e)
        {
            if (m_bChangingMonth)
            {
                m_bChangingMonth = false;
                contextMenuStrip1.Hide();
                bt_next.Enabled = true;
                bt_prev.Enabled = true;
            }

            if (m_bChangingYear)
            {
                m_bChangingYear = false;
                bt_up.Visible = false;
                bt_down.Visible = false;
                bt_next.Enabled = true;
                bt_prev.Enabled = true;
                Refresh();
            }
        }

        private void ww_monthcal_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Lays out the navigation buttons for the initial size, because OnSizeChanged may not run
        /// before the first display.
        /// </summary>
        private void DorrezoCalendar_Load(object sender, EventArgs e)
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            ResizeInternal();
        }

        /// <summary>
        /// Pushes focus on to textBox1 and repaints, so the arrow buttons never keep the focus.
        /// </summary>
        private void bt_prev_Enter(object sender, EventArgs e)
        {
            textBox1.Focus();
            Refresh();
        }

        private void bt_next_Enter(object sender, EventArgs e)
        {
            textBox1.Focus();
            Refresh();
        }

        /// <summary>
        /// Clears the whole bitmap, then copies at most 5000 bytes; a null array leaves every day
        /// unflagged. Byte i, bit k flags the day 8i + k days after 1 Jan 2000. The control is not
        /// repainted here.
        /// </summary>
        public void SetHighlightDates(bool bUseDateHighlight,byte [] arr)
        {
            int i;
            for (i = 0; i < 5000; i++) m_oHighlightDates[i] = 0;
            int nSize;
            nSize = 0;
            if (arr != null) nSize = arr.Length;
            if (nSize > 5000) nSize = 5000;
            for (i = 0; i < nSize; i++) m_oHighlightDates[i] = arr[i];
            m_bUseDateHighlight = bUseDateHighlight;
        }

        /// <summary>
        /// Only years 2000 to 2099 can be flagged. That span ends at day 36524, which is byte 4565,
        /// inside the 5000-byte table. For example, 10 Jan 2000 is day 9, so byte 1, bit 1, mask 2.
        /// </summary>
        private bool IsDateHighlighted(int nYear, int nMonth, int nDay)
        {
            if (nYear < 2000) return false;
            if (nYear >= 2100) return false;
            DateTime dt2000 = new DateTime(2000, 01, 01, 0, 0, 0, 0);
            DateTime dt = new DateTime(nYear, nMonth, nDay, 0, 0, 0, 0);
            TimeSpan ts = dt.Subtract(dt2000);
            // Both dates are at midnight, so dividing the seconds by 86400 gives a whole day
            // count.
            long nNumberOfSeconds = (long)ts.TotalSeconds;
            // number of days elapsedsince 2000.01.01
            nNumberOfSeconds = nNumberOfSeconds / 86400;
            // 8 days per byte
            int nByteIndex;
            nByteIndex = (int)nNumberOfSeconds / 8;
            int nBitIndex;
            nBitIndex = (int)nNumberOfSeconds % 8;
            int nMask;
            nMask = 1 << nBitIndex;
            return (m_oHighlightDates[nByteIndex] & nMask) != 0;
        }

        /// <summary>
        /// Paints the selected month menu item on a white background. Text colour is swapped after
        /// each draw: black when selected, white otherwise, taking effect when the item is next
        /// drawn.
        /// </summary>
        private class MyRenderer : ToolStripProfessionalRenderer
        {

            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                if (!e.Item.Selected)
                {
                    base.OnRenderMenuItemBackground(e);
                    return;
                }

                Rectangle rc = new Rectangle(Point.Empty, e.Item.Size);
                e.Graphics.FillRectangle(Brushes.White, rc);
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                base.OnRenderItemText(e);
                if (!e.Item.Selected)
                {
                    e.Item.ForeColor = Color.White;
                    return;
                }
                e.Item.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Selection modes read by CREATESELECTION; Free is handled by its default branch.
        /// </summary>
        public enum SMode
        {
            Day = 0,
            Week = 1,
            Month = 2,
            Free = 3
        }


    }
}
